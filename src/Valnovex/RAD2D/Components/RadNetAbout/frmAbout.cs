/*
 * The About dialog that AboutControl configures and shows: application name, version, copyright,
 * licence, user, company and product id labels, the third-party text, the picture, and the OK,
 * anti-piracy and support buttons. Each button click is reported through ButtonPressed with the
 * button's code (OkButtonCode, AntiPiracyButtonCode, SupportButtonCode); OK also closes the dialog.
 */
using System;
using System.Windows.Forms;

namespace Valnovex.RAD2D.Components.RadNetAbout
{
    /// <summary>
    /// Builds the dialog entirely in code and sends all three button clicks to one handler,
    /// OnButtonClick. That handler turns the sender into a button code for ButtonPressed. The
    /// public fields let the caller fill in the labels, text and picture before showing the form.
    /// </summary>
    public class frmAbout : Form
    {
        public const int OkButtonCode = 0;
        public const int AntiPiracyButtonCode = 1;
        public const int SupportButtonCode = 2;

        public delegate void ButtonPressedEventHandler(int buttonType);
        public event ButtonPressedEventHandler ButtonPressed;

        public Label lblApplicationName;
        public Label lblVersionNo;
        public Label lblCopyRight;
        public Label lblAllrightsReserved;
        public Label lblLicenseCaption;
        public Label lblUserName;
        public Label lblCompany;
        public Label lblProductID;
        public System.Windows.Forms.TextBox txtThirdParty;
        public PictureBox imgBitmap;
        public Button btnOK;
        public Button btnAntiPiracy;
        public Button btnSupport;
        public HelpProvider helpProvider1;
        public ctlDisplayBrowser ctlDisplayBrowser1;

        public frmAbout()
        {
            InitializeComponent();
        }

        private void OnButtonClick(object sender, EventArgs e)
        {
            // Any sender other than btnOK or btnAntiPiracy maps to SupportButtonCode. The event is
            // raised before Close, so an OK handler runs while the form is still open.
            if (ButtonPressed != null)
                ButtonPressed(sender == btnOK ? OkButtonCode : sender == btnAntiPiracy ? AntiPiracyButtonCode : SupportButtonCode);
            if (sender == btnOK)
                Close();
        }

        private static Label NewLabel(string name, int top)
        {
            // Every label sits at x 120 with size 340 by 20. Callers space the tops 24 apart (12,
            // 36, 60, 84) and leave a wider gap before 116.
            return new Label { Name = name, Location = new System.Drawing.Point(120, top), Size = new System.Drawing.Size(340, 20) };
        }

        /// <summary>
        /// ctlDisplayBrowser1 starts hidden and becomes visible only when its OpenLink runs.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAbout));
            this.lblApplicationName = NewLabel("lblApplicationName", 12);
            this.lblVersionNo = NewLabel("lblVersionNo", 36);
            this.lblCopyRight = NewLabel("lblCopyRight", 60);
            this.lblAllrightsReserved = NewLabel("lblAllrightsReserved", 84);
            this.lblLicenseCaption = NewLabel("lblLicenseCaption", 116);
            this.lblUserName = NewLabel("lblUserName", 140);
            this.lblCompany = NewLabel("lblCompany", 164);
            this.lblProductID = NewLabel("lblProductID", 188);
            this.txtThirdParty = new System.Windows.Forms.TextBox { Name = "txtThirdParty", Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Location = new System.Drawing.Point(12, 220), Size = new System.Drawing.Size(448, 80) };
            this.imgBitmap = new PictureBox { Name = "imgBitmap", Location = new System.Drawing.Point(12, 12), Size = new System.Drawing.Size(96, 96), SizeMode = PictureBoxSizeMode.Zoom };
            this.btnOK = new Button { Name = "btnOK", Text = "OK", Location = new System.Drawing.Point(385, 312), Size = new System.Drawing.Size(75, 25), DialogResult = DialogResult.OK };
            this.btnAntiPiracy = new Button { Name = "btnAntiPiracy", Location = new System.Drawing.Point(12, 312), Size = new System.Drawing.Size(110, 25) };
            this.btnSupport = new Button { Name = "btnSupport", Location = new System.Drawing.Point(130, 312), Size = new System.Drawing.Size(110, 25) };
            this.helpProvider1 = new HelpProvider();
            this.ctlDisplayBrowser1 = new ctlDisplayBrowser { Name = "ctlDisplayBrowser1", Visible = false };
            this.btnOK.Click += new EventHandler(this.OnButtonClick);
            this.btnAntiPiracy.Click += new EventHandler(this.OnButtonClick);
            this.btnSupport.Click += new EventHandler(this.OnButtonClick);
            this.SuspendLayout();
            this.AcceptButton = this.btnOK;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(472, 349);
            this.Controls.AddRange(new Control[] { this.lblApplicationName, this.lblVersionNo, this.lblCopyRight, this.lblAllrightsReserved,
                this.lblLicenseCaption, this.lblUserName, this.lblCompany, this.lblProductID, this.txtThirdParty, this.imgBitmap,
                this.btnOK, this.btnAntiPiracy, this.btnSupport, this.ctlDisplayBrowser1 });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAbout";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
