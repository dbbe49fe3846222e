/*
 * Routes trace events to one TraceViewer per source. A viewer is created the first time its source
 * is seen, stored in m_colViewers under the source name, and that name is added to the list box.
 * Events arriving on other threads are re-posted to the UI thread before any control is touched.
 * Every viewer fills the same right-hand panel, so choosing a name in the list box shows only the
 * matching viewer. The context menu removes and disposes either the selected viewer or all of
 * them, keeping the list box, the panel and the collection in step.
 */
namespace Pelrenor.Debugging.Server
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;
    using Pelrenor.Debugging.Controls;
    using SpelUtilities;
    using System.Threading;

    /// <summary>
    /// A <see cref="TraceViewer"/> viewer that adds a listbox with all the sources (apps) that are logging, so you can select to see each one separated logging
    /// </summary>
    public class MultiTraceViewer : UserControl, ITraceListener, ITraceViewer
    {
        private IContainer components;
        private SplitContainer splitContainer1;
        private ListBox lbSources;
        private ContextMenuStrip mnuSources;
        private ToolStripMenuItem mnuClearAll;
        private ToolStripMenuItem mnuClearSelected;

        /// <summary>
        /// Viewers keyed by source name. Each viewer's Tag holds the same name, which the selection
        /// handler compares with the list box text; Clear All also reads the collection by
        /// position.
        /// </summary>
        SpelUtilities.Collections.Generic.Collection<TraceViewer> m_colViewers = new SpelUtilities.Collections.Generic.Collection<TraceViewer>();

        /// <summary>
        /// Default constructor
        /// </summary>
        public MultiTraceViewer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Create a new TraceViewer, or append the log into the control
        /// </summary>
        /// <param name="traceInfo"></param>
        public void TraceEvent(TraceEventInfo traceInfo)
        {
            TraceViewer viewer;
            // Trace events may come from any thread. BeginInvoke queues this same method on the UI
            // thread and returns at once, so the caller does not wait for the write.
            if (splitContainer1.InvokeRequired)
            {
                splitContainer1.BeginInvoke(new WriteEventInfoDelegate(TraceEvent), traceInfo);
                return;
            }
            // First event from a source: the viewer is built hidden, so whichever viewer is shown
            // stays in front until the user picks the new source in the list.
            if (!m_colViewers.ContainsKey(traceInfo.Source))
            {
                viewer = new TraceViewer();
                viewer.Dock = DockStyle.Fill;
                viewer.FollowNewLog = true;

                viewer.Location = new Point(0, 0);
                viewer.Name = "traceViewer" + traceInfo.Source;
                viewer.NewOnTop = true;
                viewer.Size = new Size(574, 493);
                viewer.Visible = false;
                // The selection handler reads this Tag to decide which viewer is visible.
                viewer.Tag = traceInfo.Source;

                splitContainer1.Panel2.Controls.Add(viewer);
                // The collection, the panel and the list box each get an entry for the source, and
                // both clear handlers remove it from all three.
                m_colViewers.Add(traceInfo.Source, viewer);
                lbSources.Items.Add(traceInfo.Source);
            }
            else
            {
                viewer = m_colViewers[traceInfo.Source];
            }
            viewer.Write(traceInfo);
            Thread.Sleep(10);
        }

        /// <summary>
        /// Not implemented
        /// </summary>
        /// <param name="traceSource"></param>
        public void ListenTo(TraceSource traceSource)
        {
            // nothing to do here, it's to comply with ITraceListener
        }

        /// <summary>
        /// Emit a trace
        /// </summary>
        /// <param name="traceInfo">The trace information</param>
        public void Write(TraceEventInfo traceInfo)
        {
            TraceEvent(traceInfo);
        }

        private void lbSources_SelectedIndexChanged(object sender, EventArgs e)
        {
            foreach (TraceViewer viewer in m_colViewers)
            {
                // A viewer is visible only when its Tag equals the selected text, so at most one
                // viewer shows at a time.
                viewer.Visible = viewer.Tag.ToString() == lbSources.Text;
            }
        }

        private void mnuClearAll_Click(object sender, EventArgs e)
        {
            TraceViewer viewer;
            lock (m_colViewers)
            {
                // Index 0 is always taken, so the loop never runs past the end while the
                // collection shrinks. Each viewer leaves the panel before Dispose, so the panel
                // keeps no disposed child.
                while (m_colViewers.Count > 0)
                {
                    viewer = m_colViewers[0];
                    splitContainer1.Panel2.Controls.Remove(viewer);
                    viewer.Dispose();
                    m_colViewers.Remove(0);
                }
                lbSources.Items.Clear();
            }
        }

        private void mnuClearSelected_Click(object sender, EventArgs e)
        {
            // lbSources.Text is empty when nothing is selected, which leaves no key to remove.
            if (string.IsNullOrEmpty(lbSources.Text))
            {
                return;
            }
            // The source name is the key for the viewer and the list text, so one selected name
            // finds the entry in all three places.
            TraceViewer viewer = m_colViewers[lbSources.Text];
            splitContainer1.Panel2.Controls.Remove(viewer);
            viewer.Dispose();
            m_colViewers.Remove(lbSources.Text);
            lbSources.Items.RemoveAt(lbSources.SelectedIndex);
        }

        private void mnuSources_Opening(object sender, CancelEventArgs e)
        {
            // Runs just before the menu shows. With no selection only Clear All stays usable;
            // otherwise the item names the source, e.g. selecting "MyApp" gives "Clear MyApp".
            if (lbSources.SelectedIndex == -1)
            {
                mnuClearSelected.Enabled = false;
                return;
            }
            mnuClearSelected.Enabled = true;
            mnuClearSelected.Text = "Clear " + lbSources.Text;

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            // The components container holds the context menu, so the menu is disposed here along
            // with the control.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            splitContainer1 = new SplitContainer();
            lbSources = new ListBox();
            mnuSources = new ContextMenuStrip(components);
            mnuClearAll = new ToolStripMenuItem();
            mnuClearSelected = new ToolStripMenuItem();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.SuspendLayout();
            mnuSources.SuspendLayout();
            SuspendLayout();

            splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.Location = new Point(0, 0);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Panel1.Controls.Add(lbSources);
            splitContainer1.Size = new Size(660, 297);
            splitContainer1.SplitterDistance = 113;
            splitContainer1.TabIndex = 0;

            lbSources.ContextMenuStrip = mnuSources;
            lbSources.Dock = DockStyle.Fill;
            lbSources.FormattingEnabled = true;
            lbSources.Location = new Point(0, 0);
            lbSources.Name = "lbSources";
            lbSources.Size = new Size(109, 290);
            lbSources.TabIndex = 0;
            lbSources.SelectedIndexChanged += lbSources_SelectedIndexChanged;

            mnuSources.Items.AddRange(new ToolStripItem[] { mnuClearAll, mnuClearSelected });
            mnuSources.Name = "contextMenuStrip1";
            mnuSources.Size = new Size(144, 48);
            mnuSources.Opening += mnuSources_Opening;

            mnuClearAll.Name = "mnuClearAll";
            mnuClearAll.Size = new Size(143, 22);
            mnuClearAll.Text = "Clear All";
            mnuClearAll.Click += mnuClearAll_Click;

            mnuClearSelected.Name = "mnuClearSelected";
            mnuClearSelected.Size = new Size(143, 22);
            mnuClearSelected.Text = "Clear Selected";
            mnuClearSelected.Click += mnuClearSelected_Click;

            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(splitContainer1);
            Name = "MultiTraceViewer";
            Size = new Size(660, 297);
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.ResumeLayout(false);
            mnuSources.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
