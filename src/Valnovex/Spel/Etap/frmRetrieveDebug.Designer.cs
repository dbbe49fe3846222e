namespace Valnovex.Spel.Etap
{
    partial class frmRetrieveDebug
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTime = new System.Windows.Forms.Label();
            this.grpTasks = new System.Windows.Forms.GroupBox();
            this.displayTasks1 = new Valnovex.Spel.Tasks.DisplayTasks();
            this.tabDebug = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.displayExceptions1 = new Pelrenor.Exceptions.ExceptionsViewer();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.threadsWatcher1 = new Valnovex.Spel.Threads.ThreadsViewer();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.objTasksWatcher = new Pelrenor.Debugging.Controls.ObjectsViewer();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.traceListener1 = new Pelrenor.Debugging.Controls.TraceViewer();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.timersViewer1 = new Pelrenor.Debugging.Timers.CombinedViewer();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.multiTraceViewer1 = new Pelrenor.Debugging.Server.MultiTraceViewer();
            this.lblCreateProgress = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnLoadTasks = new System.Windows.Forms.Button();
            this.btnShowTree = new System.Windows.Forms.Button();
            this.lblMaxThreads = new System.Windows.Forms.Label();
            this.btnImport = new System.Windows.Forms.Button();
            this.txtMaxThreads = new System.Windows.Forms.MaskedTextBox();
            this.btnShowLogs = new System.Windows.Forms.Button();
            this.btnAttachDebugger = new System.Windows.Forms.Button();
            this.grpTasks.SuspendLayout();
            this.tabDebug.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Enabled = false;
            this.btnCancel.Location = new System.Drawing.Point(733, 67);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancel.Size = new System.Drawing.Size(94, 23);
            this.btnCancel.TabIndex = 21;
            // 
            // prg
            // 
            this.prg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.prg.Location = new System.Drawing.Point(7, 26);
            this.prg.Margin = new System.Windows.Forms.Padding(4);
            this.prg.Size = new System.Drawing.Size(884, 10);
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(6, 9);
            this.lblStatus.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblStatus.Size = new System.Drawing.Size(24, 13);
            this.lblStatus.Text = "Idle";
            // 
            // lblTime
            // 
            this.lblTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTime.AutoSize = true;
            this.lblTime.Location = new System.Drawing.Point(753, -1);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(10, 13);
            this.lblTime.TabIndex = 5;
            this.lblTime.Text = "t";
            // 
            // grpTasks
            // 
            this.grpTasks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpTasks.Controls.Add(this.displayTasks1);
            this.grpTasks.Location = new System.Drawing.Point(6, 95);
            this.grpTasks.Name = "grpTasks";
            this.grpTasks.Size = new System.Drawing.Size(1133, 328);
            this.grpTasks.TabIndex = 6;
            this.grpTasks.TabStop = false;
            this.grpTasks.Text = "Tasks";
            // 
            // displayTasks1
            // 
            this.displayTasks1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.displayTasks1.Location = new System.Drawing.Point(3, 16);
            this.displayTasks1.Margin = new System.Windows.Forms.Padding(4);
            this.displayTasks1.Name = "displayTasks1";
            this.displayTasks1.Size = new System.Drawing.Size(1127, 309);
            this.displayTasks1.TabIndex = 0;
            this.displayTasks1.Tasks = null;
            // 
            // tabDebug
            // 
            this.tabDebug.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabDebug.Controls.Add(this.tabPage1);
            this.tabDebug.Controls.Add(this.tabPage2);
            this.tabDebug.Controls.Add(this.tabPage3);
            this.tabDebug.Controls.Add(this.tabPage4);
            this.tabDebug.Controls.Add(this.tabPage5);
            this.tabDebug.Controls.Add(this.tabPage6);
            this.tabDebug.Location = new System.Drawing.Point(6, 430);
            this.tabDebug.Name = "tabDebug";
            this.tabDebug.SelectedIndex = 0;
            this.tabDebug.Size = new System.Drawing.Size(1130, 175);
            this.tabDebug.TabIndex = 12;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.displayExceptions1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1122, 149);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Exceptions";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // displayExceptions1
            // 
            this.displayExceptions1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.displayExceptions1.Location = new System.Drawing.Point(3, 3);
            this.displayExceptions1.Name = "displayExceptions1";
            this.displayExceptions1.Size = new System.Drawing.Size(1116, 143);
            this.displayExceptions1.TabIndex = 1;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.threadsWatcher1);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1122, 149);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Threads";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // threadsWatcher1
            // 
            this.threadsWatcher1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.threadsWatcher1.Location = new System.Drawing.Point(3, 3);
            this.threadsWatcher1.Margin = new System.Windows.Forms.Padding(4);
            this.threadsWatcher1.Name = "threadsWatcher1";
            this.threadsWatcher1.Size = new System.Drawing.Size(1116, 183);
            this.threadsWatcher1.TabIndex = 1;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.objTasksWatcher);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(1122, 149);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Tasks";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // objTasksWatcher
            // 
            this.objTasksWatcher.Dock = System.Windows.Forms.DockStyle.Fill;
            this.objTasksWatcher.Location = new System.Drawing.Point(3, 3);
            this.objTasksWatcher.Name = "objTasksWatcher";
            this.objTasksWatcher.Size = new System.Drawing.Size(1116, 183);
            this.objTasksWatcher.TabIndex = 0;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.traceListener1);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(1122, 149);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Log";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // traceListener1
            // 
            this.traceListener1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.traceListener1.FollowNewLog = true;
            this.traceListener1.Location = new System.Drawing.Point(0, 0);
            this.traceListener1.Margin = new System.Windows.Forms.Padding(4);
            this.traceListener1.Name = "traceListener1";
            this.traceListener1.NewOnTop = true;
            this.traceListener1.Size = new System.Drawing.Size(1122, 189);
            this.traceListener1.TabIndex = 0;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.timersViewer1);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(1122, 149);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "Timers";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // timersViewer1
            // 
            this.timersViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.timersViewer1.Location = new System.Drawing.Point(3, 3);
            this.timersViewer1.Margin = new System.Windows.Forms.Padding(4);
            this.timersViewer1.Name = "timersViewer1";
            this.timersViewer1.Size = new System.Drawing.Size(1116, 183);
            this.timersViewer1.TabIndex = 0;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.multiTraceViewer1);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(1122, 149);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "Tasks Logs";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // multiTraceViewer1
            // 
            this.multiTraceViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.multiTraceViewer1.Location = new System.Drawing.Point(3, 3);
            this.multiTraceViewer1.Margin = new System.Windows.Forms.Padding(4);
            this.multiTraceViewer1.Name = "multiTraceViewer1";
            this.multiTraceViewer1.Size = new System.Drawing.Size(1116, 183);
            this.multiTraceViewer1.TabIndex = 0;
            // 
            // lblCreateProgress
            // 
            this.lblCreateProgress.AutoSize = true;
            this.lblCreateProgress.Location = new System.Drawing.Point(12, 40);
            this.lblCreateProgress.Name = "lblCreateProgress";
            this.lblCreateProgress.Size = new System.Drawing.Size(35, 13);
            this.lblCreateProgress.TabIndex = 13;
            this.lblCreateProgress.Text = "label1";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(213, 66);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(94, 23);
            this.btnSave.TabIndex = 14;
            this.btnSave.Text = "Save Tasks";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnLoadTasks
            // 
            this.btnLoadTasks.Location = new System.Drawing.Point(113, 66);
            this.btnLoadTasks.Name = "btnLoadTasks";
            this.btnLoadTasks.Size = new System.Drawing.Size(94, 23);
            this.btnLoadTasks.TabIndex = 15;
            this.btnLoadTasks.Text = "Load Tasks";
            this.btnLoadTasks.UseVisualStyleBackColor = true;
            this.btnLoadTasks.Click += new System.EventHandler(this.btnLoadTasks_Click);
            // 
            // btnShowTree
            // 
            this.btnShowTree.Location = new System.Drawing.Point(313, 67);
            this.btnShowTree.Name = "btnShowTree";
            this.btnShowTree.Size = new System.Drawing.Size(94, 23);
            this.btnShowTree.TabIndex = 16;
            this.btnShowTree.Text = "ShowTree";
            this.btnShowTree.UseVisualStyleBackColor = true;
            this.btnShowTree.Click += new System.EventHandler(this.btnShowTree_Click);
            // 
            // lblMaxThreads
            // 
            this.lblMaxThreads.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMaxThreads.AutoSize = true;
            this.lblMaxThreads.Location = new System.Drawing.Point(498, 69);
            this.lblMaxThreads.Name = "lblMaxThreads";
            this.lblMaxThreads.Size = new System.Drawing.Size(72, 13);
            this.lblMaxThreads.TabIndex = 17;
            this.lblMaxThreads.Text = "Max Threads:";
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(13, 67);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(94, 23);
            this.btnImport.TabIndex = 19;
            this.btnImport.Text = "Import";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // txtMaxThreads
            // 
            this.txtMaxThreads.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMaxThreads.BeepOnError = true;
            this.txtMaxThreads.Location = new System.Drawing.Point(576, 66);
            this.txtMaxThreads.Mask = "00";
            this.txtMaxThreads.Name = "txtMaxThreads";
            this.txtMaxThreads.Size = new System.Drawing.Size(33, 20);
            this.txtMaxThreads.TabIndex = 20;
            this.txtMaxThreads.Text = "1";
            // 
            // btnShowLogs
            // 
            this.btnShowLogs.Location = new System.Drawing.Point(412, 67);
            this.btnShowLogs.Margin = new System.Windows.Forms.Padding(2);
            this.btnShowLogs.Name = "btnShowLogs";
            this.btnShowLogs.Size = new System.Drawing.Size(76, 23);
            this.btnShowLogs.TabIndex = 22;
            this.btnShowLogs.Text = "Show Logs";
            this.btnShowLogs.UseVisualStyleBackColor = true;
            this.btnShowLogs.Click += new System.EventHandler(this.bntShowLogs_Click);
            // 
            // btnAttachDebugger
            // 
            this.btnAttachDebugger.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAttachDebugger.Location = new System.Drawing.Point(651, 67);
            this.btnAttachDebugger.Name = "btnAttachDebugger";
            this.btnAttachDebugger.Size = new System.Drawing.Size(75, 23);
            this.btnAttachDebugger.TabIndex = 23;
            this.btnAttachDebugger.Text = "Attach";
            this.btnAttachDebugger.UseVisualStyleBackColor = true;
            this.btnAttachDebugger.Click += new System.EventHandler(this.btnAttachDebugger_Click);
            // 
            // frmRetrieveDebug
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(903, 605);
            this.Controls.Add(this.btnAttachDebugger);
            this.Controls.Add(this.btnShowLogs);
            this.Controls.Add(this.tabDebug);
            this.Controls.Add(this.txtMaxThreads);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.lblMaxThreads);
            this.Controls.Add(this.btnShowTree);
            this.Controls.Add(this.btnLoadTasks);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.grpTasks);
            this.Controls.Add(this.lblCreateProgress);
            this.Controls.Add(this.lblTime);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmRetrieveDebug";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Retrieve ETAP";
            this.Load += new System.EventHandler(this.frmRetrieveEtap_Load);
            this.Controls.SetChildIndex(this.prg, 0);
            this.Controls.SetChildIndex(this.lblStatus, 0);
            this.Controls.SetChildIndex(this.lblTime, 0);
            this.Controls.SetChildIndex(this.lblCreateProgress, 0);
            this.Controls.SetChildIndex(this.grpTasks, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnLoadTasks, 0);
            this.Controls.SetChildIndex(this.btnShowTree, 0);
            this.Controls.SetChildIndex(this.lblMaxThreads, 0);
            this.Controls.SetChildIndex(this.btnImport, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.txtMaxThreads, 0);
            this.Controls.SetChildIndex(this.tabDebug, 0);
            this.Controls.SetChildIndex(this.btnShowLogs, 0);
            this.Controls.SetChildIndex(this.btnAttachDebugger, 0);
            this.grpTasks.ResumeLayout(false);
            this.tabDebug.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.GroupBox grpTasks;
        private Tasks.DisplayTasks displayTasks1;
        private System.Windows.Forms.TabControl tabDebug;
        private System.Windows.Forms.TabPage tabPage1;
        private Pelrenor.Exceptions.ExceptionsViewer displayExceptions1;
        private System.Windows.Forms.TabPage tabPage2;
        private Threads.ThreadsViewer threadsWatcher1;
        private System.Windows.Forms.TabPage tabPage3;
        private Pelrenor.Debugging.Controls.ObjectsViewer objTasksWatcher;
        private System.Windows.Forms.Label lblCreateProgress;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnLoadTasks;
        private System.Windows.Forms.Button btnShowTree;
        private System.Windows.Forms.Label lblMaxThreads;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.MaskedTextBox txtMaxThreads;
        private System.Windows.Forms.TabPage tabPage4;
        private Pelrenor.Debugging.Controls.TraceViewer traceListener1;
        private System.Windows.Forms.TabPage tabPage5;
        private Pelrenor.Debugging.Timers.CombinedViewer timersViewer1;
        private System.Windows.Forms.TabPage tabPage6;
        private Pelrenor.Debugging.Server.MultiTraceViewer multiTraceViewer1;
        private System.Windows.Forms.Button btnShowLogs;
        private System.Windows.Forms.Button btnAttachDebugger;
    }
}
