namespace Valnovex.Spel.Etap
{
    public partial class frmRetrieveEtap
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
            this.SuspendLayout();

            // btnCancel
            this.btnCancel.Location = new System.Drawing.Point(192, 42);
            // prg
            this.prg.Size = new System.Drawing.Size(457, 10);
            // lblStatus
            this.lblStatus.Size = new System.Drawing.Size(24, 13);
            this.lblStatus.Text = "Idle";

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(479, 75);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRetrieveEtap";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Retrieve ETAP";
            this.Load += new System.EventHandler(this.frmRetrieveEtap_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
