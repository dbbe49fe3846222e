/*
 * Hosts a ribbon control from an extension assembly as a child of this UserControl.
 * InitializeAssembly loads it through NetLoaderUtils, adds it, turns on redraw on resize, and
 * records which optional properties its type exposes; Command_Initialize must then pass it the
 * host's command object. The getters read the recorded properties by reflection with fixed
 * fallbacks. ResizeLayout passes a resize on and adopts the child's size. The child is released
 * either by UnloadAssembly or when this control's handle is destroyed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using Valnovex.RAD2D;
using Valnovex.RAD2D.MacroControls.CmdCtrl;

namespace RADNetLoader413
{
    // this is the contained control that has to be loaded as a usercontrol.
    public class RadRibbonLoader : UserControl
    {
        /// <summary>
        /// Property names that are matched exactly, case included, on the hosted type.
        /// </summary>
        private const string preferredHeightProperty = "PreferredHeight";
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
        /// The hosted ribbon control; null before loading and after Cleanup.
        /// </summary>
        private Control cls;
        /// <summary>
        /// The cached runtime type of cls, used for every reflective call.
        /// </summary>
        private Type type;

        /// <summary>
        /// InitializeAssembly sets each flag to show whether the hosted type has a public property
        /// of the matching name.
        /// </summary>
        private bool bPreferredHeight, bPreferredWidth, bPreferredTop, bPreferredLeft, bCaption, bPreferredDockState, bStackMe, bHelpFileName;
        private bool bPreferredHeightSmall, bPreferredHeightLarge, bPreferredWidthSmall, bPreferredWidthLarge; // this supports resize on/off
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// constructor
        /// </summary>
        public RadRibbonLoader()
        {
            InitializeComponent();
        }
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
            // The base handler runs first; unless the handle is only being recreated, Cleanup then
            // releases the child, or does nothing if it was already released.
            base.OnHandleDestroyed(e);
            if (!RecreatingHandle)
                Cleanup();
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
                // LoadAssembly has already shown any load error.
                if (!NetLoaderUtils.LoadAssembly(AssemblyFileName, ClassName, out asm, out obj))
                    return _succeeded;

                // An instance that is not a Control fails this cast, and a null one fails a later
                // step; the catch turns both into a silent false.
                Cleanup();
                cls = (Control)obj;
                // add the control but do not show it
                this.Controls.Add(cls);

                // ResizeRedraw makes the host repaint its whole area on every resize, not only the
                // newly exposed parts.
                this.ResizeRedraw = true;
                type = cls.GetType();
               
                // Every flag is cleared first, so a repeat call cannot report properties of an
                // earlier type.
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
                // If the type has two properties with one of these names, GetProperty throws
                // AmbiguousMatchException and the load reports false.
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
            // Acts only when a child is loaded, so the call from OnHandleDestroyed after
            // UnloadAssembly does nothing.
            if (cls != null)
            {
                this.Controls.Remove(cls);
                // After removal the child is disposed, and all references are dropped before the
                // forced collection.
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
                // base.Dispose ends in the Dispose(bool) override below and, when a handle exists,
                // in OnHandleDestroyed, whose Cleanup then finds cls null.
                base.Dispose();
            }
            catch (Exception)
            {

            }
        }


        /// <summary>
        /// Call this  after Initialize Assembly in order for things to come up right
        /// </summary>
        /// <param name="BasicCmd"></param>
        public void Command_Initialize(ref object BasicCmd)
        {
            try
            {
                // Unlike the command loader, this uses default public instance binding, so
                // Command_Initialize must be public on the ribbon control; a missing method or a
                // failure inside it is ignored.
                if (cls != null)
                    type.InvokeMember("Command_Initialize", BindingFlags.InvokeMethod, null, cls, new object[] { BasicCmd });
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
                    // x and y are sent as boxed copies, so whatever the child does with them is
                    // not written back through the ref parameters; a missing ResizeLayout also
                    // skips the size sync.
                    type.InvokeMember("ResizeLayout", BindingFlags.InvokeMethod, null, cls, new object[] { x, y });
                    // The host then fits the child exactly: a child resized to 604 by 40 makes
                    // this host 604 by 40, while sizes that already match are left alone.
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
        /// Return the managed dotnet server.
        /// </summary>
        /// <returns>an object</returns>
        public object GetManagedServer()
        {
            // Gives callers the hosted control itself, or null when nothing is loaded.
            return cls;

        }

        #region Read-only properties
        public int PreferredWidth
        {
            get
            {
                int _width = 0;
                try
                {
                    // 0 is returned when the property is absent or not an int, or when cls has
                    // been released while the flag is still set.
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
                    // Falls back to 0 on the same terms as PreferredWidth.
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
                // The fallback is an empty string, but a Caption property that returns null still
                // yields null.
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
                // dckLeftFullWindow is the dock state used when the type has no
                // PreferredDockState, or when reading or unboxing the value fails.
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
                // An empty string comes back when there is no help file property or reading it
                // fails.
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
            // Base disposal also disposes any child still attached, so a ribbon control that
            // Cleanup has not yet removed is disposed with the host.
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
			// RadRibbonLoader
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "RadRibbonLoader";
			this.Size = new System.Drawing.Size(604, 29);
			this.ResumeLayout(false);

        }
        #endregion

    }
}
