using System;

namespace Valnovex.RAD2D.Components.RADNetFit
{
    partial class frmFit
    {
        private System.ComponentModel.IContainer components = null;
        private bool isLogging = false;

        internal Valnovex.RAD2D.MacroControls.CmdCtrl.IgCommand igCommand1;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFit));
            this.igCommand1 = new Valnovex.RAD2D.MacroControls.CmdCtrl.IgCommand();
            ((System.ComponentModel.ISupportInitialize)(this.igCommand1)).BeginInit();
            this.SuspendLayout();
            // 
            // igCommand1
            // 
            this.igCommand1.Enabled = true;
            this.igCommand1.Location = new System.Drawing.Point(92, 101);
            this.igCommand1.Name = "igCommand1";
            this.igCommand1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("igCommand1.OcxState")));
            this.igCommand1.Size = new System.Drawing.Size(28, 28);
            this.igCommand1.TabIndex = 0;
            this.igCommand1.Activate += new System.EventHandler(this.igCommand1_Activate);
            // 
            // frmFit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Controls.Add(this.igCommand1);
            this.Name = "frmFit";
            this.Text = "frmFit";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmFit_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.igCommand1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
