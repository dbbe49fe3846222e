/*
 * Shows the tasks of a retrieve as a tree: a node a task (its type and name), under it its
 * attributes (name, old and new value) and the tasks that depend on it.
 */
using System.Drawing;
using System.Windows.Forms;
using Valnovex.Spel.Tasks;

namespace Valnovex.Spel.Etap
{
    public class frmTasksTree : Form
    {
        private TreeView tvTasks;

        public frmTasksTree()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the tree with the given tasks.
        /// </summary>
        public void FillTasks(TasksCollection colTasks)
        {
            tvTasks.BeginUpdate();
            tvTasks.Nodes.Clear();
            foreach (Task objTask in colTasks)
            {
                TreeNode objNode = tvTasks.Nodes.Add(objTask.TaskType + ": " + objTask.TaskName);
                objNode.Tag = objTask;
                foreach (TaskAttribute objAtt in objTask.TaskAttributes)
                    objNode.Nodes.Add(objAtt.PropertyName + ": " + objAtt.OldValue + " -> " + objAtt.NewValue);
                foreach (Task objChild in objTask.ChildrenTasks)
                    objNode.Nodes.Add(objChild.TaskType + ": " + objChild.TaskName);
            }
            tvTasks.EndUpdate();
        }

        private void InitializeComponent()
        {
            tvTasks = new TreeView();
            SuspendLayout();
            tvTasks.Dock = DockStyle.Fill;
            tvTasks.Name = "tvTasks";
            ClientSize = new Size(500, 500);
            Controls.Add(tvTasks);
            Name = "frmTasksTree";
            Text = "Tasks";
            ResumeLayout(false);
        }
    }
}
