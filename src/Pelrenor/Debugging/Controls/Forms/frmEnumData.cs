/*
 * A window listing the entries of an enumerable object (a collection, an array), one row each,
 * grouped by their type, with the entry's index as its tag. A value that is not enumerable is
 * listed alone.
 */
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Pelrenor.Debugging.Controls.Forms
{
    public class frmEnumData : Form
    {
        private MultiTypesObjectsViewer objectsViewer1;

        public frmEnumData(object objVal)
        {
            InitializeComponent();
            Text = "Enum Data - " + objVal.GetType().FullName;
            IEnumerable objEnum = objVal as IEnumerable;
            if (ReferenceEquals(objEnum, null) || objVal is string)
            {
                objectsViewer1.AddObject(objVal);
                return;
            }
            int i = 0;
            foreach (object obj in objEnum)
            {
                // Null entries have no type to list them under.
                if (!ReferenceEquals(obj, null))
                    objectsViewer1.AddObject(obj, i.ToString());
                i++;
            }
        }

        private void InitializeComponent()
        {
            objectsViewer1 = new MultiTypesObjectsViewer();
            SuspendLayout();
            objectsViewer1.Dock = DockStyle.Fill;
            objectsViewer1.Name = "objectsViewer1";
            ClientSize = new Size(600, 400);
            Controls.Add(objectsViewer1);
            Name = "frmEnumData";
            Text = "Enum Data";
            ResumeLayout(false);
        }
    }
}
