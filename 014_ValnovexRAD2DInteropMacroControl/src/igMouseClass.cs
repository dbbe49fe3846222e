/*
 * Exposes the mouse-input control's COM class to .NET: every extern method has no body, and the
 * runtime forwards each call to the COM object under its dispatch ID. Callers shape locating
 * through the filter methods, steer dynamics with anchor and float points, and read the last
 * shape's geometry through bool-returning getters that fill their ref arguments. Events are raised
 * through the _DMouseEvents source interface named on the class.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D.Interop.MacroControls.I2DMsCtl
{
    /// <summary>
    /// With ComImport and ClassInterface None, constructing this class activates the COM object by
    /// the GUID below, and no class interface is generated, so members are reached through _DMouse,
    /// igMouse and _DMouseEvents_Event.
    /// </summary>
    [ComImport()]
    [ComSourceInterfaces("Valnovex.RAD2D.Interop.MacroControls.I2DMsCtl._DMouseEvents\0\0")]
    [Guid("6CECF853-76F8-11D1-9F64-080036944303")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    [ClassInterface(ClassInterfaceType.None)]
    public class igMouseClass: _DMouse, igMouse, _DMouseEvents_Event
    {
        [DispId(54)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public extern virtual void ClearLocateFilter ();
        
        /// <summary>
        /// Filter is marshalled as a VARIANT (UnmanagedType.Struct), so the boxed value keeps its
        /// runtime type when it crosses to the control.
        /// </summary>
        [DispId(55)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public extern virtual void AddToLocateFilter (
            [MarshalAs(UnmanagedType.Struct)] object Filter);
        
        /// <summary>
        /// SpecialName with the get_ prefix marks a parameterized property getter; the bool is the
        /// result, and the geometry arrives only through the ref arguments, which C# requires to be
        /// assigned before the call.
        /// </summary>
        [DispId(65)]
        [SpecialName]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public extern virtual bool get_LastArcByCenterData (
            ref double CenterX, ref double CenterY, ref double StartX, 
            ref double StartY, ref double EndX, ref double EndY);
        
        [DispId(66)]
        [SpecialName]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public extern virtual bool get_LastCircleByCenterData (
            ref double CenterX, ref double CenterY, ref double Radius);
        
        [DispId(67)]
        [SpecialName]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public extern virtual bool get_LastEllipseData (
            ref double CenterX, ref double CenterY, ref double MajorX, 
            ref double MajorY, ref double Ratio, ref int Orientation);
        
        [DispId(68)]
        [SpecialName]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public extern virtual bool get_LastRectangleBy3PointsData (
            ref double X, ref double Y, ref double Height, ref double Width, 
            ref double Angle);
        
        [DispId(56)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public extern virtual void ClearDynamicsAnchor ();
        
        [DispId(57)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public extern virtual void SetDynamicsAnchor (double AnchorX, double AnchorY);
        
        [DispId(58)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public extern virtual void ClearDynamicsFloatPoint ();
        
        [DispId(59)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public extern virtual void SetDynamicsFloatPoint (double FloatX, double FloatY);
        
        [DispId(60)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public extern virtual void SetHandleUndoText (
            [MarshalAs(UnmanagedType.BStr)] string HandleUndoText);
        
        /// <summary>
        /// ResourceFilename goes by ref as a BSTR, so a string the control writes back replaces the
        /// caller's variable.
        /// </summary>
        [DispId(61)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public extern virtual void SetMouseCursor (
            [MarshalAs(UnmanagedType.BStr)] ref string ResourceFilename, int CursorID);
        
        [DispId(62)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public extern virtual void ClearMouseCursor ();
        
        /// <summary>
        /// FHidden only hides this member from type library browsers; it can still be called.
        /// </summary>
        [DispId(63)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public extern virtual void WantsWrappers (bool bValue);
        
        /// <summary>
        /// -552 is the standard OLE dispatch ID for an about box, so hosts can find it without
        /// knowing this class.
        /// </summary>
        [DispId(-552)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public extern virtual void AboutBox ();
    }
}
