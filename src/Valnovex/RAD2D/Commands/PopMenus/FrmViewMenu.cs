/*
 * Shows the right-click menu for the drawing view and runs the command picked from it. As with the
 * symbol menu, the Activate handler acts only while PopMenuUtils.HaveRun is false. It loads the
 * view menu bar from 2d.drx, greys inactive commands, then ticks or clears two items to match the
 * active window's grid display and grid snap settings before showing the menu. The chosen command
 * ID is run and HaveRun is set, and every path ends in PopMenuUtils.MacroDone.
 */
using System;
using System.ComponentModel;
using System.Drawing;


using System.Windows.Forms;

using Valnovex.RAD2D.MacroControls.CmdCtrl;
using Valnovex.RAD2D.MacroControls.MenuCtrl;

#pragma warning disable 0168

namespace Valnovex.RAD2D.Commands.PopMenus
{
    /// <summary>
    /// Pop-up menu for the drawing view.
    /// </summary>
    public class FrmViewMenu : System.Windows.Forms.Form
    {
        private System.ComponentModel.Container components = null;

        internal Valnovex.RAD2D.MacroControls.CmdCtrl.IgCommand igCommand1;
        internal Valnovex.RAD2D.MacroControls.MenuCtrl.IgPopUpMenu igPopUpMenu1;

        public FrmViewMenu()
        {
            InitializeComponent();
        }
        private void igCommand1_Activate(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (PopMenuUtils.HaveRun == false)
                {
                    // Clearing the shared values first keeps a failed load from leaving Menu or
                    // RADApplication over from an earlier menu.
                    PopMenuUtils.RADApplication = null;
                    PopMenuUtils.Menu = 0;

                    PopMenuUtils.RADApplication = igCommand1.Application.RADApplication;

                    igPopUpMenu1.resourceFile = "2d.drx";


                    // There is no selection test here: the view menu is offered whatever is
                    // selected, provided the resource is attached.
                    if (igPopUpMenu1.IsResourceAttached == true)
                    {
                        PopMenuUtils.Menu = igPopUpMenu1.LoadMenu(PopMenuUtils.cViewMenuBar, Valnovex.RAD2D.MacroControls.MenuCtrl.IgMenuConstants.gscDRXFile, 0, null);


                        // LoadMenu returning 0 is treated as failure, which skips straight to
                        // MacroDone.
                        if (PopMenuUtils.Menu != 0)
                        {
                            PopMenuUtils.GreyOutInactiveCommands(igPopUpMenu1);

                            Valnovex.RAD2D.Backdrop backDrop = PopMenuUtils.RADApplication.ActiveWindow.Backdrop;
                            // The ticks are set afresh on every activation, so they always mirror
                            // the backdrop's current GridDisplay and GridSnapTo values rather than
                            // the last state shown.
                            if (backDrop.GridDisplay == true)
                            {
                                igPopUpMenu1.CheckMenuItem(10205, IgMenuConstants.gscChecked);
                            }
                            else
                            {
                                igPopUpMenu1.CheckMenuItem(10205, IgMenuConstants.gscUnChecked);
                            }
                            if (backDrop.GridSnapTo == true)
                            {
                                igPopUpMenu1.CheckMenuItem(10206, IgMenuConstants.gscChecked);
                            }
                            else
                            {
                                igPopUpMenu1.CheckMenuItem(10206, IgMenuConstants.gscUnChecked);
                            }
                            int lResult = igPopUpMenu1.ShowPopUpMenu(Valnovex.RAD2D.MacroControls.MenuCtrl.IgTrackMenuConstants.gscRightButton, -1, -1);
                            // Zero means nothing was chosen; otherwise the value is cast to a
                            // command constant and run.
                            if (lResult != 0)
                            {
                                PopMenuUtils.RADApplication.RunCommand((Valnovex.RAD2D.CommandConstants)lResult);
                                PopMenuUtils.HaveRun = true;
                            }
                            backDrop.Dispose();

                        }
                    }
                }
            }
            catch (System.Exception exc)
            {
                MessageBox.Show(exc.Message);
            }

            //  Finished with the Macro.  Tell the Synergy command to unload it.
            PopMenuUtils.MacroDone(igCommand1);

        }
        /// <summary>
        /// Relies on RADApplication having been set by an earlier Activate.
        /// </summary>
        private void igCommand1_Deactivate(object sender, System.EventArgs e)
        {
            PopMenuUtils.RADApplication.Interactive = true;
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmViewMenu));
            this.igCommand1 = new Valnovex.RAD2D.MacroControls.CmdCtrl.IgCommand();
            this.igPopUpMenu1 = new Valnovex.RAD2D.MacroControls.MenuCtrl.IgPopUpMenu();
            ((System.ComponentModel.ISupportInitialize)(this.igCommand1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.igPopUpMenu1)).BeginInit();
            this.SuspendLayout();
            // 
            // igCommand1
            // 
            this.igCommand1.Enabled = true;
            this.igCommand1.Location = new System.Drawing.Point(70, 99);
            this.igCommand1.Name = "igCommand1";
            this.igCommand1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("igCommand1.OcxState")));
            this.igCommand1.Size = new System.Drawing.Size(28, 28);
            this.igCommand1.TabIndex = 0;
            this.igCommand1.Activate += new System.EventHandler(this.igCommand1_Activate);
            this.igCommand1.Deactivate += new System.EventHandler(this.igCommand1_Deactivate);
            // 
            // igPopUpMenu1
            // 
            this.igPopUpMenu1.Enabled = true;
            this.igPopUpMenu1.Location = new System.Drawing.Point(174, 99);
            this.igPopUpMenu1.Name = "igPopUpMenu1";
            this.igPopUpMenu1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("igPopUpMenu1.OcxState")));
            this.igPopUpMenu1.Size = new System.Drawing.Size(38, 38);
            this.igPopUpMenu1.TabIndex = 1;
            // 
            // FrmViewMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(282, 255);
            this.Controls.Add(this.igPopUpMenu1);
            this.Controls.Add(this.igCommand1);
            this.Name = "FrmViewMenu";
            this.Text = "frmViewMenu";
            ((System.ComponentModel.ISupportInitialize)(this.igCommand1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.igPopUpMenu1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
