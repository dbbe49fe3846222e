/*
 * Edits one fill style of the application's active document through a Windows Forms dialog. For an
 * editable style, the constructor adds a temporary fill style, copies the named style into it, and
 * all edits go to that copy. For a style that cannot be edited, the dialog shows the document's
 * own style and disables every input. DisplayProps pushes the style into the controls while
 * m_bInDisplayProps suppresses the change events this raises. Text boxes are marked dirty on every
 * keystroke and parsed only on Leave. OK copies the working style back over the named one and
 * Cancel drops it, and both remove the temporary style only when it was created.
 */
using System;
using System.Windows.Forms;
using Valnovex.RAD2D.Exceptions;
using Valnovex.RAD2D.MacroControls.JControls;
using System.Diagnostics.CodeAnalysis;

namespace Valnovex.RAD2D.Components.LSControl
{
    using TextBox = System.Windows.Forms.TextBox;

    /// <summary>
    /// The code-analysis warning about owning disposable fields is suppressed for the class, so
    /// Dispose releases only the designer components container.
    /// </summary>
    [ SuppressMessage ("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable")]
    public class frmFSProps : Form
    {
        /// <summary>
        /// Working style that the handlers write to: the temporary copy when m_bEnabled is true,
        /// otherwise the document's own style, which is only read. It is set to null by OK and
        /// Cancel.
        /// </summary>
        private FillStyle m_objFillStyle;
        /// <summary>
        /// Name of the document style being edited; OK copies the working style back into this
        /// entry.
        /// </summary>
        private string m_sFillStyle = "";
        private Application m_oApp;
        private Document m_oDocument;
        /// <summary>
        /// True only when the style was editable and the temporary copy exists. It gates every
        /// handler that writes, and the removal of the temporary style.
        /// </summary>
        private bool m_bEnabled;
        /// <summary>
        /// Each of these three flags is cleared by its text box's TextChanged and set again only
        /// after Leave parses an accepted value; while a flag is true, its Validate method returns
        /// at once.
        /// </summary>
        private bool m_bTransparencyValid;
        private bool m_bFillTransparencyValid;
        private bool m_bScaleValid;
        private bool m_bInDisplayActiveComp;
        /// <summary>
        /// True while DisplayProps assigns control values, so the change events those assignments
        /// raise return without writing back into the style.
        /// </summary>
        private bool m_bInDisplayProps;
        private System.ComponentModel.IContainer components;
        private Button btnOk;
        private Button btnCancel;
        private Button btnHelp;
        private TextBox textBoxFillTransparency;
        private Label labelFillTransparent;
        private igrColorPickerBtn igrClrPckrBtnFillColor;
        private Label labelFillColor;
        private GroupBox groupBoxPattern;
        private TextBox textBoxTransparency;
        private Label labelTransparency;
        private Label labelName;
        private igrColorPickerBtn igrClrPckrBtnPatternName;
        private igrUnitComboBox igrUnitComboBoxWidth;
        private Label labelWidth;
        private TextBox textBoxScale;
        private Label labelScale;
        private igrUnitEdit igrUnitEditSpacing;
        private Label labelSpacing;
        private igrUnitEdit igrUnitEditRotation;
        private Label labelRotation;
        private Label labelUnits;
        private ComboBox comboBoxUnits;

        /// <summary>
        /// Throws Rad2dExpectedObjectIsNullException before touching the document when the name is
        /// null or empty, the application is null, or there is no active document.
        /// </summary>
        public frmFSProps(string sStyleName, Application oApp)
            :
            base()
        {
            InitializeComponent();


            if (string.IsNullOrEmpty(sStyleName))
            {
                throw new Rad2dExpectedObjectIsNullException("sStyleName passed is null");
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
            try
            {
                MStyleEditUtils.LocalizeFormControl(this.Controls);
                m_sFillStyle = sStyleName;
                // An editable style is copied into a style named RADStyleEditorTempFillStyle, so
                // the real style changes only on OK. A non-editable style is used directly and is
                // never written, because every write path checks m_bEnabled.
                if (m_oDocument.FillStyles[m_sFillStyle].IsEditable)
                {
                    m_objFillStyle = m_oDocument.FillStyles.Add("RADStyleEditorTempFillStyle", "");
                    MStyleEditUtils.CopyFillStyle(m_objFillStyle, m_oDocument.FillStyles[m_sFillStyle]);
                    m_bEnabled = true;
                }
                else
                {
                    m_objFillStyle = m_oDocument.FillStyles[m_sFillStyle];
                    m_bEnabled = false;
                }

                // iComboUnitsData lives on MStyleEditUtils and maps a combo index to a units
                // value; it is rebuilt for each dialog and read by SelectedIndex in
                // comboBoxUnits_Click.
                MStyleEditUtils.iComboUnitsData = new StyleUnitsConstants[3];
                this.comboBoxUnits.Items.Clear();
                var resourceValue = MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_PAPER);
                this.comboBoxUnits.Items.Insert(MStyleEditUtils.PaperIndex, resourceValue);
                MStyleEditUtils.iComboUnitsData[MStyleEditUtils.PaperIndex] = StyleUnitsConstants.igPaperStyleUnits;
                resourceValue = MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_WORLD);
                this.comboBoxUnits.Items.Insert(MStyleEditUtils.WorldIndex, resourceValue);
                MStyleEditUtils.iComboUnitsData[MStyleEditUtils.WorldIndex] = StyleUnitsConstants.igWorldStyleUnits;
                // View is offered only when the style already uses View units, so from here a
                // style can be switched only between Paper and World.
                if (m_objFillStyle.Units == StyleUnitsConstants.igViewStyleUnits)
                {
                    resourceValue = MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_VIEW);
                    this.comboBoxUnits.Items.Insert(MStyleEditUtils.ViewIndex, resourceValue);
                    MStyleEditUtils.iComboUnitsData[MStyleEditUtils.ViewIndex] = StyleUnitsConstants.igViewStyleUnits;
                }

                MStyleEditUtils.LoadDistanceEdit(this.igrUnitEditSpacing, m_oDocument);
                MStyleEditUtils.LoadAngleEdit(this.igrUnitEditRotation, m_oDocument);
                MStyleEditUtils.LoadWidthCombo(this.igrUnitComboBoxWidth, m_oApp);

                this.Text = string.Copy(MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_FS_PROPERTIES));

                // Read-only mode disables every input and the OK button, so only Cancel closes the
                // dialog with a result, and appends the read-only text to the title.
                if (m_bEnabled == false)
                {
                    this.comboBoxUnits.Enabled = false;
                    this.comboBoxUnits.BackColor = System.Drawing.SystemColors.ButtonFace;
                    this.igrClrPckrBtnPatternName.IsEnabled = false;
                    this.igrClrPckrBtnFillColor.IsEnabled = false;
                    this.textBoxTransparency.Enabled = false;
                    this.textBoxTransparency.BackColor = System.Drawing.SystemColors.ButtonFace;
                    this.textBoxFillTransparency.Enabled = false;
                    this.textBoxFillTransparency.BackColor = System.Drawing.SystemColors.ButtonFace;
                    this.igrUnitEditRotation.CtlEnabled = false;
                    this.igrUnitEditSpacing.CtlEnabled = false;
                    this.textBoxScale.Enabled = false;
                    this.textBoxScale.BackColor = System.Drawing.SystemColors.ButtonFace;
                    this.igrUnitComboBoxWidth.Enabled = false;
                    this.btnOk.Enabled = false;
                    this.Text = MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_FS_PROPERTIES) +
                                MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_READ_ONLY);
                }
                DisplayProps();
                m_bTransparencyValid = true;
                m_bFillTransparencyValid = true;
                m_bScaleValid = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds the controls only: no style is loaded, m_bEnabled stays false, and the handlers
        /// that check it return early.
        /// </summary>
        public frmFSProps()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Applies the working copy to the named style. The finally block removes the temporary
        /// style whether or not the copy throws, but only when one was created.
        /// </summary>
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            if (!m_bScaleValid || !m_bTransparencyValid || !m_bFillTransparencyValid)
            {
                this.DialogResult = DialogResult.None;
                return;
            }
            FillStyle objNewFillStyle = null;
            try
            {
                if (!this.Validate())
                {
                    Button btn = (Button)sender;
                    btn.DialogResult = DialogResult.Cancel;
                    return;
                }
                this.Hide();
                objNewFillStyle = m_oDocument.FillStyles[m_sFillStyle];
                MStyleEditUtils.CopyFillStyle(objNewFillStyle, m_objFillStyle);
                // The working reference is dropped after the copy, because the temporary style it
                // points to is removed in the finally block.
                m_objFillStyle = null;
            }
            finally
            {
                if (m_bEnabled)
                {
                    m_objFillStyle = null;
                    m_oDocument.FillStyles.Remove("RADStyleEditorTempFillStyle");
                }
            }
        }

        /// <summary>
        /// The color pickers write only to the working style, and nothing is written while
        /// DisplayProps is filling the controls or when the style is read-only.
        /// </summary>
        private void igrClrPckrBtnFillColor_ColorChanged(object sender, _AlraraColorPickerBtnEvents_ColorChangedEvent e)
        {
            if (m_bInDisplayProps)
            {
                return;
            }
            if (m_bEnabled == false)
            {
                return;
            }
            m_objFillStyle.FillColor = this.igrClrPckrBtnFillColor.CurrentColor;
        }

        void igrClrPckrBtnPatternName_ColorChanged(object sender, _AlraraColorPickerBtnEvents_ColorChangedEvent e)
        {
            if (m_bInDisplayProps)
            {
                return;
            }
            if (m_bEnabled == false)
            {
                return;
            }
            m_objFillStyle.Color = this.igrClrPckrBtnPatternName.CurrentColor;
        }

        private void btnHelp_Click(System.Object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Typing only marks the value dirty; parsing waits until Leave, so partial input such as
        /// an empty box is not rejected mid-edit.
        /// </summary>
        private void textBoxFillTransparency_TextChanged(object sender, System.EventArgs e)
        {
            m_bFillTransparencyValid = false;
        }

        /// <summary>
        /// Selecting all the text on Enter lets new typing replace the old value; the Enter
        /// handlers of the other inputs do the same.
        /// </summary>
        private void textBoxFillTransparency_Enter(System.Object sender, System.EventArgs e)
        {
            this.textBoxFillTransparency.SelectionStart = 0;
            this.textBoxFillTransparency.SelectionLength = this.textBoxFillTransparency.Text.Length;
        }

        private void textBoxFillTransparency_Leave(System.Object sender, System.EventArgs e)
        {
            this.ValidateFillTransparency();
        }
        private void textBoxTransparency_TextChanged(System.Object sender, System.EventArgs e)
        {
            m_bTransparencyValid = false;
        }
        private void textBoxTransparency_Leave(System.Object sender, System.EventArgs e)
        {
            this.ValidateTransparency();
        }
        private void textBoxTransparency_Enter(System.Object sender, System.EventArgs e)
        {
            this.textBoxTransparency.SelectionStart = 0;
            this.textBoxTransparency.SelectionLength = this.textBoxTransparency.Text.Length;
        }
        /// <summary>
        /// Writes the chosen units to the working copy and also sets the units of the document's
        /// hatch pattern style directly, which is outside the copy. Cancel therefore does not undo
        /// the pattern's units.
        /// </summary>
        private void comboBoxUnits_Click(System.Object sender, System.EventArgs e)
        {
            if (m_bInDisplayProps || m_bInDisplayActiveComp)
            {
                return;
            }
            if (m_bEnabled == false)
            {
                return;
            }
            m_objFillStyle.Units = MStyleEditUtils.iComboUnitsData[this.comboBoxUnits.SelectedIndex];

            if (!string.IsNullOrEmpty(m_objFillStyle.PatternName))
            {
                m_oDocument.HatchPatternStyles[m_objFillStyle.PatternName].Units = MStyleEditUtils.iComboUnitsData[
                    this.comboBoxUnits.SelectedIndex];
            }
        }

        void igrUnitComboBoxWidth_Enter(object sender, EventArgs e)
        {
            this.igrUnitComboBoxWidth.SelStart = 0;
            this.igrUnitComboBoxWidth.SelLength = this.igrUnitComboBoxWidth.CtlText.Length;
        }

        /// <summary>
        /// The width is applied through SetWidth to the document's hatch pattern style itself, not
        /// to the working copy.
        /// </summary>
        void igrUnitComboBoxWidth_ValueChanged(object sender, _AlraraUnitComboBoxEvents_ValueChangedEvent e)
        {
            if (m_bInDisplayProps || m_bInDisplayActiveComp)
            {
                return;
            }
            if (m_bEnabled == false)
            {
                return;
            }

            SetWidth(e.newValue);
        }

        void igrUnitEditRotation_ValueChanged(object sender, _AlraraUnitEditEvents_ValueChangedEvent e)
        {
            if (m_bInDisplayProps || m_bInDisplayActiveComp)
            {
                return;
            }
            if (m_bEnabled == false)
            {
                return;
            }
            m_objFillStyle.Rotation = e.newValue;
        }

        void igrUnitEditRotation_Enter(object sender, EventArgs e)
        {
            this.igrUnitEditRotation.SelStart = 0;
            this.igrUnitEditRotation.SelLength = this.igrUnitEditRotation.Text.Length;
        }

        void igrUnitEditSpacing_ValueChanged(object sender, _AlraraUnitEditEvents_ValueChangedEvent e)
        {
            if (m_bInDisplayProps)
            {
                return;
            }
            if (m_bEnabled == false)
            {
                return;
            }
            m_objFillStyle.Spacing = e.newValue;
        }

        void igrUnitEditSpacing_Enter(object sender, EventArgs e)
        {
            this.igrUnitEditSpacing.SelStart = 0;
            this.igrUnitEditSpacing.SelLength = this.igrUnitEditSpacing.Text.Length;
        }

        private void textBoxScale_TextChanged(System.Object sender, System.EventArgs e)
        {
            m_bScaleValid = false;
        }

        private void textBoxScale_Enter(System.Object sender, System.EventArgs e)
        {
            this.textBoxScale.SelectionStart = 0;
            this.textBoxScale.SelectionLength = this.textBoxScale.Text.Length;
        }

        private void textBoxScale_Leave(System.Object sender, System.EventArgs e)
        {
            this.ValidateScale();
        }

        /// <summary>
        /// Returns at once if already running. With no pattern name, the pattern controls are
        /// disabled and emptied. Otherwise the units map to a combo index, for example WORLD
        /// selects WorldIndex and any other value selects -1 (no selection). The else branch never
        /// re-enables controls, so read-only mode stays disabled.
        /// </summary>
        private void DisplayProps()
        {
            string sPatternName = "";
            if (m_bInDisplayProps)
            {
                return;
            }
            m_bInDisplayProps = true;

            sPatternName = m_objFillStyle.PatternName;
            this.igrClrPckrBtnFillColor.CurrentColor = m_objFillStyle.FillColor;
            // Assigning the text raises TextChanged, which clears m_bFillTransparencyValid even
            // here, so the constructor sets the flags again after DisplayProps returns.
            this.textBoxFillTransparency.Text = m_objFillStyle.FillTransparency.ToString();

            if (string.IsNullOrEmpty(sPatternName))
            {
                this.comboBoxUnits.Enabled = false;
                this.comboBoxUnits.BackColor = System.Drawing.SystemColors.ButtonFace;
                this.comboBoxUnits.SelectedIndex = -1;
                this.igrClrPckrBtnPatternName.IsEnabled = false;
                this.textBoxTransparency.Enabled = false;
                this.textBoxTransparency.BackColor = System.Drawing.SystemColors.ButtonFace;
                this.textBoxTransparency.Text = "";
                this.igrUnitEditRotation.CtlEnabled = false;
                this.igrUnitEditSpacing.CtlEnabled = false;
                this.textBoxScale.Enabled = false;
                this.textBoxScale.BackColor = System.Drawing.SystemColors.ButtonFace;
                this.textBoxScale.Text = "";
                this.igrUnitComboBoxWidth.Enabled = false;
                this.igrUnitComboBoxWidth.ClearEditField();
            }
            else
            {
                switch (m_objFillStyle.Units)
                {
                    case StyleUnitsConstants.igPaperStyleUnits:
                        this.comboBoxUnits.SelectedIndex = MStyleEditUtils.PaperIndex;
                        break;
                    case StyleUnitsConstants.igWorldStyleUnits:
                        this.comboBoxUnits.SelectedIndex = MStyleEditUtils.WorldIndex;
                        break;
                    case StyleUnitsConstants.igViewStyleUnits:
                        this.comboBoxUnits.SelectedIndex = MStyleEditUtils.ViewIndex;
                        break;
                    default:
                        this.comboBoxUnits.SelectedIndex = -1;
                        break;
                }

                this.igrClrPckrBtnPatternName.CurrentColor = m_objFillStyle.Color;
                this.textBoxTransparency.Text = m_objFillStyle.Transparency.ToString();
                this.igrUnitEditRotation.Value = m_objFillStyle.Rotation;
                this.igrUnitEditSpacing.Value = m_objFillStyle.Spacing;
                this.textBoxScale.Text = m_objFillStyle.ScaleFactor.ToString();
                this.igrUnitComboBoxWidth.Value = GetWidth();
            }

            m_bInDisplayProps = false;
        }

        /// <summary>
        /// Returns 0 when the style has no pattern name or the document has no hatch pattern style
        /// of that name. Otherwise the returned width is the one read at index 1.
        /// </summary>
        private double GetWidth()
        {
            HatchPatternStyle objHatchPatternStyle = null;
            double dWidth = 0;

            if (string.IsNullOrEmpty(m_objFillStyle.PatternName))
            {
                return dWidth;
            }
            objHatchPatternStyle = m_oDocument.HatchPatternStyles[m_objFillStyle.PatternName];
            if (objHatchPatternStyle == null)
            {
                return dWidth;
            }
            dWidth = objHatchPatternStyle.GetWidth(1);
            for (int iCounter = 2; iCounter < objHatchPatternStyle.Count; iCounter++)
            {
                if (!Valnovex.RAD2D.Helper.RADHelper.AreEqual(dWidth, objHatchPatternStyle.GetWidth(iCounter)))
                {
                    return dWidth;
                }
            }
            return dWidth;
        }

        /// <summary>
        /// Does nothing without a pattern name or a matching hatch pattern style. Otherwise it
        /// writes dWidth at every index from 1 up to, but not including, Count, in the document's
        /// style directly.
        /// </summary>
        private void SetWidth(double dWidth)
        {
            HatchPatternStyle objHPStyle = null;

            if (string.IsNullOrEmpty(m_objFillStyle.PatternName))
            {
                return;
            }
            objHPStyle = m_oDocument.HatchPatternStyles[m_objFillStyle.PatternName];
            if (objHPStyle == null)
            {
                return;
            }

            for (int iCounter = 1; iCounter < objHPStyle.Count; iCounter++)
            {
                objHPStyle.SetWidth(iCounter, dWidth);
            }
        }

        /// <summary>
        /// After the warning, the whole text is reselected so the user can retype it at once. The
        /// value stays invalid, so the next Leave checks it again.
        /// </summary>
        private void DisplayInvalidFillTransparencyMessage()
        {
            MessageBox.Show(this, MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_TRANSPARENCY), 
                MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_STYLE_EDITOR), MessageBoxButtons.OK, 
                MessageBoxIcon.Exclamation);
            this.textBoxFillTransparency.SelectionStart = 0;
            this.textBoxFillTransparency.SelectionLength = this.textBoxFillTransparency.Text.Length;
        }

        /// <summary>
        /// Accepts only whole numbers from 0 to 100 inclusive. For example, "150" shows the warning
        /// and leaves the flag false, while "40" is stored as FillTransparency 40.
        /// </summary>
        private void ValidateFillTransparency()
        {
            int iNumber = 0;
            if (m_bFillTransparencyValid)
            {
                return;
            }
            if (m_bInDisplayProps || m_bInDisplayActiveComp)
            {
                return;
            }
            if (m_bEnabled == false)
            {
                DisplayInvalidFillTransparencyMessage();
                return;
            }

            iNumber = MStyleEditUtils.GetNumericInt32(this.textBoxFillTransparency.Text);
            if (iNumber < 0 || iNumber > 100)
            {
                DisplayInvalidFillTransparencyMessage();
                return;
            }

            // The text is rewritten before the flag is set because the rewrite raises TextChanged,
            // which clears the flag; in the reverse order the value would stay marked invalid.
            this.textBoxFillTransparency.Text = Convert.ToString(iNumber);
            m_bFillTransparencyValid = true;
            m_objFillStyle.FillTransparency = iNumber;
        }

        private void DisplayInvalidTransparencyMessage()
        {
            MessageBox.Show(this, MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_TRANSPARENCY),
                MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_STYLE_EDITOR), MessageBoxButtons.OK, 
                MessageBoxIcon.Exclamation);
            this.textBoxTransparency.SelectionStart = 0;
            this.textBoxTransparency.SelectionLength = this.textBoxTransparency.Text.Length;
        }

        /// <summary>
        /// Same rules as ValidateFillTransparency (0 to 100 inclusive), but it applies to the
        /// pattern's Transparency and its own text box and flag.
        /// </summary>
        private void ValidateTransparency()
        {
            int iNumber = 0;
            if (m_bTransparencyValid)
            {
                return;
            }
            if (m_bInDisplayProps || m_bInDisplayActiveComp)
            {
                return;
            }
            if (m_bEnabled == false)
            {
                DisplayInvalidTransparencyMessage();
                return;
            }

            iNumber = MStyleEditUtils.GetNumericInt32(this.textBoxTransparency.Text);
            if (iNumber < 0 || iNumber > 100)
            {
                DisplayInvalidTransparencyMessage();
                return;
            }

            this.textBoxTransparency.Text = Convert.ToString(iNumber);
            m_bTransparencyValid = true;
            m_objFillStyle.Transparency = iNumber;
        }

        private void DisplayInvalidScaleMessage()
        {
            MessageBox.Show(this, "Invalid Scale",
                MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_STYLE_EDITOR), MessageBoxButtons.OK, 
                MessageBoxIcon.Exclamation);
            this.textBoxScale.SelectionStart = 0;
            this.textBoxScale.SelectionLength = this.textBoxScale.Text.Length;
        }

        /// <summary>
        /// The text must pass IsNumericDouble and be greater than zero. "0" or "-2" shows the
        /// warning, and an accepted value is written back in Convert.ToString's form and stored as
        /// ScaleFactor.
        /// </summary>
        private void ValidateScale()
        {
            double dNumber = 0;
            if (m_bScaleValid)
            {
                return;
            }
            if (m_bInDisplayProps || m_bInDisplayActiveComp)
            {
                return;
            }
            if (MStyleEditUtils.IsNumericDouble(this.textBoxScale.Text) == false)
            {
                DisplayInvalidScaleMessage();
                return;
            }

            dNumber = MStyleEditUtils.GetNumericDouble(this.textBoxScale.Text);
            if (dNumber <= 0)
            {
                DisplayInvalidScaleMessage();
                return;
            }

            // As in the transparency checks, the text is rewritten before m_bScaleValid is set
            // because the rewrite clears the flag through TextChanged.
            this.textBoxScale.Text = Convert.ToString(dNumber);
            m_bScaleValid = true;
            m_objFillStyle.ScaleFactor = dNumber;
        }

        /// <summary>
        /// Discards the working copy without copying it back, and removes the temporary style only
        /// if the constructor added one. It also clears the document and application references, so
        /// handlers that use them cannot run against this form afterwards.
        /// </summary>
        private void btnCancel_Click(System.Object sender, System.EventArgs e)
        {
            m_objFillStyle = null;
            if (m_bEnabled)
            {
                m_oDocument.FillStyles.Remove("RADStyleEditorTempFillStyle");
            }
            m_oDocument = null;
            m_oApp = null;
        }

        /// <summary>
        /// Removes the temporary style when the dialog closes without OK or Cancel having done so.
        /// </summary>
        private void frmFSProps_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (m_bEnabled && m_objFillStyle != null)
            {
                m_objFillStyle = null;
                m_oDocument.FillStyles.Remove("RADStyleEditorTempFillStyle");
            }
        }

        /// <summary>
        /// Releases only the designer components container; the style references are not touched
        /// here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
       
        /// <summary>
        /// Creates the controls, lays them out and wires every event handler used above. The
        /// ActiveX-hosted unit and color controls load their saved state from the form's resources
        /// between BeginInit and EndInit.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources
                = new System.ComponentModel.ComponentResourceManager(typeof(frmFSProps));
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.textBoxFillTransparency = new System.Windows.Forms.TextBox();
            this.labelFillTransparent = new System.Windows.Forms.Label();
            this.labelFillColor = new System.Windows.Forms.Label();
            this.groupBoxPattern = new System.Windows.Forms.GroupBox();
            this.comboBoxUnits = new System.Windows.Forms.ComboBox();
            this.igrUnitComboBoxWidth = new Valnovex.RAD2D.MacroControls.JControls.igrUnitComboBox();
            this.labelWidth = new System.Windows.Forms.Label();
            this.textBoxScale = new System.Windows.Forms.TextBox();
            this.labelScale = new System.Windows.Forms.Label();
            this.igrUnitEditSpacing = new Valnovex.RAD2D.MacroControls.JControls.igrUnitEdit();
            this.labelSpacing = new System.Windows.Forms.Label();
            this.igrUnitEditRotation = new Valnovex.RAD2D.MacroControls.JControls.igrUnitEdit();
            this.labelRotation = new System.Windows.Forms.Label();
            this.labelUnits = new System.Windows.Forms.Label();
            this.textBoxTransparency = new System.Windows.Forms.TextBox();
            this.labelTransparency = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.igrClrPckrBtnPatternName = new Valnovex.RAD2D.MacroControls.JControls.igrColorPickerBtn();
            this.igrClrPckrBtnFillColor = new Valnovex.RAD2D.MacroControls.JControls.igrColorPickerBtn();
            this.groupBoxPattern.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.igrUnitComboBoxWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.igrUnitEditSpacing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.igrUnitEditRotation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.igrClrPckrBtnPatternName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.igrClrPckrBtnFillColor)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(122, 313);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(69, 25);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "500, &OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(200, 313);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(69, 25);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "501, &Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(278, 313);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(69, 25);
            this.btnHelp.TabIndex = 2;
            this.btnHelp.Text = "502, &Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // textBoxFillTransparency
            // 
            this.textBoxFillTransparency.Location = new System.Drawing.Point(193, 37);
            this.textBoxFillTransparency.Name = "textBoxFillTransparency";
            this.textBoxFillTransparency.Size = new System.Drawing.Size(52, 20);
            this.textBoxFillTransparency.TabIndex = 3;
            this.textBoxFillTransparency.TextChanged += new System.EventHandler(this.textBoxFillTransparency_TextChanged);
            this.textBoxFillTransparency.Enter += new System.EventHandler(this.textBoxFillTransparency_Enter);
            this.textBoxFillTransparency.Leave += new System.EventHandler(this.textBoxFillTransparency_Leave);
            // 
            // labelFillTransparent
            // 
            this.labelFillTransparent.AutoSize = true;
            this.labelFillTransparent.Location = new System.Drawing.Point(190, 21);
            this.labelFillTransparent.Name = "labelFillTransparent";
            this.labelFillTransparent.Size = new System.Drawing.Size(137, 13);
            this.labelFillTransparent.TabIndex = 4;
            this.labelFillTransparent.Text = "1355, Fill Transparency (%):";
            // 
            // labelFillColor
            // 
            this.labelFillColor.AutoSize = true;
            this.labelFillColor.Location = new System.Drawing.Point(20, 21);
            this.labelFillColor.Name = "labelFillColor";
            this.labelFillColor.Size = new System.Drawing.Size(79, 13);
            this.labelFillColor.TabIndex = 6;
            this.labelFillColor.Text = "1354, Fill Color:";
            // 
            // groupBoxPattern
            // 
            this.groupBoxPattern.Controls.Add(this.comboBoxUnits);
            this.groupBoxPattern.Controls.Add(this.igrUnitComboBoxWidth);
            this.groupBoxPattern.Controls.Add(this.labelWidth);
            this.groupBoxPattern.Controls.Add(this.textBoxScale);
            this.groupBoxPattern.Controls.Add(this.labelScale);
            this.groupBoxPattern.Controls.Add(this.igrUnitEditSpacing);
            this.groupBoxPattern.Controls.Add(this.labelSpacing);
            this.groupBoxPattern.Controls.Add(this.igrUnitEditRotation);
            this.groupBoxPattern.Controls.Add(this.labelRotation);
            this.groupBoxPattern.Controls.Add(this.labelUnits);
            this.groupBoxPattern.Controls.Add(this.textBoxTransparency);
            this.groupBoxPattern.Controls.Add(this.labelTransparency);
            this.groupBoxPattern.Controls.Add(this.labelName);
            this.groupBoxPattern.Controls.Add(this.igrClrPckrBtnPatternName);
            this.groupBoxPattern.Location = new System.Drawing.Point(12, 81);
            this.groupBoxPattern.Name = "groupBoxPattern";
            this.groupBoxPattern.Size = new System.Drawing.Size(335, 226);
            this.groupBoxPattern.TabIndex = 7;
            this.groupBoxPattern.TabStop = false;
            this.groupBoxPattern.Text = "1350, Pattern";
            // 
            // comboBoxUnits
            // 
            this.comboBoxUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUnits.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxUnits.FormattingEnabled = true;
            this.comboBoxUnits.Location = new System.Drawing.Point(11, 92);
            this.comboBoxUnits.Name = "comboBoxUnits";
            this.comboBoxUnits.Size = new System.Drawing.Size(142, 21);
            this.comboBoxUnits.TabIndex = 14;
            this.comboBoxUnits.SelectedIndexChanged += new System.EventHandler(this.comboBoxUnits_Click);
            // 
            // igrUnitComboBoxWidth
            // 
            this.igrUnitComboBoxWidth.Location = new System.Drawing.Point(182, 199);
            this.igrUnitComboBoxWidth.Name = "igrUnitComboBoxWidth";
            this.igrUnitComboBoxWidth.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("igrUnitComboBoxWidth.OcxState")));
            this.igrUnitComboBoxWidth.Size = new System.Drawing.Size(141, 21);
            this.igrUnitComboBoxWidth.TabIndex = 13;
            this.igrUnitComboBoxWidth.ValueChanged += new Valnovex.RAD2D.MacroControls.JControls._AlraraUnitComboBoxEvents_ValueChangedEventHandler(this.igrUnitComboBoxWidth_ValueChanged);
            this.igrUnitComboBoxWidth.Enter += new System.EventHandler(this.igrUnitComboBoxWidth_Enter);
            // 
            // labelWidth
            // 
            this.labelWidth.AutoSize = true;
            this.labelWidth.Location = new System.Drawing.Point(178, 183);
            this.labelWidth.Name = "labelWidth";
            this.labelWidth.Size = new System.Drawing.Size(65, 13);
            this.labelWidth.TabIndex = 12;
            this.labelWidth.Text = "1205, Width";
            // 
            // textBoxScale
            // 
            this.textBoxScale.Location = new System.Drawing.Point(11, 199);
            this.textBoxScale.Name = "textBoxScale";
            this.textBoxScale.Size = new System.Drawing.Size(142, 20);
            this.textBoxScale.TabIndex = 11;
            this.textBoxScale.TextChanged += new System.EventHandler(this.textBoxScale_TextChanged);
            this.textBoxScale.Enter += new System.EventHandler(this.textBoxScale_Enter);
            this.textBoxScale.Leave += new System.EventHandler(this.textBoxScale_Leave);
            // 
            // labelScale
            // 
            this.labelScale.AutoSize = true;
            this.labelScale.Location = new System.Drawing.Point(14, 183);
            this.labelScale.Name = "labelScale";
            this.labelScale.Size = new System.Drawing.Size(64, 13);
            this.labelScale.TabIndex = 10;
            this.labelScale.Text = "1353, Scale";
            // 
            // igrUnitEditSpacing
            // 
            this.igrUnitEditSpacing.Enabled = true;
            this.igrUnitEditSpacing.Location = new System.Drawing.Point(181, 150);
            this.igrUnitEditSpacing.Name = "igrUnitEditSpacing";
            this.igrUnitEditSpacing.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("igrUnitEditSpacing.OcxState")));
            this.igrUnitEditSpacing.Size = new System.Drawing.Size(142, 21);
            this.igrUnitEditSpacing.TabIndex = 9;
            this.igrUnitEditSpacing.ValueChanged += new Valnovex.RAD2D.MacroControls.JControls._AlraraUnitEditEvents_ValueChangedEventHandler(this.igrUnitEditSpacing_ValueChanged);
            this.igrUnitEditSpacing.Enter += new System.EventHandler(this.igrUnitEditSpacing_Enter);
            // 
            // labelSpacing
            // 
            this.labelSpacing.AutoSize = true;
            this.labelSpacing.Location = new System.Drawing.Point(178, 134);
            this.labelSpacing.Name = "labelSpacing";
            this.labelSpacing.Size = new System.Drawing.Size(76, 13);
            this.labelSpacing.TabIndex = 8;
            this.labelSpacing.Text = "1352, Spacing";
            // 
            // igrUnitEditRotation
            // 
            this.igrUnitEditRotation.Enabled = true;
            this.igrUnitEditRotation.Location = new System.Drawing.Point(11, 150);
            this.igrUnitEditRotation.Name = "igrUnitEditRotation";
            this.igrUnitEditRotation.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("igrUnitEditRotation.OcxState")));
            this.igrUnitEditRotation.Size = new System.Drawing.Size(142, 21);
            this.igrUnitEditRotation.TabIndex = 7;
            this.igrUnitEditRotation.ValueChanged += new Valnovex.RAD2D.MacroControls.JControls._AlraraUnitEditEvents_ValueChangedEventHandler(this.igrUnitEditRotation_ValueChanged);
            this.igrUnitEditRotation.Enter += new System.EventHandler(this.igrUnitEditRotation_Enter);
            // 
            // labelRotation
            // 
            this.labelRotation.AutoSize = true;
            this.labelRotation.Location = new System.Drawing.Point(14, 134);
            this.labelRotation.Name = "labelRotation";
            this.labelRotation.Size = new System.Drawing.Size(77, 13);
            this.labelRotation.TabIndex = 6;
            this.labelRotation.Text = "1351, Rotation";
            // 
            // labelUnits
            // 
            this.labelUnits.AutoSize = true;
            this.labelUnits.Location = new System.Drawing.Point(8, 76);
            this.labelUnits.Name = "labelUnits";
            this.labelUnits.Size = new System.Drawing.Size(55, 13);
            this.labelUnits.TabIndex = 4;
            this.labelUnits.Text = "506, Units";
            // 
            // textBoxTransparency
            // 
            this.textBoxTransparency.Location = new System.Drawing.Point(181, 39);
            this.textBoxTransparency.Name = "textBoxTransparency";
            this.textBoxTransparency.Size = new System.Drawing.Size(51, 20);
            this.textBoxTransparency.TabIndex = 3;
            this.textBoxTransparency.TextChanged += new System.EventHandler(this.textBoxTransparency_TextChanged);
            this.textBoxTransparency.Enter += new System.EventHandler(this.textBoxTransparency_Enter);
            this.textBoxTransparency.Leave += new System.EventHandler(this.textBoxTransparency_Leave);
            // 
            // labelTransparency
            // 
            this.labelTransparency.AutoSize = true;
            this.labelTransparency.Location = new System.Drawing.Point(178, 19);
            this.labelTransparency.Name = "labelTransparency";
            this.labelTransparency.Size = new System.Drawing.Size(102, 13);
            this.labelTransparency.TabIndex = 2;
            this.labelTransparency.Text = "1214, Transparency";
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(8, 19);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(65, 13);
            this.labelName.TabIndex = 1;
            this.labelName.Text = "1356, Name";
            // 
            // igrClrPckrBtnPatternName
            // 
            this.igrClrPckrBtnPatternName.Enabled = true;
            this.igrClrPckrBtnPatternName.Location = new System.Drawing.Point(11, 35);
            this.igrClrPckrBtnPatternName.Name = "igrClrPckrBtnPatternName";
            this.igrClrPckrBtnPatternName.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("igrClrPckrBtnPatternName.OcxState")));
            this.igrClrPckrBtnPatternName.Size = new System.Drawing.Size(59, 25);
            this.igrClrPckrBtnPatternName.TabIndex = 0;
            this.igrClrPckrBtnPatternName.ColorChanged += new Valnovex.RAD2D.MacroControls.JControls._AlraraColorPickerBtnEvents_ColorChangedEventHandler(this.igrClrPckrBtnPatternName_ColorChanged);
            // 
            // igrClrPckrBtnFillColor
            // 
            this.igrClrPckrBtnFillColor.Enabled = true;
            this.igrClrPckrBtnFillColor.Location = new System.Drawing.Point(23, 37);
            this.igrClrPckrBtnFillColor.Name = "igrClrPckrBtnFillColor";
            this.igrClrPckrBtnFillColor.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("igrClrPckrBtnFillColor.OcxState")));
            this.igrClrPckrBtnFillColor.Size = new System.Drawing.Size(59, 25);
            this.igrClrPckrBtnFillColor.TabIndex = 5;
            this.igrClrPckrBtnFillColor.ColorChanged += new Valnovex.RAD2D.MacroControls.JControls._AlraraColorPickerBtnEvents_ColorChangedEventHandler(this.igrClrPckrBtnFillColor_ColorChanged);
            // 
            // frmFSProps
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(359, 350);
            this.Controls.Add(this.groupBoxPattern);
            this.Controls.Add(this.labelFillColor);
            this.Controls.Add(this.igrClrPckrBtnFillColor);
            this.Controls.Add(this.labelFillTransparent);
            this.Controls.Add(this.textBoxFillTransparency);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Name = "frmFSProps";
            this.Text = "frmFSProps";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmFSProps_FormClosed);
            this.groupBoxPattern.ResumeLayout(false);
            this.groupBoxPattern.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.igrUnitComboBoxWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.igrUnitEditSpacing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.igrUnitEditRotation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.igrClrPckrBtnPatternName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.igrClrPckrBtnFillColor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    
    
    }
}
