/*
 * Gives a native pipe item collection a .NET enumerator so that it can be walked with foreach.
 */
namespace ElviLio {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    
    [ComImport(), Guid("375DB1C4-2F2D-4A5E-AFD4-93B8E44A89D6"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class PipeItemsClass : PipeItems, IPipeItems, System.Collections.IEnumerable {
        
        /// <summary>
        /// DispId -4 is the COM new-enum member. The custom marshaler turns the returned
        /// IEnumVARIANT into an IEnumerator whose items arrive as objects.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=" +
            "2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
    }
}
