/*
 * Implements the list-view event interface as a sink whose methods each check one public delegate
 * field and, if it is set, call it with the same arguments in the same order. The fields start
 * null and are assigned from outside, so handlers can be attached or swapped at any time; the sink
 * holds no other state. By-ref parameters stay by reference all the way through.
 */
using System.Runtime.InteropServices;
namespace Valnovex.RAD2D.Interop.Components.SPTools
{
  /// <summary>
  /// ClassInterfaceType.None stops COM from generating a class interface, so callers reach this
  /// object only through the event interface it implements; FHidden hides the type in type-library
  /// browsers.
  /// </summary>
  [TypeLibType(TypeLibTypeFlags.FHidden)]
  [ClassInterface(ClassInterfaceType.None)]
  public sealed class _IgrListViewEvents_SinkHelper : _IgrListViewEvents
  {
    /// <summary>
    /// Nothing in this class reads or changes this field after the constructor sets it to 0.
    /// </summary>
    public int m_dwCookie;
    public _IgrListViewEvents_AfterLabelEditEventHandler m_AfterLabelEditDelegate;
    public _IgrListViewEvents_BeforeLabelEditEventHandler m_BeforeLabelEditDelegate;
    public _IgrListViewEvents_DblClickEventHandler m_DblClickDelegate;
    public _IgrListViewEvents_HeaderResizeEventHandler m_HeaderResizeDelegate;
    public _IgrListViewEvents_KeyDownEventHandler m_KeyDownDelegate;
    public _IgrListViewEvents_MouseUpEventHandler m_MouseUpDelegate;
    public _IgrListViewEvents_OLEStartDragEventHandler m_OLEStartDragDelegate;
    public _IgrListViewEvents_OLEGiveFeedbackEventHandler m_OLEGiveFeedbackDelegate;
    public _IgrListViewEvents_OLEDragDropEventHandler m_OLEDragDropDelegate;
    public _IgrListViewEvents_OLEDragOverEventHandler m_OLEDragOverDelegate;
    public _IgrListViewEvents_OLECompleteDragEventHandler m_OLECompleteDragDelegate;
    public _IgrListViewEvents_MouseDownEventHandler m_MouseDownDelegate;
    public _IgrListViewEvents_ContentsChangedEventHandler m_ContentsChangedDelegate;
    public _IgrListViewEvents_MouseWheelEventEventHandler m_MouseWheelEventDelegate;
    public _IgrListViewEvents_KeyUpEventHandler m_KeyUpDelegate;
    /// <summary>
    /// Being internal, only code in the same assembly can create a sink; these assignments repeat
    /// the defaults the fields already have.
    /// </summary>
    internal _IgrListViewEvents_SinkHelper()
    {
      m_dwCookie = 0;
      m_AfterLabelEditDelegate = null;
      m_BeforeLabelEditDelegate = null;
      m_DblClickDelegate = null;
      m_HeaderResizeDelegate = null;
      m_KeyDownDelegate = null;
      m_MouseUpDelegate = null;
      m_OLEStartDragDelegate = null;
      m_OLEGiveFeedbackDelegate = null;
      m_OLEDragDropDelegate = null;
      m_OLEDragOverDelegate = null;
      m_OLECompleteDragDelegate = null;
      m_MouseDownDelegate = null;
      m_ContentsChangedDelegate = null;
      m_MouseWheelEventDelegate = null;
      m_KeyUpDelegate = null;
    }
    public void AfterLabelEdit(
      ref short A_1,
      ref string A_2)
    {
      // With no handler the method returns at once, and the by-ref arguments stay as the caller
      // passed them.
      if(m_AfterLabelEditDelegate != null)
      {
        // Both arguments are passed by reference, so any value the handler writes is what the
        // caller sees afterwards.
        m_AfterLabelEditDelegate(ref A_1, ref A_2);
      }
    }
    public void BeforeLabelEdit(
      ref short A_1)
    {
      if(m_BeforeLabelEditDelegate != null)
      {
        m_BeforeLabelEditDelegate(ref A_1);
      }
    }
    public void DblClick()
    {
      if(m_DblClickDelegate != null)
      {
        m_DblClickDelegate();
      }
    }
    public void HeaderResize()
    {
      if(m_HeaderResizeDelegate != null)
      {
        m_HeaderResizeDelegate();
      }
    }
    public void KeyDown(
      short A_1,
      short A_2)
    {
      if(m_KeyDownDelegate != null)
      {
        m_KeyDownDelegate(A_1, A_2);
      }
    }
    public void MouseUp(
      short A_1,
      short A_2)
    {
      if(m_MouseUpDelegate != null)
      {
        m_MouseUpDelegate(A_1, A_2);
      }
    }
    public void OLEStartDrag(
      ref IgrDataObject412 A_1,
      ref int A_2)
    {
      // The data object is passed by reference, so a handler may replace the object itself and not
      // just change its contents.
      if(m_OLEStartDragDelegate != null)
      {
        m_OLEStartDragDelegate(ref A_1, ref A_2);
      }
    }
    public void OLEGiveFeedback(
      int A_1,
      ref bool A_2)
    {
      // Only A_2 goes back to the caller; A_1 is a copy.
      if(m_OLEGiveFeedbackDelegate != null)
      {
        m_OLEGiveFeedbackDelegate(A_1, ref A_2);
      }
    }
    public void OLEDragDrop(
      ref IgrDataObject412 A_1,
      ref int A_2,
      short A_3)
    {
      if(m_OLEDragDropDelegate != null)
      {
        // A_3 is by value, so only the first two arguments can be changed for the caller.
        m_OLEDragDropDelegate(ref A_1, ref A_2, A_3);
      }
    }
    public void OLEDragOver(
      ref IgrDataObject412 A_1,
      ref int A_2,
      short A_3)
    {
      if(m_OLEDragOverDelegate != null)
      {
        m_OLEDragOverDelegate(ref A_1, ref A_2, A_3);
      }
    }
    public void OLECompleteDrag(
      ref int A_1)
    {
      if(m_OLECompleteDragDelegate != null)
      {
        m_OLECompleteDragDelegate(ref A_1);
      }
    }
    public void MouseDown(
      short A_1,
      short A_2)
    {
      if(m_MouseDownDelegate != null)
      {
        m_MouseDownDelegate(A_1, A_2);
      }
    }
    public void ContentsChanged()
    {
      if(m_ContentsChangedDelegate != null)
      {
        m_ContentsChangedDelegate();
      }
    }
    public void MouseWheelEvent(
      bool A_1)
    {
      // A single bool goes in by value, so no result flows back from this event.
      if(m_MouseWheelEventDelegate != null)
      {
        m_MouseWheelEventDelegate(A_1);
      }
    }
    public void KeyUp(
      short A_1,
      short A_2)
    {
      // Matches KeyDown: two shorts by value, none returned.
      if(m_KeyUpDelegate != null)
      {
        m_KeyUpDelegate(A_1, A_2);
      }
    }
  }
}
