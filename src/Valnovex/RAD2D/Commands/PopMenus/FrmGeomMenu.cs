/*
 * Shows the geometry right-click menu from resource IDD_GeometryPopup and runs the command picked
 * from it. A single selected object is mapped by type to a small number passed as the third
 * LoadMenu argument, while a multi-object selection passes 0. An empty selection shows a message
 * and stops. As in the other popup forms, HaveRun in PopMenuUtils blocks re-entry once a command
 * has run, and MacroDone always ends the macro in the finally block.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MenuCtrl = Valnovex.RAD2D.MacroControls.MenuCtrl;

namespace Valnovex.RAD2D.Commands.PopMenus
{
    public partial class FrmGeomMenu : Form
    {
        /// <summary>
        /// Resource ID of the geometry menu; it is loaded for every selection, and only the third
        /// LoadMenu argument varies.
        /// </summary>
        private const int IDD_GeometryPopup = 8002;

        public FrmGeomMenu()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Clears and reassigns the shared application, attaches 2d.drx, loads the menu for the
        /// selection, greys unavailable commands, shows the menu at the cursor and runs the chosen
        /// command. Exceptions are reported in a message box and MacroDone still runs.
        /// </summary>
        private void igCommand1_Activate(object sender, EventArgs e)
        {
            try
            {
                if (!PopMenuUtils.HaveRun)
                {
                    int radObjectType = 0;

                    PopMenuUtils.RADApplication = null;
                    PopMenuUtils.Menu = 0;
                    PopMenuUtils.RADApplication = this.igCommand1.Application.RADApplication;
                    //	Attach Resource File...
                    igPopUpMenu1.resourceFile = "2d.drx";
                    if (igPopUpMenu1.IsResourceAttached)
                    {
                        //	Get Active Selectset
                        SelectSet activeSelectSet = PopMenuUtils.RADApplication.ActiveSelectSet;
                        int Count = activeSelectSet.Count;
                        // For one object, such as a text note, GetMenuForThisObject returns 1 and
                        // that value is passed to LoadMenu; types outside the switch give 0, the
                        // same as a multi-object selection.
                        if (Count == 1)
                        {
                            //	Get the Object at 0th index
                            RADObject radObject = activeSelectSet[0];
                            //	Resolve the Object type to menu
                            radObjectType = this.GetMenuForThisObject(radObject);
                            //	Load the appropriate Menu as per the resovled object
                            PopMenuUtils.Menu = igPopUpMenu1.LoadMenu(IDD_GeometryPopup, MenuCtrl.IgMenuConstants.igMF_BYPOSITION, radObjectType, null);
                        }
                        else if (Count > 1)
                        {
                            PopMenuUtils.Menu = igPopUpMenu1.LoadMenu(IDD_GeometryPopup, MenuCtrl.IgMenuConstants.igMF_BYPOSITION, 0, null);
                        }
                        else
                        {
                            MessageBox.Show("SelectSet is Empty");
                            return;
                        }

                        // Zero means LoadMenu failed, so nothing is shown.
                        if (PopMenuUtils.Menu == 0)
                        {
                            return;
                        }
                        PopMenuUtils.GreyOutInactiveCommands(igPopUpMenu1);

                        //	Show popup menu at current mouse pointer. 
                        int Command = igPopUpMenu1.ShowPopUpMenu(MenuCtrl.IgTrackMenuConstants.igTPM_RETURNCMD, -1, -1);
                        //	Command = 0 when menu is dismissed 
                        if (Command != 0)
                        {
                            //	Invoke the command selcted from Popup menu
                            PopMenuUtils.RADApplication.RunCommand((CommandConstants)Command);
                            // Set only after RunCommand returns; if RunCommand throws, the flag
                            // stays false and the next activation shows the menu again.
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
        /// Maps ten object types to 1 through 10 and every other type to 0; the value is passed
        /// unchanged to LoadMenu, so changing a number changes what is loaded.
        /// </summary>
        public int GetMenuForThisObject(RADObject radObject)
        {
            int radObjectType = 0;

            switch (radObject.Type)
            {
                case ObjectType.igObjectTextNote:
                    radObjectType = 1;
                    break;
                case ObjectType.igObjectGraphicText:
                    radObjectType = 2;
                    break;
                case ObjectType.igGroup:
                    radObjectType = 3;
                    break;
                case ObjectType.igObjectCellHeader:
                    radObjectType = 4;
                    break;
                case ObjectType.igObjectCell:
                    radObjectType = 5;
                    break;
                case ObjectType.igObjectCText:
                    radObjectType = 6;
                    break;
                case ObjectType.igBsplineCurve2d:
                    radObjectType = 7;
                    break;
                case ObjectType.igObjectComplex:
                    radObjectType = 8;
                    break;
                case ObjectType.igComplexString2d:
                    radObjectType = 9;
                    break;
                case ObjectType.igFittedCurve2d:
                    radObjectType = 10;
                    break;
                default:
                    break;
            }
            return radObjectType;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGeomMenu));
            this.igCommand1 = new Valnovex.RAD2D.MacroControls.CmdCtrl.IgCommand();
            this.igPopUpMenu1 = new Valnovex.RAD2D.MacroControls.MenuCtrl.IgPopUpMenu();
            ((System.ComponentModel.ISupportInitialize)(this.igCommand1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.igPopUpMenu1)).BeginInit();
            this.SuspendLayout();
            //
            //igCommand1
            //
            this.igCommand1.Enabled = true;
            this.igCommand1.Location = new System.Drawing.Point(51, 95);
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
            this.igPopUpMenu1.Location = new System.Drawing.Point(193, 95);
            this.igPopUpMenu1.Name = "igPopUpMenu1";
            this.igPopUpMenu1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("igPopUpMenu1.OcxState")));
            this.igPopUpMenu1.Size = new System.Drawing.Size(38, 38);
            this.igPopUpMenu1.TabIndex = 1;
            //
            //FrmGeomMenu
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(8f, 16f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(282, 255);
            this.Controls.Add(this.igPopUpMenu1);
            this.Controls.Add(this.igCommand1);
            this.Name = "FrmGeomMenu";
            this.Text = "frmGeomMenu";
            ((System.ComponentModel.ISupportInitialize)(this.igCommand1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.igPopUpMenu1)).EndInit();
            this.ResumeLayout(false);

        }

        internal Valnovex.RAD2D.MacroControls.CmdCtrl.IgCommand igCommand1;
        internal Valnovex.RAD2D.MacroControls.MenuCtrl.IgPopUpMenu igPopUpMenu1;

        #endregion
    }

}
