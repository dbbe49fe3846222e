/*
 * A window holding one ObjectsViewer; ObjectsViewer opens it to list one column's values as
 * objects of their own.
 */
using System.Drawing;
using System.Windows.Forms;
using Pelrenor.Debugging.Controls;

namespace Pelrenor.Debugging.Forms
{
    public class frmObjectViewer : Form
    {
        private ObjectsViewer objectsViewer1;

        public frmObjectViewer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gets the viewer this window shows.
        /// </summary>
        public ObjectsViewer MyObjectsViewer
        {
            get { return objectsViewer1; }
        }

        private void InitializeComponent()
        {
            objectsViewer1 = new ObjectsViewer();
            SuspendLayout();
            objectsViewer1.Dock = DockStyle.Fill;
            objectsViewer1.Name = "objectsViewer1";
            ClientSize = new Size(700, 400);
            Controls.Add(objectsViewer1);
            Name = "frmObjectViewer";
            Text = "Objects Viewer";
            ResumeLayout(false);
        }
    }
}
