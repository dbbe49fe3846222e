/*
 * Declares a small dispatch-only COM interface that pairs an ObjectType value with an axis object.
 * Both properties are read and written through IDispatch by DispId, with no managed storage behind
 * them.
 */
namespace Valnovex.RAD2D.Interop.RAD2D {
    /// <summary>
    /// TypeLibType 4112 adds the hidden flag 0x10 to the dispatchable flag 0x1000 that
    /// DialogbarControls uses, so type browsers hide this interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(((short)(4112)))]
    [System.Runtime.InteropServices.InterfaceType(((short)(2)))]
    [System.Runtime.InteropServices.Guid("A0761568-F597-4F39-97E9-DA31BEB063A7")]
    public interface DimDataTraits {
        
        [System.Runtime.InteropServices.DispId(1)]
        Valnovex.RAD2D.Interop.RAD2D.ObjectType Type {
            [System.Runtime.InteropServices.DispId(1)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Typed as object, so any COM value can be assigned, and callers must cast whatever they
        /// read back.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        object AxisObject {
            [System.Runtime.InteropServices.DispId(2)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(2)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
    }
}
