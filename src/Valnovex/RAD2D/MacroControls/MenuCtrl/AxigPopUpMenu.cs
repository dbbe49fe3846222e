/*
 * Hosts a popup-menu ActiveX control in Windows Forms and forwards each wrapper property and
 * method to the control's _DJPopUpMenu interface. AxHost drives the setup. AttachInterfaces stores
 * that interface in ocx, CreateSink connects an event sink to the control, and DetachSink
 * disconnects it. Until ocx is set, every member throws InvalidActiveXStateException instead of
 * calling into the control. Overloads that leave out trailing optional arguments call the
 * interface through reflection and pass Missing.Value in their place. When the control reports a
 * picked command, AxigPopUpMenuEventMulticaster wraps the id in MenuSelectedEventArgs and raises
 * MenuSelected on the wrapper.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Valnovex.RAD2D.Interop.MacroControls.I2Mnuctl;

namespace Valnovex.RAD2D.MacroControls.MenuCtrl
{
    /// <summary>
    /// Event delegate MenuSelected.
    /// </summary>
    public delegate void MenuSelectedEventHandler(object sender,MenuSelectedEventArgs e);

    /// <summary>
    /// MenuSelected event arguments.
    /// </summary>
    public class MenuSelectedEventArgs
    {
        /// <summary>
        /// Carries the command id exactly as the control reported it. The constructor sets the
        /// public field once, and MenuSelected handlers read it.
        /// </summary>
        public int cmdId; public MenuSelectedEventArgs(int cmdId) {this.cmdId = cmdId;}
    }

    /// <summary>
    /// Wrapper class for the PopUpMenu ActiveX control.
    /// </summary>
    [DefaultEvent("MenuSelected"),System.ComponentModel.DesignTimeVisible(true),AxHost.ClsidAttribute("{483153bc-14bc-11d1-a3f7-08003643a402}"),System.ComponentModel.Browsable(false),EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class AxigPopUpMenu : System.Windows.Forms.AxHost
    {
        /// <summary>
        /// Interface of the hosted control, assigned in AttachInterfaces. It is null until then,
        /// and it stays null if the cast there fails. Every property and method below checks it
        /// first and throws InvalidActiveXStateException, naming itself and the kind of access,
        /// rather than dereferencing null.
        /// </summary>
        private _DJPopUpMenu ocx = null;
        /// <summary>
        /// Sink that receives the control's events and forwards them to this wrapper. It is created
        /// in CreateSink before the connection is made, because the connection needs the sink
        /// object.
        /// </summary>
        AxigPopUpMenuEventMulticaster eventMulticaster;
        /// <summary>
        /// Connection made when the sink is advised on the control, which DetachSink later uses to
        /// disconnect. It stays null if CreateSink failed before or during the connection.
        /// </summary>
        System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        
        /// <summary>
        /// Initializes a new instance of the AxigPopUpMenu class.
        /// </summary>
        public AxigPopUpMenu() : base("483153bc-14bc-11d1-a3f7-08003643a402")
        {
            // The base constructor gets the same CLSID string as the ClsidAttribute on the class,
            // so the two must change together. Registering AboutBox lets AxHost offer the
            // control's About box. Like every other member, AboutBox throws if the control is not
            // attached yet.
            SetAboutBoxDelegate(new AboutBoxDelegate(this.AboutBox));
        }
        
        /// <summary>
        /// resourceFile.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),DispId(1)]
        public virtual string resourceFile 
        {
            // Hidden serialization keeps the designer from writing this value into form
            // initialization code, so it must be set in code once the control exists. Reading or
            // writing it earlier throws from the null check. The value is never cached here: each
            // get asks the control again.
            get 
            {
                if (ocx == null)
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("resourceFile",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.resourceFile;
            }
            set 
            {
                if (ocx == null)
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("resourceFile",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.resourceFile = value;
            }
        }
        
        /// <summary>
        /// IsResourceAttached.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),DispId(2)]
        public virtual bool IsResourceAttached 
        {
            // Both accessors pass straight through to the control. What setting this flag does to
            // the attached resource is decided inside the control, not by the wrapper.
            get 
            {
                if (ocx == null)
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsResourceAttached",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.IsResourceAttached;
            }
            set 
            {
                if (ocx == null)
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsResourceAttached",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.IsResourceAttached = value;
            }
        }
        
        /// <summary>
        /// SelectedMenuItemID.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),DispId(3)]
        public virtual int SelectedMenuItemID 
        {
            // Read live from the control on every access. A value read inside a MenuSelected
            // handler reflects the control's state at that moment, not a copy taken earlier.
            get 
            {
                if (ocx == null)
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SelectedMenuItemID",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.SelectedMenuItemID;
            }
            set 
            {
                if (ocx == null)
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SelectedMenuItemID",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.SelectedMenuItemID = value;
            }
        }
        
        /// <summary>
        /// ActiveMenu.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),DispId(4)]
        public virtual int ActiveMenu 
        {
            // Forwarded like the other properties. DispId 4 must match the dispatch id the control
            // uses for this property.
            get 
            {
                if (ocx == null)
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ActiveMenu",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.ActiveMenu;
            }
            set 
            {
                if (ocx == null)
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ActiveMenu",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.ActiveMenu = value;
            }
        }
        
        /// <summary>
        /// MenuSelected event.
        /// </summary>
        public event MenuSelectedEventHandler MenuSelected;

        /// <summary>
        /// Calls the corresponding method of the control.
        /// </summary>
        public virtual string LoadStringResource(int stringID)
        {
            // Returns the control's string for stringID unchanged. The null check runs before any
            // COM call, so a detached wrapper never reaches the control.
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LoadStringResource",System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.LoadStringResource(stringID);
        }

        /// <summary>
        /// Calls the corresponding method of the control.
        /// </summary>
        protected virtual int LoadMenu(int nMenuResourceID, int nFlags, int nPosOrStringId)
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LoadMenu",System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // The interface's LoadMenu takes four parameters, and this overload fills the fourth
            // with Missing.Value. The COM call then sees that argument as omitted and the control
            // applies its own default. The array length must equal the interface method's
            // parameter count, or Invoke throws TargetParameterCountException.
            object[] _p = new object[4];
            _p[0] = nMenuResourceID;
            _p[1] = nFlags;
            _p[2] = nPosOrStringId;
            _p[3] = Missing.Value;
            System.Type _t = typeof(_DJPopUpMenu);
            // The lookup is by name only. It resolves while _DJPopUpMenu declares a single method
            // with this name; a second overload on the interface would make GetMethod throw
            // AmbiguousMatchException.
            System.Reflection.MethodInfo _m = _t.GetMethod("LoadMenu");
            // Invoke returns the int boxed as object and the cast unboxes it. An exception raised
            // by the control reaches the caller wrapped in TargetInvocationException, unlike the
            // direct overload, where it surfaces unwrapped.
            return (int)_m.Invoke(ocx,_p);
        }

        /// <summary>
        /// Calls the corresponding method of the control.
        /// </summary>
        protected virtual int LoadMenu(int nMenuResourceID, int nFlags, int nPosOrStringId, object menuCaption)
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LoadMenu",System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // The direct call hands menuCaption through as object. Callers can pass a string, or
            // Missing.Value to get the same effect as the shorter overload.
            return ocx.LoadMenu(nMenuResourceID, nFlags, nPosOrStringId, menuCaption);
        }

        /// <summary>
        /// Calls the corresponding method of the control.
        /// </summary>
        protected virtual int OpenResourceFile(object pFilePath)
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("OpenResourceFile",System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // The path travels as object and is not checked or converted here. The int result
            // comes straight from the control.
            return ocx.OpenResourceFile(pFilePath);
        }

        /// <summary>
        /// Calls the corresponding method of the control.
        /// </summary>
        public virtual int GetFirstMenu()
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetFirstMenu",System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // Returns whatever menu value the control considers first. The result is not
            // interpreted or validated by the wrapper.
            return ocx.GetFirstMenu();
        }

        /// <summary>
        /// Calls the corresponding method of the control.
        /// </summary>
        public virtual int GetNextMenu(int menu)
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetNextMenu",System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // The menu argument is passed through untouched. What the control returns past the
            // last menu is decided inside the control.
            return ocx.GetNextMenu(menu);
        }

        /// <summary>
        /// Calls the corresponding method of the control.
        /// </summary>
        public virtual string GetPopUpMenuCaption(int menu)
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetPopUpMenuCaption",System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // The caption string is returned as the control produced it for the given menu value.
            return ocx.GetPopUpMenuCaption(menu);
        }

        /// <summary>
        /// Calls the corresponding method of the control.
        /// </summary>
        public virtual int GetPrevMenu(int menu)
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetPrevMenu",System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // Mirror of GetNextMenu, stepping backwards. The menu value is forwarded without any
            // range check.
            return ocx.GetPrevMenu(menu);
        }

        /// <summary>
        /// Calls the corresponding method of the control.
        /// </summary>
        public virtual int GetMenuAtIndex(int index)
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetMenuAtIndex",System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // No bounds check on index here. Out-of-range handling belongs to the control.
            return ocx.GetMenuAtIndex(index);
        }

        /// <summary>
        /// Calls the corresponding method of the control.
        /// </summary>
        public virtual int GetLastMenu()
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetLastMenu",System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // Counterpart of GetFirstMenu, forwarded with no arguments.
            return ocx.GetLastMenu();
        }

        /// <summary>
        /// Calls the corresponding method of the control.
        /// </summary>
        protected virtual int CheckMenuItem(int nIDCheckItem, int nCheck)
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CheckMenuItem",System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // Protected, like the other flag-taking calls, so subclasses decide which nCheck
            // values to expose. The int result is the control's own.
            return ocx.CheckMenuItem(nIDCheckItem, nCheck);
        }

        /// <summary>
        /// Calls the corresponding method of the control.
        /// </summary>
        protected virtual int GetMenuState(int nID, int nFlags)
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetMenuState",System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // nID and nFlags are forwarded together. How nFlags selects the meaning of nID is left
            // to the control.
            return ocx.GetMenuState(nID, nFlags);
        }

        /// <summary>
        /// Displays the control's About box.
        /// </summary>
        public virtual void AboutBox()
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AboutBox",System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // Also invoked through the delegate registered in the constructor, so both paths share
            // this null check.
            ocx.AboutBox();
        }

        /// <summary>
        /// Calls the corresponding method of the control.
        /// </summary>
        public virtual int GetMenuItemCount()
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetMenuItemCount",System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // Forwarded count, recomputed by the control on each call rather than cached by the
            // wrapper.
            return ocx.GetMenuItemCount();
        }

        /// <summary>
        /// Calls the corresponding method of the control.
        /// </summary>
        public virtual void FreeResourceFile()
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FreeResourceFile",System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // Forwarded with no result. resourceFile and IsResourceAttached must be re-read from
            // the control afterwards to see its new state.
            ocx.FreeResourceFile();
        }

        /// <summary>
        /// Calls the corresponding method of the control.
        /// </summary>
        public virtual int GetMenuCount()
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetMenuCount",System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // Count of menus as the control reports it.
            return ocx.GetMenuCount();
        }

        /// <summary>
        /// Calls the corresponding method of the control.
        /// </summary>
        protected virtual bool DeleteMenu(int nPosition, int nFlags)
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DeleteMenu",System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // The bool result is forwarded unchanged. The wrapper does not throw when the control
            // returns false.
            return ocx.DeleteMenu(nPosition, nFlags);
        }

        /// <summary>
        /// Calls the corresponding method of the control.
        /// </summary>
        public virtual int DeletePopUpMenu(int menu)
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DeletePopUpMenu",System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // Returns the control's int result for deleting the given menu.
            return ocx.DeletePopUpMenu(menu);
        }

        /// <summary>
        /// Calls the corresponding method of the control.
        /// </summary>
        protected virtual int EnableMenuItem(int nIDEnableItem, int nEnable)
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EnableMenuItem",System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // Protected. nEnable is forwarded as given and the previous or result state comes back
            // as the control's int.
            return ocx.EnableMenuItem(nIDEnableItem, nEnable);
        }

        /// <summary>
        /// Calls the corresponding method of the control.
        /// </summary>
        protected virtual bool InsertMenu(int nPosition, int nFlags, int nIDNewItem, int stringID)
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InsertMenu",System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // Five slots match the interface's InsertMenu, with the trailing newItem omitted. For
            // example, InsertMenu(0, f, 100, 7) invokes the interface with {0, f, 100, 7,
            // Missing.Value}, so the control takes the item text from its own default rather than
            // an argument.
            object[] _p = new object[5];
            _p[0] = nPosition;
            _p[1] = nFlags;
            _p[2] = nIDNewItem;
            _p[3] = stringID;
            _p[4] = Missing.Value;
            System.Type _t = typeof(_DJPopUpMenu);
            System.Reflection.MethodInfo _m = _t.GetMethod("InsertMenu");
            // Unboxes the bool result. The control's exceptions arrive wrapped in
            // TargetInvocationException.
            return (bool)_m.Invoke(ocx,_p);
        }

        /// <summary>
        /// Calls the corresponding method of the control.
        /// </summary>
        protected virtual bool InsertMenu(int nPosition, int nFlags, int nIDNewItem, int stringID, object newItem)
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InsertMenu",System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // Direct call used when a newItem object is supplied, for example a caption string.
            return ocx.InsertMenu(nPosition, nFlags, nIDNewItem, stringID, newItem);
        }

        /// <summary>
        /// Calls the corresponding method of the control.
        /// </summary>
        protected virtual bool AppendMenu(int nFlags, int nIDNewItem, int stringID)
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AppendMenu",System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // Same pattern as InsertMenu without the position: four interface parameters, with
            // newItem left as Missing.Value.
            object[] _p = new object[4];
            _p[0] = nFlags;
            _p[1] = nIDNewItem;
            _p[2] = stringID;
            _p[3] = Missing.Value;
            System.Type _t = typeof(_DJPopUpMenu);
            System.Reflection.MethodInfo _m = _t.GetMethod("AppendMenu");
            return (bool)_m.Invoke(ocx,_p);
        }

        /// <summary>
        /// Calls the corresponding method of the control.
        /// </summary>
        protected virtual bool AppendMenu(int nFlags, int nIDNewItem, int stringID, object newItem)
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AppendMenu",System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // Passes newItem through as object, so the caller decides its type.
            return ocx.AppendMenu(nFlags, nIDNewItem, stringID, newItem);
        }

        /// <summary>
        /// Calls the corresponding method of the control.
        /// </summary>
        protected virtual int ShowPopUpMenuFromRsc(int nMenuPos, int nFlags)
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowPopUpMenuFromRsc",System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // Both coordinates are omitted together, so the control falls back to its own
            // placement. No overload passes only one of x and y.
            object[] _p = new object[4];
            _p[0] = nMenuPos;
            _p[1] = nFlags;
            _p[2] = Missing.Value;
            _p[3] = Missing.Value;
            System.Type _t = typeof(_DJPopUpMenu);
            System.Reflection.MethodInfo _m = _t.GetMethod("ShowPopUpMenuFromRsc");
            return (int)_m.Invoke(ocx,_p);
        }

        /// <summary>
        /// Calls the corresponding method of the control.
        /// </summary>
        protected virtual int ShowPopUpMenuFromRsc(int nMenuPos, int nFlags, object x, object y)
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowPopUpMenuFromRsc",System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // x and y are typed object and forwarded as given. A caller may also pass
            // Missing.Value for either to omit just that one.
            return ocx.ShowPopUpMenuFromRsc(nMenuPos, nFlags, x, y);
        }

        /// <summary>
        /// Calls the corresponding method of the control.
        /// </summary>
        protected virtual int ShowPopUpMenu(int nFlags)
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowPopUpMenu",System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // Three slots: nFlags, then x and y both omitted.
            object[] _p = new object[3];
            _p[0] = nFlags;
            _p[1] = Missing.Value;
            _p[2] = Missing.Value;
            System.Type _t = typeof(_DJPopUpMenu);
            System.Reflection.MethodInfo _m = _t.GetMethod("ShowPopUpMenu");
            return (int)_m.Invoke(ocx,_p);
        }

        /// <summary>
        /// Calls the corresponding method of the control.
        /// </summary>
        protected virtual int ShowPopUpMenu(int nFlags, object x, object y)
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowPopUpMenu",System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // Direct call with caller-chosen coordinates, passed as object.
            return ocx.ShowPopUpMenu(nFlags, x, y);
        }

        /// <summary>
        /// Calls the corresponding method of the control.
        /// </summary>
        protected virtual int ShowPopUpMenuByNameFromRsc(int stringID, int nFlags)
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowPopUpMenuByNameFromRsc",System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // Five slots: stringID and nFlags, then menuName, x and y all omitted. For example,
            // stringID 12 with flags f invokes {12, f, Missing.Value, Missing.Value,
            // Missing.Value}.
            object[] _p = new object[5];
            _p[0] = stringID;
            _p[1] = nFlags;
            _p[2] = Missing.Value;
            _p[3] = Missing.Value;
            _p[4] = Missing.Value;
            System.Type _t = typeof(_DJPopUpMenu);
            System.Reflection.MethodInfo _m = _t.GetMethod("ShowPopUpMenuByNameFromRsc");
            return (int)_m.Invoke(ocx,_p);
        }

        /// <summary>
        /// Calls the corresponding method of the control.
        /// </summary>
        protected virtual int ShowPopUpMenuByNameFromRsc(int stringID, int nFlags, object menuName, object x, object y)
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowPopUpMenuByNameFromRsc",System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // Forwards every argument, including the menuName object, unchanged.
            return ocx.ShowPopUpMenuByNameFromRsc(stringID, nFlags, menuName, x, y);
        }

        /// <summary>
        /// Calls the corresponding method of the control.
        /// </summary>
        protected virtual int CreatePopUpMenu(int nMenuID)
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CreatePopUpMenu",System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // Two slots, with the trailing menuCaption omitted.
            object[] _p = new object[2];
            _p[0] = nMenuID;
            _p[1] = Missing.Value;
            System.Type _t = typeof(_DJPopUpMenu);
            System.Reflection.MethodInfo _m = _t.GetMethod("CreatePopUpMenu");
            return (int)_m.Invoke(ocx,_p);
        }

        /// <summary>
        /// Calls the corresponding method of the control.
        /// </summary>
        protected virtual int CreatePopUpMenu(int nMenuID, object menuCaption)
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CreatePopUpMenu",System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // Direct call with an explicit caption object.
            return ocx.CreatePopUpMenu(nMenuID, menuCaption);
        }

        /// <summary>
        /// Calls the corresponding method of the control.
        /// </summary>
        public virtual int GetMenuByMenuId(int menuID)
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetMenuByMenuId",System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // Looks up a menu by id inside the control. The result is returned unchecked.
            return ocx.GetMenuByMenuId(menuID);
        }

        /// <summary>
        /// Calls the corresponding method of the control.
        /// </summary>
        protected virtual int GetMenuFromRsc(int nMenuPos, int nFlags, int stringID)
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetMenuFromRsc",System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // Four slots matching the interface's GetMenuFromRsc, with menuCaption omitted.
            object[] _p = new object[4];
            _p[0] = nMenuPos;
            _p[1] = nFlags;
            _p[2] = stringID;
            _p[3] = Missing.Value;
            System.Type _t = typeof(_DJPopUpMenu);
            System.Reflection.MethodInfo _m = _t.GetMethod("GetMenuFromRsc");
            return (int)_m.Invoke(ocx,_p);
        }

        /// <summary>
        /// Calls the corresponding method of the control.
        /// </summary>
        protected virtual int GetMenuFromRsc(int nMenuPos, int nFlags, int stringID, object menuCaption)
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetMenuFromRsc",System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // Forwards the caption object along with position, flags and string id.
            return ocx.GetMenuFromRsc(nMenuPos, nFlags, stringID, menuCaption);
        }

        /// <summary>
        /// Calls the corresponding method of the control.
        /// </summary>
        protected virtual int GetMenu(int nMenuPos, int nFlags, int stringID)
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetMenu",System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // Same four-slot shape as GetMenuFromRsc, with menuCaption omitted.
            object[] _p = new object[4];
            _p[0] = nMenuPos;
            _p[1] = nFlags;
            _p[2] = stringID;
            _p[3] = Missing.Value;
            System.Type _t = typeof(_DJPopUpMenu);
            System.Reflection.MethodInfo _m = _t.GetMethod("GetMenu");
            return (int)_m.Invoke(ocx,_p);
        }

        /// <summary>
        /// Calls the corresponding method of the control.
        /// </summary>
        protected virtual int GetMenu(int nMenuPos, int nFlags, int stringID, object menuCaption)
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetMenu",System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // Direct call carrying an explicit caption.
            return ocx.GetMenu(nMenuPos, nFlags, stringID, menuCaption);
        }

        /// <summary>
        /// Calls the corresponding method of the control.
        /// </summary>
        public virtual int DeleteAllPopUpMenus()
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DeleteAllPopUpMenus",System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // Clears menus in one call. The int result is the control's own.
            return ocx.DeleteAllPopUpMenus();
        }

        /// <summary>
        /// Calls the corresponding method of the control.
        /// </summary>
        protected virtual bool RemoveMenu(int nPosition, int nFlags)
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RemoveMenu",System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // Forwarded separately from DeleteMenu with the same arguments. Any difference in
            // effect between the two lies inside the control.
            return ocx.RemoveMenu(nPosition, nFlags);
        }

        /// <summary>
        /// Calls the corresponding method of the control.
        /// </summary>
        public virtual int GetMenuItemID(int nPos)
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetMenuItemID",System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // The position is forwarded without a range check.
            return ocx.GetMenuItemID(nPos);
        }

        /// <summary>
        /// Calls the corresponding method of the control.
        /// </summary>
        protected virtual string GetMenuString(int nIDItem, int nFlags)
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetMenuString",System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // Protected. Whether nIDItem is read as an id or a position depends on the nFlags the
            // control receives.
            return ocx.GetMenuString(nIDItem, nFlags);
        }

        /// <summary>
        /// Calls the corresponding method of the control.
        /// </summary>
        protected virtual int GetMenuItemPosition(int nIDItem, int nFlags, int stringID)
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetMenuItemPosition",System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // Four slots, with menuCaption omitted.
            object[] _p = new object[4];
            _p[0] = nIDItem;
            _p[1] = nFlags;
            _p[2] = stringID;
            _p[3] = Missing.Value;
            System.Type _t = typeof(_DJPopUpMenu);
            System.Reflection.MethodInfo _m = _t.GetMethod("GetMenuItemPosition");
            return (int)_m.Invoke(ocx,_p);
        }

        /// <summary>
        /// Calls the corresponding method of the control.
        /// </summary>
        protected virtual int GetMenuItemPosition(int nIDItem, int nFlags, int stringID, object menuCaption)
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetMenuItemPosition",System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // Direct call with all four arguments supplied.
            return ocx.GetMenuItemPosition(nIDItem, nFlags, stringID, menuCaption);
        }

        /// <summary>
        /// Called from base class when the wrapper object is instantiated.
        /// </summary>
        protected override void CreateSink() 
        {
            // Builds the sink with a back reference to this wrapper, then advises it on the
            // control's connection point for _DJPopUpMenuEvents. Any exception is swallowed. In
            // that case cookie stays null and MenuSelected is never raised, while properties and
            // methods keep working.
            try
            {
                eventMulticaster = new AxigPopUpMenuEventMulticaster(this);
                // Uses ocx, so it depends on AttachInterfaces having run first. If ocx is null, or
                // the control offers no connection point for this interface, the cookie
                // constructor throws and the catch absorbs it.
                cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(_DJPopUpMenuEvents));
            }
            catch (Exception)
            {
            }
        }
        
        /// <summary>
        /// Called from base class.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                // When CreateSink failed, cookie is null and the resulting NullReferenceException
                // is caught here like any disconnect error.
                cookie.Disconnect();
            }
            catch (Exception)
            {
            }
        }
        
        /// <summary>
        /// Called from the base class when the wrapper object is instantiated.
        /// </summary>
        protected override void AttachInterfaces() 
        {
            try
            {
                // The cast throws InvalidCastException if the object does not implement
                // _DJPopUpMenu. The catch then leaves ocx null, so later member calls throw
                // InvalidActiveXStateException.
                ocx = (_DJPopUpMenu) GetOcx();
            }
            catch (Exception)
            {
            }
        }
        
        /// <summary>
        /// Raises the MenuSelected event.
        /// </summary>
        internal void RaiseOnMenuSelected(object sender,MenuSelectedEventArgs e)
        {
            // Raising is skipped when no handler is subscribed. Handlers run synchronously inside
            // the sink's callback, so an exception from a handler propagates back out through the
            // sink's MenuSelected.
            if (MenuSelected != null)
                MenuSelected(sender,e);
        }

    }

    /// <summary>
    /// Handles the _DJPopUpMenuEvents events of the control.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    class AxigPopUpMenuEventMulticaster : _DJPopUpMenuEvents 
    {
        /// <summary>
        /// Back reference set once in the constructor. ClassInterfaceType.None on the class means
        /// COM sees only the implemented _DJPopUpMenuEvents interface.
        /// </summary>
        private AxigPopUpMenu parent;

        /// <summary>
        /// Created only by CreateSink, which passes the wrapper that owns the connection.
        /// </summary>
        public AxigPopUpMenuEventMulticaster(AxigPopUpMenu parent)
        {
            this.parent = parent;
        }
        /// <summary>
        /// Called by the control through _DJPopUpMenuEvents when a command is picked. A cmdId of
        /// 100 becomes e.cmdId 100. The sender handed to handlers is the wrapper, not the COM
        /// object or this sink.
        /// </summary>
        public virtual void MenuSelected(int cmdId)
        {
            MenuSelectedEventArgs e = new MenuSelectedEventArgs(cmdId);
            parent.RaiseOnMenuSelected(parent, e);
        }
    }
}
