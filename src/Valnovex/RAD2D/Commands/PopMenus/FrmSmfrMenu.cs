/*
 * Shows the smart-frame right-click menu and, before display, fills its top-level position 4 with
 * the selected frame's own verbs. Verbs get item IDs 1 to n. A returned ID in that range runs the
 * matching verb on the frame through DoVerb, and any higher ID goes to the application as a
 * command. The first selected object is cast to SmartFrame2d; for any other type the cast throws,
 * the exception is reported in a message box and MacroDone still runs. PopMenuUtils state is
 * shared as in the other popup forms, but HaveRun is set only when an application command runs,
 * not after a verb.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MenuCtrl = Valnovex.RAD2D.MacroControls.MenuCtrl;

namespace Valnovex.RAD2D.Commands.PopMenus
{
    public partial class FrmSmfrMenu : Form
    {
        /// <summary>
        /// Resource ID of the smart-frame menu.
        /// </summary>
        private const int IDR_SmartFrame2dCommands = 9113;
        /// <summary>
        /// Command ID of the reload item, which is greyed below when the frame does not support
        /// layers.
        /// </summary>
        private const int IDC_ReloadCustomMenu = 10204;

        public FrmSmfrMenu()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Loads the menu, rebuilds or drops position 4, greys unavailable commands and the reload
        /// item, shows the menu at the cursor, then runs either a verb or a command.
        /// </summary>
        private void igCommand1_Activate(object sender, EventArgs e)
        {
            try
            {
                string devlStr;
                if ((!(PopMenuUtils.HaveRun)))
                {
                    //	Load Resource

                    PopMenuUtils.RADApplication = null;
                    PopMenuUtils.Menu = 0;
                    PopMenuUtils.RADApplication = this.igCommand1.Application.RADApplication;

                    SelectSet activeSelectSet = (PopMenuUtils.RADApplication).ActiveSelectSet;
                    igPopUpMenu1.resourceFile = "2d.drx";
                    if (this.igPopUpMenu1.IsResourceAttached)
                    {

                        // Replace default custom verb sub-menu with stored custom vertbs
                        PopMenuUtils.Menu = igPopUpMenu1.LoadMenu(IDR_SmartFrame2dCommands, MenuCtrl.IgMenuConstants.igMF_BYPOSITION, 0, null);

                        if (PopMenuUtils.Menu == 0)
                        {
                            return;
                        }
                        SmartFrame2d selectedObject = (SmartFrame2d)activeSelectSet[0];

                        int cval = selectedObject.ObjectVerbsCount;
                        // The verb submenu is built only when the frame has verbs and exactly one
                        // object is selected; otherwise position 4 is removed so its placeholder
                        // does not appear.
                        if (cval > 0 && activeSelectSet.Count == 1)
                        {   //	Remove Item with no name
                            // The caption is read before the removal so the rebuilt submenu keeps
                            // the resource's label.
                            string CustomVerbs_PopUp = igPopUpMenu1.GetMenuString(4, MenuCtrl.IgMenuConstants.igMF_BYPOSITION);
                            igPopUpMenu1.RemoveMenu(4, MenuCtrl.IgMenuConstants.igMF_BYPOSITION);

                            //	Get handle of menu which will be used for Custom Object Verbs
                            int hSubMenu = igPopUpMenu1.CreatePopUpMenu(4, null);

                            for (int pos = 0; pos < cval; pos++)
                            {	//	Generate verbs list
                                devlStr = selectedObject.ObjectVerbs(pos);
                                // The verb at index pos gets ID pos + 1; the dispatch below relies
                                // on this to turn a returned ID back into an index.
                                igPopUpMenu1.InsertMenu(4, MenuCtrl.IgMenuConstants.igMF_BYPOSITION, pos + 1, devlStr);
                            }

                            // Points the control back at the loaded top-level menu, so the next
                            // insert goes there and not into the verb submenu.
                            igPopUpMenu1.ActiveMenu = PopMenuUtils.Menu;

                            // Puts the filled submenu back at position 4 under the saved caption.
                            igPopUpMenu1.InsertMenu(4, MenuCtrl.IgMenuConstants.igMF_POPUP | MenuCtrl.IgMenuConstants.igMF_BYPOSITION, hSubMenu, CustomVerbs_PopUp);
                        }
                        else
                        {	//	Remove Item with no name
                            // If the first removal reports failure, it is tried once more.
                            if ((!(igPopUpMenu1.RemoveMenu(4, MenuCtrl.IgMenuConstants.igMF_BYPOSITION))))
                            {
                                igPopUpMenu1.RemoveMenu(4, MenuCtrl.IgMenuConstants.igMF_BYPOSITION);
                            }
                        }

                        PopMenuUtils.GreyOutInactiveCommands(igPopUpMenu1);

                        //	Grey out Reload Custom Menu if no layer object is selected
                        int iCount = igPopUpMenu1.GetMenuItemCount();
                        int itemID;
                        // Scans only the top-level items for the reload ID.
                        for (int iPos = 0; iPos < iCount; iPos++)
                        {
                            itemID = igPopUpMenu1.GetMenuItemID(iPos);
                            if (itemID == IDC_ReloadCustomMenu && !selectedObject.SupportsLayers)
                            {
                                igPopUpMenu1.EnableMenuItem(itemID, MenuCtrl.IgMenuConstants.igMF_GRAYED);
                            }
                        }

                        //	Show popup menu at current mouse pointer. 
                        int RetCmdVal = igPopUpMenu1.ShowPopUpMenu(MenuCtrl.IgTrackMenuConstants.igTPM_RETURNCMD, -1, -1);

                        //	Command = 0 when menu is dismissed 
                        if (RetCmdVal == 0)
                        {
                            return;
                        }
                        // With cval = 3, IDs 1 to 3 are verbs, and ID 2 runs ObjectVerbs(1); when
                        // cval is 0, every nonzero ID goes to RunCommand.
                        if (RetCmdVal < (cval + 1))
                        {
                            devlStr = selectedObject.ObjectVerbs(RetCmdVal - 1);
                            selectedObject.DoVerb(devlStr);
                        }
                        else
                        {
                            //	Invoke the command selcted from Popup menu
                            PopMenuUtils.RADApplication.RunCommand((CommandConstants)RetCmdVal);
                            // Set only after an application command; running a verb leaves the
                            // flag false.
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
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Designer setup creates both controls, restores their saved state and wires Activate and
        /// Deactivate.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSmfrMenu));
            this.igCommand1 = new Valnovex.RAD2D.MacroControls.CmdCtrl.IgCommand();
            this.igPopUpMenu1 = new Valnovex.RAD2D.MacroControls.MenuCtrl.IgPopUpMenu();
            ((System.ComponentModel.ISupportInitialize)(this.igCommand1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.igPopUpMenu1)).BeginInit();
            this.SuspendLayout();
            //
            //igCommand1
            //
            this.igCommand1.Enabled = true;
            this.igCommand1.Location = new System.Drawing.Point(74, 104);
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
            this.igPopUpMenu1.Location = new System.Drawing.Point(182, 104);
            this.igPopUpMenu1.Name = "igPopUpMenu1";
            this.igPopUpMenu1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("igPopUpMenu1.OcxState")));
            this.igPopUpMenu1.Size = new System.Drawing.Size(38, 38);
            this.igPopUpMenu1.TabIndex = 1;
            //
            //FrmSmfrMenu
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(8f, 16f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(282, 255);
            this.Controls.Add(this.igPopUpMenu1);
            this.Controls.Add(this.igCommand1);
            this.Name = "FrmSmfrMenu";
            this.Text = "frmSmfrMenu";
            ((System.ComponentModel.ISupportInitialize)(this.igCommand1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.igPopUpMenu1)).EndInit();
            this.ResumeLayout(false);
        }

        internal Valnovex.RAD2D.MacroControls.CmdCtrl.IgCommand igCommand1;
        internal Valnovex.RAD2D.MacroControls.MenuCtrl.IgPopUpMenu igPopUpMenu1;
        #endregion
    }

}
