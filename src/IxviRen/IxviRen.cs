/*
 * Declares the .NET interop surface for a COM tree control that is driven through IDispatch. Calls
 * from managed code go through PipelineTreeClass, whose bodiless members the runtime turns into
 * IDispatch invocations by DispId on the underlying COM object. Calls the control makes through
 * the _DPipelineTreeEvents interface land on _DPipelineTreeEvents_SinkHelper. The sink hands each
 * call to the matching delegate field if one is set, passing the arguments unchanged. The DispIds
 * in _DPipelineTree, PipelineTreeClass and the control must agree, because dispatch goes by
 * number, not by name or by member order.
 */
namespace IxviRen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Because this is an IDispatch-only interface, every call resolves through the DispId on each
    /// member, so the order of members here has no effect. FHidden keeps it out of type browsers,
    /// and the Guid must be the interface id the control registers.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden), Guid("61756653-3057-43A2-BBB7-4E24F411D6A2"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DPipelineTree
    {
        /// <summary>
        /// -552 is the standard OLE control dispatch id for an About box, not one of the control's
        /// own numbered members.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-552)]
        void AboutBox();
        [DispId(6), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AddPODFile([MarshalAs(UnmanagedType.IDispatch)] object PODFile);
        [DispId(11), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AddToSelection([MarshalAs(UnmanagedType.IDispatch)] object Object);
        /// <summary>
        /// FileName is passed by ref as a BSTR, so the control can replace the string and the
        /// caller sees the new value after the call. The result comes back as an IDispatch object.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object AddPODFileByName([MarshalAs(UnmanagedType.BStr)] ref string FileName);
        /// <summary>
        /// 0x14 is 20, the same DispId that ClearBold carries in PipelineTreeClass, so the hex and
        /// decimal forms point to one member.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x14)]
        void ClearBold([MarshalAs(UnmanagedType.IDispatch)] object Object);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)]
        void ClearSelection();
        /// <summary>
        /// Shares DispId 18 with set_AttributeWorkingUnits: the pair reads and writes a single
        /// property keyed by AttributeName, with the value travelling as a BSTR.
        /// </summary>
        [DispId(18), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_AttributeWorkingUnits([MarshalAs(UnmanagedType.BStr)] string AttributeName);
        /// <summary>
        /// 0x15 is 21, the DispId that both get_DisplayNames and set_DisplayNames use in
        /// PipelineTreeClass.
        /// </summary>
        [DispId(0x15), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_DisplayNames([MarshalAs(UnmanagedType.BStr)] string Key);
        /// <summary>
        /// Returns the eWorkingUnitsType value stored under ValueTypeKey. It pairs with
        /// set_WorkingUnits on DispId 17.
        /// </summary>
        [DispId(17), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        eWorkingUnitsType get_WorkingUnits([MarshalAs(UnmanagedType.BStr)] string ValueTypeKey);
        /// <summary>
        /// 0x13 is 19, matching MakeBold's decimal DispId in PipelineTreeClass.
        /// </summary>
        [DispId(0x13), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void MakeBold([MarshalAs(UnmanagedType.IDispatch)] object Object);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)]
        void RemoveFromSelection([MarshalAs(UnmanagedType.IDispatch)] object Object);
        [DispId(13), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RemovePODFile([MarshalAs(UnmanagedType.IDispatch)] object PODFile);
        [DispId(10), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetSelection([MarshalAs(UnmanagedType.IDispatch)] object Object);
        /// <summary>
        /// p1 is the new value to store under AttributeName. It uses the same DispId as the getter,
        /// so a mismatch between the two would send writes to a different member than reads.
        /// </summary>
        [DispId(18), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_AttributeWorkingUnits([MarshalAs(UnmanagedType.BStr)] string AttributeName, [MarshalAs(UnmanagedType.BStr)] string p1);
        /// <summary>
        /// p1 is the text stored under Key, read back through get_DisplayNames on DispId 21.
        /// </summary>
        [DispId(0x15), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_DisplayNames([MarshalAs(UnmanagedType.BStr)] string Key, [MarshalAs(UnmanagedType.BStr)] string p1);
        /// <summary>
        /// p1 is the units enum stored under ValueTypeKey.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(17)]
        void set_WorkingUnits([MarshalAs(UnmanagedType.BStr)] string ValueTypeKey, eWorkingUnitsType p1);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(15)]
        void ShowBrokenItems();
        /// <summary>
        /// Returns whatever IDispatch object the control hands back, or null if it sends none.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object TestGetSelection();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(14)]
        void Update([MarshalAs(UnmanagedType.IDispatch)] object Object);
        [DispId(7), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void UpdateAll();
    }

    /// <summary>
    /// Outgoing event interface: the control calls these methods on a sink object, and .NET code
    /// does not call them on the control. Its Guid must match the source interface the control
    /// advertises so the sink can be connected.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("2EA53EFF-84A5-4A50-8700-B3EFF6CC90D4"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DPipelineTreeEvents
    {
        /// <summary>
        /// MouseX and MouseY are ints, and Object is the item passed as IDispatch. DispId 4 is how
        /// the control names this event when it invokes the sink.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void LButtonDblClick(int MouseX, int MouseY, [MarshalAs(UnmanagedType.IDispatch)] object Object);
        /// <summary>
        /// FileName arrives as a BSTR and is marshaled to a .NET string before the sink sees it.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DropFile([MarshalAs(UnmanagedType.BStr)] string FileName);
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PopupMenu(int MouseX, int MouseY, [MarshalAs(UnmanagedType.IDispatch)] object Object);
        /// <summary>
        /// The two objects are matched to parameters by position, so swapping them here would swap
        /// their meaning for every handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        void SelectionChanged([MarshalAs(UnmanagedType.IDispatch)] object UnselectedObject, [MarshalAs(UnmanagedType.IDispatch)] object SelectedObject);
    }

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("206E8488-1579-4E32-B215-312B3E55841E"), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl), ComSourceInterfaces("IxviRen._DPipelineTreeEvents\0\0")]
    public partial class PipelineTreeClass : _DPipelineTree, PipelineTree, _DPipelineTreeEvents_Event
    {
        /// <summary>
        /// Each member is extern with InternalCall and Runtime code type, so it has no managed body
        /// and the runtime forwards the call to the COM object using the DispId. Changing a DispId
        /// here retargets the call even if the name stays the same.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object AddPODFileByName([MarshalAs(UnmanagedType.BStr)] ref string FileName);

        [DispId(6), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AddPODFile([MarshalAs(UnmanagedType.IDispatch)] object PODFile);

        [DispId(7), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void UpdateAll();

        [DispId(8), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object TestGetSelection();

        [DispId(9), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ClearSelection();

        [DispId(10), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetSelection([MarshalAs(UnmanagedType.IDispatch)] object Object);

        [DispId(11), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AddToSelection([MarshalAs(UnmanagedType.IDispatch)] object Object);

        [DispId(12), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RemoveFromSelection([MarshalAs(UnmanagedType.IDispatch)] object Object);

        [DispId(13), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RemovePODFile([MarshalAs(UnmanagedType.IDispatch)] object PODFile);

        [DispId(14), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Update([MarshalAs(UnmanagedType.IDispatch)] object Object);

        [DispId(15), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ShowBrokenItems();

        [DispId(-552), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AboutBox();

        /// <summary>
        /// get_WorkingUnits and set_WorkingUnits both use DispId 17, the same pairing that
        /// _DPipelineTree declares.
        /// </summary>
        [DispId(17), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern eWorkingUnitsType get_WorkingUnits([MarshalAs(UnmanagedType.BStr)] string ValueTypeKey);

        [DispId(17), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_WorkingUnits([MarshalAs(UnmanagedType.BStr)] string ValueTypeKey, eWorkingUnitsType p1);

        /// <summary>
        /// DispId 18 here matches 18 in _DPipelineTree, so both views of the object reach the same
        /// property.
        /// </summary>
        [DispId(18), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_AttributeWorkingUnits([MarshalAs(UnmanagedType.BStr)] string AttributeName);

        [DispId(18), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_AttributeWorkingUnits([MarshalAs(UnmanagedType.BStr)] string AttributeName, [MarshalAs(UnmanagedType.BStr)] string p1);

        [DispId(19), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void MakeBold([MarshalAs(UnmanagedType.IDispatch)] object Object);

        [DispId(20), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ClearBold([MarshalAs(UnmanagedType.IDispatch)] object Object);

        /// <summary>
        /// DispId 21 is 0x15, as written in _DPipelineTree.
        /// </summary>
        [DispId(21), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_DisplayNames([MarshalAs(UnmanagedType.BStr)] string Key);

        [DispId(21), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_DisplayNames([MarshalAs(UnmanagedType.BStr)] string Key, [MarshalAs(UnmanagedType.BStr)] string p1);
    }

    /// <summary>
    /// Receives event calls from the control and forwards each one to the delegate field for that
    /// event. It is sealed and hidden from type browsers, and ClassInterface None means COM reaches
    /// it only through _DPipelineTreeEvents.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class _DPipelineTreeEvents_SinkHelper : _DPipelineTreeEvents
    {
        /// <summary>
        /// Integer cookie for the event connection. It starts at zero when the sink is constructed.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Target for DropFile events. A null value means that event is ignored; a combined
        /// delegate calls every handler in it.
        /// </summary>
        public _DPipelineTreeEvents_DropFileEventHandler m_DropFileDelegate;
        public _DPipelineTreeEvents_LButtonDblClickEventHandler m_LButtonDblClickDelegate;
        public _DPipelineTreeEvents_PopupMenuEventHandler m_PopupMenuDelegate;
        /// <summary>
        /// Target for SelectionChanged events, called with the unselected and selected objects in
        /// that order.
        /// </summary>
        public _DPipelineTreeEvents_SelectionChangedEventHandler m_SelectionChangedDelegate;

        /// <summary>
        /// The constructor is internal, so only code in this assembly can create a sink. It leaves
        /// the cookie at zero and every delegate null, so no event is forwarded until a delegate is
        /// assigned.
        /// </summary>
        internal _DPipelineTreeEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_SelectionChangedDelegate = null;
            this.m_DropFileDelegate = null;
            this.m_PopupMenuDelegate = null;
            this.m_LButtonDblClickDelegate = null;
        }

        public void DropFile(string FileName)
        {
            // When no handler is set, the call returns without doing anything, so the control
            // receives a normal return instead of an error.
            if (this.m_DropFileDelegate != null)
            {
                this.m_DropFileDelegate(FileName);
            }
        }

        /// <summary>
        /// MouseX and MouseY are the mouse coordinates, and Object is the item under the pointer,
        /// passed through unchanged.
        /// </summary>
        public void LButtonDblClick(int MouseX, int MouseY, object Object)
        {
            if (this.m_LButtonDblClickDelegate != null)
            {
                this.m_LButtonDblClickDelegate(MouseX, MouseY, Object);
            }
        }

        public void PopupMenu(int MouseX, int MouseY, object Object)
        {
            // With no handler set, a PopupMenu event from the control is dropped. Otherwise the
            // coordinates and the object are passed through as received.
            if (this.m_PopupMenuDelegate != null)
            {
                this.m_PopupMenuDelegate(MouseX, MouseY, Object);
            }
        }

        /// <summary>
        /// UnselectedObject is the item that lost the selection and SelectedObject is the item that
        /// gained it. They arrive in the order the control sends them and are passed on in that
        /// order.
        /// </summary>
        public void SelectionChanged(object UnselectedObject, object SelectedObject)
        {
            // Same pattern as the other events: a null delegate turns the event into a no-op.
            if (this.m_SelectionChangedDelegate != null)
            {
                this.m_SelectionChangedDelegate(UnselectedObject, SelectedObject);
            }
        }
    }

    /// <summary>
    /// ComVisible(false) keeps the delegate type out of COM exports. The BStr marshaling on
    /// FileName mirrors DropFile in _DPipelineTreeEvents.
    /// </summary>
    [Serializable, ComVisible(false)]
    public delegate void _DPipelineTreeEvents_DropFileEventHandler([MarshalAs(UnmanagedType.BStr)] string FileName);

    /// <summary>
    /// The signature matches LButtonDblClick on _DPipelineTreeEvents parameter for parameter, which
    /// lets the sink pass its arguments straight through.
    /// </summary>
    [ComVisible(false), Serializable]
    public delegate void _DPipelineTreeEvents_LButtonDblClickEventHandler(int MouseX, int MouseY, [MarshalAs(UnmanagedType.IDispatch)] object Object);
}
