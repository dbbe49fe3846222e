namespace Valnovex.Spel.Documents.TypicalCBD
{
    partial class frmTCBDCircuits
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.gvTypicalCBD = new System.Windows.Forms.DataGridView();
            this.colCircuitName = new SpelUtilities.Controls.DataGridViews.CustomDataGridTextBoxColumn();
            this.colCircuitType = new SpelUtilities.Controls.DataGridViews.CustomDataGridTextBoxColumn();
            this.colPDB = new SpelUtilities.Controls.DataGridViews.CustomDataGridTextBoxColumn();
            this.colBus = new SpelUtilities.Controls.DataGridViews.CustomDataGridTextBoxColumn();
            this.colCell = new SpelUtilities.Controls.DataGridViews.CustomDataGridTextBoxColumn();
            this.btnFind = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.customDataGridTextBoxColumn1 = new SpelUtilities.Controls.DataGridViews.CustomDataGridTextBoxColumn();
            this.customDataGridTextBoxColumn2 = new SpelUtilities.Controls.DataGridViews.CustomDataGridTextBoxColumn();
            this.customDataGridTextBoxColumn3 = new SpelUtilities.Controls.DataGridViews.CustomDataGridTextBoxColumn();
            this.customDataGridTextBoxColumn4 = new SpelUtilities.Controls.DataGridViews.CustomDataGridTextBoxColumn();
            this.customDataGridTextBoxColumn5 = new SpelUtilities.Controls.DataGridViews.CustomDataGridTextBoxColumn();
            this.btnOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gvTypicalCBD)).BeginInit();
            this.SuspendLayout();
            // 
            // gvTypicalCBD
            // 
            this.gvTypicalCBD.AllowUserToAddRows = false;
            this.gvTypicalCBD.AllowUserToDeleteRows = false;
            this.gvTypicalCBD.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvTypicalCBD.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCircuitName,
            this.colCircuitType,
            this.colPDB,
            this.colBus,
            this.colCell});
            this.gvTypicalCBD.Location = new System.Drawing.Point(12, 23);
            this.gvTypicalCBD.MultiSelect = false;
            this.gvTypicalCBD.Name = "gvTypicalCBD";
            this.gvTypicalCBD.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.gvTypicalCBD.Size = new System.Drawing.Size(604, 213);
            this.gvTypicalCBD.TabIndex = 1;
            this.gvTypicalCBD.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvTypicalCBD_CellClick);
            this.gvTypicalCBD.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvTypicalCBD_CellLeave);
            this.gvTypicalCBD.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvTypicalCBD_RowHeaderMouseClick);
            this.gvTypicalCBD.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.gvTypicalCBD_RowStateChanged);
            // 
            // colCircuitName
            // 
            this.colCircuitName.HeaderText = "\"Typical Circuit\"";
            this.colCircuitName.Name = "colCircuitName";
            this.colCircuitName.ReadOnly = true;
            this.colCircuitName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colCircuitName.Width = 130;
            // 
            // colCircuitType
            // 
            this.colCircuitType.HeaderText = "\"Typical Circuit Type\"";
            this.colCircuitType.Name = "colCircuitType";
            this.colCircuitType.ReadOnly = true;
            this.colCircuitType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colCircuitType.Width = 130;
            // 
            // colPDB
            // 
            this.colPDB.HeaderText = "\"Plant PDB\"";
            this.colPDB.Name = "colPDB";
            this.colPDB.ReadOnly = true;
            this.colPDB.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // colBus
            // 
            this.colBus.HeaderText = "\"Plant Bus\"";
            this.colBus.Name = "colBus";
            this.colBus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // colCell
            // 
            this.colCell.HeaderText = "\"Plant Cell\"";
            this.colCell.Name = "colCell";
            this.colCell.ReadOnly = true;
            this.colCell.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // btnFind
            // 
            this.btnFind.Location = new System.Drawing.Point(120, 242);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(24, 21);
            this.btnFind.TabIndex = 2;
            this.btnFind.Text = "...";
            this.btnFind.UseVisualStyleBackColor = true;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(542, 257);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(74, 25);
            this.btnHelp.TabIndex = 3;
            this.btnHelp.Text = "\"Help\"";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(462, 257);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(74, 25);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "\"Cancel\"";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(382, 257);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(74, 25);
            this.btnClear.TabIndex = 5;
            this.btnClear.Text = "\"&Clear\"";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // customDataGridTextBoxColumn1
            // 
            this.customDataGridTextBoxColumn1.HeaderText = "Typical Circuit Name";
            this.customDataGridTextBoxColumn1.Name = "customDataGridTextBoxColumn1";
            this.customDataGridTextBoxColumn1.ReadOnly = true;
            this.customDataGridTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.customDataGridTextBoxColumn1.Width = 130;
            // 
            // customDataGridTextBoxColumn2
            // 
            this.customDataGridTextBoxColumn2.HeaderText = "Typical Circuit Type";
            this.customDataGridTextBoxColumn2.Name = "customDataGridTextBoxColumn2";
            this.customDataGridTextBoxColumn2.ReadOnly = true;
            this.customDataGridTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.customDataGridTextBoxColumn2.Width = 130;
            // 
            // customDataGridTextBoxColumn3
            // 
            this.customDataGridTextBoxColumn3.HeaderText = "PDB Name";
            this.customDataGridTextBoxColumn3.Name = "customDataGridTextBoxColumn3";
            this.customDataGridTextBoxColumn3.ReadOnly = true;
            this.customDataGridTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.customDataGridTextBoxColumn3.Width = 90;
            // 
            // customDataGridTextBoxColumn4
            // 
            this.customDataGridTextBoxColumn4.HeaderText = "Bus Name";
            this.customDataGridTextBoxColumn4.Name = "customDataGridTextBoxColumn4";
            this.customDataGridTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.customDataGridTextBoxColumn4.Width = 90;
            // 
            // customDataGridTextBoxColumn5
            // 
            this.customDataGridTextBoxColumn5.HeaderText = "Cell Name";
            this.customDataGridTextBoxColumn5.Name = "customDataGridTextBoxColumn5";
            this.customDataGridTextBoxColumn5.ReadOnly = true;
            this.customDataGridTextBoxColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.customDataGridTextBoxColumn5.Width = 90;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(301, 257);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(74, 25);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "\"OK\"";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmTCBDCircuits
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(637, 294);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnFind);
            this.Controls.Add(this.gvTypicalCBD);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTCBDCircuits";
            this.ShowInTaskbar = false;
            this.Text = "\"Associate Typical Circuits with Plant Circuits\"";
            this.Load += new System.EventHandler(this.FrmTcbdCircuitsLoad);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmTCBDCircuits_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.gvTypicalCBD)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView gvTypicalCBD;
        private System.Windows.Forms.Button btnFind;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnClear;
        private SpelUtilities.Controls.DataGridViews.CustomDataGridTextBoxColumn customDataGridTextBoxColumn1;
        private SpelUtilities.Controls.DataGridViews.CustomDataGridTextBoxColumn customDataGridTextBoxColumn2;
        private SpelUtilities.Controls.DataGridViews.CustomDataGridTextBoxColumn customDataGridTextBoxColumn3;
        private SpelUtilities.Controls.DataGridViews.CustomDataGridTextBoxColumn customDataGridTextBoxColumn4;
        private SpelUtilities.Controls.DataGridViews.CustomDataGridTextBoxColumn customDataGridTextBoxColumn5;
        private SpelUtilities.Controls.DataGridViews.CustomDataGridTextBoxColumn colCircuitName;
        private SpelUtilities.Controls.DataGridViews.CustomDataGridTextBoxColumn colCircuitType;
        private SpelUtilities.Controls.DataGridViews.CustomDataGridTextBoxColumn colPDB;
        private SpelUtilities.Controls.DataGridViews.CustomDataGridTextBoxColumn colBus;
        private SpelUtilities.Controls.DataGridViews.CustomDataGridTextBoxColumn colCell;
        private System.Windows.Forms.Button btnOK;
    }
}
