/*
 * Declares the option enums and the COM interop types for a native list view, its item collection,
 * a tabbed multi-bar, a shell icon image list and a dropped-files collection. None of the class
 * members has a managed body: each extern member is implemented by the runtime, which forwards the
 * call through IDispatch using the member's DispId. The two event interfaces list the callbacks
 * the native controls raise. Each delegate mirrors one callback's signature so managed code can
 * subscribe with ordinary C# events. Warning 1591 is turned off because none of the public members
 * carries an XML doc comment.
 */
#pragma warning disable 1591

namespace Valnovex.RAD2D.Interop.Components.SPTools
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///Alignment enums from SPTools
    ///</summary>
    public enum obbeliaAlignment
    {
        
        /// <summary>
        /// The explicit numbers are what cross the interop boundary as the enum's underlying int,
        /// so renumbering a member changes which alignment the native side receives.
        /// </summary>
        spAlignLeft = 0,
        
        spAlignRight = 1,
        
        spAlignCenter = 2,
    }
    
    /// <summary>
    ///Orientation of the MultiBar from SPTools
    ///</summary>
    public enum obbeliaOrientation
    {
        
        /// <summary>
        /// Only 0 to 3 are named; a cast from any other int would still compile and be passed
        /// through unchanged.
        /// </summary>
        spTop = 0,
        
        spLeft = 1,
        
        spBottom = 2,
        
        spRight = 3,
    }
    
    /// <summary>
    ///Style enums from SPTools
    ///</summary>
    public enum obbeliaStyle
    {
        
        /// <summary>
        /// As with the other enums, the numeric values travel to the native control as plain
        /// integers, so their order must not change.
        /// </summary>
        spIcon = 0,
        
        spReport = 1,
        
        spSmallIcon = 2,
        
        spList = 3,
    }
    
    /// <summary>
    /// With ComImport the class has no managed implementation: new creates the native object by the
    /// CLSID in the Guid attribute, which FCanCreate marks as creatable. ClassInterfaceType.None
    /// means callers work through the implemented interfaces rather than a generated class
    /// interface. Implementing IEnumerable lets foreach walk the items.
    /// </summary>
    [ComImport()]
    [Guid("553BBEB9-C8E3-4D38-8425-34ECB08A74FB")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ObbeliaListItems412Class : IIgrListItems, IgrListItems412, System.Collections.IEnumerable
    {
        
        /// <summary>
        /// DispId -4 is the standard DISPID_NEWENUM, and TypeLibFunc 64 is the FHidden flag. The
        /// custom marshaler wraps the native IEnumVARIANT in a .NET IEnumerator, so each element
        /// arrives as object and must be cast by the caller.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(((short)(64)))]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarsh" +
            "aler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f" +
            "7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Index is marshaled as a VARIANT, so its runtime type decides what the native side
        /// receives. For omitted arguments C# passes Type.Missing for Index and ApplObject and null
        /// for Key and Text. The returned interface refers to the item the native collection
        /// created.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IgrListItem412 Add([In, Optional, MarshalAs(UnmanagedType.Struct)] object Index, [In, Optional, MarshalAs(UnmanagedType.BStr)] string Key, [In, Optional, MarshalAs(UnmanagedType.BStr)] string Text, [In, Optional, MarshalAs(UnmanagedType.IDispatch)] object ApplObject);
        
        /// <summary>
        /// Dispatches to member 4; the removal happens entirely in the native collection.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Clear();
        
        /// <summary>
        /// Unlike Add, Index is required here, and as a VARIANT it carries whatever type the caller
        /// passes.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Remove([In, MarshalAs(UnmanagedType.Struct)] object Index);

        public virtual extern int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }

        public virtual extern IgrListItem412 this[[In, MarshalAs(UnmanagedType.Struct)] object Index]
        {
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    ///The ObbeliaDataObjectFiles412Class coclass exposes the following interfaces:
    ///- IIgrDataObjectFiles
    ///- ObbeliaDataObjectFiles412
    ///</summary>
    [ComImport()]
    [Guid("8411DB17-534E-4CFF-B6CE-27DD36C1FFF9")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ObbeliaDataObjectFiles412Class : IIgrDataObjectFiles, ObbeliaDataObjectFiles412, System.Collections.IEnumerable
    {
        
        /// <summary>
        /// This is the only member declared on the class itself, so foreach over a dropped-files
        /// instance goes through this enumerator, with each element returned as object.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(((short)(64)))]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarsh" +
            "aler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f" +
            "7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
    }

    /// <summary>
    /// The interface is dispatch-only, so the native control raises each callback by its DispId. A
    /// sink method is matched by number, not by name or position, so these DispIds must stay as
    /// they are.
    /// </summary>
    [ComImport()]
    [Guid("4D9DD648-C43E-4E1E-9D6D-8C9A7048836A")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IgrMultiBarEvents
    {
        
        /// <summary>
        /// PreserveSig stops any HRESULT translation; TabIndex is a 16-bit short, so indexes range
        /// from -32768 to 32767.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        void TabClick([In] short TabIndex, [In] bool Selected);
        
        /// <summary>
        /// ScrollPos is a short, matching the 16-bit scroll values accepted by SetScrollData.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        void ScrollEvent([In] short ScrollPos);
        
        /// <summary>
        /// Only the tab index is reported; no mouse coordinates are passed.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        void RightButtonDown([In] short TabIndex);
    }

    /// <summary>
    /// The multi-bar class names _IgrMultiBarEvents in its ComSourceInterfaces string, a
    /// null-separated list ended by a double null. Adding a handler of this type through the event
    /// interface connects a sink that forwards the native call to the delegate.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IgrMultiBarEvents_RightButtonDownEventHandler([In] short TabIndex);

    [ComVisible(false)]
    public delegate void _IgrMultiBarEvents_ScrollEventEventHandler([In] short ScrollPos);

    /// <summary>
    /// The handler receives the same two values the sink method gets, including the Selected state
    /// reported with the click.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IgrMultiBarEvents_TabClickEventHandler([In] short TabIndex, [In] bool Selected);

    /// <summary>
    ///The ObbeliaMultiBar412Class coclass exposes the following interfaces:
    ///- IIgrMultiBar
    ///- ObbeliaMultiBar412
    ///</summary>
    [ComImport()]
    [Guid("E485D560-4325-48EB-A92C-375D70F4F22D")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("Valnovex.RAD2D.Interop.Components.SPTools._IgrMultiBarEvents\0\0")]
    public class ObbeliaMultiBar412Class : IIgrMultiBar, ObbeliaMultiBar412, _IgrMultiBarEvents_Event
    {
        
        /// <summary>
        /// All four values are shorts, so a scroll range above 32767 cannot be expressed through
        /// this call.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetScrollData([In] short Range, [In] short Page, [In] short Pos, [In] short LineSize);
        
        /// <summary>
        /// Every argument is optional; an omitted Selected goes out as false, HelpId as 0 and
        /// ApplObject as Type.Missing. The short result comes back from the native control
        /// unchanged.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short AddTab([In, Optional, MarshalAs(UnmanagedType.BStr)] string Caption, [In, Optional] bool Selected, [In, Optional, MarshalAs(UnmanagedType.BStr)] string ToolTipText, [In, Optional] int HelpId, [In, Optional, MarshalAs(UnmanagedType.IDispatch)] object ApplObject);
        
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DeleteAllTabs();
        
        /// <summary>
        /// Same arguments as AddTab plus a required Index that gives the insertion position.
        /// </summary>
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short InsertTab([In] short Index, [In, Optional, MarshalAs(UnmanagedType.BStr)] string Caption, [In, Optional] bool Selected, [In, Optional, MarshalAs(UnmanagedType.BStr)] string ToolTipText, [In, Optional] int HelpId, [In, Optional, MarshalAs(UnmanagedType.IDispatch)] object ApplObject);
        
        /// <summary>
        /// The short result is passed back from the native method as-is.
        /// </summary>
        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short DeleteTab([In] short Index);
        
        /// <summary>
        /// All five results are out parameters, so C# still needs a variable for each even though
        /// they are marked Optional.
        /// </summary>
        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetTab([In] short Index, [Out, Optional, MarshalAs(UnmanagedType.BStr)] out string Caption, [Out, Optional] out bool Selected, [Out, Optional, MarshalAs(UnmanagedType.BStr)] out string ToolTipText, [Out, Optional] out int HelpId, [Out, Optional, MarshalAs(UnmanagedType.IDispatch)] out object ApplObject);
        
        /// <summary>
        /// C# fills omitted optional arguments, so a call that names only Caption still sends
        /// Selected as false and HelpId as 0. To keep the other values, read them with GetTab and
        /// pass them back.
        /// </summary>
        [DispId(18)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetTab([In] short Index, [In, Optional, MarshalAs(UnmanagedType.BStr)] string Caption, [In, Optional] bool Selected, [In, Optional, MarshalAs(UnmanagedType.BStr)] string ToolTipText, [In, Optional] int HelpId, [In, Optional, MarshalAs(UnmanagedType.IDispatch)] object ApplObject);
        
        /// <summary>
        /// The search key is the caption alone; a null Caption is sent when it is omitted.
        /// </summary>
        [DispId(20)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short FindTab([In, Optional, MarshalAs(UnmanagedType.BStr)] string Caption);
        
        /// <summary>
        /// Changes the selection of a single tab without touching its caption, tooltip or help id.
        /// </summary>
        [DispId(22)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetSelected([In] short Index, [In] bool Selected);

        [DispId(5)]
        public virtual extern obbeliaOrientation Orientation
        {
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }

        [DispId(6)]
        public virtual extern bool ScrollBarEnabled
        {
            [DispId(6)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(6)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }

        [DispId(12)]
        public virtual extern float SplitterFactor
        {
            [DispId(12)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(12)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }

        [DispId(13)]
        public virtual extern bool TabsEnabled
        {
            [DispId(13)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(13)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }

        [DispId(14)]
        public virtual extern short MinimumTabLength
        {
            [DispId(14)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(14)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }

        [DispId(19)]
        public virtual extern short TabCount
        {
            [DispId(19)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }

        [DispId(23)]
        public virtual extern bool ActiveTabMode
        {
            [DispId(23)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(23)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }

        [DispId(24)]
        public virtual extern short ActiveTab
        {
            [DispId(24)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(24)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }

        [DispId(25)]
        public virtual extern bool TabDragEnabled
        {
            [DispId(25)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(25)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }

        public virtual extern event _IgrMultiBarEvents_TabClickEventHandler TabClick;
        public virtual extern event _IgrMultiBarEvents_ScrollEventEventHandler ScrollEvent;
        public virtual extern event _IgrMultiBarEvents_RightButtonDownEventHandler RightButtonDown;
    }
    
    /// <summary>
    /// Dispatch-only source interface for the list view; as with the multi-bar events, each
    /// callback is bound by its DispId.
    /// </summary>
    [ComImport()]
    [Guid("98DB6089-C412-4DD0-B337-C06AF11AC55D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IgrListViewEvents
    {
        
        /// <summary>
        /// Both parameters are by reference, so whatever a handler writes to cancel or newstring is
        /// copied back to the native caller when the handler returns.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        void AfterLabelEdit(ref short cancel, [MarshalAs(UnmanagedType.BStr)] ref string newstring);
        
        /// <summary>
        /// cancel is by reference, so a handler's change to it is returned to the native control.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        void BeforeLabelEdit(ref short cancel);
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        void DblClick();
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        void HeaderResize();
        
        /// <summary>
        /// KeyCode and Shift arrive as 16-bit values straight from the native control.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        void KeyDown([In] short KeyCode, [In] short Shift);
        
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        void MouseUp([In] short Button, [In] short Shift);
        
        /// <summary>
        /// Data and AllowedEffects are by reference, so a handler may replace the data object or
        /// change the effects, and the native side sees the new values.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        void OLEStartDrag([MarshalAs(UnmanagedType.Interface)] ref IgrDataObject412 Data, ref int AllowedEffects);
        
        /// <summary>
        /// Effect is input only, while DefaultCursors is by reference and can be changed by the
        /// handler.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        void OLEGiveFeedback([In] int Effect, ref bool DefaultCursors);
        
        /// <summary>
        /// Shift is input only; Data and Effect can both be changed by the handler.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        void OLEDragDrop([MarshalAs(UnmanagedType.Interface)] ref IgrDataObject412 Data, ref int Effect, [In] short Shift);
        
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        void OLEDragOver([MarshalAs(UnmanagedType.Interface)] ref IgrDataObject412 Data, ref int Effect, [In] short Shift);
        
        /// <summary>
        /// The final Effect is passed by reference like the other drag callbacks.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        void OLECompleteDrag(ref int Effect);
        
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        void MouseDown([In] short Button, [In] short Shift);
        
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        void ContentsChanged();
        
        /// <summary>
        /// The wheel direction is reduced to a single bool; no delta or position is passed.
        /// </summary>
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        void MouseWheelEvent([In] bool Up);

        /// <summary>
        /// Declared last but numbered 15; in a dispatch interface only the DispId decides which
        /// callback is invoked.
        /// </summary>
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        void KeyUp([In] short KeyCode, [In] short Shift);
    }

    /// <summary>
    /// The ref parameters and the BStr marshaling must match the sink method exactly, or handler
    /// changes would not reach the native caller.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IgrListViewEvents_AfterLabelEditEventHandler(ref short cancel, [MarshalAs(UnmanagedType.BStr)] ref string newstring);

    [ComVisible(false)]
    public delegate void _IgrListViewEvents_BeforeLabelEditEventHandler(ref short cancel);

    [ComVisible(false)]
    public delegate void _IgrListViewEvents_ContentsChangedEventHandler();

    [ComVisible(false)]
    public delegate void _IgrListViewEvents_DblClickEventHandler();

    [ComVisible(false)]
    public delegate void _IgrListViewEvents_HeaderResizeEventHandler();

    [ComVisible(false)]
    public delegate void _IgrListViewEvents_KeyDownEventHandler([In] short KeyCode, [In] short Shift);

    [ComVisible(false)]
    public delegate void _IgrListViewEvents_KeyUpEventHandler([In] short KeyCode, [In] short Shift);

    [ComVisible(false)]
    public delegate void _IgrListViewEvents_MouseDownEventHandler([In] short Button, [In] short Shift);

    [ComVisible(false)]
    public delegate void _IgrListViewEvents_MouseUpEventHandler([In] short Button, [In] short Shift);

    [ComVisible(false)]
    public delegate void _IgrListViewEvents_MouseWheelEventEventHandler([In] bool Up);

    [ComVisible(false)]
    public delegate void _IgrListViewEvents_OLECompleteDragEventHandler(ref int Effect);

    /// <summary>
    /// Shares the drop callback's signature; Data is the same IgrDataObject412 type used by
    /// the other drag events.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IgrListViewEvents_OLEDragDropEventHandler([MarshalAs(UnmanagedType.Interface)] ref IgrDataObject412 Data, ref int Effect, [In] short Shift);

    [ComVisible(false)]
    public delegate void _IgrListViewEvents_OLEDragOverEventHandler([MarshalAs(UnmanagedType.Interface)] ref IgrDataObject412 Data, ref int Effect, [In] short Shift);

    [ComVisible(false)]
    public delegate void _IgrListViewEvents_OLEGiveFeedbackEventHandler([In] int Effect, ref bool DefaultCursors);

    [ComVisible(false)]
    public delegate void _IgrListViewEvents_OLEStartDragEventHandler([MarshalAs(UnmanagedType.Interface)] ref IgrDataObject412 Data, ref int AllowedEffects);

    /// <summary>
    ///The ObbeliaListView412Class coclass exposes the following interfaces:
    ///- IIgrListView
    ///- ObbeliaListView412
    ///</summary>
    [ComImport()]
    [Guid("216206CF-09AF-4ED8-B33C-012C13AC3B6E")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("Valnovex.RAD2D.Interop.Components.SPTools._IgrListViewEvents\0\0")]
    public class ObbeliaListView412Class : IIgrListView, ObbeliaListView412, _IgrListViewEvents_Event
    {

		
		/// <summary>
		/// All eight values are by-reference shorts, so the caller passes initialized variables and
		/// reads the horizontal and vertical range, page, position and line size back from them.
		/// </summary>
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void GetScrollData(ref short HRange, ref short HPage, ref short HPos, ref short HLineSize, ref short VRange, ref short VPage, ref short VPos, ref short VLineSize);
		
		/// <summary>
		/// Pos is a plain by-value short, so positions above 32767 cannot be sent.
		/// </summary>
		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void VScroll(short Pos);
		
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void HScroll(short Pos);
		
		/// <summary>
		/// Takes no arguments and returns nothing; any ordering rule lives in the native control.
		/// </summary>
		[DispId(14)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void Sort();
		
		/// <summary>
		/// Takes no arguments; an editing session can be cancelled through the cancel parameter of
		/// the label-edit callbacks.
		/// </summary>
		[DispId(15)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void StartLabelEdit();
		
		/// <summary>
		/// Dispatches to member 16 with no arguments.
		/// </summary>
		[DispId(16)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void Refresh();

		[DispId(2)]
		public virtual extern obbeliaStyle Style
		{
		    [DispId(2)]
		    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		    get;
		    [DispId(2)]
		    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		    set;
		}

		[DispId(10)]
		public virtual extern bool AllowLabelEditing
		{
		    [DispId(10)]
		    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		    get;
		    [DispId(10)]
		    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		    set;
		}

		[DispId(12)]
		public virtual extern IgrListItems412 ListItems
		{
		    [DispId(12)]
		    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		    get;
		}

		[DispId(13)]
		public virtual extern IgrColumnHeaders412 ColumnHeaders
		{
		    [DispId(13)]
		    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		    get;
		}

		[DispId(17)]
		public virtual extern bool DisableScrollBars
		{
		    [DispId(17)]
		    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		    get;
		    [DispId(17)]
		    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		    set;
		}

		[DispId(18)]
		public virtual extern bool WriteIconCacheToFile
		{
		    [DispId(18)]
		    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		    set;
		}

		public virtual extern event _IgrListViewEvents_AfterLabelEditEventHandler AfterLabelEdit;
		public virtual extern event _IgrListViewEvents_BeforeLabelEditEventHandler BeforeLabelEdit;
		public virtual extern event _IgrListViewEvents_DblClickEventHandler DblClick;
		public virtual extern event _IgrListViewEvents_HeaderResizeEventHandler HeaderResize;
		public virtual extern event _IgrListViewEvents_KeyDownEventHandler KeyDown;
		public virtual extern event _IgrListViewEvents_MouseUpEventHandler MouseUp;
		public virtual extern event _IgrListViewEvents_OLEStartDragEventHandler OLEStartDrag;
		public virtual extern event _IgrListViewEvents_OLEGiveFeedbackEventHandler OLEGiveFeedback;
		public virtual extern event _IgrListViewEvents_OLEDragDropEventHandler OLEDragDrop;
		public virtual extern event _IgrListViewEvents_OLEDragOverEventHandler OLEDragOver;
		public virtual extern event _IgrListViewEvents_OLECompleteDragEventHandler OLECompleteDrag;
		public virtual extern event _IgrListViewEvents_MouseDownEventHandler MouseDown;
		public virtual extern event _IgrListViewEvents_ContentsChangedEventHandler ContentsChanged;
		public virtual extern event _IgrListViewEvents_MouseWheelEventEventHandler MouseWheelEvent;
		public virtual extern event _IgrListViewEvents_KeyUpEventHandler KeyUp;
    }

    /// <summary>
    ///The ObbeliaImageList412Class coclass exposes the following interfaces:
    ///- IIgrImageList
    ///- ObbeliaImageList412
    ///</summary>
    [ComImport()]
    [Guid("1D0E26E5-45A4-455C-A00B-64AAA35CA626")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ObbeliaImageList412Class : IIgrImageList, ObbeliaImageList412
    {
        
        /// <summary>
        /// Filepath goes out as a BStr, and the int result is returned without conversion to any
        /// managed type.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetSmallIcon([In, MarshalAs(UnmanagedType.BStr)] string Filepath);

		
		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern int GetLargeIcon([In, MarshalAs(UnmanagedType.BStr)] string Filepath);
		
		/// <summary>
		/// Like GetSmallIcon, it takes a path and returns a raw int.
		/// </summary>
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern int GetIconIndex([In, MarshalAs(UnmanagedType.BStr)] string Filepath);
		
		/// <summary>
		/// The result is a plain 32-bit int; nothing here wraps it in a managed object.
		/// </summary>
		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern int GetSmallIconImageList();
		
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern int GetLargeIconImageList();
		
		/// <summary>
		/// ComAliasName records the stdole.IPictureDisp type name. The returned wrapper holds a COM
		/// reference to the picture for as long as it stays alive.
		/// </summary>
		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[return: ComAliasName("stdole.IPictureDisp")]
		public virtual extern stdole.IPictureDisp GetSmallIconPicture([In, MarshalAs(UnmanagedType.BStr)] string Filepath);
		
		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[return: ComAliasName("stdole.IPictureDisp")]
		public virtual extern stdole.IPictureDisp GetLargeIconPicture([In, MarshalAs(UnmanagedType.BStr)] string Filepath);
		
		/// <summary>
		/// Same path argument and return type as GetSmallIconPicture.
		/// </summary>
		[DispId(8)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[return: ComAliasName("stdole.IPictureDisp")]
		public virtual extern stdole.IPictureDisp GetSmallIconPictureInverted([In, MarshalAs(UnmanagedType.BStr)] string Filepath);
		
		[DispId(9)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[return: ComAliasName("stdole.IPictureDisp")]
		public virtual extern stdole.IPictureDisp GetLargeIconPictureInverted([In, MarshalAs(UnmanagedType.BStr)] string Filepath);
		
		/// <summary>
		/// Takes no arguments and returns a raw int from the native object.
		/// </summary>
		[DispId(10)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern int GetIconCache();
    }

    [ComImport()]
    [Guid("16036150-A22E-48F2-A347-8F3B6E90066A")]
    [CoClass(typeof(ObbeliaListView412Class))]
    public interface ObbeliaListView412 : IIgrListView, _IgrListViewEvents_Event
    {
}

    [ComImport()]
    [Guid("98A2D15B-9FF6-490F-B059-06CF27FD6272")]
    [CoClass(typeof(ObbeliaListItems412Class))]
    public interface IgrListItems412 : IIgrListItems
    {
    }

    [ComImport()]
    [Guid("4850929C-542F-4816-A380-CD3027945137")]
    [CoClass(typeof(ObbeliaMultiBar412Class))]
    public interface ObbeliaMultiBar412 : IIgrMultiBar, _IgrMultiBarEvents_Event
    {
    }

    [ComImport()]
    [Guid("0E929682-6963-46E0-959F-1AA2003004D6")]
    [CoClass(typeof(ObbeliaImageList412Class))]
    public interface ObbeliaImageList412 : IIgrImageList
    {
    }

    [ComImport()]
    [Guid("0C5BF882-C983-4E18-9BC4-B246AAFC984E")]
    [CoClass(typeof(ObbeliaDataObjectFiles412Class))]
    public interface ObbeliaDataObjectFiles412 : IIgrDataObjectFiles
    {
    }

    [ComImport()]
    [Guid("74AD925D-0418-4264-82F9-C22233769C99")]
    [CoClass(typeof(IgrColumnHeaders412Class))]
    public interface IgrColumnHeaders412 : IIgrColumnHeaders
    {
    }

    [ComImport()]
    [Guid("78D985EA-0DA2-436A-9ECD-E3257BCADC9C")]
    [CoClass(typeof(IgrDataObject412Class))]
    public interface IgrDataObject412 : IIgrDataObject
    {
    }

    [ComVisible(false)]
    [ComEventInterface(typeof(_IgrListViewEvents), typeof(_IgrListViewEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IgrListViewEvents_Event
    {
        event _IgrListViewEvents_AfterLabelEditEventHandler AfterLabelEdit;
        event _IgrListViewEvents_BeforeLabelEditEventHandler BeforeLabelEdit;
        event _IgrListViewEvents_DblClickEventHandler DblClick;
        event _IgrListViewEvents_HeaderResizeEventHandler HeaderResize;
        event _IgrListViewEvents_KeyDownEventHandler KeyDown;
        event _IgrListViewEvents_MouseUpEventHandler MouseUp;
        event _IgrListViewEvents_OLEStartDragEventHandler OLEStartDrag;
        event _IgrListViewEvents_OLEGiveFeedbackEventHandler OLEGiveFeedback;
        event _IgrListViewEvents_OLEDragDropEventHandler OLEDragDrop;
        event _IgrListViewEvents_OLEDragOverEventHandler OLEDragOver;
        event _IgrListViewEvents_OLECompleteDragEventHandler OLECompleteDrag;
        event _IgrListViewEvents_MouseDownEventHandler MouseDown;
        event _IgrListViewEvents_ContentsChangedEventHandler ContentsChanged;
        event _IgrListViewEvents_MouseWheelEventEventHandler MouseWheelEvent;
        event _IgrListViewEvents_KeyUpEventHandler KeyUp;
    }

    [ComVisible(false)]
    [ComEventInterface(typeof(_IgrMultiBarEvents), typeof(_IgrMultiBarEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IgrMultiBarEvents_Event
    {
        event _IgrMultiBarEvents_TabClickEventHandler TabClick;
        event _IgrMultiBarEvents_ScrollEventEventHandler ScrollEvent;
        event _IgrMultiBarEvents_RightButtonDownEventHandler RightButtonDown;
    }

    /// <summary>
    /// A column of the list view, as IIgrColumnHeaders.Add returns it. The given code holds no
    /// interface id for it, so it is declared as a dispatch interface by its members alone.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IgrColumnHeader412
    {
        short Index { get; }

        string Text { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        short Width { get; set; }
    }

    /// <summary>
    /// An item of the list view, as IIgrListItems.Add returns it; declared like IgrColumnHeader412.
    /// SubItems is an indexed property, so it is reached through its accessor methods.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IgrListItem412
    {
        object ApplObject { [return: MarshalAs(UnmanagedType.IDispatch)] get; [param: In, MarshalAs(UnmanagedType.IDispatch)] set; }

        short Index { get; }

        string Key { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        bool Selected { get; set; }

        string Text { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [return: MarshalAs(UnmanagedType.BStr)]
        string get_SubItems([In] short Index);

        void set_SubItems([In] short Index, [In, MarshalAs(UnmanagedType.BStr)] string pVal);
    }
}
