/*
 * Builds the dialog's controls in InitializeComponent: their sizes, positions and tab order, and
 * the group box that holds all per-component controls. It also hooks the control events to the
 * handlers in the other part of frmLSProps. The three unit and colour controls are created, loaded
 * from resources and initialised between BeginInit and EndInit before layout resumes.
 */
using Valnovex.RAD2D;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using Valnovex.RAD2D.MacroControls.JControls;

namespace Valnovex.RAD2D.Components.LSControl
{
	public partial class frmLSProps : System.Windows.Forms.Form
	{

		//Form overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			// The designer container is released only on managed disposal; base.Dispose runs in
			// both cases.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//Required by the Windows Form Designer.
		private System.ComponentModel.IContainer components;

		//NOTE: The following procedure is required by the Windows Form Designer.
		//It can be modified using the Windows Form Designer.
		//Do not modify it using the code editor.
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLSProps));
			this.cboUnits = new System.Windows.Forms.ComboBox();
			this.labelUnits = new System.Windows.Forms.Label();
			this.txtBasedOn = new System.Windows.Forms.TextBox();
			this.labelBasedOn = new System.Windows.Forms.Label();
			this.txtNotes = new System.Windows.Forms.TextBox();
			this.labelNotes = new System.Windows.Forms.Label();
			this.cmdHelp = new System.Windows.Forms.Button();
			this.CancelButton = new System.Windows.Forms.Button();
			this.OKButton = new System.Windows.Forms.Button();
			this.picPreview = new System.Windows.Forms.PictureBox();
			this.labelPreview = new System.Windows.Forms.Label();
			this.groupBoxComponentDef = new System.Windows.Forms.GroupBox();
			this.btnDelComp = new System.Windows.Forms.Button();
			this.btnAddComp = new System.Windows.Forms.Button();
			this.cboJoinType = new System.Windows.Forms.ComboBox();
			this.labelJoinType = new System.Windows.Forms.Label();
			this.cboEndCapType = new System.Windows.Forms.ComboBox();
			this.labelEndCapType = new System.Windows.Forms.Label();
			this.cboEndTerm = new System.Windows.Forms.ComboBox();
			this.labelEndTerm = new System.Windows.Forms.Label();
			this.cboStartTerm = new System.Windows.Forms.ComboBox();
			this.labelStartTerm = new System.Windows.Forms.Label();
			this.cboCrossover = new System.Windows.Forms.ComboBox();
			this.labelCrossover = new System.Windows.Forms.Label();
			this.ueOffset = new igrUnitEdit();
			this.labelOffset = new System.Windows.Forms.Label();
			this.ucbWidth = new igrUnitComboBox();
			this.labelWidth = new System.Windows.Forms.Label();
			this.cboLinearPattern = new System.Windows.Forms.ComboBox();
			this.labelLinearPattern = new System.Windows.Forms.Label();
			this.txtTransparency = new System.Windows.Forms.TextBox();
			this.labelTransparency = new System.Windows.Forms.Label();
			this.igrColorPickerBtn1 = new igrColorPickerBtn();
			this.labelColor = new System.Windows.Forms.Label();
			this.chkDoNotPrint = new System.Windows.Forms.CheckBox();
			this.chkWidthOverride = new System.Windows.Forms.CheckBox();
			this.chkColorOverride = new System.Windows.Forms.CheckBox();
			this.lblOf = new System.Windows.Forms.Label();
			this.cboActiveComp = new System.Windows.Forms.ComboBox();
			this.labelComponentIndex = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.picPreview)).BeginInit();
			this.groupBoxComponentDef.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ueOffset)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ucbWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.igrColorPickerBtn1)).BeginInit();
			this.SuspendLayout();
			//
			//cboUnits
			//
			this.cboUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboUnits.FormattingEnabled = true;
			this.cboUnits.Location = new System.Drawing.Point(196, 76);
			this.cboUnits.Name = "cboUnits";
			this.cboUnits.Size = new System.Drawing.Size(192, 21);
			this.cboUnits.TabIndex = 11;
			this.cboUnits.SelectedIndexChanged += new System.EventHandler(this.cboUnits_Click);
			//
			//labelUnits
			//
			this.labelUnits.AutoSize = true;
			this.labelUnits.Location = new System.Drawing.Point(193, 61);
			this.labelUnits.Name = "labelUnits";
			this.labelUnits.Size = new System.Drawing.Size(58, 13);
			this.labelUnits.TabIndex = 10;
			this.labelUnits.Text = "506, Units:";
			//
			//txtBasedOn
			//
			this.txtBasedOn.Location = new System.Drawing.Point(13, 77);
			this.txtBasedOn.Name = "txtBasedOn";
			this.txtBasedOn.Size = new System.Drawing.Size(164, 20);
			this.txtBasedOn.TabIndex = 9;
			//
			//labelBasedOn
			//
			this.labelBasedOn.AutoSize = true;
			this.labelBasedOn.Location = new System.Drawing.Point(10, 61);
			this.labelBasedOn.Name = "labelBasedOn";
			this.labelBasedOn.Size = new System.Drawing.Size(79, 13);
			this.labelBasedOn.TabIndex = 8;
			this.labelBasedOn.Text = "504, Based on:";
			//
			//txtNotes
			//
			this.txtNotes.Location = new System.Drawing.Point(13, 24);
			this.txtNotes.Name = "txtNotes";
			this.txtNotes.Size = new System.Drawing.Size(375, 20);
			this.txtNotes.TabIndex = 7;
			this.txtNotes.Text = "Text1";
			this.txtNotes.Enter += new System.EventHandler(this.txtNotes_Enter);
			//
			//labelNotes
			//
			this.labelNotes.AutoSize = true;
			this.labelNotes.Location = new System.Drawing.Point(10, 8);
			this.labelNotes.Name = "labelNotes";
			this.labelNotes.Size = new System.Drawing.Size(62, 13);
			this.labelNotes.TabIndex = 6;
			this.labelNotes.Text = "503, Notes:";
			//
			//cmdHelp
			//
			this.cmdHelp.Location = new System.Drawing.Point(318, 566);
			this.cmdHelp.Name = "cmdHelp";
			this.cmdHelp.Size = new System.Drawing.Size(71, 23);
			this.cmdHelp.TabIndex = 22;
			this.cmdHelp.Text = "502, Help";
			this.cmdHelp.UseVisualStyleBackColor = true;
			//
			//CancelButton
			//
			this.CancelButton.Location = new System.Drawing.Point(242, 566);
			this.CancelButton.Name = "CancelButton";
			this.CancelButton.Size = new System.Drawing.Size(71, 23);
			this.CancelButton.TabIndex = 21;
			this.CancelButton.Text = "501, Cancel";
			this.CancelButton.UseVisualStyleBackColor = true;
			this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
			//
			//OKButton
			//
			this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKButton.Location = new System.Drawing.Point(166, 566);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(71, 23);
			this.OKButton.TabIndex = 20;
			this.OKButton.Text = "500, OK";
			this.OKButton.UseVisualStyleBackColor = true;
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			//
			//picPreview
			//
			this.picPreview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.picPreview.Location = new System.Drawing.Point(13, 516);
			this.picPreview.Name = "picPreview";
			this.picPreview.Size = new System.Drawing.Size(377, 44);
			this.picPreview.TabIndex = 19;
			this.picPreview.TabStop = false;
			//
			//labelPreview
			//
			this.labelPreview.AutoSize = true;
			this.labelPreview.Location = new System.Drawing.Point(13, 497);
			this.labelPreview.Name = "labelPreview";
			this.labelPreview.Size = new System.Drawing.Size(72, 13);
			this.labelPreview.TabIndex = 18;
			this.labelPreview.Text = "505, Preview:";
			//
			//groupBoxComponentDef
			//
			this.groupBoxComponentDef.Controls.Add(this.btnDelComp);
			this.groupBoxComponentDef.Controls.Add(this.btnAddComp);
			this.groupBoxComponentDef.Controls.Add(this.cboJoinType);
			this.groupBoxComponentDef.Controls.Add(this.labelJoinType);
			this.groupBoxComponentDef.Controls.Add(this.cboEndCapType);
			this.groupBoxComponentDef.Controls.Add(this.labelEndCapType);
			this.groupBoxComponentDef.Controls.Add(this.cboEndTerm);
			this.groupBoxComponentDef.Controls.Add(this.labelEndTerm);
			this.groupBoxComponentDef.Controls.Add(this.cboStartTerm);
			this.groupBoxComponentDef.Controls.Add(this.labelStartTerm);
			this.groupBoxComponentDef.Controls.Add(this.cboCrossover);
			this.groupBoxComponentDef.Controls.Add(this.labelCrossover);
			this.groupBoxComponentDef.Controls.Add(this.ueOffset);
			this.groupBoxComponentDef.Controls.Add(this.labelOffset);
			this.groupBoxComponentDef.Controls.Add(this.ucbWidth);
			this.groupBoxComponentDef.Controls.Add(this.labelWidth);
			this.groupBoxComponentDef.Controls.Add(this.cboLinearPattern);
			this.groupBoxComponentDef.Controls.Add(this.labelLinearPattern);
			this.groupBoxComponentDef.Controls.Add(this.txtTransparency);
			this.groupBoxComponentDef.Controls.Add(this.labelTransparency);
			this.groupBoxComponentDef.Controls.Add(this.igrColorPickerBtn1);
			this.groupBoxComponentDef.Controls.Add(this.labelColor);
			this.groupBoxComponentDef.Controls.Add(this.chkDoNotPrint);
			this.groupBoxComponentDef.Controls.Add(this.chkWidthOverride);
			this.groupBoxComponentDef.Controls.Add(this.chkColorOverride);
			this.groupBoxComponentDef.Controls.Add(this.lblOf);
			this.groupBoxComponentDef.Controls.Add(this.cboActiveComp);
			this.groupBoxComponentDef.Controls.Add(this.labelComponentIndex);
			this.groupBoxComponentDef.Location = new System.Drawing.Point(16, 109);
			this.groupBoxComponentDef.Name = "groupBoxComponentDef";
			this.groupBoxComponentDef.Size = new System.Drawing.Size(373, 378);
			this.groupBoxComponentDef.TabIndex = 23;
			this.groupBoxComponentDef.TabStop = false;
			this.groupBoxComponentDef.Text = "1200, Component definitions";
			//
			//btnDelComp
			//
			this.btnDelComp.Location = new System.Drawing.Point(247, 339);
			this.btnDelComp.Name = "btnDelComp";
			this.btnDelComp.Size = new System.Drawing.Size(119, 23);
			this.btnDelComp.TabIndex = 27;
			this.btnDelComp.Text = "1211, Remove Component";
			this.btnDelComp.UseVisualStyleBackColor = true;
			this.btnDelComp.Click += new System.EventHandler(this.btnDelComp_Click);
			//
			//btnAddComp
			//
			this.btnAddComp.Location = new System.Drawing.Point(115, 339);
			this.btnAddComp.Name = "btnAddComp";
			this.btnAddComp.Size = new System.Drawing.Size(119, 23);
			this.btnAddComp.TabIndex = 26;
			this.btnAddComp.Text = "1210, Add Component";
			this.btnAddComp.UseVisualStyleBackColor = true;
			this.btnAddComp.Click += new System.EventHandler(this.btnAddComp_Click);
			//
			//cboJoinType
			//
			this.cboJoinType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboJoinType.FormattingEnabled = true;
			this.cboJoinType.Location = new System.Drawing.Point(180, 296);
			this.cboJoinType.Name = "cboJoinType";
			this.cboJoinType.Size = new System.Drawing.Size(186, 21);
			this.cboJoinType.TabIndex = 25;
			this.cboJoinType.SelectedIndexChanged += new System.EventHandler(this.cboJoinType_SelectedIndexChanged);
			this.cboJoinType.Click += new System.EventHandler(this.cboJoinType_Click);
			//
			//labelJoinType
			//
			this.labelJoinType.AutoSize = true;
			this.labelJoinType.Location = new System.Drawing.Point(177, 279);
			this.labelJoinType.Name = "labelJoinType";
			this.labelJoinType.Size = new System.Drawing.Size(82, 13);
			this.labelJoinType.TabIndex = 24;
			this.labelJoinType.Text = "1213, Join type:";
			//
			//cboEndCapType
			//
			this.cboEndCapType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboEndCapType.FormattingEnabled = true;
			this.cboEndCapType.Location = new System.Drawing.Point(9, 296);
			this.cboEndCapType.Name = "cboEndCapType";
			this.cboEndCapType.Size = new System.Drawing.Size(152, 21);
			this.cboEndCapType.TabIndex = 23;
			this.cboEndCapType.SelectedIndexChanged += new System.EventHandler(this.cboEndCapType_SelectedIndexChanged);
			this.cboEndCapType.Click += new System.EventHandler(this.cboEndCapType_Click);
			//
			//labelEndCapType
			//
			this.labelEndCapType.AutoSize = true;
			this.labelEndCapType.Location = new System.Drawing.Point(6, 279);
			this.labelEndCapType.Name = "labelEndCapType";
			this.labelEndCapType.Size = new System.Drawing.Size(103, 13);
			this.labelEndCapType.TabIndex = 22;
			this.labelEndCapType.Text = "1212, End cap type:";
			//
			//cboEndTerm
			//
			this.cboEndTerm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboEndTerm.FormattingEnabled = true;
			this.cboEndTerm.Location = new System.Drawing.Point(180, 246);
			this.cboEndTerm.Name = "cboEndTerm";
			this.cboEndTerm.Size = new System.Drawing.Size(187, 21);
			this.cboEndTerm.TabIndex = 21;
			this.cboEndTerm.SelectedIndexChanged += new System.EventHandler(this.cboEndTerm_SelectedIndexChanged);
			this.cboEndTerm.Click += new System.EventHandler(this.cboEndTerm_Click);
			//
			//labelEndTerm
			//
			this.labelEndTerm.AutoSize = true;
			this.labelEndTerm.Location = new System.Drawing.Point(177, 230);
			this.labelEndTerm.Name = "labelEndTerm";
			this.labelEndTerm.Size = new System.Drawing.Size(108, 13);
			this.labelEndTerm.TabIndex = 20;
			this.labelEndTerm.Text = "1209, End terminator:";
			//
			//cboStartTerm
			//
			this.cboStartTerm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboStartTerm.FormattingEnabled = true;
			this.cboStartTerm.Location = new System.Drawing.Point(9, 246);
			this.cboStartTerm.Name = "cboStartTerm";
			this.cboStartTerm.Size = new System.Drawing.Size(152, 21);
			this.cboStartTerm.TabIndex = 19;
			this.cboStartTerm.SelectedIndexChanged += new System.EventHandler(this.cboStartTerm_SelectedIndexChanged);
			this.cboStartTerm.Click += new System.EventHandler(this.cboStartTerm_Click);
			//
			//labelStartTerm
			//
			this.labelStartTerm.AutoSize = true;
			this.labelStartTerm.Location = new System.Drawing.Point(6, 230);
			this.labelStartTerm.Name = "labelStartTerm";
			this.labelStartTerm.Size = new System.Drawing.Size(111, 13);
			this.labelStartTerm.TabIndex = 18;
			this.labelStartTerm.Text = "1208, Start terminator:";
			//
			//cboCrossover
			//
			this.cboCrossover.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboCrossover.FormattingEnabled = true;
			this.cboCrossover.Location = new System.Drawing.Point(180, 203);
			this.cboCrossover.Name = "cboCrossover";
			this.cboCrossover.Size = new System.Drawing.Size(187, 21);
			this.cboCrossover.TabIndex = 17;
			this.cboCrossover.SelectedIndexChanged += new System.EventHandler(this.cboCrossover_SelectedIndexChanged);
			this.cboCrossover.Click += new System.EventHandler(this.cboCrossover_Click);
			//
			//labelCrossover
			//
			this.labelCrossover.AutoSize = true;
			this.labelCrossover.Location = new System.Drawing.Point(177, 185);
			this.labelCrossover.Name = "labelCrossover";
			this.labelCrossover.Size = new System.Drawing.Size(141, 13);
			this.labelCrossover.TabIndex = 16;
			this.labelCrossover.Text = "1215, Crossover Orientation:";
			//
			//ueOffset
			//
			this.ueOffset.Enabled = true;
			this.ueOffset.Location = new System.Drawing.Point(9, 203);
			this.ueOffset.Name = "ueOffset";
			this.ueOffset.OcxState = (System.Windows.Forms.AxHost.State)resources.GetObject("ueOffset.OcxState");
			this.ueOffset.Size = new System.Drawing.Size(152, 21);
			this.ueOffset.TabIndex = 15;
			this.ueOffset.ValueChanged += new MacroControls.JControls._AlraraUnitEditEvents_ValueChangedEventHandler(this.ueOffset_ValueChanged);
			this.ueOffset.Enter += new System.EventHandler(this.ueOffset_Enter);
			//
			//labelOffset
			//
			this.labelOffset.AutoSize = true;
			this.labelOffset.Location = new System.Drawing.Point(6, 185);
			this.labelOffset.Name = "labelOffset";
			this.labelOffset.Size = new System.Drawing.Size(68, 13);
			this.labelOffset.TabIndex = 14;
			this.labelOffset.Text = "1207, Offset:";
			//
			//ucbWidth
			//
			this.ucbWidth.Location = new System.Drawing.Point(180, 155);
			this.ucbWidth.Name = "ucbWidth";
			this.ucbWidth.OcxState = (System.Windows.Forms.AxHost.State)resources.GetObject("ucbWidth.OcxState");
			this.ucbWidth.Size = new System.Drawing.Size(187, 21);
			this.ucbWidth.TabIndex = 13;
			this.ucbWidth.ValueChanged += new MacroControls.JControls._AlraraUnitComboBoxEvents_ValueChangedEventHandler(this.ucbWidth_ValueChanged);
			this.ucbWidth.Enter += new System.EventHandler(this.ucbWidth_Enter);
			//
			//labelWidth
			//
			this.labelWidth.AutoSize = true;
			this.labelWidth.Location = new System.Drawing.Point(177, 139);
			this.labelWidth.Name = "labelWidth";
			this.labelWidth.Size = new System.Drawing.Size(68, 13);
			this.labelWidth.TabIndex = 12;
			this.labelWidth.Text = "1205, Width:";
			//
			//cboLinearPattern
			//
			this.cboLinearPattern.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboLinearPattern.FormattingEnabled = true;
			this.cboLinearPattern.Location = new System.Drawing.Point(9, 155);
			this.cboLinearPattern.Name = "cboLinearPattern";
			this.cboLinearPattern.Size = new System.Drawing.Size(152, 21);
			this.cboLinearPattern.TabIndex = 11;
			this.cboLinearPattern.SelectedIndexChanged += new System.EventHandler(this.cboLinearPattern_SelectedIndexChanged);
			//
			//labelLinearPattern
			//
			this.labelLinearPattern.AutoSize = true;
			this.labelLinearPattern.Location = new System.Drawing.Point(6, 139);
			this.labelLinearPattern.Name = "labelLinearPattern";
			this.labelLinearPattern.Size = new System.Drawing.Size(105, 13);
			this.labelLinearPattern.TabIndex = 10;
			this.labelLinearPattern.Text = "1206, Linear pattern:";
			//
			//txtTransparency
			//
			this.txtTransparency.Location = new System.Drawing.Point(180, 112);
			this.txtTransparency.Name = "txtTransparency";
			this.txtTransparency.Size = new System.Drawing.Size(60, 20);
			this.txtTransparency.TabIndex = 9;
			this.txtTransparency.TextChanged += new System.EventHandler(this.txtTransparency_TextChanged);
			this.txtTransparency.Enter += new System.EventHandler(this.txtTransparency_Enter);
			this.txtTransparency.Leave += new System.EventHandler(this.txtTransparency_Leave);
			this.txtTransparency.Validating += new System.ComponentModel.CancelEventHandler(this.txtTransparency_Validating);
			//
			//labelTransparency
			//
			this.labelTransparency.AutoSize = true;
			this.labelTransparency.Location = new System.Drawing.Point(177, 91);
			this.labelTransparency.Name = "labelTransparency";
			this.labelTransparency.Size = new System.Drawing.Size(116, 13);
			this.labelTransparency.TabIndex = 8;
			this.labelTransparency.Text = "1214,Transparency (%)";
			//
			//igrColorPickerBtn1
			//
			this.igrColorPickerBtn1.Enabled = true;
			this.igrColorPickerBtn1.Location = new System.Drawing.Point(9, 107);
			this.igrColorPickerBtn1.Name = "igrColorPickerBtn1";
			this.igrColorPickerBtn1.OcxState = (System.Windows.Forms.AxHost.State)resources.GetObject("igrColorPickerBtn1.OcxState");
			this.igrColorPickerBtn1.Size = new System.Drawing.Size(25, 25);
			this.igrColorPickerBtn1.TabIndex = 7;
			this.igrColorPickerBtn1.ColorChanged += new MacroControls.JControls._AlraraColorPickerBtnEvents_ColorChangedEventHandler(this.igrColorPickerBtn1_ColorChanged);
			//
			//labelColor
			//
			this.labelColor.AutoSize = true;
			this.labelColor.Location = new System.Drawing.Point(6, 91);
			this.labelColor.Name = "labelColor";
			this.labelColor.Size = new System.Drawing.Size(64, 13);
			this.labelColor.TabIndex = 6;
			this.labelColor.Text = "1204, Color:";
			//
			//chkDoNotPrint
			//
			this.chkDoNotPrint.AutoSize = true;
			this.chkDoNotPrint.Location = new System.Drawing.Point(134, 58);
			this.chkDoNotPrint.Name = "chkDoNotPrint";
			this.chkDoNotPrint.Size = new System.Drawing.Size(111, 17);
			this.chkDoNotPrint.TabIndex = 5;
			this.chkDoNotPrint.Text = "1216, Do not print";
			this.chkDoNotPrint.UseVisualStyleBackColor = true;
			this.chkDoNotPrint.Click += new System.EventHandler(this.chkDoNotPrint_Click);
			//
			//chkWidthOverride
			//
			this.chkWidthOverride.AutoSize = true;
			this.chkWidthOverride.Location = new System.Drawing.Point(134, 37);
			this.chkWidthOverride.Name = "chkWidthOverride";
			this.chkWidthOverride.Size = new System.Drawing.Size(174, 17);
			this.chkWidthOverride.TabIndex = 4;
			this.chkWidthOverride.Text = "1203, Override point style width";
			this.chkWidthOverride.UseVisualStyleBackColor = true;
			this.chkWidthOverride.Click += new System.EventHandler(this.chkWidthOverride_Click);
			//
			//chkColorOverride
			//
			this.chkColorOverride.AutoSize = true;
			this.chkColorOverride.Location = new System.Drawing.Point(134, 16);
			this.chkColorOverride.Name = "chkColorOverride";
			this.chkColorOverride.Size = new System.Drawing.Size(172, 17);
			this.chkColorOverride.TabIndex = 3;
			this.chkColorOverride.Text = "1202, Override point style color";
			this.chkColorOverride.UseVisualStyleBackColor = true;
			this.chkColorOverride.Click += new System.EventHandler(this.chkColorOverride_Click);
			//
			//lblOf
			//
			this.lblOf.AutoSize = true;
			this.lblOf.Location = new System.Drawing.Point(71, 35);
			this.lblOf.Name = "lblOf";
			this.lblOf.Size = new System.Drawing.Size(28, 13);
			this.lblOf.TabIndex = 2;
			this.lblOf.Text = "lblOf";
			//
			//cboActiveComp
			//
			this.cboActiveComp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboActiveComp.FormattingEnabled = true;
			this.cboActiveComp.Location = new System.Drawing.Point(9, 32);
			this.cboActiveComp.Name = "cboActiveComp";
			this.cboActiveComp.Size = new System.Drawing.Size(56, 21);
			this.cboActiveComp.TabIndex = 1;
			this.cboActiveComp.SelectedIndexChanged += new System.EventHandler(this.cboActiveComp_SelectedIndexChanged);
			this.cboActiveComp.Click += new System.EventHandler(this.cboActiveComp_Click);
			//
			//labelComponentIndex
			//
			this.labelComponentIndex.AutoSize = true;
			this.labelComponentIndex.Location = new System.Drawing.Point(6, 16);
			this.labelComponentIndex.Name = "labelComponentIndex";
			this.labelComponentIndex.Size = new System.Drawing.Size(122, 13);
			this.labelComponentIndex.TabIndex = 0;
			this.labelComponentIndex.Text = "1201, Component index:";
			//
			//frmLSProps
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(399, 597);
			this.Controls.Add(this.groupBoxComponentDef);
			this.Controls.Add(this.cmdHelp);
			this.Controls.Add(this.CancelButton);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.picPreview);
			this.Controls.Add(this.labelPreview);
			this.Controls.Add(this.cboUnits);
			this.Controls.Add(this.labelUnits);
			this.Controls.Add(this.txtBasedOn);
			this.Controls.Add(this.labelBasedOn);
			this.Controls.Add(this.txtNotes);
			this.Controls.Add(this.labelNotes);
			this.Name = "frmLSProps";
			this.Text = "frmLSProps";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmLSProps_FormClosed);
			((System.ComponentModel.ISupportInitialize)(this.picPreview)).EndInit();
			this.groupBoxComponentDef.ResumeLayout(false);
			this.groupBoxComponentDef.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ueOffset)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ucbWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.igrColorPickerBtn1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		private System.Windows.Forms.ComboBox cboUnits;
		private System.Windows.Forms.Label labelUnits;
		private System.Windows.Forms.TextBox txtBasedOn;
		private System.Windows.Forms.Label labelBasedOn;
		private System.Windows.Forms.TextBox txtNotes;
		private System.Windows.Forms.Label labelNotes;
		private System.Windows.Forms.Button cmdHelp;
		/// <summary>
		/// This private field hides the inherited Form.CancelButton property inside this class, so
		/// the assignment in InitializeComponent sets the field, not the form's cancel-button
		/// property.
		/// </summary>
		private System.Windows.Forms.Button CancelButton;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.PictureBox picPreview;
		private System.Windows.Forms.Label labelPreview;
		private System.Windows.Forms.GroupBox groupBoxComponentDef;
		private System.Windows.Forms.Label labelComponentIndex;
		private igrColorPickerBtn igrColorPickerBtn1;
		private System.Windows.Forms.Label labelColor;
		private System.Windows.Forms.CheckBox chkDoNotPrint;
		private System.Windows.Forms.CheckBox chkWidthOverride;
		private System.Windows.Forms.CheckBox chkColorOverride;
		private System.Windows.Forms.Label lblOf;
		private System.Windows.Forms.ComboBox cboActiveComp;
		private System.Windows.Forms.Button btnDelComp;
		private System.Windows.Forms.Button btnAddComp;
		private System.Windows.Forms.ComboBox cboJoinType;
		private System.Windows.Forms.Label labelJoinType;
		private System.Windows.Forms.ComboBox cboEndCapType;
		private System.Windows.Forms.Label labelEndCapType;
		private System.Windows.Forms.ComboBox cboEndTerm;
		private System.Windows.Forms.Label labelEndTerm;
		private System.Windows.Forms.ComboBox cboStartTerm;
		private System.Windows.Forms.Label labelStartTerm;
		private System.Windows.Forms.ComboBox cboCrossover;
		private System.Windows.Forms.Label labelCrossover;
		/// <summary>
		/// ueOffset, ucbWidth and igrColorPickerBtn1 get their saved state from OcxState in the
		/// form's resources.
		/// </summary>
		private igrUnitEdit ueOffset;
		private System.Windows.Forms.Label labelOffset;
		private igrUnitComboBox ucbWidth;
		private System.Windows.Forms.Label labelWidth;
		private System.Windows.Forms.ComboBox cboLinearPattern;
		private System.Windows.Forms.Label labelLinearPattern;
		private System.Windows.Forms.TextBox txtTransparency;
		private System.Windows.Forms.Label labelTransparency;
	}
}
