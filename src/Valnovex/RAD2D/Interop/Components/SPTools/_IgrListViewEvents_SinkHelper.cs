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
      ref short cancel,
      ref string newstring)
    {
      // With no handler the method returns at once, and the by-ref arguments stay as the caller
      // passed them.
      if(m_AfterLabelEditDelegate != null)
      {
        // Both arguments are passed by reference, so any value the handler writes is what the
        // caller sees afterwards.
        m_AfterLabelEditDelegate(ref cancel, ref newstring);
      }
    }
    public void BeforeLabelEdit(
      ref short cancel)
    {
      if(m_BeforeLabelEditDelegate != null)
      {
        m_BeforeLabelEditDelegate(ref cancel);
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
      short KeyCode,
      short Shift)
    {
      if(m_KeyDownDelegate != null)
      {
        m_KeyDownDelegate(KeyCode, Shift);
      }
    }
    public void MouseUp(
      short Button,
      short Shift)
    {
      if(m_MouseUpDelegate != null)
      {
        m_MouseUpDelegate(Button, Shift);
      }
    }
    public void OLEStartDrag(
      ref IgrDataObject412 Data,
      ref int AllowedEffects)
    {
      // The data object is passed by reference, so a handler may replace the object itself and not
      // just change its contents.
      if(m_OLEStartDragDelegate != null)
      {
        m_OLEStartDragDelegate(ref Data, ref AllowedEffects);
      }
    }
    public void OLEGiveFeedback(
      int Effect,
      ref bool DefaultCursors)
    {
      // Only DefaultCursors goes back to the caller; Effect is a copy.
      if(m_OLEGiveFeedbackDelegate != null)
      {
        m_OLEGiveFeedbackDelegate(Effect, ref DefaultCursors);
      }
    }
    public void OLEDragDrop(
      ref IgrDataObject412 Data,
      ref int Effect,
      short Shift)
    {
      if(m_OLEDragDropDelegate != null)
      {
        // Shift is by value, so only the first two arguments can be changed for the caller.
        m_OLEDragDropDelegate(ref Data, ref Effect, Shift);
      }
    }
    public void OLEDragOver(
      ref IgrDataObject412 Data,
      ref int Effect,
      short Shift)
    {
      if(m_OLEDragOverDelegate != null)
      {
        m_OLEDragOverDelegate(ref Data, ref Effect, Shift);
      }
    }
    public void OLECompleteDrag(
      ref int Effect)
    {
      if(m_OLECompleteDragDelegate != null)
      {
        m_OLECompleteDragDelegate(ref Effect);
      }
    }
    public void MouseDown(
      short Button,
      short Shift)
    {
      if(m_MouseDownDelegate != null)
      {
        m_MouseDownDelegate(Button, Shift);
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
      bool Up)
    {
      // A single bool goes in by value, so no result flows back from this event.
      if(m_MouseWheelEventDelegate != null)
      {
        m_MouseWheelEventDelegate(Up);
      }
    }
    public void KeyUp(
      short KeyCode,
      short Shift)
    {
      // Matches KeyDown: two shorts by value, none returned.
      if(m_KeyUpDelegate != null)
      {
        m_KeyUpDelegate(KeyCode, Shift);
      }
    }
  }
}
