using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Valnovex.Schematics.Graphics.IGraphicsCore;
using PDFParamSettings = Valnovex.Schematics.Graphics.GraphicsCore.PDFParamSettings;
using GraphicsCoreResourceManager = Valnovex.Schematics.Graphics.Localization.GraphicsCoreResourceManager;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    internal class FrmPDFSettings : Form
    {
        #region Constants Definition

        internal const string _72DPI = "72 DPI";
        internal const string _150DPI = "150 DPI";
        internal const string _300DPI = "300 DPI";
        internal const string _600DPI = "600 DPI";
        internal const string _1200DPI = "1200 DPI";

        internal const string NO_COMPRESSION = "No Compression";
        internal const string GOOD_COMPRESSION = "Good quality, good compression";
        internal const string HIGH_COMPRESSION = "Low quality, high compression";
        internal const string LOW_COMPRESSION = "High quality, low compression";

        #endregion

        #region Constructor
        public FrmPDFSettings()
        {
            this.InitializeComponent();
            this.Localize();

            // Set default options
            Valnovex.Schematics.Graphics.GraphicsCore.PDFParamSettings.DefaultValues();
        }
        #endregion

        #region Methods
        #region Private Methods
        private void SetBookmark()
        {
            this.BookMarksCheckBox.Checked = Valnovex.Schematics.Graphics.GraphicsCore.PDFParamSettings.Bookmarks;
        }

        private PDFColorModeConstants GetColorMode()
        {
            if (this.ColorRadioButton.Checked)
                return PDFColorModeConstants.compress_PDF_Color;

            if (this.GrayScaleRadioButton.Checked)
                return PDFColorModeConstants.compress_PDF_Gray;

            return PDFColorModeConstants.compress_PDF_BlackWhite;
        }

        private PDFResolutionConstants GetResolution()
        {
            string strItem = ResolutionComboBox.SelectedItem.ToString();

            switch (strItem)
            {
                case _72DPI:
                    return PDFResolutionConstants.compress_PDF_72;

                case _150DPI:
                    return PDFResolutionConstants.compress_PDF_150;

                case _300DPI:
                    return PDFResolutionConstants.compress_PDF_300;

                case _600DPI:
                    return PDFResolutionConstants.compress_PDF_600;

                case _1200DPI:
                    return PDFResolutionConstants.compress_PDF_1200;
            }
            return PDFResolutionConstants.compress_PDF_150;
        }

        private string GetResolutionString()
        {
            switch (PDFParamSettings.Resolution)
            {
                case PDFResolutionConstants.compress_PDF_72:
                    return _72DPI;

                case PDFResolutionConstants.compress_PDF_150:
                    return _150DPI;

                case PDFResolutionConstants.compress_PDF_300:
                    return _300DPI;

                case PDFResolutionConstants.compress_PDF_600:
                    return _600DPI;

                case PDFResolutionConstants.compress_PDF_1200:
                    return _1200DPI;

                default:
                    return _150DPI;
            }
        }

        private PDFJpegCompressionConstants GetJpegCompression()
        {
            string strItem = CompressionComboBox.SelectedItem.ToString();

            switch (strItem)
            {
                case "No Compression":
                    return PDFJpegCompressionConstants.compress_PDF_No_Jpeg_Compression;

                case "Good quality, good compression":
                    return PDFJpegCompressionConstants.compress_PDF_Good_Quality_Jpeg;

                case "Low quality, high compression":
                    return PDFJpegCompressionConstants.compress_PDF_Medium_Quality_Jpeg;

                case "High quality, low compression":
                    return PDFJpegCompressionConstants.compress_PDF_High_Quality_Jpeg;
            }

            return PDFJpegCompressionConstants.compress_PDF_Medium_Quality_Jpeg;
        }

        private string GetJpegCompressionString()
        {
            switch (PDFParamSettings.JpegCompression)
            {
                case PDFJpegCompressionConstants.compress_PDF_No_Jpeg_Compression:
                    return NO_COMPRESSION;

                case PDFJpegCompressionConstants.compress_PDF_Medium_Quality_Jpeg:
                    return HIGH_COMPRESSION;

                case PDFJpegCompressionConstants.compress_PDF_Good_Quality_Jpeg:
                    return GOOD_COMPRESSION;

                case PDFJpegCompressionConstants.compress_PDF_High_Quality_Jpeg:
                    return LOW_COMPRESSION;

                default:
                    return HIGH_COMPRESSION;
            }
        }

        private void PopulateResolutionList()
        {
            ResolutionComboBox.Items.Clear();
            string[] listTemp = { _72DPI, _150DPI, _300DPI, _600DPI, _1200DPI };

            foreach (string str in listTemp)
            {
                ResolutionComboBox.Items.Add(str);
            }

            ResolutionComboBox.Text = GetResolutionString();
        }

        private void PopulateJpegCompressionList()
        {
            this.CompressionComboBox.Items.Clear();

            string[] listTemp = { NO_COMPRESSION, HIGH_COMPRESSION, GOOD_COMPRESSION, LOW_COMPRESSION };

            foreach (string str in listTemp)
            {
                this.CompressionComboBox.Items.Add(str);
            }

            this.CompressionComboBox.Text = GetJpegCompressionString();
        }

        private void PopulateColorMode()
        {
            switch (PDFParamSettings.ColorMode)
            {
                case PDFColorModeConstants.compress_PDF_Color:
                    this.ColorRadioButton.Checked = true;
                    break;

                case PDFColorModeConstants.compress_PDF_Gray:
                    this.GrayScaleRadioButton.Checked = true;
                    break;

                case PDFColorModeConstants.compress_PDF_BlackWhite:
                    this.PureBlackAndWhiteRadioButton.Checked = true;
                    break;

                default:
                    this.ColorRadioButton.Checked = true;
                    break;
            }
        }

        private static void ShowHelp()
        {
            Help.ShowTopic(HelpId.PDFSettings);
        }
        #endregion
        #endregion

        #region Events
        #region Form Events
        private void FrmPDFSettings_Load(object sender, System.EventArgs e)
        {
            //resolution
            this.PopulateResolutionList();

            //Jpeg compression
            this.PopulateJpegCompressionList();

            this.PopulateColorMode();

            //Bookmarks
            this.SetBookmark();
        }

        #region Control Events
        private void OKButton_Click(object sender, System.EventArgs e)
        {
            PDFParamSettings.Bookmarks = this.BookMarksCheckBox.Checked;
            PDFParamSettings.ColorMode = this.GetColorMode();
            PDFParamSettings.Resolution = this.GetResolution();
            PDFParamSettings.JpegCompression = this.GetJpegCompression();
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void CancelButton_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void HelpButton_Click(object sender, System.EventArgs e)
        {
            ShowHelp();
        }

        private void FrmPDFSettings_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                ShowHelp();
            }
        }
        #endregion
        #endregion
        #endregion
        #region Localization
        private void Localize()
        {
            //Labels and others...
            label1.Text = GraphicsCoreResourceManager.GetString(Convert.ToInt32(label1.Tag));
            ColorGroupBox.Text = GraphicsCoreResourceManager.GetString(Convert.ToInt32(ColorGroupBox.Tag));
            PureBlackAndWhiteRadioButton.Text = GraphicsCoreResourceManager.GetString(Convert.ToInt32(PureBlackAndWhiteRadioButton.Tag));
            GrayScaleRadioButton.Text = GraphicsCoreResourceManager.GetString(Convert.ToInt32(GrayScaleRadioButton.Tag));
            ColorRadioButton.Text = GraphicsCoreResourceManager.GetString(Convert.ToInt32(ColorRadioButton.Tag));

            // compression options
            label2.Text = GraphicsCoreResourceManager.GetString(Convert.ToInt32(label2.Tag));              
            BookMarksCheckBox.Text = GraphicsCoreResourceManager.GetString(Convert.ToInt32(BookMarksCheckBox.Tag));

            // Default buttons
            OKButton.Text = GraphicsCoreResourceManager.GetString(Convert.ToInt32(OKButton.Tag));
            this.CancelButtonForPDFSettings.Text = GraphicsCoreResourceManager.GetString(Convert.ToInt32(this.CancelButtonForPDFSettings.Tag));
            this.HelpButtonForPDFSettings.Text = GraphicsCoreResourceManager.GetString(Convert.ToInt32(this.HelpButtonForPDFSettings.Tag));

            //Form
            this.Text = GraphicsCoreResourceManager.GetString(Convert.ToInt32(this.Tag));

            // Fonts
            int fontSize;
            int.TryParse(GraphicsCoreResourceManager.DefaultFont.Size.ToString(), out fontSize);
            if (fontSize != 1)
            {
                label1.Font = GraphicsCoreResourceManager.DefaultFont;
                ColorGroupBox.Font = GraphicsCoreResourceManager.DefaultFont;
                PureBlackAndWhiteRadioButton.Font = GraphicsCoreResourceManager.DefaultFont;
                GrayScaleRadioButton.Font = GraphicsCoreResourceManager.DefaultFont;
                ColorRadioButton.Font = GraphicsCoreResourceManager.DefaultFont;
                label2.Font = GraphicsCoreResourceManager.DefaultFont;
                BookMarksCheckBox.Font = GraphicsCoreResourceManager.DefaultFont;
                OKButton.Font = GraphicsCoreResourceManager.DefaultFont;
                CancelButtonForPDFSettings.Font = GraphicsCoreResourceManager.DefaultFont;
                HelpButtonForPDFSettings.Font = GraphicsCoreResourceManager.DefaultFont;
            }
        }
        #endregion

        #region Generated Code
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
            this.label1 = new System.Windows.Forms.Label();
            this.ResolutionComboBox = new System.Windows.Forms.ComboBox();
            this.ColorGroupBox = new System.Windows.Forms.GroupBox();
            this.PureBlackAndWhiteRadioButton = new System.Windows.Forms.RadioButton();
            this.GrayScaleRadioButton = new System.Windows.Forms.RadioButton();
            this.ColorRadioButton = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.CompressionComboBox = new System.Windows.Forms.ComboBox();
            this.BookMarksCheckBox = new System.Windows.Forms.CheckBox();
            this.OKButton = new System.Windows.Forms.Button();
            this.CancelButtonForPDFSettings = new System.Windows.Forms.Button();
            this.HelpButtonForPDFSettings = new System.Windows.Forms.Button();
            this.ColorGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label1.Location = new System.Drawing.Point(22, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 13);
            this.label1.TabIndex = 0;
            this.label1.Tag = "1210";
            this.label1.Text = "Resolution";
            // 
            // ResolutionComboBox
            // 
            this.ResolutionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ResolutionComboBox.Location = new System.Drawing.Point(23, 26);
            this.ResolutionComboBox.Name = "ResolutionComboBox";
            this.ResolutionComboBox.Size = new System.Drawing.Size(237, 21);
            this.ResolutionComboBox.TabIndex = 1;
            // 
            // ColorGroupBox
            // 
            this.ColorGroupBox.Controls.Add(this.PureBlackAndWhiteRadioButton);
            this.ColorGroupBox.Controls.Add(this.GrayScaleRadioButton);
            this.ColorGroupBox.Controls.Add(this.ColorRadioButton);
            this.ColorGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ColorGroupBox.Location = new System.Drawing.Point(23, 62);
            this.ColorGroupBox.Name = "ColorGroupBox";
            this.ColorGroupBox.Size = new System.Drawing.Size(238, 95);
            this.ColorGroupBox.TabIndex = 2;
            this.ColorGroupBox.TabStop = false;
            this.ColorGroupBox.Tag = "1205";
            this.ColorGroupBox.Text = "Color options";
            // 
            // PureBlackAndWhiteRadioButton
            // 
            this.PureBlackAndWhiteRadioButton.AutoSize = true;
            this.PureBlackAndWhiteRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.PureBlackAndWhiteRadioButton.Location = new System.Drawing.Point(7, 68);
            this.PureBlackAndWhiteRadioButton.Name = "PureBlackAndWhiteRadioButton";
            this.PureBlackAndWhiteRadioButton.Size = new System.Drawing.Size(125, 17);
            this.PureBlackAndWhiteRadioButton.TabIndex = 4;
            this.PureBlackAndWhiteRadioButton.TabStop = true;
            this.PureBlackAndWhiteRadioButton.Tag = "1209";
            this.PureBlackAndWhiteRadioButton.Text = "Pure black and white";
            this.PureBlackAndWhiteRadioButton.UseVisualStyleBackColor = true;
            // 
            // GrayScaleRadioButton
            // 
            this.GrayScaleRadioButton.AutoSize = true;
            this.GrayScaleRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.GrayScaleRadioButton.Location = new System.Drawing.Point(7, 44);
            this.GrayScaleRadioButton.Name = "GrayScaleRadioButton";
            this.GrayScaleRadioButton.Size = new System.Drawing.Size(72, 17);
            this.GrayScaleRadioButton.TabIndex = 3;
            this.GrayScaleRadioButton.TabStop = true;
            this.GrayScaleRadioButton.Tag = "1207";
            this.GrayScaleRadioButton.Text = "Grayscale";
            this.GrayScaleRadioButton.UseVisualStyleBackColor = true;
            // 
            // ColorRadioButton
            // 
            this.ColorRadioButton.AutoSize = true;
            this.ColorRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ColorRadioButton.Location = new System.Drawing.Point(6, 19);
            this.ColorRadioButton.Name = "ColorRadioButton";
            this.ColorRadioButton.Size = new System.Drawing.Size(49, 17);
            this.ColorRadioButton.TabIndex = 2;
            this.ColorRadioButton.TabStop = true;
            this.ColorRadioButton.Tag = "1204";
            this.ColorRadioButton.Text = "Color";
            this.ColorRadioButton.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label2.Location = new System.Drawing.Point(22, 164);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 13);
            this.label2.TabIndex = 5;
            this.label2.Tag = "1208";
            this.label2.Text = "JPEG compression";
            // 
            // CompressionComboBox
            // 
            this.CompressionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CompressionComboBox.Location = new System.Drawing.Point(23, 180);
            this.CompressionComboBox.Name = "CompressionComboBox";
            this.CompressionComboBox.Size = new System.Drawing.Size(238, 21);
            this.CompressionComboBox.TabIndex = 6;
            // 
            // BookMarksCheckBox
            // 
            this.BookMarksCheckBox.AutoSize = true;
            this.BookMarksCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.BookMarksCheckBox.Location = new System.Drawing.Point(23, 220);
            this.BookMarksCheckBox.Name = "BookMarksCheckBox";
            this.BookMarksCheckBox.Size = new System.Drawing.Size(112, 17);
            this.BookMarksCheckBox.TabIndex = 7;
            this.BookMarksCheckBox.Tag = "1206";
            this.BookMarksCheckBox.Text = "Create bookmarks";
            this.BookMarksCheckBox.UseVisualStyleBackColor = true;
            // 
            // OKButton
            // 
            this.OKButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.OKButton.Location = new System.Drawing.Point(23, 258);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 8;
            this.OKButton.Tag = "1203";
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // CancelButtonForPDFSettings
            // 
            this.CancelButtonForPDFSettings.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelButtonForPDFSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.CancelButtonForPDFSettings.Location = new System.Drawing.Point(104, 258);
            this.CancelButtonForPDFSettings.Name = "CancelButtonForPDFSettings";
            this.CancelButtonForPDFSettings.Size = new System.Drawing.Size(75, 23);
            this.CancelButtonForPDFSettings.TabIndex = 9;
            this.CancelButtonForPDFSettings.Tag = "1201";
            this.CancelButtonForPDFSettings.Text = "Cancel";
            this.CancelButtonForPDFSettings.UseVisualStyleBackColor = true;
            this.CancelButtonForPDFSettings.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // HelpButtonForPDFSettings
            // 
            this.HelpButtonForPDFSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.HelpButtonForPDFSettings.Location = new System.Drawing.Point(185, 258);
            this.HelpButtonForPDFSettings.Name = "HelpButtonForPDFSettings";
            this.HelpButtonForPDFSettings.Size = new System.Drawing.Size(75, 23);
            this.HelpButtonForPDFSettings.TabIndex = 10;
            this.HelpButtonForPDFSettings.Tag = "1202";
            this.HelpButtonForPDFSettings.Text = "Help";
            this.HelpButtonForPDFSettings.UseVisualStyleBackColor = true;
            this.HelpButtonForPDFSettings.Click += new System.EventHandler(this.HelpButton_Click);
            // 
            // FrmPDFSettings
            // 
            this.AcceptButton = this.OKButton;
            this.CancelButton = this.CancelButtonForPDFSettings;
            this.ClientSize = new System.Drawing.Size(276, 294);
            this.Controls.Add(this.HelpButtonForPDFSettings);
            this.Controls.Add(this.CancelButtonForPDFSettings);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.BookMarksCheckBox);
            this.Controls.Add(this.CompressionComboBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ColorGroupBox);
            this.Controls.Add(this.ResolutionComboBox);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPDFSettings";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "1211";
            this.Text = "PDF Settings";
            this.Load += new System.EventHandler(this.FrmPDFSettings_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmPDFSettings_KeyDown);
            this.ColorGroupBox.ResumeLayout(false);
            this.ColorGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion

        #region Fields
        private IContainer components;
        private Label label1;
        private ComboBox ResolutionComboBox;
        private GroupBox ColorGroupBox;
        private RadioButton PureBlackAndWhiteRadioButton;
        private RadioButton GrayScaleRadioButton;
        private RadioButton ColorRadioButton;
        private Label label2;
        private ComboBox CompressionComboBox;
        private CheckBox BookMarksCheckBox;
        private Button OKButton;
        private Button CancelButtonForPDFSettings;
        private Button HelpButtonForPDFSettings;
        #endregion
    }
}
