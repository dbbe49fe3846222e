/*
 * Edits one named linear pattern of the active document through a form whose controls mirror the
 * pattern's settings and its stroke list. When the pattern is editable, the constructor adds a
 * working pattern under a fixed name. Every handler writes straight into that working pattern and
 * then refreshes the preview image. OK copies the working values onto the document's pattern,
 * Cancel discards them, and both then remove the working pattern. DisplayProps and
 * DisplayStrokeInfo fill the controls from the pattern behind guard flags, so the change events
 * they raise return at once instead of writing the same values back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Valnovex.RAD2D.Logging;
using Valnovex.RAD2D.Exceptions;
using Valnovex.RAD2D.Helper;
using Valnovex.RAD2D.MacroControls.JControls;

namespace Valnovex.RAD2D.Components.LSControl
{
    public partial class frmLPProps : Form
    {
        /// <summary>
        /// Mode codes for DisplayProps: show the last stroke, keep the stroke already selected in
        /// cboStrokeIndex, or show stroke 0. Any other value is used directly as a stroke index, so
        /// the indexes 0 and 1 cannot be requested directly because they read as modes.
        /// </summary>
        public static int DisplayLastStroke = -1;
        public static int DisplayCurrentStroke = 0;
        public static int DisplayFirstStroke = 1;

        /// <summary>
        /// Used only to reach the active document; Cancel clears it.
        /// </summary>
        private Application m_oApp;
        private Document m_oDocument;
        /// <summary>
        /// Pattern that all handlers read and write. It is the working copy when the form is
        /// editable; otherwise it is the document's pattern itself, and the constructor disables
        /// the controls that would edit it.
        /// </summary>
        private LinearPattern m_oLinearPattern;
        /// <summary>
        /// Name of the pattern being edited. OK looks up its target by this name, and the
        /// point-style recursion check uses it too.
        /// </summary>
        private String m_strLinearPattern = "";
        private Boolean m_bEnabled;          //False( 0)-component may not be modified
                                            //True(-1)-component may be modified
        private Boolean m_bInDisplayProps;
        /// <summary>
        /// Set while DisplayProps or DisplayStrokeInfo fill controls. Each event handler checks
        /// both flags and returns, so values loaded from a stroke are not written back to it and
        /// DisplayProps is not re-entered through cboPhasing_Click.
        /// </summary>
        private Boolean m_bInDisplayStokeInfo;
        /// <summary>
        /// Cleared on every text change and set only after ValidateFractionFirstDash accepts and
        /// stores the text. Because of this, Leave followed by Validating parses and warns once,
        /// and Validating keeps focus in the box while the flag is false.
        /// </summary>
        private Boolean m_bFractionFirstDashValid;
        /// <summary>
        /// Same role for txtPointStylePosition and ValidatePointStylePosition.
        /// </summary>
        private Boolean m_bPointStylePositionValid;
        internal RADAutomationLog m_log;

        /// <summary>
        /// Throws when the name is null or empty, the application is null, there is no active
        /// document, or the pattern lookup returns null. The controls are localized and their lists
        /// filled before DisplayProps shows the first stroke.
        /// </summary>
        public frmLPProps(string strLinearPattern, Application oApp)
        {
            InitializeComponent();

            if (String.IsNullOrEmpty(strLinearPattern))
            {
                throw new Rad2dExpectedObjectIsNullException("strLinearPattern passed is null");
            }

            if (oApp == null)
            {
                throw new Rad2dExpectedObjectIsNullException("Application object passed is null");
            }

            m_oApp = oApp;

            m_oDocument = m_oApp.ActiveDocument;
            if (m_oDocument == null)
            {
                throw new Rad2dExpectedObjectIsNullException("No Active Document");
            }

            // Shared map from a cboUnits index to a units constant. It has three slots, filled
            // below at the same positions where the matching combo items are inserted.
            MStyleEditUtils.iComboUnitsData = new StyleUnitsConstants[3];
            MStyleEditUtils.LocalizeFormControl(this.Controls);


            // This is the text of choice 1 (first choice) on the dialog.
            cboPhasing.Items.Add(MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_NORMAL));

            cboPhasing.Items.Add(MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_SINGLE_STROKE));

            // This is the text of choice 3 (third choice) on the dialog.
            cboPhasing.Items.Add(MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_AUTO_PHASING));

            // This is the text of choice 1 (first choice) on the dialog.
            cboPointStyleOrientation.Items.Add(MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_RELATIVE));

            // This is the text of choice 2 (second choice) on the dialog.
            cboPointStyleOrientation.Items.Add(MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_ABSOLUTE));

            // This is the text of choice 3 (third choice) on the dialog.
            cboPointStyleOrientation.Items.Add(MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_ALWAYS_UP));

            m_strLinearPattern = String.Copy(strLinearPattern);
            m_oLinearPattern = m_oDocument.LinearPatterns[strLinearPattern];
            if (m_oLinearPattern == null)
            {
                throw new Rad2dExpectedObjectIsNullException("No LinearPattern");
            }

            // The based-on and notes texts are read here from the document's pattern, before
            // m_oLinearPattern may be replaced by the working copy below.
            if (m_oLinearPattern.BaseStyle == null)
            {
                txtBasedOn.Text = String.Copy(MStyleEditUtils.StringNone);
            }
            else
            {
                txtBasedOn.Text = String.Copy(m_oLinearPattern.BaseStyle.StyleName);
            }

            // Null notes show as an empty box.
            txtNotes.Text = "";
            if (m_oLinearPattern.Notes != null)
            {
                txtNotes.Text = String.Copy(m_oLinearPattern.Notes);
            }

            // Only internal patterns are editable. For them, a working pattern is added under a
            // fixed name, with the original's name passed as the second argument, and its base
            // style is disconnected; all edits go to it until OK or Cancel. For any other pattern
            // the form becomes read-only.
            if (m_oLinearPattern.IsInternal == true)
            {
                m_oLinearPattern = m_oDocument.LinearPatterns.Add("RADStyleEditorTempLinearPattern", strLinearPattern);
                m_oLinearPattern.DisconnectBaseStyle();
                m_bEnabled = true;
            }
            else
            {
                m_bEnabled = false;
            }

            // Paper and world units are always offered. View units are offered only when the
            // pattern already uses them, so the setting can be kept but not newly chosen.
            cboUnits.Items.Clear();

            // Each item is inserted at its PaperIndex, WorldIndex or ViewIndex position, and
            // iComboUnitsData gets the matching constant at that same index. This keeps index and
            // constant in step for cboUnits_Click and DisplayProps.
            String str = MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_PAPER);
            cboUnits.Items.Insert(MStyleEditUtils.PaperIndex, str);
            MStyleEditUtils.iComboUnitsData[MStyleEditUtils.PaperIndex] = StyleUnitsConstants.igPaperStyleUnits;

            str = MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_WORLD);
            cboUnits.Items.Insert(MStyleEditUtils.WorldIndex, str);
            MStyleEditUtils.iComboUnitsData[MStyleEditUtils.WorldIndex] = StyleUnitsConstants.igWorldStyleUnits;

            if (m_oLinearPattern.Units == StyleUnitsConstants.igViewStyleUnits)
            {
                str = MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_VIEW);
                cboUnits.Items.Insert(MStyleEditUtils.ViewIndex, str);
                MStyleEditUtils.iComboUnitsData[MStyleEditUtils.ViewIndex] = StyleUnitsConstants.igViewStyleUnits;
            }

            MStyleEditUtils.LoadPointStylesToCBO(this.cboPointStyle, m_oDocument, m_bEnabled);

            MStyleEditUtils.LoadDistanceEdit(this.ueStrokeLength, m_oDocument);
            MStyleEditUtils.LoadDistanceEdit(this.ueXOffset, m_oDocument);
            MStyleEditUtils.LoadDistanceEdit(this.ueYOffset, m_oDocument);
            MStyleEditUtils.LoadAngleEdit(this.uePointStyleAngle, m_oDocument);

            this.Text = String.Copy(MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_LP_PROPERTIES))
                      + m_strLinearPattern;

            // Read-only mode disables every editing control and OK, greys the text and combo
            // backgrounds, and appends the read-only text to the caption. Cancel stays enabled so
            // the form can be closed.
            if (m_bEnabled == false)
            {
                this.txtNotes.Enabled = false;
                this.txtNotes.BackColor = System.Drawing.SystemColors.ButtonFace;
                this.cboUnits.Enabled = false;
                this.cboUnits.BackColor = System.Drawing.SystemColors.ButtonFace;
                this.chkDisplayDashes.Enabled = false;
                this.chkBreakOnDirectionChange.Enabled = false;
                this.cboPhasing.Enabled = false;
                this.cboPhasing.BackColor = System.Drawing.SystemColors.ButtonFace;
                this.txtFractionFirstDash.Enabled = false;
                this.txtFractionFirstDash.BackColor = System.Drawing.SystemColors.ButtonFace;
                this.rdoStrokeType.Enabled = false;
                this.rboStrokeTypeStretchable.Enabled = false;
                this.rboStrokeTypeDot.Enabled = false;
                this.rboStrokeTypeZeroLen.Enabled = false;
                this.ueStrokeLength.Enabled = false;
                this.cboPointStyle.Enabled = false;
                this.cboPointStyle.BackColor = System.Drawing.SystemColors.ButtonFace;
                this.btnAddStroke.Enabled = false;
                this.btnRemoveStroke.Enabled = false;
                this.picPreview.Enabled = false;
                this.OKButton.Enabled = false;

                this.Text += MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_READ_ONLY);
            }

            // Fills all controls and selects stroke 0.
            DisplayProps(DisplayFirstStroke);
        }

        /// <summary>
        /// Loads the pattern-level controls, rebuilds the stroke-index list, shows one stroke and
        /// then redraws the preview. nStrokeIndex is either a mode code from the static fields or a
        /// direct index. The guard flag turns away nested calls started by the events that the
        /// control updates raise.
        /// </summary>
        private void DisplayProps(int nStrokeIndex)
        {
            int i = 0;
            int nCount1 = 0;
            Stroke oStroke = null;

            using (Strokes oStrokes = m_oLinearPattern.Strokes)
            {
                // The guard is tested inside the using block, so an early return still disposes
                // the collection.
                if (m_bInDisplayProps == true)
                {
                    return;
                }
                m_bInDisplayProps = true;

                //  Show the current Units choice.
                switch (m_oLinearPattern.Units)
                {
                    case StyleUnitsConstants.igPaperStyleUnits:
                        cboUnits.SelectedIndex = MStyleEditUtils.PaperIndex;
                        break;

                    case StyleUnitsConstants.igWorldStyleUnits:
                        cboUnits.SelectedIndex = MStyleEditUtils.WorldIndex;
                        break;

                    case StyleUnitsConstants.igViewStyleUnits:
                        cboUnits.SelectedIndex = MStyleEditUtils.ViewIndex;
                        break;

                    // Any other units value leaves cboUnits with no selection.
                    default:
                        cboUnits.SelectedIndex = -1;
                        break;
                }

                //  Show the current Phasing choice.
                cboPhasing.SelectedIndex = (int)m_oLinearPattern.Phasing;

                // Grey out the fraction first dash edit box if auto (or single stroke)
                // phasing is turned off.

                if ((cboPhasing.SelectedIndex == 2) || (cboPhasing.SelectedIndex == 1))
                {
                    // The fraction of the first dash is editable only for phasing index 1 or 2 and
                    // only when the form is editable. With index 0 it is shown but disabled.
                    txtFractionFirstDash.Enabled = m_bEnabled;
                }
                else
                {
                    txtFractionFirstDash.Enabled = false;
                }

                // The stored 0 to 1 fraction is shown as a percentage, so 0.25 appears as 25.
                // Setting Text raises TextChanged, which clears the validity flag, so the next
                // Leave validates again.
                txtFractionFirstDash.Text = (m_oLinearPattern.FractionFirstDash * 100.0).ToString();
                if (txtFractionFirstDash.Enabled == true)
                {
                    txtFractionFirstDash.BackColor = System.Drawing.SystemColors.Window;
                }
                else
                {
                    txtFractionFirstDash.BackColor = System.Drawing.SystemColors.ButtonFace;
                }

                //  Show the current DisplayDashes setting.
                if (m_oLinearPattern.DisplayDashes == true)
                {
                    chkDisplayDashes.CheckState = CheckState.Checked;
                }
                else
                {
                    chkDisplayDashes.CheckState = CheckState.Unchecked;
                }

                //  Show the current BreakOnDirectionChange setting.
                if (m_oLinearPattern.BreakOnDirectionChange == true)
                {
                    chkBreakOnDirectionChange.CheckState = CheckState.Checked;
                }
                else
                {
                    chkBreakOnDirectionChange.CheckState = CheckState.Unchecked;
                }

                // A null collection only disables the remove button; the stroke list and stroke
                // fields keep their old contents.
                if (oStrokes == null)
                {
                    btnRemoveStroke.Enabled = false;
                }
                else
                {
                    // Removal is offered only above two strokes, so the dialog stops removing at
                    // two.
                    if (oStrokes.Count <= 2)
                    {
                        btnRemoveStroke.Enabled = false;
                    }
                    else
                    {
                        btnRemoveStroke.Enabled = true;
                    }

                    nCount1 = oStrokes.Count;
                    // Builds a caption such as "of 4" from the resource text and the count.
                    this.labelOf.Text = String.Copy(MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_OF) + " " + nCount1.ToString());

                    // Current mode keeps the selection the combo still holds from before it is
                    // rebuilt, capped at the count.
                    if (nStrokeIndex == DisplayCurrentStroke)
                    {
                        nStrokeIndex = cboStrokeIndex.SelectedIndex;

                        if (nStrokeIndex > nCount1)
                        {
                            nStrokeIndex = nCount1;
                        }
                    }
                    else if (nStrokeIndex == DisplayLastStroke)
                    {
                        // Last mode, traced after btnAddStroke has added a fifth stroke: the combo
                        // still lists four items, so the index is 4. That is not below 3, so it is
                        // kept and the new stroke is selected.
                        nStrokeIndex = nCount1 - 1;

                        if (nStrokeIndex < (cboStrokeIndex.Items.Count - 1))
                        {
                            nStrokeIndex = cboStrokeIndex.Items.Count - 1;
                        }
                    }
                    else if (nStrokeIndex == DisplayFirstStroke)
                    {
                        nStrokeIndex = 0;
                    }

                    // Covers an empty combo selection, whose index is -1.
                    if (nStrokeIndex < 0)
                    {
                        nStrokeIndex = 0;
                    }

                    // Items are rebuilt as 1-based labels "1" to "n" while the combo index stays
                    // 0-based, so item "3" is stroke 2. Setting SelectedIndex below raises
                    // SelectedIndexChanged, which the guard flag turns away.
                    cboStrokeIndex.Items.Clear();
                    cboStrokeIndex.Enabled = false;
                    for (i = 1; i <= nCount1; i++)
                    {
                        cboStrokeIndex.Items.Add(i.ToString());
                    }
                    if (cboStrokeIndex.Items.Count > 0)
                    {
                        cboStrokeIndex.Enabled = true;
                    }

                    // The combo is selected before DisplayStrokeInfo runs, because that method
                    // reads the combo's text to choose between the dash and gap label.
                    if (nCount1 > 0)
                    {
                        oStroke = oStrokes[nStrokeIndex];
                        cboStrokeIndex.SelectedIndex = nStrokeIndex;
                        DisplayStrokeInfo(oStroke);
                    }
                }
                // The preview is redrawn even when the pattern has no strokes.
                DisplayPreview();
            }

            // Cleared after the using block; from here on a new DisplayProps call can run.
            m_bInDisplayProps = false;
        }

        /// <summary>
        /// Asks the pattern for an image the size of picPreview and replaces the shown image. Every
        /// handler calls this after writing a change, so the preview follows the working pattern.
        /// </summary>
        private void DisplayPreview()
        {
            int nPixelWidth = 0;
            int nPixelHeight = 0;

            nPixelWidth = this.picPreview.Width;
            nPixelHeight = this.picPreview.Height;

            Image oOldImage = this.picPreview.Image;
            this.picPreview.Image = m_oLinearPattern.GetPreview(nPixelWidth, nPixelHeight);
            if ((oOldImage != null) && (oOldImage != this.picPreview.Image))
            {
                oOldImage.Dispose();
            }
        }

        /// <summary>
        /// Shows one stroke: the dash or gap label, the stroke type and length, and the attached
        /// point-style fields. It has its own guard flag, so it still runs inside DisplayProps
        /// while turning away the events its control updates raise.
        /// </summary>
        private void DisplayStrokeInfo(Stroke oStroke)
        {
            Int32 nEnable = 0;

            if (m_bInDisplayStokeInfo == true)
            {
                return;
            }
            m_bInDisplayStokeInfo = true;

            // Odd 1-based labels are dashes and even ones are gaps. Item "3" gives 3 % 2 = 1, a
            // dash length; item "2" gives 0, a gap length.
            if ((MStyleEditUtils.GetNumericInt32(cboStrokeIndex.Text) % 2) > 0)
            {
                labelLength.Text = String.Copy(MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_DASH_LENGTH));
            }
            else
            {
                labelLength.Text = String.Copy(MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_GAP_LENGTH));
            }

            UpdateRadioButtons(oStroke);

            // Without a point style, the point controls are disabled and reset: orientation to its
            // first entry and position to 0. Nothing is written to the stroke, because the guard
            // flag is up.
            if (oStroke.PointStyle == null)
            {
                cboPointStyle.Text = String.Copy(MStyleEditUtils.StringNone);
                this.uePointStyleAngle.CtlEnabled = false;
                this.cboPointStyleOrientation.SelectedIndex = 0;
                this.cboPointStyleOrientation.Enabled = false;
                this.txtPointStylePosition.Text = "0";
                this.txtPointStylePosition.Enabled = false;
                this.ueXOffset.CtlEnabled = false;
                this.ueYOffset.CtlEnabled = false;

                nEnable = 0;

            }
            else
            {
                cboPointStyle.Text = String.Copy(oStroke.PointStyle.StyleName);
                this.uePointStyleAngle.Value = oStroke.PointStyleAngle;
                this.uePointStyleAngle.CtlEnabled = m_bEnabled;
                // The orientation enum value is used as the combo index, so the items added in the
                // constructor must follow the enum's order.
                this.cboPointStyleOrientation.SelectedIndex = (int)(oStroke.PointStyleOrientation);
                this.cboPointStyleOrientation.Enabled = m_bEnabled;
                // For example, a stored position of 0.5 shows as 50.
                this.txtPointStylePosition.Text = (oStroke.PointStylePosition * 100.0).ToString();  // in gui, it is 0 to 100
                this.txtPointStylePosition.Enabled = m_bEnabled;
                this.ueXOffset.Value = oStroke.XOffset;
                this.ueXOffset.CtlEnabled = m_bEnabled;
                this.ueYOffset.Value = oStroke.YOffset;
                this.ueYOffset.CtlEnabled = m_bEnabled;

                // nEnable only mirrors m_bEnabled to choose the background colours below.
                if (m_bEnabled == true)
                {
                    nEnable = 1;
                }
                else
                {
                    nEnable = 0;
                }

                if (nEnable == 0)
                {
                    cboPointStyleOrientation.BackColor = System.Drawing.SystemColors.ButtonFace;
                    txtPointStylePosition.BackColor = System.Drawing.SystemColors.ButtonFace;
                }
                else
                {
                    cboPointStyleOrientation.BackColor = System.Drawing.SystemColors.Window;
                    txtPointStylePosition.BackColor = System.Drawing.SystemColors.Window;
                }

            }

            m_bInDisplayStokeInfo = false;
        }

        /// <summary>
        /// Reads the stroke type back from Length alone. The Dot and Zero-length handlers write the
        /// fixed values tested here, and for any other length the sign marks a stretchable stroke.
        /// Returns at once for a null stroke.
        /// </summary>
        private void UpdateRadioButtons(Stroke oStroke)
        {
            if (oStroke == null)
            {
                return;
            }

            // Tested before the negative-length branch because this value is itself negative and
            // would otherwise show as stretchable.
            if (RADHelper.AreEqual(oStroke.Length, -2147483647.0) == true)
            {
                this.rboStrokeTypeDot.Checked = true;
                this.ueStrokeLength.Value = 0.0;
                this.ueStrokeLength.CtlEnabled = false;
            }
            else if (RADHelper.AreEqual(oStroke.Length, 2147483647.0) == true
                     || RADHelper.AreEqual(oStroke.Length, 0.0) == true)
            {
                // Zero length covers both 2147483647.0, which rboStrokeTypeZeroLen_Click writes,
                // and an actual 0.0. The length editor shows 0 and is disabled.
                this.rboStrokeTypeZeroLen.Checked = true;
                this.ueStrokeLength.Value = 0.0;
                this.ueStrokeLength.CtlEnabled = false;
            }
            else if (oStroke.Length < 0.0)
            {
                // Stretchable lengths are stored negative and shown as their magnitude, so -0.5
                // shows as 0.5.
                this.rboStrokeTypeStretchable.Checked = true;
                this.ueStrokeLength.Value = Math.Abs(oStroke.Length);
                this.ueStrokeLength.CtlEnabled = m_bEnabled;
            }
            else
            {
                // Any other positive length is a fixed-length stroke, shown as stored.
                this.rdoStrokeType.Checked = true;
                this.ueStrokeLength.Value = oStroke.Length;
                this.ueStrokeLength.CtlEnabled = m_bEnabled;
            }

        }

        /// <summary>
        /// Selects the whole text on entry so typing replaces it; the other Enter handlers do the
        /// same for their controls.
        /// </summary>
        private void txtNotes_Enter(object sender, EventArgs e)
        {
            this.txtNotes.SelectionStart = 0;
            this.txtNotes.SelectionLength = this.txtNotes.Text.Length;
        }

        /// <summary>
        /// Writes the units constant that the index map gives for the selected combo entry.
        /// </summary>
        private void cboUnits_Click(object sender, EventArgs e)
        {
            if ((m_bInDisplayProps == true) || (m_bInDisplayStokeInfo == true))
            {
                return;
            }
            if (m_bEnabled == false)
            {
                return;
            }

            m_oLinearPattern.Units = MStyleEditUtils.iComboUnitsData[cboUnits.SelectedIndex];
            DisplayPreview();
        }

        private void cboPhasing_Click(object sender, EventArgs e)
        {
            if ((m_bInDisplayProps == true) || (m_bInDisplayStokeInfo == true))
            {
                return;
            }
            if (m_bEnabled == false)
            {
                return;
            }

            // The combo index is cast to the phasing enum, so the item order in the constructor
            // must follow that enum. A full redisplay follows because the phasing decides whether
            // the fraction field is enabled.
            m_oLinearPattern.Phasing = (StrokeSequencePhaseConstants)this.cboPhasing.SelectedIndex;
            DisplayProps(DisplayCurrentStroke);
        }

        /// <summary>
        /// Any edit, including one made by DisplayProps, marks the fraction as unchecked.
        /// </summary>
        private void txtFractionFirstDash_TextChanged(object sender, EventArgs e)
        {
            this.m_bFractionFirstDashValid = false;
        }

        private void txtFractionFirstDash_Enter(object sender, EventArgs e)
        {
            this.txtFractionFirstDash.SelectionStart = 0;
            this.txtFractionFirstDash.SelectionLength = this.txtFractionFirstDash.Text.Length;
        }

        private void txtFractionFirstDash_Leave(object sender, EventArgs e)
        {
            ValidateFractionFirstDash();
        }

        /// <summary>
        /// Cancelling keeps focus in the box until it holds an accepted percentage.
        /// </summary>
        private void txtFractionFirstDash_Validating(object sender, CancelEventArgs e)
        {
            ValidateFractionFirstDash();
            e.Cancel = (this.m_bFractionFirstDashValid == false);
        }

        private void DisplayInvalidFractionFirstDashMessage()
        {
            MessageBox.Show(this, MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_FRACTION_FIRST_DASH),
                MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_STYLE_EDITOR), MessageBoxButtons.OK,
                MessageBoxIcon.Exclamation);
            this.txtFractionFirstDash.SelectionStart = 0;
            this.txtFractionFirstDash.SelectionLength = this.txtFractionFirstDash.Text.Length;
            this.txtFractionFirstDash.Focus();
        }

        /// <summary>
        /// Parses the percentage, requires 0 to 100 inclusive and stores it as a 0 to 1 fraction.
        /// Bad input shows a warning, reselects the text and refocuses the box. The method does
        /// nothing when the text was already accepted, while controls are being filled, or when the
        /// form is read-only.
        /// </summary>
        private void ValidateFractionFirstDash()
        {
            Double dFractionFirstDash = 0.0;

            if (m_bFractionFirstDashValid == true)
            {
                return;
            }

            if ((m_bInDisplayProps == true) || (m_bInDisplayStokeInfo == true))
            {
                return;
            }
            if (m_bEnabled == false)
            {
                return;
            }

            if (MStyleEditUtils.IsNumericDouble(this.txtFractionFirstDash.Text) == false)
            {
                this.m_bFractionFirstDashValid = false;
                DisplayInvalidFractionFirstDashMessage();
                return;
            }

            // The bounds are checked on the percentage: 100 passes, while 100.5 and -1 are
            // rejected.
            dFractionFirstDash = MStyleEditUtils.GetNumericDouble(this.txtFractionFirstDash.Text);
            if ((dFractionFirstDash < 0.0) || (dFractionFirstDash > 100.0))
            {
                this.m_bFractionFirstDashValid = false;
                DisplayInvalidFractionFirstDashMessage();
                return;
            }

            this.m_bFractionFirstDashValid = true;
            // For example, an entry of 40 is stored as 0.4.
            this.m_oLinearPattern.FractionFirstDash = dFractionFirstDash / 100.0;  // in gui it is 0 to 100
            DisplayPreview();
        }

        private void chkDisplayDashes_Click(object sender, EventArgs e)
        {
            if ((m_bInDisplayProps == true) || (m_bInDisplayStokeInfo == true))
            {
                return;
            }
            if (m_bEnabled == false)
            {
                return;
            }

            // Copies the check state to the pattern; chkBreakOnDirectionChange_Click does the same
            // for its setting.
            if (chkDisplayDashes.Checked == true)
            {
                m_oLinearPattern.DisplayDashes = true;
            }
            else
            {
                m_oLinearPattern.DisplayDashes = false;
            }
            DisplayPreview();

        }

        private void chkBreakOnDirectionChange_Click(object sender, EventArgs e)
        {
            if ((m_bInDisplayProps == true) || (m_bInDisplayStokeInfo == true))
            {
                return;
            }
            if (m_bEnabled == false)
            {
                return;
            }

            if (chkBreakOnDirectionChange.Checked == true)
            {
                m_oLinearPattern.BreakOnDirectionChange = true;
            }
            else
            {
                m_oLinearPattern.BreakOnDirectionChange = false;
            }
            DisplayPreview();
        }

        private void cboStrokeIndex_Click(object sender, EventArgs e)
        {
        }

        private void ueStrokeLength_Enter(object sender, EventArgs e)
        {
            this.ueStrokeLength.SelStart = 0;
            this.ueStrokeLength.SelLength = this.ueStrokeLength.Text.Length;
        }

        /// <summary>
        /// Writes the new length to the selected stroke, negated when Stretchable is checked so
        /// that UpdateRadioButtons reads it back as stretchable. An entry of 0.5 is stored as -0.5;
        /// fixed lengths are stored as entered.
        /// </summary>
        private void ueStrokeLength_ValueChanged(object sender, _AlraraUnitEditEvents_ValueChangedEvent e)
        {
            Stroke oStroke = null;

            using (Strokes oStrokes = m_oLinearPattern.Strokes)
            {
                if ((m_bInDisplayProps == true) || (m_bInDisplayStokeInfo == true))
                {
                    return;
                }
                if (m_bEnabled == false)
                {
                    return;
                }

                if (this.rboStrokeTypeStretchable.Checked == true)
                {
                    using (oStroke = oStrokes[this.cboStrokeIndex.SelectedIndex])
                    {
                        oStroke.Length = -e.newValue;
                    }

                }
                else
                {
                    using (oStroke = oStrokes[this.cboStrokeIndex.SelectedIndex])
                    {
                        oStroke.Length = e.newValue;
                    }
                }

                DisplayPreview();
            }
        }

        /// <summary>
        /// Fixed length stores the editor's current value and re-enables the editor. For a former
        /// dot or zero-length stroke, that value is the 0 that UpdateRadioButtons placed in the
        /// editor.
        /// </summary>
        private void rdoStrokeType_Click(object sender, EventArgs e)
        {
            Stroke oStroke = null;

            using (Strokes oStrokes = m_oLinearPattern.Strokes)
            {
                if ((m_bInDisplayProps == true) || (m_bInDisplayStokeInfo == true))
                {
                    return;
                }
                if (m_bEnabled == false)
                {
                    return;
                }

                using (oStroke = oStrokes[this.cboStrokeIndex.SelectedIndex])
                {
                    if (this.rdoStrokeType.Checked == true)
                    {
                        oStroke.Length = this.ueStrokeLength.Value;
                        this.ueStrokeLength.CtlEnabled = true;
                    }

                }
                DisplayPreview();
            }
        }

        /// <summary>
        /// Stretchable stores the negated editor value, so with 0.75 shown the length becomes
        /// -0.75.
        /// </summary>
        private void rboStrokeTypeStretchable_Click(object sender, System.EventArgs e)
        {
            Stroke oStroke = null;

            using (Strokes oStrokes = m_oLinearPattern.Strokes)
            {
                if ((m_bInDisplayProps == true) || (m_bInDisplayStokeInfo == true))
                {
                    return;
                }

                if (m_bEnabled == false)
                {
                    return;
                }

                using (oStroke = oStrokes[this.cboStrokeIndex.SelectedIndex])
                {
                    if (this.rboStrokeTypeStretchable.Checked == true)
                    {
                        oStroke.Length = -1.0 * this.ueStrokeLength.Value;
                        ueStrokeLength.CtlEnabled = true;
                    }
                }
                DisplayPreview();
            }

        }

        /// <summary>
        /// Dot stores the fixed value that UpdateRadioButtons recognises as a dot and disables the
        /// length editor; the previous length is not kept.
        /// </summary>
        private void rboStrokeTypeDot_Click(object sender, System.EventArgs e)
        {
            Stroke oStroke = null;

            using (Strokes oStrokes = m_oLinearPattern.Strokes)
            {
                if ((m_bInDisplayProps == true) || (m_bInDisplayStokeInfo == true))
                {
                    return;
                }

                if (m_bEnabled == false)
                {
                    return;
                }

                using (oStroke = oStrokes[this.cboStrokeIndex.SelectedIndex])
                {
                    if (this.rboStrokeTypeDot.Checked == true)
                    {
                        oStroke.Length = -2147483647.0;
                        this.ueStrokeLength.CtlEnabled = false;
                    }
                }
                DisplayPreview();
            }
        }

        /// <summary>
        /// Returns false as soon as any stroke other than nIndex, from index 0 upward, has a length
        /// that is neither 0 nor the zero-length value. Otherwise it resets the type controls for
        /// stroke nIndex, warns, and returns true, which makes rboStrokeTypeZeroLen_Click skip the
        /// change. With lengths 1, 0 and 0.5 and nIndex 1, stroke 0 gives false at once, so stroke
        /// 1 may become zero length.
        /// </summary>
        private bool CheckForZeroLength(int nIndex)
        {
            bool bRet = false;
            Stroke oStroke = null;
            int i = 0;

            using (Strokes oStrokes = m_oLinearPattern.Strokes)
            {
                for (i = 0; i < oStrokes.Count; i++)
                {
                    if (i != nIndex)
                    {
                        using (oStroke = oStrokes[i])
                        {
                            if ((RADHelper.AreEqual(oStroke.Length, 0.0) == false)
                                && (RADHelper.AreEqual(oStroke.Length, 2147483647.0) == false))
                            {
                                bRet = false;
                                return bRet;
                            }
                        }
                    }
                }

                // Reloading the type controls from the stroke's unchanged length undoes the
                // Zero-length choice just made.
                using (oStroke = oStrokes[nIndex])
                {
                    UpdateRadioButtons(oStroke);
                }

                MessageBox.Show(this, MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_ZERO_LENGTH),
                MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_STYLE_EDITOR), MessageBoxButtons.OK,
                MessageBoxIcon.Exclamation);
            }

            // Reached only after the warning, since every other exit returns false.
            bRet = true;
            return bRet;
        }

        /// <summary>
        /// Zero length writes 2147483647.0 and disables the length editor, unless
        /// CheckForZeroLength refuses. In that case the method returns before the preview is
        /// redrawn.
        /// </summary>
        private void rboStrokeTypeZeroLen_Click(object sender, System.EventArgs e)
        {
            Stroke oStroke = null;

            using (Strokes oStrokes = m_oLinearPattern.Strokes)
            {
                if ((m_bInDisplayProps == true) || (m_bInDisplayStokeInfo == true))
                {
                    return;
                }

                if (m_bEnabled == false)
                {
                    return;
                }

                using (oStroke = oStrokes[this.cboStrokeIndex.SelectedIndex])
                {
                    if (this.rboStrokeTypeZeroLen.Checked == true)
                    {
                        // Make sure not dotted.
                        if (CheckForZeroLength(this.cboStrokeIndex.SelectedIndex) == true)
                        {
                            return;
                        }

                        oStroke.Length = 2147483647.0;
                        this.ueStrokeLength.CtlEnabled = false;
                    }
                }
                DisplayPreview();
            }
        }

        private void cboPointStyle_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Same validation cycle as the fraction field, applied to the selected stroke's
        /// point-style position.
        /// </summary>
        private void txtPointStylePosition_TextChanged(object sender, EventArgs e)
        {
            this.m_bPointStylePositionValid = false;
        }

        private void txtPointStylePosition_Enter(object sender, EventArgs e)
        {
            this.txtPointStylePosition.SelectionStart = 0;
            this.txtPointStylePosition.SelectionLength = this.txtPointStylePosition.Text.Length;
        }

        private void txtPointStylePosition_Leave(object sender, EventArgs e)
        {
            ValidatePointStylePosition();
        }

        private void txtPointStylePosition_Validating(object sender, CancelEventArgs e)
        {
            ValidatePointStylePosition();
            e.Cancel = (this.m_bPointStylePositionValid == false);
        }

        private void DisplayInvalidPointStylePositionMessage()
        {
            MessageBox.Show(this, MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_POSITION_ALONG_STROKE),
                MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_STYLE_EDITOR), MessageBoxButtons.OK,
                MessageBoxIcon.Exclamation);
            this.txtPointStylePosition.SelectionStart = 0;
            this.txtPointStylePosition.SelectionLength = this.txtPointStylePosition.Text.Length;
            this.txtPointStylePosition.Focus();
        }

        /// <summary>
        /// Runs the same checks as ValidateFractionFirstDash, but the accepted percentage goes to
        /// the selected stroke. The rejection paths leave the flag false without setting it,
        /// because the method already returned early when it was true.
        /// </summary>
        private void ValidatePointStylePosition()
        {
            Double dPointStylePosition = 0.0;
            Stroke oStroke = null;

            if (m_bPointStylePositionValid == true)
            {
                return;
            }

            if ((m_bInDisplayProps == true) || (m_bInDisplayStokeInfo == true))
            {
                return;
            }
            if (m_bEnabled == false)
            {
                return;
            }

            if (MStyleEditUtils.IsNumericDouble(this.txtPointStylePosition.Text) == false)
            {
                DisplayInvalidPointStylePositionMessage();
                return;
            }

            dPointStylePosition = MStyleEditUtils.GetNumericDouble(this.txtPointStylePosition.Text);

            if ((dPointStylePosition < 0.0) || (dPointStylePosition > 100.0))
            {
                DisplayInvalidPointStylePositionMessage();
                return;
            }

            m_bPointStylePositionValid = true;
            using (Strokes oStrokes = m_oLinearPattern.Strokes)
            {
                using (oStroke = oStrokes[this.cboStrokeIndex.SelectedIndex])
                {
                    // For example, 25 places the point a quarter of the way along the stroke.
                    oStroke.PointStylePosition = dPointStylePosition / 100.0;  // in gui it is 0 to 100
                } 
            }

            DisplayPreview();
        }

        private void uePointStyleAngle_Enter(object sender, EventArgs e)
        {
            this.uePointStyleAngle.SelStart = 0;
            this.uePointStyleAngle.SelLength = this.uePointStyleAngle.Text.Length;
        }

        private void uePointStyleAngle_ValueChanged(object sender, _AlraraUnitEditEvents_ValueChangedEvent e)
        {
            Stroke oStroke = null;

            using (Strokes oStrokes = m_oLinearPattern.Strokes)
            {
                if ((m_bInDisplayProps == true) || (m_bInDisplayStokeInfo == true))
                {
                    return;
                }
                if (m_bEnabled == false)
                {
                    return;
                }
                using (oStroke = oStrokes[this.cboStrokeIndex.SelectedIndex])
                {
                    oStroke.PointStyleAngle = e.newValue;
                }
                DisplayPreview();
            }
        }

        private void ueXOffset_Enter(object sender, EventArgs e)
        {
            this.ueXOffset.SelStart = 0;
            this.ueXOffset.SelLength = this.ueXOffset.Text.Length;
        }

        /// <summary>
        /// Writes the control's Value to the selected stroke's X offset; ueYOffset_ValueChanged
        /// does the same for the Y offset.
        /// </summary>
        private void ueXOffset_ValueChanged(object sender, _AlraraUnitEditEvents_ValueChangedEvent e)
        {
            Stroke oStroke = null;

            using (Strokes oStrokes = m_oLinearPattern.Strokes)
            {
                if ((m_bInDisplayProps == true) || (m_bInDisplayStokeInfo == true))
                {
                    return;
                }
                if (m_bEnabled == false)
                {
                    return;
                }
                using (oStroke = oStrokes[this.cboStrokeIndex.SelectedIndex])
                {
                    oStroke.XOffset = this.ueXOffset.Value;
                }
                DisplayPreview();
            }
        }

        private void cboPointStyleOrientation_Click(object sender, EventArgs e)
        {
        }

        private void ueYOffset_Enter(object sender, EventArgs e)
        {
            this.ueYOffset.SelStart = 0;
            this.ueYOffset.SelLength = this.ueYOffset.Text.Length;
        }

        private void ueYOffset_ValueChanged(object sender, _AlraraUnitEditEvents_ValueChangedEvent e)
        {
            Stroke oStroke = null;

            using (Strokes oStrokes = m_oLinearPattern.Strokes)
            {
                if ((m_bInDisplayProps == true) || (m_bInDisplayStokeInfo == true))
                {
                    return;
                }
                if (m_bEnabled == false)
                {
                    return;
                }
                using (oStroke = oStrokes[this.cboStrokeIndex.SelectedIndex])
                {
                    oStroke.YOffset = this.ueYOffset.Value;
                }
                DisplayPreview();
            }
        }

        /// <summary>
        /// Appends a stroke with the first stroke's length, then shows it through
        /// DisplayLastStroke. The returned stroke is disposed in finally even if the redisplay
        /// throws.
        /// </summary>
        private void btnAddStroke_Click(object sender, EventArgs e)
        {
            Stroke oStroke = null;
            Stroke oStrk = null;

            try
            {
                using (Strokes oStrokes = m_oLinearPattern.Strokes)
                {
                    using (oStroke = oStrokes[0])
                    {
                        oStrk = oStrokes.Add(oStroke.Length);
                    }
                    DisplayProps(DisplayLastStroke);
                }
            }
            finally
            {
                if (oStrk != null)
                {
                    oStrk.Dispose();
                }
            }
        }

        /// <summary>
        /// Removes the selected stroke. When it was the last item, the selection first moves back
        /// one so DisplayCurrentStroke lands on a stroke that still exists: with four strokes and
        /// item "4" selected, index 3 is removed and index 2 is shown.
        /// </summary>
        private void btnRemoveStroke_Click(object sender, EventArgs e)
        {
            using (Strokes oStrokes = m_oLinearPattern.Strokes)
            {
                oStrokes.Remove(this.cboStrokeIndex.SelectedIndex);
                if (this.cboStrokeIndex.SelectedIndex == (this.cboStrokeIndex.Items.Count - 1))
                {
                    if (cboStrokeIndex.SelectedIndex > 1)
                    {
                        this.cboStrokeIndex.SelectedIndex = this.cboStrokeIndex.SelectedIndex - 1;
                    }
                }
                DisplayProps(DisplayCurrentStroke);
            }
        }

        /// <summary>
        /// Discards the edits: sets Cancel as the button's result, hides the form and drops the
        /// references. When the form is editable it also removes the working pattern, so nothing
        /// reaches the document's pattern.
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            Button oCloseBtn;
            oCloseBtn = (Button)sender;
            oCloseBtn.DialogResult = DialogResult.Cancel;
            this.Hide();

            m_oLinearPattern = null;
            if (m_bEnabled == true)
            {
                m_oDocument.LinearPatterns.Remove("RADStyleEditorTempLinearPattern");
            }
            m_oDocument = null;
            m_oApp = null;
        }

        /// <summary>
        /// Copies the working pattern onto the document's pattern of the same name. Validate first
        /// runs pending control validation; on failure the button's result becomes Cancel and
        /// nothing is copied.
        /// </summary>
        private void OKButton_Click(object sender, EventArgs e)
        {
            Int32 i1 = 0, nCount = 0;
            LinearPattern oLinearPattern = null;
            Strokes oTempStrokes = null;
            Strokes oStrokes1 = m_oLinearPattern.Strokes;

            try
            {
                Button oOKButton;

                if (this.Validate() == false)
                {
                    oOKButton = (Button)sender;
                    oOKButton.DialogResult = DialogResult.Cancel;
                    return;
                }

                this.Hide();

                // Looks up the target by name. In read-only mode OK is disabled, so this path
                // always runs with a working copy.
                oLinearPattern = m_oDocument.LinearPatterns[m_strLinearPattern];
                oTempStrokes = oLinearPattern.Strokes;

                m_oLinearPattern.DisconnectBaseStyle();
                // Notes come from the text box, because edits to the notes are not written to the
                // working pattern while the form is open.
                oLinearPattern.Notes = this.txtNotes.Text;
                oLinearPattern.Units = m_oLinearPattern.Units;
                oLinearPattern.DisplayDashes = m_oLinearPattern.DisplayDashes;
                oLinearPattern.BreakOnDirectionChange = m_oLinearPattern.BreakOnDirectionChange;
                oLinearPattern.FractionFirstDash = m_oLinearPattern.FractionFirstDash;
                oLinearPattern.Phasing = m_oLinearPattern.Phasing;

                // Matches the target's stroke count to the working one. Missing strokes are
                // appended with a placeholder length of 0.01, which the copy loop overwrites;
                // surplus strokes are removed.
                nCount = oStrokes1.Count;
                while (nCount > oTempStrokes.Count)
                {
                    Stroke oStroke = oTempStrokes.Add(0.01);
                    oStroke.Dispose();
                }
                while (nCount < oTempStrokes.Count)
                {
                    oTempStrokes.Remove(nCount);
                }

                Stroke oTempStroke = null;
                Stroke oStroke1 = null;

                // Copies each stroke's length, which also carries its type, and its point-style
                // fields. When the working stroke has no point style, the target's is cleared and
                // its other point fields are left as they were.
                for (i1 = 0; i1 < nCount; i1++)
                {
                    try
                    {
                        oStroke1 = oStrokes1[i1];
                        oTempStroke = oTempStrokes[i1];
                        oTempStroke.Length = oStroke1.Length;

                        if (oStroke1.PointStyle == null)
                        {
                            if (oTempStroke.PointStyle != null)
                            {
                                oTempStroke.PointStyle = null;
                            }
                        }
                        else
                        {
                            oTempStroke.PointStyle = oStroke1.PointStyle;
                            oTempStroke.PointStyleAngle = oStroke1.PointStyleAngle;
                            oTempStroke.PointStyleOrientation = oStroke1.PointStyleOrientation;
                            oTempStroke.PointStylePosition = oStroke1.PointStylePosition;
                            oTempStroke.XOffset = oStroke1.XOffset;
                            oTempStroke.YOffset = oStroke1.YOffset;
                        }
                    }
                    finally
                    {
                        // Both stroke objects fetched in each pass are disposed here, whether or
                        // not the copy threw.
                        if (oStroke1 != null)
                        {
                            oStroke1.Dispose();
                        }
                        if (oTempStroke != null)
                        {
                            oTempStroke.Dispose();
                        }
                    }
                }

                m_oLinearPattern = null;

            }
            finally
            {
                // Disposes both stroke collections and removes the working pattern whether or not
                // the copy succeeded.
                if (oTempStrokes != null)
                {
                    oTempStrokes.Dispose();
                }
                oStrokes1.Dispose();
                if (m_bEnabled == true)
                {
                    m_oLinearPattern = null;
                    m_oDocument.LinearPatterns.Remove("RADStyleEditorTempLinearPattern");
                }
            }
        }

        /// <summary>
        /// Removes the working pattern when the dialog closes without OK or Cancel having done so.
        /// </summary>
        private void frmLPProps_FormClosed(object sender, FormClosedEventArgs e)
        {
            if ((m_bEnabled == true) && (m_oLinearPattern != null))
            {
                m_oLinearPattern = null;
                m_oDocument.LinearPatterns.Remove("RADStyleEditorTempLinearPattern");
            }
        }

        /// <summary>
        /// Writes the orientation combo index to the selected stroke as the orientation enum. While
        /// DisplayStrokeInfo sets the index, the guard flag stops this write.
        /// </summary>
        private void cboPointStyleOrientation_SelectedIndexChanged(object sender, EventArgs e)
        {
            Stroke oStroke = null;

            using (Strokes oStrokes = m_oLinearPattern.Strokes)
            {
                if ((m_bInDisplayProps == true) || (m_bInDisplayStokeInfo == true))
                {
                    return;
                }
                if (m_bEnabled == false)
                {
                    return;
                }
                using (oStroke = oStrokes[this.cboStrokeIndex.SelectedIndex])
                {
                    oStroke.PointStyleOrientation = (PointStyleOrientationConstants)cboPointStyleOrientation.SelectedIndex;
                }
                DisplayPreview();
            }

        }

        /// <summary>
        /// Shows the newly selected stroke. It checks only the guard flags and not m_bEnabled, so
        /// strokes can also be browsed in read-only mode.
        /// </summary>
        private void cboStrokeIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
            Stroke oStroke = null;

            using (Strokes oStrokes = m_oLinearPattern.Strokes)
            {
                if ((m_bInDisplayProps == true) || (m_bInDisplayStokeInfo == true))
                {
                    return;
                }
                using (oStroke = oStrokes[this.cboStrokeIndex.SelectedIndex])
                {
                    DisplayStrokeInfo(oStroke);
                }
            }
        }

        /// <summary>
        /// Applies the chosen point style to the selected stroke, or clears it when the text equals
        /// the none string. A style that IsGivenStyleUsed reports as using this pattern is refused
        /// with a warning, and the combo text is put back to the stroke's current style.
        /// </summary>
        private void cboPointStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            Stroke oStroke = null;
            PointStyle oPointStyle = null;

            using (Strokes oStrokes = m_oLinearPattern.Strokes)
            {
                if ((m_bInDisplayProps == true) || (m_bInDisplayStokeInfo == true))
                {
                    return;
                }
                if (m_bEnabled == false)
                {
                    return;
                }
                using (oStroke = oStrokes[this.cboStrokeIndex.SelectedIndex])
                {
                    if (cboPointStyle.Text.CompareTo(MStyleEditUtils.StringNone) == 0)
                    {
                        oStroke.PointStyle = null;
                    }
                    else
                    {
                        // Before assigning a PointStyle, check for recursion.
                        oPointStyle = m_oDocument.PointStyles[cboPointStyle.Text];

                        // The check looks up the document's pattern by name, not the working copy.
                        if (oPointStyle.IsGivenStyleUsed(m_oDocument.LinearPatterns[m_strLinearPattern]) == true)
                        {
                            //Using  xxxxxx  would cause a recursive reference.
                            MessageBox.Show(this, MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_USING)
                                + cboPointStyle.Text + MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_PS_CAUSES_RECURSIVE_STYLE),
                                MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_STYLE_EDITOR), MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation);
                            if (oStroke.PointStyle == null)
                            {
                                cboPointStyle.Text = MStyleEditUtils.StringNone;
                            }
                            else
                            {
                                cboPointStyle.Text = oStroke.PointStyle.StyleName;
                            }
                            return;
                        }
                        //  Save the PointStyle in the Stroke.
                        oStroke.PointStyle = oPointStyle;
                    }

                    // Redisplays the stroke so the point-style fields enable and load for the new
                    // style.
                    DisplayStrokeInfo(oStroke);
                }
                DisplayPreview();
            }
        }
    }
}
