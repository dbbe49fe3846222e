namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    partial class ActionCommandForm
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActionCommandForm));
            this.igCommand = new Valnovex.RAD2D.MacroControls.CmdCtrl.IgCommand();
            this.igMouse = new Valnovex.RAD2D.MacroControls.MouseCtrl.IgMouse();
            ((System.ComponentModel.ISupportInitialize)(this.igCommand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.igMouse)).BeginInit();
            this.SuspendLayout();
            // 
            // igCommand
            // 
            this.igCommand.Enabled = true;
            this.igCommand.Location = new System.Drawing.Point(12, 24);
            this.igCommand.Name = "igCommand";
            this.igCommand.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("igCommand.OcxState")));
            this.igCommand.Size = new System.Drawing.Size(28, 28);
            this.igCommand.TabIndex = 0;
            this.igCommand.Activate += new System.EventHandler(this.igCommand_Activate);
            this.igCommand.Terminate += new System.EventHandler(this.igCommand_Terminate);
            this.igCommand.KeyUp += new Valnovex.RAD2D.MacroControls.CmdCtrl.KeyUpEventHandler(this.igCommand_KeyUpEvent);
            this.igCommand.Initialize += new System.EventHandler(this.igCommand_Initialize);
            // 
            // igMouse
            // 
            this.igMouse.Location = new System.Drawing.Point(55, 24);
            this.igMouse.Name = "igMouse";
            this.igMouse.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("igMouse.OcxState")));
            this.igMouse.Size = new System.Drawing.Size(28, 28);
            this.igMouse.TabIndex = 26;
            this.igMouse.MouseMove += new Valnovex.RAD2D.MacroControls.MouseCtrl.MouseMoveEventHandler(this.igMouse_Mousemove);
            this.igMouse.MouseClick += new Valnovex.RAD2D.MacroControls.MouseCtrl.MouseClickEventHandler(this.igMouse_MouseClick);
            this.igMouse.MouseDrag += new Valnovex.RAD2D.MacroControls.MouseCtrl.MouseDragEventHandler(this.igMouse_MouseDrag);
            // 
            // ActionCommandForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(116, 68);
            this.Controls.Add(this.igMouse);
            this.Controls.Add(this.igCommand);
            this.Name = "ActionCommandForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "ActionForm";
            ((System.ComponentModel.ISupportInitialize)(this.igCommand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.igMouse)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public Valnovex.RAD2D.MacroControls.CmdCtrl.IgCommand igCommand;
        public Valnovex.RAD2D.MacroControls.MouseCtrl.IgMouse igMouse;
    }
}
