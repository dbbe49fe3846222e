/*
 * Holds one mutable data class per component notification. Each constructor fills its fields from
 * arguments given in the same order as the matching sink method in AxigMouseEventMulticaster
 * receives them. The multicaster builds a fresh instance per notification and passes it to the
 * matching Raise method on AxigMouse. For the handle, validation and curve notifications it then
 * reads selected fields back into its ref parameters, so those fields are how a handler answers
 * the component. The multicaster reads back no field of the other classes.
 */
namespace Valnovex.RAD2D.Interop.MacroControls.AxI2DMsCtl
{
    /// <summary>
    /// Carries the eight arguments of a mouse-down notification: button and shift as short, the x,
    /// y, z position as double, window and graphic as untyped objects, and keyPointType as int. The
    /// multicaster reads none of these fields back after the raise.
    /// </summary>
    public class _DMouseEvents_MouseDownEvent
    {
        public short button;
        public short shift;
        public double x;
        public double y;
        public double z;
        /// <summary>
        /// window and graphic are stored as received, with no null check or type test.
        /// </summary>
        public object window;
        public int keyPointType;
        public object graphic;
        public _DMouseEvents_MouseDownEvent(short button, short shift, double x, double y, double z, object window, int keyPointType, object graphic)
        {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
            this.z = z;
            this.window = window;
            this.keyPointType = keyPointType;
            this.graphic = graphic;
        }
    }

    /// <summary>
    /// Same eight-field layout and argument order as the mouse-down class, built per mouse-up
    /// notification and never read back.
    /// </summary>
    public class _DMouseEvents_MouseUpEvent
    {
        public short button;
        public short shift;
        public double x;
        public double y;
        public double z;
        public object window;
        public int keyPointType;
        public object graphic;
        public _DMouseEvents_MouseUpEvent(short button, short shift, double x, double y, double z, object window, int keyPointType, object graphic)
        {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
            this.z = z;
            this.window = window;
            this.keyPointType = keyPointType;
            this.graphic = graphic;
        }
    }

    /// <summary>
    /// Same layout again, with a new instance for every move notification, so a handler that keeps
    /// a reference holds only that one move's values.
    /// </summary>
    public class _DMouseEvents_MouseMoveEvent
    {
        public short button;
        public short shift;
        public double x;
        public double y;
        public double z;
        public object window;
        public int keyPointType;
        public object graphic;
        public _DMouseEvents_MouseMoveEvent(short button, short shift, double x, double y, double z, object window, int keyPointType, object graphic)
        {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
            this.z = z;
            this.window = window;
            this.keyPointType = keyPointType;
            this.graphic = graphic;
        }
    }

    /// <summary>
    /// Click and double-click data share the mouse-down layout, and the multicaster reads neither
    /// back.
    /// </summary>
    public class _DMouseEvents_MouseClickEvent
    {
        public short button;
        public short shift;
        public double x;
        public double y;
        public double z;
        public object window;
        public int keyPointType;
        public object graphic;
        public _DMouseEvents_MouseClickEvent(short button, short shift, double x, double y, double z, object window, int keyPointType, object graphic)
        {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
            this.z = z;
            this.window = window;
            this.keyPointType = keyPointType;
            this.graphic = graphic;
        }
    }

    public class _DMouseEvents_MouseDblClickEvent
    {
        public short button;
        public short shift;
        public double x;
        public double y;
        public double z;
        public object window;
        public int keyPointType;
        public object graphic;
        public _DMouseEvents_MouseDblClickEvent(short button, short shift, double x, double y, double z, object window, int keyPointType, object graphic)
        {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
            this.z = z;
            this.window = window;
            this.keyPointType = keyPointType;
            this.graphic = graphic;
        }
    }

    /// <summary>
    /// Differs from the other button events by an extra short state. It is placed between window
    /// and keyPointType, so a positional constructor call must pass it seventh.
    /// </summary>
    public class _DMouseEvents_MouseDragEvent
    {
        public short button;
        public short shift;
        public double x;
        public double y;
        public double z;
        public object window;
        public short state;
        public int keyPointType;
        public object graphic;
        public _DMouseEvents_MouseDragEvent(short button, short shift, double x, double y, double z, object window, short state, int keyPointType, object graphic)
        {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
            this.z = z;
            this.window = window;
            this.state = state;
            this.keyPointType = keyPointType;
            this.graphic = graphic;
        }
    }

    /// <summary>
    /// Start and end points of a completed line, as four doubles in start-then-end order; no length
    /// or angle is derived here.
    /// </summary>
    public class _DMouseEvents_DynamicsLineCompletedEvent
    {
        public double startX;
        public double startY;
        public double endX;
        public double endY;
        public _DMouseEvents_DynamicsLineCompletedEvent(double startX, double startY, double endX, double endY)
        {
            this.startX = startX;
            this.startY = startY;
            this.endX = endX;
            this.endY = endY;
        }
    }

    public class _DMouseEvents_DynamicsCircleByCenterCompletedEvent
    {
        public double centerX;
        public double centerY;
        public double radius;
        public _DMouseEvents_DynamicsCircleByCenterCompletedEvent(double centerX, double centerY, double radius)
        {
            this.centerX = centerX;
            this.centerY = centerY;
            this.radius = radius;
        }
    }

    /// <summary>
    /// The three points of the circle, exactly as supplied; no centre or radius is computed from
    /// them.
    /// </summary>
    public class _DMouseEvents_DynamicsCircleBy3PointsCompletedEvent
    {
        public double firstX;
        public double firstY;
        public double secondX;
        public double secondY;
        public double thirdX;
        public double thirdY;
        public _DMouseEvents_DynamicsCircleBy3PointsCompletedEvent(double firstX, double firstY, double secondX, double secondY, double thirdX, double thirdY)
        {
            this.firstX = firstX;
            this.firstY = firstY;
            this.secondX = secondX;
            this.secondY = secondY;
            this.thirdX = thirdX;
            this.thirdY = thirdY;
        }
    }

    /// <summary>
    /// A rectangle given by two corner points. Nothing here orders them, so the first point may lie
    /// on either side of the second.
    /// </summary>
    public class _DMouseEvents_DynamicsRectangleCompletedEvent
    {
        public double firstX;
        public double firstY;
        public double secondX;
        public double secondY;
        public _DMouseEvents_DynamicsRectangleCompletedEvent(double firstX, double firstY, double secondX, double secondY)
        {
            this.firstX = firstX;
            this.firstY = firstY;
            this.secondX = secondX;
            this.secondY = secondY;
        }
    }

    /// <summary>
    /// This rectangle arrives as a root point plus height, width and angle. Height comes before
    /// width in both the fields and the constructor, and the multicaster passes them in that same
    /// order, so swapping the two parameters would silently swap the sides.
    /// </summary>
    public class _DMouseEvents_DynamicsRectangleBy3PointsCompletedEvent
    {
        public double rootX;
        public double rootY;
        public double height;
        public double width;
        public double angle;
        public _DMouseEvents_DynamicsRectangleBy3PointsCompletedEvent(double rootX, double rootY, double height, double width, double angle)
        {
            this.rootX = rootX;
            this.rootY = rootY;
            this.height = height;
            this.width = width;
            this.angle = angle;
        }
    }

    public class _DMouseEvents_DynamicsArcByCenterCompletedEvent
    {
        public double centerX;
        public double centerY;
        public double startX;
        public double startY;
        public double endX;
        public double endY;
        public _DMouseEvents_DynamicsArcByCenterCompletedEvent(double centerX, double centerY, double startX, double startY, double endX, double endY)
        {
            this.centerX = centerX;
            this.centerY = centerY;
            this.startX = startX;
            this.startY = startY;
            this.endX = endX;
            this.endY = endY;
        }
    }

    /// <summary>
    /// The third point, pointOn, comes after the end point in the constructor.
    /// </summary>
    public class _DMouseEvents_DynamicsArcBy3PointsCompletedEvent
    {
        public double startX;
        public double startY;
        public double endX;
        public double endY;
        public double pointOnX;
        public double pointOnY;
        public _DMouseEvents_DynamicsArcBy3PointsCompletedEvent(double startX, double startY, double endX, double endY, double pointOnX, double pointOnY)
        {
            this.startX = startX;
            this.startY = startY;
            this.endX = endX;
            this.endY = endY;
            this.pointOnX = pointOnX;
            this.pointOnY = pointOnY;
        }
    }

    /// <summary>
    /// Every value is a double except orientation, which is an int. ratio is stored as given, with
    /// no range check.
    /// </summary>
    public class _DMouseEvents_DynamicsEllipseByCenterCompletedEvent
    {
        public double centerX;
        public double centerY;
        public double majorX;
        public double majorY;
        public double ratio;
        public int orientation;
        public _DMouseEvents_DynamicsEllipseByCenterCompletedEvent(double centerX, double centerY, double majorX, double majorY, double ratio, int orientation)
        {
            this.centerX = centerX;
            this.centerY = centerY;
            this.majorX = majorX;
            this.majorY = majorY;
            this.ratio = ratio;
            this.orientation = orientation;
        }
    }

    /// <summary>
    /// After handlers run, the multicaster copies pointsArray back into its ref parameter, so
    /// assigning a different object here replaces what the component receives. pointCount is never
    /// copied back. For example, a handler that sets a new five-point array leaves the component's
    /// count at whatever it originally sent.
    /// </summary>
    public class _DMouseEvents_DynamicsOpenCurveCompletedEvent
    {
        public int pointCount;
        public object pointsArray;
        public _DMouseEvents_DynamicsOpenCurveCompletedEvent(int pointCount, object pointsArray)
        {
            this.pointCount = pointCount;
            this.pointsArray = pointsArray;
        }
    }

    /// <summary>
    /// Same round trip as the open-curve class: only pointsArray goes back.
    /// </summary>
    public class _DMouseEvents_DynamicsClosedCurveCompletedEvent
    {
        public int pointCount;
        public object pointsArray;
        public _DMouseEvents_DynamicsClosedCurveCompletedEvent(int pointCount, object pointsArray)
        {
            this.pointCount = pointCount;
            this.pointsArray = pointsArray;
        }
    }

    /// <summary>
    /// bValid starts as the component's value. Whatever the field holds when the raise returns is
    /// written back to the component's ref argument. A handler that sets it to false answers false,
    /// and if no handler touches it, the original value returns.
    /// </summary>
    public class _DMouseEvents_MoveLocateValidationEvent
    {
        public object graphic;
        public bool bValid;
        public _DMouseEvents_MoveLocateValidationEvent(object graphic, bool bValid)
        {
            this.graphic = graphic;
            this.bValid = bValid;
        }
    }

    /// <summary>
    /// Same bValid round trip as the move-locate class, for the pause-locate notification.
    /// </summary>
    public class _DMouseEvents_PauseLocateValidationEvent
    {
        public object graphic;
        public bool bValid;
        public _DMouseEvents_PauseLocateValidationEvent(object graphic, bool bValid)
        {
            this.graphic = graphic;
            this.bValid = bValid;
        }
    }

    /// <summary>
    /// Wheel data has no button, keyPointType or graphic. zDelta is a short, kept as received with
    /// its sign and without scaling.
    /// </summary>
    public class _DMouseEvents_MouseWheelEvent
    {
        public short shift;
        public double x;
        public double y;
        public double z;
        public object window;
        public short zDelta;
        public _DMouseEvents_MouseWheelEvent(short shift, double x, double y, double z, object window, short zDelta)
        {
            this.shift = shift;
            this.x = x;
            this.y = y;
            this.z = z;
            this.window = window;
            this.zDelta = zDelta;
        }
    }

    /// <summary>
    /// graphic and the locate point go outward only; the multicaster reads nothing back.
    /// </summary>
    public class _DMouseEvents_ObjectSelectedEvent
    {
        public object graphic;
        public double locatePointX;
        public double locatePointY;
        public _DMouseEvents_ObjectSelectedEvent(object graphic, double locatePointX, double locatePointY)
        {
            this.graphic = graphic;
            this.locatePointX = locatePointX;
            this.locatePointY = locatePointY;
        }
    }

    /// <summary>
    /// isValid carries the component's value in and, after the raise, back out, so this field alone
    /// is the answer. graphic and handleId are not returned.
    /// </summary>
    public class _DMouseEvents_BeforeHandleModifiedEvent
    {
        public object graphic;
        public int handleId;
        public bool isValid;
        public _DMouseEvents_BeforeHandleModifiedEvent(object graphic, int handleId, bool isValid)
        {
            this.graphic = graphic;
            this.handleId = handleId;
            this.isValid = isValid;
        }
    }

    /// <summary>
    /// Both graphic and handleId go back to the component after the raise; the cursor coordinates
    /// do not. If a handler sets handleId to 3 and graphic to some object, the component receives
    /// exactly those. If neither is changed, the values it sent come back.
    /// </summary>
    public class _DMouseEvents_LocateHandleOnInitialSelectionEvent
    {
        public double cursorPointX;
        public double cursorPointY;
        public object graphic;
        public int handleId;
        public _DMouseEvents_LocateHandleOnInitialSelectionEvent(double cursorPointX, double cursorPointY, object graphic, int handleId)
        {
            this.cursorPointX = cursorPointX;
            this.cursorPointY = cursorPointY;
            this.graphic = graphic;
            this.handleId = handleId;
        }
    }

    /// <summary>
    /// Same in/out contract as the initial-selection class: graphic and handleId are returned, and
    /// the cursor coordinates are not.
    /// </summary>
    public class _DMouseEvents_LocateHandleEvent
    {
        public double cursorPointX;
        public double cursorPointY;
        public object graphic;
        public int handleId;
        public _DMouseEvents_LocateHandleEvent(double cursorPointX, double cursorPointY, object graphic, int handleId)
        {
            this.cursorPointX = cursorPointX;
            this.cursorPointY = cursorPointY;
            this.graphic = graphic;
            this.handleId = handleId;
        }
    }

    /// <summary>
    /// useDefault is the only field returned; graphic and handleId are input only.
    /// </summary>
    public class _DMouseEvents_UpdateHandleCursorEvent
    {
        public object graphic;
        public int handleId;
        public bool useDefault;
        public _DMouseEvents_UpdateHandleCursorEvent(object graphic, int handleId, bool useDefault)
        {
            this.graphic = graphic;
            this.handleId = handleId;
            this.useDefault = useDefault;
        }
    }
}
