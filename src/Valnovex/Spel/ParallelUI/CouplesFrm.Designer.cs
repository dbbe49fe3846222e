namespace Valnovex.Spel.ParallelUI
{
    partial class CouplesFrm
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gridControl = new System.Windows.Forms.DataGridView();
            this.colItem1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colItem2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDirection = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rbShowAll = new System.Windows.Forms.RadioButton();
            this.rbCurrentCBDOnly = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbNotOnCBD = new System.Windows.Forms.RadioButton();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnApply = new System.Windows.Forms.Button();
            this.cmbDirection = new System.Windows.Forms.ComboBox();
            this.btnFind = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridControl
            // 
            this.gridControl.AllowUserToAddRows = false;
            this.gridControl.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridControl.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridControl.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridControl.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colItem1,
            this.colItem2,
            this.colDirection});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridControl.DefaultCellStyle = dataGridViewCellStyle2;
            this.gridControl.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.gridControl.Location = new System.Drawing.Point(6, 23);
            this.gridControl.MultiSelect = false;
            this.gridControl.Name = "gridControl";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridControl.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.gridControl.RowHeadersWidth = 25;
            this.gridControl.RowTemplate.Height = 24;
            this.gridControl.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gridControl.Size = new System.Drawing.Size(408, 150);
            this.gridControl.TabIndex = 0;
            this.gridControl.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridControl_CellClick);
            this.gridControl.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.gridControl_ColumnWidthChanged);
            this.gridControl.Scroll += new System.Windows.Forms.ScrollEventHandler(this.gridControl_Scroll);
            this.gridControl.Leave += new System.EventHandler(this.gridControl_Leave);
            // 
            // colItem1
            // 
            this.colItem1.DataPropertyName = "ItemTag1";
            this.colItem1.HeaderText = "Item 1";
            this.colItem1.Name = "colItem1";
            // 
            // colItem2
            // 
            this.colItem2.DataPropertyName = "ItemTag2";
            this.colItem2.HeaderText = "Item 2";
            this.colItem2.Name = "colItem2";
            // 
            // colDirection
            // 
            this.colDirection.DataPropertyName = "Direction";
            this.colDirection.HeaderText = "Direction";
            this.colDirection.Name = "colDirection";
            // 
            // rbShowAll
            // 
            this.rbShowAll.AutoSize = true;
            this.rbShowAll.Location = new System.Drawing.Point(6, 19);
            this.rbShowAll.Name = "rbShowAll";
            this.rbShowAll.Size = new System.Drawing.Size(206, 17);
            this.rbShowAll.TabIndex = 1;
            this.rbShowAll.TabStop = true;
            this.rbShowAll.Text = "\"&Show all existing coupled equipment\"";
            this.rbShowAll.UseVisualStyleBackColor = true;
            this.rbShowAll.CheckedChanged += new System.EventHandler(this.rBshowall_CheckedChanged);
            // 
            // rbCurrentCBDOnly
            // 
            this.rbCurrentCBDOnly.AutoSize = true;
            this.rbCurrentCBDOnly.Location = new System.Drawing.Point(6, 42);
            this.rbCurrentCBDOnly.Name = "rbCurrentCBDOnly";
            this.rbCurrentCBDOnly.Size = new System.Drawing.Size(296, 17);
            this.rbCurrentCBDOnly.TabIndex = 2;
            this.rbCurrentCBDOnly.TabStop = true;
            this.rbCurrentCBDOnly.Text = "\"&Parallel pairs placed on the current cable block diagram\"";
            this.rbCurrentCBDOnly.UseVisualStyleBackColor = true;
            this.rbCurrentCBDOnly.CheckedChanged += new System.EventHandler(this.rBcurrentCBD_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbNotOnCBD);
            this.groupBox1.Controls.Add(this.rbCurrentCBDOnly);
            this.groupBox1.Controls.Add(this.rbShowAll);
            this.groupBox1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.groupBox1.Location = new System.Drawing.Point(10, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(500, 92);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "\"Show parallel equipment data\"";
            // 
            // rbNotOnCBD
            // 
            this.rbNotOnCBD.AutoSize = true;
            this.rbNotOnCBD.Location = new System.Drawing.Point(6, 65);
            this.rbNotOnCBD.Name = "rbNotOnCBD";
            this.rbNotOnCBD.Size = new System.Drawing.Size(280, 17);
            this.rbNotOnCBD.TabIndex = 3;
            this.rbNotOnCBD.TabStop = true;
            this.rbNotOnCBD.Text = "\"P&arallel pairs not placed on any cable block diagram\"";
            this.rbNotOnCBD.UseVisualStyleBackColor = true;
            this.rbNotOnCBD.CheckedChanged += new System.EventHandler(this.rBnotonCBD_CheckedChanged);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(423, 23);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(68, 22);
            this.btnAdd.TabIndex = 5;
            this.btnAdd.Text = "\"Add\"";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(423, 51);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(68, 22);
            this.btnRemove.TabIndex = 6;
            this.btnRemove.Text = "\"Remove\"";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click_1);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(211, 314);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(68, 22);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "\"OK\"";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(288, 314);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(68, 22);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "\"Cancel\"";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(442, 314);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(68, 22);
            this.btnHelp.TabIndex = 9;
            this.btnHelp.Text = "\"Help\"";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnAdd);
            this.groupBox2.Controls.Add(this.btnRemove);
            this.groupBox2.Controls.Add(this.gridControl);
            this.groupBox2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.groupBox2.Location = new System.Drawing.Point(10, 121);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(500, 185);
            this.groupBox2.TabIndex = 10;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "\"Coupled equipment\"";
            // 
            // btnApply
            // 
            this.btnApply.Enabled = false;
            this.btnApply.Location = new System.Drawing.Point(365, 314);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(68, 22);
            this.btnApply.TabIndex = 10;
            this.btnApply.Text = "\"Apply\"";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // cmbDirection
            // 
            this.cmbDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDirection.FormattingEnabled = true;
            this.cmbDirection.Location = new System.Drawing.Point(408, 107);
            this.cmbDirection.Name = "cmbDirection";
            this.cmbDirection.Size = new System.Drawing.Size(68, 21);
            this.cmbDirection.Sorted = true;
            this.cmbDirection.TabIndex = 11;
            this.cmbDirection.Visible = false;
            this.cmbDirection.SelectionChangeCommitted += new System.EventHandler(this.cmbDirection_SelectionChangeCommitted);
            // 
            // btnFind
            // 
            this.btnFind.Location = new System.Drawing.Point(284, 107);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(28, 20);
            this.btnFind.TabIndex = 12;
            this.btnFind.Text = "...";
            this.btnFind.UseVisualStyleBackColor = true;
            this.btnFind.Visible = false;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // CouplesFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(520, 343);
            this.Controls.Add(this.btnFind);
            this.Controls.Add(this.cmbDirection);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CouplesFrm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "\"Parallel Equipment Manager\"";
            this.Load += new System.EventHandler(this.CouplesFrm_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CouplesFrm_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView gridControl;
        private System.Windows.Forms.RadioButton rbShowAll;
        private System.Windows.Forms.RadioButton rbCurrentCBDOnly;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbNotOnCBD;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.ComboBox cmbDirection;
        private System.Windows.Forms.Button btnFind;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItem1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItem2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDirection;


    }
}
