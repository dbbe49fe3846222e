/*
 * Declares a dispatch-only COM interface for one symbol parameter: its type, name, value with
 * units and formatted text, and the graphic objects it relates to. Because the interface type is
 * IDispatch, every call goes through IDispatch::Invoke by DispId. Here the DispIds, not member
 * order, select the native member. TypeLibType 4096 is FDispatchable.
 */
namespace Valnovex.RAD2D.Interop.RAD2D {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Reflection;
    
    
    /// <summary>
    /// DefaultMember("Name") matches Name at DispId 0. Name is therefore the default member both
    /// for reflection-based callers and for COM late binding.
    /// </summary>
    [ComImport()]
    [TypeLibType(((short)(4096)))]
    [DefaultMember("Name")]
    [Guid("37799061-37DB-11D0-A147-080036798002")]
    [InterfaceType(((short)(2)))]
    public interface Symbol2dParameter {
        
        /// <summary>
        /// Read-only; the parameter kind can be read but not changed through this interface.
        /// </summary>
        [DispId(5)]
        SymbolParameterType Type {
            [DispId(5)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Exposes the same value as Value, but as text rather than a double; the getter returns a
        /// BSTR.
        /// </summary>
        [DispId(2)]
        string FormattedValue {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(2)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
            [DispId(2)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Read-write enum passed as its underlying integer, so undefined values are not rejected
        /// on the managed side.
        /// </summary>
        [DispId(3)]
        UnitTypeConstants UnitsType {
            [DispId(3)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
            [DispId(3)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Marshaled as an 8-byte real (R8), a plain double with no unit conversion on the managed
        /// side.
        /// </summary>
        [DispId(4)]
        double Value {
            [return: MarshalAs(UnmanagedType.R8)]
            [DispId(4)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
            [DispId(4)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Settable here, unlike the read-only Name of SymbolDefinitionParameter.
        /// </summary>
        [DispId(0)]
        string Name {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(0)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
            [DispId(0)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Returns the count through an out I4 parameter instead of a return value, so the call
        /// itself is void.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void GetRelatedObjectCount([MarshalAs(UnmanagedType.I4), Out()] out int Count);
        
        /// <summary>
        /// Take the count from GetRelatedObjectCount before asking for an index. GraphicObject
        /// arrives as a late-bound IDispatch object, together with the Keypoint_Index that goes
        /// with it.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void GetRelatedObject(
            [MarshalAs(UnmanagedType.I4), In()] int index, 
            [MarshalAs(UnmanagedType.IDispatch), Out()] out object GraphicObject, 
            [MarshalAs(UnmanagedType.I4), Out()] out int Keypoint_Index);
    }
}
