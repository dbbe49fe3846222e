/*
 * User control showing an item's name in bold black with its type in grey beneath it; each
 * property stores its value and copies it into its label.
 */
using System.Windows.Forms;
using System;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    public class UcToolTip : UserControl
    {
        #region Fields

        private System.ComponentModel.IContainer components;
        private Label lblItemType;
        private Label lblItemName;
        private string _itemType = String.Empty;
        private string _itemName = String.Empty;
        
        #endregion

        /// <summary>
        ///     Constructor
        ///     Instanciate Components
        /// </summary>
        public UcToolTip()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Setting ItemType or ItemName replaces the placeholder text set in InitializeComponent.
        /// </summary>
        public string ItemType
        {
            get { return _itemType; }

            set
            {
                _itemType = value;
                lblItemType.Text = _itemType;
            }
        }

        public string ItemName
        {
            get { return _itemName; }

            set
            {
                _itemName = value;
                lblItemName.Text = _itemName;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The name label fills the control, the type label docks at the bottom, and the control
        /// auto-sizes to fit both.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblItemType = new Label();
            this.lblItemName = new Label();
            this.SuspendLayout();
            // 
            // lblItemType
            // 
            this.lblItemType.AutoSize = true;
            this.lblItemType.Dock = DockStyle.Bottom;
            this.lblItemType.FlatStyle = FlatStyle.Flat;
            this.lblItemType.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblItemType.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.lblItemType.Location = new System.Drawing.Point(0, 22);
            this.lblItemType.Name = "lblItemType";
            this.lblItemType.Padding = new Padding(22, 0, 20, 1);
            this.lblItemType.Size = new System.Drawing.Size(56, 16);
            this.lblItemType.TabIndex = 0;
            this.lblItemType.Text = "T";
            this.lblItemType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblItemName
            // 
            this.lblItemName.AutoSize = true;
            this.lblItemName.Dock = DockStyle.Fill;
            this.lblItemName.FlatStyle = FlatStyle.Flat;
            this.lblItemName.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblItemName.ForeColor = System.Drawing.Color.Black;
            this.lblItemName.Location = new System.Drawing.Point(0, 0);
            this.lblItemName.Name = "lblItemName";
            this.lblItemName.Padding = new Padding(20, 1, 20, 1);
            this.lblItemName.Size = new System.Drawing.Size(55, 17);
            this.lblItemName.TabIndex = 1;
            this.lblItemName.Text = "N";
            this.lblItemName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UcToolTip
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = ImageLayout.None;
            this.Controls.Add(this.lblItemName);
            this.Controls.Add(this.lblItemType);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "UcToolTip";
            this.Size = new System.Drawing.Size(55, 38);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
