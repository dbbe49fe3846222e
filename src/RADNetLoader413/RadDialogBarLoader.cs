/*
 * Hosts a panel control from an extension assembly inside this UserControl. InitializeAssembly
 * loads the assembly through NetLoaderUtils, adds the created control as a child, and records once
 * which optional properties its type exposes. The read-only properties then fetch those values by
 * reflection and fall back to fixed defaults when a property is missing or the call fails, so
 * callers never see an exception. ResizeLayout passes a resize on to the child and copies the
 * child's new size to this host. The child is released either by UnloadAssembly or when this
 * control's window handle is destroyed other than for recreation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using Valnovex.RAD2D;
using Valnovex.RAD2D.MacroControls.CmdCtrl;


namespace RADNetLoader413
{
    // this is the contained control that has to be loaded as a usercontrol.
    public class RadDialogBarLoader : UserControl
    {
        /// <summary>
        /// Names of the optional properties looked up on the hosted type; they must match the
        /// extension's property names exactly, because these lookups are case sensitive.
        /// </summary>
        private const string preferredHeightProperty="PreferredHeight";
        private const string preferredWidthProperty = "PreferredWidth";
        private const string preferredTopProperty = "PreferredTop";
        private const string preferredLeftProperty = "PreferredLeft";
        private const string CaptionProperty = "Caption";
        private const string preferredDockStateProperty = "PreferredDockState";
        private const string stackMeProperty = "IsStackable";
        private const string HelpFileNameProperty = "HelpFileName";
        private const string preferredHeightLargeProperty = "PreferredHeightLarge";
        private const string preferredWidthLargeProperty = "PreferredWidthLarge";
        private const string preferredHeightSmallProperty = "PreferredHeightSmall";
        private const string preferredWidthSmallProperty = "PreferredWidthSmall";
        private Assembly theAssembly;
        /// <summary>
        /// The hosted extension control; it is null before a successful InitializeAssembly and
        /// again after Cleanup.
        /// </summary>
        private Control cls;
        /// <summary>
        /// The runtime type of cls, kept so that each forwarded call can reuse it.
        /// </summary>
        private Type type;

        /// <summary>
        /// InitializeAssembly sets each flag to true when the hosted type has a public property of
        /// that name, so the getters skip reflection for properties that are absent.
        /// </summary>
        private bool bPreferredHeight, bPreferredWidth, bPreferredTop, bPreferredLeft, bCaption, bPreferredDockState, bStackMe, bHelpFileName;
        private bool bPreferredHeightSmall, bPreferredHeightLarge, bPreferredWidthSmall, bPreferredWidthLarge; // this supports resize on/off
       
        private System.ComponentModel.IContainer components;

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
        }

        /// <summary>
        /// cleanup when handle destroyed
        /// </summary>
        /// <param name="e"></param>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // The base handler runs first; Cleanup returns at once when cls is already null, so it
            // does no harm after UnloadAssembly.
            base.OnHandleDestroyed(e);
            if (!RecreatingHandle)
                Cleanup();
        }

        /// <summary>
        /// constructor
        /// </summary>
        public RadDialogBarLoader()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initialize the assembly and create an instance of the class
        /// </summary>
        /// <param name="AssemblyFileName"></param>
        /// <param name="ClassName"></param>
        /// <returns></returns>
        public bool InitializeAssembly(string AssemblyFileName, string ClassName)
        {
            bool _succeeded = false;
            try
            {
                Assembly asm = null;
                object obj = null;
                // LoadAssembly has already shown any load error, so here a failure only returns
                // false.
                if (!NetLoaderUtils.LoadAssembly(AssemblyFileName, ClassName, out asm, out obj))
                    return _succeeded;

                // The cast throws when the created object is not a Control, and a null instance
                // makes a later step throw; both end in the catch and a silent false.
                Cleanup();
                cls = (Control)obj;
                // add the control but do not show it
                this.Controls.Add(cls);
                type = cls.GetType();
              
                // Every flag is reset before probing, so calling this again for another class does
                // not keep answers from the previous type.
                bPreferredHeight = false;
                bPreferredWidth = false;
                bPreferredTop = false;
                bPreferredLeft = false;
                bCaption = false;
                bPreferredDockState = false;
                bStackMe = false;
                bPreferredHeightSmall = false;
                bPreferredHeightLarge = false;
                bPreferredWidthSmall = false;
                bPreferredWidthLarge = false;
                bHelpFileName = false;
                // GetProperty finds only public properties and throws AmbiguousMatchException when
                // a name occurs more than once; the catch turns that into false.
                if (type.GetProperty(preferredHeightProperty) != null)
                    bPreferredHeight = true;
                if (type.GetProperty(preferredWidthProperty) != null)
                    bPreferredWidth = true;
                if (type.GetProperty(preferredTopProperty) != null)
                    bPreferredTop = true;
                if (type.GetProperty(preferredLeftProperty) != null)
                    bPreferredLeft = true;
                if (type.GetProperty(CaptionProperty) != null)
                    bCaption = true;
                
                if (type.GetProperty(preferredDockStateProperty) != null)
                    bPreferredDockState = true;
                if (type.GetProperty(stackMeProperty) != null)
                    bStackMe = true;
                if (type.GetProperty(HelpFileNameProperty) != null)
                    bHelpFileName = true;
                if (type.GetProperty(preferredHeightLargeProperty) != null)
                    bPreferredHeightLarge = true;
                if (type.GetProperty(preferredWidthLargeProperty) != null)
                    bPreferredWidthLarge = true;
                if (type.GetProperty(preferredHeightSmallProperty) != null)
                    bPreferredHeightSmall = true;
                if (type.GetProperty(preferredWidthSmallProperty) != null)
                    bPreferredWidthSmall = true;
                _succeeded = true;
            }
           
            catch (Exception)
            {
                // something happened
                // release any partly initialized control
                Cleanup();
            }
          
            return _succeeded;
        }

        /// <summary>
        /// cleanup code
        /// </summary>
        private void Cleanup()
        {
            // The null check lets this run twice safely: whichever of OnHandleDestroyed and
            // UnloadAssembly runs second finds nothing to release.
            if (cls != null)
            {
                // The child is removed before it is disposed, so this host's control collection no
                // longer holds it.
                this.Controls.Remove(cls);
                cls.Dispose();
                cls = null;
                type = null;
                theAssembly = null;
                GC.Collect();
            }

        }
        /// <summary>
        /// call this method to unload the assembly
        /// 
        /// </summary>
        public void UnloadAssembly()
        {
            try
            {
               Cleanup();
                // Disposing the host destroys its handle if one exists, which raises
                // OnHandleDestroyed and a second Cleanup that does nothing because cls is already
                // null.
                base.Dispose();
            }
            catch (Exception)
            {
                 
            }
        }


        /// <summary>
        /// Resize the Layout to the given dimensions if they are different
        /// </summary>
        /// <param name="x">The change in x</param>
        /// <param name="y">The chanhe in y</param>
        public void ResizeLayout(ref int x, ref int y)
        {
            try
            {
                if (cls != null)
                {
                    // The extension needs a public ResizeLayout that takes two values. x and y go
                    // in as boxed copies, so anything the callee writes back never reaches the
                    // caller's ref arguments. If the method is missing, the exception also skips
                    // the size sync below.
                    type.InvokeMember("ResizeLayout", BindingFlags.InvokeMethod, null, cls, new object[] { x, y });
                    // The host then takes on the child's size: a child grown to 300 by 500 makes
                    // this panel 300 by 500, and a size that has not changed is not set again.
                    if (this.Height != cls.Height)
                        this.Height = cls.Height;
                    if (this.Width != cls.Width)
                        this.Width = cls.Width;
                }
            }
            catch (Exception)
            {
                   
            }
        }

        /// <summary>
        /// Pass the control to be used by the Radnet
        /// Currently this is only used for a RADNet Configuration Manager
        /// </summary>
        /// <param name="DbObj"></param>
        public void SetDialogBarControl(ref object DbObj)
        {
            try
            {
                if (cls != null)
                {
                    // DbObj is passed on unchanged; an extension without a SetDialogBarControl
                    // method throws, and the call is silently ignored.
                    type.InvokeMember("SetDialogBarControl", BindingFlags.InvokeMethod, null, cls, new object[] { DbObj });
                    
                }
            }
            catch (Exception)
            {

            }
        }
        
        /// <summary>
        /// Return the managed dotnet server.
        /// </summary>
        /// <returns>an object</returns>
        public object GetManagedServer()
        {
            // Returns the hosted control itself, or null before loading and after Cleanup.
            return cls;
        }

        #region Read-only paroperty
        public int PreferredWidth
        {
            get
            {
                int _width = 0;
                try
                {
                    // A missing property gives 0, and so does any exception, including an invalid
                    // cast when the property is not an int. After Cleanup the flag is still set,
                    // but the invoke then has a null target, throws, and 0 comes back.
                    if (bPreferredWidth)
                        _width = (int)type.InvokeMember(preferredWidthProperty, BindingFlags.GetProperty, null, cls, null);
                }
                catch (Exception)
                {
                   
                }
                return _width;
            }
         }
        public int PreferredHeight
        {
            get
            {
                int _height = 0;
                try
                {
                    if (bPreferredHeight)
                        _height = (int)type.InvokeMember(preferredHeightProperty, BindingFlags.GetProperty, null, cls, null);
                }
                catch (Exception)
                {
                    
                }
                return _height;
            }
        }
        public int PreferredTop
        {
            get
            {
                int _top = 0;
                try
                {
                    if (bPreferredTop)
                        _top = (int)type.InvokeMember(preferredTopProperty, BindingFlags.GetProperty, null, cls, null);
                }
                catch (Exception)
                {

                }
                return _top;
            }
        }
        public int PreferredLeft
        {
            get
            {
                int _left = 0;
                try
                {
                    if (bPreferredLeft)
                        _left = (int)type.InvokeMember(preferredLeftProperty, BindingFlags.GetProperty, null, cls, null);
                }
                catch (Exception)
                {

                }
                return _left;
            }
        }
        public string Caption
        {
            get
            {
                // The fallback is an empty string rather than null, but a Caption property that
                // returns null still passes null through the cast.
                string _caption = "";
                try
                {
                    if (bCaption)
                        _caption = (string)type.InvokeMember(CaptionProperty, BindingFlags.GetProperty, null, cls, null);
                }
                catch (Exception)
                {

                }
                return _caption;
            }
        }
       
        public DockingConstants PreferredDockState
        {
            get
            {
                // dckLeftFullWindow is used when the extension declares no PreferredDockState, or
                // when reading the value or unboxing it as DockingConstants fails.
                DockingConstants ds = DockingConstants.dckLeftFullWindow;
                try
                {
                    if (bPreferredDockState)
                        ds = (DockingConstants)type.InvokeMember(preferredDockStateProperty, BindingFlags.GetProperty, null, cls, null);
                }
                catch (Exception)
                {

                }
                return ds;
            }
         }
        public string HelpFileName
        {
            get
            {
                // As with Caption, an empty string comes back when the property is absent or the
                // call fails.
                string txt = "";

                try
                {
                    if (bHelpFileName)
                        txt = (string)type.InvokeMember(HelpFileNameProperty, BindingFlags.GetProperty, null, cls, null);
                }
                catch (Exception)
                {

                }
                return txt;
            }
        }
        #endregion


        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Base disposal also disposes any child still in Controls, so the hosted control goes
            // with the host if Cleanup has not removed it first.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// RadDialogBarLoader
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "RadDialogBarLoader";
			this.Size = new System.Drawing.Size(259, 423);
			this.ResumeLayout(false);

        }
        #endregion

    }
}
