/*
 * Wraps a native table that pairs MouseKeys combinations with PickAction values, as passed
 * together to Add.
 */
namespace ElviLio {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    
    [ComImport(), Guid("0FEB6171-A2F5-46B7-804B-7B8CB6B99657"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class PickActionTableClass : PickActionTable, IPickActionTable {
        
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Add([In()] MouseKeys MouseKeys, [In()] PickAction PickAction);
        /// <summary>
        /// Remove takes only the MouseKeys value, so that value alone identifies an entry. Keys
        /// returns the stored MouseKeys values as an array.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Remove([In()] MouseKeys MouseKeys);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoveAll();
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern MouseKeys[] Keys();
    }
}
