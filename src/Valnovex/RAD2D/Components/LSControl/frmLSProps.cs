/*
 * Edits one named linear style of the active document in a dialog with a live preview. The
 * constructor finds the document and the style and fills the combo boxes. It then either makes a
 * temporary copy to edit or disables the editing controls, and finally calls DisplayProps.
 * DisplayProps lists the components, then calls DisplayActiveComponent and DisplayPreview. While
 * either display method runs its flag is set and every change handler returns at once, so filling
 * the controls never writes back into the style. Handlers write each user change into
 * m_oLinearStyle and redraw the preview; OK copies every component from the copy into the named
 * style, and OK and Cancel both remove the temporary copy.
 */
using Valnovex.RAD2D.Logging;
using System;
using System.Windows.Forms;
namespace Valnovex.RAD2D.Components.LSControl
{
	public partial class frmLSProps : System.Windows.Forms.Form
	{
		private Application m_oApp;
		private Document m_oDocument;
		/// <summary>
		/// Style that the controls read and write: the temporary copy when m_bEnabled is true,
		/// otherwise the document's own named style, which the handlers then never change. OK and
		/// Cancel set it to null.
		/// </summary>
		private LinearStyle m_oLinearStyle;
		/// <summary>
		/// True only when the constructor made the temporary copy; it lets the handlers write to
		/// the style and tells OK and Cancel to remove that copy.
		/// </summary>
		private bool m_bEnabled;
		/// <summary>
		/// Set while DisplayProps runs. DisplayProps returns early if it is already set, and the
		/// handlers skip writing, so control changes made during display are not taken as user
		/// edits.
		/// </summary>
		private bool m_bInDisplayProps;
		/// <summary>
		/// The same guard for DisplayActiveComponent, which sets nearly every control in the
		/// component group.
		/// </summary>
		private bool m_bInDisplayActiveComp;
		/// <summary>
		/// Cleared by every text change in txtTransparency and set again only when
		/// ValidTransparency accepts a whole number from 0 to 100; while it is false,
		/// txtTransparency_Validating cancels the focus change.
		/// </summary>
		private bool m_bTransparencyValid;

		/// <summary>
		/// Name of the style in the document. OK looks up the destination style by this name, and
		/// the pattern and terminator checks test against that named style rather than the
		/// temporary copy.
		/// </summary>
		private string m_sLinearStyle = "";
		internal RADAutomationLog m_log;

		/// <summary>
		/// Throws Rad2dExpectedObjectIsNullException when the name is null or empty, when the
		/// application is null, when there is no active document, or when the document has no style
		/// of that name. DisplayProps is called last, after every combo box has been filled.
		/// </summary>
		public frmLSProps(string strLinearStyle, Application oApp)
		{
			InitializeComponent();

			if (string.IsNullOrEmpty(strLinearStyle))
			{
				throw new Valnovex.RAD2D.Exceptions.Rad2dExpectedObjectIsNullException("strLinearStyle passed is null");
			}
			if (oApp == null)
			{
				throw new Valnovex.RAD2D.Exceptions.Rad2dExpectedObjectIsNullException("Application object passed is null");
			}

			m_oApp = oApp;
			m_oDocument = m_oApp.ActiveDocument;
			if (m_oDocument == null)
			{
				throw new Valnovex.RAD2D.Exceptions.Rad2dExpectedObjectIsNullException("No Active Document");
			}

			// A fresh three-slot table on MStyleEditUtils that maps a cboUnits position to a unit
			// constant; cboUnits_Click and OK read it by SelectedIndex.
			MStyleEditUtils.iComboUnitsData = new StyleUnitsConstants[3];
			MStyleEditUtils.LocalizeFormControl(this.Controls);

			// SelectedIndex of the cap, join and crossover combos is cast straight to and from
			// EndCapTypeConstants, JoinTypeConstants and CrossoverOrientationConstants, so the
			// order in which items are added here decides which enum value each entry stands for.
			cboEndCapType.Items.Add(MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_ROUND));
			cboEndCapType.Items.Add(MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_SQUARE));
			cboEndCapType.Items.Add(MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_FLAT));
			cboEndCapType.Items.Add(MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_TRIANGLE));

			cboJoinType.Items.Add(MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_ROUND));
			cboJoinType.Items.Add(MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_MITER));
			cboJoinType.Items.Add(MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_BEVEL));

			cboCrossover.Items.Add(MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_NO_CROSSOVER));
			cboCrossover.Items.Add(MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_TOP_RIGHT));
			cboCrossover.Items.Add(MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_TOP_LEFT));
			cboCrossover.Items.Add(MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_BOTTOM_RIGHT));
			cboCrossover.Items.Add(MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_BOTTOM_LEFT));

			m_sLinearStyle = string.Copy(strLinearStyle);
			m_oLinearStyle = m_oDocument.LinearStyles[strLinearStyle];
			if (m_oLinearStyle == null)
			{
				throw new Valnovex.RAD2D.Exceptions.Rad2dExpectedObjectIsNullException("No LinearStyle");
			}

			// The based-on name and the notes are read from the named style here, before
			// m_oLinearStyle may be switched to the temporary copy.
			if (m_oLinearStyle.BaseStyle == null)
				txtBasedOn.Text = MStyleEditUtils.StringNone;
			else
				txtBasedOn.Text = m_oLinearStyle.BaseStyle.StyleName;

			txtNotes.Text = "";
			if (m_oLinearStyle.Notes != null)
				txtNotes.Text = m_oLinearStyle.Notes;

			// Internal styles are edited through a temporary copy.
			if (m_oLinearStyle.IsInternal)
			{
				// The copy is added under a fixed name, with the edited style's name as the second
				// argument, and is then disconnected from its base style; OK and Cancel remove it
				// by the same fixed name.
				m_oLinearStyle = m_oDocument.LinearStyles.Add("RADStyleEditorTempLinearStyle", strLinearStyle);
				m_oLinearStyle.DisconnectBaseStyle();
				m_bEnabled = true;
			}
			else
			{
				// In this branch m_oLinearStyle stays the document's own style, and the controls
				// are disabled further down.
				m_bEnabled = false;
			}

			// View units are offered only when the style already uses them, so such a style can
			// keep view units but no style can be switched to them here. PaperIndex, WorldIndex
			// and ViewIndex give both the insert position of each entry and the slot of
			// iComboUnitsData that holds its constant.
			cboUnits.Items.Clear();
			string sUnits = MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_PAPER);
			cboUnits.Items.Insert(MStyleEditUtils.PaperIndex, sUnits);
			MStyleEditUtils.iComboUnitsData[MStyleEditUtils.PaperIndex] = StyleUnitsConstants.igPaperStyleUnits;
			sUnits = MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_WORLD);
			cboUnits.Items.Insert(MStyleEditUtils.WorldIndex, sUnits);
			MStyleEditUtils.iComboUnitsData[MStyleEditUtils.WorldIndex] = StyleUnitsConstants.igWorldStyleUnits;
			if (m_oLinearStyle.Units == StyleUnitsConstants.igViewStyleUnits)
			{
				sUnits = MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_VIEW);
				cboUnits.Items.Insert(MStyleEditUtils.ViewIndex, sUnits);
				MStyleEditUtils.iComboUnitsData[MStyleEditUtils.ViewIndex] = StyleUnitsConstants.igViewStyleUnits;
			}

			MStyleEditUtils.LoadLinearPatternsToCBO(m_oDocument, cboLinearPattern, m_bEnabled);
			MStyleEditUtils.LoadPointStylesToCBO(cboStartTerm, m_oDocument, m_bEnabled);
			MStyleEditUtils.LoadPointStylesToCBO(cboEndTerm, m_oDocument, m_bEnabled);
			MStyleEditUtils.LoadDistanceEdit(ueOffset, m_oDocument);
			MStyleEditUtils.LoadWidthCombo(ucbWidth, m_oApp);

			this.Text = MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_LP_PROPERTIES) + m_sLinearStyle;

			// Greys out the editing controls and OK and adds the read-only suffix to the title.
			// Every change handler also checks m_bEnabled, so a control left enabled here still
			// cannot change the style.
			if (!m_bEnabled)
			{
				txtNotes.Enabled = false;
				txtNotes.BackColor = System.Drawing.SystemColors.ButtonFace;
				cboUnits.Enabled = false;
				cboUnits.BackColor = System.Drawing.SystemColors.ButtonFace;
				chkColorOverride.Enabled = false;
				chkWidthOverride.Enabled = false;
				igrColorPickerBtn1.IsEnabled = false;
				cboStartTerm.Enabled = false;
				cboStartTerm.BackColor = System.Drawing.SystemColors.ButtonFace;
				cboEndTerm.Enabled = false;
				cboEndTerm.BackColor = System.Drawing.SystemColors.ButtonFace;
				cboEndCapType.Enabled = false;
				cboEndCapType.BackColor = System.Drawing.SystemColors.ButtonFace;
				cboJoinType.Enabled = false;
				cboJoinType.BackColor = System.Drawing.SystemColors.ButtonFace;
				cboCrossover.Enabled = false;
				cboCrossover.BackColor = System.Drawing.SystemColors.ButtonFace;
				txtTransparency.Enabled = false;
				txtTransparency.BackColor = System.Drawing.SystemColors.ButtonFace;
				cboLinearPattern.Enabled = false;
				cboLinearPattern.BackColor = System.Drawing.SystemColors.ButtonFace;
				btnAddComp.Enabled = false;
				btnDelComp.Enabled = false;
				ucbWidth.CtlEnabled = false;
				ueOffset.CtlEnabled = false;
				picPreview.Enabled = false;
				OKButton.Enabled = false;
				this.Text = this.Text + MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_READ_ONLY);
			}

			m_bTransparencyValid = true;
			// Fills every control from the style; the display guards keep the change events this
			// raises from writing back.
			DisplayProps();
		}

		/// <summary>
		/// Builds only the controls. m_oLinearStyle and m_oDocument stay null and m_bEnabled stays
		/// false, so the guarded handlers return at once.
		/// </summary>
		public frmLSProps()
		{
			InitializeComponent();
		}

		#region Private Dialog Implementation
		/// <summary>
		/// Rebuilds the dialog from m_oLinearStyle: the units selection, the component numbers 1 to
		/// StyleComponentCount, the count label, the active component's fields and the preview. For
		/// example, a style with 3 components gets the items "1", "2" and "3", and the label reads
		/// the localized "of" followed by " 3".
		/// </summary>
		private void DisplayProps()
		{
			int i;
			if (m_bInDisplayProps)
				return;
			m_bInDisplayProps = true;

			switch (m_oLinearStyle.Units)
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
				default:
					// A units value with no combo entry leaves nothing selected.
					cboUnits.SelectedIndex = -1;
					break;
			}

			// Clearing and refilling the list can raise SelectedIndexChanged; m_bInDisplayProps
			// keeps cboActiveComp_SelectedIndexChanged from moving the active component meanwhile.
			cboActiveComp.Items.Clear();
			cboActiveComp.Enabled = false;
			for (i = 1; i <= m_oLinearStyle.StyleComponentCount; i++)
			{
				cboActiveComp.Items.Add(i.ToString());
			}
			// With no components the list stays disabled.
			if (cboActiveComp.Items.Count > 0)
				cboActiveComp.Enabled = true;

			lblOf.Text = MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_OF) + " " + m_oLinearStyle.StyleComponentCount.ToString();

			//Get properites of the current composite.
			DisplayActiveComponent();

			DisplayPreview();
			m_bInDisplayProps = false;
		}
		/// <summary>
		/// Copies the properties of the component that StyleComponentIndex selects into the
		/// controls. DisplayProps calls it, and cboActiveComp_SelectedIndexChanged calls it on its
		/// own when the user picks another number.
		/// </summary>
		private void DisplayActiveComponent()
		{
			if (m_bInDisplayActiveComp)
			{
				return;
			}
			m_bInDisplayActiveComp = true;
			// Shows the 1-based active component number; in this drop-down list, setting the text
			// selects the matching item.
			cboActiveComp.Text = m_oLinearStyle.StyleComponentIndex.ToString();

			if (m_oLinearStyle.Pattern == null)
			{
				cboLinearPattern.Text = Valnovex.RAD2D.Components.LSControl.MStyleEditUtils.StringNone;
			}
			else
			{
				// A pattern with an empty name leaves the combo text as it was.
				if (m_oLinearStyle.Pattern.StyleName.Length > 0)
				{
					cboLinearPattern.Text = m_oLinearStyle.Pattern.StyleName;
				}
			}

			igrColorPickerBtn1.CurrentColor = m_oLinearStyle.Color;

			// Setting this text fires txtTransparency_TextChanged, which marks the box as needing
			// validation again.
			txtTransparency.Text = m_oLinearStyle.Transparency.ToString();
			ucbWidth.Value = m_oLinearStyle.Width;
			ueOffset.Value = m_oLinearStyle.Offset;

			if (m_oLinearStyle.ColorLock)
			{
				chkColorOverride.CheckState = System.Windows.Forms.CheckState.Checked;
			}
			else
			{
				chkColorOverride.CheckState = System.Windows.Forms.CheckState.Unchecked;
			}

			if (m_oLinearStyle.WidthLock)
			{
				chkWidthOverride.CheckState = System.Windows.Forms.CheckState.Checked;
			}
			else
			{
				chkWidthOverride.CheckState = System.Windows.Forms.CheckState.Unchecked;
			}

			if (m_oLinearStyle.DoNotPrint)
			{
				chkDoNotPrint.CheckState = System.Windows.Forms.CheckState.Checked;
			}
			else
			{
				chkDoNotPrint.CheckState = System.Windows.Forms.CheckState.Unchecked;
			}

			//Set contents of the Start Terminator combo to the
			//Start Point Style defined for this Linear Style.
			if (m_oLinearStyle.StartTerminator == null)
				cboStartTerm.Text = Valnovex.RAD2D.Components.LSControl.MStyleEditUtils.StringNone;
			else
				cboStartTerm.Text = m_oLinearStyle.StartTerminator.StyleName;

			//Set contents of the End Terminator combo to the
			//End Point Style defined for this Linear Style.
			if (m_oLinearStyle.EndTerminator == null)
				cboEndTerm.Text = Valnovex.RAD2D.Components.LSControl.MStyleEditUtils.StringNone;
			else
				cboEndTerm.Text = m_oLinearStyle.EndTerminator.StyleName;

			//Set contents of the End Cap combo to the
			//End Cap Style defined for this Linear Style.
			cboEndCapType.SelectedIndex = (int)m_oLinearStyle.EndCap;

			//Set contents of the Join Type combo to the
			//Join Style defined for this Linear Style.
			cboJoinType.SelectedIndex = (int)m_oLinearStyle.Join;

			//Set contents of the Crossover combo to the
			//Crossover Orientation defined for this Linear Style.
			cboCrossover.SelectedIndex = (int)m_oLinearStyle.CrossoverOrientation;

			//Support deletion
			btnDelComp.Enabled = m_bEnabled && (m_oLinearStyle.StyleComponentCount > 1);

			// Cleared only after every control is set, so the change events raised above are all
			// ignored.
			m_bInDisplayActiveComp = false;

		}

		//This routine causes the LinearStyle to be regenerated and Preview to be redrawn.
		private void DisplayPreview()
		{
			int lwidth;
			int lheight;

			lwidth = picPreview.Width;
			lheight = picPreview.Height;

			// The style renders a bitmap sized to the picture box's Width and Height. The change
			// handlers call this after writing to m_oLinearStyle.
			System.Drawing.Image oOldImage = picPreview.Image;
			picPreview.Image = m_oLinearStyle.GetPreview(lwidth, lheight);
			if ((oOldImage != null) && (oOldImage != picPreview.Image))
			{
				oOldImage.Dispose();
			}

		}
		#endregion

		#region Private Eventhandlers
		private void txtNotes_Enter(object sender, System.EventArgs e)
		{
			// Selects the whole entry on focus, so typing replaces it; the width and offset
			// controls do the same.
			txtNotes.SelectionStart = 0;
			txtNotes.SelectionLength = txtNotes.Text.Length;
		}



		/// <summary>
		/// Maps the selected combo position back to a unit constant through iComboUnitsData; for
		/// example, the entry at WorldIndex writes RAD2D_WORLD_UNITS.
		/// </summary>
		private void cboUnits_Click(object sender, System.EventArgs e)
		{
			// The three guards every change handler shares: ignore events raised by the two
			// display methods, and ignore everything in read-only mode.
			if (m_bInDisplayProps)
				return;
			if (m_bInDisplayActiveComp)
				return;
			if (!m_bEnabled)
				return;

			m_oLinearStyle.Units = MStyleEditUtils.iComboUnitsData[cboUnits.SelectedIndex];
			DisplayPreview();
		}

		private void cboActiveComp_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// CheckBox toggles its state before raising Click, so Checked already holds the new value
		/// here.
		/// </summary>
		private void chkColorOverride_Click(object sender, System.EventArgs e)
		{
			if (m_bInDisplayProps)
				return;
			if (m_bInDisplayActiveComp)
				return;
			if (!m_bEnabled)
				return;

			m_oLinearStyle.ColorLock = chkColorOverride.Checked;
			DisplayPreview();
		}

		private void chkWidthOverride_Click(object sender, System.EventArgs e)
		{
			if (m_bInDisplayProps)
				return;
			if (m_bInDisplayActiveComp)
				return;
			if (!m_bEnabled)
				return;

			m_oLinearStyle.WidthLock = chkWidthOverride.Checked;
			DisplayPreview();
		}

		private void chkDoNotPrint_Click(object sender, System.EventArgs e)
		{
			if (m_bInDisplayProps)
				return;
			if (m_bInDisplayActiveComp)
				return;
			if (!m_bEnabled)
				return;

			m_oLinearStyle.DoNotPrint = chkDoNotPrint.Checked;
			DisplayPreview();
		}

		private void igrColorPickerBtn1_ColorChanged(object sender, MacroControls.JControls._AlraraColorPickerBtnEvents_ColorChangedEvent e)
		{
			if (m_bInDisplayProps)
				return;
			if (m_bInDisplayActiveComp)
				return;
			if (!m_bEnabled)
				return;

			// The control's current colour becomes the active component's colour.
			m_oLinearStyle.Color = igrColorPickerBtn1.CurrentColor;
			DisplayPreview();
		}

		private void txtTransparency_TextChanged(object sender, System.EventArgs e)
		{
			//The textbox needs checking if this routine is called
			m_bTransparencyValid = false;
		}

		private void txtTransparency_Enter(object sender, System.EventArgs e)
		{
			txtTransparency.SelectionStart = 0;
			txtTransparency.SelectionLength = txtTransparency.Text.Length;
		}

		/// <summary>
		/// Leave and Validating both call ValidTransparency; once the text has passed, the flag
		/// makes the second call return at once.
		/// </summary>
		private void txtTransparency_Leave(object sender, System.EventArgs e)
		{
			ValidTransparency();
		}
		/// <summary>
		/// Cancelling keeps focus in the box until it holds a valid value, and it also makes the
		/// form's Validate() in OKButton_Click return false.
		/// </summary>
		private void txtTransparency_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			ValidTransparency();
			e.Cancel = (!m_bTransparencyValid);
		}

		/// <summary>
		/// Warns the user, then selects the whole entry and returns focus to the box so it can be
		/// retyped.
		/// </summary>
		private void DisplayInvalidTransparencyMessage()
		{
			MessageBox.Show(this, MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_TRANSPARENCY), MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_STYLE_EDITOR), MessageBoxButtons.OK, MessageBoxIcon.Warning);
			txtTransparency.SelectionStart = 0;
			txtTransparency.SelectionLength = txtTransparency.Text.Length;
			txtTransparency.Focus();

		}
		/// <summary>
		/// Checks that txtTransparency holds a whole number from 0 to 100. On failure it shows the
		/// warning and leaves m_bTransparencyValid false; on success it writes the number back as
		/// text and redraws the preview. For example, "150" and "abc" are refused and "40" passes.
		/// </summary>
		private void ValidTransparency()
		{
			Int32 lTranspraency;

			if (m_bTransparencyValid)	// It's already been validated
			{
				return;
			}

			// These guards come after the validity check, so during display or in read-only mode
			// the flag stays false.
			if (m_bInDisplayProps)
				return;
			if (m_bInDisplayActiveComp)
				return;
			if (!m_bEnabled)
				return;

			if (!MStyleEditUtils.IsNumericInt32(txtTransparency.Text))
			{
				DisplayInvalidTransparencyMessage();
				return;
			}

			lTranspraency = MStyleEditUtils.GetNumericInt32(txtTransparency.Text);
			if ((lTranspraency < 0) || (lTranspraency > 100))
			{
				DisplayInvalidTransparencyMessage();
				return;
			}

			// Rewriting the text fires TextChanged, which clears the flag, so the flag must be set
			// true after this line, not before it.
			txtTransparency.Text = lTranspraency.ToString();
			m_bTransparencyValid = true;
			m_oLinearStyle.Transparency = lTranspraency;
			DisplayPreview();
		}

		private void ucbWidth_Enter(object sender, System.EventArgs e)
		{
			ucbWidth.SelStart = 0;
			ucbWidth.SelLength = ucbWidth.CtlText.Length;
		}

		private void ucbWidth_ValueChanged(object sender, MacroControls.JControls._AlraraUnitComboBoxEvents_ValueChangedEvent e)
		{
			if (m_bInDisplayProps)
				return;
			if (m_bInDisplayActiveComp)
				return;
			if (!m_bEnabled)
				return;

			// The control's new value becomes the width of the active component.
			m_oLinearStyle.Width = e.newValue;
			DisplayPreview();
		}

		private void ueOffset_Enter(object sender, System.EventArgs e)
		{
			ueOffset.SelStart = 0;
			ueOffset.SelLength = ueOffset.CtlText.Length;
		}

		private void ueOffset_ValueChanged(object sender, MacroControls.JControls._AlraraUnitEditEvents_ValueChangedEvent e)
		{
			if (m_bInDisplayProps)
				return;
			if (m_bInDisplayActiveComp)
				return;
			if (!m_bEnabled)
				return;

			m_oLinearStyle.Offset = e.newValue;
			DisplayPreview();
		}

		private void cboCrossover_Click(object sender, System.EventArgs e)
		{
		}

		private void cboStartTerm_Click(object sender, System.EventArgs e)
		{
		}

		private void cboEndTerm_Click(object sender, System.EventArgs e)
		{
		}

		private void cboEndCapType_Click(object sender, System.EventArgs e)
		{
		}

		private void cboJoinType_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// AddStyleComponent leaves width and units undefined, so the values read from the active
		/// component before the call are set again after it. For example, a width of 0.5 in world
		/// units is read, the component is added, and 0.5 and world units are assigned.
		/// </summary>
		private void btnAddComp_Click(object sender, System.EventArgs e)
		{
			double lWidth = 0;
			StyleUnitsConstants lUnits = StyleUnitsConstants.igWorldStyleUnits;

			lWidth = m_oLinearStyle.Width;
			lUnits = m_oLinearStyle.Units;

			m_oLinearStyle.AddStyleComponent();

			// The width and units of components from AddStyleComponent are undefined by default.
			// Use the values from the previous component set the same just so
			// they do not Count on the PPM (CR 49529).
			m_oLinearStyle.Width = lWidth;
			m_oLinearStyle.Units = lUnits;
			// Rebuilds the number list, the count label and the Remove button for the new count.
			DisplayProps();
		}

		/// <summary>
		/// Deletes the component whose number cboActiveComp shows (text "2" deletes the second),
		/// then rebuilds the dialog from the new count and active component.
		/// </summary>
		private void btnDelComp_Click(object sender, System.EventArgs e)
		{
			m_oLinearStyle.DeleteStyleComponent(MStyleEditUtils.GetNumericInt32(cboActiveComp.Text));
			DisplayProps();
		}

		/// <summary>
		/// Validates the controls, hides the dialog and copies the edits from m_oLinearStyle into
		/// the named style: notes first, then the component count, then each component's
		/// properties.
		/// </summary>
		private void OKButton_Click(object sender, System.EventArgs e)
		{
			int iLS;
			int iD;
			int index;
			LinearStyle oCopiedLinearStyle;
			try
			{ 
				// Validate() raises the Validating events, so an unaccepted transparency entry
				// stops the copy here.
				if (!this.Validate())
				{
					Button b = (Button)sender;
					b.DialogResult = DialogResult.Cancel;
					return;
				}
				this.Hide();

				// The destination is the named style in the document, looked up again by its saved
				// name.
				oCopiedLinearStyle = m_oDocument.LinearStyles[m_sLinearStyle];
				m_oLinearStyle.DisconnectBaseStyle();
				oCopiedLinearStyle.Notes = txtNotes.Text;

				// Add or remove composite components as needed to sync the components count.
				iLS = m_oLinearStyle.StyleComponentCount;
				// For example, if the copy has 3 components and the named style has 1, two
				// AddStyleComponent calls bring the named style to 3. If a call leaves the count
				// unchanged, the method returns before any property is copied.
				iD = oCopiedLinearStyle.StyleComponentCount;
				while (iLS > iD)
				{
					oCopiedLinearStyle.AddStyleComponent();
					if (iD == oCopiedLinearStyle.StyleComponentCount)
					{
						// no more composites will be added
						return;
					}

					iD = oCopiedLinearStyle.StyleComponentCount;
				}

				// Deletes the component just past the last one to keep until the counts match;
				// keeping 2 of 4 deletes index 3 twice. iD holds the count before each deletion,
				// and an unchanged count returns early as above.
				while(oCopiedLinearStyle.StyleComponentCount > iLS)
				{
					oCopiedLinearStyle.DeleteStyleComponent(iLS + 1);
					if (iD == oCopiedLinearStyle.StyleComponentCount)
					{
						// no more composites will be removed
						return;
					}
					iD = oCopiedLinearStyle.StyleComponentCount;
				}

				// Components are 1-based. Both styles are moved to the same index, and if the
				// named style does not report that index afterwards the component is skipped.
				// Every component gets the single units value selected in cboUnits; its other
				// properties come from the matching component of the copy.
				for (index = 1; index <= iLS; index++)
				{
					m_oLinearStyle.StyleComponentIndex = index;
					oCopiedLinearStyle.StyleComponentIndex = index;
					if (oCopiedLinearStyle.StyleComponentIndex !=
					m_oLinearStyle.StyleComponentIndex)
					{
						continue;
					}

					// It is assumed that StyleUnitsConstants.RAD2D_PART_UNITS are no longer used.
					// With a combox, there is no way to set StyleUnitsConstants.RAD2D_PART_UNITS anyway.
					oCopiedLinearStyle.Units = Valnovex.RAD2D.Components.LSControl.MStyleEditUtils.iComboUnitsData[cboUnits.SelectedIndex];
					oCopiedLinearStyle.Offset = m_oLinearStyle.Offset;
					oCopiedLinearStyle.CrossoverOrientation = m_oLinearStyle.CrossoverOrientation;
					oCopiedLinearStyle.Pattern = m_oLinearStyle.Pattern;
					oCopiedLinearStyle.Color = m_oLinearStyle.Color;
					oCopiedLinearStyle.ColorLock = m_oLinearStyle.ColorLock;
					oCopiedLinearStyle.Transparency = m_oLinearStyle.Transparency;
					oCopiedLinearStyle.Width = m_oLinearStyle.Width;
					oCopiedLinearStyle.WidthLock = m_oLinearStyle.WidthLock;
					oCopiedLinearStyle.EndTerminator = m_oLinearStyle.EndTerminator;
					oCopiedLinearStyle.StartTerminator = m_oLinearStyle.StartTerminator;
					oCopiedLinearStyle.DashCap = m_oLinearStyle.DashCap;
					oCopiedLinearStyle.EndCap = m_oLinearStyle.EndCap;
					oCopiedLinearStyle.Join = m_oLinearStyle.Join;
					oCopiedLinearStyle.DoNotPrint = m_oLinearStyle.DoNotPrint;
				}
				m_oLinearStyle = null;
			}
			finally
			{
				// Runs on every exit from the try, so the temporary copy is removed even when
				// validation fails or a count loop returns early.
				if (m_bEnabled)
				{
					m_oLinearStyle = null;
					m_oDocument.LinearStyles.Remove("RADStyleEditorTempLinearStyle");
				}
			}
		}

		/// <summary>
		/// The named style was never written, so only the temporary copy has to be removed. It is
		/// removed before m_oDocument is cleared, because the removal goes through the document.
		/// </summary>
		private void CancelButton_Click(object sender, System.EventArgs e)
		{
			this.Hide();
			m_oLinearStyle = null;
			if (m_bEnabled)
			{
				m_oDocument.LinearStyles.Remove("RADStyleEditorTempLinearStyle");
			}
			m_oDocument = null;
			m_oApp = null;
		}

		/// <summary>
		/// Removes the temporary copy when the dialog closes without OK or Cancel having done so.
		/// </summary>
		private void frmLSProps_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (m_bEnabled && m_oLinearStyle != null)
			{
				m_oLinearStyle = null;
				m_oDocument.LinearStyles.Remove("RADStyleEditorTempLinearStyle");
			}
		}

		/// <summary>
		/// Choosing None clears the pattern. Otherwise each stroke that carries a point style is
		/// tested with IsGivenStyleUsed against the named style. If any stroke uses it, a warning
		/// is shown, the combo text is put back to the current pattern or None, and the style is
		/// left unchanged.
		/// </summary>
		private void cboLinearPattern_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			LinearPattern tmpLinearPattern = null;
			LinearStyle lsLinearStyle = null;

			if (m_bInDisplayProps)
				return;
			if (m_bInDisplayActiveComp)
				return;
			if (!m_bEnabled)
				return;
			if (cboLinearPattern.Text == Valnovex.RAD2D.Components.LSControl.MStyleEditUtils.StringNone)
			{
				m_oLinearStyle.Pattern = null;
			}
			else
			{
				tmpLinearPattern = m_oDocument.LinearPatterns[cboLinearPattern.Text];
				// The Strokes collection is disposed when the scan ends, including on the early
				// return.
				using (Strokes tmpStrokes = tmpLinearPattern.Strokes)
				{
					foreach (Stroke tmpStroke in tmpStrokes)
					{
						if (tmpStroke.PointStyle != null)
						{
							// The named style is looked up again for each stroke with a point
							// style; if it is missing, no stroke can refuse the pattern.
							lsLinearStyle = m_oDocument.LinearStyles[m_sLinearStyle];
							if (lsLinearStyle != null)
							{
								if (tmpStroke.PointStyle.IsGivenStyleUsed(lsLinearStyle))
								{
									MessageBox.Show(this, MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_USING), MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_STYLE_EDITOR), MessageBoxButtons.OK, MessageBoxIcon.Warning);

									if (m_oLinearStyle.Pattern == null)
									{
										cboLinearPattern.Text = Valnovex.RAD2D.Components.LSControl.MStyleEditUtils.StringNone;
									}
									else
									{
										cboLinearPattern.Text = m_oLinearStyle.Pattern.StyleName;
									}
									return;
								}
							}
						}
					}
				}
				m_oLinearStyle.Pattern = tmpLinearPattern;
			}
			DisplayPreview();
		}

		private void cboEndCapType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (m_bInDisplayProps)
				return;
			if (m_bInDisplayActiveComp)
				return;
			if (!m_bEnabled)
				return;

			// The item order set in the constructor decides which EndCapTypeConstants value is
			// written.
			m_oLinearStyle.EndCap = (EndCapTypeConstants)cboEndCapType.SelectedIndex;
			DisplayPreview();
		}

		private void cboJoinType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (m_bInDisplayProps)
				return;
			if (m_bInDisplayActiveComp)
				return;
			if (!m_bEnabled)
				return;

			m_oLinearStyle.Join = (JoinTypeConstants)cboJoinType.SelectedIndex;
			DisplayPreview();
		}

		private void cboCrossover_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (m_bInDisplayProps)
				return;
			if (m_bInDisplayActiveComp)
				return;
			if (!m_bEnabled)
				return;

			m_oLinearStyle.CrossoverOrientation = (CrossoverOrientationConstants)cboCrossover.SelectedIndex;

			DisplayPreview();
		}

		/// <summary>
		/// Runs the same recursion check as the pattern combo, but on the chosen point style
		/// itself. On refusal the combo goes back to the current start terminator or None, and
		/// nothing is written.
		/// </summary>
		private void cboStartTerm_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			PointStyle tmpPointStyle = null;

			if (m_bInDisplayProps)
				return;
			if (m_bInDisplayActiveComp)
				return;
			if (!m_bEnabled)
				return;

			if (cboStartTerm.Text == Valnovex.RAD2D.Components.LSControl.MStyleEditUtils.StringNone)
			{
				m_oLinearStyle.StartTerminator = null;
			}
			else
			{
				tmpPointStyle = m_oDocument.PointStyles[cboStartTerm.Text];
				if (tmpPointStyle.IsGivenStyleUsed(m_oDocument.LinearStyles[m_sLinearStyle]))
				{
					MessageBox.Show(this, MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_USING)
					+ cboStartTerm.Text + MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_STARTPS_CAUSES_RECURSIVE_STYLE), MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_STYLE_EDITOR), MessageBoxButtons.OK, MessageBoxIcon.Warning);

					if (m_oLinearStyle.StartTerminator == null)
					{
						cboStartTerm.Text = Valnovex.RAD2D.Components.LSControl.MStyleEditUtils.StringNone;
					}
					else
					{
						cboStartTerm.Text = m_oLinearStyle.StartTerminator.StyleName;
					}
					return;
				}
				m_oLinearStyle.StartTerminator = tmpPointStyle;
			}
			DisplayPreview();
		}

		/// <summary>
		/// Works like cboStartTerm_SelectedIndexChanged, but for the end terminator and its own
		/// warning text.
		/// </summary>
		private void cboEndTerm_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			PointStyle tmpPointStyle = null;

			if (m_bInDisplayProps)
				return;
			if (m_bInDisplayActiveComp)
				return;
			if (!m_bEnabled)
				return;

			if (cboEndTerm.Text == Valnovex.RAD2D.Components.LSControl.MStyleEditUtils.StringNone)
			{
				m_oLinearStyle.EndTerminator = null;
			}
			else
			{
				tmpPointStyle = m_oDocument.PointStyles[cboEndTerm.Text];

				if (tmpPointStyle.IsGivenStyleUsed(m_oDocument.LinearStyles[m_sLinearStyle]))
				{
					MessageBox.Show(this, MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_USING)
					+ cboEndTerm.Text
					+ MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_ENDPS_CAUSES_RECURSIVE_STYLE), MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_STYLE_EDITOR), MessageBoxButtons.OK, MessageBoxIcon.Warning);

					if (m_oLinearStyle.EndTerminator == null)
					{
						cboEndTerm.Text = Valnovex.RAD2D.Components.LSControl.MStyleEditUtils.StringNone;
					}
					else
					{
						cboEndTerm.Text = m_oLinearStyle.EndTerminator.StyleName;
					}
					return;
				}
				m_oLinearStyle.EndTerminator = tmpPointStyle;
			}
			DisplayPreview();
		}

		/// <summary>
		/// Makes the chosen number the active component and refreshes the component controls; no
		/// preview redraw is made here.
		/// </summary>
		private void cboActiveComp_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (m_bInDisplayProps)
				return;
			if (m_bInDisplayActiveComp)
				return;
			if (!m_bEnabled)
				return;

			// The item text is the 1-based number, so "2" makes the second component active.
			m_oLinearStyle.StyleComponentIndex = MStyleEditUtils.GetNumericInt32(cboActiveComp.Text);
			DisplayActiveComponent();
		}
		#endregion

	}}
