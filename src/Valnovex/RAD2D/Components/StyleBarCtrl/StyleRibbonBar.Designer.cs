namespace Valnovex.RAD2D.Components.StyleBarCtrl
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Valnovex.RAD2D.Components.ErrorLogger;
    using Valnovex.RAD2D.MacroControls.JControls;

    public partial class StyleRibbonBar : UserControl
    {
        private IContainer components = null;

        private System.Windows.Forms.Button HideBtn;
        private System.Windows.Forms.ComboBox cntrlStyleComboBox;
        private igrColorPickerBtn igrColorPickerBtn;
        private igrStyleBtn igrStyleBtn;
        private igrUnitButton WeightButton;
        private System.Windows.Forms.ToolTip ToolTipText;
        private System.Windows.Forms.Timer timer1;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StyleRibbonBar));
            this.HideBtn = new System.Windows.Forms.Button();
            this.cntrlStyleComboBox = new System.Windows.Forms.ComboBox();
            this.igrColorPickerBtn = new Valnovex.RAD2D.MacroControls.JControls.igrColorPickerBtn();
            this.igrStyleBtn = new Valnovex.RAD2D.MacroControls.JControls.igrStyleBtn();
            this.WeightButton = new Valnovex.RAD2D.MacroControls.JControls.igrUnitButton();
            this.ToolTipText = new System.Windows.Forms.ToolTip(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.igrColorPickerBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.igrStyleBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WeightButton)).BeginInit();
            this.SuspendLayout();
            // 
            // HideBtn
            // 
            this.HideBtn.Location = new System.Drawing.Point(19, 60);
            this.HideBtn.Name = "HideBtn";
            this.HideBtn.Size = new System.Drawing.Size(113, 23);
            this.HideBtn.TabIndex = 1;
            this.HideBtn.Text = "Hide";
            this.HideBtn.UseVisualStyleBackColor = true;
            this.HideBtn.Click += new System.EventHandler(this.HideBtn_Click);
            // 
            // cntrlStyleComboBox
            // 
            this.cntrlStyleComboBox.FormattingEnabled = true;
            this.cntrlStyleComboBox.Location = new System.Drawing.Point(3, 12);
            this.cntrlStyleComboBox.Name = "cntrlStyleComboBox";
            this.cntrlStyleComboBox.Size = new System.Drawing.Size(177, 24);
            this.cntrlStyleComboBox.TabIndex = 6;
            this.cntrlStyleComboBox.Click += new System.EventHandler(this.cntrlStyleComboBox_Click);
            this.cntrlStyleComboBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cntrlStyleComboBox_KeyPress);
            // 
            // igrColorPickerBtn
            // 
            this.igrColorPickerBtn.Enabled = true;
            this.igrColorPickerBtn.Location = new System.Drawing.Point(186, 12);
            this.igrColorPickerBtn.Name = "igrColorPickerBtn";
            this.igrColorPickerBtn.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("igrColorPickerBtn.OcxState")));
            this.igrColorPickerBtn.Size = new System.Drawing.Size(25, 25);
            this.igrColorPickerBtn.TabIndex = 7;
            this.igrColorPickerBtn.ColorChanged += new Valnovex.RAD2D.MacroControls.JControls._AlraraColorPickerBtnEvents_ColorChangedEventHandler(this.igrColorPickerBtn_ColorChanged);
            // 
            // igrStyleBtn
            // 
            this.igrStyleBtn.Enabled = true;
            this.igrStyleBtn.Location = new System.Drawing.Point(217, 12);
            this.igrStyleBtn.Name = "igrStyleBtn";
            this.igrStyleBtn.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("igrStyleBtn.OcxState")));
            this.igrStyleBtn.Size = new System.Drawing.Size(25, 25);
            this.igrStyleBtn.TabIndex = 8;
            this.igrStyleBtn.CClick += new Valnovex.RAD2D.MacroControls.JControls._AlraraStyleBtnEvents_CClickEventHandler(this.igrStyleBtn_CClick);
            this.igrStyleBtn.StyleChangedEvent += new Valnovex.RAD2D.MacroControls.JControls._AlraraStyleBtnEvents_StyleChangedEventHandler(this.igrStyleBtn_StyleChangedEvent);
            // 
            // WeightButton
            // 
            this.WeightButton.Enabled = true;
            this.WeightButton.Location = new System.Drawing.Point(248, 12);
            this.WeightButton.Name = "WeightButton";
            this.WeightButton.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("WeightButton.OcxState")));
            this.WeightButton.Size = new System.Drawing.Size(25, 25);
            this.WeightButton.TabIndex = 9;
            this.WeightButton.ValueChanged += new Valnovex.RAD2D.MacroControls.JControls._AlraraUnitButtonEvents_ValueChangedEventHandler(this.WeightButton_ValueChanged);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // StyleRibbonBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.WeightButton);
            this.Controls.Add(this.igrStyleBtn);
            this.Controls.Add(this.igrColorPickerBtn);
            this.Controls.Add(this.cntrlStyleComboBox);
            this.Controls.Add(this.HideBtn);
            this.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "StyleRibbonBar";
            this.Size = new System.Drawing.Size(289, 100);
            this.Load += new System.EventHandler(this.StyleRibbonBar_Load);
            ((System.ComponentModel.ISupportInitialize)(this.igrColorPickerBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.igrStyleBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WeightButton)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
