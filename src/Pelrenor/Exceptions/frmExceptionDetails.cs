/*
 * Read-only text window for an exception dump; KeyPreview lets the form see Escape (character 27)
 * and close itself.
 */
using System.Windows.Forms;

namespace Pelrenor.Exceptions
{
    internal partial class frmExceptionDetails : Form
    {
        public frmExceptionDetails()
        {
            InitializeComponent();
        }

        private void frmExceptionDetails_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)27)
            {
                this.Close();
            }
        }
    }
}
