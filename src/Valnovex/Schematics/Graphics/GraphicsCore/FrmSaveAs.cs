/*
 * Modal dialog that collects an export target: a folder, a file format from the extension list
 * passed in, and whether all layers are shown. The constructor builds and localizes the controls
 * and starts the folder at the user's Personal folder. On Load the format list is filled and a
 * default is picked, either the type passed in or the application's configured extension. Picking
 * a PDF entry enables the PDF settings button. OK closes the dialog only once the folder exists,
 * then exposes FolderPath and SelectedExtension to the caller and writes the layer choice straight
 * into the application's SaveAsParams.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Valnovex.Schematics.Graphics.IGraphicsCore;
using Valnovex.Schematics.Graphics.Localization;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    internal class FrmSaveAs : Form
    {
        private IContainer components = null;
        private GroupBox groupBox1;
        private Button BrowseButton;
        private Button PdfSettingsButton;
        private ComboBox SaveAsTypeComboBox;
        private Label label2;
        private Label label1;
        private TextBox FilePathTextBox;
        private Button OkButton;
        private Button CancelButtonForSaveAs;
        private Button HelpButtonForSaveAs;
        private CheckBox SaveAllLayersCheckBox;
        /// <summary>
        /// Formats offered in the type list; only PopulateExtensionTypes reads them, at Load.
        /// </summary>
        private ISaveAsFileExtensions FileExtensions { get; set; }
        /// <summary>
        /// Set only when OK is pressed with an existing folder, so it stays null after Cancel.
        /// </summary>
        internal string FolderPath { get; private set; }
        /// <summary>
        /// Set on OK to the last dot of the chosen type text up to the closing bracket or the end.
        /// </summary>
        internal string SelectedExtension { get; private set; }
        /// <summary>
        /// When null, the default type falls back to the application's configured file extension.
        /// </summary>
        internal SaveAsFileExtensionType? DefaultFileExtensionType { get; set; }

        /// <summary>
        /// Initializer
        /// </summary>
        public FrmSaveAs(ActionParameterFileExtension actionParameterFileExtension)
        {
            // Checked before InitializeComponent, so a null argument fails before any controls are
            // created.
            if (actionParameterFileExtension == null)
            {
                throw new ArgumentNullException("actionParameterFileExtension");
            }

            InitializeComponent();
            // Localize reads the controls' Tag values, so it must run after InitializeComponent
            // has created them.
            Localize();

            FileExtensions = actionParameterFileExtension.FileExtensions;
            DefaultFileExtensionType = actionParameterFileExtension.DefaultFileExtensionType;
            FilePathTextBox.Text = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        }

        /// <summary>
        /// Handles Load event of the FrmSaveAs control.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">event arguments</param>
        private void SaveAs_Load(object sender, EventArgs e)
        {
            PopulateExtensionTypes();
        }

        /// <summary>
        /// Handles button click event
        /// </summary>
        /// <param name="sender">the sender.</param>
        /// <param name="e">event arguments</param>
        private void pdfsettings_Click(object sender, EventArgs e)
        {
            using (FrmPDFSettings pdfSettings = new FrmPDFSettings())
            {
                pdfSettings.ShowDialog();
            }
        }

        /// <summary>
        /// Okays the button_ click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void OkButton_Click(object sender, EventArgs e)
        {
            // An unknown folder keeps the dialog open: DialogResult is left unset, and the text is
            // focused and fully selected for retyping.
            if (System.IO.Directory.Exists(FilePathTextBox.Text))
            {
                this.FolderPath = this.FilePathTextBox.Text;
            }
            else
            {
                MessageBox.Show(GraphicsCoreResourceManager.GetString(ResourceConstants.FolderPathDoesNotExist), GraphicsCoreResourceManager.GetString(ResourceConstants.MessageBoxTitle), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.FilePathTextBox.Focus();
                this.FilePathTextBox.Select(0, FilePathTextBox.Text.Length);
                return;
            }

            string extensiomType = SaveAsTypeComboBox.Text;
            // For an item whose text ends in "(*.pdf)", LastIndexOf finds the dot and Substring
            // takes it up to the closing bracket, giving ".pdf".
            int dotIndex = extensiomType.LastIndexOf(".", StringComparison.Ordinal);
            if (dotIndex < 0)
            {
                this.SaveAsTypeComboBox.Focus();
                return;
            }

            int endIndex = extensiomType.IndexOf(")", dotIndex, StringComparison.Ordinal);
            if (endIndex < 0)
            {
                endIndex = extensiomType.Length;
            }

            this.SelectedExtension = extensiomType.Substring(dotIndex, endIndex - dotIndex);
            IApplication app = GraphicsSingleton.GetInstance().Application;
            // Written to the application-wide SaveAsParams only on OK, so Cancel leaves the
            // previous layer setting in place.
            app.SaveAsParams.DisplayAllLayers = this.SaveAllLayersCheckBox.Checked;

            // Setting DialogResult on a modal form closes it and makes ShowDialog return OK.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Cancels the button_ click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Browses the button_ click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void BrowseButton_Click(object sender, EventArgs e)
        {
            // The dialog is disposed in finally whether or not a folder was picked; cancelling
            // keeps the current path.
            FolderBrowserDialog folderBrowserDlg = new FolderBrowserDialog();
            try
            {
                if (folderBrowserDlg.ShowDialog() == DialogResult.OK)
                {
                    FilePathTextBox.Text = folderBrowserDlg.SelectedPath;
                }
            }
            finally
            {
                folderBrowserDlg.Dispose();
            }
        }

        /// <summary>
        /// Handles SelectedIndexChanged event of the SaveAsTypeComboBox control.
        /// </summary>
        /// <param name="sender">the sender.</param>
        /// <param name="e">event arguments</param>
        private void SaveAsTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Matches ".pdf" anywhere in the item text, ignoring case; every other format disables
            // the PDF settings button.
            if (SaveAsTypeComboBox.SelectedItem.ToString().ToLower().Contains("." + SaveAsFileExtensionType.pdf.ToString().ToLower()))
            {
                PdfSettingsButton.Enabled = true;
            }
            else
            {
                PdfSettingsButton.Enabled = false;
            }
        }

        private void HelpButtonForSaveAs_Click(object sender, EventArgs e)
        {
            ShowHelp();
        }

        /// <summary>
        /// KeyPreview is on, so F1 reaches the form even when a child control has focus.
        /// </summary>
        private void FrmSaveAs_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                ShowHelp();
            }
        }

        /// <summary>
        /// Populates the extension types.
        /// </summary>
        private void PopulateExtensionTypes()
        {
            // Items are rebuilt from FileExtensions as each entry's ToString text, which
            // OkButton_Click later parses for the extension.
            SaveAsTypeComboBox.Items.Clear();
            foreach (SaveAsFileExtension extension in FileExtensions)
            {
                SaveAsTypeComboBox.Items.Add(extension.ToString());
            }

            // Must follow filling the list, because the default is found by matching item text.
            // Setting Text on this DropDownList selects the item, which also updates the PDF
            // button.
            this.SetDefaultFileExtensionType();
        }

        /// <summary>
        /// Sets the default file extension type.
        /// </summary>
        private void SetDefaultFileExtensionType()
        {
            string defaultExtension = "";
            if (this.DefaultFileExtensionType == null)
            {
                IApplication app = GraphicsSingleton.GetInstance().Application;
                defaultExtension = app.ApplicationConfiguration.FileExtension;
            }
            else
            {
                defaultExtension = DefaultFileExtensionType.ToString();
            }

            // Substring match with no early exit: if several items contain the default text, the
            // last one is selected; if none does, nothing is selected.
            foreach (var item in SaveAsTypeComboBox.Items)
            {
                if (item.ToString().Contains(defaultExtension))
                {
                    SaveAsTypeComboBox.Text = item.ToString();
                }
            }
        }

        /// <summary>
        /// To show help.
        /// </summary>
        private static void ShowHelp()
        {
            Help.ShowTopic(HelpId.SaveAs);
        }

        /// <summary>
        /// Disposes
        /// </summary>
        /// <param name="disposing">states whether it has to dispose</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Localize this form.
        /// </summary>
        private void Localize()
        {
            // Each control's Tag holds a numeric resource id, so designer tags must stay integer
            // strings; controls with no Tag are not localized.
            groupBox1.Text = GraphicsCoreResourceManager.GetString(Convert.ToInt32(groupBox1.Tag));
            SaveAllLayersCheckBox.Text = GraphicsCoreResourceManager.GetString(Convert.ToInt32(SaveAllLayersCheckBox.Tag));
            BrowseButton.Text = GraphicsCoreResourceManager.GetString(Convert.ToInt32(BrowseButton.Tag));
            PdfSettingsButton.Text = GraphicsCoreResourceManager.GetString(Convert.ToInt32(PdfSettingsButton.Tag));
            label2.Text = GraphicsCoreResourceManager.GetString(Convert.ToInt32(label2.Tag));
            label1.Text = GraphicsCoreResourceManager.GetString(Convert.ToInt32(label1.Tag));
            OkButton.Text = GraphicsCoreResourceManager.GetString(Convert.ToInt32(OkButton.Tag));
            CancelButtonForSaveAs.Text = GraphicsCoreResourceManager.GetString(Convert.ToInt32(CancelButtonForSaveAs.Tag));
            HelpButtonForSaveAs.Text = GraphicsCoreResourceManager.GetString(Convert.ToInt32(HelpButtonForSaveAs.Tag));
            int fontSizeResult;
            // The size text is parsed as a whole number. A size such as 8.25 fails to parse and
            // leaves 0, so the title and fonts are applied; only a size that reads as exactly 1
            // skips them.
            int.TryParse(GraphicsCoreResourceManager.DefaultFont.Size.ToString(), out fontSizeResult);
            if (fontSizeResult != 1)
            {
                this.Text = GraphicsCoreResourceManager.GetString(Convert.ToInt32(this.Tag));
                this.groupBox1.Font = GraphicsCoreResourceManager.DefaultFont;
                this.SaveAllLayersCheckBox.Font = GraphicsCoreResourceManager.DefaultFont;
                this.BrowseButton.Font = GraphicsCoreResourceManager.DefaultFont;
                this.PdfSettingsButton.Font = GraphicsCoreResourceManager.DefaultFont;
                this.label2.Font = GraphicsCoreResourceManager.DefaultFont;
                this.label1.Font = GraphicsCoreResourceManager.DefaultFont;
                this.OkButton.Font = GraphicsCoreResourceManager.DefaultFont;
                this.CancelButtonForSaveAs.Font = GraphicsCoreResourceManager.DefaultFont;
                this.HelpButtonForSaveAs.Font = GraphicsCoreResourceManager.DefaultFont;
            }
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.SaveAllLayersCheckBox = new System.Windows.Forms.CheckBox();
            this.BrowseButton = new System.Windows.Forms.Button();
            this.PdfSettingsButton = new System.Windows.Forms.Button();
            this.SaveAsTypeComboBox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.FilePathTextBox = new System.Windows.Forms.TextBox();
            this.OkButton = new System.Windows.Forms.Button();
            this.CancelButtonForSaveAs = new System.Windows.Forms.Button();
            this.HelpButtonForSaveAs = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.SaveAllLayersCheckBox);
            this.groupBox1.Controls.Add(this.BrowseButton);
            this.groupBox1.Controls.Add(this.PdfSettingsButton);
            this.groupBox1.Controls.Add(this.SaveAsTypeComboBox);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.FilePathTextBox);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.groupBox1.Location = new System.Drawing.Point(12, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(461, 132);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Tag = "1218";
            this.groupBox1.Text = "Save options";
            // 
            // SaveAllLayersCheckBox
            // 
            this.SaveAllLayersCheckBox.AutoSize = true;
            this.SaveAllLayersCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.SaveAllLayersCheckBox.Location = new System.Drawing.Point(10, 106);
            this.SaveAllLayersCheckBox.Name = "SaveAllLayersCheckBox";
            this.SaveAllLayersCheckBox.Size = new System.Drawing.Size(96, 17);
            this.SaveAllLayersCheckBox.TabIndex = 7;
            this.SaveAllLayersCheckBox.Tag = "1216";
            this.SaveAllLayersCheckBox.Text = "Show all layers";
            this.SaveAllLayersCheckBox.UseVisualStyleBackColor = true;
            // 
            // BrowseButton
            // 
            this.BrowseButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.BrowseButton.Location = new System.Drawing.Point(375, 33);
            this.BrowseButton.Name = "BrowseButton";
            this.BrowseButton.Size = new System.Drawing.Size(80, 23);
            this.BrowseButton.TabIndex = 3;
            this.BrowseButton.Tag = "1212";
            this.BrowseButton.Text = "Browse...";
            this.BrowseButton.UseVisualStyleBackColor = true;
            this.BrowseButton.Click += new System.EventHandler(this.BrowseButton_Click);
            // 
            // PdfSettingsButton
            // 
            this.PdfSettingsButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.PdfSettingsButton.Location = new System.Drawing.Point(375, 77);
            this.PdfSettingsButton.Name = "PdfSettingsButton";
            this.PdfSettingsButton.Size = new System.Drawing.Size(80, 23);
            this.PdfSettingsButton.TabIndex = 6;
            this.PdfSettingsButton.Tag = "1215";
            this.PdfSettingsButton.Text = "PDF Settings";
            this.PdfSettingsButton.UseVisualStyleBackColor = true;
            this.PdfSettingsButton.Click += new System.EventHandler(this.pdfsettings_Click);
            // 
            // SaveAsTypeComboBox
            // 
            this.SaveAsTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SaveAsTypeComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SaveAsTypeComboBox.FormattingEnabled = true;
            this.SaveAsTypeComboBox.Location = new System.Drawing.Point(10, 79);
            this.SaveAsTypeComboBox.Name = "SaveAsTypeComboBox";
            this.SaveAsTypeComboBox.Size = new System.Drawing.Size(353, 21);
            this.SaveAsTypeComboBox.TabIndex = 5;
            this.SaveAsTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.SaveAsTypeComboBox_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label2.Location = new System.Drawing.Point(6, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 13);
            this.label2.TabIndex = 4;
            this.label2.Tag = "1217";
            this.label2.Text = "Save as type";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label1.Location = new System.Drawing.Point(6, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 13);
            this.label1.TabIndex = 1;
            this.label1.Tag = "1214";
            this.label1.Text = "Fie path";
            // 
            // FilePathTextBox
            // 
            this.FilePathTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FilePathTextBox.Location = new System.Drawing.Point(9, 35);
            this.FilePathTextBox.Name = "FilePathTextBox";
            this.FilePathTextBox.Size = new System.Drawing.Size(354, 20);
            this.FilePathTextBox.TabIndex = 2;
            // 
            // OkButton
            // 
            this.OkButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.OkButton.Location = new System.Drawing.Point(236, 144);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.TabIndex = 8;
            this.OkButton.Tag = "1203";
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // CancelButtonForSaveAs
            // 
            this.CancelButtonForSaveAs.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelButtonForSaveAs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.CancelButtonForSaveAs.Location = new System.Drawing.Point(317, 144);
            this.CancelButtonForSaveAs.Name = "CancelButtonForSaveAs";
            this.CancelButtonForSaveAs.Size = new System.Drawing.Size(75, 23);
            this.CancelButtonForSaveAs.TabIndex = 9;
            this.CancelButtonForSaveAs.Tag = "1201";
            this.CancelButtonForSaveAs.Text = "Cancel";
            this.CancelButtonForSaveAs.UseVisualStyleBackColor = true;
            this.CancelButtonForSaveAs.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // HelpButtonForSaveAs
            // 
            this.HelpButtonForSaveAs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.HelpButtonForSaveAs.Location = new System.Drawing.Point(398, 144);
            this.HelpButtonForSaveAs.Name = "HelpButtonForSaveAs";
            this.HelpButtonForSaveAs.Size = new System.Drawing.Size(75, 23);
            this.HelpButtonForSaveAs.TabIndex = 10;
            this.HelpButtonForSaveAs.Tag = "1202";
            this.HelpButtonForSaveAs.Text = "Help";
            this.HelpButtonForSaveAs.UseVisualStyleBackColor = true;
            this.HelpButtonForSaveAs.Click += new System.EventHandler(this.HelpButtonForSaveAs_Click);
            // 
            // FrmSaveAs
            // 
            this.AcceptButton = this.OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelButtonForSaveAs;
            this.ClientSize = new System.Drawing.Size(484, 175);
            this.Controls.Add(this.HelpButtonForSaveAs);
            this.Controls.Add(this.CancelButtonForSaveAs);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSaveAs";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "1213";
            this.Text = "Save As";
            this.Load += new System.EventHandler(this.SaveAs_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmSaveAs_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
