/*
 * Hosts a native tabbed bar ActiveX control through AxHost. AttachInterfaces stores the control's
 * IIgrMultiBar interface in ocx, and properties and methods forward to it after a null check.
 * CreateSink attaches an AxIgrMultiBar412EventMulticaster to the _IgrMultiBarEvents connection
 * point, and its callbacks reach the public events through internal RaiseOn methods. Parameterless
 * overloads of AddTab, InsertTab, GetTab, SetTab and FindTab let callers pass only an index, or
 * nothing. They fill the remaining arguments with placeholder values and call the interface
 * through reflection. Every event argument arrives by value, so nothing flows back from handlers
 * to the control.
 */
namespace AxValnovex.RAD2D.Interop.Components.SPTools
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using Valnovex.RAD2D.Interop.Components.SPTools;

    /// <summary>
    /// TabClick is the event the designer opens on double-click, so it must name an event declared
    /// on this class. The GUID matches the class id given to the base constructor.
    /// </summary>
    [DefaultEvent("TabClick")]
    [ClsidAttribute("{e485d560-4325-48eb-a92c-375d70f4f22d}")]
    [DesignTimeVisible(true)]
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class AxIgrMultiBar412 :
        AxHost
    {
        #region Instance Variables

        /// <summary>
        /// Set only by AttachInterfaces. While it is null, every member throws
        /// InvalidActiveXStateException.
        /// </summary>
        IIgrMultiBar ocx = null;
        /// <summary>
        /// Keeps the sink object referenced for as long as the connection exists.
        /// </summary>
        private AxIgrMultiBar412EventMulticaster eventMulticaster = null;
        /// <summary>
        /// Assigned in CreateSink and used by DetachSink to disconnect.
        /// </summary>
        AxHost.ConnectionPointCookie cookie;

        #endregion

        /// <summary>
        /// AxHost creates the native control from this class id. ocx is set only later, when
        /// AttachInterfaces runs.
        /// </summary>
        public AxIgrMultiBar412() : base("e485d560-4325-48eb-a92c-375d70f4f22d")
        {
        }

        #region Properties
        /// <summary>
        /// This interface exposes COM properties, so the getters and setters read and assign them
        /// directly. The null guard still runs first on each access.
        /// </summary>
        [DispId(5)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual obbeliaOrientation Orientation
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Orientation", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Orientation;
            }

            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Orientation", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Orientation = value;
            }
        }

        [DispId(6)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ScrollBarEnabled
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ScrollBarEnabled", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ScrollBarEnabled;
            }

            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ScrollBarEnabled", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ScrollBarEnabled = value;
            }
        }

        /// <summary>
        /// No range is checked here, so any float goes to the control as given.
        /// </summary>
        [DispId(12)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual float SplitterFactor
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("SplitterFactor", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.SplitterFactor;
            }

            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("SplitterFactor", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.SplitterFactor = value;
            }
        }

        [DispId(13)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool TabsEnabled
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("TabsEnabled", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.TabsEnabled;
            }

            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("TabsEnabled", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.TabsEnabled = value;
            }
        }

        /// <summary>
        /// Stored as a 16-bit short, and passed through without validation.
        /// </summary>
        [DispId(14)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short MinimumTabLength
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("MinimumTabLength", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.MinimumTabLength;
            }

            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("MinimumTabLength", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.MinimumTabLength = value;
            }
        }


        /// <summary>
        /// Read-only, and also Browsable(false), so it stays out of the property grid.
        /// </summary>
        [DispId(19)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short TabCount
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("TabCount", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.TabCount;
            }
        }

        [DispId(23)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ActiveTabMode
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ActiveTabMode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ActiveTabMode;
            }

            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ActiveTabMode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ActiveTabMode = value;
            }
        }

        /// <summary>
        /// The index is passed through without checking it against TabCount.
        /// </summary>
        [DispId(24)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short ActiveTab
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ActiveTab", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ActiveTab;
            }

            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ActiveTab", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ActiveTab = value;
            }
        }

        [DispId(25)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool TabDragEnabled
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("TabDragEnabled", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.TabDragEnabled;
            }

            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("TabDragEnabled", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.TabDragEnabled = value;
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// Each event fires only through the matching RaiseOn method, which the multicaster calls
        /// from the control's callback.
        /// </summary>
        public event _IgrMultiBarEvents_TabClickEventHandler TabClick;
        public event _IgrMultiBarEvents_ScrollEventEventHandler ScrollEvent;
        public event _IgrMultiBarEvents_RightButtonDownEventHandler RightButtonDown;

        #endregion

        #region Methods
        /// <summary>
        /// All four shorts go to the control unchanged, in the order range, page, pos, lineSize.
        /// </summary>
        public virtual void SetScrollData(short range, short page, short pos, short lineSize)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetScrollData", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SetScrollData(range, page, pos, lineSize);
        }        


        /// <summary>
        /// Invokes AddTab through reflection with an empty caption, not selected, an empty tooltip,
        /// help id 0 and Type.Missing for the application object. The boxed result is unboxed to
        /// short, which throws InvalidCastException if the control returns any other type.
        /// </summary>
        public virtual short AddTab()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("AddTab", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The order must match the interface's parameters: caption, selected, toolTipText,
            // helpId, applObject, as in the full overload below.
            object[] InParams = new object[5] { "", false, "", 0, System.Type.Missing };
            Type T = typeof(IIgrMultiBar);
            // The lookup by name requires IIgrMultiBar to declare a single AddTab; an overload
            // there would make GetMethod throw AmbiguousMatchException.
            System.Reflection.MethodInfo MInfo = T.GetMethod("AddTab");
            short Result = (short)(MInfo.Invoke(ocx, InParams));
            return Result;

        }

        /// <summary>
        /// Calls the interface directly with every value the caller supplies, and returns the
        /// control's short result.
        /// </summary>
        public virtual short AddTab(string caption, bool selected,
            string toolTipText, int helpId, object applObject)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("AddTab", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short RetVal = ocx.AddTab(caption, selected, toolTipText, helpId, applObject);
            return RetVal;
        }

        public virtual void DeleteAllTabs()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("DeleteAllTabs", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.DeleteAllTabs();
        }

        /// <summary>
        /// Same as AddTab() but with the index in the first slot, followed by the same five
        /// placeholders.
        /// </summary>
        public virtual short InsertTab(short index)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("InsertTab", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            object[] InParams = new object[6] { index, "", false, "", 0, System.Type.Missing };
            Type T = typeof(IIgrMultiBar);
            System.Reflection.MethodInfo MInfo = T.GetMethod("InsertTab");
            short Result = (short)(MInfo.Invoke(ocx, InParams));
            return Result;

        }

        public virtual short InsertTab(short index, string caption, bool selected,
            string toolTipText, int helpId, object applObject)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("InsertTab", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short RetVal = ocx.InsertTab(index, caption, selected, toolTipText, helpId, applObject);
            return RetVal;
        }

        /// <summary>
        /// Returns the control's short result unchanged.
        /// </summary>
        public virtual short DeleteTab(short index)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("DeleteTab", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short RetVal = ocx.DeleteTab(index);
            return RetVal;
        }



        /// <summary>
        /// Invokes GetTab with the index and placeholder values. Because this overload returns
        /// nothing, callers who need the tab's caption, state, tooltip, help id or object must use
        /// the overload with out parameters.
        /// </summary>
        public virtual void GetTab(short index)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetTab", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            object[] InParams = new object[6] { index, "", false, "", 0, System.Type.Missing };
            Type T = typeof(IIgrMultiBar);
            System.Reflection.MethodInfo MInfo = T.GetMethod("GetTab");
            MInfo.Invoke(ocx, InParams);

        }

        /// <summary>
        /// The control fills all five out parameters for the tab at index.
        /// </summary>
        public virtual void GetTab(short index, out string caption, out bool selected,
            out string toolTipText, out int helpId, out object applObject)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetTab", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.GetTab(index, out caption, out selected, out toolTipText, out helpId, out applObject);
        }

        /// <summary>
        /// Passes the same placeholder values as InsertTab to the control's SetTab for the given
        /// index.
        /// </summary>
        public virtual void SetTab(short index)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetTab", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] InParams = new object[6] { index, "", false, "", 0, System.Type.Missing };
            Type T = typeof(IIgrMultiBar);
            System.Reflection.MethodInfo MInfo = T.GetMethod("SetTab");
            MInfo.Invoke(ocx, InParams);

        }

        public virtual void SetTab(short index, string caption, bool selected,
            string toolTipText, int helpId, object applObject)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetTab", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SetTab(index, caption, selected, toolTipText, helpId, applObject);
        }

        /// <summary>
        /// Invokes FindTab through reflection with an empty caption and unboxes the result to
        /// short.
        /// </summary>
        public virtual short FindTab()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("FindTab", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] InParams = new object[1] { "" };
            Type T = typeof(IIgrMultiBar);
            System.Reflection.MethodInfo MInfo = T.GetMethod("FindTab");
            short Result = (short)(MInfo.Invoke(ocx, InParams));
            return Result;

        }

        /// <summary>
        /// Returns whatever short the control reports for the caption.
        /// </summary>
        public virtual short FindTab(string caption)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("FindTab", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short RetVal = ocx.FindTab(caption);
            return RetVal;
        }

        /// <summary>
        /// Forwards index and flag as given; no bounds check is made here.
        /// </summary>
        public virtual void SetSelected(short index, bool selected)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetSelected", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SetSelected(index, selected);
        }

        #endregion

        #region AxHost overrides

        /// <summary>
        /// AxHost calls this to connect events, and it relies on ocx being set. Any exception is
        /// caught and ignored, which leaves TabClick, ScrollEvent and RightButtonDown never raised.
        /// </summary>
        protected override void CreateSink()
        {
            //Create the event multicaster.
            try
            {
                eventMulticaster = new AxIgrMultiBar412EventMulticaster(this);
                // Wire up the COM connection point container.
                cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(Valnovex.RAD2D.Interop.Components.SPTools._IgrMultiBarEvents));
            }
            catch (Exception)
            {
            }
        }

        #endregion


        /// <summary>
        /// If no cookie was stored, the failing call is caught, so release of the control
        /// continues.
        /// </summary>
        protected override void DetachSink()
        {
            //Detach connection points.
            try
            {
                cookie.Disconnect();
            }
            catch (Exception)
            {
            }
        }

        #region ActiveX overrides

        /// <summary>
        /// If GetOcx fails or the object lacks IIgrMultiBar, the exception is caught and ocx stays
        /// null, so later member calls throw InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces()
        {
            //Retrieve a reference to the ActiveX control.
            try
            {
                ocx = (IIgrMultiBar)GetOcx();
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region Event Related

        /// <summary>
        /// Internal, so only the multicaster fires the public event. The null check skips the call
        /// when there are no subscribers.
        /// </summary>
        internal void RaiseOnTabClick(object sender, _IgrMultiBarEvents_TabClickEvent e)
        {
            if (TabClick != null)
                TabClick(sender, e);
        }

        internal void RaiseOnScrollEvent(object sender, _IgrMultiBarEvents_ScrollEventEvent e)
        {
            if (ScrollEvent != null)
                ScrollEvent(sender, e);
        }

        internal void RaiseOnRightButtonDown(object sender, _IgrMultiBarEvents_RightButtonDownEvent e)
        {
            if (RightButtonDown != null)
                RightButtonDown(sender, e);
        }


        #endregion
    }

    /// <summary>
    /// Each delegate takes the wrapper as sender and an argument object built by the multicaster.
    /// </summary>
    public delegate void _IgrMultiBarEvents_TabClickEventHandler(object sender, _IgrMultiBarEvents_TabClickEvent e);
    public delegate void _IgrMultiBarEvents_ScrollEventEventHandler(object sender, _IgrMultiBarEvents_ScrollEventEvent e);
    public delegate void _IgrMultiBarEvents_RightButtonDownEventHandler(object sender, _IgrMultiBarEvents_RightButtonDownEvent e);



    /// <summary>
    /// Both fields arrive by value from the control, and nothing is copied back.
    /// </summary>
    public class _IgrMultiBarEvents_TabClickEvent
    {
        public short tabIndex;
        public bool selected;

        public _IgrMultiBarEvents_TabClickEvent(short tabIndex, bool selected)
        {
            this.tabIndex = tabIndex;
            this.selected = selected;
        }
    }

    public class _IgrMultiBarEvents_ScrollEventEvent
    {
        public short scrollPos;

        public _IgrMultiBarEvents_ScrollEventEvent(short scrollPos)
        {
            this.scrollPos = scrollPos;
        }
    }

    public class _IgrMultiBarEvents_RightButtonDownEvent
    {
        public short tabIndex;

        public _IgrMultiBarEvents_RightButtonDownEvent(short tabIndex)
        {
            this.tabIndex = tabIndex;
        }
    }

    /// <summary>
    /// Implements the control's event interface. ClassInterface(None) makes COM see only
    /// _IgrMultiBarEvents.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal class AxIgrMultiBar412EventMulticaster : _IgrMultiBarEvents
    {
        private AxIgrMultiBar412 parent;

        public AxIgrMultiBar412EventMulticaster(AxIgrMultiBar412 parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// Example: the control reports tabIndex 2 and selected true, so handlers see e.tabIndex 2
        /// and e.selected true. Nothing returns to the control.
        /// </summary>
        public virtual void TabClick(short tabIndex, bool selected)
        {
            _IgrMultiBarEvents_TabClickEvent e = new _IgrMultiBarEvents_TabClickEvent(tabIndex, selected);
            parent.RaiseOnTabClick(parent, e);

        }

        /// <summary>
        /// Wraps the position reported by the control; handlers cannot change it.
        /// </summary>
        public virtual void ScrollEvent(short scrollPos)
        {
            _IgrMultiBarEvents_ScrollEventEvent e = new _IgrMultiBarEvents_ScrollEventEvent(scrollPos);
            parent.RaiseOnScrollEvent(parent, e);

        }

        /// <summary>
        /// Passes the tab index from the control to RightButtonDown handlers.
        /// </summary>
        public virtual void RightButtonDown(short tabIndex)
        {
            _IgrMultiBarEvents_RightButtonDownEvent e = new _IgrMultiBarEvents_RightButtonDownEvent(tabIndex);
            parent.RaiseOnRightButtonDown(parent, e);

        }
    }
}
