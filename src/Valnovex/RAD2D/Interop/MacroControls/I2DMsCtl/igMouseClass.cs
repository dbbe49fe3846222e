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
        /// <summary>
        /// DispIds are assigned by function rather than by declaration order: 54 and 55 are the
        /// filter calls, 56–59 the dynamics points, 60–63 the undo text, cursor and wrapper calls,
        /// and 64–68 the geometry getters. Properties use 1–53, so no ID is shared between a method
        /// and a property.
        /// </summary>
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
        
        /// <summary>
        /// As with the arc getter above, the bool and the three refs come back from one dispatch
        /// call. Center and radius are therefore read together, not through separate property reads
        /// that could see different states.
        /// </summary>
        [DispId(66)]
        [SpecialName]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public extern virtual bool get_LastCircleByCenterData (
            ref double CenterX, ref double CenterY, ref double Radius);
        
        /// <summary>
        /// Orientation is the only int among the six refs; the other five are doubles. A caller
        /// must pass an int variable for it, because ref arguments must match the declared type
        /// exactly in C#.
        /// </summary>
        [DispId(67)]
        [SpecialName]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public extern virtual bool get_LastEllipseData (
            ref double CenterX, ref double CenterY, ref double MajorX, 
            ref double MajorY, ref double Ratio, ref int Orientation);
        
        /// <summary>
        /// The refs are matched by position, not by name. Passing a caller's Width variable in the
        /// Height slot compiles, since both are double, and silently swaps the two values.
        /// </summary>
        [DispId(68)]
        [SpecialName]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public extern virtual bool get_LastRectangleBy3PointsData (
            ref double X, ref double Y, ref double Height, ref double Width, 
            ref double Angle);
        
        /// <summary>
        /// Of the four dynamics calls (56–59), only the Set calls carry arguments. Each Clear takes
        /// nothing, so clearing needs no knowledge of the point that was set before.
        /// </summary>
        [DispId(56)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public extern virtual void ClearDynamicsAnchor ();
        
        /// <summary>
        /// The anchor coordinates are doubles, the same type as LastEventX and LastEventY. A
        /// location read from those properties can be passed straight in without conversion.
        /// </summary>
        [DispId(57)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public extern virtual void SetDynamicsAnchor (double AnchorX, double AnchorY);
        
        /// <summary>
        /// This pairs with SetDynamicsFloatPoint (59) the same way ClearDynamicsAnchor (56) pairs
        /// with SetDynamicsAnchor (57).
        /// </summary>
        [DispId(58)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public extern virtual void ClearDynamicsFloatPoint ();
        
        /// <summary>
        /// The arguments go by value, so unlike the get_Last getters this call hands nothing back
        /// to the caller.
        /// </summary>
        [DispId(59)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public extern virtual void SetDynamicsFloatPoint (double FloatX, double FloatY);
        
        /// <summary>
        /// Unlike SetMouseCursor, the text goes in by value. Nothing the control does to the string
        /// can reach the caller's variable.
        /// </summary>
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
        
        /// <summary>
        /// This takes no arguments, so it does not need the file name or cursor ID that were passed
        /// to SetMouseCursor (61).
        /// </summary>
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

        /// <summary>
        /// This getter carries DispId 64, just below the other four getters (65–68), so the five
        /// form one contiguous ID range even though it is declared last. Like them, it returns a
        /// bool and fills its six double refs.
        /// </summary>
        [DispId(64)]
        [SpecialName]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public extern virtual bool get_LastArcBy3PointsData (
            ref double StartX, ref double StartY, ref double EndX,
            ref double EndY, ref double PointOnX, ref double PointOnY);

        // The _DMouse properties and the _DMouseEvents_Event events, by the same DispIds and names.
        [DispId(2)]
        public extern virtual bool EnabledMove { get; set; }

        /// <summary>
        /// All four window properties are typed object, which crosses COM as a VARIANT. The getter
        /// can therefore return whatever kind of value the control stores, and the setter accepts
        /// any boxed value.
        /// </summary>
        [DispId(3)]
        public extern virtual object LastEventWindow { get; set; }

        [DispId(4)]
        public extern virtual object LastUpEventWindow { get; set; }

        [DispId(5)]
        public extern virtual object LastDownEventWindow { get; set; }

        [DispId(6)]
        public extern virtual object LastMoveEventWindow { get; set; }

        /// <summary>
        /// Shift and Button values are short, a 16-bit integer. A caller comparing them with int
        /// constants gets implicit widening, but assigning an int to one of these setters needs an
        /// explicit cast.
        /// </summary>
        [DispId(7)]
        public extern virtual short LastEventShift { get; set; }

        [DispId(8)]
        public extern virtual short LastUpEventShift { get; set; }

        [DispId(9)]
        public extern virtual short LastDownEventShift { get; set; }

        [DispId(10)]
        public extern virtual short LastMoveEventShift { get; set; }

        /// <summary>
        /// Button values follow the same layout as Shift: general first, then Up, Down and Move, on
        /// consecutive IDs 11–14, just as Shift uses 7–10.
        /// </summary>
        [DispId(11)]
        public extern virtual short LastEventButton { get; set; }

        [DispId(12)]
        public extern virtual short LastUpEventButton { get; set; }

        [DispId(13)]
        public extern virtual short LastDownEventButton { get; set; }

        [DispId(14)]
        public extern virtual short LastMoveEventButton { get; set; }

        /// <summary>
        /// The coordinate block runs from 15 to 26 in three-ID groups (X, Y, Z). For example,
        /// LastEventX, Y and Z are 15–17, the Up triple starts at 18, the Down triple at 21, and
        /// the Move triple at 24.
        /// </summary>
        [DispId(15)]
        public extern virtual double LastEventX { get; set; }

        [DispId(16)]
        public extern virtual double LastEventY { get; set; }

        [DispId(17)]
        public extern virtual double LastEventZ { get; set; }

        [DispId(18)]
        public extern virtual double LastUpEventX { get; set; }

        [DispId(19)]
        public extern virtual double LastUpEventY { get; set; }

        [DispId(20)]
        public extern virtual double LastUpEventZ { get; set; }

        [DispId(21)]
        public extern virtual double LastDownEventX { get; set; }

        [DispId(22)]
        public extern virtual double LastDownEventY { get; set; }

        [DispId(23)]
        public extern virtual double LastDownEventZ { get; set; }

        [DispId(24)]
        public extern virtual double LastMoveEventX { get; set; }

        [DispId(25)]
        public extern virtual double LastMoveEventY { get; set; }

        [DispId(26)]
        public extern virtual double LastMoveEventZ { get; set; }

        /// <summary>
        /// -514 is the standard OLE dispatch ID for the Enabled property, so hosts can toggle it
        /// without this class's type information, as they can with AboutBox at -552.
        /// </summary>
        [DispId(-514)]
        public extern virtual bool Enabled { get; set; }

        /// <summary>
        /// ScaleMode takes DispId 1, the lowest positive ID in the class. Like the other enum-typed
        /// properties, it crosses COM as its underlying integer and arrives here as the named enum
        /// type.
        /// </summary>
        [DispId(1)]
        public extern virtual ScaleModeConstants ScaleMode { get; set; }

        [DispId(27)]
        public extern virtual WindowTypesConstants WindowTypes { get; set; }

        [DispId(28)]
        public extern virtual EventTypeConstants LastEventType { get; set; }

        [DispId(29)]
        public extern virtual bool EnabledDrag { get; set; }

        [DispId(30)]
        public extern virtual LocateModeConstants LocateMode { get; set; }

        [DispId(31)]
        public extern virtual DynamicsModeConstants DynamicsMode { get; set; }

        /// <summary>
        /// PauseLocate is an int rather than a bool, unlike EnabledDrag and EnabledMove next to it,
        /// so it can carry more than two states.
        /// </summary>
        [DispId(32)]
        public extern virtual int PauseLocate { get; set; }

        [DispId(33)]
        public extern virtual LocateMethodConstants LocateMethod { get; set; }

        [DispId(34)]
        public extern virtual LocateFenceModeConstants FenceLocateMode { get; set; }

        /// <summary>
        /// LocateLimit is an int, while LocateMembers is a plain bool, not an
        /// EnableDisableConstants value.
        /// </summary>
        [DispId(35)]
        public extern virtual int LocateLimit { get; set; }

        [DispId(36)]
        public extern virtual bool LocateMembers { get; set; }

        [DispId(37)]
        public extern virtual MousePointerConstants MousePointer { get; set; }

        [DispId(38)]
        public extern virtual DynamicsLineStyleConstants DynamicsLineStyle { get; set; }

        [DispId(39)]
        public extern virtual DynamicsLineWeightConstants DynamicsLineWeight { get; set; }

        /// <summary>
        /// The two custom colors are uint, a 32-bit unsigned value. Each is paired with a bool at
        /// 42 and 43 that is set through its own property.
        /// </summary>
        [DispId(40)]
        public extern virtual uint DynamicsLineCustomColor { get; set; }

        [DispId(41)]
        public extern virtual uint DynamicsSecondaryCustomColor { get; set; }

        [DispId(42)]
        public extern virtual bool DynamicsLineColorIsCustom { get; set; }

        [DispId(43)]
        public extern virtual bool DynamicsSecondaryColorIsCustom { get; set; }

        /// <summary>
        /// The secondary line style and weight reuse the primary enum types from 38 and 39, so the
        /// same constant values are valid for both lines.
        /// </summary>
        [DispId(44)]
        public extern virtual DynamicsLineStyleConstants DynamicsSecondaryLineStyle { get; set; }

        [DispId(45)]
        public extern virtual DynamicsLineWeightConstants DynamicsSecondaryLineWeight { get; set; }

        /// <summary>
        /// These two doubles sit apart from the event coordinates (15–26) under their own IDs, 46
        /// and 47. Reading one does not read any of the LastEvent values.
        /// </summary>
        [DispId(46)]
        public extern virtual double LastUnadjustedX { get; set; }

        [DispId(47)]
        public extern virtual double LastUnadjustedY { get; set; }

        /// <summary>
        /// Six consecutive properties (48–53) share EnableDisableConstants rather than bool. Code
        /// that sets them must use that enum's members, and a plain true or false does not compile.
        /// </summary>
        [DispId(48)]
        public extern virtual EnableDisableConstants MoveLocateValidationEvents { get; set; }

        [DispId(49)]
        public extern virtual EnableDisableConstants PauseLocateValidationEvents { get; set; }

        [DispId(50)]
        public extern virtual EnableDisableConstants MouseWheelEvents { get; set; }

        [DispId(51)]
        public extern virtual EnableDisableConstants ModifyCommandEvents { get; set; }

        [DispId(52)]
        public extern virtual EnableDisableConstants LocateGraphicOnMouseMove { get; set; }

        [DispId(53)]
        public extern virtual EnableDisableConstants MousePan { get; set; }

        /// <summary>
        /// Events carry no DispId here. Each is matched by name to a member of _DMouseEvents_Event,
        /// and each uses its own delegate type named after the event, so handler signatures differ
        /// from event to event.
        /// </summary>
        public extern virtual event _DMouseEvents_MouseDownEventHandler MouseDown;
        public extern virtual event _DMouseEvents_MouseUpEventHandler MouseUp;
        public extern virtual event _DMouseEvents_MouseMoveEventHandler MouseMove;
        public extern virtual event _DMouseEvents_MouseClickEventHandler MouseClick;
        public extern virtual event _DMouseEvents_MouseDblClickEventHandler MouseDblClick;
        public extern virtual event _DMouseEvents_MouseDragEventHandler MouseDrag;
        /// <summary>
        /// Ten completion events follow, 297 to 306. Each has its own delegate, so a handler for
        /// one shape cannot be attached to another shape's event unless the delegate signatures
        /// happen to be compatible.
        /// </summary>
        public extern virtual event _DMouseEvents_DynamicsLineCompletedEventHandler DynamicsLineCompleted;
        public extern virtual event _DMouseEvents_DynamicsCircleByCenterCompletedEventHandler DynamicsCircleByCenterCompleted;
        public extern virtual event _DMouseEvents_DynamicsCircleBy3PointsCompletedEventHandler DynamicsCircleBy3PointsCompleted;
        public extern virtual event _DMouseEvents_DynamicsRectangleCompletedEventHandler DynamicsRectangleCompleted;
        public extern virtual event _DMouseEvents_DynamicsRectangleBy3PointsCompletedEventHandler DynamicsRectangleBy3PointsCompleted;
        public extern virtual event _DMouseEvents_DynamicsArcByCenterCompletedEventHandler DynamicsArcByCenterCompleted;
        public extern virtual event _DMouseEvents_DynamicsArcBy3PointsCompletedEventHandler DynamicsArcBy3PointsCompleted;
        public extern virtual event _DMouseEvents_DynamicsEllipseByCenterCompletedEventHandler DynamicsEllipseByCenterCompleted;
        public extern virtual event _DMouseEvents_DynamicsOpenCurveCompletedEventHandler DynamicsOpenCurveCompleted;
        public extern virtual event _DMouseEvents_DynamicsClosedCurveCompletedEventHandler DynamicsClosedCurveCompleted;
        /// <summary>
        /// These two events share their names, apart from the Events suffix, with the properties at
        /// 48 and 49. Only the names link them.
        /// </summary>
        public extern virtual event _DMouseEvents_MoveLocateValidationEventHandler MoveLocateValidation;
        public extern virtual event _DMouseEvents_PauseLocateValidationEventHandler PauseLocateValidation;
        /// <summary>
        /// MouseWheel is declared apart from the mouse button and move events at 291–296 and has
        /// its own delegate type.
        /// </summary>
        public extern virtual event _DMouseEvents_MouseWheelEventHandler MouseWheel;
        /// <summary>
        /// The handle events run from DisplayHandles to EraseHandles, interleaved with
        /// ObjectSelected and SelectSetContentsModified. Each is subscribed separately, with no
        /// ordering between them expressed here.
        /// </summary>
        public extern virtual event _DMouseEvents_DisplayHandlesEventHandler DisplayHandles;
        public extern virtual event _DMouseEvents_ObjectSelectedEventHandler ObjectSelected;
        public extern virtual event _DMouseEvents_BeforeHandleModifiedEventHandler BeforeHandleModified;
        public extern virtual event _DMouseEvents_LocateHandleOnInitialSelectionEventHandler LocateHandleOnInitialSelection;
        public extern virtual event _DMouseEvents_LocateHandleEventHandler LocateHandle;
        public extern virtual event _DMouseEvents_UpdateHandleCursorEventHandler UpdateHandleCursor;
        public extern virtual event _DMouseEvents_SelectSetContentsModifiedEventHandler SelectSetContentsModified;
        /// <summary>
        /// EraseHandles closes the event list. Together with the twenty-six events above, it gives
        /// twenty-seven events, all declared extern virtual like the methods and properties.
        /// </summary>
        public extern virtual event _DMouseEvents_EraseHandlesEventHandler EraseHandles;
    }
}
