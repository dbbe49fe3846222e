/*
 * Shows a right-click menu for one selected symbol and runs the command picked from it. The host
 * activates igCommand1, and its Activate handler first resets the shared state in PopMenuUtils. It
 * then loads the symbol sub-menu of the geometry menu bar from 2d.drx, removes or greys items to
 * suit the symbol, shows the menu and runs the chosen command ID. Every path ends in
 * PopMenuUtils.MacroDone, which restores interactive mode and marks the command done.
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
    /// Pop-up menu for a selected symbol.
    /// </summary>
    public class FrmSymbolMenu : System.Windows.Forms.Form
    {
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Host command whose Activate and Deactivate events drive this form; the SymbolMenu
        /// wrapper sets its Command before activation.
        /// </summary>
        internal Valnovex.RAD2D.MacroControls.CmdCtrl.IgCommand igCommand1;
        internal Valnovex.RAD2D.MacroControls.MenuCtrl.IgPopUpMenu igPopUpMenu1;

        public FrmSymbolMenu()
        {
            InitializeComponent();
        }
        private void igCommand1_Activate(System.Object sender, System.EventArgs e)
        {
            try
            {
                // HaveRun is cleared by the wrapper's Command_Initialize and set once a command
                // runs, so a second Activate without a new initialize only calls MacroDone.
                if (PopMenuUtils.HaveRun == false)
                {
                    PopMenuUtils.RADApplication = null;
                    PopMenuUtils.Menu = 0;

                    PopMenuUtils.RADApplication = igCommand1.Application.RADApplication;

                    Valnovex.RAD2D.SelectSet selSet = PopMenuUtils.RADApplication.ActiveSelectSet;

                    igPopUpMenu1.resourceFile = "2d.drx";


                    int cnt = selSet.Count;

                    // The menu appears only when exactly one object is selected.
                    if (cnt == 1 & igPopUpMenu1.IsResourceAttached == true)
                    {
                        PopMenuUtils.Menu = igPopUpMenu1.LoadMenu(PopMenuUtils.cGeometryMenuBar, Valnovex.RAD2D.MacroControls.MenuCtrl.IgMenuConstants.gscDRXFile, PopMenuUtils.cSymbolPopUpMenu, null);


                        if (PopMenuUtils.Menu != 0)
                        {
                            // An object that is not a Symbol2d makes this cast throw, and control
                            // then still reaches MacroDone.
                            Valnovex.RAD2D.Symbol2d symbol = (Valnovex.RAD2D.Symbol2d)selSet[0];
                            DisableMenuItemsForSymbol(symbol);


                            // Zero is taken as no choice; any other value is run as a command ID.
                            int lResult = igPopUpMenu1.ShowPopUpMenu(Valnovex.RAD2D.MacroControls.MenuCtrl.IgTrackMenuConstants.gscRightButton, -1, -1);
                            if (lResult != 0)
                            {
                                PopMenuUtils.RADApplication.RunCommand((Valnovex.RAD2D.CommandConstants)lResult);
                                PopMenuUtils.HaveRun = true;
                            }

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

        private void DisableMenuItemsForSymbol(Valnovex.RAD2D.Symbol2d symbol)
        {
            int itemCnt = igPopUpMenu1.GetMenuItemCount();
            // Example: with seven items and a ScaleFactor of 2, the item at position 6 is removed;
            // a factor of exactly 1 keeps all seven before greying.
            if (symbol.ScaleFactor != 1) //  Is it not 1?
            {
                igPopUpMenu1.RemoveMenu(itemCnt - 1, IgMenuConstants.gscByPosition);
            }
            //  Now disable commands that aren't active
            itemCnt = igPopUpMenu1.GetMenuItemCount();
            PopMenuUtils.GreyOutInactiveCommands(igPopUpMenu1);
        }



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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSymbolMenu));
            this.igCommand1 = new Valnovex.RAD2D.MacroControls.CmdCtrl.IgCommand();
            this.igPopUpMenu1 = new Valnovex.RAD2D.MacroControls.MenuCtrl.IgPopUpMenu();
            ((System.ComponentModel.ISupportInitialize)(this.igCommand1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.igPopUpMenu1)).BeginInit();
            this.SuspendLayout();
            // 
            // igCommand1
            // 
            this.igCommand1.Enabled = true;
            this.igCommand1.Location = new System.Drawing.Point(52, 110);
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
            this.igPopUpMenu1.Location = new System.Drawing.Point(185, 100);
            this.igPopUpMenu1.Name = "igPopUpMenu1";
            this.igPopUpMenu1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("igPopUpMenu1.OcxState")));
            this.igPopUpMenu1.Size = new System.Drawing.Size(38, 38);
            this.igPopUpMenu1.TabIndex = 1;
            // 
            // FrmSymbolMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(282, 255);
            this.Controls.Add(this.igPopUpMenu1);
            this.Controls.Add(this.igCommand1);
            this.Name = "FrmSymbolMenu";
            this.Text = "frmSymbolMenu";
            ((System.ComponentModel.ISupportInitialize)(this.igCommand1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.igPopUpMenu1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
