/*
 * Wraps a COM collection of criterion objects for .NET callers. Every member is an extern call
 * that the runtime forwards to the underlying COM object, so the managed side keeps no state of
 * its own. Items are passed as interfaces and keys as variants. The enumerator is converted into a
 * .NET IEnumerator so that foreach works over the collection.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace WelleLia {
    /// <summary>
    /// ComImport with this Guid makes new SPCriterionsClass() create the registered COM class.
    /// ClassInterfaceType.None means callers reach it only through the listed interfaces.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("95DD6467-609C-435B-BC94-9D6F0C535620"), TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport]
    public class SPCriterionsClass : _SPCriterions, SPCriterions, Valnovex.BELTEVIK.ISPCriterions, System.Collections.IEnumerable {
        /// <summary>
        /// NewObject is marshaled both ways, so after the call it may refer to a different object
        /// than the one passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
        public virtual extern  bool ISPCriterions_Add([In, MarshalAs(UnmanagedType.Interface), Out]  ref Valnovex.BELTEVIK.ISPCriterion NewObject);
        [DispId(1610809347), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern  void ISPCriterions_Remove([MarshalAs(UnmanagedType.Struct), Out, In]  ref System.Object vntIndexKey);
        /// <summary>
        /// DispId -4 is the standard COM new-enum identifier, and the custom marshaler wraps the
        /// returned IEnumVARIANT as a .NET IEnumerator.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern  System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// The result comes back as a variant, so its runtime type depends on the COM
        /// implementation.
        /// </summary>
        [DispId(1610809350), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern  System.Object ReadWriteCriterions([MarshalAs(UnmanagedType.Interface), Out, In]  ref Valnovex.BELTEVIK.IReadWriteCache RWCache);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern  bool Add([MarshalAs(UnmanagedType.Interface), Out, In]  ref Valnovex.BELTEVIK.ISPCriterion NewObject);
        /// <summary>
        /// SpecialName marks this as the getter of an Item property. Its key is passed in only,
        /// unlike Remove, whose key is also marshaled back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern  Valnovex.BELTEVIK.ISPCriterion get_Item([MarshalAs(UnmanagedType.Struct), In]  System.Object vntIndexKey);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern  int get_Count();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern  void Remove([MarshalAs(UnmanagedType.Struct), Out, In]  ref System.Object vntIndexKey);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        extern  System.Collections.IEnumerator Valnovex.BELTEVIK.ISPCriterions.GetEnumerator();
        /// <summary>
        /// The key is marked Optional and marshaled both ways, and the new criterion is returned as
        /// an interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern  Valnovex.BELTEVIK.ISPCriterion AddNew([MarshalAs(UnmanagedType.Struct), In, Out, Optional]  ref System.Object vntIndexKey);
        /// <summary>
        /// Like the other members, this is forwarded to the COM object, and nothing in this class
        /// calls it automatically.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern  void Dispose();
        extern int Valnovex.BELTEVIK.ISPCriterions.Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern Valnovex.BELTEVIK.ISPCriterion Valnovex.BELTEVIK.ISPCriterions.this[object vntIndexKey] { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
