/*
 * A window holding one ObjectTree. ShowObject opens a new window on the given object without
 * waiting for it to close; the caption names the object.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Pelrenor.Debugging.Controls.Forms
{
    public class frmObjectTree : Form
    {
        private ObjectTree objectTree1;

        public frmObjectTree()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the tree of the given object in a new window.
        /// </summary>
        public static void ShowObject(object obj, string sName)
        {
            frmObjectTree frm = new frmObjectTree();
            frm.Text = "Object Tree - " + (string.IsNullOrEmpty(sName) ? obj.GetType().FullName : sName);
            frm.objectTree1.SetObject(obj, sName);
            frm.Show();
        }

        private void InitializeComponent()
        {
            objectTree1 = new ObjectTree();
            SuspendLayout();
            objectTree1.Dock = DockStyle.Fill;
            objectTree1.Name = "objectTree1";
            ClientSize = new Size(500, 450);
            Controls.Add(objectTree1);
            Name = "frmObjectTree";
            Text = "Object Tree";
            ResumeLayout(false);
        }
    }
}
