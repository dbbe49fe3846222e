namespace IxviRen
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of the PipelineTree control: "new PipelineTree()" creates
    /// PipelineTreeClass. The Guid is that of _DPipelineTree, the control's default interface.
    /// </summary>
    [ComImport, Guid("61756653-3057-43A2-BBB7-4E24F411D6A2"), CoClass(typeof(PipelineTreeClass))]
    public interface PipelineTree : _DPipelineTree, _DPipelineTreeEvents_Event
    {
    }

    /// <summary>
    /// The control's events as .NET events. A handler added on the control goes to
    /// _DPipelineTreeEvents_EventProvider, which advises a sink on the control's connection point.
    /// </summary>
    [ComEventInterface(typeof(_DPipelineTreeEvents), typeof(_DPipelineTreeEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _DPipelineTreeEvents_Event
    {
        event _DPipelineTreeEvents_SelectionChangedEventHandler SelectionChanged;
        event _DPipelineTreeEvents_DropFileEventHandler DropFile;
        event _DPipelineTreeEvents_PopupMenuEventHandler PopupMenu;
        event _DPipelineTreeEvents_LButtonDblClickEventHandler LButtonDblClick;
    }

    public partial class PipelineTreeClass
    {
        public virtual extern event _DPipelineTreeEvents_SelectionChangedEventHandler SelectionChanged;
        public virtual extern event _DPipelineTreeEvents_DropFileEventHandler DropFile;
        public virtual extern event _DPipelineTreeEvents_PopupMenuEventHandler PopupMenu;
        public virtual extern event _DPipelineTreeEvents_LButtonDblClickEventHandler LButtonDblClick;
    }

    internal sealed partial class _DPipelineTreeEvents_EventProvider
    {
        event _DPipelineTreeEvents_SelectionChangedEventHandler _DPipelineTreeEvents_Event.SelectionChanged { add { add_SelectionChanged(value); } remove { remove_SelectionChanged(value); } }
        event _DPipelineTreeEvents_DropFileEventHandler _DPipelineTreeEvents_Event.DropFile { add { add_DropFile(value); } remove { remove_DropFile(value); } }
        event _DPipelineTreeEvents_PopupMenuEventHandler _DPipelineTreeEvents_Event.PopupMenu { add { add_PopupMenu(value); } remove { remove_PopupMenu(value); } }
        event _DPipelineTreeEvents_LButtonDblClickEventHandler _DPipelineTreeEvents_Event.LButtonDblClick { add { add_LButtonDblClick(value); } remove { remove_LButtonDblClick(value); } }

        /// <summary>
        /// The cleanup that Dispose runs: every sink still advised is unadvised and the connection
        /// point released, so a later add starts over with Init.
        /// </summary>
        void Finalize() {
            lock (this) {
                if (m_ConnectionPoint != null) {
                    foreach (_DPipelineTreeEvents_SinkHelper eventSinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
        }
    }
}
