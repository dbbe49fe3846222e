/*
 * Shows the sheet flyout menu, replaces a few of its item IDs with different application command
 * numbers and runs the result. It does not look at the selection; the menu is always loaded from
 * 2d.drx by one fixed ID. Like the other popup forms, it shares PopMenuUtils state: it does
 * nothing while HaveRun is set, sets the flag after running a command, and always calls MacroDone.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MenuCtrl = Valnovex.RAD2D.MacroControls.MenuCtrl;

namespace Valnovex.RAD2D.Commands.PopMenus
{
    public partial class FrmSheetMenu : Form
    {
        /// <summary>
        /// Resource ID of the flyout menu loaded on every activation.
        /// </summary>
        private const int IDC_SheetingRDLDEADSYM_SHEET_FLYOUT = 9229;
        /// <summary>
        /// Item IDs 136 to 140 belong to the flyout; the switch below replaces each with the
        /// command number that is actually run.
        /// </summary>
        private const int IDC_SheetingRDLDEADSYM_SHEET_CLEAR = 136;
        private const int IDC_SheetingRDLDEADSYM_SHEET_ENDWSUBMENU = 137;
        private const int IDC_SheetingRDLDEADSYM_SHEET_STARTWSUBMENU = 138;
        private const int IDC_SheetingRDLDEADSYM_SHEET_STARTCSUBMENU = 139;
        private const int IDC_SheetingRDLDEADSYM_SHEET_ENDCSUBMENU = 140;

        public FrmSheetMenu()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Loads the flyout, shows it at the cursor and runs the chosen item after remapping.
        /// Exceptions are reported in a message box, and MacroDone runs on every path.
        /// </summary>
        private void igCommand1_Activate(object sender, EventArgs e)
        {
            try
            {
                int RunCommand;
                if (!(PopMenuUtils.HaveRun))
                {
                    //	Load Resource

                    PopMenuUtils.RADApplication = null;
                    PopMenuUtils.Menu = 0;
                    PopMenuUtils.RADApplication = this.igCommand1.Application.RADApplication;

                    igPopUpMenu1.resourceFile = "2d.drx";
                    if (this.igPopUpMenu1.IsResourceAttached)
                    {
                        // Load sheet flyout menu
                        PopMenuUtils.Menu = igPopUpMenu1.LoadMenu(IDC_SheetingRDLDEADSYM_SHEET_FLYOUT, MenuCtrl.IgMenuConstants.igMF_BYPOSITION, 0, null);

                        if (PopMenuUtils.Menu == 0)
                        {
                            return;
                        }
                        //	Show popup menu at current mouse pointer. 
                        int Command = this.igPopUpMenu1.ShowPopUpMenu(MenuCtrl.IgTrackMenuConstants.igTPM_RETURNCMD, -1, -1);
                        //	Command = 0 when menu is dismissed 
                        if (Command == 0 | Command == -1)
                        {
                            return;
                        }
                        else
                        {
                            // Command is already an int, so the conversion leaves it unchanged.
                            int cmd = Convert.ToInt32(Command);
                            // For example, picking the item with ID 136 runs command 10400; IDs
                            // that are not listed are run as returned.
                            switch (cmd)
                            {
                                case IDC_SheetingRDLDEADSYM_SHEET_ENDWSUBMENU:
                                    RunCommand = 10302;
                                    break;
                                case IDC_SheetingRDLDEADSYM_SHEET_STARTWSUBMENU:
                                    RunCommand = 10106;
                                    break;
                                case IDC_SheetingRDLDEADSYM_SHEET_CLEAR:
                                    RunCommand = 10400;
                                    break;
                                case IDC_SheetingRDLDEADSYM_SHEET_STARTCSUBMENU:
                                    RunCommand = 10002;
                                    break;
                                case IDC_SheetingRDLDEADSYM_SHEET_ENDCSUBMENU:
                                    RunCommand = 10120;
                                    break;
                                default:
                                    RunCommand = Command;
                                    break;
                            }
                            //	Invoke the command selcted from Popup menu
                            PopMenuUtils.RADApplication.RunCommand((CommandConstants)RunCommand);
                            // Set only after RunCommand returns; if it throws, the flag stays
                            // false.
                            PopMenuUtils.HaveRun = true;
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                PopMenuUtils.MacroDone(igCommand1);
            }
        }

        /// <summary>
        /// Restores interactive mode on the shared application when the host deactivates the
        /// command.
        /// </summary>
        private void igCommand1_Deactivate(object sender, EventArgs e)
        {
            PopMenuUtils.RADApplication.Interactive = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        System.ComponentModel.IContainer components;

        /// <summary>
        /// Designer setup creates both controls, restores their saved state and wires Activate and
        /// Deactivate.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSheetMenu));
            this.igCommand1 = new Valnovex.RAD2D.MacroControls.CmdCtrl.IgCommand();
            this.igPopUpMenu1 = new Valnovex.RAD2D.MacroControls.MenuCtrl.IgPopUpMenu();
            ((System.ComponentModel.ISupportInitialize)(this.igCommand1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.igPopUpMenu1)).BeginInit();
            this.SuspendLayout();
            //
            //igCommand1
            //
            this.igCommand1.Enabled = true;
            this.igCommand1.Location = new System.Drawing.Point(62, 109);
            this.igCommand1.Name = "igCommand1";
            this.igCommand1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("igCommand1.OcxState")));
            this.igCommand1.Size = new System.Drawing.Size(28, 28);
            this.igCommand1.TabIndex = 0;
            this.igCommand1.Activate += new System.EventHandler(this.igCommand1_Activate);
            this.igCommand1.Deactivate += new System.EventHandler(this.igCommand1_Deactivate);
            //
            //igPopUpMenu1
            //
            this.igPopUpMenu1.Enabled = true;
            this.igPopUpMenu1.Location = new System.Drawing.Point(170, 109);
            this.igPopUpMenu1.Name = "igPopUpMenu1";
            this.igPopUpMenu1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("igPopUpMenu1.OcxState")));
            this.igPopUpMenu1.Size = new System.Drawing.Size(38, 38);
            this.igPopUpMenu1.TabIndex = 1;
            //
            //FrmSheetMenu
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(8f, 16f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(282, 255);
            this.Controls.Add(this.igPopUpMenu1);
            this.Controls.Add(this.igCommand1);
            this.Name = "FrmSheetMenu";
            this.Text = "frmSheetMenu";
            ((System.ComponentModel.ISupportInitialize)(this.igCommand1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.igPopUpMenu1)).EndInit();
            this.ResumeLayout(false);

        }

        internal Valnovex.RAD2D.MacroControls.CmdCtrl.IgCommand igCommand1;
        internal Valnovex.RAD2D.MacroControls.MenuCtrl.IgPopUpMenu igPopUpMenu1;

        #endregion
    }

}
