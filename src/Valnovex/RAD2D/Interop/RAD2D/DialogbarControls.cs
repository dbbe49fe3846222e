/*
 * Declares a dispatch-only COM interface for a collection of DialogbarControl objects that belongs
 * to a DialogBar. No member has a body: each accessor and method is marked InternalCall, so COM
 * interop carries every call through IDispatch using the DispId shown. Those DispIds, not the
 * member order or names, are what must match the COM object. Controls are reached by index through
 * the default indexer or get_Item, created through Add or AddManaged, and enumerated with foreach
 * through the inherited IEnumerable.
 */
namespace Valnovex.RAD2D.Interop.RAD2D {
    /// <summary>
    /// The Guid must stay equal to the interface identifier the COM type registers. InterfaceType 2
    /// makes this an IDispatch-only interface, so members are invoked by DispId rather than through
    /// vtable slots.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("C4EECE56-D787-11D0-9E22-080036F1C402")]
    [System.Runtime.InteropServices.TypeLibType(((short)(4096)))]
    [System.Runtime.InteropServices.InterfaceType(((short)(2)))]
    public interface DialogbarControls : System.Collections.IEnumerable {
        
        /// <summary>
        /// DispId -4 is the standard enumerator id, and COM interop maps the inherited
        /// IEnumerable.GetEnumerator to it, so changing this id stops foreach from working over the
        /// collection.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        object _NewEnum {
            [System.Runtime.InteropServices.DispId(-4)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(-4)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Typed as object, so callers get a late-bound value and must cast it or use dynamic to
        /// reach its members.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        object Application {
            [System.Runtime.InteropServices.DispId(1)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispId(2)]
        Valnovex.RAD2D.Interop.RAD2D.DialogBar Parent {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(2)]
            get;
            [System.Runtime.InteropServices.DispId(2)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Read from the COM object on every access, since the interface itself holds no state.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        int Count {
            [System.Runtime.InteropServices.DispId(3)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(3)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Default member (DispId 0), indexed by an int; IndexerName makes the accessor's metadata
        /// name get__Item.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("_Item")]
        [System.Runtime.InteropServices.DispId(0)]
        Valnovex.RAD2D.Interop.RAD2D.DialogbarControl this[int index] {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Width and Height are short, so values outside -32768 to 32767 cannot be passed. Name is
        /// marshalled as a BSTR, and the new control comes back as a COM interface pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        DialogbarControl Add([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, short Width, short Height);
        
        /// <summary>
        /// This is separate from the indexer above: it takes a short instead of an int and is
        /// dispatched with DispId 5 instead of 0, so the two calls reach different COM members.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        [System.Runtime.InteropServices.DispId(5)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        DialogbarControl get_Item(short index);
        
        /// <summary>
        /// Takes a file name and a class name as two BSTRs, plus the same short size pair as Add,
        /// and returns the new control through DispId 6.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(6)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        DialogbarControl AddManaged([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string fileName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string className, short Width, short Height);
    }
}
