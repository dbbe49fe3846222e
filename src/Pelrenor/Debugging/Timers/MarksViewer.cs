/*
 * Lets the user choose a timer group in cmbGroups and then one of its timers in cmbTimers, and
 * lists that timer's marks in lvMarks with elapsed and lap values both as time and as ticks.
 * Groups come from TimersManager.AllGroups on load and follow TimersManager.GroupsChanged after
 * that. At most one group's TimersChanged and one timer's MarksChanged are subscribed at a time.
 * Each subscribed object is kept together with its handler delegate, so the handler can be
 * detached when the selection changes or the item goes away. GroupsChanged and TimersChanged
 * handlers move to the UI thread before they touch the controls.
 */
#pragma warning disable 1591

namespace Pelrenor.Debugging.Timers {
    using System;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;
    using SpelUtilities.Collections;
    using SpelUtilities.Collections.Generic;
    using SpelUtilities.Controls;
    using SpelUtilities.Controls.ListViews;
    
    /// <summary>
    ///Displays all the marks in a given Timer as determined by the user.
    ///</summary>
    public class MarksViewer : System.Windows.Forms.UserControl {
        
        private System.ComponentModel.IContainer components;
        
        /// <summary>
        /// Delegate attached to m_objLastSelectedGroup.TimersChanged; the two are set together and
        /// cleared together, so whenever both are non-null this handler is attached to that group.
        /// </summary>
        private CollectionChangedEventHandler<Timer> m_HandlerTimersChanged;
        
        /// <summary>
        /// Group whose TimersChanged currently carries m_HandlerTimersChanged; null when no group
        /// is subscribed.
        /// </summary>
        private TimersGroup m_objLastSelectedGroup;

        private System.Windows.Forms.ComboBox cmbTimers;

        private System.Windows.Forms.Label label4;

        /// <summary>
        /// Delegate attached to m_objLastSelectedTimer.MarksChanged, kept in step with that field
        /// in the same way as the group pair.
        /// </summary>
        private CollectionChangedEventHandler<Mark> m_HandlerMarksChanged;
        
        /// <summary>
        /// Timer whose MarksChanged currently carries m_HandlerMarksChanged; null after ClearTimers
        /// or when no timer has been selected.
        /// </summary>
        private Timer m_objLastSelectedTimer;

        private System.Windows.Forms.ListView lvMarks;

        private System.Windows.Forms.ColumnHeader columnHeader27;

        private System.Windows.Forms.ColumnHeader columnHeader28;

        private System.Windows.Forms.ColumnHeader columnHeader29;

        private System.Windows.Forms.ColumnHeader columnHeader30;

        private System.Windows.Forms.ColumnHeader columnHeader31;

        private System.Windows.Forms.ComboBox cmbGroups;

        private System.Windows.Forms.Label label3;

        private System.Windows.Forms.ContextMenuStrip mnu;

        private System.Windows.Forms.ToolStripMenuItem mnuExport;
        
        /// <summary>
        /// Constructor
        /// </summary>
        public MarksViewer() {
            this.InitializeComponent();
        }
        
        /// <summary>
        /// This method handles the loading of the form.
        /// </summary>
        private void MarksViewer_Load(object sender, EventArgs e) {
            // Existing groups fill cmbGroups before any event is wired; the two selection handlers
            // are attached here rather than in InitializeComponent, so they fire only after load.
            ReadOnlyTimersGroupsCollection oCol = TimersManager.AllGroups;
            for (int i = (0); (i < oCol.Count); i = (i + 1)) {
                TimersGroup oGroup = oCol[i];
                this.AddGroup(oGroup);
            }
            TimersManager.GroupsChanged +=
                new CollectionChangedEventHandler<TimersGroup>(this.TimersManager_GroupsChanged);
            this.cmbGroups.SelectedIndexChanged +=
                new EventHandler(this.cmbGroups_SelectedIndexChanged);
            this.cmbTimers.SelectedIndexChanged +=
                new EventHandler(this.cmbTimers_SelectedIndexChanged);
        }
        
        /// <summary>
        /// This method is fired when the user selects a new timer
        /// </summary>
        private void cmbTimers_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                // The list is emptied before the selection check, so an unselected timer box
                // (index -1) always leaves no marks shown.
                lvMarks.Items.Clear();
                if (this.cmbTimers.SelectedIndex < 0) return;

                Timer objSelectedTimer = ((ListControlItem<Timer>)(this.cmbTimers.SelectedItem)).Value;
                ReadOnlyMarksCollection colMarks = objSelectedTimer.AllMarks;
                // Existing marks are listed first; later changes reach the list through the
                // MarksChanged subscription below.
                foreach (Mark objMark in colMarks) {
                    this.AddMark(objMark);
                }
                // Detaches from the previously selected timer before attaching to the new one, so
                // only one timer feeds the list; reselecting the same timer detaches and
                // reattaches, which leaves a single subscription.
                if ((!object.ReferenceEquals(this.m_objLastSelectedTimer, null) &&
                    !object.ReferenceEquals(this.m_HandlerMarksChanged, null))) {
                    this.m_objLastSelectedTimer.MarksChanged -= this.m_HandlerMarksChanged;
                }
                this.m_objLastSelectedTimer = objSelectedTimer;
                this.m_HandlerMarksChanged =
                    new CollectionChangedEventHandler<Mark>(this.m_objLastSelectedTimer_MarksChanged);
                this.m_objLastSelectedTimer.MarksChanged += this.m_HandlerMarksChanged;

            } catch (Exception ex) {
                System.Console.WriteLine(ex.Message);
            }
        }
        
        /// <summary>
        /// Adds a given TimersMark object to the list of marks.
        /// </summary>
        /// <param name="objMark">The TimersMark object to add.</param>
        private void AddMark(Mark objMark) {
            // Items.Add puts the name in column 0; four empty subitems make indices 1 to 4 exist
            // for RefreshMarkDetails.
            ListViewItem oItem = lvMarks.Items.Add(objMark.MarkName);
            oItem.SubItems.Add("");
            oItem.SubItems.Add("");
            oItem.SubItems.Add("");
            oItem.SubItems.Add("");
            // The Tag must be set before RefreshMarkDetails runs, because that method reads the
            // mark back from it.
            oItem.Tag = (new ListControlItem<Mark>(objMark, objMark.MarkName));
            this.RefreshMarkDetails(oItem);

        }
        
        /// <summary>
        /// This method is used to remove a given mark from the list.
        /// </summary>
        /// <param name="sMarkName">The name of the mark to remove</param>
        private void RemoveMark(string sMarkName) {
            if (lvMarks.Items.Count == 0) return;

            // Matches on the row text, which holds the mark name, and removes only the first
            // match; later rows with the same name stay.
            for (int i = 0; i < lvMarks.Items.Count; i++) {
                if (lvMarks.Items[i].Text == sMarkName) {
                    lvMarks.Items.RemoveAt(i);
                    return;
                }
            }
        }
        
        /// <summary>
        /// This method is used to clear the marks list.
        /// </summary>
        private void ClearMarks() {
            this.lvMarks.Items.Clear();
        }
        
        /// <summary>
        /// Fires off once the selected timer's marks collection has been changed.
        /// </summary>
        private void m_objLastSelectedTimer_MarksChanged(object sender, CollectionChangedEventArgs<Mark> e) {
            if ((this.lvMarks.InvokeRequired == true)) {
                this.lvMarks.BeginInvoke(new CollectionChangedEventHandler<Mark>(this.m_objLastSelectedTimer_MarksChanged),
                                        new object[] {
                                        sender,
                                        e});
                return;
            }
            try {
                // Applies an addition, a removal by mark name or a clear to the list; any
                // exception is written to the console and swallowed.
                switch (e.CollectionChangeType) {
                    case CollectionChangeType.eAdd:
                        this.AddMark(e.AffectedItem);
                        break;
                    case CollectionChangeType.eRemove:
                        this.RemoveMark(e.AffectedItem.MarkName);
                        break;
                    case CollectionChangeType.eClear:
                        this.ClearMarks();
                        break;
                }
            } catch (Exception ex) {
                System.Console.WriteLine(ex.Message);
            }
        }
        
        /// <summary>
        /// This method is used to refresh a given row.
        /// </summary>
        /// <param name="objItem">The list view row to refresh.</param>
        private void RefreshMarkDetails(ListViewItem objItem) {
            Mark objMark = ((ListControlItem<Mark>)(objItem.Tag)).Value;
            // Each cell is rewritten only when its text differs. Example: an ElapsedTime of 1.5
            // seconds shows as 00:00:01.5000000, while ElapsedInTicks shows its plain int.
            if ((objItem.Text != objMark.MarkName)) {
                objItem.Text = objMark.MarkName;
            }
            if ((objItem.SubItems[1].Text != objMark.ElapsedTime.ToString())) {
                objItem.SubItems[1].Text = objMark.ElapsedTime.ToString();
            }
            if ((objItem.SubItems[2].Text != objMark.LapTime.ToString())) {
                objItem.SubItems[2].Text = objMark.LapTime.ToString();
            }
            if ((objItem.SubItems[3].Text != objMark.ElapsedInTicks.ToString())) {
                objItem.SubItems[3].Text = objMark.ElapsedInTicks.ToString();
            }
            if ((objItem.SubItems[4].Text != objMark.LapInTicks.ToString())) {
                objItem.SubItems[4].Text = objMark.LapInTicks.ToString();
            }
            // Blocks the calling thread for 10 ms per row, so listing a timer with 50 marks takes
            // at least 500 ms.
            Thread.Sleep(10);
        }
        
        /// <summary>
        /// This method is fired when the user selects a new group.
        /// </summary>
        private void cmbGroups_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                // Both the timer box and the marks list are emptied before the selection check, so
                // switching groups never leaves the previous group's timers or marks on screen, and
                // the previous timer's MarksChanged is detached.
                this.ClearTimers();
                if (this.cmbGroups.SelectedIndex < 0) return;
                // The selected item is a ListControlItem whose Value is the group; that group's
                // current timers fill cmbTimers.
                TimersGroup objSelectedGroup = ((ListControlItem<TimersGroup>)(this.cmbGroups.SelectedItem)).Value;
                ReadOnlyTimersCollection colTimers = objSelectedGroup.AllTimers;
                for (int i = (0); (i < colTimers.Count); i = (i + 1)) {
                    Timer objTimer = colTimers[i];
                    this.AddTimer(objTimer);
                }
                // Moves the TimersChanged subscription from the previously selected group to this
                // one; the field is updated only after attaching, so the next selection detaches
                // exactly this handler.
                if ((!object.ReferenceEquals(m_objLastSelectedGroup, null) &&
                    !object.ReferenceEquals(this.m_HandlerTimersChanged, null))) {
                    this.m_objLastSelectedGroup.TimersChanged -= this.m_HandlerTimersChanged;
                }
                this.m_HandlerTimersChanged =
                    new CollectionChangedEventHandler<Timer>(this.objSelectedGroup_TimersChanged);
                objSelectedGroup.TimersChanged += this.m_HandlerTimersChanged;
                this.m_objLastSelectedGroup = objSelectedGroup;
            } catch (Exception ex) {
                System.Console.WriteLine(ex.Message);
            }
        }
        
        /// <summary>
        /// Adds a given Timer to the timers selection.
        /// </summary>
        /// <param name="objTimer">The Timer object to add.</param>
        private void AddTimer(Timer objTimer) {
            // Each entry wraps the Timer with its TimerName; cmbTimers_SelectedIndexChanged and
            // RemoveTimer read the Timer back through Value.
            this.cmbTimers.Items.Add(new ListControlItem<Timer>(objTimer, objTimer.TimerName));
        }
        
        /// <summary>
        /// This method is used to clear the timers list and the marks shown.
        /// </summary>
        private void ClearTimers() {
            // Runs when the selected group's timer collection is cleared; besides emptying both
            // controls, it detaches from the selected timer's MarksChanged and resets that pair to
            // null.
            this.cmbTimers.Items.Clear();
            this.lvMarks.Items.Clear();
            if ((!object.ReferenceEquals(this.m_objLastSelectedTimer, null) &&
                !object.ReferenceEquals(this.m_HandlerMarksChanged, null))) {
                this.m_objLastSelectedTimer.MarksChanged -= this.m_HandlerMarksChanged;
            }
            this.m_objLastSelectedTimer = null;
            this.m_HandlerMarksChanged = null;
        }
        
        /// <summary>
        /// This method is used to remove a given timer from the timers list.
        /// </summary>
        /// <param name="sTimerName">The name of the timer to remove.</param>
        private void RemoveTimer(string sTimerName) {
            // When the removed name is the one shown in cmbTimers, the selected entry itself is
            // removed and the marks list is emptied.
            if (this.cmbTimers.Text == sTimerName) {
                cmbTimers.Items.RemoveAt(this.cmbTimers.SelectedIndex);
                lvMarks.Items.Clear();
                if ((!object.ReferenceEquals(this.m_objLastSelectedTimer, null) &&
                    !object.ReferenceEquals(this.m_HandlerMarksChanged, null))) {
                    this.m_objLastSelectedTimer.MarksChanged -= this.m_HandlerMarksChanged;
                }
                this.m_objLastSelectedTimer = null;
                this.m_HandlerMarksChanged = null;
                return;
            }
            // Otherwise the first entry whose Timer has that name is removed; if the shown text
            // still equals that name afterwards, the marks and the timer subscription are cleared
            // as well.
            for (int i = 0; i < cmbTimers.Items.Count; i++) {
                if (((ListControlItem<Timer>)(cmbTimers.Items[i])).Value.TimerName == sTimerName) {
                    cmbTimers.Items.RemoveAt(i);
                    if (this.cmbTimers.Text == sTimerName) {
                        ClearMarks();
                        if ((!object.ReferenceEquals(this.m_objLastSelectedTimer, null) &&
                            !object.ReferenceEquals(this.m_HandlerMarksChanged, null))) {
                            this.m_objLastSelectedTimer.MarksChanged -= this.m_HandlerMarksChanged;
                            this.m_HandlerMarksChanged = null;
                        }
                        this.m_objLastSelectedTimer = null;
                        this.m_HandlerMarksChanged = null;
                    }
                    break;
                }
            }
        }
        
        /// <summary>
        /// Fired once the selected group's timers have changed.
        /// </summary>
        private void objSelectedGroup_TimersChanged(object sender, CollectionChangedEventArgs<Timer> e) {
            // TimersChanged may be raised off the UI thread, so the handler queues itself again on
            // the thread of lvMarks with BeginInvoke and returns; the change is applied later.
            if ((this.lvMarks.InvokeRequired == true)) {
                this.lvMarks.BeginInvoke(new CollectionChangedEventHandler<Timer>(this.objSelectedGroup_TimersChanged),
                                        new object[] {
                                        sender,
                                        e});
                return;
            }
            try {
                switch (e.CollectionChangeType) {
                    case CollectionChangeType.eAdd:
                        this.AddTimer(e.AffectedItem);
                        break;
                    case CollectionChangeType.eRemove:
                        // Removal is matched by TimerName, not by object identity.
                        this.RemoveTimer(e.AffectedItem.TimerName);
                        break;
                    case CollectionChangeType.eClear:
                        this.ClearTimers();
                        break;
                }
            } catch (Exception ex) {
                System.Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// This method is used to add a given TimersGroup to display.
        /// </summary>
        /// <param name="objGroup">The TimersGroup object to add.</param>
        private void AddGroup(TimersGroup objGroup) {
            // Null groups are skipped; the wrapper keeps the group so the selection handler and
            // RemoveGroup can read it back through Value.
            if (object.ReferenceEquals(objGroup, null)) {
                return;
            }
            ListControlItem<TimersGroup> Wrap = new ListControlItem<TimersGroup>(objGroup, objGroup.GroupName);
            this.cmbGroups.Items.Add(Wrap);
        }
        
        /// <summary>
        /// This method is used to clear groups and all it's related items.
        /// </summary>
        private void ClearGroups() {
            // Empties all three controls, detaches the selected group's TimersChanged handler and
            // resets that pair to null.
            cmbGroups.Items.Clear();
            ClearTimers();
            if ((!object.ReferenceEquals(this.m_objLastSelectedGroup, null) &&
                !object.ReferenceEquals(this.m_HandlerTimersChanged, null))) {
                this.m_objLastSelectedGroup.TimersChanged -= this.m_HandlerTimersChanged;
            }
            this.m_objLastSelectedGroup = null;
            this.m_HandlerTimersChanged = null;
        }
        
        /// <summary>
        /// This method is used to remove a given group from display.
        /// </summary>
        private void RemoveGroup(string sGroupName) {
            // Finds the first entry with this group name; if it is the group shown in cmbGroups,
            // that group's timers, marks and TimersChanged subscription are dropped before the
            // entry is removed.
            for (int i = 0; i < cmbGroups.Items.Count; i++) {
                ListControlItem<TimersGroup> Wrap = ((ListControlItem<TimersGroup>)(cmbGroups.Items[i]));
                if (Wrap.Value.GroupName == sGroupName) {
                    if ((this.cmbGroups.Text == sGroupName)) {
                        this.ClearTimers();
                        if (!object.ReferenceEquals(this.m_objLastSelectedGroup, null) &&
                            !object.ReferenceEquals(this.m_HandlerTimersChanged, null)) {
                            this.m_objLastSelectedGroup.TimersChanged -= this.m_HandlerTimersChanged;
                        }
                        this.m_objLastSelectedGroup = null;
                        this.m_HandlerTimersChanged = null;
                    }
                    cmbGroups.Items.RemoveAt(i);
                    return;
                }
            }
        }
        
        /// <summary>
        /// This method is fired once the groups changed.
        /// </summary>
        private void TimersManager_GroupsChanged(object sender, CollectionChangedEventArgs<TimersGroup> e) {
            // GroupsChanged may arrive off the UI thread, so the handler is queued again on the
            // thread of cmbTimers with BeginInvoke and applied later.
            if ((this.cmbTimers.InvokeRequired == true)) {
                this.cmbTimers.BeginInvoke(new CollectionChangedEventHandler<TimersGroup>(this.TimersManager_GroupsChanged)
                                          ,
                                          new object[] {
                                          sender,
                                          e});
                return;
            }
            try {
                // Exceptions raised while applying the change are written to the console and
                // swallowed.
                switch (e.CollectionChangeType) {
                    case CollectionChangeType.eAdd:
                        this.AddGroup(e.AffectedItem);
                        break;
                    case CollectionChangeType.eRemove:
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
        /// This method is used to export the listview to excel.
        /// </summary>
        private void mnuExport_Click(object sender, EventArgs e) {
            // Hands only lvMarks, holding the selected timer's marks as currently shown, to
            // Assistant.ExportListViewToExcel.
            Assistant.ExportListViewToExcel(this.lvMarks);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // The components container owns mnu, which was created with it in InitializeComponent,
            // so disposing the container releases the context menu.
            if (disposing) {
                TimersManager.GroupsChanged -=
                    new CollectionChangedEventHandler<TimersGroup>(this.TimersManager_GroupsChanged);
                this.ClearGroups();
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
            this.cmbTimers = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lvMarks = new System.Windows.Forms.ListView();
            this.columnHeader27 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader28 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader29 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader30 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader31 = new System.Windows.Forms.ColumnHeader();
            this.cmbGroups = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.mnu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuExport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbTimers
            // 
            this.cmbTimers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTimers.FormattingEnabled = true;
            this.cmbTimers.Location = new System.Drawing.Point(336, 3);
            this.cmbTimers.Name = "cmbTimers";
            this.cmbTimers.Size = new System.Drawing.Size(143, 21);
            this.cmbTimers.TabIndex = 12;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(255, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 13);
            this.label4.TabIndex = 11;
            this.label4.Text = "Choose Timer:";
            // 
            // lvMarks
            // 
            this.lvMarks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvMarks.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                        this.columnHeader27,
                        this.columnHeader28,
                        this.columnHeader29,
                        this.columnHeader30,
                        this.columnHeader31});
            this.lvMarks.ContextMenuStrip = this.mnu;
            this.lvMarks.FullRowSelect = true;
            this.lvMarks.HideSelection = false;
            this.lvMarks.Location = new System.Drawing.Point(3, 30);
            this.lvMarks.Name = "lvMarks";
            this.lvMarks.Size = new System.Drawing.Size(693, 285);
            this.lvMarks.TabIndex = 10;
            this.lvMarks.UseCompatibleStateImageBehavior = false;
            this.lvMarks.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader27
            // 
            this.columnHeader27.Text = "Mark Name";
            this.columnHeader27.Width = 80;
            // 
            // columnHeader28
            // 
            this.columnHeader28.Text = "Elapsed Time";
            this.columnHeader28.Width = 80;
            // 
            // columnHeader29
            // 
            this.columnHeader29.Text = "Lap Time";
            this.columnHeader29.Width = 80;
            // 
            // columnHeader30
            // 
            this.columnHeader30.Text = "Elapsed In Ticks";
            this.columnHeader30.Width = 95;
            // 
            // columnHeader31
            // 
            this.columnHeader31.Text = "Lap In Ticks";
            this.columnHeader31.Width = 85;
            // 
            // cmbGroups
            // 
            this.cmbGroups.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroups.FormattingEnabled = true;
            this.cmbGroups.Location = new System.Drawing.Point(93, 3);
            this.cmbGroups.Name = "cmbGroups";
            this.cmbGroups.Size = new System.Drawing.Size(143, 21);
            this.cmbGroups.TabIndex = 9;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(78, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Choose Group:";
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
            // MarksViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbTimers);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lvMarks);
            this.Controls.Add(this.cmbGroups);
            this.Controls.Add(this.label3);
            this.Name = "MarksViewer";
            this.Size = new System.Drawing.Size(696, 318);
            this.Load += new System.EventHandler(this.MarksViewer_Load);
            this.mnu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}

#pragma warning restore 1591
