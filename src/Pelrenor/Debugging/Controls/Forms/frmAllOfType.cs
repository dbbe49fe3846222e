/*
 * A window holding one ObjectsViewer, which MultiTypesObjectsViewer fills with all the listed
 * objects of one type.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Pelrenor.Debugging.Controls.Forms
{
    public class frmAllOfType : Form
    {
        public ObjectsViewer objectsWatcher1;

        public frmAllOfType()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            objectsWatcher1 = new ObjectsViewer();
            SuspendLayout();
            objectsWatcher1.Dock = DockStyle.Fill;
            objectsWatcher1.Name = "objectsWatcher1";
            ClientSize = new Size(700, 400);
            Controls.Add(objectsWatcher1);
            Name = "frmAllOfType";
            Text = "All Of Type";
            ResumeLayout(false);
        }
    }
}
