#pragma warning disable CS1591
#pragma warning disable CS0108
namespace Valnovex.RAD2D.Interop.RAD2D
{
    
    
    /// <summary>DimensionGroup Interface</summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("9D2DC2BF-72F3-4A5C-8BFE-77555E6B2E2F")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4112)))]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface DimensionGroup
    {
        
        /// <summary>
        /// Only this property has a setter among the plain values, so callers can write the object
        /// type as well as read it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        Valnovex.RAD2D.Interop.RAD2D.ObjectType Type
        {
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>Count Property</summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        int Count
        {
            // Count has no setter; the group's size is read-only from managed code.
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>GroupType Property</summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        int GroupType
        {
            // GroupType comes back as a bare int, with no enum to name its values.
            [System.Runtime.InteropServices.DispIdAttribute(8)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>GetReferencesSet Property</summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        object GetReferencesSet
        {
            // The references arrive as a plain IDispatch object, so callers must cast it to the
            // interface they expect before using it.
            [System.Runtime.InteropServices.DispIdAttribute(10)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // Assigning passes an IDispatch pointer, so the value given must be a COM object that
            // implements IDispatch.
            [System.Runtime.InteropServices.DispIdAttribute(10)]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        /// <summary>
        /// DispId 0 makes this the default member, so late-bound clients that index the group
        /// directly reach it; the index is marshaled as a VARIANT, so a number or a string can be
        /// passed.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        object this[[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object index] {
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// The typed counterpart of reading the references property: it hands back a
        /// DimReferencesSet through an out parameter instead of an untyped object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetReferences([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] out Valnovex.RAD2D.Interop.RAD2D.DimReferencesSet RefSet);

        /// <summary>
        /// Although the set is passed by ref, the In attribute marshals it only toward the callee,
        /// so any replacement made on the other side is not copied back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetReferences([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ref Valnovex.RAD2D.Interop.RAD2D.DimReferencesSet RefSet);
    }
}
