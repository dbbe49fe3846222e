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
		public void MouseDown(short A_1, short A_2, double A_3, double A_4, double A_5, object A_6, int A_7, object A_8)
		{
			if (this.m_MouseDownDelegate != null)
			{
				this.m_MouseDownDelegate(A_1, A_2, A_3, A_4, A_5, A_6, A_7, A_8);
			}
		}

		public void MouseUp(short A_1, short A_2, double A_3, double A_4, double A_5, object A_6, int A_7, object A_8)
		{
			if (this.m_MouseUpDelegate != null)
			{
				this.m_MouseUpDelegate(A_1, A_2, A_3, A_4, A_5, A_6, A_7, A_8);
			}
		}

		public void MouseMove(short A_1, short A_2, double A_3, double A_4, double A_5, object A_6, int A_7, object A_8)
		{
			if (this.m_MouseMoveDelegate != null)
			{
				this.m_MouseMoveDelegate(A_1, A_2, A_3, A_4, A_5, A_6, A_7, A_8);
			}
		}

		public void MouseClick(short A_1, short A_2, double A_3, double A_4, double A_5, object A_6, int A_7, object A_8)
		{
			if (this.m_MouseClickDelegate != null)
			{
				this.m_MouseClickDelegate(A_1, A_2, A_3, A_4, A_5, A_6, A_7, A_8);
			}
		}

		public void MouseDblClick(short A_1, short A_2, double A_3, double A_4, double A_5, object A_6, int A_7, object A_8)
		{
			if (this.m_MouseDblClickDelegate != null)
			{
				this.m_MouseDblClickDelegate(A_1, A_2, A_3, A_4, A_5, A_6, A_7, A_8);
			}
		}

		/// <summary>
		/// MouseDrag takes one more argument than the other mouse events, a short in seventh
		/// position, and passes all nine through in order.
		/// </summary>
		public void MouseDrag(short A_1, short A_2, double A_3, double A_4, double A_5, object A_6, short A_7, int A_8, object A_9)
		{
			if (this.m_MouseDragDelegate != null)
			{
				this.m_MouseDragDelegate(A_1, A_2, A_3, A_4, A_5, A_6, A_7, A_8, A_9);
			}
		}

		public void DynamicsLineCompleted(double A_1, double A_2, double A_3, double A_4)
		{
			if (this.m_DynamicsLineCompletedDelegate != null)
			{
				this.m_DynamicsLineCompletedDelegate(A_1, A_2, A_3, A_4);
			}
		}

		public void DynamicsCircleByCenterCompleted(double A_1, double A_2, double A_3)
		{
			if (this.m_DynamicsCircleByCenterCompletedDelegate != null)
			{
				this.m_DynamicsCircleByCenterCompletedDelegate(A_1, A_2, A_3);
			}
		}

		public void DynamicsCircleBy3PointsCompleted(double A_1, double A_2, double A_3, double A_4, double A_5, double A_6)
		{
			if (this.m_DynamicsCircleBy3PointsCompletedDelegate != null)
			{
				this.m_DynamicsCircleBy3PointsCompletedDelegate(A_1, A_2, A_3, A_4, A_5, A_6);
			}
		}

		public void DynamicsRectangleCompleted(double A_1, double A_2, double A_3, double A_4)
		{
			if (this.m_DynamicsRectangleCompletedDelegate != null)
			{
				this.m_DynamicsRectangleCompletedDelegate(A_1, A_2, A_3, A_4);
			}
		}

		public void DynamicsRectangleBy3PointsCompleted(double A_1, double A_2, double A_3, double A_4, double A_5)
		{
			if (this.m_DynamicsRectangleBy3PointsCompletedDelegate != null)
			{
				this.m_DynamicsRectangleBy3PointsCompletedDelegate(A_1, A_2, A_3, A_4, A_5);
			}
		}

		public void DynamicsArcByCenterCompleted(double A_1, double A_2, double A_3, double A_4, double A_5, double A_6)
		{
			if (this.m_DynamicsArcByCenterCompletedDelegate != null)
			{
				this.m_DynamicsArcByCenterCompletedDelegate(A_1, A_2, A_3, A_4, A_5, A_6);
			}
		}

		public void DynamicsArcBy3PointsCompleted(double A_1, double A_2, double A_3, double A_4, double A_5, double A_6)
		{
			if (this.m_DynamicsArcBy3PointsCompletedDelegate != null)
			{
				this.m_DynamicsArcBy3PointsCompletedDelegate(A_1, A_2, A_3, A_4, A_5, A_6);
			}
		}

		public void DynamicsEllipseByCenterCompleted(double A_1, double A_2, double A_3, double A_4, double A_5, int A_6)
		{
			if (this.m_DynamicsEllipseByCenterCompletedDelegate != null)
			{
				this.m_DynamicsEllipseByCenterCompletedDelegate(A_1, A_2, A_3, A_4, A_5, A_6);
			}
		}

		/// <summary>
		/// A_2 is passed by reference, so an object the handler assigns replaces the caller's
		/// value. With no handler, the caller gets back exactly what it sent.
		/// </summary>
		public void DynamicsOpenCurveCompleted(int A_1, ref object A_2)
		{
			if (this.m_DynamicsOpenCurveCompletedDelegate != null)
			{
				this.m_DynamicsOpenCurveCompletedDelegate(A_1, ref A_2);
			}
		}

		public void DynamicsClosedCurveCompleted(int A_1, ref object A_2)
		{
			if (this.m_DynamicsClosedCurveCompletedDelegate != null)
			{
				this.m_DynamicsClosedCurveCompletedDelegate(A_1, ref A_2);
			}
		}

		/// <summary>
		/// The ref bool lets the handler write a result that the component reads after the call
		/// returns. If no handler is set, the bool keeps the value the component passed in. With a
		/// combined delegate, each target sees the value written by the one before it, so the last
		/// writer wins.
		/// </summary>
		public void MoveLocateValidation(object A_1, ref bool A_2)
		{
			if (this.m_MoveLocateValidationDelegate != null)
			{
				this.m_MoveLocateValidationDelegate(A_1, ref A_2);
			}
		}

		public void PauseLocateValidation(object A_1, ref bool A_2)
		{
			if (this.m_PauseLocateValidationDelegate != null)
			{
				this.m_PauseLocateValidationDelegate(A_1, ref A_2);
			}
		}

		/// <summary>
		/// The wheel event has its own shape: a short first, three doubles, an object, and another
		/// short last.
		/// </summary>
		public void MouseWheel(short A_1, double A_2, double A_3, double A_4, object A_5, short A_6)
		{
			if (this.m_MouseWheelDelegate != null)
			{
				this.m_MouseWheelDelegate(A_1, A_2, A_3, A_4, A_5, A_6);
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

		public void ObjectSelected(object A_1, double A_2, double A_3)
		{
			if (this.m_ObjectSelectedDelegate != null)
			{
				this.m_ObjectSelectedDelegate(A_1, A_2, A_3);
			}
		}

		/// <summary>
		/// Same ref rule as the validation events: a handler may change A_3 before returning, and
		/// with no handler A_3 comes back unchanged.
		/// </summary>
		public void BeforeHandleModified(object A_1, int A_2, ref bool A_3)
		{
			if (this.m_BeforeHandleModifiedDelegate != null)
			{
				this.m_BeforeHandleModifiedDelegate(A_1, A_2, ref A_3);
			}
		}

		/// <summary>
		/// A_3 and A_4 are both ref, so a handler can return an object and an int together. For
		/// example, if the caller sends null and 0 and no handler is set, it receives null and 0
		/// back.
		/// </summary>
		public void LocateHandleOnInitialSelection(double A_1, double A_2, ref object A_3, ref int A_4)
		{
			if (this.m_LocateHandleOnInitialSelectionDelegate != null)
			{
				this.m_LocateHandleOnInitialSelectionDelegate(A_1, A_2, ref A_3, ref A_4);
			}
		}

		/// <summary>
		/// Same signature and forwarding as LocateHandleOnInitialSelection, but with its own field,
		/// so the two events can have different handlers.
		/// </summary>
		public void LocateHandle(double A_1, double A_2, ref object A_3, ref int A_4)
		{
			if (this.m_LocateHandleDelegate != null)
			{
				this.m_LocateHandleDelegate(A_1, A_2, ref A_3, ref A_4);
			}
		}

		/// <summary>
		/// A_3 follows the same ref bool rule: it is changed only if a handler writes to it.
		/// </summary>
		public void UpdateHandleCursor(object A_1, int A_2, ref bool A_3)
		{
			if (this.m_UpdateHandleCursorDelegate != null)
			{
				this.m_UpdateHandleCursorDelegate(A_1, A_2, ref A_3);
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
