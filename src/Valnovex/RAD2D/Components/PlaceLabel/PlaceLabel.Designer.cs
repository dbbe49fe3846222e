namespace Valnovex.RAD2D.Components.PlaceLabel
{
partial class PlaceLabel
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

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlaceLabel));
            this.cboLabelSet = new System.Windows.Forms.ComboBox();
            this.cboField = new System.Windows.Forms.ComboBox();
            this.cboFunction = new System.Windows.Forms.ComboBox();
            this.txtFuncOperator = new System.Windows.Forms.TextBox();
            this.txtArgument = new System.Windows.Forms.TextBox();
            this.txtAlt = new System.Windows.Forms.TextBox();
            this.cboTxtStyle = new System.Windows.Forms.ComboBox();
            this.cboFonts = new System.Windows.Forms.ComboBox();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.ImageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.igrDisplayLabelNames = new Valnovex.RAD2D.MacroControls.JControls.igRButton();
            this.igrStyleBarToggle = new Valnovex.RAD2D.MacroControls.JControls.igRButton();
            this.igrColorPickerBtn1 = new Valnovex.RAD2D.MacroControls.JControls.igrColorPickerBtn();
            this.cboTxtSize = new Valnovex.RAD2D.MacroControls.JControls.igrUnitComboBox();
            this.igrBoldToggle = new Valnovex.RAD2D.MacroControls.JControls.igRButton();
            this.igrItalicToggle = new Valnovex.RAD2D.MacroControls.JControls.igRButton();
            this.igrUnderlineToggle = new Valnovex.RAD2D.MacroControls.JControls.igRButton();
            this.igrUnitTxtWidth = new Valnovex.RAD2D.MacroControls.JControls.igrUnitEdit();
            this.igrUnitTxtHeight = new Valnovex.RAD2D.MacroControls.JControls.igrUnitEdit();
            this.igrBtnParaAlign = new Valnovex.RAD2D.MacroControls.JControls.igrButtonGalleryBtn();
            this.igrBtnBorder = new Valnovex.RAD2D.MacroControls.JControls.igrButtonGalleryBtn();
            this.txtFirstTab = new System.Windows.Forms.TextBox();
            this.txtLastTab = new System.Windows.Forms.TextBox();
            this.igrDisplayLabelNames.BeginInit();
            this.igrStyleBarToggle.BeginInit();
            this.igrColorPickerBtn1.BeginInit();
            this.cboTxtSize.BeginInit();
            this.igrBoldToggle.BeginInit();
            this.igrItalicToggle.BeginInit();
            this.igrUnderlineToggle.BeginInit();
            this.igrUnitTxtWidth.BeginInit();
            this.igrUnitTxtHeight.BeginInit();
            this.igrBtnParaAlign.BeginInit();
            this.igrBtnBorder.BeginInit();
            this.SuspendLayout();
            // 
            // cboLabelSet
            // 
            this.cboLabelSet.FormattingEnabled = true;
            this.cboLabelSet.Location = new System.Drawing.Point(0, 0);
            this.cboLabelSet.Name = "cboLabelSet";
            this.cboLabelSet.Size = new System.Drawing.Size(243, 24);
            this.cboLabelSet.TabIndex = 0;
            this.cboLabelSet.SelectedIndexChanged += new System.EventHandler(this.cboLabelSet_SelectedIndexChanged);
            this.cboLabelSet.Click += new System.EventHandler(this.cboLabelSet_Click);
            // 
            // cboField
            // 
            this.cboField.FormattingEnabled = true;
            this.cboField.Location = new System.Drawing.Point(249, 1);
            this.cboField.Name = "cboField";
            this.cboField.Size = new System.Drawing.Size(287, 24);
            this.cboField.TabIndex = 1;
            this.cboField.SelectedIndexChanged += new System.EventHandler(this.cboField_SelectedIndexChanged);
            this.cboField.Click += new System.EventHandler(this.cboField_Click);
            // 
            // cboFunction
            // 
            this.cboFunction.FormattingEnabled = true;
            this.cboFunction.Location = new System.Drawing.Point(542, 0);
            this.cboFunction.Name = "cboFunction";
            this.cboFunction.Size = new System.Drawing.Size(121, 24);
            this.cboFunction.TabIndex = 2;
            this.cboFunction.SelectedIndexChanged += new System.EventHandler(this.cboFunction_SelectedIndexChanged);
            this.cboFunction.Click += new System.EventHandler(this.cboFunction_Click);
            // 
            // txtFuncOperator
            // 
            this.txtFuncOperator.Location = new System.Drawing.Point(669, 0);
            this.txtFuncOperator.Name = "txtFuncOperator";
            this.txtFuncOperator.Size = new System.Drawing.Size(38, 22);
            this.txtFuncOperator.TabIndex = 3;
            // 
            // txtArgument
            // 
            this.txtArgument.Location = new System.Drawing.Point(713, 0);
            this.txtArgument.Name = "txtArgument";
            this.txtArgument.Size = new System.Drawing.Size(78, 22);
            this.txtArgument.TabIndex = 4;
            // 
            // txtAlt
            // 
            this.txtAlt.Location = new System.Drawing.Point(797, 0);
            this.txtAlt.Name = "txtAlt";
            this.txtAlt.Size = new System.Drawing.Size(205, 22);
            this.txtAlt.TabIndex = 5;
            // 
            // cboTxtStyle
            // 
            this.cboTxtStyle.FormattingEnabled = true;
            this.cboTxtStyle.Location = new System.Drawing.Point(0, 31);
            this.cboTxtStyle.Name = "cboTxtStyle";
            this.cboTxtStyle.Size = new System.Drawing.Size(133, 24);
            this.cboTxtStyle.TabIndex = 6;
            this.cboTxtStyle.SelectedIndexChanged += new System.EventHandler(this.cboTxtStyle_SelectedIndexChanged);
            // 
            // cboFonts
            // 
            this.cboFonts.FormattingEnabled = true;
            this.cboFonts.Location = new System.Drawing.Point(139, 30);
            this.cboFonts.Name = "cboFonts";
            this.cboFonts.Size = new System.Drawing.Size(181, 24);
            this.cboFonts.TabIndex = 7;
            this.cboFonts.SelectedIndexChanged += new System.EventHandler(this.cboFonts_SelectedIndexChanged);
            this.cboFonts.Click += new System.EventHandler(this.cboFonts_Click);
            // 
            // ImageList1
            // 
            this.ImageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageList1.ImageStream")));
            this.ImageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.ImageList1.Images.SetKeyName(0, "JUSCL_SC.bmp");
            this.ImageList1.Images.SetKeyName(1, "JUSCM_SC.bmp");
            this.ImageList1.Images.SetKeyName(2, "JUSCR_SC.bmp");
            this.ImageList1.Images.SetKeyName(3, "NOBRD_SC.BMP");
            this.ImageList1.Images.SetKeyName(4, "BORDR_SC.bmp");
            this.ImageList1.Images.SetKeyName(5, "SHADO_SC.BMP");
            // 
            // igrDisplayLabelNames
            // 
            this.igrDisplayLabelNames.Enabled = true;
            this.igrDisplayLabelNames.Location = new System.Drawing.Point(1021, 3);
            this.igrDisplayLabelNames.Name = "igrDisplayLabelNames";
            this.igrDisplayLabelNames.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("igrDisplayLabelNames.OcxState")));
            this.igrDisplayLabelNames.Size = new System.Drawing.Size(50, 25);
            this.igrDisplayLabelNames.TabIndex = 8;
            this.igrDisplayLabelNames.TabStop = false;
            this.igrDisplayLabelNames.ClickEvent += new System.EventHandler(this.igrDisplayLabelNames_ClickEvent);
            // 
            // igrStyleBarToggle
            // 
            this.igrStyleBarToggle.Enabled = true;
            this.igrStyleBarToggle.Location = new System.Drawing.Point(1060, 3);
            this.igrStyleBarToggle.Name = "igrStyleBarToggle";
            this.igrStyleBarToggle.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("igrStyleBarToggle.OcxState")));
            this.igrStyleBarToggle.Size = new System.Drawing.Size(50, 25);
            this.igrStyleBarToggle.TabIndex = 9;
            this.igrStyleBarToggle.ClickEvent += new System.EventHandler(this.igrStyleBarToggle_ClickEvent);
            // 
            // igrColorPickerBtn1
            // 
            this.igrColorPickerBtn1.Enabled = true;
            this.igrColorPickerBtn1.Location = new System.Drawing.Point(490, 28);
            this.igrColorPickerBtn1.Name = "igrColorPickerBtn1";
            this.igrColorPickerBtn1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("igrColorPickerBtn1.OcxState")));
            this.igrColorPickerBtn1.Size = new System.Drawing.Size(25, 25);
            this.igrColorPickerBtn1.TabIndex = 10;
            this.igrColorPickerBtn1.TabStop = false;
            this.igrColorPickerBtn1.ColorChanged += new Valnovex.RAD2D.MacroControls.JControls._AlraraColorPickerBtnEvents_ColorChangedEventHandler(this.igrColorPickerBtn1_ColorChanged);
            // 
            // cboTxtSize
            // 
            this.cboTxtSize.Location = new System.Drawing.Point(326, 30);
            this.cboTxtSize.Name = "cboTxtSize";
            this.cboTxtSize.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("cboTxtSize.OcxState")));
            this.cboTxtSize.Size = new System.Drawing.Size(151, 24);
            this.cboTxtSize.TabIndex = 11;
            this.cboTxtSize.ValueChanged += new Valnovex.RAD2D.MacroControls.JControls._AlraraUnitComboBoxEvents_ValueChangedEventHandler(this.cboTxtSize_ValueChanged);
            this.cboTxtSize.Enter += new System.EventHandler(this.cboTxtSize_Enter);
            // 
            // igrBoldToggle
            // 
            this.igrBoldToggle.Enabled = true;
            this.igrBoldToggle.Location = new System.Drawing.Point(530, 28);
            this.igrBoldToggle.Name = "igrBoldToggle";
            this.igrBoldToggle.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("igrBoldToggle.OcxState")));
            this.igrBoldToggle.Size = new System.Drawing.Size(50, 25);
            this.igrBoldToggle.TabIndex = 12;
            this.igrBoldToggle.TabStop = false;
            this.igrBoldToggle.ClickEvent += new System.EventHandler(this.igrBoldToggle_ClickEvent);
            // 
            // igrItalicToggle
            // 
            this.igrItalicToggle.Enabled = true;
            this.igrItalicToggle.Location = new System.Drawing.Point(571, 28);
            this.igrItalicToggle.Name = "igrItalicToggle";
            this.igrItalicToggle.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("igrItalicToggle.OcxState")));
            this.igrItalicToggle.Size = new System.Drawing.Size(50, 25);
            this.igrItalicToggle.TabIndex = 13;
            this.igrItalicToggle.TabStop = false;
            this.igrItalicToggle.ClickEvent += new System.EventHandler(this.igrItalicToggle_ClickEvent);
            // 
            // igrUnderlineToggle
            // 
            this.igrUnderlineToggle.Enabled = true;
            this.igrUnderlineToggle.Location = new System.Drawing.Point(609, 28);
            this.igrUnderlineToggle.Name = "igrUnderlineToggle";
            this.igrUnderlineToggle.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("igrUnderlineToggle.OcxState")));
            this.igrUnderlineToggle.Size = new System.Drawing.Size(50, 25);
            this.igrUnderlineToggle.TabIndex = 14;
            this.igrUnderlineToggle.TabStop = false;
            this.igrUnderlineToggle.ClickEvent += new System.EventHandler(this.igrUnderlineToggle_ClickEvent);
            // 
            // igrUnitTxtWidth
            // 
            this.igrUnitTxtWidth.Enabled = true;
            this.igrUnitTxtWidth.Location = new System.Drawing.Point(753, 29);
            this.igrUnitTxtWidth.Name = "igrUnitTxtWidth";
            this.igrUnitTxtWidth.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("igrUnitTxtWidth.OcxState")));
            this.igrUnitTxtWidth.Size = new System.Drawing.Size(122, 25);
            this.igrUnitTxtWidth.TabIndex = 15;
            this.igrUnitTxtWidth.ValueChanged += new Valnovex.RAD2D.MacroControls.JControls._AlraraUnitEditEvents_ValueChangedEventHandler(this.igrUnitTxtWidth_ValueChanged);
            // 
            // igrUnitTxtHeight
            // 
            this.igrUnitTxtHeight.Enabled = true;
            this.igrUnitTxtHeight.Location = new System.Drawing.Point(879, 29);
            this.igrUnitTxtHeight.Name = "igrUnitTxtHeight";
            this.igrUnitTxtHeight.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("igrUnitTxtHeight.OcxState")));
            this.igrUnitTxtHeight.Size = new System.Drawing.Size(123, 25);
            this.igrUnitTxtHeight.TabIndex = 16;
            this.igrUnitTxtHeight.ValueChanged += new Valnovex.RAD2D.MacroControls.JControls._AlraraUnitEditEvents_ValueChangedEventHandler(this.igrUnitTxtHeight_ValueChanged);
            // 
            // igrBtnParaAlign
            // 
            this.igrBtnParaAlign.Enabled = true;
            this.igrBtnParaAlign.Location = new System.Drawing.Point(666, 29);
            this.igrBtnParaAlign.Name = "igrBtnParaAlign";
            this.igrBtnParaAlign.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("igrBtnParaAlign.OcxState")));
            this.igrBtnParaAlign.Size = new System.Drawing.Size(40, 25);
            this.igrBtnParaAlign.TabIndex = 17;
            this.igrBtnParaAlign.ButtonChanged += new Valnovex.RAD2D.MacroControls.JControls._AlraraButtonGalleryBtnEvents_ButtonChangedEventHandler(this.igrBtnParaAlign_ButtonChanged);
            // 
            // igrBtnBorder
            // 
            this.igrBtnBorder.Enabled = true;
            this.igrBtnBorder.Location = new System.Drawing.Point(706, 29);
            this.igrBtnBorder.Name = "igrBtnBorder";
            this.igrBtnBorder.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("igrBtnBorder.OcxState")));
            this.igrBtnBorder.Size = new System.Drawing.Size(40, 25);
            this.igrBtnBorder.TabIndex = 18;
            this.igrBtnBorder.ButtonChanged += new Valnovex.RAD2D.MacroControls.JControls._AlraraButtonGalleryBtnEvents_ButtonChangedEventHandler(this.igrBtnBorder_ButtonChanged);
            // 
            // txtFirstTab
            // 
            this.txtFirstTab.Location = new System.Drawing.Point(828, 0);
            this.txtFirstTab.Name = "txtFirstTab";
            this.txtFirstTab.Size = new System.Drawing.Size(10, 22);
            this.txtFirstTab.TabIndex = 19;
            // 
            // txtLastTab
            // 
            this.txtLastTab.Location = new System.Drawing.Point(844, 0);
            this.txtLastTab.Name = "txtLastTab";
            this.txtLastTab.Size = new System.Drawing.Size(10, 22);
            this.txtLastTab.TabIndex = 20;
            // 
            // PlaceLabel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtAlt);
            this.Controls.Add(this.igrBtnBorder);
            this.Controls.Add(this.igrBtnParaAlign);
            this.Controls.Add(this.igrUnitTxtHeight);
            this.Controls.Add(this.igrUnitTxtWidth);
            this.Controls.Add(this.igrUnderlineToggle);
            this.Controls.Add(this.igrItalicToggle);
            this.Controls.Add(this.igrBoldToggle);
            this.Controls.Add(this.cboTxtSize);
            this.Controls.Add(this.igrColorPickerBtn1);
            this.Controls.Add(this.igrStyleBarToggle);
            this.Controls.Add(this.igrDisplayLabelNames);
            this.Controls.Add(this.cboFonts);
            this.Controls.Add(this.cboTxtStyle);
            this.Controls.Add(this.txtArgument);
            this.Controls.Add(this.txtFuncOperator);
            this.Controls.Add(this.cboFunction);
            this.Controls.Add(this.cboField);
            this.Controls.Add(this.cboLabelSet);
            this.Controls.Add(this.txtLastTab);
            this.Controls.Add(this.txtFirstTab);
            this.Name = "PlaceLabel";
            this.Size = new System.Drawing.Size(1099, 58);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.PlaceLabel_KeyUp);
            this.igrDisplayLabelNames.EndInit();
            this.igrStyleBarToggle.EndInit();
            this.igrColorPickerBtn1.EndInit();
            this.cboTxtSize.EndInit();
            this.igrBoldToggle.EndInit();
            this.igrItalicToggle.EndInit();
            this.igrUnderlineToggle.EndInit();
            this.igrUnitTxtWidth.EndInit();
            this.igrUnitTxtHeight.EndInit();
            this.igrBtnParaAlign.EndInit();
            this.igrBtnBorder.EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

    }
    #endregion     //End of Component Designer generated code

    #region Private members
    //Labels
    private System.Windows.Forms.ComboBox cboLabelSet;
    private System.Windows.Forms.ComboBox cboField;
    private System.Windows.Forms.ComboBox cboFunction;
    private System.Windows.Forms.TextBox txtFuncOperator;
    private System.Windows.Forms.TextBox txtArgument;
    private System.Windows.Forms.TextBox txtAlt;

    //Fields
    private System.Windows.Forms.ComboBox cboTxtStyle;
    private System.Windows.Forms.ComboBox cboFonts;
    private System.Windows.Forms.FontDialog fontDialog1;
    private System.Windows.Forms.ImageList ImageList1;
    private System.Windows.Forms.ToolTip toolTip1;
    private Valnovex.RAD2D.MacroControls.JControls.igRButton igrDisplayLabelNames;
    private Valnovex.RAD2D.MacroControls.JControls.igRButton igrStyleBarToggle;
    private Valnovex.RAD2D.MacroControls.JControls.igrColorPickerBtn igrColorPickerBtn1;
    private Valnovex.RAD2D.MacroControls.JControls.igrUnitComboBox cboTxtSize;
    private Valnovex.RAD2D.MacroControls.JControls.igRButton igrBoldToggle;
    private Valnovex.RAD2D.MacroControls.JControls.igRButton igrItalicToggle;
    private Valnovex.RAD2D.MacroControls.JControls.igRButton igrUnderlineToggle;
    private Valnovex.RAD2D.MacroControls.JControls.igrUnitEdit igrUnitTxtWidth;
    private Valnovex.RAD2D.MacroControls.JControls.igrUnitEdit igrUnitTxtHeight;
    private Valnovex.RAD2D.MacroControls.JControls.igrButtonGalleryBtn igrBtnParaAlign;
    private Valnovex.RAD2D.MacroControls.JControls.igrButtonGalleryBtn igrBtnBorder;

    private System.Windows.Forms.TextBox txtFirstTab;       //For error handling during focus change, moving from the last tab to the first tab
    private System.Windows.Forms.TextBox txtLastTab;        //Enables focus to stay on form when the last tab is the selected one

    #endregion     //End of Private members region
}
}
