namespace Valnovex.RAD2D.Components.FenceLocate
{
	partial class FenceLocate
	{
		private System.ComponentModel.IContainer components;
		private Valnovex.RAD2D.MacroControls.MouseCtrl.IgMouse igMouse1;
		private Valnovex.RAD2D.MacroControls.JControls.igrButtonGallery ibgMode;
		private Valnovex.RAD2D.MacroControls.JControls.igrButtonGallery ibgFenceMode;
		private Valnovex.RAD2D.MacroControls.JControls.igrButtonGallery ibgLocateMode;
		private Valnovex.RAD2D.MacroControls.JControls.igRButton cmdFilterSwitch;
		private Valnovex.RAD2D.MacroControls.JControls.igRButton cmdFilter;
		private Valnovex.RAD2D.MacroControls.JControls.igRButton cmdInvertSelect;
		private System.Windows.Forms.ToolTip toolTip1;
		internal Valnovex.RAD2D.MacroControls.CmdCtrl.IgCommand igCommand1;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FenceLocate));
			this.igCommand1 = new Valnovex.RAD2D.MacroControls.CmdCtrl.IgCommand();
			this.igMouse1 = new Valnovex.RAD2D.MacroControls.MouseCtrl.IgMouse();
			this.ibgMode = new Valnovex.RAD2D.MacroControls.JControls.igrButtonGallery();
			this.ibgFenceMode = new Valnovex.RAD2D.MacroControls.JControls.igrButtonGallery();
			this.ibgLocateMode = new Valnovex.RAD2D.MacroControls.JControls.igrButtonGallery();
			this.cmdFilterSwitch = new Valnovex.RAD2D.MacroControls.JControls.igRButton();
			this.cmdFilter = new Valnovex.RAD2D.MacroControls.JControls.igRButton();
			this.cmdInvertSelect = new Valnovex.RAD2D.MacroControls.JControls.igRButton();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.igCommand1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.igMouse1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ibgMode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ibgFenceMode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ibgLocateMode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmdFilterSwitch)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmdFilter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmdInvertSelect)).BeginInit();
			this.SuspendLayout();
			// 
			// igCommand1
			// 
			this.igCommand1.Enabled = true;
			this.igCommand1.Location = new System.Drawing.Point(68, 39);
			this.igCommand1.Name = "igCommand1";
			this.igCommand1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("igCommand1.OcxState")));
			this.igCommand1.Size = new System.Drawing.Size(28, 28);
			this.igCommand1.TabIndex = 5;
			this.igCommand1.Activate += new System.EventHandler(this.igCommand1_Activate);
			this.igCommand1.Deactivate += new System.EventHandler(this.igCommand1_Deactivate);
			this.igCommand1.Terminate += new System.EventHandler(this.igCommand1_Terminate);
			this.igCommand1.Idle += new Valnovex.RAD2D.MacroControls.CmdCtrl.IdleEventHandler(this.igCommand1_Idle);
			this.igCommand1.Initialize += new System.EventHandler(this.igCommand1_Initialize);
			// 
			// igMouse1
			// 
			this.igMouse1.Location = new System.Drawing.Point(16, 39);
			this.igMouse1.Name = "igMouse1";
			this.igMouse1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("igMouse1.OcxState")));
			this.igMouse1.Size = new System.Drawing.Size(28, 28);
			this.igMouse1.TabIndex = 6;
			this.igMouse1.MouseDown += new Valnovex.RAD2D.MacroControls.MouseCtrl.MouseDownEventHandler(this.igMouse1_MouseDownEvent);
			this.igMouse1.MouseUp += new Valnovex.RAD2D.MacroControls.MouseCtrl.MouseUpEventHandler(this.igMouse1_MouseUpEvent);
			this.igMouse1.MouseMove += new Valnovex.RAD2D.MacroControls.MouseCtrl.MouseMoveEventHandler(this.igMouse1_MouseMoveEvent);
			this.igMouse1.MouseClick += new Valnovex.RAD2D.MacroControls.MouseCtrl.MouseClickEventHandler(this.igMouse1_MouseClickEvent);
			// 
			// ibgMode
			// 
			this.ibgMode.Enabled = true;
			this.ibgMode.Location = new System.Drawing.Point(1, 1);
			this.ibgMode.Margin = new System.Windows.Forms.Padding(1);
			this.ibgMode.Name = "ibgMode";
			this.ibgMode.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("ibgMode.OcxState")));
			this.ibgMode.Size = new System.Drawing.Size(77, 25);
			this.ibgMode.TabIndex = 2;
			this.ibgMode.ButtonClicked += new Valnovex.RAD2D.MacroControls.JControls._AlraraButtonGalleryEvents_ButtonClickedEventHandler(this.ibgMode_ButtonClicked);
			// 
			// ibgFenceMode
			// 
			this.ibgFenceMode.Enabled = true;
			this.ibgFenceMode.Location = new System.Drawing.Point(82, 0);
			this.ibgFenceMode.Margin = new System.Windows.Forms.Padding(1);
			this.ibgFenceMode.Name = "ibgFenceMode";
			this.ibgFenceMode.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("ibgFenceMode.OcxState")));
			this.ibgFenceMode.Size = new System.Drawing.Size(42, 25);
			this.ibgFenceMode.TabIndex = 1;
			this.ibgFenceMode.ButtonClicked += new Valnovex.RAD2D.MacroControls.JControls._AlraraButtonGalleryEvents_ButtonClickedEventHandler(this.ibgFenceMode_ButtonClicked);
			// 
			// ibgLocateMode
			// 
			this.ibgLocateMode.Enabled = true;
			this.ibgLocateMode.Location = new System.Drawing.Point(130, 0);
			this.ibgLocateMode.Margin = new System.Windows.Forms.Padding(1);
			this.ibgLocateMode.Name = "ibgLocateMode";
			this.ibgLocateMode.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("ibgLocateMode.OcxState")));
			this.ibgLocateMode.Size = new System.Drawing.Size(45, 25);
			this.ibgLocateMode.TabIndex = 0;
			this.ibgLocateMode.ButtonClicked += new Valnovex.RAD2D.MacroControls.JControls._AlraraButtonGalleryEvents_ButtonClickedEventHandler(this.ibgLocateMode_ButtonClicked);
			// 
			// cmdFilterSwitch
			// 
			this.cmdFilterSwitch.Enabled = true;
			this.cmdFilterSwitch.Location = new System.Drawing.Point(213, 0);
			this.cmdFilterSwitch.Margin = new System.Windows.Forms.Padding(1);
			this.cmdFilterSwitch.Name = "cmdFilterSwitch";
			this.cmdFilterSwitch.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("cmdFilterSwitch.OcxState")));
			this.cmdFilterSwitch.Size = new System.Drawing.Size(50, 25);
			this.cmdFilterSwitch.TabIndex = 4;
			this.cmdFilterSwitch.ClickEvent += new System.EventHandler(this.cmdFilterSwitch_ClickEvent);
			// 
			// cmdFilter
			// 
			this.cmdFilter.Enabled = true;
			this.cmdFilter.Location = new System.Drawing.Point(245, 0);
			this.cmdFilter.Margin = new System.Windows.Forms.Padding(1);
			this.cmdFilter.Name = "cmdFilter";
			this.cmdFilter.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("cmdFilter.OcxState")));
			this.cmdFilter.Size = new System.Drawing.Size(50, 25);
			this.cmdFilter.TabIndex = 5;
			this.cmdFilter.ClickEvent += new System.EventHandler(this.cmdFilter_ClickEvent);
			// 
			// cmdInvertSelect
			// 
			this.cmdInvertSelect.Enabled = true;
			this.cmdInvertSelect.Location = new System.Drawing.Point(300, 0);
			this.cmdInvertSelect.Margin = new System.Windows.Forms.Padding(1);
			this.cmdInvertSelect.Name = "cmdInvertSelect";
			this.cmdInvertSelect.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("cmdInvertSelect.OcxState")));
			this.cmdInvertSelect.Size = new System.Drawing.Size(50, 25);
			this.cmdInvertSelect.TabIndex = 3;
			this.cmdInvertSelect.TabStop = false;
			this.cmdInvertSelect.ClickEvent += new System.EventHandler(this.cmdInvertSelect_ClickEvent);
			// 
			// FenceLocate
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.cmdInvertSelect);
			this.Controls.Add(this.igCommand1);
			this.Controls.Add(this.cmdFilter);
			this.Controls.Add(this.igMouse1);
			this.Controls.Add(this.cmdFilterSwitch);
			this.Controls.Add(this.ibgMode);
			this.Controls.Add(this.ibgLocateMode);
			this.Controls.Add(this.ibgFenceMode);
			this.Name = "FenceLocate";
			this.Size = new System.Drawing.Size(426, 81);
			this.Load += new System.EventHandler(this.UserControl2_Load);
			((System.ComponentModel.ISupportInitialize)(this.igCommand1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.igMouse1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ibgMode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ibgFenceMode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ibgLocateMode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmdFilterSwitch)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmdFilter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmdInvertSelect)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
