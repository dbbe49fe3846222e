/*
 * Shows one list view row per timer group known to TimersManager, with its timer count and its
 * max, min and average times. Rows are created on load from TimersManager.AllGroups. After that
 * they follow TimersManager.GroupsChanged, whose handler moves itself to the UI thread before it
 * adds, removes or clears rows. Each row's Tag holds a ListControlItem wrapping the group, and
 * RefreshGroupData and RemoveGroup read the group back from it. A WinForms timer calls Refresh
 * every 500 ms to recompute every row's cells, and a context menu exports the table.
 */
#pragma warning disable 1591

namespace Pelrenor.Debugging.Timers {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;
    using SpelUtilities.Collections;
    using SpelUtilities.Collections.Generic;
    using SpelUtilities.Controls;
    using SpelUtilities.Controls.ListViews;
    
    
    /// <summary>
    ///Displays current groups tracked by SPELTimers
    ///</summary>
    public class GroupsViewer : System.Windows.Forms.UserControl {
        
        /// <summary>
        /// Container that owns tmrRefresh and mnu, because both are constructed with it; Dispose
        /// releases them through it, which also stops the refresh ticks.
        /// </summary>
        private System.ComponentModel.IContainer components;
        
        private System.Windows.Forms.ListView lvGroups;

        private System.Windows.Forms.ColumnHeader columnHeader1;

        private System.Windows.Forms.ColumnHeader columnHeader2;

        private System.Windows.Forms.ColumnHeader columnHeader3;

        private System.Windows.Forms.ColumnHeader columnHeader4;

        private System.Windows.Forms.ColumnHeader columnHeader5;

        /// <summary>
        /// Enabled with a 500 ms interval in InitializeComponent, so rows refresh about twice a
        /// second for as long as the control exists.
        /// </summary>
        private System.Windows.Forms.Timer tmrRefresh;

        private System.Windows.Forms.ContextMenuStrip mnu;

        private System.Windows.Forms.ToolStripMenuItem mnuExport;
        
        /// <summary>
        /// Constructor
        /// </summary>
        public GroupsViewer() {
            this.InitializeComponent();
        }

        /// <summary>
        /// This method handles the loading of the form.
        /// </summary>
        private void GroupsViewer_Load(object sender, EventArgs e) {
            // Groups that already exist are added first; later additions, removals and clears
            // arrive only through the GroupsChanged subscription, which is made before listing.
            TimersManager.GroupsChanged +=
                new CollectionChangedEventHandler<TimersGroup>(this.TimersManager_GroupsChanged);
            ReadOnlyTimersGroupsCollection oCol = TimersManager.AllGroups;
            for (int i = (0); (i < oCol.Count); i = (i + 1)) {
                TimersGroup oGroup = oCol[i];
                this.AddGroup(oGroup);
            }
        }

        /// <summary>
        /// Occurs once the Timers groups collection changes.
        /// </summary>
        private void TimersManager_GroupsChanged(object sender, CollectionChangedEventArgs<TimersGroup> e) {
            // The event may be raised on a non-UI thread, so the handler queues itself again on
            // the list view's thread with BeginInvoke and returns; the change is applied later,
            // and the raising thread does not wait for it.
            if (lvGroups.InvokeRequired) {
                lvGroups.BeginInvoke(new CollectionChangedEventHandler<TimersGroup>(this.TimersManager_GroupsChanged)
                                    ,
                                    new object[] {
                                    sender,
                                    e});
                return;
            }
            // Any exception while applying the change is written to the console and swallowed,
            // leaving the list as it stood at that point.
            try {
                switch (e.CollectionChangeType) {
                    case CollectionChangeType.eAdd:
                        this.AddGroup(e.AffectedItem);
                        break;
                    case CollectionChangeType.eRemove:
                        // Removal is matched by GroupName, not by object identity.
                        this.RemoveGroup(e.AffectedItem.GroupName);
                        break;
                    case CollectionChangeType.eClear:
                        this.ClearGroups();
                        break;
                }
            } catch (Exception ex) {
                System.Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// This method is used to add a given TimersGroup object to display.
        /// </summary>
        /// <param name="objGroup">
        /// The TimersGroup object to add.
        /// </param>
        private void AddGroup(TimersGroup objGroup) {
            // Null groups and groups without a timers collection are skipped, because
            // RefreshGroupData reads AllTimers.Count for the count column.
            if (object.ReferenceEquals(objGroup, null)) {
                return;
            }
            if (object.ReferenceEquals(objGroup.AllTimers, null)) {
                return;
            }
            foreach (ListViewItem oItem in this.lvGroups.Items) {
                if (object.ReferenceEquals(((ListControlItem<TimersGroup>)(oItem.Tag)).Value, objGroup)) {
                    return;
                }
            }
            ListControlItem<TimersGroup> Wrap = new ListControlItem<TimersGroup>(objGroup, objGroup.GroupName);
            ListViewItem oListViewItem = new ListViewItem();
            oListViewItem.Tag = Wrap;
            // Four empty subitems make indices 1 to 4 exist before RefreshGroupData writes the
            // count, max, min and average cells; without them SubItems[1] would throw.
            oListViewItem.SubItems.Add("");
            oListViewItem.SubItems.Add("");
            oListViewItem.SubItems.Add("");
            oListViewItem.SubItems.Add("");
            this.lvGroups.Items.Add(oListViewItem);
            this.RefreshGroupData(oListViewItem);
        }

        /// <summary>
        /// This method is used to clear the list view.
        /// </summary>
        private void ClearGroups() {
            this.lvGroups.Items.Clear();
        }

        /// <summary>
        /// This method is used to remove a given TimersGroup object from display.
        /// </summary>
        /// <param name="sGroupName">
        /// The Group name to remove.
        /// </param>
        private void RemoveGroup(string sGroupName) {
            if ((this.lvGroups.Items.Count == 0)) {
                return;
            }
            for (int i = (0); (i < this.lvGroups.Items.Count); i = (i + 1)) {
                ListControlItem<TimersGroup> Wrap = ((ListControlItem<TimersGroup>)(this.lvGroups.Items[i].Tag));
                // Only the first row whose group has this name is removed; any later rows with the
                // same name stay.
                if ((Wrap.Value.GroupName == sGroupName)) {
                    this.lvGroups.Items.RemoveAt(i);
                    return;
                }
            }
        }

        /// <summary>
        /// This method is used to refresh the data for a single listview item.
        /// </summary>
        /// <param name="oItem">
        /// The list view row to update.
        /// </param>
        private void RefreshGroupData(ListViewItem oItem) {
            TimersGroup objGroup = ((ListControlItem<TimersGroup>)(oItem.Tag)).Value;
            oItem.Text = objGroup.GroupName;
            // A group with no min or max timer shows TimeSpan.Zero, which prints as 00:00:00; an
            // elapsed time of 1.5 seconds prints as 00:00:01.5000000.
            TimeSpan dtMinTime = TimeSpan.Zero;
            TimeSpan dtMaxTime = TimeSpan.Zero;
            Timer objMinTimer = objGroup.MinTimer;
            Timer objMaxTimer = objGroup.MaxTimer;
            if (!object.ReferenceEquals(objMinTimer, null)) {
                dtMinTime = objMinTimer.ElapsedTime;
            }
            if (!object.ReferenceEquals(objMaxTimer, null)) {
                dtMaxTime = objMaxTimer.ElapsedTime;
            }
            // Each cell is written only when its text differs, so unchanged values are not
            // reassigned on every tick.
            if ((oItem.SubItems[1].Text != objGroup.AllTimers.Count.ToString())) {
                oItem.SubItems[1].Text = objGroup.AllTimers.Count.ToString();
            }
            if ((oItem.SubItems[2].Text != dtMaxTime.ToString())) {
                oItem.SubItems[2].Text = dtMaxTime.ToString();
            }
            if ((oItem.SubItems[3].Text != dtMinTime.ToString())) {
                oItem.SubItems[3].Text = dtMinTime.ToString();
            }
            if ((oItem.SubItems[4].Text != objGroup.AverageTime.ToString())) {
                oItem.SubItems[4].Text = objGroup.AverageTime.ToString();
            }
            // Blocks the calling thread for 10 ms per row; with 20 groups, each Refresh spends at
            // least 200 ms of its 500 ms tick interval sleeping.
            Thread.Sleep(10);
        }

        /// <summary>
        /// This method is used to refresh this diaplay form.
        /// </summary>
        public override void Refresh() {
            // Repaints the control through the base class, then recomputes every row; this runs on
            // each timer tick and on any outside call to Refresh.
            base.Refresh();
            foreach (ListViewItem item in this.lvGroups.Items) {
                this.RefreshGroupData(item);
            }
        }

        /// <summary>
        /// This method handles the refresh timer interval.
        /// </summary>
        private void tmrRefresh_Tick(object sender, EventArgs e) {
            this.Refresh();
        }

        /// <summary>
        /// This method handles the "Export To Excel" menu item.
        /// </summary>
        private void mnuExport_Click(object sender, EventArgs e) {
            // Passes the groups list view, as currently displayed, to
            // Assistant.ExportListViewToExcel.
            Assistant.ExportListViewToExcel(this.lvGroups);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                TimersManager.GroupsChanged -=
                    new CollectionChangedEventHandler<TimersGroup>(this.TimersManager_GroupsChanged);
            }
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.lvGroups = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.tmrRefresh = new System.Windows.Forms.Timer(this.components);
            this.mnu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuExport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvGroups
            // 
            this.lvGroups.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                        this.columnHeader1,
                        this.columnHeader2,
                        this.columnHeader3,
                        this.columnHeader4,
                        this.columnHeader5});
            this.lvGroups.ContextMenuStrip = this.mnu;
            this.lvGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvGroups.FullRowSelect = true;
            this.lvGroups.HideSelection = false;
            this.lvGroups.Location = new System.Drawing.Point(0, 0);
            this.lvGroups.Name = "lvGroups";
            this.lvGroups.Size = new System.Drawing.Size(527, 150);
            this.lvGroups.TabIndex = 1;
            this.lvGroups.UseCompatibleStateImageBehavior = false;
            this.lvGroups.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Group Name";
            this.columnHeader1.Width = 94;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Timers Count";
            this.columnHeader2.Width = 105;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Max Time";
            this.columnHeader3.Width = 82;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Min Time";
            this.columnHeader4.Width = 78;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Average";
            this.columnHeader5.Width = 89;
            // 
            // tmrRefresh
            // 
            this.tmrRefresh.Enabled = true;
            this.tmrRefresh.Interval = 500;
            this.tmrRefresh.Tick += new System.EventHandler(this.tmrRefresh_Tick);
            // 
            // mnu
            // 
            this.mnu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.mnuExport});
            this.mnu.Name = "mnu";
            this.mnu.Size = new System.Drawing.Size(155, 26);
            // 
            // mnuExport
            // 
            this.mnuExport.Name = "mnuExport";
            this.mnuExport.Size = new System.Drawing.Size(154, 22);
            this.mnuExport.Text = "Export To Excel";
            this.mnuExport.Click += new System.EventHandler(this.mnuExport_Click);
            // 
            // GroupsViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvGroups);
            this.Name = "GroupsViewer";
            this.Size = new System.Drawing.Size(527, 150);
            this.Load += new System.EventHandler(this.GroupsViewer_Load);
            this.mnu.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}

#pragma warning restore 1591
