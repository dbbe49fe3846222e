namespace Pelrenor.Debugging.Controls.Forms {
    partial class frmPropertyDetails {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            this.components = new System.ComponentModel.Container();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.txtInvokeAffection = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnInvoke = new System.Windows.Forms.Button();
            this.cmbFunctions = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.cmbDeclaringType = new System.Windows.Forms.ComboBox();
            this.lblDeclaringType = new System.Windows.Forms.Label();
            this.lvProperties = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.mnuListContext = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuRefreshSelected = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRefreshAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuDetails = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTypeDetails = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuExportToExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuInterfaces = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuShowTree = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.mnuListContext.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.txtInvokeAffection);
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            this.splitContainer1.Panel1.Controls.Add(this.btnInvoke);
            this.splitContainer1.Panel1.Controls.Add(this.cmbFunctions);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1.Controls.Add(this.txtValue);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.cmbDeclaringType);
            this.splitContainer1.Panel2.Controls.Add(this.lblDeclaringType);
            this.splitContainer1.Panel2.Controls.Add(this.lvProperties);
            this.splitContainer1.Size = new System.Drawing.Size(769, 495);
            this.splitContainer1.SplitterDistance = 131;
            this.splitContainer1.TabIndex = 3;
            // 
            // txtInvokeAffection
            // 
            this.txtInvokeAffection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtInvokeAffection.AutoSize = true;
            this.txtInvokeAffection.Location = new System.Drawing.Point(505, 107);
            this.txtInvokeAffection.Name = "txtInvokeAffection";
            this.txtInvokeAffection.Size = new System.Drawing.Size(165, 13);
            this.txtInvokeAffection.TabIndex = 7;
            this.txtInvokeAffection.Text = "Invoke will not affect original data";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 107);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(122, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Parameterless functions:";
            // 
            // btnInvoke
            // 
            this.btnInvoke.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnInvoke.Location = new System.Drawing.Point(408, 103);
            this.btnInvoke.Name = "btnInvoke";
            this.btnInvoke.Size = new System.Drawing.Size(85, 21);
            this.btnInvoke.TabIndex = 5;
            this.btnInvoke.Text = "Invoke";
            this.btnInvoke.UseVisualStyleBackColor = true;
            this.btnInvoke.Click += new System.EventHandler(this.btnInvoke_Click);
            // 
            // cmbFunctions
            // 
            this.cmbFunctions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbFunctions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFunctions.FormattingEnabled = true;
            this.cmbFunctions.Location = new System.Drawing.Point(138, 103);
            this.cmbFunctions.Name = "cmbFunctions";
            this.cmbFunctions.Size = new System.Drawing.Size(264, 21);
            this.cmbFunctions.Sorted = true;
            this.cmbFunctions.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "ToString():";
            // 
            // txtValue
            // 
            this.txtValue.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtValue.Location = new System.Drawing.Point(0, 26);
            this.txtValue.Multiline = true;
            this.txtValue.Name = "txtValue";
            this.txtValue.ReadOnly = true;
            this.txtValue.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtValue.Size = new System.Drawing.Size(765, 69);
            this.txtValue.TabIndex = 2;
            this.txtValue.WordWrap = false;
            // 
            // cmbDeclaringType
            // 
            this.cmbDeclaringType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDeclaringType.FormattingEnabled = true;
            this.cmbDeclaringType.Location = new System.Drawing.Point(138, 3);
            this.cmbDeclaringType.Name = "cmbDeclaringType";
            this.cmbDeclaringType.Size = new System.Drawing.Size(264, 21);
            this.cmbDeclaringType.TabIndex = 3;
            // 
            // lblDeclaringType
            // 
            this.lblDeclaringType.AutoSize = true;
            this.lblDeclaringType.Location = new System.Drawing.Point(5, 4);
            this.lblDeclaringType.Name = "lblDeclaringType";
            this.lblDeclaringType.Size = new System.Drawing.Size(115, 13);
            this.lblDeclaringType.TabIndex = 2;
            this.lblDeclaringType.Text = "Filter by declaring type:";
            // 
            // lvProperties
            // 
            this.lvProperties.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lvProperties.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.lvProperties.ContextMenuStrip = this.mnuListContext;
            this.lvProperties.FullRowSelect = true;
            this.lvProperties.GridLines = true;
            this.lvProperties.HideSelection = false;
            this.lvProperties.Location = new System.Drawing.Point(0, 26);
            this.lvProperties.MultiSelect = false;
            this.lvProperties.Name = "lvProperties";
            this.lvProperties.ShowItemToolTips = true;
            this.lvProperties.Size = new System.Drawing.Size(767, 328);
            this.lvProperties.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvProperties.TabIndex = 1;
            this.lvProperties.UseCompatibleStateImageBehavior = false;
            this.lvProperties.View = System.Windows.Forms.View.Details;
            this.lvProperties.DoubleClick += new System.EventHandler(this.lvProperties_DoubleClick);
            this.lvProperties.SelectedIndexChanged += new System.EventHandler(this.lvProperties_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Name";
            this.columnHeader1.Width = 150;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Value";
            this.columnHeader2.Width = 180;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Type";
            this.columnHeader3.Width = 150;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Declaring Type";
            this.columnHeader4.Width = 150;
            // 
            // mnuListContext
            // 
            this.mnuListContext.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuRefreshSelected,
            this.mnuRefreshAll,
            this.toolStripSeparator1,
            this.mnuDetails,
            this.mnuShowTree,
            this.mnuTypeDetails,
            this.toolStripSeparator3,
            this.mnuExportToExcel,
            this.toolStripSeparator2,
            this.mnuInterfaces});
            this.mnuListContext.Name = "mnuListContext";
            this.mnuListContext.Size = new System.Drawing.Size(157, 198);
            this.mnuListContext.Opening += new System.ComponentModel.CancelEventHandler(this.mnuListContext_Opening);
            // 
            // mnuRefreshSelected
            // 
            this.mnuRefreshSelected.Name = "mnuRefreshSelected";
            this.mnuRefreshSelected.Size = new System.Drawing.Size(156, 22);
            this.mnuRefreshSelected.Text = "Refresh Selected";
            this.mnuRefreshSelected.Click += new System.EventHandler(this.mnuRefreshSelected_Click);
            // 
            // mnuRefreshAll
            // 
            this.mnuRefreshAll.Name = "mnuRefreshAll";
            this.mnuRefreshAll.Size = new System.Drawing.Size(156, 22);
            this.mnuRefreshAll.Text = "Refresh All";
            this.mnuRefreshAll.Click += new System.EventHandler(this.mnuRefreshAll_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(153, 6);
            // 
            // mnuDetails
            // 
            this.mnuDetails.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnuDetails.Name = "mnuDetails";
            this.mnuDetails.Size = new System.Drawing.Size(156, 22);
            this.mnuDetails.Text = "Details";
            this.mnuDetails.Click += new System.EventHandler(this.mnuDetails_Click);
            // 
            // mnuTypeDetails
            // 
            this.mnuTypeDetails.Name = "mnuTypeDetails";
            this.mnuTypeDetails.Size = new System.Drawing.Size(156, 22);
            this.mnuTypeDetails.Text = "Type Details";
            this.mnuTypeDetails.Click += new System.EventHandler(this.mnuTypeDetails_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(153, 6);
            // 
            // mnuExportToExcel
            // 
            this.mnuExportToExcel.Name = "mnuExportToExcel";
            this.mnuExportToExcel.Size = new System.Drawing.Size(156, 22);
            this.mnuExportToExcel.Text = "Export To Excel";
            this.mnuExportToExcel.Click += new System.EventHandler(this.mnuExportToExcel_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(153, 6);
            // 
            // mnuInterfaces
            // 
            this.mnuInterfaces.Name = "mnuInterfaces";
            this.mnuInterfaces.Size = new System.Drawing.Size(156, 22);
            this.mnuInterfaces.Text = "Interfaces";
            // 
            // mnuShowTree
            // 
            this.mnuShowTree.Name = "mnuShowTree";
            this.mnuShowTree.Size = new System.Drawing.Size(156, 22);
            this.mnuShowTree.Text = "Show Tree";
            this.mnuShowTree.Click += new System.EventHandler(this.mnuShowTree_Click);
            // 
            // frmPropertyDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(769, 495);
            this.Controls.Add(this.splitContainer1);
            this.KeyPreview = true;
            this.Name = "frmPropertyDetails";
            this.Text = "Property Details";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmPropertyDetails_KeyPress);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.mnuListContext.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtValue;
        private System.Windows.Forms.ListView lvProperties;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ContextMenuStrip mnuListContext;
        private System.Windows.Forms.ToolStripMenuItem mnuRefreshSelected;
        private System.Windows.Forms.ToolStripMenuItem mnuRefreshAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnuInterfaces;
        private System.Windows.Forms.ToolStripMenuItem mnuDetails;
        private System.Windows.Forms.ToolStripMenuItem mnuTypeDetails;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ComboBox cmbFunctions;
        private System.Windows.Forms.Button btnInvoke;
        private System.Windows.Forms.Label label2;
        protected internal System.Windows.Forms.Label txtInvokeAffection;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ComboBox cmbDeclaringType;
        private System.Windows.Forms.Label lblDeclaringType;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem mnuExportToExcel;
        private System.Windows.Forms.ToolStripMenuItem mnuShowTree;
    }
}
