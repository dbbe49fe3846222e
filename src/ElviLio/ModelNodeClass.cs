/*
 * Wraps a creatable COM node object: every method is forwarded by the runtime to the native object
 * identified by the Guid, so no .NET logic runs here. Nodes form a tree. AddChild attaches a node,
 * and SearchSubtree and RemoveSubtree locate or drop a subtree by an IDispatch object. The
 * associated-item methods work with values stored against VARIANT keys, and events arrive through
 * the _IModelNodeEvents source interface.
 */
namespace ElviLio {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    
    [ComImport(), Guid("53208990-D5BA-46B7-A7E6-3FEE129F3474"), TypeLibType(TypeLibTypeFlags.FCanCreate), ComSourceInterfaces("ElviLio._IModelNodeEvents\0\0"), ClassInterface(ClassInterfaceType.None)]
    public class ModelNodeClass : ModelNode, IModelNode, _IModelNodeEvents_Event {
        
        /// <summary>
        /// The result comes back as a BSTR and is converted to a .NET string.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string Dump();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddChild([In(), MarshalAs(UnmanagedType.Interface)] ModelNode ChildNode);
        /// <summary>
        /// Takes the same kind of IDispatch object as RemoveSubtree and returns the matching node
        /// as a ModelNode.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ModelNode SearchSubtree([In(), MarshalAs(UnmanagedType.IDispatch)] object Object);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoveSubtree([In(), MarshalAs(UnmanagedType.IDispatch)] object Object);
        /// <summary>
        /// Key and Item both travel as VARIANTs. This same Key value is what GetAssociatedItem,
        /// ClearAssociatedItem and HasAssociatedItem take.
        /// </summary>
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetAssociatedItem([In(), MarshalAs(UnmanagedType.Struct)] object Key, [In(), MarshalAs(UnmanagedType.Struct)] object Item);
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object GetAssociatedItem([In(), MarshalAs(UnmanagedType.Struct)] object Key);
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ClearAssociatedItem([In(), MarshalAs(UnmanagedType.Struct)] object Key);
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool HasAssociatedItem([In(), MarshalAs(UnmanagedType.Struct)] object Key);
    }
}
