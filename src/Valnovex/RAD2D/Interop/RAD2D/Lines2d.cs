/*
 * Declares a late-bound dispatch interface to the application's collection of lines. Every call
 * goes through IDispatch by the dispatch ID on the member, so those IDs, not member order or
 * names, must match the application. New lines come back from the Add methods as Line2d objects.
 * Existing lines are counted by Count, reached by index or by foreach, and Parent leads back to
 * the owning Sheet.
 */
namespace Valnovex.RAD2D.Interop.RAD2D
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Collections;

    
    /// <summary>
    /// ComImport means the runtime supplies the implementation as a wrapper around the
    /// application's object, and the Guid identifies the interface to COM, so no C# class
    /// implements this.
    /// </summary>
    [Guid("92486641-EC57-11CD-BB2E-08003601BDA9")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface Lines2d : System.Collections.IEnumerable
    {
        
        [DispId(10)]
        object Application
        {
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [DispId(10)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        
        [DispId(3)]
        int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [DispId(3)]
            get;
        }
        
        [DispId(4)]
        Sheet Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [DispId(4)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Dispatch ID -4 is the COM new-enumerator slot. The custom marshaler turns the
        /// IEnumVARIANT returned there into a managed IEnumerator, and the new modifier replaces
        /// the inherited IEnumerable method so foreach lands here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cu" +
            "stomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3" +
            "a")]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Creates a line from (X1, Y1) to (X2, Y2) and returns it; for example, 0, 0, 3, 4 gives a
        /// line of length 5.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(100)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Line2d AddBy2Points([In()] double X1, [In()] double Y1, [In()] double X2, [In()] double Y2);
        
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(101)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Line2d AddByPointAngleLength([In()] double x, [In()] double y, [In()] double Angle, [In()] double Length);
        
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(102)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Line2d AddAsChamfer([In()] [MarshalAs(UnmanagedType.Interface)] Line2d Obj1, [In()] [MarshalAs(UnmanagedType.Interface)] Line2d Obj2, [In()] double xDirection, [In()] double yDirection, [In()] double SetBackA, [In()] double SetBackB);
        
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(103)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Line2d AddByGeometry([In()] [MarshalAs(UnmanagedType.Interface)] LineGeometry2d GeomObj);
        
        /// <summary>
        /// FRestricted keeps this raw-pointer variant away from scripting callers, and the IntPtr
        /// crosses as a bare address that nothing here checks.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(199)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Line2d _AddByGeometry([In()] System.IntPtr gLine);

        /// <summary>
        /// Dispatch ID 0 makes this the default member. The index is marshaled as a VARIANT, so any
        /// boxed value can be passed and the application decides what it means.
        /// </summary>
        [DispId(0)]
        Line2d this[[In()] [MarshalAs(UnmanagedType.Struct)] object index]
        {
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
