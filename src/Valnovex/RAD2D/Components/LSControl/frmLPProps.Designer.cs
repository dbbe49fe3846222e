using Valnovex.RAD2D.MacroControls.JControls;

namespace Valnovex.RAD2D.Components.LSControl
{
    partial class frmLPProps
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLPProps));
            this.labelNotes = new System.Windows.Forms.Label();
            this.txtNotes = new System.Windows.Forms.TextBox();
            this.labelBasedOn = new System.Windows.Forms.Label();
            this.txtBasedOn = new System.Windows.Forms.TextBox();
            this.labelUnits = new System.Windows.Forms.Label();
            this.cboUnits = new System.Windows.Forms.ComboBox();
            this.labelPhasing = new System.Windows.Forms.Label();
            this.cboPhasing = new System.Windows.Forms.ComboBox();
            this.labelFractionFirstDash = new System.Windows.Forms.Label();
            this.txtFractionFirstDash = new System.Windows.Forms.TextBox();
            this.chkDisplayDashes = new System.Windows.Forms.CheckBox();
            this.chkBreakOnDirectionChange = new System.Windows.Forms.CheckBox();
            this.groupBoxStrokes = new System.Windows.Forms.GroupBox();
            this.btnRemoveStroke = new System.Windows.Forms.Button();
            this.btnAddStroke = new System.Windows.Forms.Button();
            this.groupBoxPointStyle = new System.Windows.Forms.GroupBox();
            this.ueYOffset = new Valnovex.RAD2D.MacroControls.JControls.igrUnitEdit();
            this.labelYOffset = new System.Windows.Forms.Label();
            this.cboPointStyleOrientation = new System.Windows.Forms.ComboBox();
            this.labelOrientation = new System.Windows.Forms.Label();
            this.ueXOffset = new Valnovex.RAD2D.MacroControls.JControls.igrUnitEdit();
            this.labelXOffset = new System.Windows.Forms.Label();
            this.uePointStyleAngle = new Valnovex.RAD2D.MacroControls.JControls.igrUnitEdit();
            this.labelPtAngle = new System.Windows.Forms.Label();
            this.txtPointStylePosition = new System.Windows.Forms.TextBox();
            this.labelPtPosition = new System.Windows.Forms.Label();
            this.cboPointStyle = new System.Windows.Forms.ComboBox();
            this.labelPointName = new System.Windows.Forms.Label();
            this.rboStrokeTypeZeroLen = new System.Windows.Forms.RadioButton();
            this.rboStrokeTypeDot = new System.Windows.Forms.RadioButton();
            this.rboStrokeTypeStretchable = new System.Windows.Forms.RadioButton();
            this.rdoStrokeType = new System.Windows.Forms.RadioButton();
            this.ueStrokeLength = new Valnovex.RAD2D.MacroControls.JControls.igrUnitEdit();
            this.labelLength = new System.Windows.Forms.Label();
            this.labelOf = new System.Windows.Forms.Label();
            this.cboStrokeIndex = new System.Windows.Forms.ComboBox();
            this.labelStrokeIndex = new System.Windows.Forms.Label();
            this.labelPreview = new System.Windows.Forms.Label();
            this.picPreview = new System.Windows.Forms.PictureBox();
            this.OKButton = new System.Windows.Forms.Button();
            this.CancelButton = new System.Windows.Forms.Button();
            this.cmdHelp = new System.Windows.Forms.Button();
            this.groupBoxStrokes.SuspendLayout();
            this.groupBoxPointStyle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ueYOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ueXOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uePointStyleAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ueStrokeLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // labelNotes
            // 
            this.labelNotes.AutoSize = true;
            this.labelNotes.Location = new System.Drawing.Point(9, 9);
            this.labelNotes.Name = "labelNotes";
            this.labelNotes.Size = new System.Drawing.Size(62, 13);
            this.labelNotes.TabIndex = 0;
            this.labelNotes.Text = "503, Notes:";
            // 
            // txtNotes
            // 
            this.txtNotes.Location = new System.Drawing.Point(12, 25);
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.Size = new System.Drawing.Size(375, 20);
            this.txtNotes.TabIndex = 1;
            this.txtNotes.Text = "Text1";
            this.txtNotes.Enter += new System.EventHandler(this.txtNotes_Enter);
            // 
            // labelBasedOn
            // 
            this.labelBasedOn.AutoSize = true;
            this.labelBasedOn.Location = new System.Drawing.Point(9, 62);
            this.labelBasedOn.Name = "labelBasedOn";
            this.labelBasedOn.Size = new System.Drawing.Size(79, 13);
            this.labelBasedOn.TabIndex = 2;
            this.labelBasedOn.Text = "504, Based on:";
            // 
            // txtBasedOn
            // 
            this.txtBasedOn.Location = new System.Drawing.Point(12, 78);
            this.txtBasedOn.Name = "txtBasedOn";
            this.txtBasedOn.Size = new System.Drawing.Size(164, 20);
            this.txtBasedOn.TabIndex = 3;
            // 
            // labelUnits
            // 
            this.labelUnits.AutoSize = true;
            this.labelUnits.Location = new System.Drawing.Point(192, 62);
            this.labelUnits.Name = "labelUnits";
            this.labelUnits.Size = new System.Drawing.Size(58, 13);
            this.labelUnits.TabIndex = 4;
            this.labelUnits.Text = "506, Units:";
            // 
            // cboUnits
            // 
            this.cboUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUnits.FormattingEnabled = true;
            this.cboUnits.Location = new System.Drawing.Point(195, 77);
            this.cboUnits.Name = "cboUnits";
            this.cboUnits.Size = new System.Drawing.Size(192, 21);
            this.cboUnits.TabIndex = 5;
            this.cboUnits.SelectedIndexChanged += new System.EventHandler(this.cboUnits_Click);
            // 
            // labelPhasing
            // 
            this.labelPhasing.AutoSize = true;
            this.labelPhasing.Location = new System.Drawing.Point(9, 101);
            this.labelPhasing.Name = "labelPhasing";
            this.labelPhasing.Size = new System.Drawing.Size(78, 13);
            this.labelPhasing.TabIndex = 6;
            this.labelPhasing.Text = "1103, Phasing:";
            // 
            // cboPhasing
            // 
            this.cboPhasing.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPhasing.FormattingEnabled = true;
            this.cboPhasing.Location = new System.Drawing.Point(12, 118);
            this.cboPhasing.Name = "cboPhasing";
            this.cboPhasing.Size = new System.Drawing.Size(163, 21);
            this.cboPhasing.TabIndex = 7;
            this.cboPhasing.Click += new System.EventHandler(this.cboPhasing_Click);
            // 
            // labelFractionFirstDash
            // 
            this.labelFractionFirstDash.AutoSize = true;
            this.labelFractionFirstDash.Location = new System.Drawing.Point(192, 101);
            this.labelFractionFirstDash.Name = "labelFractionFirstDash";
            this.labelFractionFirstDash.Size = new System.Drawing.Size(149, 13);
            this.labelFractionFirstDash.TabIndex = 8;
            this.labelFractionFirstDash.Text = "1104, Fraction of first dash(%):";
            // 
            // txtFractionFirstDash
            // 
            this.txtFractionFirstDash.Location = new System.Drawing.Point(195, 118);
            this.txtFractionFirstDash.Name = "txtFractionFirstDash";
            this.txtFractionFirstDash.Size = new System.Drawing.Size(192, 20);
            this.txtFractionFirstDash.TabIndex = 9;
            this.txtFractionFirstDash.TextChanged += new System.EventHandler(this.txtFractionFirstDash_TextChanged);
            this.txtFractionFirstDash.Enter += new System.EventHandler(this.txtFractionFirstDash_Enter);
            this.txtFractionFirstDash.Leave += new System.EventHandler(this.txtFractionFirstDash_Leave);
            this.txtFractionFirstDash.Validating += new System.ComponentModel.CancelEventHandler(this.txtFractionFirstDash_Validating);
            // 
            // chkDisplayDashes
            // 
            this.chkDisplayDashes.AutoSize = true;
            this.chkDisplayDashes.Location = new System.Drawing.Point(17, 145);
            this.chkDisplayDashes.Name = "chkDisplayDashes";
            this.chkDisplayDashes.Size = new System.Drawing.Size(127, 17);
            this.chkDisplayDashes.TabIndex = 10;
            this.chkDisplayDashes.Text = "1102, Display dashes";
            this.chkDisplayDashes.UseVisualStyleBackColor = true;
            this.chkDisplayDashes.Click += new System.EventHandler(this.chkDisplayDashes_Click);
            // 
            // chkBreakOnDirectionChange
            // 
            this.chkBreakOnDirectionChange.AutoSize = true;
            this.chkBreakOnDirectionChange.Location = new System.Drawing.Point(195, 145);
            this.chkBreakOnDirectionChange.Name = "chkBreakOnDirectionChange";
            this.chkBreakOnDirectionChange.Size = new System.Drawing.Size(197, 17);
            this.chkBreakOnDirectionChange.TabIndex = 11;
            this.chkBreakOnDirectionChange.Text = "1121, Break on changes in direction";
            this.chkBreakOnDirectionChange.UseVisualStyleBackColor = true;
            this.chkBreakOnDirectionChange.Click += new System.EventHandler(this.chkBreakOnDirectionChange_Click);
            // 
            // groupBoxStrokes
            // 
            this.groupBoxStrokes.Controls.Add(this.btnRemoveStroke);
            this.groupBoxStrokes.Controls.Add(this.btnAddStroke);
            this.groupBoxStrokes.Controls.Add(this.groupBoxPointStyle);
            this.groupBoxStrokes.Controls.Add(this.rboStrokeTypeZeroLen);
            this.groupBoxStrokes.Controls.Add(this.rboStrokeTypeDot);
            this.groupBoxStrokes.Controls.Add(this.rboStrokeTypeStretchable);
            this.groupBoxStrokes.Controls.Add(this.rdoStrokeType);
            this.groupBoxStrokes.Controls.Add(this.ueStrokeLength);
            this.groupBoxStrokes.Controls.Add(this.labelLength);
            this.groupBoxStrokes.Controls.Add(this.labelOf);
            this.groupBoxStrokes.Controls.Add(this.cboStrokeIndex);
            this.groupBoxStrokes.Controls.Add(this.labelStrokeIndex);
            this.groupBoxStrokes.Location = new System.Drawing.Point(12, 178);
            this.groupBoxStrokes.Name = "groupBoxStrokes";
            this.groupBoxStrokes.Size = new System.Drawing.Size(374, 308);
            this.groupBoxStrokes.TabIndex = 12;
            this.groupBoxStrokes.TabStop = false;
            this.groupBoxStrokes.Text = "1105, Stroke definitions";
            // 
            // btnRemoveStroke
            // 
            this.btnRemoveStroke.Location = new System.Drawing.Point(263, 273);
            this.btnRemoveStroke.Name = "btnRemoveStroke";
            this.btnRemoveStroke.Size = new System.Drawing.Size(94, 25);
            this.btnRemoveStroke.TabIndex = 11;
            this.btnRemoveStroke.Text = "1119, Remove Stroke";
            this.btnRemoveStroke.UseVisualStyleBackColor = true;
            this.btnRemoveStroke.Click += new System.EventHandler(this.btnRemoveStroke_Click);
            // 
            // btnAddStroke
            // 
            this.btnAddStroke.Location = new System.Drawing.Point(158, 272);
            this.btnAddStroke.Name = "btnAddStroke";
            this.btnAddStroke.Size = new System.Drawing.Size(94, 25);
            this.btnAddStroke.TabIndex = 10;
            this.btnAddStroke.Text = "1118, Add Stroke";
            this.btnAddStroke.UseVisualStyleBackColor = true;
            this.btnAddStroke.Click += new System.EventHandler(this.btnAddStroke_Click);
            // 
            // groupBoxPointStyle
            // 
            this.groupBoxPointStyle.Controls.Add(this.ueYOffset);
            this.groupBoxPointStyle.Controls.Add(this.labelYOffset);
            this.groupBoxPointStyle.Controls.Add(this.cboPointStyleOrientation);
            this.groupBoxPointStyle.Controls.Add(this.labelOrientation);
            this.groupBoxPointStyle.Controls.Add(this.ueXOffset);
            this.groupBoxPointStyle.Controls.Add(this.labelXOffset);
            this.groupBoxPointStyle.Controls.Add(this.uePointStyleAngle);
            this.groupBoxPointStyle.Controls.Add(this.labelPtAngle);
            this.groupBoxPointStyle.Controls.Add(this.txtPointStylePosition);
            this.groupBoxPointStyle.Controls.Add(this.labelPtPosition);
            this.groupBoxPointStyle.Controls.Add(this.cboPointStyle);
            this.groupBoxPointStyle.Controls.Add(this.labelPointName);
            this.groupBoxPointStyle.Location = new System.Drawing.Point(13, 116);
            this.groupBoxPointStyle.Name = "groupBoxPointStyle";
            this.groupBoxPointStyle.Size = new System.Drawing.Size(346, 150);
            this.groupBoxPointStyle.TabIndex = 9;
            this.groupBoxPointStyle.TabStop = false;
            this.groupBoxPointStyle.Text = "1111, Point style";
            // 
            // ueYOffset
            // 
            this.ueYOffset.Enabled = true;
            this.ueYOffset.Location = new System.Drawing.Point(170, 122);
            this.ueYOffset.Name = "ueYOffset";
            this.ueYOffset.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("ueYOffset.OcxState")));
            this.ueYOffset.Size = new System.Drawing.Size(166, 21);
            this.ueYOffset.TabIndex = 11;
            this.ueYOffset.ValueChanged += new Valnovex.RAD2D.MacroControls.JControls._AlraraUnitEditEvents_ValueChangedEventHandler(this.ueYOffset_ValueChanged);
            this.ueYOffset.Enter += new System.EventHandler(this.ueYOffset_Enter);
            // 
            // labelYOffset
            // 
            this.labelYOffset.AutoSize = true;
            this.labelYOffset.Location = new System.Drawing.Point(167, 104);
            this.labelYOffset.Name = "labelYOffset";
            this.labelYOffset.Size = new System.Drawing.Size(76, 13);
            this.labelYOffset.TabIndex = 10;
            this.labelYOffset.Text = "1117, Y offset:";
            // 
            // cboPointStyleOrientation
            // 
            this.cboPointStyleOrientation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPointStyleOrientation.FormattingEnabled = true;
            this.cboPointStyleOrientation.Location = new System.Drawing.Point(14, 122);
            this.cboPointStyleOrientation.Name = "cboPointStyleOrientation";
            this.cboPointStyleOrientation.Size = new System.Drawing.Size(135, 21);
            this.cboPointStyleOrientation.TabIndex = 9;
            this.cboPointStyleOrientation.SelectedIndexChanged += new System.EventHandler(this.cboPointStyleOrientation_SelectedIndexChanged);
            this.cboPointStyleOrientation.Click += new System.EventHandler(this.cboPointStyleOrientation_Click);
            // 
            // labelOrientation
            // 
            this.labelOrientation.AutoSize = true;
            this.labelOrientation.Location = new System.Drawing.Point(11, 104);
            this.labelOrientation.Name = "labelOrientation";
            this.labelOrientation.Size = new System.Drawing.Size(91, 13);
            this.labelOrientation.TabIndex = 8;
            this.labelOrientation.Text = "1116, Orientation:";
            // 
            // ueXOffset
            // 
            this.ueXOffset.Enabled = true;
            this.ueXOffset.Location = new System.Drawing.Point(170, 74);
            this.ueXOffset.Name = "ueXOffset";
            this.ueXOffset.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("ueXOffset.OcxState")));
            this.ueXOffset.Size = new System.Drawing.Size(166, 21);
            this.ueXOffset.TabIndex = 7;
            this.ueXOffset.ValueChanged += new Valnovex.RAD2D.MacroControls.JControls._AlraraUnitEditEvents_ValueChangedEventHandler(this.ueXOffset_ValueChanged);
            this.ueXOffset.Enter += new System.EventHandler(this.ueXOffset_Enter);
            // 
            // labelXOffset
            // 
            this.labelXOffset.AutoSize = true;
            this.labelXOffset.Location = new System.Drawing.Point(167, 58);
            this.labelXOffset.Name = "labelXOffset";
            this.labelXOffset.Size = new System.Drawing.Size(76, 13);
            this.labelXOffset.TabIndex = 6;
            this.labelXOffset.Text = "1115, X offset:";
            // 
            // uePointStyleAngle
            // 
            this.uePointStyleAngle.Enabled = true;
            this.uePointStyleAngle.Location = new System.Drawing.Point(12, 74);
            this.uePointStyleAngle.Name = "uePointStyleAngle";
            this.uePointStyleAngle.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("uePointStyleAngle.OcxState")));
            this.uePointStyleAngle.Size = new System.Drawing.Size(137, 25);
            this.uePointStyleAngle.TabIndex = 5;
            this.uePointStyleAngle.ValueChanged += new Valnovex.RAD2D.MacroControls.JControls._AlraraUnitEditEvents_ValueChangedEventHandler(this.uePointStyleAngle_ValueChanged);
            this.uePointStyleAngle.Enter += new System.EventHandler(this.uePointStyleAngle_Enter);
            // 
            // labelPtAngle
            // 
            this.labelPtAngle.AutoSize = true;
            this.labelPtAngle.Location = new System.Drawing.Point(11, 58);
            this.labelPtAngle.Name = "labelPtAngle";
            this.labelPtAngle.Size = new System.Drawing.Size(67, 13);
            this.labelPtAngle.TabIndex = 4;
            this.labelPtAngle.Text = "1114, Angle:";
            // 
            // txtPointStylePosition
            // 
            this.txtPointStylePosition.Location = new System.Drawing.Point(170, 31);
            this.txtPointStylePosition.Name = "txtPointStylePosition";
            this.txtPointStylePosition.Size = new System.Drawing.Size(166, 20);
            this.txtPointStylePosition.TabIndex = 3;
            this.txtPointStylePosition.TextChanged += new System.EventHandler(this.txtPointStylePosition_TextChanged);
            this.txtPointStylePosition.Enter += new System.EventHandler(this.txtPointStylePosition_Enter);
            this.txtPointStylePosition.Leave += new System.EventHandler(this.txtPointStylePosition_Leave);
            this.txtPointStylePosition.Validating += new System.ComponentModel.CancelEventHandler(this.txtPointStylePosition_Validating);
            // 
            // labelPtPosition
            // 
            this.labelPtPosition.AutoSize = true;
            this.labelPtPosition.Location = new System.Drawing.Point(167, 16);
            this.labelPtPosition.Name = "labelPtPosition";
            this.labelPtPosition.Size = new System.Drawing.Size(152, 13);
            this.labelPtPosition.TabIndex = 2;
            this.labelPtPosition.Text = "1113, Position along stro&ke(%):";
            // 
            // cboPointStyle
            // 
            this.cboPointStyle.FormattingEnabled = true;
            this.cboPointStyle.Location = new System.Drawing.Point(12, 31);
            this.cboPointStyle.Name = "cboPointStyle";
            this.cboPointStyle.Size = new System.Drawing.Size(137, 21);
            this.cboPointStyle.TabIndex = 1;
            this.cboPointStyle.SelectedIndexChanged += new System.EventHandler(this.cboPointStyle_SelectedIndexChanged);
            this.cboPointStyle.Click += new System.EventHandler(this.cboPointStyle_Click);
            // 
            // labelPointName
            // 
            this.labelPointName.AutoSize = true;
            this.labelPointName.Location = new System.Drawing.Point(11, 16);
            this.labelPointName.Name = "labelPointName";
            this.labelPointName.Size = new System.Drawing.Size(68, 13);
            this.labelPointName.TabIndex = 0;
            this.labelPointName.Text = "1112, Name:";
            // 
            // rboStrokeTypeZeroLen
            // 
            this.rboStrokeTypeZeroLen.AutoSize = true;
            this.rboStrokeTypeZeroLen.Location = new System.Drawing.Point(183, 84);
            this.rboStrokeTypeZeroLen.Name = "rboStrokeTypeZeroLen";
            this.rboStrokeTypeZeroLen.Size = new System.Drawing.Size(109, 17);
            this.rboStrokeTypeZeroLen.TabIndex = 8;
            this.rboStrokeTypeZeroLen.TabStop = true;
            this.rboStrokeTypeZeroLen.Text = "1110, Zero length";
            this.rboStrokeTypeZeroLen.UseVisualStyleBackColor = true;
            this.rboStrokeTypeZeroLen.Click += new System.EventHandler(this.rboStrokeTypeZeroLen_Click);
            // 
            // rboStrokeTypeDot
            // 
            this.rboStrokeTypeDot.AutoSize = true;
            this.rboStrokeTypeDot.Location = new System.Drawing.Point(183, 61);
            this.rboStrokeTypeDot.Name = "rboStrokeTypeDot";
            this.rboStrokeTypeDot.Size = new System.Drawing.Size(72, 17);
            this.rboStrokeTypeDot.TabIndex = 7;
            this.rboStrokeTypeDot.TabStop = true;
            this.rboStrokeTypeDot.Text = "1109, Dot";
            this.rboStrokeTypeDot.UseVisualStyleBackColor = true;
            this.rboStrokeTypeDot.Click += new System.EventHandler(this.rboStrokeTypeDot_Click);
            // 
            // rboStrokeTypeStretchable
            // 
            this.rboStrokeTypeStretchable.AutoSize = true;
            this.rboStrokeTypeStretchable.Location = new System.Drawing.Point(183, 38);
            this.rboStrokeTypeStretchable.Name = "rboStrokeTypeStretchable";
            this.rboStrokeTypeStretchable.Size = new System.Drawing.Size(109, 17);
            this.rboStrokeTypeStretchable.TabIndex = 6;
            this.rboStrokeTypeStretchable.TabStop = true;
            this.rboStrokeTypeStretchable.Text = "1108, Stretchable";
            this.rboStrokeTypeStretchable.UseVisualStyleBackColor = true;
            this.rboStrokeTypeStretchable.Click += new System.EventHandler(this.rboStrokeTypeStretchable_Click);
            // 
            // rdoStrokeType
            // 
            this.rdoStrokeType.AutoSize = true;
            this.rdoStrokeType.Location = new System.Drawing.Point(183, 15);
            this.rdoStrokeType.Name = "rdoStrokeType";
            this.rdoStrokeType.Size = new System.Drawing.Size(112, 17);
            this.rdoStrokeType.TabIndex = 5;
            this.rdoStrokeType.TabStop = true;
            this.rdoStrokeType.Text = "1107, Fixed length";
            this.rdoStrokeType.UseVisualStyleBackColor = true;
            this.rdoStrokeType.Click += new System.EventHandler(this.rdoStrokeType_Click);
            // 
            // ueStrokeLength
            // 
            this.ueStrokeLength.Enabled = true;
            this.ueStrokeLength.Location = new System.Drawing.Point(11, 81);
            this.ueStrokeLength.Name = "ueStrokeLength";
            this.ueStrokeLength.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("ueStrokeLength.OcxState")));
            this.ueStrokeLength.Size = new System.Drawing.Size(92, 21);
            this.ueStrokeLength.TabIndex = 4;
            this.ueStrokeLength.ValueChanged += new Valnovex.RAD2D.MacroControls.JControls._AlraraUnitEditEvents_ValueChangedEventHandler(this.ueStrokeLength_ValueChanged);
            this.ueStrokeLength.Enter += new System.EventHandler(this.ueStrokeLength_Enter);
            // 
            // labelLength
            // 
            this.labelLength.AutoSize = true;
            this.labelLength.Location = new System.Drawing.Point(8, 65);
            this.labelLength.Name = "labelLength";
            this.labelLength.Size = new System.Drawing.Size(100, 13);
            this.labelLength.TabIndex = 3;
            this.labelLength.Text = "1120, Stroke length";
            // 
            // labelOf
            // 
            this.labelOf.AutoSize = true;
            this.labelOf.Location = new System.Drawing.Point(80, 41);
            this.labelOf.Name = "labelOf";
            this.labelOf.Size = new System.Drawing.Size(16, 13);
            this.labelOf.TabIndex = 2;
            this.labelOf.Text = "of";
            // 
            // cboStrokeIndex
            // 
            this.cboStrokeIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStrokeIndex.FormattingEnabled = true;
            this.cboStrokeIndex.Location = new System.Drawing.Point(11, 38);
            this.cboStrokeIndex.Name = "cboStrokeIndex";
            this.cboStrokeIndex.Size = new System.Drawing.Size(63, 21);
            this.cboStrokeIndex.TabIndex = 1;
            this.cboStrokeIndex.SelectedIndexChanged += new System.EventHandler(this.cboStrokeIndex_SelectedIndexChanged);
            this.cboStrokeIndex.Click += new System.EventHandler(this.cboStrokeIndex_Click);
            // 
            // labelStrokeIndex
            // 
            this.labelStrokeIndex.AutoSize = true;
            this.labelStrokeIndex.Location = new System.Drawing.Point(6, 19);
            this.labelStrokeIndex.Name = "labelStrokeIndex";
            this.labelStrokeIndex.Size = new System.Drawing.Size(99, 13);
            this.labelStrokeIndex.TabIndex = 0;
            this.labelStrokeIndex.Text = "1106, Stroke index:";
            // 
            // labelPreview
            // 
            this.labelPreview.AutoSize = true;
            this.labelPreview.Location = new System.Drawing.Point(9, 498);
            this.labelPreview.Name = "labelPreview";
            this.labelPreview.Size = new System.Drawing.Size(72, 13);
            this.labelPreview.TabIndex = 13;
            this.labelPreview.Text = "505, Preview:";
            // 
            // picPreview
            // 
            this.picPreview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picPreview.Location = new System.Drawing.Point(8, 517);
            this.picPreview.Name = "picPreview";
            this.picPreview.Size = new System.Drawing.Size(377, 44);
            this.picPreview.TabIndex = 14;
            this.picPreview.TabStop = false;
            // 
            // OKButton
            // 
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Location = new System.Drawing.Point(161, 567);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(71, 23);
            this.OKButton.TabIndex = 15;
            this.OKButton.Text = "500, OK";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // CancelButton
            // 
            this.CancelButton.Location = new System.Drawing.Point(237, 567);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(71, 23);
            this.CancelButton.TabIndex = 16;
            this.CancelButton.Text = "501, Cancel";
            this.CancelButton.UseVisualStyleBackColor = true;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // cmdHelp
            // 
            this.cmdHelp.Location = new System.Drawing.Point(313, 567);
            this.cmdHelp.Name = "cmdHelp";
            this.cmdHelp.Size = new System.Drawing.Size(71, 23);
            this.cmdHelp.TabIndex = 17;
            this.cmdHelp.Text = "502, Help";
            this.cmdHelp.UseVisualStyleBackColor = true;
            // 
            // frmLPProps
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(399, 597);
            this.Controls.Add(this.cmdHelp);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.picPreview);
            this.Controls.Add(this.labelPreview);
            this.Controls.Add(this.groupBoxStrokes);
            this.Controls.Add(this.chkBreakOnDirectionChange);
            this.Controls.Add(this.chkDisplayDashes);
            this.Controls.Add(this.txtFractionFirstDash);
            this.Controls.Add(this.labelFractionFirstDash);
            this.Controls.Add(this.cboPhasing);
            this.Controls.Add(this.labelPhasing);
            this.Controls.Add(this.cboUnits);
            this.Controls.Add(this.labelUnits);
            this.Controls.Add(this.txtBasedOn);
            this.Controls.Add(this.labelBasedOn);
            this.Controls.Add(this.txtNotes);
            this.Controls.Add(this.labelNotes);
            this.Name = "frmLPProps";
            this.Text = "Linear Pattern Properties";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmLPProps_FormClosed);
            this.groupBoxStrokes.ResumeLayout(false);
            this.groupBoxStrokes.PerformLayout();
            this.groupBoxPointStyle.ResumeLayout(false);
            this.groupBoxPointStyle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ueYOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ueXOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uePointStyleAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ueStrokeLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelNotes;
        private System.Windows.Forms.TextBox txtNotes;
        private System.Windows.Forms.Label labelBasedOn;
        private System.Windows.Forms.TextBox txtBasedOn;
        private System.Windows.Forms.Label labelUnits;
        private System.Windows.Forms.ComboBox cboUnits;
        private System.Windows.Forms.Label labelPhasing;
        private System.Windows.Forms.ComboBox cboPhasing;
        private System.Windows.Forms.Label labelFractionFirstDash;
        private System.Windows.Forms.TextBox txtFractionFirstDash;
        private System.Windows.Forms.CheckBox chkDisplayDashes;
        private System.Windows.Forms.CheckBox chkBreakOnDirectionChange;
        private System.Windows.Forms.GroupBox groupBoxStrokes;
        private igrUnitEdit ueStrokeLength;
        private System.Windows.Forms.Label labelLength;
        private System.Windows.Forms.Label labelOf;
        private System.Windows.Forms.ComboBox cboStrokeIndex;
        private System.Windows.Forms.Label labelStrokeIndex;
        private System.Windows.Forms.RadioButton rboStrokeTypeStretchable;
        private System.Windows.Forms.RadioButton rdoStrokeType;
        private System.Windows.Forms.RadioButton rboStrokeTypeZeroLen;
        private System.Windows.Forms.RadioButton rboStrokeTypeDot;
        private System.Windows.Forms.GroupBox groupBoxPointStyle;
        private igrUnitEdit ueYOffset;
        private System.Windows.Forms.Label labelYOffset;
        private System.Windows.Forms.ComboBox cboPointStyleOrientation;
        private System.Windows.Forms.Label labelOrientation;
        private igrUnitEdit ueXOffset;
        private System.Windows.Forms.Label labelXOffset;
        private igrUnitEdit uePointStyleAngle;
        private System.Windows.Forms.Label labelPtAngle;
        private System.Windows.Forms.TextBox txtPointStylePosition;
        private System.Windows.Forms.Label labelPtPosition;
        private System.Windows.Forms.ComboBox cboPointStyle;
        private System.Windows.Forms.Label labelPointName;
        private System.Windows.Forms.Button btnRemoveStroke;
        private System.Windows.Forms.Button btnAddStroke;
        private System.Windows.Forms.Label labelPreview;
        private System.Windows.Forms.PictureBox picPreview;
        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.Button CancelButton;
        private System.Windows.Forms.Button cmdHelp;
    }
}
