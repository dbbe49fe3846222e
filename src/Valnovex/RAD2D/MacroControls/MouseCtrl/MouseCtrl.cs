/*
 * Defines the argument classes, enums and delegate types that the mouse control's events and
 * properties use. Each mouse event's arguments class takes the raw values its constructor receives
 * and converts them once in that constructor. Short button codes go through IgMouse.GetMouseKey,
 * which casts the number straight to Keys. Short shift codes go through IgMouse.GetModifierKey,
 * which maps bits 1, 2 and 4 to Shift, Control and Alt. COM objects such as the window and graphic
 * are wrapped by InteropUtils.COMToNetWrapper with false. The Dynamics argument classes only hold
 * plain coordinates, and the enums are passed unchanged to and from the base control's properties,
 * so their numbers must stay as they are.
 */
using System;
using System.Windows.Forms;

namespace Valnovex.RAD2D.MacroControls.MouseCtrl
{
    /// <summary>
    /// Arguments for a mouse press; all fields are public and writable, and are filled only in the
    /// constructor from the raw values.
    /// </summary>
    public class MouseDownEventArgs
    {
        /// <summary>
        /// GetMouseKey keeps the number as it is, so a raw 1 becomes Keys.LButton, 2 becomes
        /// Keys.RButton and 4 becomes Keys.MButton.
        /// </summary>
        public System.Windows.Forms.Keys button;
        /// <summary>
        /// Built from bit tests on the raw code: for example 3 gives Shift | Control, 6 gives
        /// Control | Alt, and any bit above 4 is dropped.
        /// </summary>
        public System.Windows.Forms.Keys shift;
        public double x;
        public double y;
        public double z;
        /// <summary>
        /// Holds the wrapper returned by InteropUtils.COMToNetWrapper for the window object, not
        /// the raw COM object.
        /// </summary>
        public RADObject window;
        /// <summary>
        /// Kept as the raw integer and not converted to any enum.
        /// </summary>
        public int keyPointType;
        /// <summary>
        /// Wrapped in the same way as window.
        /// </summary>
        public RADObject graphic;

        /// <summary>
        /// The order of the parameters is the order the fields are read in; graphic comes last,
        /// after keyPointType.
        /// </summary>
        public MouseDownEventArgs(short button, short shift, double x,
        double y, double z, Object window, int keyPointType, Object graphic)
        {
            // Uses the static helpers on IgMouse, so the same conversion applies here and in the
            // control's LastDownEventButton and LastUpEventButton properties.
            this.button = IgMouse.GetMouseKey(button);
            this.shift = IgMouse.GetModifierKey(shift);
            this.x = x;
            this.y = y;
            this.z = z;
            // The second argument is false for every wrapped object in this file.
            this.window = InteropUtils.COMToNetWrapper(window, false);
            this.keyPointType = keyPointType;
            this.graphic = InteropUtils.COMToNetWrapper(graphic, false);
        }
    }

    /// <summary>
    /// This is the only mouse arguments class here that derives from EventArgs, so it is the only
    /// one that can be passed where an EventArgs is required.
    /// </summary>
    public class MouseUpEventArgs : EventArgs
    {
        public Keys button;
        public Keys shift;
        public double x;
        public double y;
        public double z;
        public RADObject window;
        public int keyPointType;
        public RADObject graphic;

		public MouseUpEventArgs(short button, short shift, double x,
		double y, double z, Object window, int keyPointType, Object graphic)
		{
			// Same conversion as in MouseDownEventArgs, so a button read here compares equal to
			// one read from a press.
			this.button = IgMouse.GetMouseKey(button);
			this.shift = IgMouse.GetModifierKey(shift);
			this.x = x;
			this.y = y;
			this.z = z;
			this.window = InteropUtils.COMToNetWrapper(window, false);
			this.keyPointType = keyPointType;
			this.graphic = InteropUtils.COMToNetWrapper(graphic, false);
		}
    }

    /// <summary>
    /// Same fields and conversions as the press and release arguments, used for pointer movement.
    /// </summary>
    public class MouseMoveEventArgs
    {
        /// <summary>
        /// Converted with GetMouseKey like the others, so it matches the value the
        /// LastMoveEventButton property returns.
        /// </summary>
        public Keys button;
        public Keys shift;
        public double x;
        public double y;
        public double z;
        public RADObject window;
        public int keyPointType;
        public RADObject graphic;

        public MouseMoveEventArgs(short button, short shift, double x,
        double y, double z, Object window, int keyPointType, Object graphic)
        {
            this.button = IgMouse.GetMouseKey(button);
            this.shift = IgMouse.GetModifierKey(shift);
            this.x = x;
            this.y = y;
            this.z = z;
            this.window = InteropUtils.COMToNetWrapper(window, false);
            this.keyPointType = keyPointType;
            this.graphic = InteropUtils.COMToNetWrapper(graphic, false);
        }
    }

    /// <summary>
    /// Same layout as the press arguments, used for a single click.
    /// </summary>
    public class MouseClickEventArgs
	{
		public Keys button;
		public Keys shift;
		public double x;
		public double y;
		public double z;
		public RADObject window;
		public int keyPointType;
		public RADObject graphic;

		public MouseClickEventArgs(short button, short shift, double x,
		double y, double z, Object window, int keyPointType, Object graphic)
		{
			this.button = IgMouse.GetMouseKey(button);
			this.shift = IgMouse.GetModifierKey(shift);
			this.x = x;
			this.y = y;
			this.z = z;
			this.window = InteropUtils.COMToNetWrapper(window, false);
			this.keyPointType = keyPointType;
			this.graphic = InteropUtils.COMToNetWrapper(graphic, false);
		}
	}

    /// <summary>
    /// Same layout as the press arguments, used for a double click.
    /// </summary>
    public class MouseDblClickEventArgs
	{
		public Keys button;
		public Keys shift;
		public double x;
		public double y;
		public double z;
		public RADObject window;
		public int keyPointType;
		public RADObject graphic;

		public MouseDblClickEventArgs(short button, short shift, double x,
		double y, double z, Object window, int keyPointType, Object graphic)
		{
			this.button = IgMouse.GetMouseKey(button);
			this.shift = IgMouse.GetModifierKey(shift);
			this.x = x;
			this.y = y;
			this.z = z;
			this.window = InteropUtils.COMToNetWrapper(window, false);
			this.keyPointType = keyPointType;
			this.graphic = InteropUtils.COMToNetWrapper(graphic, false);
		}
	}

    /// <summary>
    /// Like the other mouse arguments, plus a state value that places this report within the drag.
    /// </summary>
    public class MouseDragEventArgs
    {
        public Keys button;
        public Keys shift;
        public double x;
        public double y;
        public double z;
        public RADObject window;
        /// <summary>
        /// Kept as the raw short; compare it with DragStateConstants, where 0 is entry, 1 is a step
        /// during the drag and 2 is exit.
        /// </summary>
        public short state;
        public int keyPointType;
        public RADObject graphic;

        /// <summary>
        /// Note that state sits between window and keyPointType in this constructor, unlike the
        /// other mouse arguments.
        /// </summary>
        public MouseDragEventArgs(short button, short shift, double x,
        double y, double z, Object window, short state, int keyPointType, Object graphic)
        {
            this.button = IgMouse.GetMouseKey(button);
            this.shift = IgMouse.GetModifierKey(shift);
            this.x = x;
            this.y = y;
            this.z = z;
            this.window = InteropUtils.COMToNetWrapper(window, false);
            this.state = state;
            this.keyPointType = keyPointType;
            this.graphic = InteropUtils.COMToNetWrapper(graphic, false);
        }
    }

    /// <summary>
    /// Endpoints of a finished line, passed through as given with no conversion.
    /// </summary>
    public class DynamicsLineCompletedEventArgs
    {
        public double startX;
        public double startY;
        public double endX;
        public double endY;
        public DynamicsLineCompletedEventArgs(double startX, double startY, double endX, double endY)
        {
            this.startX = startX;this.startY = startY;this.endX = endX;this.endY = endY;
        }
    }

    /// <summary>
    /// Finished circle given by its centre point and radius.
    /// </summary>
    public class DynamicsCircleByCenterCompletedEventArgs
    {
        public double centerX;
        public double centerY;
        public double radius;
        public DynamicsCircleByCenterCompletedEventArgs(double centerX, double centerY, double radius)
        {
            this.centerX = centerX;this.centerY = centerY;this.radius = radius;
        }
    }

    /// <summary>
    /// Finished circle given by the three points it was drawn through, not by its centre and
    /// radius.
    /// </summary>
    public class DynamicsCircleBy3PointsCompletedEventArgs
    {
        public double firstX;
        public double firstY;
        public double secondX;
        public double secondY;
        public double thirdX;
        public double thirdY;
        public DynamicsCircleBy3PointsCompletedEventArgs(double firstX, double firstY, double secondX, double secondY, double thirdX, double thirdY)
        {
            this.firstX = firstX;this.firstY = firstY;this.secondX = secondX;this.secondY = secondY;this.thirdX = thirdX;this.thirdY = thirdY;
        }
    }

    /// <summary>
    /// Finished rectangle given by two corner points.
    /// </summary>
    public class DynamicsRectangleCompletedEventArgs
    {
        public double firstX;
        public double firstY;
        public double secondX;
        public double secondY;
        public DynamicsRectangleCompletedEventArgs(double firstX, double firstY, double secondX, double secondY)
        {
            this.firstX = firstX;this.firstY = firstY;this.secondX = secondX;this.secondY = secondY;
        }
    }

    /// <summary>
    /// Unlike DynamicsRectangleCompletedEventArgs, this shape is reported as a root point with
    /// height, width and angle rather than as corner points.
    /// </summary>
    public class DynamicsRectangleBy3PointsCompletedEventArgs
    {
        public double rootX;
        public double rootY;
        public double height;
        public double width;
        public double angle;
        public DynamicsRectangleBy3PointsCompletedEventArgs(double rootX, double rootY, double height, double width, double angle)
        {
            this.rootX = rootX; this.rootY = rootY; this.height = height; this.width = width; this.angle = angle;
        }
    }

    /// <summary>
    /// Finished arc given by its centre, start point and end point.
    /// </summary>
    public class DynamicsArcByCenterCompletedEventArgs
    {
        public double centerX;
        public double centerY;
        public double startX;
        public double startY;
        public double endX;
        public double endY;
        public DynamicsArcByCenterCompletedEventArgs(double centerX, double centerY, double startX, double startY, double endX, double endY)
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
    /// Finished arc given by its two end points and one point on the arc.
    /// </summary>
    public class DynamicsArcBy3PointsCompletedEventArgs
    {
        public double startX;
        public double startY;
        public double endX;
        public double endY;
        public double pointOnX;
        public double pointOnY;
        public DynamicsArcBy3PointsCompletedEventArgs(double startX, double startY, double endX, double endY, double pointOnX, double pointOnY)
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
    /// Finished ellipse given by its centre, a major-axis point, a ratio and an orientation.
    /// </summary>
    public class DynamicsEllipseByCenterCompletedEventArgs
    {
        public double centerX;
        public double centerY;
        public double majorX;
        public double majorY;
        public double ratio;
        /// <summary>
        /// Kept as the raw integer and not converted to any enum.
        /// </summary>
        public int orientation;
        public DynamicsEllipseByCenterCompletedEventArgs(double centerX, double centerY, double majorX, double majorY, double ratio, int orientation)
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
    /// Finished open curve; pointsArray holds the coordinates and pointCount is a separate value.
    /// </summary>
    public class DynamicsOpenCurveCompletedEventArgs
    {
        public int pointCount;
        public double[] pointsArray;
        /// <summary>
        /// The constructor does not check pointCount against the length of the array.
        /// </summary>
        public DynamicsOpenCurveCompletedEventArgs(int pointCount, Object pointsArray)
        {
            this.pointCount = pointCount;
            // A direct cast: a null value stays null, and any value that is not a double[] throws
            // InvalidCastException here, while the event arguments are being built.
            this.pointsArray = (double[])pointsArray;
        }
    }

    /// <summary>
    /// Same layout and cast as the open-curve arguments, used for a closed curve.
    /// </summary>
    public class DynamicsClosedCurveCompletedEventArgs
    {
        public int pointCount;
        public double[] pointsArray;
        public DynamicsClosedCurveCompletedEventArgs(int pointCount, Object pointsArray)
        {
            this.pointCount = pointCount;
            this.pointsArray = (double[]) pointsArray;
        }
    }

    /// <summary>
    /// Carries the graphic found during a move together with a validity flag.
    /// </summary>
    public class MoveLocateValidationEventArgs
    {
        public RADObject graphic;
        /// <summary>
        /// Holds the flag exactly as it was passed to the constructor.
        /// </summary>
        public bool bValid;
        public MoveLocateValidationEventArgs(Object graphic, bool bValid)
        {
            this.graphic = InteropUtils.COMToNetWrapper(graphic, false);
            this.bValid = bValid;
        }
    }

    /// <summary>
    /// Same layout as MoveLocateValidationEventArgs.
    /// </summary>
    public class PauseLocateValidationEventArgs
    {
        public RADObject graphic;
        public bool bValid;
        public PauseLocateValidationEventArgs(Object graphic, bool bValid)
        {
            this.graphic = InteropUtils.COMToNetWrapper(graphic, false);
            this.bValid = bValid;
        }
    }

    /// <summary>
    /// Wheel arguments have no button field, only modifier keys, a position, a window and a delta.
    /// </summary>
    public class MouseWheelEventArgs
    {
        public Keys shift;
        public double x;
        public double y;
        public double z;
        public RADObject window;
        /// <summary>
        /// Kept as the raw short; its sign gives the direction of the wheel turn.
        /// </summary>
        public short zDelta;

        public MouseWheelEventArgs(short shift, double x,
        double y, double z, Object window, short zDelta)
        {
            // Same bit mapping as the mouse arguments: 1 gives Shift, 2 gives Control and 4 gives
            // Alt.
            this.shift = IgMouse.GetModifierKey(shift);
            this.x = x;
            this.y = y;
            this.z = z;
            this.window = InteropUtils.COMToNetWrapper(window, false);
            this.zDelta = zDelta;
        }
    }

    /// <summary>
    /// Graphic picked by the user and the point at which it was located.
    /// </summary>
    public class ObjectSelectedEventArgs
    {
        public RADObject graphic;
        public double locatePointX;
        public double locatePointY;

        public ObjectSelectedEventArgs(Object graphic, double locatePointX, double locatePointY)
        {
            this.graphic = InteropUtils.COMToNetWrapper(graphic, false);
            this.locatePointX = locatePointX;
            this.locatePointY = locatePointY;
        }
    }

    /// <summary>
    /// Carries the graphic, the id of the handle about to change and a validity flag.
    /// </summary>
    public class BeforeHandleModifiedEventArgs
    {
        public RADObject graphic;
        public int handleId;
        public bool isValid;
        public BeforeHandleModifiedEventArgs(Object graphic, int handleId, bool isValid)
        {
            this.graphic = InteropUtils.COMToNetWrapper(graphic, false);
            this.handleId = handleId;
            this.isValid = isValid;
        }
    }

    /// <summary>
    /// Cursor position with the graphic and handle id found at the first selection.
    /// </summary>
    public class LocateHandleOnInitialSelectionEventArgs
    {
        public double cursorPointX;
        public double cursorPointY;
        public RADObject graphic;
        public int handleId;
        public LocateHandleOnInitialSelectionEventArgs(double cursorPointX, double cursorPointY, Object graphic, int handleId)
        {
            this.cursorPointX = cursorPointX;
            this.cursorPointY = cursorPointY;
            this.graphic = InteropUtils.COMToNetWrapper(graphic, false);
            this.handleId = handleId;
        }
    }

    /// <summary>
    /// Same layout as LocateHandleOnInitialSelectionEventArgs.
    /// </summary>
    public class LocateHandleEventArgs
    {
        public double cursorPointX;
        public double cursorPointY;
        public RADObject graphic;
        public int handleId;
        public LocateHandleEventArgs(double cursorPointX, double cursorPointY, Object graphic, int handleId)
        {
            this.cursorPointX = cursorPointX;
            this.cursorPointY = cursorPointY;
            this.graphic = InteropUtils.COMToNetWrapper(graphic, false);
            this.handleId = handleId;
        }
    }

    /// <summary>
    /// Graphic and handle id, with a flag that tells whether to use the default cursor.
    /// </summary>
    public class UpdateHandleCursorEventArgs
    {
        public RADObject graphic;
        public int handleId;
        public bool useDefault;
        public UpdateHandleCursorEventArgs(Object graphic, int handleId, bool useDefault)
        {
            this.graphic = InteropUtils.COMToNetWrapper(graphic, false);
            this.handleId = handleId;
            this.useDefault = useDefault;
        }
    }
    /// <summary>
    /// All delegates here follow the (sender, arguments) form that Windows Forms events use.
    /// </summary>
    public delegate void BeforeHandleModifiedEventHandler(object sender, BeforeHandleModifiedEventArgs e);

    /// <summary>
    /// Gives names to the raw values held in MouseDragEventArgs.state.
    /// </summary>
    public enum DragStateConstants
    {
        igMouseEnterDrag = 0,
        igMouseDrag = 1,
        igMouseExitDrag = 2,
    }
    public delegate void DynamicsArcBy3PointsCompletedEventHandler(object sender, DynamicsArcBy3PointsCompletedEventArgs e);

    public delegate void DynamicsArcByCenterCompletedEventHandler(object sender, DynamicsArcByCenterCompletedEventArgs e);

    public delegate void DynamicsCircleBy3PointsCompletedEventHandler(object sender, DynamicsCircleBy3PointsCompletedEventArgs e);

    public delegate void DynamicsCircleByCenterCompletedEventHandler(object sender, DynamicsCircleByCenterCompletedEventArgs e);

    public delegate void DynamicsClosedCurveCompletedEventHandler(object sender, DynamicsClosedCurveCompletedEventArgs e);

    public delegate void DynamicsEllipseByCenterCompletedEventHandler(object sender, DynamicsEllipseByCenterCompletedEventArgs e);

    public delegate void DynamicsLineCompletedEventHandler(object sender, DynamicsLineCompletedEventArgs e);
    /// <summary>
    /// Used by the DynamicsLineStyle and DynamicsSecondaryLineStyle properties on IgMouse.
    /// </summary>
    public enum DynamicsLineStyleConstants
    {
        igmDynamicsLineStyleDefault = 0,
        igmDynamicsLineStyleSolid = 1,
        igmDynamicsLineStyleDashed = 2,
    }
    /// <summary>
    /// Used by the DynamicsLineWeight and DynamicsSecondaryLineWeight properties on IgMouse.
    /// </summary>
    public enum DynamicsLineWeightConstants
    {
        igmDynamicsLineWeightDefault = 0,
        igmDynamicsLineWeightThick = 1,
        igmDynamicsLineWeightThin = 2,
    }
    /// <summary>
    /// Passed unchanged through IgMouse.DynamicsMode; the values run without gaps from 0 (off) to
    /// 10.
    /// </summary>
    public enum DynamicsModeConstants
    {
        igDynamicsOff = 0,
        igDynamicsLine = 1,
        igDynamicsCircleByCenter = 2,
        igDynamicsRectangle = 3,
        igDynamicsRectangleBy3Points = 4,
        igDynamicsCircleBy3Points = 5,
        igDynamicsArcByCenter = 6,
        igDynamicsEllipseByCenter = 7,
        igDynamicsArcBy3Points = 8,
        igDynamicsOpenCurve = 9,
        igDynamicsClosedCurve = 10
    }
    public delegate void DynamicsOpenCurveCompletedEventHandler(object sender, DynamicsOpenCurveCompletedEventArgs e);

    public delegate void DynamicsRectangleBy3PointsCompletedEventHandler(object sender, DynamicsRectangleBy3PointsCompletedEventArgs e);

    public delegate void DynamicsRectangleCompletedEventHandler(object sender, DynamicsRectangleCompletedEventArgs e);

    /// <summary>
    /// Enabled is -1, not 1, so code that casts from int or compares with a number must use -1 or
    /// the enum member.
    /// </summary>
    public enum EnableDisableConstants
    {
        igmEnabled = -1,
        igmDisabled = 0,
    }
    /// <summary>
    /// Returned by IgMouse.LastEventType; it has no member for wheel or drag events.
    /// </summary>
    public enum EventTypeConstants
    {
        igMouseDown = 0,
        igMouseUp = 1,
        igMouseMove = 2,
        igMouseDblClick = 3
    }
    /// <summary>
    /// Set through IgMouse.FenceLocateMode; value 2 defers to the UI setting.
    /// </summary>
    public enum LocateFenceModeConstants
    {
        igLocateFenceInside = 0,
        igLocateFenceOverlap = 1,
        igLocateFenceUseUISetting = 2,
    }
    /// <summary>
    /// Passed to IgMouse.AddToLocateFilter; the other overload of that method takes a CLSID string
    /// instead of one of these values.
    /// </summary>
    public enum LocateFilterConstants
    {
        igLocateArc2d = 0,
        igLocateBspCurve2d = 1,
        igLocateCircle2d = 2,
        igLocateComplexString2d = 3,
        igLocateCurve2d = 4,
        igLocateEllipse2d = 5,
        igLocateLine2d = 6,
        igLocateLineString2d = 7,
        igLocatePoint2d = 8,
        igLocateRectangle2d = 9,
        igLocateBoundary2d = 10,
        igLocateSymbol = 11,
        igLocateDimension = 12,
        igLocateBalloon = 13,
        igLocateLeader = 14,
        igLocateRelation = 15,
        igLocateSmartFrame = 16,
        igLocateTextBox = 17
    }
    public delegate void LocateHandleEventHandler(object sender, LocateHandleEventArgs e);

    public delegate void LocateHandleOnInitialSelectionEventHandler(object sender, LocateHandleOnInitialSelectionEventArgs e);

    /// <summary>
    /// Set through IgMouse.LocateMethod; value 2 defers to the UI setting.
    /// </summary>
    public enum LocateMethodConstants
    {
        igLocateTopDownMethod = 0,
        igLocateBottomUpMethod = 1,
        igLocateUseUISettingMethod = 2,
    }
    /// <summary>
    /// Set through IgMouse.LocateMode.
    /// </summary>
    public enum LocateModeConstants
    {
        igLocateSmartMouse = 0,
        igLocateSimple = 1,
        igLocateQuickPick = 2,
        igLocateDisabled = 3,
    }
    public delegate void MouseClickEventHandler(object sender, MouseClickEventArgs e);

    public delegate void MouseDblClickEventHandler(object sender, MouseDblClickEventArgs e);

    public delegate void MouseDownEventHandler(object sender, MouseDownEventArgs e);

    public delegate void MouseDragEventHandler(object sender, MouseDragEventArgs e);

    public delegate void MouseMoveEventHandler(object sender, MouseMoveEventArgs e);
    /// <summary>
    /// Set through IgMouse.MousePointer; the numbers skip 4, so a cast from 4 gives a value with no
    /// name.
    /// </summary>
    public enum MousePointerConstants
    {
        igMousePointerDefault = 0,
        igMousePointerArrow = 1,
        igMousePointerCross = 2,
        igMousePointerIBeam = 3,
        igMousePointerSize = 5,
        igMousePointerSizeNESW = 6,
        igMousePointerSizeNS = 7,
        igMousePointerSizeNWSE = 8,
        igMousePointerSizeWE = 9,
        igMousePointerUpArrow = 10,
        igMousePointerWait = 11,
        igMousePointerNo = 12,
        igMousePointerArrowAndHourglass = 13,
        igMousePointerHelp = 14,
        igMousePointerSizeAll = 15,
        igMousePointerSmartMouse = 16,
        igMousePointerSmartLocate = 17,
        igMousePointerBinoculars = 18,
        igMousePointerBullseye = 19,
        igMousePointerHandNE = 20,
        igMousePointerHandMove = 21,
        igMousePointerHandNoDrop = 22,
        igMousePointerHandNS = 23,
        igMousePointerHandNW = 24,
        igMousePointerHandPointing = 25,
        igMousePointerHandWE = 26,
        igMousePointerHandWithPointer = 27,
        igMousePointerLightOn = 28,
        igMousePointerLightningBolt = 29,
        igMousePointerPencil = 30,
        igMousePointerYellowPencil = 31,
        igMousePointerUnlocked = 32,
        igMousePointerLocked = 33,
        igMousePointerKey = 34,
        igMousePointerKeyInLock = 35,
        igMousePointerFloodFill = 36,
        igMousePointerFormatPainter = 37,
        igMousePointerSmartFrameCrop = 38,
        igMousePointerMagnifyPlus = 39,
        igMousePointerMagnifyMinus = 40,
        igMousePointerDatabase = 41,
        igMousePointerPanningHand = 42,
        igMousePointerMirrorHorizontal = 43,
        igMousePointerRotate = 44,
        igMousePointerAddVertex = 45,
        igMousePointerAddSegments = 46,
        igMousePointerMirrorVertical = 47,
        igMousePointerSmartLocateAndPickQuick = 48
    }
    public delegate void MouseUpEventHandler(object sender, MouseUpEventArgs e);

    public delegate void MouseWheelEventHandler(object sender, MouseWheelEventArgs e);

    public delegate void MoveLocateValidationEventHandler(object sender, MoveLocateValidationEventArgs e);

    public delegate void ObjectSelectedEventHandler(object sender, ObjectSelectedEventArgs e);

    public delegate void PauseLocateValidationEventHandler(object sender, MoveLocateValidationEventArgs e);
    /// <summary>
    /// Set through IgMouse.ScaleMode.
    /// </summary>
    public enum ScaleModeConstants
    {
        igMouseWindow = 0,
        igMouseModel = 1,
        igMousePoints = 2,
    }
    public delegate void UpdateHandleCursorEventHandler(object sender, UpdateHandleCursorEventArgs e);
    /// <summary>
    /// Set through IgMouse.WindowTypes.
    /// </summary>
    public enum WindowTypesConstants
    {
        igMouseAll = 0,
        igMouseGraphic = 1,
    }

}
