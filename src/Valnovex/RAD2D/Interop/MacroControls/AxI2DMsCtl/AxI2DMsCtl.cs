/*
 * Turns calls on the component's event interface into .NET events raised on an AxigMouse. Each
 * sink method wraps its arguments in a new data object, or a new EventArgs when there are none. It
 * hands that object to the parent's matching Raise method, always passing the parent as sender.
 * For notifications with ref parameters, the method then copies fields back so the component sees
 * what handlers left there. The multicaster keeps no state besides its parent.
 */
namespace Valnovex.RAD2D.Interop.MacroControls.AxI2DMsCtl
{
    using Valnovex.RAD2D.Interop.MacroControls.I2DMsCtl;
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Every delegate here takes the sender as object plus one event data class. Handlers receive
    /// the AxigMouse wrapper as sender, not the multicaster.
    /// </summary>
    public delegate void _DMouseEvents_BeforeHandleModifiedEventHandler(object sender, _DMouseEvents_BeforeHandleModifiedEvent e);

    public delegate void _DMouseEvents_DynamicsArcBy3PointsCompletedEventHandler(object sender, _DMouseEvents_DynamicsArcBy3PointsCompletedEvent e);

    public delegate void _DMouseEvents_DynamicsArcByCenterCompletedEventHandler(object sender, _DMouseEvents_DynamicsArcByCenterCompletedEvent e);

    public delegate void _DMouseEvents_DynamicsCircleBy3PointsCompletedEventHandler(object sender, _DMouseEvents_DynamicsCircleBy3PointsCompletedEvent e);

    public delegate void _DMouseEvents_DynamicsCircleByCenterCompletedEventHandler(object sender, _DMouseEvents_DynamicsCircleByCenterCompletedEvent e);

    public delegate void _DMouseEvents_DynamicsClosedCurveCompletedEventHandler(object sender, _DMouseEvents_DynamicsClosedCurveCompletedEvent e);

    public delegate void _DMouseEvents_DynamicsEllipseByCenterCompletedEventHandler(object sender, _DMouseEvents_DynamicsEllipseByCenterCompletedEvent e);

    public delegate void _DMouseEvents_DynamicsLineCompletedEventHandler(object sender, _DMouseEvents_DynamicsLineCompletedEvent e);

    public delegate void _DMouseEvents_DynamicsOpenCurveCompletedEventHandler(object sender, _DMouseEvents_DynamicsOpenCurveCompletedEvent e);

    public delegate void _DMouseEvents_DynamicsRectangleBy3PointsCompletedEventHandler(object sender, _DMouseEvents_DynamicsRectangleBy3PointsCompletedEvent e);

    public delegate void _DMouseEvents_DynamicsRectangleCompletedEventHandler(object sender, _DMouseEvents_DynamicsRectangleCompletedEvent e);

    public delegate void _DMouseEvents_LocateHandleEventHandler(object sender, _DMouseEvents_LocateHandleEvent e);

    public delegate void _DMouseEvents_LocateHandleOnInitialSelectionEventHandler(object sender, _DMouseEvents_LocateHandleOnInitialSelectionEvent e);

    public delegate void _DMouseEvents_MouseClickEventHandler(object sender, _DMouseEvents_MouseClickEvent e);

    public delegate void _DMouseEvents_MouseDblClickEventHandler(object sender, _DMouseEvents_MouseDblClickEvent e);

    public delegate void _DMouseEvents_MouseDownEventHandler(object sender, _DMouseEvents_MouseDownEvent e);

    public delegate void _DMouseEvents_MouseDragEventHandler(object sender, _DMouseEvents_MouseDragEvent e);

    public delegate void _DMouseEvents_MouseMoveEventHandler(object sender, _DMouseEvents_MouseMoveEvent e);

    public delegate void _DMouseEvents_MouseUpEventHandler(object sender, _DMouseEvents_MouseUpEvent e);

    public delegate void _DMouseEvents_MouseWheelEventHandler(object sender, _DMouseEvents_MouseWheelEvent e);

    public delegate void _DMouseEvents_MoveLocateValidationEventHandler(object sender, _DMouseEvents_MoveLocateValidationEvent e);

    public delegate void _DMouseEvents_ObjectSelectedEventHandler(object sender, _DMouseEvents_ObjectSelectedEvent e);

    public delegate void _DMouseEvents_PauseLocateValidationEventHandler(object sender, _DMouseEvents_PauseLocateValidationEvent e);

    public delegate void _DMouseEvents_UpdateHandleCursorEventHandler(object sender, _DMouseEvents_UpdateHandleCursorEvent e);

    /// <summary>
    /// ClassInterfaceType.None stops COM interop from generating a class interface, so COM callers
    /// reach this object only through the interfaces it implements, here _DMouseEvents.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxigMouseEventMulticaster : _DMouseEvents
    {
        /// <summary>
        /// Every sink method dereferences this field. It must hold a non-null AxigMouse before the
        /// component calls in, or each callback throws NullReferenceException.
        /// </summary>
        private AxigMouse parent;

        /// <summary>
        /// Stores the parent without any check; from then on, one multicaster forwards every
        /// notification to that single parent.
        /// </summary>
        public AxigMouseEventMulticaster(AxigMouse parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// This is the pattern for value-only notifications: copy the arguments into a fresh data
        /// object in parameter order, raise, and return without reading anything back.
        /// </summary>
        public virtual void MouseDown(short button, short shift, double x, double y, double z, object window, int keyPointType, object graphic)
        {
            _DMouseEvents_MouseDownEvent e = new _DMouseEvents_MouseDownEvent(button, shift, x, y, z, window, keyPointType, graphic);
            this.parent.RaiseOnMouseDownEvent(this.parent, e);
        }

        public virtual void MouseUp(short button, short shift, double x, double y, double z, object window, int keyPointType, object graphic)
        {
            _DMouseEvents_MouseUpEvent e = new _DMouseEvents_MouseUpEvent(button, shift, x, y, z, window, keyPointType, graphic);
            this.parent.RaiseOnMouseUpEvent(this.parent, e);
        }

        public virtual void MouseMove(short button, short shift, double x, double y, double z, object window, int keyPointType, object graphic)
        {
            _DMouseEvents_MouseMoveEvent e = new _DMouseEvents_MouseMoveEvent(button, shift, x, y, z, window, keyPointType, graphic);
            this.parent.RaiseOnMouseMoveEvent(this.parent, e);
        }

        public virtual void MouseClick(short button, short shift, double x, double y, double z, object window, int keyPointType, object graphic)
        {
            _DMouseEvents_MouseClickEvent e = new _DMouseEvents_MouseClickEvent(button, shift, x, y, z, window, keyPointType, graphic);
            this.parent.RaiseOnMouseClickEvent(this.parent, e);
        }

        /// <summary>
        /// Raise method names on the parent are not uniform. This one, the drag one and the
        /// Dynamics ones lack the Event suffix used for down, up, move, click and wheel.
        /// </summary>
        public virtual void MouseDblClick(short button, short shift, double x, double y, double z, object window, int keyPointType, object graphic)
        {
            _DMouseEvents_MouseDblClickEvent e = new _DMouseEvents_MouseDblClickEvent(button, shift, x, y, z, window, keyPointType, graphic);
            this.parent.RaiseOnMouseDblClick(this.parent, e);
        }

        /// <summary>
        /// state is passed seventh, before keyPointType and graphic, matching the data class
        /// constructor.
        /// </summary>
        public virtual void MouseDrag(short button, short shift, double x, double y, double z, object window, short state, int keyPointType, object graphic)
        {
            _DMouseEvents_MouseDragEvent e = new _DMouseEvents_MouseDragEvent(button, shift, x, y, z, window, state, keyPointType, graphic);
            this.parent.RaiseOnMouseDrag(this.parent, e);
        }

        public virtual void DynamicsLineCompleted(double startX, double startY, double endX, double endY)
        {
            _DMouseEvents_DynamicsLineCompletedEvent e = new _DMouseEvents_DynamicsLineCompletedEvent(startX, startY, endX, endY);
            this.parent.RaiseOnDynamicsLineCompleted(this.parent, e);
        }

        public virtual void DynamicsCircleByCenterCompleted(double centerX, double centerY, double radius)
        {
            _DMouseEvents_DynamicsCircleByCenterCompletedEvent e = new _DMouseEvents_DynamicsCircleByCenterCompletedEvent(centerX, centerY, radius);
            this.parent.RaiseOnDynamicsCircleByCenterCompleted(this.parent, e);
        }

        public virtual void DynamicsCircleBy3PointsCompleted(double firstX, double firstY, double secondX, double secondY, double thirdX, double thirdY)
        {
            _DMouseEvents_DynamicsCircleBy3PointsCompletedEvent e = new _DMouseEvents_DynamicsCircleBy3PointsCompletedEvent(firstX, firstY, secondX, secondY, thirdX, thirdY);
            this.parent.RaiseOnDynamicsCircleBy3PointsCompleted(this.parent, e);
        }

        public virtual void DynamicsRectangleCompleted(double firstX, double firstY, double secondX, double secondY)
        {
            _DMouseEvents_DynamicsRectangleCompletedEvent e = new _DMouseEvents_DynamicsRectangleCompletedEvent(firstX, firstY, secondX, secondY);
            this.parent.RaiseOnDynamicsRectangleCompleted(this.parent, e);
        }

        /// <summary>
        /// height goes before width here, which is the order the data class constructor expects.
        /// </summary>
        public virtual void DynamicsRectangleBy3PointsCompleted(double rootX, double rootY, double height, double width, double angle)
        {
            _DMouseEvents_DynamicsRectangleBy3PointsCompletedEvent e = new _DMouseEvents_DynamicsRectangleBy3PointsCompletedEvent(rootX, rootY, height, width, angle);
            this.parent.RaiseOnDynamicsRectangleBy3PointsCompleted(this.parent, e);
        }

        public virtual void DynamicsArcByCenterCompleted(double centerX, double centerY, double startX, double startY, double endX, double endY)
        {
            _DMouseEvents_DynamicsArcByCenterCompletedEvent e = new _DMouseEvents_DynamicsArcByCenterCompletedEvent(centerX, centerY, startX, startY, endX, endY);
            this.parent.RaiseOnDynamicsArcByCenterCompleted(this.parent, e);
        }

        public virtual void DynamicsArcBy3PointsCompleted(double startX, double startY, double endX, double endY, double pointOnX, double pointOnY)
        {
            _DMouseEvents_DynamicsArcBy3PointsCompletedEvent e = new _DMouseEvents_DynamicsArcBy3PointsCompletedEvent(startX, startY, endX, endY, pointOnX, pointOnY);
            this.parent.RaiseOnDynamicsArcBy3PointsCompleted(this.parent, e);
        }

        public virtual void DynamicsEllipseByCenterCompleted(double centerX, double centerY, double majorX, double majorY, double ratio, int orientation)
        {
            _DMouseEvents_DynamicsEllipseByCenterCompletedEvent e = new _DMouseEvents_DynamicsEllipseByCenterCompletedEvent(centerX, centerY, majorX, majorY, ratio, orientation);
            this.parent.RaiseOnDynamicsEllipseByCenterCompleted(this.parent, e);
        }

        /// <summary>
        /// Only pointsArray is passed by reference. It is copied back from e after the raise, so a
        /// handler that replaces e.pointsArray changes what the component receives. pointCount is
        /// passed by value and cannot be returned. The copy-back must follow the raise; placed
        /// before it, handler changes would be lost.
        /// </summary>
        public virtual void DynamicsOpenCurveCompleted(int pointCount, ref object pointsArray)
        {
            _DMouseEvents_DynamicsOpenCurveCompletedEvent e = new _DMouseEvents_DynamicsOpenCurveCompletedEvent(pointCount, pointsArray);
            this.parent.RaiseOnDynamicsOpenCurveCompleted(this.parent, e);
            pointsArray = e.pointsArray;
        }

        /// <summary>
        /// Same round trip as the open-curve method.
        /// </summary>
        public virtual void DynamicsClosedCurveCompleted(int pointCount, ref object pointsArray)
        {
            _DMouseEvents_DynamicsClosedCurveCompletedEvent e = new _DMouseEvents_DynamicsClosedCurveCompletedEvent(pointCount, pointsArray);
            this.parent.RaiseOnDynamicsClosedCurveCompleted(this.parent, e);
            pointsArray = e.pointsArray;
        }

        /// <summary>
        /// bValid is read into the data object, handlers may change it, and the field's final value
        /// is written back. If the component sends true and a handler sets e.bValid to false, the
        /// ref argument reads false when this returns.
        /// </summary>
        public virtual void MoveLocateValidation(object graphic, ref bool bValid)
        {
            _DMouseEvents_MoveLocateValidationEvent e = new _DMouseEvents_MoveLocateValidationEvent(graphic, bValid);
            this.parent.RaiseOnMoveLocateValidation(this.parent, e);
            bValid = e.bValid;
        }

        /// <summary>
        /// Same as move-locate validation, but raised through the pause-locate handler.
        /// </summary>
        public virtual void PauseLocateValidation(object graphic, ref bool bValid)
        {
            _DMouseEvents_PauseLocateValidationEvent e = new _DMouseEvents_PauseLocateValidationEvent(graphic, bValid);
            this.parent.RaiseOnPauseLocateValidation(this.parent, e);
            bValid = e.bValid;
        }

        /// <summary>
        /// Wheel arguments pass through unchanged, and nothing is returned.
        /// </summary>
        public virtual void MouseWheel(short shift, double x, double y, double z, object window, short zDelta)
        {
            _DMouseEvents_MouseWheelEvent e = new _DMouseEvents_MouseWheelEvent(shift, x, y, z, window, zDelta);
            this.parent.RaiseOnMouseWheelEvent(this.parent, e);
        }

        /// <summary>
        /// Carries no data: a new EventArgs is made per call and nothing is read back.
        /// </summary>
        public virtual void DisplayHandles()
        {
            EventArgs e = new EventArgs();
            this.parent.RaiseOnDisplayHandles(this.parent, e);
        }

        /// <summary>
        /// graphic and the locate point go out only.
        /// </summary>
        public virtual void ObjectSelected(object graphic, double locatePointX, double locatePointY)
        {
            _DMouseEvents_ObjectSelectedEvent e = new _DMouseEvents_ObjectSelectedEvent(graphic, locatePointX, locatePointY);
            this.parent.RaiseOnObjectSelected(this.parent, e);
        }

        /// <summary>
        /// isValid round-trips the same way bValid does above and is the only value returned;
        /// handleId goes out only.
        /// </summary>
        public virtual void BeforeHandleModified(object graphic, int handleId, ref bool isValid)
        {
            _DMouseEvents_BeforeHandleModifiedEvent e = new _DMouseEvents_BeforeHandleModifiedEvent(graphic, handleId, isValid);
            this.parent.RaiseOnBeforeHandleModified(this.parent, e);
            isValid = e.isValid;
        }

        /// <summary>
        /// graphic and handleId are both in and out: the data object starts with the component's
        /// values, and both fields are copied back after the raise. If handleId 0 comes in and a
        /// handler sets e.handleId to 2 and e.graphic to another object, the component gets 2 and
        /// that object. With no handler change, it gets its own values back.
        /// </summary>
        public virtual void LocateHandleOnInitialSelection(double cursorPointX, double cursorPointY, ref object graphic, ref int handleId)
        {
            _DMouseEvents_LocateHandleOnInitialSelectionEvent e = new _DMouseEvents_LocateHandleOnInitialSelectionEvent(cursorPointX, cursorPointY, graphic, handleId);
            this.parent.RaiseOnLocateHandleOnInitialSelection(this.parent, e);
            graphic = e.graphic;
            handleId = e.handleId;
        }

        /// <summary>
        /// Same two-value copy-back as the initial-selection method, raised through the
        /// locate-handle handler.
        /// </summary>
        public virtual void LocateHandle(double cursorPointX, double cursorPointY, ref object graphic, ref int handleId)
        {
            _DMouseEvents_LocateHandleEvent e = new _DMouseEvents_LocateHandleEvent(cursorPointX, cursorPointY, graphic, handleId);
            this.parent.RaiseOnLocateHandle(this.parent, e);
            graphic = e.graphic;
            handleId = e.handleId;
        }

        /// <summary>
        /// Only useDefault comes back, and only after the raise.
        /// </summary>
        public virtual void UpdateHandleCursor(object graphic, int handleId, ref bool useDefault)
        {
            _DMouseEvents_UpdateHandleCursorEvent e = new _DMouseEvents_UpdateHandleCursorEvent(graphic, handleId, useDefault);
            this.parent.RaiseOnUpdateHandleCursor(this.parent, e);
            useDefault = e.useDefault;
        }

        /// <summary>
        /// A data-less notification like DisplayHandles, with a fresh EventArgs per call.
        /// </summary>
        public virtual void SelectSetContentsModified()
        {
            EventArgs e = new EventArgs();
            this.parent.RaiseOnSelectSetContentsModified(this.parent, e);
        }

        /// <summary>
        /// The last data-less notification; nothing is read back.
        /// </summary>
        public virtual void EraseHandles()
        {
            EventArgs e = new EventArgs();
            this.parent.RaiseOnEraseHandles(this.parent, e);
        }
    }
}
