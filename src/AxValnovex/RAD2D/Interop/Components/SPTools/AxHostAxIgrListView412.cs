/*
 * Hosts a native list view ActiveX control inside Windows Forms by deriving from AxHost, which
 * creates the control from the class id given to the base constructor. Once AxHost calls
 * AttachInterfaces, the ocx field holds the control's IIgrListView interface. Every property and
 * method forwards to ocx, and throws InvalidActiveXStateException while ocx is still null.
 * CreateSink connects an AxIgrListView412EventMulticaster to the control's _IgrListViewEvents
 * connection point. The control calls the multicaster, which wraps the arguments in an event
 * object and calls the matching internal RaiseOn method to fire the public .NET event, then copies
 * any ref values back to the control.
 */
namespace AxValnovex.RAD2D.Interop.Components.SPTools
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using Valnovex.RAD2D.Interop.Components.SPTools;

    /// <summary>
    /// The class is abstract, so a form places a concrete subclass. Browsable(false) and
    /// EditorBrowsable(Never) keep this base type out of the property grid and IntelliSense. The
    /// GUID here matches the string passed to the base constructor, from which AxHost creates the
    /// native control.
    /// </summary>
    [DefaultEvent("LVOErrorEvent")]
    [ClsidAttribute("{94221cd3-11d8-47f1-a9c0-421f6ae0bfa5}")]
    [DesignTimeVisible(true)]
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class AxIgrListView412 :
        AxHost
    {
        #region Instance Variables

        /// <summary>
        /// Assigned only in AttachInterfaces. It is null before that call or when the cast there
        /// fails, and every member checks it before touching the control.
        /// </summary>
        IIgrListView ocx = null;

        /// <summary>
        /// Holds the sink object that the control calls back into, so this wrapper keeps a
        /// reference to it for as long as the connection exists.
        /// </summary>
        AxIgrListView412EventMulticaster eventMulticaster = null;
        /// <summary>
        /// Produced by the connection point setup in CreateSink and used by DetachSink to
        /// disconnect. It stays null if CreateSink failed before assigning it.
        /// </summary>
        AxHost.ConnectionPointCookie cookie;

        #endregion

        /// <summary>
        /// The string is the control's class id. The COM interface is not usable here yet, because
        /// ocx is only set when AxHost later calls AttachInterfaces.
        /// </summary>
        public AxIgrListView412() : base("94221cd3-11d8-47f1-a9c0-421f6ae0bfa5")
        {
        }

        #region Properties

        // Property and event sets for interface _AlraRaListViewProxyEvents
        [DispId(1)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual IIgrLVColumns Columns
        {
            // Every property follows this pattern: check ocx, then forward a single call. The
            // exception names the member and the kind of access, so a caller can tell which call
            // ran before the control was attached.
            get 
            {
                // Reached before AttachInterfaces has run, or after it failed to obtain
                // IIgrListView.
                if( ocx == null )
                    throw new AxHost.InvalidActiveXStateException("Columns", AxHost.ActiveXInvokeKind.PropertyGet);

                return ocx.Columns;
            }

            set 
            {
                if( ocx == null )
                    throw new AxHost.InvalidActiveXStateException("Columns", AxHost.ActiveXInvokeKind.PropertySet);

                // Hands the collection object straight to the control. The wrapper keeps no copy,
                // so later reads always come back from the control.
                ocx.Columns = value;
            }
        }

        /// <summary>
        /// Hidden serialization is used on every property here. It stops the Windows Forms designer
        /// from writing these values into generated code, so they are only ever set at run time
        /// through this wrapper.
        /// </summary>
        [DispId(2)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual IIgrLVColumn ColumnProto
        {
            get 
            {
                if( ocx == null )
                    throw new AxHost.InvalidActiveXStateException("ColumnProto", AxHost.ActiveXInvokeKind.PropertyGet);

                return ocx.ColumnProto;
            }

            set 
            {
                if( ocx == null )
                    throw new AxHost.InvalidActiveXStateException("ColumnProto", AxHost.ActiveXInvokeKind.PropertySet);

                ocx.ColumnProto = value;
            }
        }

        [DispId(3)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual IIgrLVItems Items
        {
            get 
            {
                if( ocx == null )
                    throw new AxHost.InvalidActiveXStateException("Items", AxHost.ActiveXInvokeKind.PropertyGet);

                return ocx.Items;
            }

            set 
            {
                if( ocx == null )
                    throw new AxHost.InvalidActiveXStateException("Items", AxHost.ActiveXInvokeKind.PropertySet);

                ocx.Items = value;
            }
        }

        [DispId(4)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual IIgrLVItem ItemProto
        {
            get 
            {
                if( ocx == null )
                    throw new AxHost.InvalidActiveXStateException("ItemProto", AxHost.ActiveXInvokeKind.PropertyGet);

                return ocx.ItemProto;
            }

            set 
            {
                if( ocx == null )
                    throw new AxHost.InvalidActiveXStateException("ItemProto", AxHost.ActiveXInvokeKind.PropertySet);

                ocx.ItemProto = value;
            }
        }
		
  		/// <summary>
  		/// From this property on, the interface exposes accessor methods rather than COM
  		/// properties. The getter and setter therefore call get_ and set_ methods directly, with
  		/// the same guard.
  		/// </summary>
  		[DispId(5)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual IgrLVColLabelStyle ColLabelStyle
		{
			get 
			{
				if( ocx == null )
					throw new AxHost.InvalidActiveXStateException("ColLabelStyle", AxHost.ActiveXInvokeKind.PropertyGet);

				return ocx.get_ColLabelStyle();
			}
            set 
            {
				if( ocx == null )
					throw new AxHost.InvalidActiveXStateException("ColLabelStyle", AxHost.ActiveXInvokeKind.PropertySet);

				ocx.set_ColLabelStyle(value);
            }
        }

		[DispId(6)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual IgrLVIconAlignment IconAlignment
		{
			get 
			{
                if (ocx == null)
                    throw new AxHost.InvalidActiveXStateException("IconAlignment", AxHost.ActiveXInvokeKind.PropertyGet);

                return ocx.get_IconAlignment();
			}
            set 
            {
                if (ocx == null)
                    throw new AxHost.InvalidActiveXStateException("IconAlignment", AxHost.ActiveXInvokeKind.PropertySet);

                ocx.set_IconAlignment(value);
            }
        }

		[DispId(7)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool LargeIconLabelWrapping
		{
			get 
			{
                if (ocx == null)
                    throw new AxHost.InvalidActiveXStateException("LargeIconLabelWrapping", AxHost.ActiveXInvokeKind.PropertyGet);

                return ocx.get_LargeIconLabelWrapping();
			}
			set 
			{
                if (ocx == null)
                    throw new AxHost.InvalidActiveXStateException("LargeIconLabelWrapping", AxHost.ActiveXInvokeKind.PropertySet);

                ocx.set_LargeIconLabelWrapping(value);
			}
		}

		[DispId(8)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
         public virtual short ColumnHeaderHeight
        {
			get 
			{
                if (ocx == null)
                    throw new AxHost.InvalidActiveXStateException("ColumnHeaderHeight", AxHost.ActiveXInvokeKind.PropertyGet);

                return ocx.get_ColumnHeaderHeight();
			}
            set 
            {
                if (ocx == null)
                    throw new AxHost.InvalidActiveXStateException("ColumnHeaderHeight", AxHost.ActiveXInvokeKind.PropertySet);

                ocx.set_ColumnHeaderHeight(value);
            }
        }

		/// <summary>
		/// Read-only: the wrapper has no setter. The focus icons are changed through SetFocusIcons
		/// instead.
		/// </summary>
		[DispId(9)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual object InFocusIcon
        {
			get 
			{
				if( ocx == null )
					throw new AxHost.InvalidActiveXStateException("InFocusIcons", AxHost.ActiveXInvokeKind.PropertyGet);

				return ocx.get_InFocusIcon();
			}
		}

		/// <summary>
		/// Read-only, like InFocusIcon. It changes only through the second argument of
		/// SetFocusIcons.
		/// </summary>
		[DispId(10)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual object OutFocusIcon
        {
			get 
			{
				if( ocx == null )
					throw new AxHost.InvalidActiveXStateException("OutFocusIcon", AxHost.ActiveXInvokeKind.PropertyGet);

				return ocx.get_OutFocusIcon();
			}
		}

		/// <summary>
		/// Read-only. Drop highlight icons are changed through SetDropHighlightIcons.
		/// </summary>
		[DispId(11)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual object DropHighlightIcon
        {
			get 
			{
				if( ocx == null )
					throw new AxHost.InvalidActiveXStateException("DropHighlightIcon", AxHost.ActiveXInvokeKind.PropertyGet);

				return ocx.get_DropHighlightIcon();
			}
		}

		/// <summary>
		/// Can be set on its own here, and SetFocusColors also takes an out-of-focus color in its
		/// third argument.
		/// </summary>
		[DispId(12)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual OLE_COLOR OutFocusColor
        {
			get 
			{
                if (ocx == null)
                    throw new AxHost.InvalidActiveXStateException("OutFocusColor", AxHost.ActiveXInvokeKind.PropertyGet);

                return ocx.get_OutFocusColor();
			}
            set 
            {
                if (ocx == null)
                    throw new AxHost.InvalidActiveXStateException("OutFocusColor", AxHost.ActiveXInvokeKind.PropertySet);

                ocx.set_OutFocusColor(value);
            }
        }

		[DispId(13)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
         public virtual bool AntiAliasedLabels
        {
			get 
			{
                if (ocx == null)
                    throw new AxHost.InvalidActiveXStateException("AntiAliasedLabels", AxHost.ActiveXInvokeKind.PropertyGet);

                return ocx.get_AntiAliasedLabels();
			}
            set 
            {
                if (ocx == null)
                    throw new AxHost.InvalidActiveXStateException("AntiAliasedLabels", AxHost.ActiveXInvokeKind.PropertySet);

                ocx.set_AntiAliasedLabels(value);
            }
        }

		[DispId(14)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
         public virtual bool NoSelectionOnTab
        {
			get 
			{
                if (ocx == null)
                    throw new AxHost.InvalidActiveXStateException("NoSelectionOnTab", AxHost.ActiveXInvokeKind.PropertyGet);

                return ocx.get_NoSelectionOnTab();
			}
            set 
            {
                if (ocx == null)
                    throw new AxHost.InvalidActiveXStateException("NoSelectionOnTab", AxHost.ActiveXInvokeKind.PropertySet);

                ocx.set_NoSelectionOnTab(value);
            }
        }

		[DispId(15)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
         public virtual bool PersistentGridLines
        {
			get 
			{
                if (ocx == null)
                    throw new AxHost.InvalidActiveXStateException("PersistentGridLines", AxHost.ActiveXInvokeKind.PropertyGet);

                return ocx.get_PersistentGridLines();
			}
            set 
            {
                if (ocx == null)
                    throw new AxHost.InvalidActiveXStateException("PersistentGridLines", AxHost.ActiveXInvokeKind.PropertySet);

                ocx.set_PersistentGridLines(value);
            }
        }

		[DispId(16)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool AutoScrollEnabled
        {
			get 
			{
                if (ocx == null)
                    throw new AxHost.InvalidActiveXStateException("DisableAutoScroll", AxHost.ActiveXInvokeKind.PropertyGet);

                return ocx.get_AutoScrollEnabled();
			}
            set 
            {
                if (ocx == null)
                    throw new AxHost.InvalidActiveXStateException("DisableAutoScroll", AxHost.ActiveXInvokeKind.PropertySet);

                ocx.set_AutoScrollEnabled(value);
            }
        }

		[DispId(17)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
         public virtual bool OwnerDrawText
        {
			get 
			{
                if (ocx == null)
                    throw new AxHost.InvalidActiveXStateException("OwnerDrawText", AxHost.ActiveXInvokeKind.PropertyGet);

                return ocx.get_OwnerDrawText();
			}
            set 
            {
                if (ocx == null)
                    throw new AxHost.InvalidActiveXStateException("OwnerDrawText", AxHost.ActiveXInvokeKind.PropertySet);

                ocx.set_OwnerDrawText(value);
            }
        }

		[DispId(18)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool OwnerDrawSubitemText
        {
			get 
			{
                if (ocx == null)
                    throw new AxHost.InvalidActiveXStateException("OwnerDrawSubitemText", AxHost.ActiveXInvokeKind.PropertyGet);

                return ocx.get_OwnerDrawSubitemText();
			}
            set 
            {
                if (ocx == null)
                    throw new AxHost.InvalidActiveXStateException("OwnerDrawSubitemText", AxHost.ActiveXInvokeKind.PropertySet);

                ocx.set_OwnerDrawSubitemText(value);
            }
        }

		[DispId(19)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
         public virtual bool OwnerDrawLinks
        {
			get 
			{
                if (ocx == null)
                    throw new AxHost.InvalidActiveXStateException("OwnerDrawLinks", AxHost.ActiveXInvokeKind.PropertyGet);

                return ocx.get_OwnerDrawLinks();
			}
            set 
            {
                if (ocx == null)
                    throw new AxHost.InvalidActiveXStateException("OwnerDrawLinks", AxHost.ActiveXInvokeKind.PropertySet);

                ocx.set_OwnerDrawLinks(value);
            }
        }

		[DispId(20)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
         public virtual bool CheckBoxes
        {
			get 
			{
                if (ocx == null)
                    throw new AxHost.InvalidActiveXStateException("CheckBoxes", AxHost.ActiveXInvokeKind.PropertyGet);

                return ocx.get_CheckBoxes();
			}
            set 
            {
                if (ocx == null)
                    throw new AxHost.InvalidActiveXStateException("CheckBoxes", AxHost.ActiveXInvokeKind.PropertySet);

                ocx.set_CheckBoxes(value);
            }
        }

        [DispId(21)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual IgrLVSelectionAppearance SelectionAppearance
        {
            get
            {
                if (ocx == null)
                    throw new AxHost.InvalidActiveXStateException("SelectionAppearance", AxHost.ActiveXInvokeKind.PropertyGet);

                return ocx.get_SelectionAppearance();
            }
            set
            {
                if (ocx == null)
                    throw new AxHost.InvalidActiveXStateException("SelectionAppearance", AxHost.ActiveXInvokeKind.PropertySet);

                ocx.set_SelectionAppearance(value);
            }
        }

        /// <summary>
        /// Returns the handle as the control reports it, an unsigned 32-bit value. This is separate
        /// from the inherited Control.Handle, which is an IntPtr. There is no setter.
        /// </summary>
        [DispId(-513)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual uint hWnd
        {
            get
            {
                if (ocx == null)
                    throw new AxHost.InvalidActiveXStateException("hWnd", AxHost.ActiveXInvokeKind.PropertyGet);

                return ocx.hWnd;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// These events fire only through the RaiseOn methods below, which the multicaster calls.
        /// Handlers therefore run synchronously inside the control's COM callback.
        /// </summary>
        public event _IgrListViewEvents_AfterLabelEditEventHandler AfterLabelEdit;
        public event _IgrListViewEvents_BeforeLabelEditEventHandler BeforeLabelEdit;
        public event _IgrListViewEvents_DblClickEventHandler DblClick;
        public event _IgrListViewEvents_HeaderResizeEventHandler HeaderResize;
        /// <summary>
        /// KeyDownEvent, MouseUpEvent, MouseDownEvent, MouseWheelEvent and KeyUpEvent carry an
        /// Event suffix, so they do not hide the same-named events that Control already defines.
        /// </summary>
        public event _IgrListViewEvents_KeyDownEventEventHandler KeyDownEvent;
        public event _IgrListViewEvents_MouseUpEventEventHandler MouseUpEvent;
        public event _IgrListViewEvents_OLEStartDragEventHandler OLEStartDrag;
        public event _IgrListViewEvents_OLEGiveFeedbackEventHandler OLEGiveFeedback;
        public event _IgrListViewEvents_OLEDragDropEventHandler OLEDragDrop;
        public event _IgrListViewEvents_OLEDragOverEventHandler OLEDragOver;
        public event _IgrListViewEvents_OLECompleteDragEventHandler OLECompleteDrag;
        public event _IgrListViewEvents_MouseDownEventEventHandler MouseDownEvent;
        public event _IgrListViewEvents_ContentsChangedEventHandler ContentsChanged;
        public event _IgrListViewEvents_MouseWheelEventEventHandler MouseWheelEvent;
        public event _IgrListViewEvents_KeyUpEventEventHandler KeyUpEvent;
        #endregion

        #region Methods     
     
        // Method sets for interface _AlraRaListViewProxyEvents
        public virtual void Quiesce()
        {
            // Methods use the same guard as properties, reporting MethodInvoke as the kind of
            // access.
            if( ocx == null )
                throw new AxHost.InvalidActiveXStateException("Quiesce", AxHost.ActiveXInvokeKind.MethodInvoke);

            ocx.Quiesce();
        }

         public virtual void SetFocusColors(OLE_COLOR bkColor, OLE_COLOR focusColor, 
            OLE_COLOR outFocusColor)
        {
            if( ocx == null )
                throw new AxHost.InvalidActiveXStateException("SetFocusColors", AxHost.ActiveXInvokeKind.MethodInvoke);

            ocx.SetFocusColors(bkColor, focusColor, outFocusColor);
        }

         /// <summary>
         /// Calls the interface method through reflection instead of directly, passing the two ref
         /// arguments in an object array.
         /// </summary>
         public virtual void SetFocusIcons(ref object infocus, ref object outFocus)
        {
            if (ocx == null)
                throw new AxHost.InvalidActiveXStateException("SetFocusIcons", AxHost.ActiveXInvokeKind.MethodInvoke);

            System.Type T;
            System.Reflection.MethodInfo MInfo;
            // Reflection has no ref syntax. MethodInfo.Invoke writes by-ref results back into this
            // array, which is why the values are read out again after the call.
            object [] RefParameters = new object[2];

            RefParameters[0] = infocus;
            RefParameters[1] = outFocus;

            T = typeof(IIgrListView);
            // Looking up by name alone requires IIgrListView to declare exactly one SetFocusIcons.
            // An overload would make GetMethod throw AmbiguousMatchException.
            MInfo = T.GetMethod("SetFocusIcons");
            // IgnoreReturn discards any result. The null binder and culture make Invoke use the
            // default binder and the current culture.
            MInfo.Invoke(ocx, System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.IgnoreReturn,
                null, RefParameters, null);
            // Copies the control's possibly updated values back to the caller's variables. Without
            // this step the ref parameters would come back unchanged.
            infocus = RefParameters[0];
            outFocus = RefParameters[1];

        }

         public virtual void SetDropHighlightColors(OLE_COLOR colorOut, OLE_COLOR colorIn)
        {
            if( ocx == null )
                throw new AxHost.InvalidActiveXStateException("SetDropHighlightColors", AxHost.ActiveXInvokeKind.MethodInvoke);

            ocx.SetDropHighlightColors(colorOut, colorIn);
        }

         /// <summary>
         /// Takes the same reflection route as SetFocusIcons, with hInIcon in slot 0 and hOutIcon
         /// in slot 1, matching the parameter order of the interface method.
         /// </summary>
         public virtual void SetDropHighlightIcons(ref object hInIcon, ref object hOutIcon)
        {
            if (ocx == null)
                throw new AxHost.InvalidActiveXStateException("SetDropHighlightIcons", AxHost.ActiveXInvokeKind.MethodInvoke);

            System.Type T;
            System.Reflection.MethodInfo MInfo;
            object [] RefParameters = new object[2];

            RefParameters[0] = hInIcon;
            RefParameters[1] = hOutIcon;

            T = typeof(IIgrListView);
            MInfo = T.GetMethod("SetDropHighlightIcons");
            MInfo.Invoke(ocx, System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.IgnoreReturn,
                null, RefParameters, null);
            // Writes back both slots, as SetFocusIcons does, so the caller sees what the control
            // left in them.
            hInIcon = RefParameters[0];
            hOutIcon = RefParameters[1];

        }

         /// <summary>
         /// Neither listType nor imageList is checked here; both reach the control exactly as
         /// given.
         /// </summary>
         public virtual void SetImageLists(short listType, object imageList)
        {
            if( ocx == null )
                throw new AxHost.InvalidActiveXStateException("SetImageLists", AxHost.ActiveXInvokeKind.MethodInvoke);

            ocx.SetImageLists(listType, imageList);
        }

         /// <summary>
         /// Unlike the icon setters, this calls the interface directly, and the control fills posX
         /// and posY through the out parameters.
         /// </summary>
         public virtual void GetItemPosition(short index, out int posX, out int posY)
        {
            if (ocx == null)
                throw new AxHost.InvalidActiveXStateException("GetItemPosition", AxHost.ActiveXInvokeKind.MethodInvoke);

            ocx.GetItemPosition(index, out posX, out posY);
        }

         public virtual void SetHeaderColors(OLE_COLOR txtColor, OLE_COLOR bkColor, 
            OLE_COLOR dividerColor)
        {
            if( ocx == null )
                throw new AxHost.InvalidActiveXStateException("SetHeaderColors", AxHost.ActiveXInvokeKind.MethodInvoke);

            ocx.SetHeaderColors(txtColor, bkColor, dividerColor);
        }

         public virtual void SetHeaderTextColors(int shade1, int shade2)
        {
            if( ocx == null )
                throw new AxHost.InvalidActiveXStateException("SetHeaderTextColors", AxHost.ActiveXInvokeKind.MethodInvoke);

            ocx.SetHeaderTextColors(shade1, shade2);
        }

         public virtual void SetHeaderDefaultColors()
        {
            if( ocx == null )
                throw new AxHost.InvalidActiveXStateException("SetHeaderDefaultColors", AxHost.ActiveXInvokeKind.MethodInvoke);

            ocx.SetHeaderDefaultColors();
        }

         /// <summary>
         /// Returns the control's int unchanged; the wrapper does no conversion.
         /// </summary>
         public virtual int GetViewBorder()
        {
            if( ocx == null )
                throw new AxHost.InvalidActiveXStateException("GetViewBorder", AxHost.ActiveXInvokeKind.MethodInvoke);

            return ocx.GetViewBorder();
        }
		
        /// <summary>
        /// AxHost calls this to connect events, and the call relies on ocx having been set by
        /// AttachInterfaces. Any exception is caught and ignored, for example when the connection
        /// point cannot be found. In that case the wrapper still works but none of its events are
        /// ever raised.
        /// </summary>
        protected override void CreateSink()
        {
            //Create the event multicaster.
            try
            {
                // The multicaster receives this wrapper as its parent, so its callbacks can reach
                // the internal RaiseOn methods.
                eventMulticaster = new AxIgrListView412EventMulticaster(this);
                // Wire up the COM connection point container.
                cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(Valnovex.RAD2D.Interop.Components.SPTools._IgrListViewEvents));	
            }
            catch(Exception)
            {
            }
        }
        
        /// <summary>
        /// AxHost calls this when releasing the control. If CreateSink never stored a cookie, the
        /// call throws and is caught here, so teardown continues either way.
        /// </summary>
        protected override void DetachSink()
        {
            //Detach connection points.
            try
            {
                cookie.Disconnect();
            }
            catch(Exception)
            {
            }
        }
 
        /// <summary>
        /// Each RaiseOn method is internal, so only code in this assembly, here the multicaster,
        /// fires the public events. The null check skips the call when nothing is subscribed. The
        /// sender is this wrapper, not the native control.
        /// </summary>
        internal void RaiseOnAfterLabelEdit(object sender, _IgrListViewEvents_AfterLabelEditEvent e)
        {
            if (AfterLabelEdit != null)
                AfterLabelEdit(sender, e);
        }

        /// <summary>
        /// A handler may change e.cancel; the multicaster reads it back after this returns.
        /// </summary>
        internal void RaiseOnBeforeLabelEdit(object sender, _IgrListViewEvents_BeforeLabelEditEvent e)
        {
            if (BeforeLabelEdit != null)
                BeforeLabelEdit(sender, e);
        }

        internal void RaiseOnDblClick(object sender, EventArgs e)
        {
            if (DblClick != null)
                DblClick(sender, e);
        }

        internal void RaiseOnHeaderResize(object sender, EventArgs e)
        {
            if (HeaderResize != null)
                HeaderResize(sender, e);
        }

        internal void RaiseOnKeyDownEvent(object sender, _IgrListViewEvents_KeyDownEvent e)
        {
            if (KeyDownEvent != null)
                KeyDownEvent(sender, e);
        }

        internal void RaiseOnMouseUpEvent(object sender, _IgrListViewEvents_MouseUpEvent e)
        {
            if (MouseUpEvent != null)
                MouseUpEvent(sender, e);
        }

        /// <summary>
        /// A handler may replace e.data or change e.allowedEffects, and both go back to the
        /// control.
        /// </summary>
        internal void RaiseOnOLEStartDrag(object sender, _IgrListViewEvents_OLEStartDragEvent e)
        {
            if (OLEStartDrag != null)
                OLEStartDrag(sender, e);
        }

        /// <summary>
        /// Only e.defaultCursors set by a handler reaches the control; effect is not returned.
        /// </summary>
        internal void RaiseOnOLEGiveFeedback(object sender, _IgrListViewEvents_OLEGiveFeedbackEvent e)
        {
            if (OLEGiveFeedback != null)
                OLEGiveFeedback(sender, e);
        }

        internal void RaiseOnOLEDragDrop(object sender, _IgrListViewEvents_OLEDragDropEvent e)
        {
            if (OLEDragDrop != null)
                OLEDragDrop(sender, e);
        }

        internal void RaiseOnOLEDragOver(object sender, _IgrListViewEvents_OLEDragOverEvent e)
        {
            if (OLEDragOver != null)
                OLEDragOver(sender, e);
        }

        internal void RaiseOnOLECompleteDrag(object sender, _IgrListViewEvents_OLECompleteDragEvent e)
        {
            if (OLECompleteDrag != null)
                OLECompleteDrag(sender, e);
        }

        internal void RaiseOnMouseDownEvent(object sender, _IgrListViewEvents_MouseDownEvent e)
        {
            if (MouseDownEvent != null)
                MouseDownEvent(sender, e);
        }

        internal void RaiseOnContentsChanged(object sender, EventArgs e)
        {
            if (ContentsChanged != null)
                ContentsChanged(sender, e);
        }

        internal void RaiseOnMouseWheelEvent(object sender, _IgrListViewEvents_MouseWheelEventEvent e)
        {
            if (MouseWheelEvent != null)
                MouseWheelEvent(sender, e);
        }

        internal void RaiseOnKeyUpEvent(object sender, _IgrListViewEvents_KeyUpEvent e)
        {
            if (KeyUpEvent != null)
                KeyUpEvent(sender, e);
        }


        /// <summary>
        /// AxHost calls this once the native control exists, and the cast to IIgrListView is what
        /// enables every wrapper member. If GetOcx fails or returns an object without that
        /// interface, the exception is caught and ocx stays null. Members then throw
        /// InvalidActiveXStateException instead.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try {
                ocx = (IIgrListView)GetOcx();
            } catch (Exception) {
            }
        }
        #endregion
    }

    /// <summary>
    /// There is one delegate per event, and events without arguments take plain EventArgs.
    /// </summary>
    public delegate void _IgrListViewEvents_AfterLabelEditEventHandler(object sender, _IgrListViewEvents_AfterLabelEditEvent e);
    public delegate void _IgrListViewEvents_BeforeLabelEditEventHandler(object sender, _IgrListViewEvents_BeforeLabelEditEvent e);
    public delegate void _IgrListViewEvents_DblClickEventHandler(object sender, EventArgs e);
    public delegate void _IgrListViewEvents_HeaderResizeEventHandler(object sender, EventArgs e);
    public delegate void _IgrListViewEvents_KeyDownEventEventHandler(object sender, _IgrListViewEvents_KeyDownEvent e);
    public delegate void _IgrListViewEvents_MouseUpEventEventHandler(object sender, _IgrListViewEvents_MouseUpEvent e);
    public delegate void _IgrListViewEvents_OLEStartDragEventHandler(object sender, _IgrListViewEvents_OLEStartDragEvent e);
    public delegate void _IgrListViewEvents_OLEGiveFeedbackEventHandler(object sender, _IgrListViewEvents_OLEGiveFeedbackEvent e);
    public delegate void _IgrListViewEvents_OLEDragDropEventHandler(object sender, _IgrListViewEvents_OLEDragDropEvent e);
    public delegate void _IgrListViewEvents_OLEDragOverEventHandler(object sender, _IgrListViewEvents_OLEDragOverEvent e);
    public delegate void _IgrListViewEvents_OLECompleteDragEventHandler(object sender, _IgrListViewEvents_OLECompleteDragEvent e);
    public delegate void _IgrListViewEvents_MouseDownEventEventHandler(object sender, _IgrListViewEvents_MouseDownEvent e);
    public delegate void _IgrListViewEvents_ContentsChangedEventHandler(object sender, EventArgs e);
    public delegate void _IgrListViewEvents_MouseWheelEventEventHandler(object sender, _IgrListViewEvents_MouseWheelEventEvent e);
    public delegate void _IgrListViewEvents_KeyUpEventEventHandler(object sender, _IgrListViewEvents_KeyUpEvent e);

    /// <summary>
    /// Fields are public and writable. For arguments the control passes by ref, the multicaster
    /// copies them back after handlers run.
    /// </summary>
    public class _IgrListViewEvents_AfterLabelEditEvent
    {
        /// <summary>
        /// Typed as short to match the multicaster's ref short parameter, not as a bool.
        /// </summary>
        public short cancel;
        public string newstring;

        public _IgrListViewEvents_AfterLabelEditEvent(short cancel, string newstring)
        {
            this.cancel = cancel;
            this.newstring = newstring;
        }
    }

    public class _IgrListViewEvents_BeforeLabelEditEvent
    {
        public short cancel;

        public _IgrListViewEvents_BeforeLabelEditEvent(short cancel)
        {
            this.cancel = cancel;
        }
    }

    /// <summary>
    /// Both values arrive by value, so changes made by handlers do not reach the control.
    /// </summary>
    public class _IgrListViewEvents_KeyDownEvent
    {
        public short keyCode;
        public short shift;

        public _IgrListViewEvents_KeyDownEvent(short keyCode, short shift)
        {
            this.keyCode = keyCode;
            this.shift = shift;
        }
    }

    public class _IgrListViewEvents_MouseUpEvent
    {
        public short button;
        public short shift;

        public _IgrListViewEvents_MouseUpEvent(short button, short shift)
        {
            this.button = button;
            this.shift = shift;
        }
    }

    /// <summary>
    /// Both fields are copied back to the control's ref arguments after handlers run.
    /// </summary>
    public class _IgrListViewEvents_OLEStartDragEvent
    {
        public Valnovex.RAD2D.Interop.Components.SPTools.IgrDataObject412 data;
        public int allowedEffects;

        public _IgrListViewEvents_OLEStartDragEvent(Valnovex.RAD2D.Interop.Components.SPTools.IgrDataObject412 data, int allowedEffects)
        {
            this.data = data;
            this.allowedEffects = allowedEffects;
        }
    }

    /// <summary>
    /// Only defaultCursors is copied back. The control passes effect by value, so changing it has
    /// no effect outside the handler.
    /// </summary>
    public class _IgrListViewEvents_OLEGiveFeedbackEvent
    {
        public int effect;
        public bool defaultCursors;

        public _IgrListViewEvents_OLEGiveFeedbackEvent(int effect, bool defaultCursors)
        {
            this.effect = effect;
            this.defaultCursors = defaultCursors;
        }
    }

    /// <summary>
    /// data and effect are copied back, while shift is not.
    /// </summary>
    public class _IgrListViewEvents_OLEDragDropEvent
    {
        public Valnovex.RAD2D.Interop.Components.SPTools.IgrDataObject412 data;
        public int effect;
        public short shift;

        public _IgrListViewEvents_OLEDragDropEvent(Valnovex.RAD2D.Interop.Components.SPTools.IgrDataObject412 data, int effect, short shift)
        {
            this.data = data;
            this.effect = effect;
            this.shift = shift;
        }
    }

    public class _IgrListViewEvents_OLEDragOverEvent
    {
        public Valnovex.RAD2D.Interop.Components.SPTools.IgrDataObject412 data;
        public int effect;
        public short shift;

        public _IgrListViewEvents_OLEDragOverEvent(Valnovex.RAD2D.Interop.Components.SPTools.IgrDataObject412 data, int effect, short shift)
        {
            this.data = data;
            this.effect = effect;
            this.shift = shift;
        }
    }

    /// <summary>
    /// effect is copied back to the control.
    /// </summary>
    public class _IgrListViewEvents_OLECompleteDragEvent
    {
        public int effect;

        public _IgrListViewEvents_OLECompleteDragEvent(int effect)
        {
            this.effect = effect;
        }
    }

    public class _IgrListViewEvents_MouseDownEvent
    {
        public short button;
        public short shift;

        public _IgrListViewEvents_MouseDownEvent(short button, short shift)
        {
            this.button = button;
            this.shift = shift;
        }
    }

    /// <summary>
    /// Carries only the direction flag from the control; nothing is returned.
    /// </summary>
    public class _IgrListViewEvents_MouseWheelEventEvent
    {
        public bool up;

        public _IgrListViewEvents_MouseWheelEventEvent(bool up)
        {
            this.up = up;
        }
    }
    }
