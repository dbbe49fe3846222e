/*
 * Wraps a COM list-view control in a Windows Forms AxHost so that forms can place it, read and set
 * its properties, call its methods and handle its events. AxHost creates the COM object from the
 * class id given to the constructor. AttachInterfaces then casts that object to IIgrListView and
 * stores it in ocx, and every property and method forwards to that field. CreateSink connects an
 * AxIgrListView412EventMulticaster to the control's _IgrListViewEvents connection point, and that
 * multicaster calls the internal RaiseOn methods, which fire the public .NET events. The small
 * classes after the wrapper carry each event's arguments as public fields.
 */
namespace AxValnovex.RAD2D.Interop.Components.SPTools
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Security.Permissions;
    using System.Windows.Forms;
    using Valnovex.RAD2D.Interop.Components.SPTools;

    /// <summary>
    /// The class id here and the one passed to the base constructor name the same COM class. The
    /// attributes hide the type from property browsers and IntelliSense, and DefaultEvent makes a
    /// designer double-click wire AfterLabelEdit. Being abstract, the class is only used through a
    /// derived class.
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(false), System.ComponentModel.DefaultEvent("AfterLabelEdit"), System.ComponentModel.DesignTimeVisible(true), System.Windows.Forms.AxHost.ClsidAttribute("{216206cf-09af-4ed8-b33c-012c13ac3b6e}"), EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class AxIgrListView412 : System.Windows.Forms.AxHost
    {

        /// <summary>
        /// COM interface of the hosted control, null until AttachInterfaces succeeds. Every
        /// property and method checks it first and throws InvalidActiveXStateException while it is
        /// null, for example before the control is created or after a failed cast.
        /// </summary>
        private Valnovex.RAD2D.Interop.Components.SPTools.IIgrListView ocx;

        /// <summary>
        /// Receives the control's COM events and relays them to the RaiseOn methods; held in a
        /// field, so it stays reachable for as long as this wrapper does.
        /// </summary>
        private AxIgrListView412EventMulticaster eventMulticaster;

        /// <summary>
        /// Connection handle made by CreateSink and broken by DetachSink; it stays null if the
        /// connection was never made.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

        /// <summary>
        /// Hands AxHost the class id it uses to create the COM object; no interface or sink exists
        /// yet at this point, so ocx is null until the control is created.
        /// </summary>
        public AxIgrListView412() : 
                base("216206cf-09af-4ed8-b33c-012c13ac3b6e")
        {
        }

        /// <summary>
        /// Style is the only setting here left visible in the property grid, but Hidden keeps the
        /// designer from writing its value into the form's initialization code; DispId 2 is the
        /// control's dispatch id for it.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(2)]
        public virtual Valnovex.RAD2D.Interop.Components.SPTools.obbeliaStyle Style
        {
            // Reading before the COM object is attached throws with PropertyGet, so the exception
            // reports both the property name and the kind of access that failed.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Style", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Style;
            }
            // The value is passed through unchanged and this wrapper keeps no copy, so reading
            // Style back asks the control again.
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Style", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Style = value;
            }
        }

        /// <summary>
        /// Hidden from the property grid and from designer serialization, so it can only be set in
        /// code once the control exists.
        /// </summary>
        [System.ComponentModel.Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(10)]
        public virtual bool AllowLabelEditing
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AllowLabelEditing", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AllowLabelEditing;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AllowLabelEditing", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AllowLabelEditing = value;
            }
        }

        /// <summary>
        ///IgrListItems
        ///</summary>
        [System.ComponentModel.Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(12)]
        public virtual Valnovex.RAD2D.Interop.Components.SPTools.IgrListItems412 ListItems
        {
            // Returns whatever collection object the control hands back; with no setter, items are
            // changed through that collection, never by assigning a new one.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ListItems", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ListItems;
            }
        }

        /// <summary>
        ///IgrColumnHeaders
        ///</summary>
        [System.ComponentModel.Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(13)]
        public virtual Valnovex.RAD2D.Interop.Components.SPTools.IgrColumnHeaders412 ColumnHeaders
        {
            // Read-only like ListItems: columns are managed through the returned collection
            // object, and the getter throws while no control is attached.
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ColumnHeaders", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ColumnHeaders;
            }
        }

        /// <summary>
        /// Unlike the neighbouring flags it lacks Browsable(false), so it appears in the property
        /// grid even though its value is not serialized by the designer.
        /// </summary>
        [DispId(17), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool DisableScrollBars
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DisableScrollBars", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DisableScrollBars;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DisableScrollBars", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DisableScrollBars = value;
            }
        }

        /// <summary>
        /// Write-only: there is no getter, so code cannot read back the current value through this
        /// wrapper.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(18), System.ComponentModel.Browsable(false)]
        public virtual bool WriteIconCacheToFile
        {
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("WriteIconCacheToFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.WriteIconCacheToFile = value;
            }
        }

        /// <summary>
        /// Public events fired by the RaiseOn methods; each stays null until a handler subscribes,
        /// which is why every RaiseOn method checks for null first.
        /// </summary>
        public event _IgrListViewEvents_AfterLabelEditEventHandler AfterLabelEdit;

        public event _IgrListViewEvents_BeforeLabelEditEventHandler BeforeLabelEdit;

        public event System.EventHandler DblClick;

        public event System.EventHandler HeaderResize;

        /// <summary>
        /// The Event suffix on the key, mouse and wheel events keeps them apart from the KeyDown,
        /// MouseUp, MouseDown, MouseWheel and KeyUp events that Control already defines.
        /// </summary>
        public event _IgrListViewEvents_KeyDownEventHandler KeyDownEvent;

        public event _IgrListViewEvents_MouseUpEventHandler MouseUpEvent;

        /// <summary>
        /// Each OLE drag event has its own argument class below, carrying the data object, effect
        /// values or shift state it reports.
        /// </summary>
        public event _IgrListViewEvents_OLEStartDragEventHandler OLEStartDrag;

        public event _IgrListViewEvents_OLEGiveFeedbackEventHandler OLEGiveFeedback;

        public event _IgrListViewEvents_OLEDragDropEventHandler OLEDragDrop;

        public event _IgrListViewEvents_OLEDragOverEventHandler OLEDragOver;

        public event _IgrListViewEvents_OLECompleteDragEventHandler OLECompleteDrag;

        public event _IgrListViewEvents_MouseDownEventHandler MouseDownEvent;

        public event System.EventHandler ContentsChanged;

        public event _IgrListViewEvents_MouseWheelEventEventHandler MouseWheelEvent;

        public event _IgrListViewEvents_KeyUpEventHandler KeyUpEvent;

        /// <summary>
        /// Asks the control for horizontal then vertical scroll metrics. All eight values are ref,
        /// so the control can overwrite each one and the caller's variables hold the results once
        /// the call returns.
        /// </summary>
        public virtual void GetScrollData(ref short hRange, ref short hPage, ref short hPos, ref short hLineSize, ref short vRange, ref short vPage, ref short vPos, ref short vLineSize)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetScrollData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.GetScrollData(ref hRange, ref hPage, ref hPos, ref hLineSize, ref vRange, ref vPage, ref vPos, ref vLineSize);
        }

        /// <summary>
        /// Passes pos to the control unchanged. As a short it is limited to -32768 through 32767,
        /// the same type GetScrollData reports vPos in, so a value read there can be passed
        /// straight back here.
        /// </summary>
        public virtual void VScroll(short pos)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VScroll", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.VScroll(pos);
        }

        /// <summary>
        /// Horizontal counterpart of VScroll, taking the same short position type that hPos from
        /// GetScrollData uses.
        /// </summary>
        public virtual void HScroll(short pos)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("HScroll", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.HScroll(pos);
        }

        /// <summary>
        /// Like every method here, it throws InvalidActiveXStateException with MethodInvoke when no
        /// control is attached, rather than doing nothing.
        /// </summary>
        public virtual void Sort()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Sort", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Sort();
        }

        /// <summary>
        /// Label edits are reported to the application through BeforeLabelEdit and AfterLabelEdit,
        /// each of which carries a public cancel field.
        /// </summary>
        public virtual void StartLabelEdit()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StartLabelEdit", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.StartLabelEdit();
        }

        /// <summary>
        /// AxHost calls this to hook up events. It depends on ocx already being set by
        /// AttachInterfaces, because the cookie looks up the _IgrListViewEvents connection point on
        /// that object.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                // The multicaster gets this wrapper so it can call the internal RaiseOn methods
                // back.
                this.eventMulticaster = new AxIgrListView412EventMulticaster(this);
                // Connects the multicaster to the control's event source; if this throws, the
                // catch leaves cookie null and none of the events below are ever raised.
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(Valnovex.RAD2D.Interop.Components.SPTools._IgrListViewEvents));
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Breaks the event connection made by CreateSink. If cookie was never set, the resulting
        /// NullReferenceException is caught as well, so detaching never throws.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                this.cookie.Disconnect();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// GetOcx returns the created COM object. The cast fails if that object does not implement
        /// IIgrListView, and the catch then leaves ocx null, so every member throws
        /// InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = ((Valnovex.RAD2D.Interop.Components.SPTools.IIgrListView)(this.GetOcx()));
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Called by the multicaster when the control reports an edit. The same argument object
        /// goes to every subscriber in turn, so a change one handler makes to its fields is seen by
        /// the next.
        /// </summary>
        internal void RaiseOnAfterLabelEdit(object sender, _IgrListViewEvents_AfterLabelEditEvent e)
        {
            if ((this.AfterLabelEdit != null))
            {
                this.AfterLabelEdit(sender, e);
            }
        }

        /// <summary>
        /// Each RaiseOn method does nothing when no handler is attached, so the control's events
        /// are dropped silently until the application subscribes.
        /// </summary>
        internal void RaiseOnBeforeLabelEdit(object sender, _IgrListViewEvents_BeforeLabelEditEvent e)
        {
            if ((this.BeforeLabelEdit != null))
            {
                this.BeforeLabelEdit(sender, e);
            }
        }

        /// <summary>
        /// DblClick, HeaderResize and ContentsChanged carry plain EventArgs, so handlers learn only
        /// that the event happened, not where or for which item.
        /// </summary>
        internal void RaiseOnDblClick(object sender, System.EventArgs e)
        {
            if ((this.DblClick != null))
            {
                this.DblClick(sender, e);
            }
        }

        internal void RaiseOnHeaderResize(object sender, System.EventArgs e)
        {
            if ((this.HeaderResize != null))
            {
                this.HeaderResize(sender, e);
            }
        }

        internal void RaiseOnKeyDownEvent(object sender, _IgrListViewEvents_KeyDownEvent e)
        {
            if ((this.KeyDownEvent != null))
            {
                this.KeyDownEvent(sender, e);
            }
        }

        internal void RaiseOnMouseUpEvent(object sender, _IgrListViewEvents_MouseUpEvent e)
        {
            if ((this.MouseUpEvent != null))
            {
                this.MouseUpEvent(sender, e);
            }
        }

        /// <summary>
        /// sender is passed on exactly as received from the multicaster rather than being replaced
        /// by this wrapper.
        /// </summary>
        internal void RaiseOnOLEStartDrag(object sender, _IgrListViewEvents_OLEStartDragEvent e)
        {
            if ((this.OLEStartDrag != null))
            {
                this.OLEStartDrag(sender, e);
            }
        }

        internal void RaiseOnOLEGiveFeedback(object sender, _IgrListViewEvents_OLEGiveFeedbackEvent e)
        {
            if ((this.OLEGiveFeedback != null))
            {
                this.OLEGiveFeedback(sender, e);
            }
        }

        internal void RaiseOnOLEDragDrop(object sender, _IgrListViewEvents_OLEDragDropEvent e)
        {
            if ((this.OLEDragDrop != null))
            {
                this.OLEDragDrop(sender, e);
            }
        }

        internal void RaiseOnOLEDragOver(object sender, _IgrListViewEvents_OLEDragOverEvent e)
        {
            if ((this.OLEDragOver != null))
            {
                this.OLEDragOver(sender, e);
            }
        }

        internal void RaiseOnOLECompleteDrag(object sender, _IgrListViewEvents_OLECompleteDragEvent e)
        {
            if ((this.OLECompleteDrag != null))
            {
                this.OLECompleteDrag(sender, e);
            }
        }

        internal void RaiseOnMouseDownEvent(object sender, _IgrListViewEvents_MouseDownEvent e)
        {
            if ((this.MouseDownEvent != null))
            {
                this.MouseDownEvent(sender, e);
            }
        }

        internal void RaiseOnContentsChanged(object sender, System.EventArgs e)
        {
            if ((this.ContentsChanged != null))
            {
                this.ContentsChanged(sender, e);
            }
        }

        /// <summary>
        /// MouseWheelEvent hands handlers an object whose only field gives the wheel direction.
        /// </summary>
        internal void RaiseOnMouseWheelEvent(object sender, _IgrListViewEvents_MouseWheelEventEvent e)
        {
            if ((this.MouseWheelEvent != null))
            {
                this.MouseWheelEvent(sender, e);
            }
        }

        internal void RaiseOnKeyUpEvent(object sender, _IgrListViewEvents_KeyUpEvent e)
        {
            if ((this.KeyUpEvent != null))
            {
                this.KeyUpEvent(sender, e);
            }
        }
    }

    /// <summary>
    /// Event interface for AfterLabelEdit.
    /// </summary>
    public class _IgrListViewEvents_AfterLabelEditEvent
    {

        /// <summary>
        /// As a public field a handler may assign it; the constructor stores whatever value the
        /// caller passed.
        /// </summary>
        public short cancel;

        /// <summary>
        /// The edited label text, as delivered when the event was raised.
        /// </summary>
        public string newstring;

        /// <summary>
        /// Constructor for _IgrListViewEvents_AfterLabelEditEvent.
        /// </summary>
        public _IgrListViewEvents_AfterLabelEditEvent(short cancel, string newstring)
        {
            this.cancel = cancel;
            this.newstring = newstring;
        }
    }

    /// <summary>
    /// Event interface for BeforeLabelEdit.
    /// </summary>
    public class _IgrListViewEvents_BeforeLabelEditEvent
    {

        /// <summary>
        /// Same public short cancel field as the after-edit class, stored unchanged by the
        /// constructor.
        /// </summary>
        public short cancel;

        /// <summary>
        /// Constructor for _IgrListViewEvents_BeforeLabelEditEvent.
        /// </summary>
        public _IgrListViewEvents_BeforeLabelEditEvent(short cancel)
        {
            this.cancel = cancel;
        }
    }

    /// <summary>
    /// Event interface for KeyDownEvent.
    /// </summary>
    public class _IgrListViewEvents_KeyDownEvent
    {

        /// <summary>
        /// keyCode and shift are raw short values copied as given; nothing here converts them to
        /// the Keys enumeration.
        /// </summary>
        public short keyCode;

        public short shift;

        /// <summary>
        /// Constructor for _IgrListViewEvents_KeyDownEvent.
        /// </summary>
        public _IgrListViewEvents_KeyDownEvent(short keyCode, short shift)
        {
            this.keyCode = keyCode;
            this.shift = shift;
        }
    }

    /// <summary>
    /// Event interface for MouseUpEvent.
    /// </summary>
    public class _IgrListViewEvents_MouseUpEvent
    {

        /// <summary>
        /// button and shift are stored as raw shorts, and no mapping to MouseButtons takes place.
        /// </summary>
        public short button;

        public short shift;

        /// <summary>
        /// Constructor for _IgrListViewEvents_MouseUpEvent.
        /// </summary>
        public _IgrListViewEvents_MouseUpEvent(short button, short shift)
        {
            this.button = button;
            this.shift = shift;
        }
    }

    /// <summary>
    /// Event interface for OLEStartDrag.
    /// </summary>
    public class _IgrListViewEvents_OLEStartDragEvent
    {
        /// <summary>
        /// The dragged data, typed as the control's own data-object interface rather than the COM
        /// IDataObject.
        /// </summary>
        public Valnovex.RAD2D.Interop.Components.SPTools.IgrDataObject412 data;

        /// <summary>
        /// A plain int that the class neither checks nor interprets.
        /// </summary>
        public int allowedEffects;

        /// <summary>
        /// Constructor for _IgrListViewEvents_OLEStartDragEvent.
        /// </summary>
        public _IgrListViewEvents_OLEStartDragEvent(Valnovex.RAD2D.Interop.Components.SPTools.IgrDataObject412 data , int allowedEffects)
        {
            this.data = data;
            this.allowedEffects = allowedEffects;
        }
    }

    /// <summary>
    /// Event interface for OLEGiveFeedback.
    /// </summary>
    public class _IgrListViewEvents_OLEGiveFeedbackEvent
    {

        /// <summary>
        /// Stored as given together with defaultCursors; both are public, so handlers may change
        /// either one.
        /// </summary>
        public int effect;

        public bool defaultCursors;

        /// <summary>
        /// Constructor for _IgrListViewEvents_OLEGiveFeedbackEvent.
        /// </summary>
        public _IgrListViewEvents_OLEGiveFeedbackEvent(int effect , bool defaultCursors)
        {
            this.effect = effect;
            this.defaultCursors = defaultCursors;
        }
    }

    /// <summary>
    /// Event interface for OLEDragDrop.
    /// </summary>
    public class _IgrListViewEvents_OLEDragDropEvent
    {
        /// <summary>
        /// Drop arguments hold the same three values as the drag-over class: data object, effect
        /// and shift.
        /// </summary>
        public Valnovex.RAD2D.Interop.Components.SPTools.IgrDataObject412 data;

        public int effect;

        public short shift;

        /// <summary>
        /// Constructor for _IgrListViewEvents_OLEDragDropEvent.
        /// </summary>
        public _IgrListViewEvents_OLEDragDropEvent(Valnovex.RAD2D.Interop.Components.SPTools.IgrDataObject412 data , int effect , short shift)
        {
            this.data = data;
            this.effect = effect;
            this.shift = shift;
        }
    }

    /// <summary>
    /// Event interface for OLEDragOver.
    /// </summary>
    public class _IgrListViewEvents_OLEDragOverEvent
    {
        /// <summary>
        /// Same layout as the drop arguments, built fresh for each drag-over notification the
        /// multicaster passes on.
        /// </summary>
        public Valnovex.RAD2D.Interop.Components.SPTools.IgrDataObject412 data;

        public int effect;

        public short shift;

        /// <summary>
        /// Constructor for _IgrListViewEvents_OLEDragOverEvent.
        /// </summary>
        public _IgrListViewEvents_OLEDragOverEvent(Valnovex.RAD2D.Interop.Components.SPTools.IgrDataObject412 data , int effect , short shift)
        {
            this.data = data;
            this.effect = effect;
            this.shift = shift;
        }
    }

    /// <summary>
    /// Event interface for OLECompleteDrag.
    /// </summary>
    public class _IgrListViewEvents_OLECompleteDragEvent
    {

        /// <summary>
        /// Only the final effect value, stored as given.
        /// </summary>
        public int effect;

        /// <summary>
        /// Constructor for _IgrListViewEvents_OLECompleteDragEvent.
        /// </summary>
        public _IgrListViewEvents_OLECompleteDragEvent(int effect)
        {
            this.effect = effect;
        }
    }

    /// <summary>
    /// Event interface for MouseDownEvent.
    /// </summary>
    public class _IgrListViewEvents_MouseDownEvent
    {

        public short button;

        public short shift;

        /// <summary>
        /// Constructor for _IgrListViewEvents_MouseDownEvent.
        /// </summary>
        public _IgrListViewEvents_MouseDownEvent(short button, short shift)
        {
            this.button = button;
            this.shift = shift;
        }
    }

    /// <summary>
    /// Event interface for MouseWheelEvent.
    /// </summary>
    public class _IgrListViewEvents_MouseWheelEventEvent
    {

        /// <summary>
        /// A bool, so the wheel direction is all a handler receives; no delta amount is carried.
        /// </summary>
        public bool up;

        /// <summary>
        /// Constructor for _IgrListViewEvents_MouseWheelEventEvent.
        /// </summary>
        public _IgrListViewEvents_MouseWheelEventEvent(bool up)
        {
            this.up = up;
        }
    }

    public class _IgrListViewEvents_KeyUpEvent
    {
        public short keyCode;
        public short shift;

        public _IgrListViewEvents_KeyUpEvent(short keyCode, short shift)
        {
            this.keyCode = keyCode;
            this.shift = shift;
        }
}

    /// <summary>
    /// Implements the control's event interface. ClassInterface(None) makes COM see only
    /// _IgrListViewEvents, not a generated class interface. The control calls these methods through
    /// the connection set up in CreateSink.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal class AxIgrListView412EventMulticaster : _IgrListViewEvents
    {
        /// <summary>
        /// The wrapper whose RaiseOn methods fire the events. It is set once in the constructor.
        /// </summary>
        private AxIgrListView412 parent;

        public AxIgrListView412EventMulticaster(AxIgrListView412 parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// Example: the control calls with cancel 0 and newstring "Report", and a handler sets
        /// e.cancel to 1. After the raise, cancel holds 1 and newstring still holds "Report", and
        /// both return through the ref parameters.
        /// </summary>
        public virtual void AfterLabelEdit(ref short cancel, ref string newstring)
        {
            _IgrListViewEvents_AfterLabelEditEvent e = new _IgrListViewEvents_AfterLabelEditEvent(cancel, newstring);
            parent.RaiseOnAfterLabelEdit(parent, e);
            cancel = e.cancel;
            newstring = e.newstring;

        }

        /// <summary>
        /// Only cancel flows back, so a handler can change it before the edit begins.
        /// </summary>
        public virtual void BeforeLabelEdit(ref short cancel)
        {
            _IgrListViewEvents_BeforeLabelEditEvent e = new _IgrListViewEvents_BeforeLabelEditEvent(cancel);
            parent.RaiseOnBeforeLabelEdit(parent, e);
            cancel = e.cancel;

        }

        /// <summary>
        /// There are no arguments, so a new EventArgs is created for each call.
        /// </summary>
        public virtual void DblClick()
        {
            EventArgs e = new EventArgs();
            parent.RaiseOnDblClick(parent, e);

        }

        public virtual void HeaderResize()
        {
            EventArgs e = new EventArgs();
            parent.RaiseOnHeaderResize(parent, e);

        }

        /// <summary>
        /// keyCode and shift come by value; nothing is returned to the control.
        /// </summary>
        public virtual void KeyDown(short keyCode, short shift)
        {
            _IgrListViewEvents_KeyDownEvent e = new _IgrListViewEvents_KeyDownEvent(keyCode, shift);
            parent.RaiseOnKeyDownEvent(parent, e);

        }

        public virtual void MouseUp(short button, short shift)
        {
            _IgrListViewEvents_MouseUpEvent e = new _IgrListViewEvents_MouseUpEvent(button, shift);
            parent.RaiseOnMouseUpEvent(parent, e);

        }

        /// <summary>
        /// Copies data and allowedEffects back so the control sees any change a handler made.
        /// </summary>
        public virtual void OLEStartDrag(ref Valnovex.RAD2D.Interop.Components.SPTools.IgrDataObject412 data, ref int allowedEffects)
        {
            _IgrListViewEvents_OLEStartDragEvent e = new _IgrListViewEvents_OLEStartDragEvent(data, allowedEffects);
            parent.RaiseOnOLEStartDrag(parent, e);
            data = e.data;
            allowedEffects = e.allowedEffects;

        }

        /// <summary>
        /// Only defaultCursors is ref here, so only it is copied back.
        /// </summary>
        public virtual void OLEGiveFeedback(int effect, ref bool defaultCursors)
        {
            _IgrListViewEvents_OLEGiveFeedbackEvent e = new _IgrListViewEvents_OLEGiveFeedbackEvent(effect, defaultCursors);
            parent.RaiseOnOLEGiveFeedback(parent, e);
            defaultCursors = e.defaultCursors;

        }

        /// <summary>
        /// shift is passed by value and is not copied back; data and effect are.
        /// </summary>
        public virtual void OLEDragDrop(ref Valnovex.RAD2D.Interop.Components.SPTools.IgrDataObject412 data, ref int effect, short shift)
        {
            _IgrListViewEvents_OLEDragDropEvent e = new _IgrListViewEvents_OLEDragDropEvent(data, effect, shift);
            parent.RaiseOnOLEDragDrop(parent, e);
            data = e.data;
            effect = e.effect;

        }

        /// <summary>
        /// Same copy-back rule as OLEDragDrop: data and effect return, shift does not.
        /// </summary>
        public virtual void OLEDragOver(ref Valnovex.RAD2D.Interop.Components.SPTools.IgrDataObject412 data, ref int effect, short shift)
        {
            _IgrListViewEvents_OLEDragOverEvent e = new _IgrListViewEvents_OLEDragOverEvent(data, effect, shift);
            parent.RaiseOnOLEDragOver(parent, e);
            data = e.data;
            effect = e.effect;

        }

        /// <summary>
        /// effect returns to the control through the ref parameter.
        /// </summary>
        public virtual void OLECompleteDrag(ref int effect)
        {
            _IgrListViewEvents_OLECompleteDragEvent e = new _IgrListViewEvents_OLECompleteDragEvent(effect);
            parent.RaiseOnOLECompleteDrag(parent, e);
            effect = e.effect;

        }

        public virtual void MouseDown(short button, short shift)
        {
            _IgrListViewEvents_MouseDownEvent e = new _IgrListViewEvents_MouseDownEvent(button, shift);
            parent.RaiseOnMouseDownEvent(parent, e);

        }

        public virtual void ContentsChanged()
        {
            EventArgs e = new EventArgs();
            parent.RaiseOnContentsChanged(parent, e);

        }

        /// <summary>
        /// The COM method name matches the interface, while the public event it fires is
        /// MouseWheelEvent.
        /// </summary>
        public virtual void MouseWheelEvent(bool up)
        {
            _IgrListViewEvents_MouseWheelEventEvent e = new _IgrListViewEvents_MouseWheelEventEvent(up);
            parent.RaiseOnMouseWheelEvent(parent, e);

        }

        /// <summary>
        /// Arguments come by value, as in KeyDown.
        /// </summary>
        public virtual void KeyUp(short keyCode, short shift)
        {
            _IgrListViewEvents_KeyUpEvent e = new _IgrListViewEvents_KeyUpEvent(keyCode, shift);
            parent.RaiseOnKeyUpEvent(parent, e);

        }
    }
}
