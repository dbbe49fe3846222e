/*
 * Wraps two ActiveX controls so Windows Forms can host them. AxucOpenSite forwards site and
 * settings-file calls to a ucOpenSite___v0 interface, and AxucOpenPlant forwards plant selection to a
 * _ucOpenPlant interface. AxHost creates each native control from the class ID given to the
 * constructor. It then calls AttachInterfaces, which casts the control into the ocx field, and
 * CreateSink, which hooks an event sink to it; DetachSink removes that hook at teardown. Every
 * public member checks ocx first and throws InvalidActiveXStateException while it is null, so
 * nothing may be called before the control exists. Failures inside the three lifecycle overrides
 * are swallowed.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.ComponentModel;
using InteropSpelOpenSiteRcw;
using Microsoft.Win32;

namespace AxInteropSpelOpenSiteRcw
{

    /// <summary>
    /// This class ID must stay equal to the string passed to the base constructor, which is what
    /// AxHost uses to create the control.
    /// </summary>
    [System.Windows.Forms.AxHost.Clsid("{99655440-cd9b-43ad-a67c-4886a34e6493}"),
     DesignTimeVisible(true) ]
    public class AxucOpenSite: System.Windows.Forms.AxHost
    {
        /// <summary>
        /// Typed view of the hosted control. It is null until AttachInterfaces succeeds and stays
        /// null if the cast there fails, which makes every member below throw.
        /// </summary>
        private ucOpenSite___v0     ocx;
        /// <summary>
        /// Event sink created in CreateSink and registered through cookie.
        /// </summary>
        private AxucOpenSiteEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Connection made in CreateSink and disconnected in DetachSink; it stays null if the
        /// hookup failed.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        
        public AxucOpenSite() : base("99655440-cd9b-43ad-a67c-4886a34e6493") 
        {
        }
        
        #region PROPERTIES
        /// <summary>
        /// Hidden from designer serialization, so the forms designer does not write these
        /// control-backed values into generated code; reading them needs a live control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x68030005)]
        public virtual string LastErrorMessage
        {
            get
            { 
                if (ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastErrorMessage", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.LastErrorMessage;
            }
        }

        /// <summary>
        /// Browsable(false) also keeps this off the property grid; the object is returned exactly
        /// as the control gives it.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x68030004), Browsable(false)]
        public virtual Valnovex.BELTEVIK.ConnectionInfos ConnInfos
        {
            get
            { 
                if (ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ConnInfos", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ConnInfos;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x68030003)]
        public virtual string IniFilePath
        {
            get
            { 
                if (ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IniFilePath", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.IniFilePath;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x68030002)]
        public virtual string SiteServer
        {
            get
            { 
                if (ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SiteServer", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.SiteServer;
            }
        }

        /// <summary>
        /// The only property with a setter; both directions forward straight to the control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x68030001)]
        public virtual string helpFile
        {
            get
            { 
                if (ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("helpFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.helpFile;
            }
            set
            { 
                if (ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("helpFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.helpFile = value;
            }
        }

        /// <summary>
        /// Typed as object, so callers must cast whatever value the control returns.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x6803000C)]
        public virtual object UserCanceledOpenSite
        {
            get
            { 
                if (ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UserCanceledOpenSite", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.UserCanceledOpenSite;
            }
        }

      
        #endregion

        #region METHODS
        public virtual  void Reset()
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Reset", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.Reset();
        }
        
        /// <summary>
        /// Calls the interface's ShowOpenPlant through reflection, with an empty string in its
        /// single argument slot. Invoke copies any value the control writes back into paramted, but
        /// that array is dropped here, so only the bool result reaches the caller. Errors raised by
        /// the control arrive wrapped in TargetInvocationException, not directly as they do with
        /// the overload below.
        /// </summary>
        public virtual  bool ShowOpenPlant()
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowOpenPlant", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] paramted = new object[]{""};
            Type swappedOutType = typeof(_ucOpenSite);
            // GetMethod with only a name needs the interface to declare a single ShowOpenPlant;
            // with more than one it throws AmbiguousMatchException.
            System.Reflection.MethodInfo methodInvoker = swappedOutType.GetMethod("ShowOpenPlant");
            return (bool) methodInvoker.Invoke(ocx, paramted);
        }

        /// <summary>
        /// Direct overload: the path passed in goes to the control, and any path the control writes
        /// back replaces the caller's variable.
        /// </summary>
        public virtual  bool ShowOpenPlant(ref string iniPath)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowOpenPlant", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.ShowOpenPlant(ref iniPath);
        }

        /// <summary>
        /// Same ref contract as ShowOpenPlant(ref string): the flag comes from the control, and
        /// iniPath holds whatever the control leaves in it.
        /// </summary>
        public virtual  bool ShowOpenSiteINI(ref string iniPath)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowOpenSiteINI", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.ShowOpenSiteINI(ref iniPath);
        }

        /// <summary>
        /// Both arguments travel by ref, so the caller sees any text the control puts into strError
        /// along with the returned flag.
        /// </summary>
        public virtual  bool WriteActiveIniPath(ref string iniPathName, ref string strError)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("WriteActiveIniPath", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.WriteActiveIniPath(ref iniPathName, ref strError);
        }
        #endregion

        /// <summary>
        /// AxHost calls this after AttachInterfaces, so ocx is already set. If ocx is null or the
        /// control lacks the matching connection point, the exception is swallowed, no events are
        /// hooked, and cookie stays null.
        /// </summary>
        protected override void CreateSink() 
        {
            try 
            {
                  eventMulticaster = new AxucOpenSiteEventMulticaster(this);
                  cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(InteropSpelOpenSiteRcw.__ucOpenSite));
            }
            catch(Exception ) 
            {
            }
        }
        
        /// <summary>
        /// When CreateSink failed, cookie is null and the resulting exception is swallowed, so
        /// teardown always continues.
        /// </summary>
        protected override void DetachSink() 
        {
            try 
            {
                cookie.Disconnect();
            }
            catch(Exception ) 
            {
            }
        }

        /// <summary>
        /// GetOcx returns the native control object; a failed cast is swallowed and leaves ocx
        /// null.
        /// </summary>
        protected override void AttachInterfaces() 
        {
            try 
            {
                ocx = (ucOpenSite___v0)GetOcx();
            }
            catch(Exception ) 
            {
            }
        }
    }
    
    /// <summary>
    /// Sink object handed to the connection point for the __ucOpenSite event interface.
    /// ClassInterfaceType.None stops COM from generating a class interface, so only the implemented
    /// interfaces are exposed.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxucOpenSiteEventMulticaster: __ucOpenSite
    {
        private AxucOpenSite parent;

        public AxucOpenSiteEventMulticaster(AxucOpenSite parent) 
        {
            this.parent = parent;
        }
    }



    /// <summary>
    /// Same hosting pattern as AxucOpenSite, applied to the plant chooser; its class ID must
    /// likewise match the constructor string.
    /// </summary>
    [System.Windows.Forms.AxHost.Clsid("{e6d03d33-6308-4a65-b6b6-f526e7bfa934}"),
     DesignTimeVisible(true) ]
    public class AxucOpenPlant: System.Windows.Forms.AxHost
    {
        /// <summary>
        /// Null until AttachInterfaces casts the control; every member throws until then.
        /// </summary>
        private _ucOpenPlant     ocx;

        private AxucOpenPlantEventMulticaster eventMulticaster;
        
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        
        public AxucOpenPlant() : base("e6d03d33-6308-4a65-b6b6-f526e7bfa934") 
        {
        }
        
        #region PROPERTIES
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x68030000)]
        public virtual string LastErrorMessage
        {
            get
            { 
                if (ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastErrorMessage", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.LastErrorMessage;
            }
        }


        #endregion

        #region METHODS
        /// <summary>
        /// Reflection call with the defaults 0, an empty string and false in the three ref slots.
        /// The (short) cast makes the boxed value match the short parameter, because a bare 0 would
        /// box as int, which does not match. Values the control writes back land in paramted and
        /// are discarded.
        /// </summary>
        public virtual  Valnovex.BELTEVIK.ConnectionInfos ShowOpenPlant()
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowOpenPlant", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] paramted = new object[]{(short)0, "", false};
            Type swappedOutType = typeof(_ucOpenPlant);
            System.Reflection.MethodInfo methodInvoker = swappedOutType.GetMethod("ShowOpenPlant");
            return (Valnovex.BELTEVIK.ConnectionInfos) methodInvoker.Invoke(ocx, paramted);
        }

        /// <summary>
        /// Direct overload: all three arguments go by ref, so any values the control changes come
        /// back to the caller along with the returned connection details.
        /// </summary>
        public virtual  Valnovex.BELTEVIK.ConnectionInfos ShowOpenPlant(ref short appType, ref string helpFile, ref bool showProjects)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowOpenPlant", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.ShowOpenPlant(ref appType, ref helpFile, ref showProjects);
        }
        #endregion

        /// <summary>
        /// Works like AxucOpenSite.CreateSink, but binds to the __ucOpenPlant event interface.
        /// </summary>
        protected override void CreateSink() 
        {
            try 
            {
                  eventMulticaster = new AxucOpenPlantEventMulticaster(this);
                  cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(InteropSpelOpenSiteRcw.__ucOpenPlant));
            }
            catch(Exception ) 
            {
            }
        }
        
        /// <summary>
        /// Swallows the exception from the null cookie left by a failed CreateSink.
        /// </summary>
        protected override void DetachSink() 
        {
            try 
            {
                cookie.Disconnect();
            }
            catch(Exception ) 
            {
            }
        }

        /// <summary>
        /// Sets ocx before CreateSink reads it; a failure leaves it null.
        /// </summary>
        protected override void AttachInterfaces() 
        {
            try 
            {
                ocx = (_ucOpenPlant)GetOcx();
            }
            catch(Exception ) 
            {
            }
        }
    }
    
    /// <summary>
    /// Sink for __ucOpenPlant events, registered by AxucOpenPlant.CreateSink.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxucOpenPlantEventMulticaster: __ucOpenPlant
    {
        private AxucOpenPlant parent;

        public AxucOpenPlantEventMulticaster(AxucOpenPlant parent) 
        {
            this.parent = parent;
        }
    }
}
