/*
 * The style editor's name dialog. DoModalAdd asks for the name of a new style of a category
 * (LinearStyles, LinearPatterns, PointStyles, FillStyles), based on the clicked style or on none;
 * DoModalCopy asks for the name of a copy of a style. Both propose a name from the editor's
 * resource strings, refuse an empty name or one the document already has, and hand the name back
 * through the ref parameter when the user confirms.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Valnovex.RAD2D.Components.LSControl
{
    using TextBox = System.Windows.Forms.TextBox;

    public class frmNew : Form
    {
        public Label lblBasedOn;
        public TextBox txtName;
        public Button btnOK;
        public Button btnCancel;

        private Application m_oRADApplication;
        private string m_sCategory;

        public frmNew()
        {
            lblBasedOn = new Label { Location = new Point(12, 12), Size = new Size(300, 20) };
            txtName = new TextBox { Location = new Point(12, 36), Size = new Size(300, 22) };
            btnOK = new Button { Text = "OK", Location = new Point(156, 70), Size = new Size(75, 25) };
            btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(237, 70), Size = new Size(75, 25) };
            btnOK.Click += new EventHandler(btnOK_Click);
            Controls.AddRange(new Control[] { lblBasedOn, txtName, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(324, 107);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        public frmNew(Application oApp)
            : this()
        {
            m_oRADApplication = oApp;
        }

        public DialogResult DoModalAdd(Application oApp, string sCategory, string sBasedOn, ref string sName)
        {
            Prepare(oApp, sCategory, MStyleEditUtils.IDS_CREATE_NEW_LS, MStyleEditUtils.IDS_CREATE_NEW_LP, MStyleEditUtils.IDS_CREATE_NEW_PS);
            lblBasedOn.Text = sBasedOn == MStyleEditUtils.StringNone ? "" : MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_BASED_ON) + " " + sBasedOn;
            txtName.Text = ResourceFor(sCategory, MStyleEditUtils.IDS_NEW_LS, MStyleEditUtils.IDS_NEW_LP, MStyleEditUtils.IDS_NEW_PS);
            return Ask(ref sName);
        }

        public DialogResult DoModalCopy(Application oApp, string sCategory, string sSource, ref string sName)
        {
            Prepare(oApp, sCategory, MStyleEditUtils.IDS_COPY_LS, MStyleEditUtils.IDS_COPY_LP, MStyleEditUtils.IDS_COPY_PS);
            txtName.Text = MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_COPY_OF) + " " + sSource;
            return Ask(ref sName);
        }

        private void Prepare(Application oApp, string sCategory, int iLinearStyleId, int iLinearPatternId, int iPointStyleId)
        {
            m_oRADApplication = oApp;
            m_sCategory = sCategory;
            MStyleEditUtils.GetResourceHandler(oApp);
            Text = ResourceFor(sCategory, iLinearStyleId, iLinearPatternId, iPointStyleId);
        }

        /// <summary>The category's string; a category without strings of its own (fill styles) shows its name.</summary>
        private static string ResourceFor(string sCategory, int iLinearStyleId, int iLinearPatternId, int iPointStyleId)
        {
            switch (sCategory)
            {
                case MStyleEditUtils.LINEARSTYLES: return MStyleEditUtils.GetResourceString(iLinearStyleId);
                case MStyleEditUtils.LINEARPATTERNS: return MStyleEditUtils.GetResourceString(iLinearPatternId);
                case MStyleEditUtils.POINTSTYLES: return MStyleEditUtils.GetResourceString(iPointStyleId);
                default: return sCategory;
            }
        }

        private DialogResult Ask(ref string sName)
        {
            DialogResult oResult = ShowDialog();
            if (oResult == DialogResult.OK)
            {
                sName = txtName.Text.Trim();
            }
            return oResult;
        }

        /// <summary>Closes with OK only for a name that is not empty and that the document has no style of.</summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string sName = txtName.Text.Trim();
            RADObject oExisting;
            if (sName.Length == 0)
            {
                return;
            }
            if (MStyleEditUtils.StyleExists(m_oRADApplication.ActiveDocument, m_sCategory, sName, out oExisting))
            {
                MessageBox.Show(this, sName + " " + MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_ALREADY_EXISTS), Text);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
