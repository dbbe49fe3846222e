/*
 * Gives managed code typed access to a COM mouse control for a 2D drafting application, through
 * integer enums for its property and argument values, a dispatch interface for calling it and a
 * dispatch event interface plus matching delegate types for its callbacks. Calls go out through
 * _DMouse: the locate filter is reset with ClearLocateFilter before AddToLocateFilter fills it,
 * and the dynamics anchor, float point and cursor are each set and cleared in pairs. Results come
 * back on _DMouseEvents, where COM binds every member by its DispId (1 through 27), so those
 * numbers, not the method names, must stay unchanged. Completed dynamics shapes arrive as event
 * arguments, and the get_Last*Data methods return several of the same shapes through ref doubles,
 * with a VARIANT_BOOL result for which -1 means true, the same value as igmEnabled. Each delegate
 * type at the end has the same parameters as one event method, so a handler for it can be written
 * against ordinary managed signatures.
 */
namespace Valnovex.RAD2D.Interop.MacroControls.I2DMsCtl {
    
    
    /// <summary>
    /// Enumerated valued used to identify the state of the dynamic drag operation
    /// </summary>
    public enum DragStateConstants {
        
        /// <summary>
        /// Mouse is over the specified window and dragging operation
        /// </summary>
        igMouseEnterDrag = 0,
        
        /// <summary>
        /// Mouse is within the specified window and dragging
        /// </summary>
        igMouseDrag = 1,
        
        /// <summary>
        /// Mouse is not within specified window, but dragging still in operation
        /// </summary>
        igMouseExitDrag = 2,
    }

    /// <summary>
    /// Enumerated value used to identify dynamics line style
    /// </summary>
    public enum DynamicsLineStyleConstants {
        
        /// <summary>
        /// Default line style as per Graphic Component Chart
        /// </summary>
        igmDynamicsLineStyleDefault = 0,
        
        /// <summary>
        /// Solid Line
        /// </summary>
        igmDynamicsLineStyleSolid = 1,
        
        /// <summary>
        /// Dashed Line
        /// </summary>
        igmDynamicsLineStyleDashed = 2,
    }

    /// <summary>
    /// Enumerated value used to identify dynamics line weight
    /// </summary>
    public enum DynamicsLineWeightConstants {
        
        /// <summary>
        /// Default line weight as per Graphic Component Chart
        /// </summary>
        igmDynamicsLineWeightDefault = 0,
        
        /// <summary>
        /// Thick line
        /// </summary>
        igmDynamicsLineWeightThick = 1,
        
        /// <summary>
        /// Thin line
        /// </summary>
        igmDynamicsLineWeightThin = 2,
    }

    /// <summary>
    /// Enumerated value used to specify or identify the dynamics mode
    /// </summary>
    public enum DynamicsModeConstants {
        
        /// <summary>
        /// Dynamics are off
        /// </summary>
        igDynamicsOff = 0,
        
        /// <summary>
        /// Line dynamics
        /// </summary>
        igDynamicsLine = 1,
        
        /// <summary>
        /// Circle By Center dynamics
        /// </summary>
        igDynamicsCircleByCenter = 2,
        
        /// <summary>
        /// Rectangle dynamics
        /// </summary>
        igDynamicsRectangle = 3,
        
        /// <summary>
        /// Rectangle By 3 Points dynamics
        /// </summary>
        igDynamicsRectangleBy3Points = 4,
        
        /// <summary>
        /// Circle By 3 Points dynamics
        /// </summary>
        igDynamicsCircleBy3Points = 5,
        
        /// <summary>
        /// Arc By Center dynamics
        /// </summary>
        igDynamicsArcByCenter = 6,
        
        /// <summary>
        /// Ellipse By Center dynamics
        /// </summary>
        igDynamicsEllipseByCenter = 7,
        
        /// <summary>
        /// Arc By 3 Points dynamics
        /// </summary>
        igDynamicsArcBy3Points = 8,
        
        /// <summary>
        /// Open curve dynamics
        /// </summary>
        igDynamicsOpenCurve = 9,
        
        /// <summary>
        /// Closed curve dynamics
        /// </summary>
        igDynamicsClosedCurve = 10,
    }

    /// <summary>
    /// Used as a generic enable/disable type property values
    /// </summary>
    public enum EnableDisableConstants {
        
        /// <summary>
        /// Use this to specify the boolean value for True
        /// </summary>
        igmEnabled = -1,
        
        /// <summary>
        /// Use this to specify the boolean value for False
        /// </summary>
        igmDisabled = 0,
    }

    /// <summary>
    /// Error Constants
    /// </summary>
    public enum ErrorConstants {
        
        /// <summary>
        /// Mouse Control Internal Failure
        /// </summary>
        igMouseInternalFailure = 1000,
        
        /// <summary>
        /// Requires a valid command
        /// </summary>
        igMouseCommandMissing = 1001,
    }

    /// <summary>
    /// Event Type Constants
    /// </summary>
    public enum EventTypeConstants {
        
        /// <summary>
        /// MouseDown Event
        /// </summary>
        igMouseDown = 0,
        
        /// <summary>
        /// MouseUp Event
        /// </summary>
        igMouseUp = 1,
        
        /// <summary>
        /// MouseMove Event
        /// </summary>
        igMouseMove = 2,
        
        /// <summary>
        /// MouseDblClick Event
        /// </summary>
        igMouseDblClick = 3,
    }

    /// <summary>
    /// Specifies how the fence specified by Macro is to be used
    /// </summary>
    public enum LocateFenceModeConstants {
        
        /// <summary>
        /// Use fence only when element is completely inside it
        /// </summary>
        igLocateFenceInside = 0,
        
        /// <summary>
        /// Use fence when it overlaps the element
        /// </summary>
        igLocateFenceOverlap = 1,
        
        /// <summary>
        /// Uses setting specified in the IGMAPPS.INI file File=>Settings=>FenceMember
        /// </summary>
        igLocateFenceUseUISetting = 2,
    }

    /// <summary>
    /// Locate Filters 
    /// </summary>
    public enum LocateFilterConstants {
        
        /// <summary>
        /// 2D Arc Class Locate Filter
        /// </summary>
        igLocateArc2d = 0,
        
        /// <summary>
        /// 2D BSpline Curve Class Locate Filter
        /// </summary>
        igLocateBspCurve2d = 1,
        
        /// <summary>
        /// 2D Circle Class Locate Filter
        /// </summary>
        igLocateCircle2d = 2,
        
        /// <summary>
        /// 2D Complex String Class Locate Filter
        /// </summary>
        igLocateComplexString2d = 3,
        
        /// <summary>
        /// 2D Curve Class Locate Filter
        /// </summary>
        igLocateCurve2d = 4,
        
        /// <summary>
        /// 2D Ellipse Class Locate Filter
        /// </summary>
        igLocateEllipse2d = 5,
        
        /// <summary>
        /// 2D Line Class Locate Filter
        /// </summary>
        igLocateLine2d = 6,
        
        /// <summary>
        /// 2D LineString Class Locate Filter
        /// </summary>
        igLocateLineString2d = 7,
        
        /// <summary>
        /// 2D Point Class Locate Filter
        /// </summary>
        igLocatePoint2d = 8,
        
        /// <summary>
        /// 2D Rectangle Class Locate Filter
        /// </summary>
        igLocateRectangle2d = 9,
        
        /// <summary>
        /// 2D Boundary Class Locate Filter
        /// </summary>
        igLocateBoundary2d = 10,
        
        /// <summary>
        /// Symbol Class Locate Filter
        /// </summary>
        igLocateSymbol = 11,
        
        /// <summary>
        /// Dimension Class Locate Filter
        /// </summary>
        igLocateDimension = 12,
        
        /// <summary>
        /// Balloon Class Locate Filter
        /// </summary>
        igLocateBalloon = 13,
        
        /// <summary>
        /// Leader Class Locate Filter
        /// </summary>
        igLocateLeader = 14,
        
        /// <summary>
        /// Relation Class Locate Filter
        /// </summary>
        igLocateRelation = 15,
        
        /// <summary>
        /// SmartFrame Class Locate Filter
        /// </summary>
        igLocateSmartFrame = 16,
        
        /// <summary>
        /// TextBox Class Locate Filter
        /// </summary>
        igLocateTextBox = 17,
    }

    /// <summary>
    /// Specifies how locate filtering is to be used
    /// </summary>
    public enum LocateMethodConstants {
        
        /// <summary>
        /// Use Graphic Filters if object's Name property is NULL else use Class Filters
        /// </summary>
        igLocateTopDownMethod = 0,
        
        /// <summary>
        /// Use Graphic Filters if object's Name property is NULL else use Class Filters
        /// </summary>
        igLocateBottomUpMethod = 1,
        
        /// <summary>
        /// Uses setting specified in the IGMAPPS.INI file File=>Settings=>LocateUseFilters
        /// </summary>
        igLocateUseUISettingMethod = 2,
    }

    /// <summary>
    /// Locate Mode Constants
    /// </summary>
    public enum LocateModeConstants {
        
        /// <summary>
        /// Smart Locate
        /// </summary>
        igLocateSmartMouse = 0,
        
        /// <summary>
        /// Locate object with nearest key point
        /// </summary>
        igLocateSimple = 1,
        
        /// <summary>
        /// Stops on each element
        /// </summary>
        igLocateQuickPick = 2,
        
        /// <summary>
        /// Do not try to locate element
        /// </summary>
        igLocateDisabled = 3,
    }

    /// <summary>
    /// Mouse Pointer Constants
    /// </summary>
    public enum MousePointerConstants {
        
        /// <summary>
        /// Default
        /// </summary>
        igMousePointerDefault = 0,
        
        /// <summary>
        /// Arrow
        /// </summary>
        igMousePointerArrow = 1,
        
        /// <summary>
        /// Cross
        /// </summary>
        igMousePointerCross = 2,
        
        /// <summary>
        /// IBeam
        /// </summary>
        igMousePointerIBeam = 3,
        
        /// <summary>
        /// Size
        /// </summary>
        igMousePointerSize = 5,
        
        /// <summary>
        /// SizeNESW
        /// </summary>
        igMousePointerSizeNESW = 6,
        
        /// <summary>
        /// SizeNS
        /// </summary>
        igMousePointerSizeNS = 7,
        
        /// <summary>
        /// SizeNWSE
        /// </summary>
        igMousePointerSizeNWSE = 8,
        
        /// <summary>
        /// SizeWE
        /// </summary>
        igMousePointerSizeWE = 9,
        
        /// <summary>
        /// UpArrow
        /// </summary>
        igMousePointerUpArrow = 10,
        
        /// <summary>
        /// Wait
        /// </summary>
        igMousePointerWait = 11,
        
        /// <summary>
        /// No
        /// </summary>
        igMousePointerNo = 12,
        
        /// <summary>
        /// ArrowHourglass
        /// </summary>
        igMousePointerArrowAndHourglass = 13,
        
        /// <summary>
        /// Help
        /// </summary>
        igMousePointerHelp = 14,
        
        /// <summary>
        /// SizeAll
        /// </summary>
        igMousePointerSizeAll = 15,
        
        /// <summary>
        /// Definend in resource file shiptree.ico
        /// </summary>
        igMousePointerSmartMouse = 16,
        
        /// <summary>
        /// Definend in resource file shiptree.ico
        /// </summary>
        igMousePointerSmartLocate = 17,
        
        /// <summary>
        /// Definend in resource file shiptree.ico
        /// </summary>
        igMousePointerBinoculars = 18,
        
        /// <summary>
        /// Definend in resource file shiptree.ico
        /// </summary>
        igMousePointerBullseye = 19,
        
        /// <summary>
        /// Definend in resource file shiptree.ico
        /// </summary>
        igMousePointerHandNE = 20,
        
        /// <summary>
        /// Definend in resource file shiptree.ico
        /// </summary>
        igMousePointerHandMove = 21,
        
        /// <summary>
        /// Definend in resource file shiptree.ico
        /// </summary>
        igMousePointerHandNoDrop = 22,
        
        /// <summary>
        /// Definend in resource file shiptree.ico
        /// </summary>
        igMousePointerHandNS = 23,
        
        /// <summary>
        /// Definend in resource file shiptree.ico
        /// </summary>
        igMousePointerHandNW = 24,
        
        /// <summary>
        /// Definend in resource file shiptree.ico
        /// </summary>
        igMousePointerHandPointing = 25,
        
        /// <summary>
        /// Definend in resource file shiptree.ico
        /// </summary>
        igMousePointerHandWE = 26,
        
        /// <summary>
        /// Definend in resource file shiptree.ico
        /// </summary>
        igMousePointerHandWithPointer = 27,
        
        /// <summary>
        /// Definend in resource file shiptree.ico
        /// </summary>
        igMousePointerLightOn = 28,
        
        /// <summary>
        /// Definend in resource file shiptree.ico
        /// </summary>
        igMousePointerLightningBolt = 29,
        
        /// <summary>
        /// Definend in resource file shiptree.ico
        /// </summary>
        igMousePointerPencil = 30,
        
        /// <summary>
        /// Definend in resource file shiptree.ico
        /// </summary>
        igMousePointerYellowPencil = 31,
        
        /// <summary>
        /// Definend in resource file shiptree.ico
        /// </summary>
        igMousePointerUnlocked = 32,
        
        /// <summary>
        /// Definend in resource file shiptree.ico
        /// </summary>
        igMousePointerLocked = 33,
        
        /// <summary>
        /// Definend in resource file shiptree.ico
        /// </summary>
        igMousePointerKey = 34,
        
        /// <summary>
        /// Definend in resource file shiptree.ico
        /// </summary>
        igMousePointerKeyInLock = 35,
        
        /// <summary>
        /// Definend in resource file shiptree.ico
        /// </summary>
        igMousePointerFloodFill = 36,
        
        /// <summary>
        /// Definend in resource file shiptree.ico
        /// </summary>
        igMousePointerFormatPainter = 37,
        
        /// <summary>
        /// Definend in resource file shiptree.ico
        /// </summary>
        igMousePointerSmartFrameCrop = 38,
        
        /// <summary>
        /// Definend in resource file shiptree.ico
        /// </summary>
        igMousePointerMagnifyPlus = 39,
        
        /// <summary>
        /// Definend in resource file shiptree.ico
        /// </summary>
        igMousePointerMagnifyMinus = 40,
        
        /// <summary>
        /// Definend in resource file shiptree.ico
        /// </summary>
        igMousePointerDatabase = 41,
        
        /// <summary>
        /// Definend in resource file shiptree.ico
        /// </summary>
        igMousePointerPanningHand = 42,
        
        /// <summary>
        /// Definend in resource file shiptree.ico
        /// </summary>
        igMousePointerMirrorHorizontal = 43,
        
        /// <summary>
        /// Definend in resource file shiptree.ico
        /// </summary>
        igMousePointerRotate = 44,
        
        /// <summary>
        /// Definend in resource file shiptree.ico
        /// </summary>
        igMousePointerAddVertex = 45,
        
        /// <summary>
        /// Definend in resource file shiptree.ico
        /// </summary>
        igMousePointerAddSegments = 46,
        
        /// <summary>
        /// Definend in resource file shiptree.ico
        /// </summary>
        igMousePointerMirrorVertical = 47,
        
        /// <summary>
        /// Definend in resource file shiptree.ico
        /// </summary>
        igMousePointerSmartLocateAndPickQuick = 48,
    }

    /// <summary>
    /// igLocateOff - obsolete
    /// </summary>
    public enum ObsoleteLocateModeConstants {
        
        /// <summary>
        /// This is now igLocateDisabled
        /// </summary>
        igLocateOff = 0,
    }

    /// <summary>
    /// Scale Mode Constants
    /// </summary>
    public enum ScaleModeConstants {
        
        /// <summary>
        /// Window
        /// </summary>
        igMouseWindow = 0,
        
        /// <summary>
        /// Model
        /// </summary>
        igMouseModel = 1,
        
        /// <summary>
        /// Points
        /// </summary>
        igMousePoints = 2,
    }

    /// <summary>
    /// Window Type Constants
    /// </summary>
    public enum WindowTypesConstants {
        
        /// <summary>
        /// All Window Types
        /// </summary>
        igMouseAll = 0,
        
        /// <summary>
        /// Model and Drawing Windows
        /// </summary>
        igMouseGraphic = 1,
    }

    /// <summary>
    /// Same parameters, in the same order, as _DMouseEvents.BeforeHandleModified (DispId 22).
    /// Graphic and HandleId are input only, and IsValid is the one In/Out reference, so this is the
    /// only slot through which a handler answers the control: the value left in IsValid when the
    /// handler returns is marshaled back. A bool in a COM dispatch signature travels as a
    /// VARIANT_BOOL by default, so true reaches the control as -1 and false as 0. A handler that
    /// never assigns IsValid returns the value it was given.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DMouseEvents_BeforeHandleModifiedEventHandler([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] [System.Runtime.InteropServices.In()] object Graphic, [System.Runtime.InteropServices.In()] int HandleId, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref bool IsValid);
    
    /// <summary>
    /// Matches the argument-free _DMouseEvents.DisplayHandles (DispId 20). With no parameters, a
    /// handler gets no graphic or handle id from this call and has to find what to draw from state
    /// it already holds, for example from graphics it recorded during the ObjectSelected or
    /// SelectSetContentsModified callbacks. Its counterpart is the equally empty EraseHandles
    /// handler, which runs when the control is about to erase.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DMouseEvents_DisplayHandlesEventHandler();
    
    /// <summary>
    /// Matches _DMouseEvents.DynamicsArcBy3PointsCompleted (DispId 13). The order is start, end,
    /// then the point on the arc, which differs from the first, second, third order of the
    /// circle-by-three-points handler. For example, an arc from (0,0) to (4,0) that passes through
    /// (2,2) arrives as 0, 0, 4, 0, 2, 2. A handler that takes the last pair as the end point swaps
    /// two of the three points. No center or radius is passed, so a handler that needs them must
    /// compute them from these three points.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DMouseEvents_DynamicsArcBy3PointsCompletedEventHandler([System.Runtime.InteropServices.In()] double StartX, [System.Runtime.InteropServices.In()] double StartY, [System.Runtime.InteropServices.In()] double EndX, [System.Runtime.InteropServices.In()] double EndY, [System.Runtime.InteropServices.In()] double PointOnX, [System.Runtime.InteropServices.In()] double PointOnY);
    
    /// <summary>
    /// Matches _DMouseEvents.DynamicsArcByCenterCompleted (DispId 12). The arguments are the
    /// center, the start and the end, in the same order as the six ref outputs of
    /// _DMouse.get_LastArcByCenterData. One routine can therefore take the values from either
    /// source without reordering them. For example, center (1,1), start (3,1) and end (1,3) arrive
    /// as 1, 1, 3, 1, 1, 3. The radius is not passed. It follows from the center and the start
    /// point, here 2.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DMouseEvents_DynamicsArcByCenterCompletedEventHandler([System.Runtime.InteropServices.In()] double CenterX, [System.Runtime.InteropServices.In()] double CenterY, [System.Runtime.InteropServices.In()] double StartX, [System.Runtime.InteropServices.In()] double StartY, [System.Runtime.InteropServices.In()] double EndX, [System.Runtime.InteropServices.In()] double EndY);
    
    /// <summary>
    /// Matches _DMouseEvents.DynamicsCircleBy3PointsCompleted (DispId 9). The circle arrives as
    /// three points in First, Second, Third order, with no center or radius. Those must be derived
    /// by the handler, unlike the by-center variant, which passes them directly. _DMouse has no
    /// get_Last method for this mode, so this event is the only way shown here to receive the three
    /// points. A handler that assumes the arc-by-three-points order (start, end, then point on)
    /// would misread the middle pair.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DMouseEvents_DynamicsCircleBy3PointsCompletedEventHandler([System.Runtime.InteropServices.In()] double FirstX, [System.Runtime.InteropServices.In()] double FirstY, [System.Runtime.InteropServices.In()] double SecondX, [System.Runtime.InteropServices.In()] double SecondY, [System.Runtime.InteropServices.In()] double ThirdX, [System.Runtime.InteropServices.In()] double ThirdY);
    
    /// <summary>
    /// Matches _DMouseEvents.DynamicsCircleByCenterCompleted (DispId 8). The values are a center
    /// and a radius, in the same order as the outputs of _DMouse.get_LastCircleByCenterData. A
    /// handler and a polling call can therefore feed the same code. For example, a circle centered
    /// at (5,2) with radius 3 arrives as 5, 2, 3. The value has the type double, and nothing in
    /// this signature limits its range.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DMouseEvents_DynamicsCircleByCenterCompletedEventHandler([System.Runtime.InteropServices.In()] double CenterX, [System.Runtime.InteropServices.In()] double CenterY, [System.Runtime.InteropServices.In()] double Radius);
    
    /// <summary>
    /// Matches _DMouseEvents.DynamicsClosedCurveCompleted (DispId 16). PointsArray is a reference
    /// parameter marshaled as a VARIANT (UnmanagedType.Struct), but it carries only the In
    /// attribute, unlike the In/Out references of the validation handlers. A handler should
    /// therefore treat it as data received, not as a way to return points. The parameter is typed
    /// only as object, so the handler must test and cast it itself, and PointCount arrives
    /// separately as the count of points the control reports. It has the same shape as the
    /// open-curve handler, so one method body can serve both.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DMouseEvents_DynamicsClosedCurveCompletedEventHandler([System.Runtime.InteropServices.In()] int PointCount, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.In()] ref object PointsArray);
    
    /// <summary>
    /// Matches _DMouseEvents.DynamicsEllipseByCenterCompleted (DispId 14). The arguments are the
    /// center, MajorX and MajorY, the ratio and an integer orientation, in the same order and types
    /// as the outputs of _DMouse.get_LastEllipseData, including Orientation as int rather than
    /// double. Code shared between the event and the polling call can take the six values one for
    /// one. This signature does not define what the orientation values mean, so a handler should
    /// pass them through unchanged.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DMouseEvents_DynamicsEllipseByCenterCompletedEventHandler([System.Runtime.InteropServices.In()] double CenterX, [System.Runtime.InteropServices.In()] double CenterY, [System.Runtime.InteropServices.In()] double MajorX, [System.Runtime.InteropServices.In()] double MajorY, [System.Runtime.InteropServices.In()] double Ratio, [System.Runtime.InteropServices.In()] int Orientation);
    
    /// <summary>
    /// Matches _DMouseEvents.DynamicsLineCompleted (DispId 7). The arguments are the start point
    /// and then the end point, all input-only doubles. For example, a line dragged from (0,0) to
    /// (3,4) arrives as 0, 0, 3, 4, and its length, 5, is left for the handler to compute. _DMouse
    /// has no get_Last method for lines, so this event is the only way shown here to receive the
    /// finished line's endpoints.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DMouseEvents_DynamicsLineCompletedEventHandler([System.Runtime.InteropServices.In()] double StartX, [System.Runtime.InteropServices.In()] double StartY, [System.Runtime.InteropServices.In()] double EndX, [System.Runtime.InteropServices.In()] double EndY);
    
    /// <summary>
    /// Matches _DMouseEvents.DynamicsOpenCurveCompleted (DispId 15). It has the same parameter list
    /// as the closed-curve handler: a point count followed by an In-only reference to a VARIANT
    /// holding the points. The open or closed distinction is carried only by which event fires, not
    /// by any argument. A handler must cast PointsArray from object before reading points from it.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DMouseEvents_DynamicsOpenCurveCompletedEventHandler([System.Runtime.InteropServices.In()] int PointCount, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.In()] ref object PointsArray);
    
    /// <summary>
    /// Matches _DMouseEvents.DynamicsRectangleBy3PointsCompleted (DispId 11). The rectangle arrives
    /// as a root point, height, width and angle, not as three points, in the same order as the X,
    /// Y, Height, Width and Angle outputs of _DMouse.get_LastRectangleBy3PointsData. The same code
    /// can unpack both. Note that height comes before width here, while many drawing APIs take
    /// width first, so swapping the two by habit gives a rotated, transposed rectangle.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DMouseEvents_DynamicsRectangleBy3PointsCompletedEventHandler([System.Runtime.InteropServices.In()] double RootX, [System.Runtime.InteropServices.In()] double RootY, [System.Runtime.InteropServices.In()] double Height, [System.Runtime.InteropServices.In()] double Width, [System.Runtime.InteropServices.In()] double Angle);
    
    /// <summary>
    /// Matches _DMouseEvents.DynamicsRectangleCompleted (DispId 10). The plain rectangle mode
    /// reports only two corner points, with no angle, unlike the three-point variant. For example,
    /// corners (1,1) and (4,3) give a 3 by 2 rectangle. The signature does not say whether FirstX
    /// is always the smaller x, so code that computes the width should take the absolute
    /// difference.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DMouseEvents_DynamicsRectangleCompletedEventHandler([System.Runtime.InteropServices.In()] double FirstX, [System.Runtime.InteropServices.In()] double FirstY, [System.Runtime.InteropServices.In()] double SecondX, [System.Runtime.InteropServices.In()] double SecondY);
    
    /// <summary>
    /// Matches the argument-free _DMouseEvents.EraseHandles (DispId 27). It pairs with the
    /// DisplayHandles handler, and because neither receives arguments, whatever a handler drew on
    /// DisplayHandles has to be remembered by the handler itself for it to be undone here.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DMouseEvents_EraseHandlesEventHandler();
    
    /// <summary>
    /// Matches _DMouseEvents.LocateHandle (DispId 24). The cursor point is input only, while
    /// Graphic (an IDispatch reference) and HandleId are In/Out. The handler receives the control's
    /// current choice and can overwrite either one, and what remains in them on return is marshaled
    /// back as the located graphic and handle. Leaving both untouched keeps the control's values.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DMouseEvents_LocateHandleEventHandler([System.Runtime.InteropServices.In()] double CursorPointX, [System.Runtime.InteropServices.In()] double CursorPointY, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref object Graphic, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref int HandleId);
    
    /// <summary>
    /// Matches _DMouseEvents.LocateHandleOnInitialSelection (DispId 23). It has exactly the same
    /// parameters as the LocateHandle handler (cursor point in, Graphic and HandleId In/Out), so a
    /// handler of that type can serve both events. The two are separate types, however, and a
    /// method group has to be converted to each type separately. Values written to Graphic or
    /// HandleId are returned to the control.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DMouseEvents_LocateHandleOnInitialSelectionEventHandler([System.Runtime.InteropServices.In()] double CursorPointX, [System.Runtime.InteropServices.In()] double CursorPointY, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref object Graphic, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref int HandleId);
    
    /// <summary>
    /// Matches _DMouseEvents.MouseClick (DispId 4). It has the same eight input-only parameters as
    /// the down, up, move and double-click handlers: button and shift as 16-bit integers, X, Y and
    /// z as doubles, the window and the located graphic as IDispatch references, and an integer key
    /// point type. EventTypeConstants lists down, up, move and double-click as 0 to 3 but has no
    /// entry for a click, so code that switches on that enum cannot tag this event with it.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DMouseEvents_MouseClickEventHandler([System.Runtime.InteropServices.In()] short Button, [System.Runtime.InteropServices.In()] short Shift, [System.Runtime.InteropServices.In()] double X, [System.Runtime.InteropServices.In()] double Y, [System.Runtime.InteropServices.In()] double z, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] [System.Runtime.InteropServices.In()] object Window, [System.Runtime.InteropServices.In()] int KeyPointType, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] [System.Runtime.InteropServices.In()] object Graphic);
    
    /// <summary>
    /// Matches _DMouseEvents.MouseDblClick (DispId 5), with the same parameter list as the click,
    /// down, up and move handlers, all input only. It corresponds to igMouseDblClick (3) in
    /// EventTypeConstants. A handler that also receives MouseClick for the same button press sees
    /// both calls, so it should not count the first click twice.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DMouseEvents_MouseDblClickEventHandler([System.Runtime.InteropServices.In()] short Button, [System.Runtime.InteropServices.In()] short Shift, [System.Runtime.InteropServices.In()] double X, [System.Runtime.InteropServices.In()] double Y, [System.Runtime.InteropServices.In()] double z, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] [System.Runtime.InteropServices.In()] object Window, [System.Runtime.InteropServices.In()] int KeyPointType, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] [System.Runtime.InteropServices.In()] object Graphic);
    
    /// <summary>
    /// Matches _DMouseEvents.MouseDown (DispId 1), with the shared eight-argument mouse signature.
    /// It corresponds to igMouseDown (0) in EventTypeConstants. Window and Graphic are IDispatch
    /// references typed as object, so a handler must cast them to the control's object interfaces
    /// before use and should allow for Graphic being null when nothing was located.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DMouseEvents_MouseDownEventHandler([System.Runtime.InteropServices.In()] short Button, [System.Runtime.InteropServices.In()] short Shift, [System.Runtime.InteropServices.In()] double X, [System.Runtime.InteropServices.In()] double Y, [System.Runtime.InteropServices.In()] double z, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] [System.Runtime.InteropServices.In()] object Window, [System.Runtime.InteropServices.In()] int KeyPointType, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] [System.Runtime.InteropServices.In()] object Graphic);
    
    /// <summary>
    /// Matches _DMouseEvents.MouseDrag (DispId 6). It differs from the move handler only by the
    /// 16-bit State inserted between Window and KeyPointType, so the two types cannot share a
    /// method. All DragStateConstants values fit in State, and a cast such as
    /// (DragStateConstants)State turns 0 into igMouseEnterDrag, 1 into igMouseDrag and 2 into
    /// igMouseExitDrag. A handler should still allow for other values, since the cast does not
    /// check the range.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DMouseEvents_MouseDragEventHandler([System.Runtime.InteropServices.In()] short Button, [System.Runtime.InteropServices.In()] short Shift, [System.Runtime.InteropServices.In()] double X, [System.Runtime.InteropServices.In()] double Y, [System.Runtime.InteropServices.In()] double z, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] [System.Runtime.InteropServices.In()] object Window, [System.Runtime.InteropServices.In()] short State, [System.Runtime.InteropServices.In()] int KeyPointType, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] [System.Runtime.InteropServices.In()] object Graphic);
    
    /// <summary>
    /// Matches _DMouseEvents.MouseMove (DispId 3), with the shared eight-argument mouse signature,
    /// and corresponds to igMouseMove (2) in EventTypeConstants. The move events arrive far more
    /// often than clicks, so the work done in this handler adds up over every pointer movement.
    /// MouseDrag carries the same values plus State, and it fires while dynamics are on.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DMouseEvents_MouseMoveEventHandler([System.Runtime.InteropServices.In()] short Button, [System.Runtime.InteropServices.In()] short Shift, [System.Runtime.InteropServices.In()] double X, [System.Runtime.InteropServices.In()] double Y, [System.Runtime.InteropServices.In()] double z, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] [System.Runtime.InteropServices.In()] object Window, [System.Runtime.InteropServices.In()] int KeyPointType, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] [System.Runtime.InteropServices.In()] object Graphic);
    
    /// <summary>
    /// Matches _DMouseEvents.MouseUp (DispId 2), with the shared eight-argument mouse signature,
    /// and corresponds to igMouseUp (1) in EventTypeConstants. Button and Shift here describe the
    /// button being released. Code that tracks a press from the down handler can clear its state
    /// here.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DMouseEvents_MouseUpEventHandler([System.Runtime.InteropServices.In()] short Button, [System.Runtime.InteropServices.In()] short Shift, [System.Runtime.InteropServices.In()] double X, [System.Runtime.InteropServices.In()] double Y, [System.Runtime.InteropServices.In()] double z, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] [System.Runtime.InteropServices.In()] object Window, [System.Runtime.InteropServices.In()] int KeyPointType, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] [System.Runtime.InteropServices.In()] object Graphic);
    
    /// <summary>
    /// Matches _DMouseEvents.MouseWheel (DispId 19). Unlike the other mouse handlers, it carries no
    /// Button, no KeyPointType and no Graphic. The arguments are Shift, the point, the window and a
    /// final 16-bit zDelta. Because zDelta is a short, its sign gives the direction of the roll,
    /// and a handler that sums deltas in a short can overflow. The order puts Window before zDelta,
    /// so the argument list is not a prefix of the other mouse handlers' lists.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DMouseEvents_MouseWheelEventHandler([System.Runtime.InteropServices.In()] short Shift, [System.Runtime.InteropServices.In()] double X, [System.Runtime.InteropServices.In()] double Y, [System.Runtime.InteropServices.In()] double z, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] [System.Runtime.InteropServices.In()] object Window, [System.Runtime.InteropServices.In()] short zDelta);
    
    /// <summary>
    /// Matches _DMouseEvents.MoveLocateValidation (DispId 17). The graphic is input, and bValid is
    /// an In/Out bool that the handler may overwrite. Its value on return is marshaled back as a
    /// VARIANT_BOOL (-1 for true, 0 for false), so this is how a handler accepts or rejects the
    /// graphic. It has the same shape as the pause-validation handler.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DMouseEvents_MoveLocateValidationEventHandler([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] [System.Runtime.InteropServices.In()] object Graphic, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref bool bValid);
    
    /// <summary>
    /// Matches _DMouseEvents.ObjectSelected (DispId 21). All arguments are input only: the selected
    /// graphic as an IDispatch reference and the X and Y of the locate point, so the handler cannot
    /// veto the selection through this signature. The point tells where the graphic was picked,
    /// which a handler may need when the same graphic can be hit at more than one place.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DMouseEvents_ObjectSelectedEventHandler([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] [System.Runtime.InteropServices.In()] object Graphic, [System.Runtime.InteropServices.In()] double LocatePointX, [System.Runtime.InteropServices.In()] double LocatePointY);
    
    /// <summary>
    /// Matches _DMouseEvents.PauseLocateValidation (DispId 18). It has the same parameters as the
    /// move-validation handler, with the graphic as input and bValid In/Out, but it is a separate
    /// delegate type. The value left in bValid is returned to the control as a VARIANT_BOOL.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DMouseEvents_PauseLocateValidationEventHandler([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] [System.Runtime.InteropServices.In()] object Graphic, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref bool bValid);
    
    /// <summary>
    /// Matches the argument-free _DMouseEvents.SelectSetContentsModified (DispId 26). No graphic or
    /// count is passed, so a handler that needs the new contents must read them from the select set
    /// itself. The per-graphic ObjectSelected event carries the graphic and locate point, which
    /// this one does not.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DMouseEvents_SelectSetContentsModifiedEventHandler();
    
    /// <summary>
    /// Matches _DMouseEvents.UpdateHandleCursor (DispId 25). Graphic and HandleId identify the
    /// handle under the pointer and are input only. UseDefault is In/Out, so the value a handler
    /// leaves in it is marshaled back to the control as a VARIANT_BOOL. A handler that does not
    /// assign it returns whatever value the control passed in.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DMouseEvents_UpdateHandleCursorEventHandler([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] [System.Runtime.InteropServices.In()] object Graphic, [System.Runtime.InteropServices.In()] int HandleId, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref bool UseDefault);
}
