namespace Pelrenor.Exceptions
{
    partial class frmExceptionDetails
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
            this.txtExceptionDetails = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtExceptionDetails
            // 
            this.txtExceptionDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtExceptionDetails.Location = new System.Drawing.Point(0, 0);
            this.txtExceptionDetails.Multiline = true;
            this.txtExceptionDetails.Name = "txtExceptionDetails";
            this.txtExceptionDetails.ReadOnly = true;
            this.txtExceptionDetails.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtExceptionDetails.Size = new System.Drawing.Size(465, 273);
            this.txtExceptionDetails.TabIndex = 0;
            this.txtExceptionDetails.WordWrap = false;
            // 
            // frmExceptionDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(465, 273);
            this.Controls.Add(this.txtExceptionDetails);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.KeyPreview = true;
            this.Name = "frmExceptionDetails";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Exception Details";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmExceptionDetails_KeyPress);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.TextBox txtExceptionDetails;
    }
}
