namespace SPELTypicalCBDutil
{
    partial class frmMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.ucOpenPlant = new AxInteropSpelOpenSiteRcw.AxucOpenPlant();
            this.rdbtnExport = new System.Windows.Forms.RadioButton();
            this.rdbtnImport = new System.Windows.Forms.RadioButton();
            this.lblFileName = new System.Windows.Forms.Label();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.btnChangePlant = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnRun = new System.Windows.Forms.Button();
            this.btnOpenFileDlg = new System.Windows.Forms.Button();
            this.opnFileDlg = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.btnHelp = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.ucOpenPlant)).BeginInit();
            this.SuspendLayout();
            // 
            // ucOpenPlant
            // 
            this.ucOpenPlant.Enabled = true;
            this.ucOpenPlant.Location = new System.Drawing.Point(464, 12);
            this.ucOpenPlant.Name = "ucOpenPlant";
            this.ucOpenPlant.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("ucOpenPlant.OcxState")));
            this.ucOpenPlant.Size = new System.Drawing.Size(63, 55);
            this.ucOpenPlant.TabIndex = 9;
            // 
            // rdbtnExport
            // 
            this.rdbtnExport.AutoSize = true;
            this.rdbtnExport.Checked = true;
            this.rdbtnExport.Location = new System.Drawing.Point(12, 12);
            this.rdbtnExport.Name = "rdbtnExport";
            this.rdbtnExport.Size = new System.Drawing.Size(117, 17);
            this.rdbtnExport.TabIndex = 0;
            this.rdbtnExport.TabStop = true;
            this.rdbtnExport.Text = "&Export Typical CBD";
            this.rdbtnExport.UseVisualStyleBackColor = true;
            // 
            // rdbtnImport
            // 
            this.rdbtnImport.AutoSize = true;
            this.rdbtnImport.Location = new System.Drawing.Point(12, 35);
            this.rdbtnImport.Name = "rdbtnImport";
            this.rdbtnImport.Size = new System.Drawing.Size(116, 17);
            this.rdbtnImport.TabIndex = 1;
            this.rdbtnImport.Text = "&Import Typical CBD";
            this.rdbtnImport.UseVisualStyleBackColor = true;
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.Location = new System.Drawing.Point(9, 69);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(54, 13);
            this.lblFileName.TabIndex = 2;
            this.lblFileName.Text = "&File Name";
            // 
            // txtFileName
            // 
            this.txtFileName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.txtFileName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            this.txtFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.txtFileName.Location = new System.Drawing.Point(12, 85);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(484, 23);
            this.txtFileName.TabIndex = 3;
            // 
            // btnChangePlant
            // 
            this.btnChangePlant.Location = new System.Drawing.Point(285, 127);
            this.btnChangePlant.Name = "btnChangePlant";
            this.btnChangePlant.Size = new System.Drawing.Size(79, 23);
            this.btnChangePlant.TabIndex = 6;
            this.btnChangePlant.Text = "Change &Plant";
            this.btnChangePlant.UseVisualStyleBackColor = true;
            this.btnChangePlant.Click += new System.EventHandler(this.onBtnChangePlantClick);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(370, 127);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.onBtnCloseClick);
            // 
            // btnRun
            // 
            this.btnRun.Location = new System.Drawing.Point(204, 127);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new System.Drawing.Size(75, 23);
            this.btnRun.TabIndex = 5;
            this.btnRun.Text = "&Run";
            this.btnRun.UseVisualStyleBackColor = true;
            this.btnRun.Click += new System.EventHandler(this.onRunBtnClick);
            // 
            // btnOpenFileDlg
            // 
            this.btnOpenFileDlg.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnOpenFileDlg.Location = new System.Drawing.Point(502, 85);
            this.btnOpenFileDlg.Name = "btnOpenFileDlg";
            this.btnOpenFileDlg.Size = new System.Drawing.Size(24, 23);
            this.btnOpenFileDlg.TabIndex = 4;
            this.btnOpenFileDlg.Text = "...";
            this.btnOpenFileDlg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOpenFileDlg.UseVisualStyleBackColor = true;
            this.btnOpenFileDlg.Click += new System.EventHandler(this.onBtnOpenFileDlgClick);
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(451, 127);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 8;
            this.btnHelp.Text = "Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.onBtnHelpClick);
            // 
            // frmMain
            // 
            this.AcceptButton = this.btnRun;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(540, 162);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.ucOpenPlant);
            this.Controls.Add(this.btnOpenFileDlg);
            this.Controls.Add(this.btnRun);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnChangePlant);
            this.Controls.Add(this.txtFileName);
            this.Controls.Add(this.lblFileName);
            this.Controls.Add(this.rdbtnImport);
            this.Controls.Add(this.rdbtnExport);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.Text = "Export Import Typical Cable Block Deagrams";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.onFrmClosed);
            this.Load += new System.EventHandler(this.onFrmMainLoad);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.onFrmMainKeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.ucOpenPlant)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton rdbtnExport;
        private System.Windows.Forms.RadioButton rdbtnImport;
        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.Button btnChangePlant;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnRun;
        private System.Windows.Forms.Button btnOpenFileDlg;
        private System.Windows.Forms.OpenFileDialog opnFileDlg;
        private AxInteropSpelOpenSiteRcw.AxucOpenPlant ucOpenPlant;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.Button btnHelp;
    }
}
