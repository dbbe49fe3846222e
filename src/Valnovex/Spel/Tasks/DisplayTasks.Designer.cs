/*
 * Designer half of DisplayTasks: builds the task list above a tab control of attribute,
 * dependency, exception and imported-attribute lists, plus the group-by menu whose Tags hold
 * column indices and the Parents and Children groups that code uses by index.
 */
namespace Valnovex.Spel.Tasks
{
    partial class DisplayTasks
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            // components owns the ToolTip and the context menu, so disposing it releases both.
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("Parents", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup2 = new System.Windows.Forms.ListViewGroup("Children", System.Windows.Forms.HorizontalAlignment.Left);
            this.lvAttributes = new System.Windows.Forms.ListView();
            this.tabDependencies = new System.Windows.Forms.TabPage();
            this.lvDependencies = new System.Windows.Forms.ListView();
            this.tabAttributes = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lvTasks = new System.Windows.Forms.ListView();
            this.mnuTasks = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuGroupBy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGroupByNone = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuGroupByTaskType = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGroupByTaskStatus = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGroupByItemType = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGroupBySourceItemType = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGroupBySourceApplication = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGroupByCreatedBy = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabExceptions = new System.Windows.Forms.TabPage();
            this.lvExceptions = new System.Windows.Forms.ListView();
            this.colType = new System.Windows.Forms.ColumnHeader();
            this.colDesc = new System.Windows.Forms.ColumnHeader();
            this.tabImpotedAttrbiutes = new System.Windows.Forms.TabPage();
            this.lvImportedAttributes = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.mnuGroupByIgnored = new System.Windows.Forms.ToolStripMenuItem();
            this.tabDependencies.SuspendLayout();
            this.tabAttributes.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.mnuTasks.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabExceptions.SuspendLayout();
            this.tabImpotedAttrbiutes.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvAttributes
            // 
            this.lvAttributes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvAttributes.FullRowSelect = true;
            this.lvAttributes.GridLines = true;
            this.lvAttributes.Location = new System.Drawing.Point(3, 3);
            this.lvAttributes.MultiSelect = false;
            this.lvAttributes.Name = "lvAttributes";
            this.lvAttributes.ShowItemToolTips = true;
            this.lvAttributes.Size = new System.Drawing.Size(656, 162);
            this.lvAttributes.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvAttributes.TabIndex = 2;
            this.lvAttributes.UseCompatibleStateImageBehavior = false;
            this.lvAttributes.View = System.Windows.Forms.View.Details;
            this.lvAttributes.DoubleClick += new System.EventHandler(this.lvAttributes_DoubleClick);
            // 
            // tabDependencies
            // 
            this.tabDependencies.Controls.Add(this.lvDependencies);
            this.tabDependencies.Location = new System.Drawing.Point(4, 22);
            this.tabDependencies.Name = "tabDependencies";
            this.tabDependencies.Padding = new System.Windows.Forms.Padding(3);
            this.tabDependencies.Size = new System.Drawing.Size(662, 168);
            this.tabDependencies.TabIndex = 1;
            this.tabDependencies.Text = "Dependencies";
            this.tabDependencies.UseVisualStyleBackColor = true;
            // 
            // lvDependencies
            // 
            this.lvDependencies.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvDependencies.FullRowSelect = true;
            this.lvDependencies.GridLines = true;
            listViewGroup1.Header = "Parents";
            listViewGroup1.Name = "listViewGroup1";
            listViewGroup2.Header = "Children";
            listViewGroup2.Name = "listViewGroup2";
            this.lvDependencies.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1,
            listViewGroup2});
            this.lvDependencies.HideSelection = false;
            this.lvDependencies.Location = new System.Drawing.Point(3, 3);
            this.lvDependencies.MultiSelect = false;
            this.lvDependencies.Name = "lvDependencies";
            this.lvDependencies.Size = new System.Drawing.Size(656, 162);
            this.lvDependencies.TabIndex = 1;
            this.lvDependencies.UseCompatibleStateImageBehavior = false;
            this.lvDependencies.View = System.Windows.Forms.View.Details;
            // 
            // tabAttributes
            // 
            this.tabAttributes.Controls.Add(this.lvAttributes);
            this.tabAttributes.Location = new System.Drawing.Point(4, 22);
            this.tabAttributes.Name = "tabAttributes";
            this.tabAttributes.Padding = new System.Windows.Forms.Padding(3);
            this.tabAttributes.Size = new System.Drawing.Size(662, 168);
            this.tabAttributes.TabIndex = 0;
            this.tabAttributes.Text = "Attributes";
            this.tabAttributes.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.lvTasks);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer1.Size = new System.Drawing.Size(670, 514);
            this.splitContainer1.SplitterDistance = 316;
            this.splitContainer1.TabIndex = 1;
            // 
            // lvTasks
            // 
            this.lvTasks.ContextMenuStrip = this.mnuTasks;
            this.lvTasks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvTasks.FullRowSelect = true;
            this.lvTasks.GridLines = true;
            this.lvTasks.HideSelection = false;
            this.lvTasks.Location = new System.Drawing.Point(0, 0);
            this.lvTasks.MultiSelect = false;
            this.lvTasks.Name = "lvTasks";
            this.lvTasks.Size = new System.Drawing.Size(670, 316);
            this.lvTasks.TabIndex = 0;
            this.toolTip1.SetToolTip(this.lvTasks, "Count");
            this.lvTasks.UseCompatibleStateImageBehavior = false;
            this.lvTasks.View = System.Windows.Forms.View.Details;
            // 
            // mnuTasks
            // 
            this.mnuTasks.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuGroupBy});
            this.mnuTasks.Name = "mnuTasks";
            this.mnuTasks.ShowImageMargin = false;
            this.mnuTasks.Size = new System.Drawing.Size(128, 48);
            // 
            // mnuGroupBy
            // 
            this.mnuGroupBy.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuGroupByNone,
            this.toolStripSeparator1,
            this.mnuGroupByTaskType,
            this.mnuGroupByTaskStatus,
            this.mnuGroupByItemType,
            this.mnuGroupBySourceItemType,
            this.mnuGroupByIgnored,
            this.mnuGroupBySourceApplication,
            this.mnuGroupByCreatedBy});
            this.mnuGroupBy.Name = "mnuGroupBy";
            this.mnuGroupBy.Size = new System.Drawing.Size(127, 22);
            this.mnuGroupBy.Text = "Group By";
            // 
            // mnuGroupByNone
            // 
            this.mnuGroupByNone.Checked = true;
            this.mnuGroupByNone.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuGroupByNone.Name = "mnuGroupByNone";
            this.mnuGroupByNone.Size = new System.Drawing.Size(162, 22);
            this.mnuGroupByNone.Text = "None";
            this.mnuGroupByNone.Click += new System.EventHandler(this.mnuGroupByNone_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(159, 6);
            // 
            // mnuGroupByTaskType
            // 
            this.mnuGroupByTaskType.Name = "mnuGroupByTaskType";
            this.mnuGroupByTaskType.Size = new System.Drawing.Size(162, 22);
            this.mnuGroupByTaskType.Tag = "1";
            this.mnuGroupByTaskType.Text = "Task Type";
            // 
            // mnuGroupByTaskStatus
            // 
            this.mnuGroupByTaskStatus.Name = "mnuGroupByTaskStatus";
            this.mnuGroupByTaskStatus.Size = new System.Drawing.Size(162, 22);
            this.mnuGroupByTaskStatus.Tag = "2";
            this.mnuGroupByTaskStatus.Text = "Task Status";
            // 
            // mnuGroupByItemType
            // 
            this.mnuGroupByItemType.Name = "mnuGroupByItemType";
            this.mnuGroupByItemType.Size = new System.Drawing.Size(162, 22);
            this.mnuGroupByItemType.Tag = "3";
            this.mnuGroupByItemType.Text = "Item Type";
            // 
            // mnuGroupBySourceItemType
            // 
            this.mnuGroupBySourceItemType.Name = "mnuGroupBySourceItemType";
            this.mnuGroupBySourceItemType.Size = new System.Drawing.Size(162, 22);
            this.mnuGroupBySourceItemType.Tag = "5";
            this.mnuGroupBySourceItemType.Text = "Source Item Type";
            // 
            // mnuGroupBySourceApplication
            // 
            this.mnuGroupBySourceApplication.Name = "mnuGroupBySourceApplication";
            this.mnuGroupBySourceApplication.Size = new System.Drawing.Size(162, 22);
            this.mnuGroupBySourceApplication.Tag = "9";
            this.mnuGroupBySourceApplication.Text = "Source Application";
            // 
            // mnuGroupByCreatedBy
            // 
            this.mnuGroupByCreatedBy.Name = "mnuGroupByCreatedBy";
            this.mnuGroupByCreatedBy.Size = new System.Drawing.Size(162, 22);
            this.mnuGroupByCreatedBy.Tag = "12";
            this.mnuGroupByCreatedBy.Text = "Created By";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabAttributes);
            this.tabControl1.Controls.Add(this.tabDependencies);
            this.tabControl1.Controls.Add(this.tabExceptions);
            this.tabControl1.Controls.Add(this.tabImpotedAttrbiutes);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(670, 194);
            this.tabControl1.TabIndex = 2;
            // 
            // tabExceptions
            // 
            this.tabExceptions.Controls.Add(this.lvExceptions);
            this.tabExceptions.Location = new System.Drawing.Point(4, 22);
            this.tabExceptions.Name = "tabExceptions";
            this.tabExceptions.Size = new System.Drawing.Size(662, 168);
            this.tabExceptions.TabIndex = 2;
            this.tabExceptions.Text = "Exceptions";
            this.tabExceptions.UseVisualStyleBackColor = true;
            // 
            // lvExceptions
            // 
            this.lvExceptions.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colType,
            this.colDesc});
            this.lvExceptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvExceptions.FullRowSelect = true;
            this.lvExceptions.Location = new System.Drawing.Point(0, 0);
            this.lvExceptions.Name = "lvExceptions";
            this.lvExceptions.Size = new System.Drawing.Size(662, 168);
            this.lvExceptions.TabIndex = 0;
            this.lvExceptions.UseCompatibleStateImageBehavior = false;
            this.lvExceptions.View = System.Windows.Forms.View.Details;
            this.lvExceptions.DoubleClick += new System.EventHandler(this.lvExceptions_DoubleClick);
            // 
            // colType
            // 
            this.colType.Text = "Type";
            this.colType.Width = 125;
            // 
            // colDesc
            // 
            this.colDesc.Text = "Description";
            this.colDesc.Width = 536;
            // 
            // tabImpotedAttrbiutes
            // 
            this.tabImpotedAttrbiutes.Controls.Add(this.lvImportedAttributes);
            this.tabImpotedAttrbiutes.Location = new System.Drawing.Point(4, 22);
            this.tabImpotedAttrbiutes.Name = "tabImpotedAttrbiutes";
            this.tabImpotedAttrbiutes.Padding = new System.Windows.Forms.Padding(3);
            this.tabImpotedAttrbiutes.Size = new System.Drawing.Size(662, 168);
            this.tabImpotedAttrbiutes.TabIndex = 3;
            this.tabImpotedAttrbiutes.Text = "Impoted Attrbiutes";
            this.tabImpotedAttrbiutes.UseVisualStyleBackColor = true;
            // 
            // lvImportedAttributes
            // 
            this.lvImportedAttributes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lvImportedAttributes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvImportedAttributes.FullRowSelect = true;
            this.lvImportedAttributes.Location = new System.Drawing.Point(3, 3);
            this.lvImportedAttributes.Name = "lvImportedAttributes";
            this.lvImportedAttributes.Size = new System.Drawing.Size(656, 162);
            this.lvImportedAttributes.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvImportedAttributes.TabIndex = 0;
            this.lvImportedAttributes.UseCompatibleStateImageBehavior = false;
            this.lvImportedAttributes.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Name";
            this.columnHeader1.Width = 202;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Value";
            this.columnHeader2.Width = 324;
            // 
            // mnuGroupByIgnored
            // 
            this.mnuGroupByIgnored.Name = "mnuGroupByIgnored";
            this.mnuGroupByIgnored.Size = new System.Drawing.Size(162, 22);
            this.mnuGroupByIgnored.Tag = "8";
            this.mnuGroupByIgnored.Text = "Ignore";
            // 
            // DisplayTasks
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "DisplayTasks";
            this.Size = new System.Drawing.Size(670, 514);
            this.Load += new System.EventHandler(this.DisplayTasks_Load);
            this.tabDependencies.ResumeLayout(false);
            this.tabAttributes.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.mnuTasks.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabExceptions.ResumeLayout(false);
            this.tabImpotedAttrbiutes.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
