using System;

namespace Valnovex.Spel.Etap {
	partial class frmLogs {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.lvLogs = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.lvTasks = new System.Windows.Forms.ListView();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.SuspendLayout();
			//
			//splitContainer1
			//
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			//
			//splitContainer1.Panel1
			//
			this.splitContainer1.Panel1.Controls.Add(this.lvTasks);
			//
			//splitContainer1.Panel2
			//
			this.splitContainer1.Panel2.Controls.Add(this.lvLogs);
			this.splitContainer1.Size = new System.Drawing.Size(818, 391);
			this.splitContainer1.SplitterDistance = 180;
			this.splitContainer1.TabIndex = 1;
			//
			//lvLogs
			//
			this.lvLogs.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.columnHeader1 });
			this.lvLogs.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvLogs.Location = new System.Drawing.Point(0, 0);
			this.lvLogs.Name = "lvLogs";
			this.lvLogs.ShowItemToolTips = true;
			this.lvLogs.Size = new System.Drawing.Size(634, 391);
			this.lvLogs.TabIndex = 1;
			this.lvLogs.UseCompatibleStateImageBehavior = false;
			this.lvLogs.View = System.Windows.Forms.View.Details;
			this.lvLogs.Resize += new System.EventHandler(this.lvLogs_Resize_1);
			//
			//columnHeader1
			//
			this.columnHeader1.Text = "Log";
			this.columnHeader1.Width = 444;
			//
			//lvTasks
			//
			this.lvTasks.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.columnHeader2 });
			this.lvTasks.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvTasks.Location = new System.Drawing.Point(0, 0);
			this.lvTasks.Name = "lvTasks";
			this.lvTasks.Size = new System.Drawing.Size(180, 391);
			this.lvTasks.TabIndex = 0;
			this.lvTasks.UseCompatibleStateImageBehavior = false;
			this.lvTasks.View = System.Windows.Forms.View.Details;
			this.lvTasks.Resize += new System.EventHandler(this.listView1_Resize);
			this.lvTasks.SelectedIndexChanged += new System.EventHandler(this.lvTasks_SelectedIndexChanged);
			//
			//columnHeader2
			//
			this.columnHeader2.Text = "Task";
			//
			//frmLogs
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(818, 391);
			this.Controls.Add(this.splitContainer1);
			this.Name = "frmLogs";
			this.Text = "frmLogs";
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.ResumeLayout(false);
		
		}

		#endregion

		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.ListView lvTasks;
		private System.Windows.Forms.ListView lvLogs;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
	}
}
