/*
 * Wraps a hosted pop-up menu control so that Windows Forms code can call it and receive its
 * menu-selection event. AxigPopUpMenu creates the control from the class ID passed to its base
 * constructor and holds its interface in ocx once AttachInterfaces runs. Every property and method
 * first checks that ocx exists, then forwards the call. Short overloads use reflection and fill
 * trailing optional parameters with Missing.Value. Events go the other way: the control calls
 * AxigPopUpMenuEventMulticaster through a connection point, which wraps the command ID and raises
 * MenuSelected on the owning AxigPopUpMenu.
 */
namespace Valnovex.RAD2D.Interop.MacroControls.AxI2Mnuctl {
    
    using System;
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    using System.Windows.Forms;
    
    
    /// <summary>
    ///Represents the OLE container for the remote object and the local proxy for accessing it.
    ///<para>Classes descended from AxHost are not intended to be used by user code.</para>
    /// </summary>
    [ClsidAttribute("{483153bc-14bc-11d1-a3f7-08003643a402}")]
    [DefaultEvent("MenuSelected")]
    [DesignTimeVisible(true)]
    public class AxigPopUpMenu : AxHost {
        /// <summary>
        /// Interface to the running control; it stays null until AttachInterfaces succeeds, and
        /// every member below throws while it is null.
        /// </summary>
        private Valnovex.RAD2D.Interop.MacroControls.I2Mnuctl._DJPopUpMenu ocx;
        /// <summary>
        /// Sink object that the control calls back into; it is created in CreateSink and keeps a
        /// reference to this host.
        /// </summary>
        private AxigPopUpMenuEventMulticaster eventMulticaster;
        /// <summary>
        /// Handle on the connection point link; DetachSink uses it to disconnect the sink.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;
        /// <summary>
        /// Backing field for MenuSelected; it holds the combined handler list, and is null when
        /// nothing is subscribed.
        /// </summary>
        private _DJPopUpMenuEvents_MenuSelectedEventHandler _DJPopUpMenuEvents_MenuSelectedEventEvent;
        
        /// <summary>
        /// AxHost creates the control from the class ID string passed to the base constructor; the
        /// same ID appears in the ClsidAttribute above.
        /// </summary>
        public AxigPopUpMenu() : 
                base("483153bc-14bc-11d1-a3f7-08003643a402") {
            // Registers AboutBox so that the host's About action reaches the control's own about
            // dialog through ocx.
            this.SetAboutBoxDelegate(new System.Windows.Forms.AxHost.AboutBoxDelegate(this.AboutBox));
        }

        /// <summary>
        /// The dispatch ID ties this property to the control's member. Hidden serialization keeps
        /// the designer from writing it into form setup code, where the setter would throw before
        /// the control exists.
        /// </summary>
        [DispIdAttribute(1)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string resourceFile {
            get {
                // Reading or writing before the control is attached throws
                // InvalidActiveXStateException, naming the member and the kind of access, rather
                // than a null reference error.
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("resourceFile", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.resourceFile;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("resourceFile", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.resourceFile = value;
            }
        }
        
        /// <summary>
        /// Forwards a flag both ways to the control; this wrapper keeps no copy of its own, so each
        /// read goes to the control.
        /// </summary>
        [DispIdAttribute(2)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsResourceAttached {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("IsResourceAttached", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.IsResourceAttached;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("IsResourceAttached", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.IsResourceAttached = value;
            }
        }
        
        /// <summary>
        /// Read and written directly on the control. This class never reads it when MenuSelected
        /// fires; handlers get the command ID from the event object instead.
        /// </summary>
        [DispIdAttribute(3)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int SelectedMenuItemID {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("SelectedMenuItemID", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.SelectedMenuItemID;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("SelectedMenuItemID", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.SelectedMenuItemID = value;
            }
        }
        
        /// <summary>
        /// Passes an integer menu value through unchanged in both directions; the wrapper does not
        /// check its range.
        /// </summary>
        [DispIdAttribute(4)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int ActiveMenu {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ActiveMenu", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ActiveMenu;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ActiveMenu", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ActiveMenu = value;
            }
        }
        
        /// <summary>
        /// Subscriptions change the backing field without a lock, so adding or removing a handler
        /// from another thread cannot lose a concurrent change.
        /// </summary>
        public event _DJPopUpMenuEvents_MenuSelectedEventHandler MenuSelected {
            add {
                _DJPopUpMenuEvents_MenuSelectedEventHandler handler = this._DJPopUpMenuEvents_MenuSelectedEventEvent;
                _DJPopUpMenuEvents_MenuSelectedEventHandler prevHandler;
                // Retries until the field is swapped from the exact value that was read; if
                // another thread changed it in between, the loop starts again from the value it
                // found.
                do {
                    prevHandler = handler;
                    // Combine with a null list returns the new handler alone. For example, with no
                    // subscribers, adding h gives h, and then adding h2 gives the list h, h2.
                    _DJPopUpMenuEvents_MenuSelectedEventHandler newHandler = ((_DJPopUpMenuEvents_MenuSelectedEventHandler)(System.Delegate.Combine(prevHandler, value)));
                    // CompareExchange stores newHandler only if the field still equals
                    // prevHandler, and always returns the value it found there; the loop compares
                    // that value to see whether the store happened.
                    handler = System.Threading.Interlocked.CompareExchange<_DJPopUpMenuEvents_MenuSelectedEventHandler>(ref this._DJPopUpMenuEvents_MenuSelectedEventEvent, newHandler, prevHandler);
                } 
                while ((handler != prevHandler));
            }
            remove {
                _DJPopUpMenuEvents_MenuSelectedEventHandler handler = this._DJPopUpMenuEvents_MenuSelectedEventEvent;
                _DJPopUpMenuEvents_MenuSelectedEventHandler prevHandler;
                do {
                    prevHandler = handler;
                    // Remove returns the list unchanged when value is not in it, and returns null
                    // when the last handler is removed, which makes RaiseOnMenuSelected do
                    // nothing.
                    _DJPopUpMenuEvents_MenuSelectedEventHandler newHandler = ((_DJPopUpMenuEvents_MenuSelectedEventHandler)(System.Delegate.Remove(prevHandler, value)));
                    handler = System.Threading.Interlocked.CompareExchange<_DJPopUpMenuEvents_MenuSelectedEventHandler>(ref this._DJPopUpMenuEvents_MenuSelectedEventEvent, newHandler, prevHandler);
                } 
                while ((handler != prevHandler));
            }
        }
        
        /// <summary>
        /// Returns the item count that the control reports; the wrapper does not check or cache it.
        /// </summary>
        public virtual int GetMenuItemCount() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetMenuItemCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetMenuItemCount();
        }
        
        /// <summary>
        /// Forwards the request to release the resource file; it returns nothing, so success can
        /// only be seen through the control's other members, such as IsResourceAttached.
        /// </summary>
        public virtual void FreeResourceFile() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("FreeResourceFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.FreeResourceFile();
        }
        
        /// <summary>
        /// Returns the menu count straight from the control, for use with GetMenuAtIndex or with
        /// the first/next traversal below.
        /// </summary>
        public virtual int GetMenuCount() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetMenuCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetMenuCount();
        }
        
        /// <summary>
        /// Passes position and flags unchanged and returns the control's boolean result.
        /// </summary>
        public virtual bool DeleteMenu(int nPosition, int nFlags) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("DeleteMenu", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.DeleteMenu(nPosition, nFlags);
        }
        
        /// <summary>
        /// Forwards the menu value and returns the control's integer result without reading it.
        /// </summary>
        public virtual int DeletePopUpMenu(int menu) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("DeletePopUpMenu", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.DeletePopUpMenu(menu);
        }
        
        /// <summary>
        /// Both arguments go to the control unchanged; the integer it returns is passed back as is.
        /// </summary>
        public virtual int EnableMenuItem(int nIDEnableItem, int nEnable) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("EnableMenuItem", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.EnableMenuItem(nIDEnableItem, nEnable);
        }
        
        /// <summary>
        /// Overload without newItem: it calls the interface method by reflection so that the fifth
        /// argument can be left out.
        /// </summary>
        public virtual bool InsertMenu(int nPosition, int nFlags, int nIDNewItem, int stringID) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("InsertMenu", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Missing.Value in the last slot marks the optional newItem argument as not supplied,
            // so the control uses its own default. For example, InsertMenu(0, f, 7, 3) sends {0,
            // f, 7, 3, Missing}.
            object[] InsertMenuParams = new object[] {
                    nPosition,
                    nFlags,
                    nIDNewItem,
                    stringID,
                    System.Reflection.Missing.Value};
            System.Type ctl_InsertMenu_type = typeof(Valnovex.RAD2D.Interop.MacroControls.I2Mnuctl._DJPopUpMenu);
            // The method is looked up by name on the interface type on every call, and Invoke runs
            // it against the current ocx instance.
            System.Reflection.MethodInfo ctl_InsertMenu_invoker = ctl_InsertMenu_type.GetMethod("InsertMenu");
            // Invoke returns a boxed value, which is unboxed to the return type here.
            return ((bool)(ctl_InsertMenu_invoker.Invoke(this.ocx, InsertMenuParams)));
        }
        
        /// <summary>
        /// Full overload: newItem is passed as an object, so the caller picks what the control
        /// receives in that position.
        /// </summary>
        public virtual bool InsertMenu(int nPosition, int nFlags, int nIDNewItem, int stringID, object newItem) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("InsertMenu", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.InsertMenu(nPosition, nFlags, nIDNewItem, stringID, newItem);
        }
        
        /// <summary>
        /// Same reflection pattern as the short InsertMenu; only newItem is left as Missing.Value.
        /// </summary>
        public virtual bool AppendMenu(int nFlags, int nIDNewItem, int stringID) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("AppendMenu", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Order must match the interface: flags, ID, string ID, then the omitted newItem.
            object[] AppendMenuParams = new object[] {
                    nFlags,
                    nIDNewItem,
                    stringID,
                    System.Reflection.Missing.Value};
            System.Type ctl_AppendMenu_type = typeof(Valnovex.RAD2D.Interop.MacroControls.I2Mnuctl._DJPopUpMenu);
            System.Reflection.MethodInfo ctl_AppendMenu_invoker = ctl_AppendMenu_type.GetMethod("AppendMenu");
            return ((bool)(ctl_AppendMenu_invoker.Invoke(this.ocx, AppendMenuParams)));
        }
        
        /// <summary>
        /// Forwards all four arguments directly; newItem goes through as given, with no conversion
        /// in this wrapper.
        /// </summary>
        public virtual bool AppendMenu(int nFlags, int nIDNewItem, int stringID, object newItem) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("AppendMenu", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.AppendMenu(nFlags, nIDNewItem, stringID, newItem);
        }
        
        /// <summary>
        /// Leaves both coordinates unsupplied. For example, ShowPopUpMenuFromRsc(2, f) sends {2, f,
        /// Missing, Missing}, so the control picks the position itself.
        /// </summary>
        public virtual int ShowPopUpMenuFromRsc(int nMenuPos, int nFlags) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ShowPopUpMenuFromRsc", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] ShowPopUpMenuFromRscParams = new object[] {
                    nMenuPos,
                    nFlags,
                    System.Reflection.Missing.Value,
                    System.Reflection.Missing.Value};
            System.Type ctl_ShowPopUpMenuFromRsc_type = typeof(Valnovex.RAD2D.Interop.MacroControls.I2Mnuctl._DJPopUpMenu);
            System.Reflection.MethodInfo ctl_ShowPopUpMenuFromRsc_invoker = ctl_ShowPopUpMenuFromRsc_type.GetMethod("ShowPopUpMenuFromRsc");
            return ((int)(ctl_ShowPopUpMenuFromRsc_invoker.Invoke(this.ocx, ShowPopUpMenuFromRscParams)));
        }
        
        /// <summary>
        /// Coordinates are typed object, so the caller can pass any value the control accepts for x
        /// and y.
        /// </summary>
        public virtual int ShowPopUpMenuFromRsc(int nMenuPos, int nFlags, object x, object y) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ShowPopUpMenuFromRsc", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ShowPopUpMenuFromRsc(nMenuPos, nFlags, x, y);
        }
        
        /// <summary>
        /// Coordinate-free form: the array holds the flags followed by two Missing.Value entries
        /// for x and y.
        /// </summary>
        public virtual int ShowPopUpMenu(int nFlags) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ShowPopUpMenu", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] ShowPopUpMenuParams = new object[] {
                    nFlags,
                    System.Reflection.Missing.Value,
                    System.Reflection.Missing.Value};
            System.Type ctl_ShowPopUpMenu_type = typeof(Valnovex.RAD2D.Interop.MacroControls.I2Mnuctl._DJPopUpMenu);
            System.Reflection.MethodInfo ctl_ShowPopUpMenu_invoker = ctl_ShowPopUpMenu_type.GetMethod("ShowPopUpMenu");
            return ((int)(ctl_ShowPopUpMenu_invoker.Invoke(this.ocx, ShowPopUpMenuParams)));
        }
        
        /// <summary>
        /// Forwards flags and both coordinates; the returned integer is whatever the control
        /// produces.
        /// </summary>
        public virtual int ShowPopUpMenu(int nFlags, object x, object y) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ShowPopUpMenu", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ShowPopUpMenu(nFlags, x, y);
        }
        
        /// <summary>
        /// Three trailing arguments are omitted here (menuName, x and y), so the array has five
        /// slots, three of them Missing.Value.
        /// </summary>
        public virtual int ShowPopUpMenuByNameFromRsc(int stringID, int nFlags) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ShowPopUpMenuByNameFromRsc", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] ShowPopUpMenuByNameFromRscParams = new object[] {
                    stringID,
                    nFlags,
                    System.Reflection.Missing.Value,
                    System.Reflection.Missing.Value,
                    System.Reflection.Missing.Value};
            System.Type ctl_ShowPopUpMenuByNameFromRsc_type = typeof(Valnovex.RAD2D.Interop.MacroControls.I2Mnuctl._DJPopUpMenu);
            System.Reflection.MethodInfo ctl_ShowPopUpMenuByNameFromRsc_invoker = ctl_ShowPopUpMenuByNameFromRsc_type.GetMethod("ShowPopUpMenuByNameFromRsc");
            return ((int)(ctl_ShowPopUpMenuByNameFromRsc_invoker.Invoke(this.ocx, ShowPopUpMenuByNameFromRscParams)));
        }
        
        /// <summary>
        /// Full form taking a menu name and coordinates as objects; all five arguments go straight
        /// to the control.
        /// </summary>
        public virtual int ShowPopUpMenuByNameFromRsc(int stringID, int nFlags, object menuName, object x, object y) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ShowPopUpMenuByNameFromRsc", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ShowPopUpMenuByNameFromRsc(stringID, nFlags, menuName, x, y);
        }
        
        /// <summary>
        /// Leaves menuCaption unsupplied through Missing.Value and returns the control's integer
        /// result.
        /// </summary>
        public virtual int CreatePopUpMenu(int nMenuID) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("CreatePopUpMenu", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] CreatePopUpMenuParams = new object[] {
                    nMenuID,
                    System.Reflection.Missing.Value};
            System.Type ctl_CreatePopUpMenu_type = typeof(Valnovex.RAD2D.Interop.MacroControls.I2Mnuctl._DJPopUpMenu);
            System.Reflection.MethodInfo ctl_CreatePopUpMenu_invoker = ctl_CreatePopUpMenu_type.GetMethod("CreatePopUpMenu");
            return ((int)(ctl_CreatePopUpMenu_invoker.Invoke(this.ocx, CreatePopUpMenuParams)));
        }
        
        /// <summary>
        /// Passes an explicit caption object along with the ID.
        /// </summary>
        public virtual int CreatePopUpMenu(int nMenuID, object menuCaption) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("CreatePopUpMenu", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.CreatePopUpMenu(nMenuID, menuCaption);
        }
        
        /// <summary>
        /// Looks up by ID on the control and returns its integer result unchanged.
        /// </summary>
        public virtual int GetMenuByMenuId(int menuID) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetMenuByMenuId", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetMenuByMenuId(menuID);
        }
        
        /// <summary>
        /// Omits only menuCaption; the other three integers are passed in interface order.
        /// </summary>
        public virtual int GetMenuFromRsc(int nMenuPos, int nFlags, int stringID) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetMenuFromRsc", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] GetMenuFromRscParams = new object[] {
                    nMenuPos,
                    nFlags,
                    stringID,
                    System.Reflection.Missing.Value};
            System.Type ctl_GetMenuFromRsc_type = typeof(Valnovex.RAD2D.Interop.MacroControls.I2Mnuctl._DJPopUpMenu);
            System.Reflection.MethodInfo ctl_GetMenuFromRsc_invoker = ctl_GetMenuFromRsc_type.GetMethod("GetMenuFromRsc");
            return ((int)(ctl_GetMenuFromRsc_invoker.Invoke(this.ocx, GetMenuFromRscParams)));
        }
        
        /// <summary>
        /// Caption-supplying overload, forwarded directly.
        /// </summary>
        public virtual int GetMenuFromRsc(int nMenuPos, int nFlags, int stringID, object menuCaption) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetMenuFromRsc", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetMenuFromRsc(nMenuPos, nFlags, stringID, menuCaption);
        }
        
        /// <summary>
        /// Same shape as GetMenuFromRsc: three integers plus an omitted caption sent through
        /// reflection.
        /// </summary>
        public virtual int GetMenu(int nMenuPos, int nFlags, int stringID) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetMenu", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] GetMenuParams = new object[] {
                    nMenuPos,
                    nFlags,
                    stringID,
                    System.Reflection.Missing.Value};
            System.Type ctl_GetMenu_type = typeof(Valnovex.RAD2D.Interop.MacroControls.I2Mnuctl._DJPopUpMenu);
            System.Reflection.MethodInfo ctl_GetMenu_invoker = ctl_GetMenu_type.GetMethod("GetMenu");
            return ((int)(ctl_GetMenu_invoker.Invoke(this.ocx, GetMenuParams)));
        }
        
        /// <summary>
        /// Forwards the caption along with the three integers and returns the control's value.
        /// </summary>
        public virtual int GetMenu(int nMenuPos, int nFlags, int stringID, object menuCaption) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetMenu", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetMenu(nMenuPos, nFlags, stringID, menuCaption);
        }
        
        /// <summary>
        /// One call that asks the control to drop every pop-up menu; its integer result is returned
        /// unread.
        /// </summary>
        public virtual int DeleteAllPopUpMenus() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("DeleteAllPopUpMenus", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.DeleteAllPopUpMenus();
        }
        
        /// <summary>
        /// Position and flags go through unchanged; returns the control's boolean.
        /// </summary>
        public virtual bool RemoveMenu(int nPosition, int nFlags) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("RemoveMenu", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.RemoveMenu(nPosition, nFlags);
        }
        
        /// <summary>
        /// Passes an item position and returns the ID the control reports for it.
        /// </summary>
        public virtual int GetMenuItemID(int nPos) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetMenuItemID", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetMenuItemID(nPos);
        }
        
        /// <summary>
        /// Returns the string from the control as is; the wrapper adds no null or empty handling.
        /// </summary>
        public virtual string GetMenuString(int nIDItem, int nFlags) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetMenuString", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetMenuString(nIDItem, nFlags);
        }
        
        /// <summary>
        /// Caption omitted through Missing.Value; the position comes from the control.
        /// </summary>
        public virtual int GetMenuItemPosition(int nIDItem, int nFlags, int stringID) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetMenuItemPosition", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] GetMenuItemPositionParams = new object[] {
                    nIDItem,
                    nFlags,
                    stringID,
                    System.Reflection.Missing.Value};
            System.Type ctl_GetMenuItemPosition_type = typeof(Valnovex.RAD2D.Interop.MacroControls.I2Mnuctl._DJPopUpMenu);
            System.Reflection.MethodInfo ctl_GetMenuItemPosition_invoker = ctl_GetMenuItemPosition_type.GetMethod("GetMenuItemPosition");
            return ((int)(ctl_GetMenuItemPosition_invoker.Invoke(this.ocx, GetMenuItemPositionParams)));
        }
        
        /// <summary>
        /// Direct form that includes the caption argument.
        /// </summary>
        public virtual int GetMenuItemPosition(int nIDItem, int nFlags, int stringID, object menuCaption) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetMenuItemPosition", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetMenuItemPosition(nIDItem, nFlags, stringID, menuCaption);
        }
        
        /// <summary>
        /// Asks the control for the text behind a string ID and returns it unchanged.
        /// </summary>
        public virtual string LoadStringResource(int stringID) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("LoadStringResource", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.LoadStringResource(stringID);
        }
        
        /// <summary>
        /// The third argument is passed as one integer whatever it holds; the caption is left as
        /// Missing.Value.
        /// </summary>
        public virtual int LoadMenu(int nMenuResourceID, int nFlags, int nPosOrStringId) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("LoadMenu", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Order: resource ID, flags, position-or-string value, then the omitted caption.
            object[] LoadMenuParams = new object[] {
                    nMenuResourceID,
                    nFlags,
                    nPosOrStringId,
                    System.Reflection.Missing.Value};
            System.Type ctl_LoadMenu_type = typeof(Valnovex.RAD2D.Interop.MacroControls.I2Mnuctl._DJPopUpMenu);
            System.Reflection.MethodInfo ctl_LoadMenu_invoker = ctl_LoadMenu_type.GetMethod("LoadMenu");
            return ((int)(ctl_LoadMenu_invoker.Invoke(this.ocx, LoadMenuParams)));
        }
        
        /// <summary>
        /// Forwards all four arguments, caption included.
        /// </summary>
        public virtual int LoadMenu(int nMenuResourceID, int nFlags, int nPosOrStringId, object menuCaption) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("LoadMenu", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.LoadMenu(nMenuResourceID, nFlags, nPosOrStringId, menuCaption);
        }
        
        /// <summary>
        /// The path is typed object and handed to the control without conversion; its integer
        /// result is returned.
        /// </summary>
        public virtual int OpenResourceFile(object pFilePath) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("OpenResourceFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.OpenResourceFile(pFilePath);
        }
        
        /// <summary>
        /// Starting point for walking menus with GetNextMenu; the value is whatever the control
        /// returns.
        /// </summary>
        public virtual int GetFirstMenu() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetFirstMenu", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetFirstMenu();
        }
        
        /// <summary>
        /// Takes a menu value, usually one from GetFirstMenu or an earlier call, and returns the
        /// control's next value.
        /// </summary>
        public virtual int GetNextMenu(int menu) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetNextMenu", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetNextMenu(menu);
        }
        
        /// <summary>
        /// Returns the caption string that the control reports for the given menu.
        /// </summary>
        public virtual string GetPopUpMenuCaption(int menu) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetPopUpMenuCaption", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetPopUpMenuCaption(menu);
        }
        
        /// <summary>
        /// Counterpart of GetNextMenu, for walking backward from a menu returned by GetLastMenu.
        /// </summary>
        public virtual int GetPrevMenu(int menu) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetPrevMenu", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetPrevMenu(menu);
        }
        
        /// <summary>
        /// Index-based access; valid indexes come from GetMenuCount, and the wrapper does not check
        /// bounds.
        /// </summary>
        public virtual int GetMenuAtIndex(int index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetMenuAtIndex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetMenuAtIndex(index);
        }
        
        /// <summary>
        /// Returns the control's last-menu value, the usual start for walking backward with
        /// GetPrevMenu.
        /// </summary>
        public virtual int GetLastMenu() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetLastMenu", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetLastMenu();
        }
        
        /// <summary>
        /// Both integers are passed unchanged, and the control's integer result is returned.
        /// </summary>
        public virtual int CheckMenuItem(int nIDCheckItem, int nCheck) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("CheckMenuItem", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.CheckMenuItem(nIDCheckItem, nCheck);
        }
        
        /// <summary>
        /// Returns the state integer that the control reports for the ID and flags.
        /// </summary>
        public virtual int GetMenuState(int nID, int nFlags) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetMenuState", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetMenuState(nID, nFlags);
        }
        
        /// <summary>
        ///Forwards the AboutBox method call to ocx
        /// </summary>
        public virtual void AboutBox() {
            // Same null guard as the other members, so the About action also throws until the
            // control is attached.
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("AboutBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AboutBox();
        }
        
        /// <summary>
        /// Links the sink to the control's event interface so that menu selections reach
        /// MenuSelected.
        /// </summary>
        protected override void CreateSink() {
            // Create the sink object to handle events from the control.
            try {
                // The sink keeps a back-reference to this host so that it can call
                // RaiseOnMenuSelected.
                this.eventMulticaster = new AxigPopUpMenuEventMulticaster(this);
                // Connects the sink through the connection point for the event interface. If this
                // throws, the catch below discards the error and no MenuSelected events are
                // delivered.
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(Valnovex.RAD2D.Interop.MacroControls.I2Mnuctl._DJPopUpMenuEvents));
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// Breaks the connection point link made in CreateSink; any exception from Disconnect is
        /// discarded so that teardown continues.
        /// </summary>
        protected override void DetachSink() {
            try {
                this.cookie.Disconnect();
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// Takes the control's interface from GetOcx. Every member above needs this to succeed;
        /// otherwise they all throw InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces() {
            try {
                // If the cast or GetOcx throws, the exception is discarded and ocx keeps its
                // previous value.
                this.ocx = ((Valnovex.RAD2D.Interop.MacroControls.I2Mnuctl._DJPopUpMenu)(this.GetOcx()));
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// Called by the sink for each selection; the sender the sink passes is this host, not the
        /// control.
        /// </summary>
        internal void RaiseOnMenuSelected(object sender, _DJPopUpMenuEvents_MenuSelectedEvent e) {
            // With no subscribers the field is null and the event is skipped.
            if ((this._DJPopUpMenuEvents_MenuSelectedEventEvent != null)) {
                this._DJPopUpMenuEvents_MenuSelectedEventEvent(sender, e);
            }
        }
    }

    
    /// <summary>
    /// Event data for MenuSelected, carrying the command ID that the control reported.
    /// </summary>
    public class _DJPopUpMenuEvents_MenuSelectedEvent {
        
        /// <summary>
        /// Public field set once in the constructor; handlers read it to learn which command was
        /// picked.
        /// </summary>
        public int cmdId;
        
        /// <summary>
        /// Stores the ID exactly as received from the sink.
        /// </summary>
        public _DJPopUpMenuEvents_MenuSelectedEvent(int cmdId) {
            this.cmdId = cmdId;
        }
    }

    /// <summary>
    /// Handler signature for MenuSelected: the sender is the hosting AxigPopUpMenu, and e carries
    /// cmdId.
    /// </summary>
    public delegate void _DJPopUpMenuEvents_MenuSelectedEventHandler(object sender, _DJPopUpMenuEvents_MenuSelectedEvent e);

    /// <summary>
    ///This class contains the event sink implementation for the contained Active X Control.
    ///It is responsible for routing Active X Events from the Active X Control to the <see cref='Valnovex.RAD2D.Interop.MacroControls.AxI2Mnuctl.AxigPopUpMenu'/>.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxigPopUpMenuEventMulticaster : Valnovex.RAD2D.Interop.MacroControls.I2Mnuctl._DJPopUpMenuEvents 
    {
        /// <summary>
        /// Host that receives the forwarded events; it is set once in the constructor.
        /// </summary>
        private AxigPopUpMenu parent;
        
        /// <summary>
        /// Created by CreateSink with the host passed in, before the connection point is attached.
        /// </summary>
        public AxigPopUpMenuEventMulticaster(AxigPopUpMenu parent) {
            this.parent = parent;
        }
        
        /// <summary>
        /// Entry point that the control calls through the connection point when a command is
        /// chosen.
        /// </summary>
        public virtual void MenuSelected(int cmdId) {
            _DJPopUpMenuEvents_MenuSelectedEvent e = new _DJPopUpMenuEvents_MenuSelectedEvent(cmdId);
            // Wraps the ID in event data and raises it on the host, passing the host as sender so
            // that handlers see the wrapper, not the sink.
            this.parent.RaiseOnMenuSelected(this.parent, e);
        }
    }
}
