/*
 * The style editor's point style dialog: the style's name, its preview and its notes. OK writes
 * the notes back to the style when it is editable; a style that is not editable is shown read
 * only.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Valnovex.RAD2D.Exceptions;

namespace Valnovex.RAD2D.Components.LSControl
{
    using TextBox = System.Windows.Forms.TextBox;

    public class frmPSProps : Form
    {
        public Label lblName;
        public PictureBox picPreview;
        public TextBox txtNotes;
        public Button btnOK;
        public Button btnCancel;

        /// <summary>
        /// Set once in the constructor from the active document's PointStyles by name; btnOK_Click
        /// writes the edited notes to this object.
        /// </summary>
        private PointStyle m_oPointStyle;

        public frmPSProps(string sStyleName, Application oApp)
        {
            // A null or empty name is rejected before any control is built, so no partly built
            // form is left behind.
            if (string.IsNullOrEmpty(sStyleName))
            {
                throw new Rad2dExpectedObjectIsNullException("sStyleName passed is null");
            }
            if (oApp == null)
            {
                throw new Rad2dExpectedObjectIsNullException("oApp passed is null");
            }
            lblName = new Label { Location = new Point(12, 12), Size = new Size(300, 20) };
            picPreview = new PictureBox { Location = new Point(12, 36), Size = new Size(96, 96), BorderStyle = BorderStyle.FixedSingle };
            txtNotes = new TextBox { Multiline = true, Location = new Point(116, 36), Size = new Size(196, 96) };
            btnOK = new Button { Text = "OK", Location = new Point(156, 144), Size = new Size(75, 25) };
            btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(237, 144), Size = new Size(75, 25) };
            btnOK.Click += new EventHandler(btnOK_Click);
            Controls.AddRange(new Control[] { lblName, picPreview, txtNotes, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(324, 181);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;

            // Runs before the resource strings below are read, the same order frmNew's Prepare
            // keeps.
            MStyleEditUtils.GetResourceHandler(oApp);
            m_oPointStyle = oApp.ActiveDocument.PointStyles[sStyleName];
            Text = MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_PS_PROPERTIES);
            lblName.Text = m_oPointStyle.InferredName;
            txtNotes.Text = m_oPointStyle.Notes;
            // The preview is requested at the picture box's own size, 96 by 96, so it fills the
            // box.
            picPreview.Image = m_oPointStyle.GetPreview(picPreview.Width, picPreview.Height);
            // A style that is not editable gets a suffix on the title and a notes box that cannot
            // be typed in, but OK still closes the dialog.
            if (!m_oPointStyle.IsEditable)
            {
                Text += " " + MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_READ_ONLY);
                txtNotes.ReadOnly = true;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Notes are assigned only when the style is editable and the text differs, so an
            // unchanged dialog leaves the style untouched. Cancel never reaches this handler
            // because its button closes through its DialogResult.
            if (m_oPointStyle.IsEditable && m_oPointStyle.Notes != txtNotes.Text)
            {
                m_oPointStyle.Notes = txtNotes.Text;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
