/*
 * Implements the _DMouseEvents callback interface with one public delegate field and one method
 * per event, and each method passes its arguments unchanged to that field's delegate. Managed code
 * in this assembly creates the helper through its internal constructor, sets the delegate fields
 * it needs, and hands the object to the COM side, which calls the interface methods. The only
 * state is these fields and m_dwCookie, so an event that arrives before its field is set, or after
 * it is cleared, returns with no effect. Where a method has ref parameters, the handler's writes
 * go back to the calling component.
 */
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace Valnovex.RAD2D.Interop.MacroControls.I2DMsCtl
{
	/// <summary>
	/// FHidden marks the type as hidden in a type library, and ClassInterfaceType.None stops a
	/// class interface from being generated, so COM reaches this object only through the
	/// _DMouseEvents interface it implements.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class _DMouseEvents_SinkHelper : _DMouseEvents
	{
		/// <summary>
		/// Each field holds one delegate value, so assigning a new one replaces the earlier
		/// handler. A delegate built with Delegate.Combine runs each of its targets in order from a
		/// single event call.
		/// </summary>
		public _DMouseEvents_MouseDownEventHandler m_MouseDownDelegate;

		public _DMouseEvents_MouseUpEventHandler m_MouseUpDelegate;

		public _DMouseEvents_MouseMoveEventHandler m_MouseMoveDelegate;

		public _DMouseEvents_MouseClickEventHandler m_MouseClickDelegate;

		public _DMouseEvents_MouseDblClickEventHandler m_MouseDblClickDelegate;

		public _DMouseEvents_MouseDragEventHandler m_MouseDragDelegate;

		public _DMouseEvents_DynamicsLineCompletedEventHandler m_DynamicsLineCompletedDelegate;

		public _DMouseEvents_DynamicsCircleByCenterCompletedEventHandler m_DynamicsCircleByCenterCompletedDelegate;

		public _DMouseEvents_DynamicsCircleBy3PointsCompletedEventHandler m_DynamicsCircleBy3PointsCompletedDelegate;

		public _DMouseEvents_DynamicsRectangleCompletedEventHandler m_DynamicsRectangleCompletedDelegate;

		public _DMouseEvents_DynamicsRectangleBy3PointsCompletedEventHandler m_DynamicsRectangleBy3PointsCompletedDelegate;

		public _DMouseEvents_DynamicsArcByCenterCompletedEventHandler m_DynamicsArcByCenterCompletedDelegate;

		public _DMouseEvents_DynamicsArcBy3PointsCompletedEventHandler m_DynamicsArcBy3PointsCompletedDelegate;

		public _DMouseEvents_DynamicsEllipseByCenterCompletedEventHandler m_DynamicsEllipseByCenterCompletedDelegate;

		public _DMouseEvents_DynamicsOpenCurveCompletedEventHandler m_DynamicsOpenCurveCompletedDelegate;

		public _DMouseEvents_DynamicsClosedCurveCompletedEventHandler m_DynamicsClosedCurveCompletedDelegate;

		public _DMouseEvents_MoveLocateValidationEventHandler m_MoveLocateValidationDelegate;

		public _DMouseEvents_PauseLocateValidationEventHandler m_PauseLocateValidationDelegate;

		public _DMouseEvents_MouseWheelEventHandler m_MouseWheelDelegate;

		public _DMouseEvents_DisplayHandlesEventHandler m_DisplayHandlesDelegate;

		public _DMouseEvents_ObjectSelectedEventHandler m_ObjectSelectedDelegate;

		public _DMouseEvents_BeforeHandleModifiedEventHandler m_BeforeHandleModifiedDelegate;

		public _DMouseEvents_LocateHandleOnInitialSelectionEventHandler m_LocateHandleOnInitialSelectionDelegate;

		public _DMouseEvents_LocateHandleEventHandler m_LocateHandleDelegate;

		public _DMouseEvents_UpdateHandleCursorEventHandler m_UpdateHandleCursorDelegate;

		public _DMouseEvents_SelectSetContentsModifiedEventHandler m_SelectSetContentsModifiedDelegate;

		public _DMouseEvents_EraseHandlesEventHandler m_EraseHandlesDelegate;

		/// <summary>
		/// No method here reads or writes this field apart from the constructor's reset to 0, so
		/// any other value comes from code outside this class.
		/// </summary>
		public int m_dwCookie;

		/// <summary>
		/// Every forwarding method follows the same pattern: test the field, then invoke it with
		/// the same arguments in the same order. An exception thrown by a handler is not caught
		/// here and goes back to the caller.
		/// </summary>
		public void MouseDown(short Button, short Shift, double X, double Y, double z, object Window, int KeyPointType, object Graphic)
		{
			if (this.m_MouseDownDelegate != null)
			{
				this.m_MouseDownDelegate(Button, Shift, X, Y, z, Window, KeyPointType, Graphic);
			}
		}

		public void MouseUp(short Button, short Shift, double X, double Y, double z, object Window, int KeyPointType, object Graphic)
		{
			if (this.m_MouseUpDelegate != null)
			{
				this.m_MouseUpDelegate(Button, Shift, X, Y, z, Window, KeyPointType, Graphic);
			}
		}

		public void MouseMove(short Button, short Shift, double X, double Y, double z, object Window, int KeyPointType, object Graphic)
		{
			if (this.m_MouseMoveDelegate != null)
			{
				this.m_MouseMoveDelegate(Button, Shift, X, Y, z, Window, KeyPointType, Graphic);
			}
		}

		public void MouseClick(short Button, short Shift, double X, double Y, double z, object Window, int KeyPointType, object Graphic)
		{
			if (this.m_MouseClickDelegate != null)
			{
				this.m_MouseClickDelegate(Button, Shift, X, Y, z, Window, KeyPointType, Graphic);
			}
		}

		public void MouseDblClick(short Button, short Shift, double X, double Y, double z, object Window, int KeyPointType, object Graphic)
		{
			if (this.m_MouseDblClickDelegate != null)
			{
				this.m_MouseDblClickDelegate(Button, Shift, X, Y, z, Window, KeyPointType, Graphic);
			}
		}

		/// <summary>
		/// MouseDrag takes one more argument than the other mouse events, a short in seventh
		/// position, and passes all nine through in order.
		/// </summary>
		public void MouseDrag(short Button, short Shift, double X, double Y, double z, object Window, short State, int KeyPointType, object Graphic)
		{
			if (this.m_MouseDragDelegate != null)
			{
				this.m_MouseDragDelegate(Button, Shift, X, Y, z, Window, State, KeyPointType, Graphic);
			}
		}

		public void DynamicsLineCompleted(double StartX, double StartY, double EndX, double EndY)
		{
			if (this.m_DynamicsLineCompletedDelegate != null)
			{
				this.m_DynamicsLineCompletedDelegate(StartX, StartY, EndX, EndY);
			}
		}

		public void DynamicsCircleByCenterCompleted(double CenterX, double CenterY, double Radius)
		{
			if (this.m_DynamicsCircleByCenterCompletedDelegate != null)
			{
				this.m_DynamicsCircleByCenterCompletedDelegate(CenterX, CenterY, Radius);
			}
		}

		public void DynamicsCircleBy3PointsCompleted(double FirstX, double FirstY, double SecondX, double SecondY, double ThirdX, double ThirdY)
		{
			if (this.m_DynamicsCircleBy3PointsCompletedDelegate != null)
			{
				this.m_DynamicsCircleBy3PointsCompletedDelegate(FirstX, FirstY, SecondX, SecondY, ThirdX, ThirdY);
			}
		}

		public void DynamicsRectangleCompleted(double FirstX, double FirstY, double SecondX, double SecondY)
		{
			if (this.m_DynamicsRectangleCompletedDelegate != null)
			{
				this.m_DynamicsRectangleCompletedDelegate(FirstX, FirstY, SecondX, SecondY);
			}
		}

		public void DynamicsRectangleBy3PointsCompleted(double RootX, double RootY, double Height, double Width, double Angle)
		{
			if (this.m_DynamicsRectangleBy3PointsCompletedDelegate != null)
			{
				this.m_DynamicsRectangleBy3PointsCompletedDelegate(RootX, RootY, Height, Width, Angle);
			}
		}

		public void DynamicsArcByCenterCompleted(double CenterX, double CenterY, double StartX, double StartY, double EndX, double EndY)
		{
			if (this.m_DynamicsArcByCenterCompletedDelegate != null)
			{
				this.m_DynamicsArcByCenterCompletedDelegate(CenterX, CenterY, StartX, StartY, EndX, EndY);
			}
		}

		public void DynamicsArcBy3PointsCompleted(double StartX, double StartY, double EndX, double EndY, double PointOnX, double PointOnY)
		{
			if (this.m_DynamicsArcBy3PointsCompletedDelegate != null)
			{
				this.m_DynamicsArcBy3PointsCompletedDelegate(StartX, StartY, EndX, EndY, PointOnX, PointOnY);
			}
		}

		public void DynamicsEllipseByCenterCompleted(double CenterX, double CenterY, double MajorX, double MajorY, double Ratio, int Orientation)
		{
			if (this.m_DynamicsEllipseByCenterCompletedDelegate != null)
			{
				this.m_DynamicsEllipseByCenterCompletedDelegate(CenterX, CenterY, MajorX, MajorY, Ratio, Orientation);
			}
		}

		/// <summary>
		/// PointsArray is passed by reference, so an object the handler assigns replaces the caller's
		/// value. With no handler, the caller gets back exactly what it sent.
		/// </summary>
		public void DynamicsOpenCurveCompleted(int PointCount, ref object PointsArray)
		{
			if (this.m_DynamicsOpenCurveCompletedDelegate != null)
			{
				this.m_DynamicsOpenCurveCompletedDelegate(PointCount, ref PointsArray);
			}
		}

		public void DynamicsClosedCurveCompleted(int PointCount, ref object PointsArray)
		{
			if (this.m_DynamicsClosedCurveCompletedDelegate != null)
			{
				this.m_DynamicsClosedCurveCompletedDelegate(PointCount, ref PointsArray);
			}
		}

		/// <summary>
		/// The ref bool lets the handler write a result that the component reads after the call
		/// returns. If no handler is set, the bool keeps the value the component passed in. With a
		/// combined delegate, each target sees the value written by the one before it, so the last
		/// writer wins.
		/// </summary>
		public void MoveLocateValidation(object Graphic, ref bool bValid)
		{
			if (this.m_MoveLocateValidationDelegate != null)
			{
				this.m_MoveLocateValidationDelegate(Graphic, ref bValid);
			}
		}

		public void PauseLocateValidation(object Graphic, ref bool bValid)
		{
			if (this.m_PauseLocateValidationDelegate != null)
			{
				this.m_PauseLocateValidationDelegate(Graphic, ref bValid);
			}
		}

		/// <summary>
		/// The wheel event has its own shape: a short first, three doubles, an object, and another
		/// short last.
		/// </summary>
		public void MouseWheel(short Shift, double X, double Y, double z, object Window, short zDelta)
		{
			if (this.m_MouseWheelDelegate != null)
			{
				this.m_MouseWheelDelegate(Shift, X, Y, z, Window, zDelta);
			}
		}

		/// <summary>
		/// Takes no arguments, so the handler learns only that the event fired.
		/// </summary>
		public void DisplayHandles()
		{
			if (this.m_DisplayHandlesDelegate != null)
			{
				this.m_DisplayHandlesDelegate();
			}
		}

		public void ObjectSelected(object Graphic, double LocatePointX, double LocatePointY)
		{
			if (this.m_ObjectSelectedDelegate != null)
			{
				this.m_ObjectSelectedDelegate(Graphic, LocatePointX, LocatePointY);
			}
		}

		/// <summary>
		/// Same ref rule as the validation events: a handler may change IsValid before returning, and
		/// with no handler IsValid comes back unchanged.
		/// </summary>
		public void BeforeHandleModified(object Graphic, int HandleId, ref bool IsValid)
		{
			if (this.m_BeforeHandleModifiedDelegate != null)
			{
				this.m_BeforeHandleModifiedDelegate(Graphic, HandleId, ref IsValid);
			}
		}

		/// <summary>
		/// Graphic and HandleId are both ref, so a handler can return an object and an int together. For
		/// example, if the caller sends null and 0 and no handler is set, it receives null and 0
		/// back.
		/// </summary>
		public void LocateHandleOnInitialSelection(double CursorPointX, double CursorPointY, ref object Graphic, ref int HandleId)
		{
			if (this.m_LocateHandleOnInitialSelectionDelegate != null)
			{
				this.m_LocateHandleOnInitialSelectionDelegate(CursorPointX, CursorPointY, ref Graphic, ref HandleId);
			}
		}

		/// <summary>
		/// Same signature and forwarding as LocateHandleOnInitialSelection, but with its own field,
		/// so the two events can have different handlers.
		/// </summary>
		public void LocateHandle(double CursorPointX, double CursorPointY, ref object Graphic, ref int HandleId)
		{
			if (this.m_LocateHandleDelegate != null)
			{
				this.m_LocateHandleDelegate(CursorPointX, CursorPointY, ref Graphic, ref HandleId);
			}
		}

		/// <summary>
		/// UseDefault follows the same ref bool rule: it is changed only if a handler writes to it.
		/// </summary>
		public void UpdateHandleCursor(object Graphic, int HandleId, ref bool UseDefault)
		{
			if (this.m_UpdateHandleCursorDelegate != null)
			{
				this.m_UpdateHandleCursorDelegate(Graphic, HandleId, ref UseDefault);
			}
		}

		/// <summary>
		/// Like DisplayHandles and EraseHandles, this event has no arguments.
		/// </summary>
		public void SelectSetContentsModified()
		{
			if (this.m_SelectSetContentsModifiedDelegate != null)
			{
				this.m_SelectSetContentsModifiedDelegate();
			}
		}

		public void EraseHandles()
		{
			if (this.m_EraseHandlesDelegate != null)
			{
				this.m_EraseHandlesDelegate();
			}
		}

		/// <summary>
		/// The constructor is internal, so only code in this assembly can create the helper. Each
		/// assignment sets a field to the value the runtime would already give it, so every event
		/// starts with no handler.
		/// </summary>
		internal _DMouseEvents_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_MouseDownDelegate = null;
			this.m_MouseUpDelegate = null;
			this.m_MouseMoveDelegate = null;
			this.m_MouseClickDelegate = null;
			this.m_MouseDblClickDelegate = null;
			this.m_MouseDragDelegate = null;
			this.m_DynamicsLineCompletedDelegate = null;
			this.m_DynamicsCircleByCenterCompletedDelegate = null;
			this.m_DynamicsCircleBy3PointsCompletedDelegate = null;
			this.m_DynamicsRectangleCompletedDelegate = null;
			this.m_DynamicsRectangleBy3PointsCompletedDelegate = null;
			this.m_DynamicsArcByCenterCompletedDelegate = null;
			this.m_DynamicsArcBy3PointsCompletedDelegate = null;
			this.m_DynamicsEllipseByCenterCompletedDelegate = null;
			this.m_DynamicsOpenCurveCompletedDelegate = null;
			this.m_DynamicsClosedCurveCompletedDelegate = null;
			this.m_MoveLocateValidationDelegate = null;
			this.m_PauseLocateValidationDelegate = null;
			this.m_MouseWheelDelegate = null;
			this.m_DisplayHandlesDelegate = null;
			this.m_ObjectSelectedDelegate = null;
			this.m_BeforeHandleModifiedDelegate = null;
			this.m_LocateHandleOnInitialSelectionDelegate = null;
			this.m_LocateHandleDelegate = null;
			this.m_UpdateHandleCursorDelegate = null;
			this.m_SelectSetContentsModifiedDelegate = null;
			this.m_EraseHandlesDelegate = null;
		}
	}
}
