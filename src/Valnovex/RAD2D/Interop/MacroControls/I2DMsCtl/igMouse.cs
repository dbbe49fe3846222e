/*
 * The two interfaces the type-library import writes beside igMouseClass: the coclass interface
 * igMouse, which `new igMouse()` turns into the COM class, and _DMouseEvents_Event, the .NET
 * events over the _DMouseEvents source interface, served by _DMouseEvents_EventProvider.
 */
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D.Interop.MacroControls.I2DMsCtl
{
    /// <summary>
    /// ComImport and Guid bind this interface to an existing COM interface. Because it also
    /// inherits _DMouseEvents_Event, one igMouse reference gives both the _DMouse members and the
    /// mouse events.
    /// </summary>
    [ComImport()]
    [Guid("6CECF851-76F8-11D1-9F64-080036944303")]
    [CoClass(typeof(igMouseClass))]
    public interface igMouse : _DMouse, _DMouseEvents_Event
    {
    }

    /// <summary>
    /// ComEventInterface ties these events to the _DMouseEvents source interface and to the
    /// provider type that implements adding and removing handlers. ComVisible(false) keeps this
    /// managed-only interface out of what COM can see.
    /// </summary>
    [ComEventInterface(typeof(_DMouseEvents), typeof(_DMouseEvents_EventProvider))]
    [ComVisible(false)]
    public interface _DMouseEvents_Event
    {
        /// <summary>
        /// Each event name matches a method of _DMouseEvents_SinkHelper, and its delegate type is
        /// the type of that helper's matching field.
        /// </summary>
        event _DMouseEvents_MouseDownEventHandler MouseDown;
        event _DMouseEvents_MouseUpEventHandler MouseUp;
        event _DMouseEvents_MouseMoveEventHandler MouseMove;
        event _DMouseEvents_MouseClickEventHandler MouseClick;
        event _DMouseEvents_MouseDblClickEventHandler MouseDblClick;
        event _DMouseEvents_MouseDragEventHandler MouseDrag;
        event _DMouseEvents_DynamicsLineCompletedEventHandler DynamicsLineCompleted;
        event _DMouseEvents_DynamicsCircleByCenterCompletedEventHandler DynamicsCircleByCenterCompleted;
        event _DMouseEvents_DynamicsCircleBy3PointsCompletedEventHandler DynamicsCircleBy3PointsCompleted;
        event _DMouseEvents_DynamicsRectangleCompletedEventHandler DynamicsRectangleCompleted;
        event _DMouseEvents_DynamicsRectangleBy3PointsCompletedEventHandler DynamicsRectangleBy3PointsCompleted;
        event _DMouseEvents_DynamicsArcByCenterCompletedEventHandler DynamicsArcByCenterCompleted;
        event _DMouseEvents_DynamicsArcBy3PointsCompletedEventHandler DynamicsArcBy3PointsCompleted;
        event _DMouseEvents_DynamicsEllipseByCenterCompletedEventHandler DynamicsEllipseByCenterCompleted;
        /// <summary>
        /// The helper passes PointsArray by ref, so a handler on this event or on
        /// DynamicsClosedCurveCompleted can replace the array the component gets back.
        /// </summary>
        event _DMouseEvents_DynamicsOpenCurveCompletedEventHandler DynamicsOpenCurveCompleted;
        event _DMouseEvents_DynamicsClosedCurveCompletedEventHandler DynamicsClosedCurveCompleted;
        /// <summary>
        /// Handlers get bValid by ref, and the helper hands their writes back to the component. If
        /// nothing is attached, the component's own value stands.
        /// </summary>
        event _DMouseEvents_MoveLocateValidationEventHandler MoveLocateValidation;
        event _DMouseEvents_PauseLocateValidationEventHandler PauseLocateValidation;
        event _DMouseEvents_MouseWheelEventHandler MouseWheel;
        event _DMouseEvents_DisplayHandlesEventHandler DisplayHandles;
        event _DMouseEvents_ObjectSelectedEventHandler ObjectSelected;
        event _DMouseEvents_BeforeHandleModifiedEventHandler BeforeHandleModified;
        /// <summary>
        /// Has the same argument shape as LocateHandle, but it is a separate event, so each can
        /// have its own handlers.
        /// </summary>
        event _DMouseEvents_LocateHandleOnInitialSelectionEventHandler LocateHandleOnInitialSelection;
        event _DMouseEvents_LocateHandleEventHandler LocateHandle;
        event _DMouseEvents_UpdateHandleCursorEventHandler UpdateHandleCursor;
        event _DMouseEvents_SelectSetContentsModifiedEventHandler SelectSetContentsModified;
        event _DMouseEvents_EraseHandlesEventHandler EraseHandles;
    }
}
