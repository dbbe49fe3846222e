/*
 * Shows a right-click menu for the first selected object and then either toggles that dimension's
 * value override or hands the chosen command to the application. Dimensions get their own menu,
 * and every other object type shares one menu. AdimMenu owns the form. Its Command_Initialize
 * binds the host command object and clears the shared PopMenuUtils.HaveRun flag, after which the
 * host raises Activate on igCommand1. That one handler attaches the resource, loads, greys, shows
 * and dispatches. The application, the loaded menu handle and the HaveRun flag live in
 * PopMenuUtils and are shared with the other popup forms. Every exit, including early returns and
 * exceptions reported in a message box, ends in MacroDone through the finally block.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MenuCtrl = Valnovex.RAD2D.MacroControls.MenuCtrl;

namespace Valnovex.RAD2D.Commands.PopMenus
{
    /// <summary>
    /// Owns one FrmAdimMenu for its whole lifetime; callers create it, call Command_Initialize, and
    /// dispose it to release the form and its controls.
    /// </summary>
    public class AdimMenu: IDisposable
    {
        private FrmAdimMenu frmAdimMenu;
        public AdimMenu()
        {
            frmAdimMenu = new FrmAdimMenu();
        }

        /// <summary>
        /// Binds the host's command object to the form's igCommand1 so its Activate event reaches
        /// the form, and clears HaveRun so the next activation shows the menu; if a flag left true
        /// by an earlier command were not reset, Activate would skip straight to MacroDone.
        /// </summary>
        public void Command_Initialize(ref object BasicCmd)
        {
            frmAdimMenu.igCommand1.Command = BasicCmd;
            PopMenuUtils.HaveRun = false;
        }

        #region IDisposable Members

        public void Dispose()
        {
            frmAdimMenu.Dispose();
        }

        #endregion
    }

    public partial class FrmAdimMenu : Form
    {
        /// <summary>
        /// Resource ID of the menu loaded when the first selected object is a dimension; it also
        /// decides whether the override item's state is set below.
        /// </summary>
        private const int IDD_DimensionObject = 8004;
        /// <summary>
        /// Resource ID used for every non-dimension object type.
        /// </summary>
        private const int IDD_CircleElement = 9112;
        /// <summary>
        /// Command ID of the override toggle item; it is handled in this form and never passed to
        /// RunCommand.
        /// </summary>
        private const int IDC_OVERRIDEDIMVALUE_PU = 32783;

        public FrmAdimMenu()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Runs the whole sequence once per activation while HaveRun is false: attach 2d.drx, pick
        /// the menu from the first selected object, grey unavailable commands, set the override
        /// item for dimensions, show the menu at the cursor and act on the returned ID. Any
        /// exception is reported in a message box and MacroDone still runs, also after the early
        /// returns.
        /// </summary>
        private void igCommand1_Activate(object sender, EventArgs e)
        {
            try
            {
                int radObjectType = 0;
                int Count;
                double OVal;
                // Records whether the dimension already has an override, so choosing the item
                // later clears it instead of creating one.
                bool ovrd_active = false;
                Dimension RADObj = null;
                SelectSet activeSelectSet = null;
                RADObject radObject = null;
                if (!PopMenuUtils.HaveRun)
                {
                    // Cleared before reassignment so that, if reading the application fails,
                    // values left by another popup form sharing PopMenuUtils are not reused.
                    PopMenuUtils.RADApplication = null;
                    PopMenuUtils.Menu = 0;
                    PopMenuUtils.RADApplication = this.igCommand1.Application.RADApplication;
                    //	Attach Resource File...
                    activeSelectSet = (PopMenuUtils.RADApplication).ActiveSelectSet;
                    this.igPopUpMenu1.resourceFile = "2d.drx";
                    // When the resource cannot be attached nothing is shown and the method falls
                    // through to MacroDone.
                    if (this.igPopUpMenu1.IsResourceAttached)
                    {
                        Count = activeSelectSet.Count;
                        if (Count > 0)
                        {
                            //	Get the Object at 0th index
                            radObject = activeSelectSet[0];
                            if ((radObject == null))
                            {
                                return;
                            }
                            else
                            {
                                radObjectType = FrmAdimMenu.GetMenuForThisObject(radObject);
                                PopMenuUtils.Menu = this.igPopUpMenu1.LoadMenu(radObjectType, MenuCtrl.IgMenuConstants.igMF_BYPOSITION, 0, null);
                                // A zero handle means LoadMenu failed, and the method ends without
                                // showing anything.
                                if (PopMenuUtils.Menu == 0)
                                {
                                    return;
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show("SelectSet is Empty");
                            return;
                        }
                        // Runs after LoadMenu because it works on the menu just loaded; the
                        // override item's state set below replaces whatever it chose for that
                        // item.
                        PopMenuUtils.GreyOutInactiveCommands(igPopUpMenu1);
                        //	Dimension popup menu- Check current state of override (if any) and label command as either override or clear override
                        if (((radObjectType == IDD_DimensionObject)) && (Count > 0))
                        {
                            // Count > 0 always holds here, since empty selections returned
                            // earlier; RADObj stays null for non-dimension menus, and the override
                            // branch relies on that.
                            RADObj = (Dimension)activeSelectSet[0];

                            if ((RADObj == null))
                            {
                                return;
                            }
                            else
                            {
                                // A constraint dimension cannot take an override, so the item is
                                // disabled, greyed and unchecked.
                                if (RADObj.Constraint == true)
                                {
                                    this.igPopUpMenu1.EnableMenuItem(IDC_OVERRIDEDIMVALUE_PU, MenuCtrl.IgMenuConstants.igMFS_DISABLED | MenuCtrl.IgMenuConstants.igMFS_GRAYED);
                                    this.igPopUpMenu1.CheckMenuItem(IDC_OVERRIDEDIMVALUE_PU, MenuCtrl.IgMenuConstants.igMF_UNCHECKED);
                                }
                                else
                                {
                                    this.igPopUpMenu1.EnableMenuItem(IDC_OVERRIDEDIMVALUE_PU, MenuCtrl.IgMenuConstants.igMFS_ENABLED);
                                    // An override counts as active if the string is non-empty or
                                    // the value is zero or more; the clear branch below sets both
                                    // fields back to the inactive state ("" and -1).
                                    if ((!string.IsNullOrEmpty(RADObj.OverrideString) || RADObj.OverrideValue >= 0d))
                                    {
                                        this.igPopUpMenu1.CheckMenuItem(IDC_OVERRIDEDIMVALUE_PU, MenuCtrl.IgMenuConstants.igMFS_CHECKED);
                                        ovrd_active = true;
                                    }
                                    else
                                    {
                                        this.igPopUpMenu1.CheckMenuItem(IDC_OVERRIDEDIMVALUE_PU, MenuCtrl.IgMenuConstants.igMF_UNCHECKED);
                                        ovrd_active = false;
                                    }
                                }
                            }
                        }

                        // Show popup menu at current mouse pointer. 
                        int Command = this.igPopUpMenu1.ShowPopUpMenu(MenuCtrl.IgTrackMenuConstants.igTPM_RETURNCMD, -1, -1);
                        //	Command = 0 when menu is dismissed 
                        if (Command == 0)
                        {
                            return;
                        }
                        else if (Command == IDC_OVERRIDEDIMVALUE_PU)
                        {
                            // The override item acts only when RADObj was set, that is only when
                            // the dimension menu was loaded.
                            if ((RADObj == null))
                            {
                                return;
                            }
                            else
                            {
                                // Toggle: an active override is removed by resetting both fields;
                                // otherwise a new override string is built from the current
                                // measured value.
                                if (ovrd_active == true)
                                {
                                    RADObj.OverrideString = "";
                                    RADObj.OverrideValue = -1;
                                }
                                else
                                {
                                    //	Create override value based on current value of dimension + Units
                                    string devlString = null;
                                    OVal = RADObj.Value;
                                    // The value is in the engine's database units, radians or
                                    // meters. Angular and round-angular dimensions pick a scale by
                                    // the style's angular units; all other types pick one by its
                                    // primary linear units.
                                    if (RADObj.DimensionType == DimTypeConstants.igDimTypeAngular | RADObj.DimensionType == DimTypeConstants.igDimTypeAngularRound)
                                    {
                                        switch (RADObj.Style.AngularUnits)
                                        {
                                            case DimAngularUnitConstants.igDimStyleAngularRadians:
                                                // Every branch formats with 17 fixed decimals and
                                                // then trims trailing zeros and, after them, the
                                                // point; for example, 12.5 becomes
                                                // "12.50000000000000000" and then "12.5", and 10
                                                // becomes "10".
                                                string convertString1 = OVal.ToString("0.00000000000000000");
                                                devlString = convertString1.TrimEnd('0').TrimEnd('.');
                                                break;

                                            case DimAngularUnitConstants.igDimStyleAngularGradians:
                                                string convertString2 = ((OVal * 63.6619772d)).ToString("0.00000000000000000");
                                                devlString = convertString2.TrimEnd('0').TrimEnd('.');
                                                break;
                                            default:
                                                //	Decimal Degree
                                                string convertString3 = ((OVal * 57.2957795d)).ToString("0.00000000000000000");
                                                devlString = convertString3.TrimEnd('0').TrimEnd('.');
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        switch (RADObj.Style.PrimaryUnits)
                                        {
                                            case DimLinearUnitConstants.igDimStyleLinearCM://0.01m
                                                OVal = OVal * 100;
                                                string convertString4 = OVal.ToString("0.00000000000000000");
                                                devlString = convertString4.TrimEnd('0').TrimEnd('.');
                                                break;
                                            case DimLinearUnitConstants.igDimStyleLinearFeet:
                                                OVal = OVal * 3.28083990;
                                                string convertString5 = OVal.ToString("0.00000000000000000");
                                                devlString = convertString5.TrimEnd('0').TrimEnd('.');
                                                devlString = System.Convert.ToString(OVal);
                                                break;
                                            case DimLinearUnitConstants.igDimStyleLinearInches:
                                                OVal = OVal * 39.3700787;
                                                string convertString6 = OVal.ToString("0.00000000000000000");
                                                devlString = convertString6.TrimEnd('0').TrimEnd('.');
                                                break;
                                            case DimLinearUnitConstants.igDimStyleLinearMM:
                                                OVal = OVal * 1000;
                                                string convertString7 = OVal.ToString("0.00000000000000000");
                                                devlString = convertString7.TrimEnd('0').TrimEnd('.');
                                                break;
                                            case DimLinearUnitConstants.igDimStyleLinearMeters:
                                                OVal = OVal * 1;
                                                string convertString8 = OVal.ToString("0.00000000000000000");
                                                devlString = convertString8.TrimEnd('0').TrimEnd('.');
                                                break;
                                            default:
                                                //	MMeters
                                                string convertString9 = OVal.ToString("0.00000000000000000");
                                                devlString = convertString9.TrimEnd('0').TrimEnd('.');
                                                break;
                                        }
                                    }
                                    // Only OverrideString is written here, and the active test
                                    // above checks the string first.
                                    RADObj.OverrideString = devlString;
                                }
                            }
                        }
                        else
                        {
                            // Set before RunCommand, so the flag is already true even if the
                            // command throws.
                            PopMenuUtils.HaveRun = true;
                            // Any other item ID is passed straight to the application as a command
                            // constant.
                            PopMenuUtils.RADApplication.RunCommand((CommandConstants)Command);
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
                // Reached on every path, including the returns and reported exceptions, so the
                // macro command is always ended.
                PopMenuUtils.MacroDone(igCommand1);
            }
        }

        /// <summary>
        /// Restores interactive mode on the shared application when the host deactivates the
        /// command; it uses PopMenuUtils.RADApplication as last set by any popup form.
        /// </summary>
        private void igCommand1_Deactivate(object sender, EventArgs e)
        {
            PopMenuUtils.RADApplication.Interactive = true;
        }

        //Function to resolve the RADObject type into equivalent menu defined in the DRX resource file.
        private static int GetMenuForThisObject(RADObject radObject)
        {
            // Only dimensions get IDD_DimensionObject; circles, ellipses, lines and every other
            // type share IDD_CircleElement, so a new case changes nothing unless it returns a
            // different ID.
            int radObjectType = 0;
            switch (radObject.Type)
            {
                case ObjectType.igDimension:
                    radObjectType = IDD_DimensionObject;
                    break;
                case ObjectType.igCircle2d:
                    radObjectType = IDD_CircleElement;
                    break;
                case ObjectType.igEllipse2d:
                    radObjectType = IDD_CircleElement;
                    break;
                case ObjectType.igLine2d:
                    radObjectType = IDD_CircleElement;
                    break;
                default:
                    radObjectType = IDD_CircleElement;
                    break;
            }
            return radObjectType;
        }

        /// <summary>
        /// Disposes the designer components when called with disposing true, as happens through
        /// AdimMenu.Dispose.
        /// </summary>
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
        /// Designer setup creates the command and popup menu controls, restores their saved state
        /// from the form's resources, and wires Activate and Deactivate to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAdimMenu));
            this.igCommand1 = new Valnovex.RAD2D.MacroControls.CmdCtrl.IgCommand();
            this.igPopUpMenu1 = new Valnovex.RAD2D.MacroControls.MenuCtrl.IgPopUpMenu();
            ((System.ComponentModel.ISupportInitialize)(this.igCommand1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.igPopUpMenu1)).BeginInit();
            this.SuspendLayout();
            //
            //igCommand1
            //
            this.igCommand1.Enabled = true;
            this.igCommand1.Location = new System.Drawing.Point(62, 107);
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
            this.igPopUpMenu1.Location = new System.Drawing.Point(192, 107);
            this.igPopUpMenu1.Name = "igPopUpMenu1";
            this.igPopUpMenu1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("igPopUpMenu1.OcxState")));
            this.igPopUpMenu1.Size = new System.Drawing.Size(38, 38);
            this.igPopUpMenu1.TabIndex = 1;
            //
            //FrmAdimMenu
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(8f, 16f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(282, 255);
            this.Controls.Add(this.igPopUpMenu1);
            this.Controls.Add(this.igCommand1);
            this.Name = "FrmAdimMenu";
            this.Text = "frmAdimMenu";
            ((System.ComponentModel.ISupportInitialize)(this.igCommand1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.igPopUpMenu1)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Host command control; AdimMenu assigns its Command, and its events drive the menu.
        /// </summary>
        internal Valnovex.RAD2D.MacroControls.CmdCtrl.IgCommand igCommand1;
        /// <summary>
        /// Popup menu control that attaches 2d.drx and loads, edits and shows the menu.
        /// </summary>
        internal Valnovex.RAD2D.MacroControls.MenuCtrl.IgPopUpMenu igPopUpMenu1;

        #endregion
    }

}
