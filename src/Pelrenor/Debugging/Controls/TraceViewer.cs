/*
 * Lists trace events, one row each: time, source, type, id and message. Write can be called from
 * any thread; it re-posts itself to the UI thread. NewOnTop puts each new row first instead of
 * last; FollowNewLog scrolls the new row into view. ListenTo attaches a SimpleListener to a
 * TraceSource, so that source's events arrive here.
 */
namespace Pelrenor.Debugging.Controls
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;
    using Pelrenor.Debugging.Remoting;
    using SpelUtilities;

    /// <summary>
    /// Displays the trace events written to it.
    /// </summary>
    public class TraceViewer : UserControl, ITraceViewer, ITraceListener
    {
        private IContainer components;
        private ListView lvTrace;
        private ColumnHeader colTime;
        private ColumnHeader colSource;
        private ColumnHeader colType;
        private ColumnHeader colId;
        private ColumnHeader colMessage;
        private ContextMenuStrip mnu;
        private ToolStripMenuItem mnuClear;
        private ToolStripMenuItem mnuExport;

        /// <summary>
        /// Gets or sets whether a new row is scrolled into view.
        /// </summary>
        public bool FollowNewLog { get; set; }

        /// <summary>
        /// Gets or sets whether a new row goes first rather than last.
        /// </summary>
        public bool NewOnTop { get; set; }

        /// <summary>
        /// Default constructor
        /// </summary>
        public TraceViewer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Emit a trace
        /// </summary>
        /// <param name="objTraceInfo">The trace information</param>
        public void Write(TraceEventInfo objTraceInfo)
        {
            if (lvTrace.InvokeRequired)
            {
                lvTrace.BeginInvoke(new WriteEventInfoDelegate(Write), objTraceInfo);
                return;
            }
            ListViewItem item = new ListViewItem(DateTime.Now.ToString("HH:mm:ss.fff"));
            item.SubItems.Add(objTraceInfo.Source);
            item.SubItems.Add(objTraceInfo.EventType.ToString());
            item.SubItems.Add(objTraceInfo.Id.ToString());
            item.SubItems.Add(objTraceInfo.Message);
            if (NewOnTop)
                lvTrace.Items.Insert(0, item);
            else
                lvTrace.Items.Add(item);
            if (FollowNewLog)
                item.EnsureVisible();
        }

        /// <summary>
        /// Shows the events of the given trace source.
        /// </summary>
        public void ListenTo(TraceSource objTraceSource)
        {
            objTraceSource.Listeners.Add(new SimpleListener(this));
        }

        void ITraceListener.TraceEvent(TraceEventInfo objTraceInfo)
        {
            Write(objTraceInfo);
        }

        private void mnuClear_Click(object sender, EventArgs e)
        {
            lvTrace.Items.Clear();
        }

        private void mnuExport_Click(object sender, EventArgs e)
        {
            SpelUtilities.Controls.ListViews.Assistant.ExportListViewToExcel(this.lvTrace);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            lvTrace = new ListView();
            colTime = new ColumnHeader();
            colSource = new ColumnHeader();
            colType = new ColumnHeader();
            colId = new ColumnHeader();
            colMessage = new ColumnHeader();
            mnu = new ContextMenuStrip(components);
            mnuClear = new ToolStripMenuItem();
            mnuExport = new ToolStripMenuItem();
            mnu.SuspendLayout();
            SuspendLayout();

            lvTrace.Columns.AddRange(new ColumnHeader[] { colTime, colSource, colType, colId, colMessage });
            lvTrace.ContextMenuStrip = mnu;
            lvTrace.Dock = DockStyle.Fill;
            lvTrace.FullRowSelect = true;
            lvTrace.HideSelection = false;
            lvTrace.Location = new Point(0, 0);
            lvTrace.Name = "lvTrace";
            lvTrace.Size = new Size(574, 300);
            lvTrace.TabIndex = 0;
            lvTrace.UseCompatibleStateImageBehavior = false;
            lvTrace.View = View.Details;

            colTime.Text = "Time";
            colTime.Width = 90;
            colSource.Text = "Source";
            colSource.Width = 100;
            colType.Text = "Type";
            colType.Width = 80;
            colId.Text = "Id";
            colId.Width = 40;
            colMessage.Text = "Message";
            colMessage.Width = 400;

            mnu.Items.AddRange(new ToolStripItem[] { mnuClear, mnuExport });
            mnu.Name = "mnu";
            mnuClear.Name = "mnuClear";
            mnuClear.Text = "Clear";
            mnuClear.Click += mnuClear_Click;
            mnuExport.Name = "mnuExport";
            mnuExport.Text = "Export To Excel";
            mnuExport.Click += mnuExport_Click;

            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(lvTrace);
            Name = "TraceViewer";
            Size = new Size(574, 300);
            mnu.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
