namespace LogReportUtility
{
   partial class LogReportUtilityDialog
   {
      private System.ComponentModel.IContainer components = null;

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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogReportUtilityDialog));
         this.groupBox1 = new System.Windows.Forms.GroupBox();
         this.checkBoxAutoApply = new System.Windows.Forms.CheckBox();
         this.comboBoxApplications = new System.Windows.Forms.ComboBox();
         this.groupBox2 = new System.Windows.Forms.GroupBox();
         this.groupBox5 = new System.Windows.Forms.GroupBox();
         this.checkBoxMemory = new System.Windows.Forms.CheckBox();
         this.groupBox4 = new System.Windows.Forms.GroupBox();
         this.buttonBrowse = new System.Windows.Forms.Button();
         this.textBoxLogPath = new System.Windows.Forms.TextBox();
         this.labelDirectory = new System.Windows.Forms.Label();
         this.checkBoxUseTemp = new System.Windows.Forms.CheckBox();
         this.groupBox3 = new System.Windows.Forms.GroupBox();
         this.radioButtonTrace = new System.Windows.Forms.RadioButton();
         this.radioButtonInfo = new System.Windows.Forms.RadioButton();
         this.radioButtonWarning = new System.Windows.Forms.RadioButton();
         this.radioButtonError = new System.Windows.Forms.RadioButton();
         this.radioButtonNoLog = new System.Windows.Forms.RadioButton();
         this.buttonOk = new System.Windows.Forms.Button();
         this.buttonCancel = new System.Windows.Forms.Button();
         this.buttonApply = new System.Windows.Forms.Button();
         this.folderBrowserDlg = new System.Windows.Forms.FolderBrowserDialog();
         this.groupBox1.SuspendLayout();
         this.groupBox2.SuspendLayout();
         this.groupBox5.SuspendLayout();
         this.groupBox4.SuspendLayout();
         this.groupBox3.SuspendLayout();
         this.SuspendLayout();
         // 
         // groupBox1
         // 
         this.groupBox1.Controls.Add(this.checkBoxAutoApply);
         this.groupBox1.Controls.Add(this.comboBoxApplications);
         this.groupBox1.Location = new System.Drawing.Point(21, 21);
         this.groupBox1.Name = "groupBox1";
         this.groupBox1.Size = new System.Drawing.Size(479, 92);
         this.groupBox1.TabIndex = 0;
         this.groupBox1.TabStop = false;
         this.groupBox1.Text = "Appl&ication";
         // 
         // checkBoxAutoApply
         // 
         this.checkBoxAutoApply.AutoSize = true;
         this.checkBoxAutoApply.Checked = true;
         this.checkBoxAutoApply.CheckState = System.Windows.Forms.CheckState.Checked;
         this.checkBoxAutoApply.Location = new System.Drawing.Point(15, 61);
         this.checkBoxAutoApply.Name = "checkBoxAutoApply";
         this.checkBoxAutoApply.Size = new System.Drawing.Size(330, 17);
         this.checkBoxAutoApply.TabIndex = 1;
         this.checkBoxAutoApply.Text = "Auto-A&pply settings changes when selecting another application.";
         this.checkBoxAutoApply.UseVisualStyleBackColor = true;
         // 
         // comboBoxApplications
         // 
         this.comboBoxApplications.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboBoxApplications.FormattingEnabled = true;
         this.comboBoxApplications.Location = new System.Drawing.Point(13, 28);
         this.comboBoxApplications.Name = "comboBoxApplications";
         this.comboBoxApplications.Size = new System.Drawing.Size(450, 21);
         this.comboBoxApplications.TabIndex = 0;
         this.comboBoxApplications.TextChanged += new System.EventHandler(this.comboBoxApplications_TextChanged);
         // 
         // groupBox2
         // 
         this.groupBox2.Controls.Add(this.groupBox5);
         this.groupBox2.Controls.Add(this.groupBox4);
         this.groupBox2.Controls.Add(this.groupBox3);
         this.groupBox2.Location = new System.Drawing.Point(23, 119);
         this.groupBox2.Name = "groupBox2";
         this.groupBox2.Size = new System.Drawing.Size(476, 297);
         this.groupBox2.TabIndex = 1;
         this.groupBox2.TabStop = false;
         this.groupBox2.Text = "Settings";
         // 
         // groupBox5
         // 
         this.groupBox5.Controls.Add(this.checkBoxMemory);
         this.groupBox5.Location = new System.Drawing.Point(13, 185);
         this.groupBox5.Name = "groupBox5";
         this.groupBox5.Size = new System.Drawing.Size(447, 96);
         this.groupBox5.TabIndex = 2;
         this.groupBox5.TabStop = false;
         this.groupBox5.Text = "Misc";
         // 
         // checkBoxMemory
         // 
         this.checkBoxMemory.AutoSize = true;
         this.checkBoxMemory.Checked = true;
         this.checkBoxMemory.CheckState = System.Windows.Forms.CheckState.Checked;
         this.checkBoxMemory.Location = new System.Drawing.Point(14, 29);
         this.checkBoxMemory.Name = "checkBoxMemory";
         this.checkBoxMemory.Size = new System.Drawing.Size(139, 17);
         this.checkBoxMemory.TabIndex = 0;
         this.checkBoxMemory.Text = "Log &Memory Information";
         this.checkBoxMemory.UseVisualStyleBackColor = true;
         this.checkBoxMemory.CheckedChanged += new System.EventHandler(this.checkBoxMemory_CheckedChanged);
         // 
         // groupBox4
         // 
         this.groupBox4.Controls.Add(this.buttonBrowse);
         this.groupBox4.Controls.Add(this.textBoxLogPath);
         this.groupBox4.Controls.Add(this.labelDirectory);
         this.groupBox4.Controls.Add(this.checkBoxUseTemp);
         this.groupBox4.Location = new System.Drawing.Point(188, 32);
         this.groupBox4.Name = "groupBox4";
         this.groupBox4.Size = new System.Drawing.Size(273, 140);
         this.groupBox4.TabIndex = 1;
         this.groupBox4.TabStop = false;
         this.groupBox4.Text = "Log File Location";
         // 
         // buttonBrowse
         // 
         this.buttonBrowse.Enabled = false;
         this.buttonBrowse.Location = new System.Drawing.Point(239, 85);
         this.buttonBrowse.Name = "buttonBrowse";
         this.buttonBrowse.Size = new System.Drawing.Size(28, 26);
         this.buttonBrowse.TabIndex = 3;
         this.buttonBrowse.Text = "...";
         this.buttonBrowse.UseVisualStyleBackColor = true;
         this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
         // 
         // textBoxLogPath
         // 
         this.textBoxLogPath.Enabled = false;
         this.textBoxLogPath.Location = new System.Drawing.Point(19, 88);
         this.textBoxLogPath.Name = "textBoxLogPath";
         this.textBoxLogPath.Size = new System.Drawing.Size(214, 20);
         this.textBoxLogPath.TabIndex = 2;
         this.textBoxLogPath.TextChanged += new System.EventHandler(this.textBoxLogPath_TextChanged);
         // 
         // labelDirectory
         // 
         this.labelDirectory.AutoSize = true;
         this.labelDirectory.Enabled = false;
         this.labelDirectory.Location = new System.Drawing.Point(14, 65);
         this.labelDirectory.Name = "labelDirectory";
         this.labelDirectory.Size = new System.Drawing.Size(52, 13);
         this.labelDirectory.TabIndex = 1;
         this.labelDirectory.Text = "Director&y:";
         // 
         // checkBoxUseTemp
         // 
         this.checkBoxUseTemp.AutoSize = true;
         this.checkBoxUseTemp.Checked = true;
         this.checkBoxUseTemp.CheckState = System.Windows.Forms.CheckState.Checked;
         this.checkBoxUseTemp.Location = new System.Drawing.Point(16, 26);
         this.checkBoxUseTemp.Name = "checkBoxUseTemp";
         this.checkBoxUseTemp.Size = new System.Drawing.Size(180, 17);
         this.checkBoxUseTemp.TabIndex = 0;
         this.checkBoxUseTemp.Text = "&Log Files to User Temp Directory";
         this.checkBoxUseTemp.UseVisualStyleBackColor = true;
         this.checkBoxUseTemp.CheckedChanged += new System.EventHandler(this.checkBoxUseTemp_CheckedChanged);
         this.checkBoxUseTemp.CheckStateChanged += new System.EventHandler(this.checkBoxUseTemp_CheckStateChanged);
         // 
         // groupBox3
         // 
         this.groupBox3.Controls.Add(this.radioButtonTrace);
         this.groupBox3.Controls.Add(this.radioButtonInfo);
         this.groupBox3.Controls.Add(this.radioButtonWarning);
         this.groupBox3.Controls.Add(this.radioButtonError);
         this.groupBox3.Controls.Add(this.radioButtonNoLog);
         this.groupBox3.Location = new System.Drawing.Point(17, 32);
         this.groupBox3.Name = "groupBox3";
         this.groupBox3.Size = new System.Drawing.Size(151, 140);
         this.groupBox3.TabIndex = 0;
         this.groupBox3.TabStop = false;
         this.groupBox3.Text = "Report Level";
         // 
         // radioButtonTrace
         // 
         this.radioButtonTrace.AutoSize = true;
         this.radioButtonTrace.Location = new System.Drawing.Point(6, 113);
         this.radioButtonTrace.Name = "radioButtonTrace";
         this.radioButtonTrace.Size = new System.Drawing.Size(53, 17);
         this.radioButtonTrace.TabIndex = 4;
         this.radioButtonTrace.TabStop = true;
         this.radioButtonTrace.Text = "&Trace";
         this.radioButtonTrace.UseVisualStyleBackColor = true;
         this.radioButtonTrace.CheckedChanged += new System.EventHandler(this.radioButtonTrace_CheckedChanged);
         // 
         // radioButtonInfo
         // 
         this.radioButtonInfo.AutoSize = true;
         this.radioButtonInfo.Location = new System.Drawing.Point(6, 90);
         this.radioButtonInfo.Name = "radioButtonInfo";
         this.radioButtonInfo.Size = new System.Drawing.Size(77, 17);
         this.radioButtonInfo.TabIndex = 3;
         this.radioButtonInfo.TabStop = true;
         this.radioButtonInfo.Text = "In&formation";
         this.radioButtonInfo.UseVisualStyleBackColor = true;
         this.radioButtonInfo.CheckedChanged += new System.EventHandler(this.radioButtonInfo_CheckedChanged);
         // 
         // radioButtonWarning
         // 
         this.radioButtonWarning.AutoSize = true;
         this.radioButtonWarning.Location = new System.Drawing.Point(6, 67);
         this.radioButtonWarning.Name = "radioButtonWarning";
         this.radioButtonWarning.Size = new System.Drawing.Size(65, 17);
         this.radioButtonWarning.TabIndex = 2;
         this.radioButtonWarning.TabStop = true;
         this.radioButtonWarning.Text = "&Warning";
         this.radioButtonWarning.UseVisualStyleBackColor = true;
         this.radioButtonWarning.CheckedChanged += new System.EventHandler(this.radioButtonWarning_CheckedChanged);
         // 
         // radioButtonError
         // 
         this.radioButtonError.AutoSize = true;
         this.radioButtonError.Location = new System.Drawing.Point(6, 44);
         this.radioButtonError.Name = "radioButtonError";
         this.radioButtonError.Size = new System.Drawing.Size(47, 17);
         this.radioButtonError.TabIndex = 1;
         this.radioButtonError.TabStop = true;
         this.radioButtonError.Text = "E&rror";
         this.radioButtonError.UseVisualStyleBackColor = true;
         this.radioButtonError.CheckedChanged += new System.EventHandler(this.radioButtonError_CheckedChanged);
         // 
         // radioButtonNoLog
         // 
         this.radioButtonNoLog.AutoSize = true;
         this.radioButtonNoLog.Location = new System.Drawing.Point(6, 21);
         this.radioButtonNoLog.Name = "radioButtonNoLog";
         this.radioButtonNoLog.Size = new System.Drawing.Size(80, 17);
         this.radioButtonNoLog.TabIndex = 0;
         this.radioButtonNoLog.TabStop = true;
         this.radioButtonNoLog.Text = "&No Logging";
         this.radioButtonNoLog.UseVisualStyleBackColor = true;
         this.radioButtonNoLog.CheckedChanged += new System.EventHandler(this.radioButtonNoLog_CheckedChanged);
         // 
         // buttonOk
         // 
         this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.buttonOk.Location = new System.Drawing.Point(207, 422);
         this.buttonOk.Name = "buttonOk";
         this.buttonOk.Size = new System.Drawing.Size(82, 27);
         this.buttonOk.TabIndex = 2;
         this.buttonOk.Text = "&Ok";
         this.buttonOk.UseVisualStyleBackColor = true;
         this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
         // 
         // buttonCancel
         // 
         this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.buttonCancel.Location = new System.Drawing.Point(306, 422);
         this.buttonCancel.Name = "buttonCancel";
         this.buttonCancel.Size = new System.Drawing.Size(82, 27);
         this.buttonCancel.TabIndex = 3;
         this.buttonCancel.Text = "&Cancel";
         this.buttonCancel.UseVisualStyleBackColor = true;
         this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
         // 
         // buttonApply
         // 
         this.buttonApply.Location = new System.Drawing.Point(405, 422);
         this.buttonApply.Name = "buttonApply";
         this.buttonApply.Size = new System.Drawing.Size(82, 27);
         this.buttonApply.TabIndex = 4;
         this.buttonApply.Text = "&Apply";
         this.buttonApply.UseVisualStyleBackColor = true;
         this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
         // 
         // LogReportUtilityDialog
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(517, 466);
         this.Controls.Add(this.buttonApply);
         this.Controls.Add(this.buttonCancel);
         this.Controls.Add(this.buttonOk);
         this.Controls.Add(this.groupBox2);
         this.Controls.Add(this.groupBox1);
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.Name = "LogReportUtilityDialog";
         this.Text = "Log Report Settings Utility";
         this.groupBox1.ResumeLayout(false);
         this.groupBox1.PerformLayout();
         this.groupBox2.ResumeLayout(false);
         this.groupBox5.ResumeLayout(false);
         this.groupBox5.PerformLayout();
         this.groupBox4.ResumeLayout(false);
         this.groupBox4.PerformLayout();
         this.groupBox3.ResumeLayout(false);
         this.groupBox3.PerformLayout();
         this.ResumeLayout(false);
      }

      #endregion

      private System.Windows.Forms.GroupBox groupBox1;
      private System.Windows.Forms.ComboBox comboBoxApplications;
      private System.Windows.Forms.GroupBox groupBox2;
      private System.Windows.Forms.GroupBox groupBox4;
      private System.Windows.Forms.TextBox textBoxLogPath;
      private System.Windows.Forms.Label labelDirectory;
      private System.Windows.Forms.CheckBox checkBoxUseTemp;
      private System.Windows.Forms.GroupBox groupBox3;
      private System.Windows.Forms.RadioButton radioButtonTrace;
      private System.Windows.Forms.RadioButton radioButtonInfo;
      private System.Windows.Forms.RadioButton radioButtonWarning;
      private System.Windows.Forms.RadioButton radioButtonError;
      private System.Windows.Forms.RadioButton radioButtonNoLog;
      private System.Windows.Forms.Button buttonBrowse;
      private System.Windows.Forms.Button buttonOk;
      private System.Windows.Forms.Button buttonCancel;
      private System.Windows.Forms.Button buttonApply;
      private System.Windows.Forms.FolderBrowserDialog folderBrowserDlg;
      private System.Windows.Forms.CheckBox checkBoxAutoApply;
      private System.Windows.Forms.GroupBox groupBox5;
      private System.Windows.Forms.CheckBox checkBoxMemory;
   }
}
