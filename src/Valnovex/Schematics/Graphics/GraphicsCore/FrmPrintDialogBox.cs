/*
 * Modal print dialog of the print action (ActionParameterPrintUI): it shows the application's
 * print parameters (printer, copies, and the job options) and writes them back and saves them on
 * OK. In single mode it prints one document: that document's print parameters are loaded first,
 * and its engine printer's properties and settings dialogs are offered. Batch mode prints several
 * documents with the shared parameters and offers no per-document dialogs. Help (or F1) opens the
 * print topic.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    /// <summary>
    /// Every field shown comes from the application's shared PrintParams and is written back only
    /// by OK; Cancel closes with DialogResult.Cancel and writes nothing.
    /// </summary>
    internal class FrmPrintDialogBox : Form
    {
        internal enum PrintMode
        {
            Single,
            Batch
        }

        private readonly PrintMode _printMode;
        private readonly IDocument _document;
        private readonly IPrintParams _printParams;
        private ComboBox PrinterComboBox;
        private NumericUpDown CopiesNumericUpDown;
        private CheckBox CollateCheckBox;
        private CheckBox BestFitCheckBox;
        private CheckBox CenteredCheckBox;
        private CheckBox PureBlackAndWhiteCheckBox;
        private CheckBox DisplayAllLayersCheckBox;
        private Button PropertiesButton;
        private Button SettingsButton;
        private Button OkButton;
        private Button CancelButtonForPrint;
        private Button HelpButtonForPrint;

        public FrmPrintDialogBox(PrintMode printMode, IDocument document)
        {
            _printMode = printMode;
            _document = document;
            // Read once at construction; after either per-document dialog reports true,
            // ShowPrintParams reads this object again.
            _printParams = GraphicsSingleton.GetInstance().Application.PrintParams;
            InitializeComponent();
        }

        private void FrmPrintDialogBox_Load(object sender, EventArgs e)
        {
            // Single mode with a null document is handled like batch mode: nothing is loaded and
            // both per-document buttons stay disabled.
            bool singleDocument = _printMode == PrintMode.Single && _document != null;
            if (singleDocument)
            {
                // Runs before ShowPrintParams, so the controls show this document's parameters.
                _document.LoadPrintParams();
            }
            PropertiesButton.Enabled = singleDocument;
            SettingsButton.Enabled = singleDocument;
            // The list only offers choices; the combo box still accepts typed text, which OK
            // writes back as the device name.
            foreach (string printer in PrinterSettings.InstalledPrinters)
            {
                PrinterComboBox.Items.Add(printer);
            }
            ShowPrintParams();
        }

        private void ShowPrintParams()
        {
            PrinterComboBox.Text = _printParams.DeviceName;
            // Clamped to the 1 to 999 range set in InitializeComponent, because an out-of-range
            // Value throws; a stored 0 shows as 1 and 5000 shows as 999.
            CopiesNumericUpDown.Value = Math.Max(CopiesNumericUpDown.Minimum, Math.Min(CopiesNumericUpDown.Maximum, _printParams.Copies));
            CollateCheckBox.Checked = _printParams.Collate;
            BestFitCheckBox.Checked = _printParams.BestFit;
            CenteredCheckBox.Checked = _printParams.Centered;
            PureBlackAndWhiteCheckBox.Checked = _printParams.PureBlackAndWhite;
            DisplayAllLayersCheckBox.Checked = _printParams.DisplayAllLayers;
        }

        private void PropertiesButton_Click(object sender, EventArgs e)
        {
            if (_document.DisplayPrintPropertiesDialog())
            {
                ShowPrintParams();
            }
        }

        private void SettingsButton_Click(object sender, EventArgs e)
        {
            if (_document.DisplayPrintSettingsDialog())
            {
                ShowPrintParams();
            }
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // An empty printer text keeps the stored device name, and an unchanged name is not
            // reassigned.
            if (!string.IsNullOrEmpty(PrinterComboBox.Text) && PrinterComboBox.Text != _printParams.DeviceName)
            {
                _printParams.DeviceName = PrinterComboBox.Text;
            }
            _printParams.Copies = (int)CopiesNumericUpDown.Value;
            _printParams.Collate = CollateCheckBox.Checked;
            _printParams.BestFit = BestFitCheckBox.Checked;
            _printParams.Centered = CenteredCheckBox.Checked;
            _printParams.PureBlackAndWhite = PureBlackAndWhiteCheckBox.Checked;
            _printParams.DisplayAllLayers = DisplayAllLayersCheckBox.Checked;
            // DialogResult is set after Save, so the modal form closes only once the parameters
            // are stored.
            _printParams.Save();
            DialogResult = DialogResult.OK;
        }

        private void HelpButtonForPrint_Click(object sender, EventArgs e)
        {
            Help.ShowTopic(HelpId.Print);
        }

        private void FrmPrintDialogBox_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview, set in InitializeComponent, lets the form see F1 even when a child
            // control has focus.
            if (e.KeyCode == Keys.F1)
            {
                Help.ShowTopic(HelpId.Print);
            }
        }

        /// <summary>
        /// Builds the controls by hand; AcceptButton makes Enter run OkButton_Click, and
        /// CancelButton makes Escape close the form with DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            Label printerLabel = new Label { Text = "Printer", Location = new Point(12, 15), AutoSize = true };
            PrinterComboBox = new ComboBox { Location = new Point(80, 12), Width = 220 };
            PropertiesButton = new Button { Text = "Properties...", Location = new Point(310, 10), Width = 90 };
            Label copiesLabel = new Label { Text = "Copies", Location = new Point(12, 45), AutoSize = true };
            CopiesNumericUpDown = new NumericUpDown { Location = new Point(80, 42), Width = 60, Minimum = 1, Maximum = 999 };
            CollateCheckBox = new CheckBox { Text = "Collate", Location = new Point(160, 43), AutoSize = true };
            SettingsButton = new Button { Text = "Settings...", Location = new Point(310, 40), Width = 90 };
            BestFitCheckBox = new CheckBox { Text = "Best fit", Location = new Point(12, 75), AutoSize = true };
            CenteredCheckBox = new CheckBox { Text = "Centered", Location = new Point(160, 75), AutoSize = true };
            PureBlackAndWhiteCheckBox = new CheckBox { Text = "Black and white", Location = new Point(12, 100), AutoSize = true };
            DisplayAllLayersCheckBox = new CheckBox { Text = "All layers", Location = new Point(160, 100), AutoSize = true };
            OkButton = new Button { Text = "OK", Location = new Point(130, 135), Width = 85 };
            CancelButtonForPrint = new Button { Text = "Cancel", Location = new Point(222, 135), Width = 85, DialogResult = DialogResult.Cancel };
            HelpButtonForPrint = new Button { Text = "Help", Location = new Point(314, 135), Width = 85 };

            PropertiesButton.Click += PropertiesButton_Click;
            SettingsButton.Click += SettingsButton_Click;
            OkButton.Click += OkButton_Click;
            HelpButtonForPrint.Click += HelpButtonForPrint_Click;

            SuspendLayout();
            Controls.AddRange(new Control[] { printerLabel, PrinterComboBox, PropertiesButton, copiesLabel, CopiesNumericUpDown,
                CollateCheckBox, SettingsButton, BestFitCheckBox, CenteredCheckBox, PureBlackAndWhiteCheckBox,
                DisplayAllLayersCheckBox, OkButton, CancelButtonForPrint, HelpButtonForPrint });
            AcceptButton = OkButton;
            CancelButton = CancelButtonForPrint;
            ClientSize = new Size(412, 172);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Print";
            Load += FrmPrintDialogBox_Load;
            KeyDown += FrmPrintDialogBox_KeyDown;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
