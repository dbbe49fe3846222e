/*
 * The timer views together: the groups table above, the marks of a chosen group's timer below.
 */
namespace Pelrenor.Debugging.Timers
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Displays the timer groups and the marks of a chosen timer.
    /// </summary>
    public class CombinedViewer : UserControl
    {
        /// <summary>
        /// Builds a horizontal split in which GroupsViewer fills the top panel and MarksViewer the
        /// bottom, with the splitter 150 pixels down a 527 by 350 control.
        /// </summary>
        private SplitContainer splitContainer1;
        private GroupsViewer groupsViewer1;
        private MarksViewer marksViewer1;

        public CombinedViewer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Layout is suspended on every container while children are added, then resumed with
        /// false, so no layout pass is forced here.
        /// </summary>
        private void InitializeComponent()
        {
            splitContainer1 = new SplitContainer();
            groupsViewer1 = new GroupsViewer();
            marksViewer1 = new MarksViewer();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            SuspendLayout();

            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Orientation = Orientation.Horizontal;
            splitContainer1.Panel1.Controls.Add(groupsViewer1);
            splitContainer1.Panel2.Controls.Add(marksViewer1);
            splitContainer1.Size = new Size(527, 350);
            splitContainer1.SplitterDistance = 150;

            groupsViewer1.Dock = DockStyle.Fill;
            groupsViewer1.Name = "groupsViewer1";
            marksViewer1.Dock = DockStyle.Fill;
            marksViewer1.Name = "marksViewer1";

            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(splitContainer1);
            Name = "CombinedViewer";
            Size = new Size(527, 350);
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            splitContainer1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
