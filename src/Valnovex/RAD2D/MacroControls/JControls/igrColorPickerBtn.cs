/*
 * Wraps a color picker button control that exposes a current color, both as a Color and as a
 * string, and accepts added colors. AddColor and RemoveCustomColor turn Color arguments into the
 * control's uint form through Color.ToArgb and a bit-preserving cast, while IsColorInPicker takes
 * the uint directly. Layout settings such as Columns, ColorWells, AutoAdjustRows, AdjustOnNthRow
 * and AdjustColumnBy, and the button's Bitmap and Mask images, forward to AxigrColorPickerBtn
 * unchanged. Every property is hidden from designer serialization, and hPal is also kept out of
 * the property grid.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Drawing;
namespace Valnovex.RAD2D.MacroControls.JControls
{
    [ToolboxItem(true)]
    [ToolboxBitmap(typeof(igrColorPickerBtn), "igrColorPickerBtn.ICO")]
    public class igrColorPickerBtn : AxigrColorPickerBtn
    {
        public override void AboutBox()
        {
            base.AboutBox();
        }

        /// <summary>
        /// Returns nothing, unlike the combo box wrapper's AddColor, which passes back the base's
        /// int.
        /// </summary>
        public void AddColor(System.Drawing.Color newColor, string lpName)
        {
            // ToArgb puts alpha in the top byte: an opaque Color.FromArgb(255, 0, 128, 255) gives
            // 0xFF0080FF, which as an int is -16744193.
            int color = newColor.ToArgb();
            // In the default unchecked context the cast keeps the bits, so -16744193 reaches the
            // base as 4278223103 (0xFF0080FF).
            base.AddColor((uint)color, lpName);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(24)]
        public override int AdjustColumnBy
        {
            get
            {
                return base.AdjustColumnBy;
            }
            set
            {
                base.AdjustColumnBy = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(23)]
        public override int AdjustOnNthRow
        {
            get
            {
                return base.AdjustOnNthRow;
            }
            set
            {
                base.AdjustOnNthRow = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(-520)]
        public new AppearanceConstants Appearance
        {
            get { return (AppearanceConstants)base.Appearance; }
            set { base.Appearance = (Valnovex.RAD2D.Interop.MacroControls.JControls.AppearanceConstants)value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(18)]
        public override string AppProgID
        {
            get
            {
                return base.AppProgID;
            }
            set
            {
                base.AppProgID = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(22)]
        public override bool AutoAdjustRows
        {
            get
            {
                return base.AutoAdjustRows;
            }
            set
            {
                base.AutoAdjustRows = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(25)]
        public override bool AutoGrowPalette
        {
            get
            {
                return base.AutoGrowPalette;
            }
            set
            {
                base.AutoGrowPalette = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(17)]
        public override bool AutomaticAdd
        {
            get
            {
                return base.AutomaticAdd;
            }
            set
            {
                base.AutomaticAdd = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(4)]
        [System.Runtime.InteropServices.ComAliasName("stdole.StdPicture")]
        public override System.Drawing.Image Bitmap
        {
            get
            {
                return base.Bitmap;
            }
            set
            {
                base.Bitmap = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(13)]
        public override bool BlankAllowed
        {
            get
            {
                return base.BlankAllowed;
            }
            set
            {
                base.BlankAllowed = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(29)]
        public override bool ClassicIcons
        {
            get
            {
                return base.ClassicIcons;
            }
            set
            {
                base.ClassicIcons = value;
            }
        }

        /// <summary>
        /// Only forwards; what counts as a custom color is decided by the control.
        /// </summary>
        public override void ClearCustomColors()
        {
            base.ClearCustomColors();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(30)]
        public override bool ColorIcons
        {
            get
            {
                return base.ColorIcons;
            }
            set
            {
                base.ColorIcons = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(20)]
        public override int ColorWells
        {
            get
            {
                return base.ColorWells;
            }
            set
            {
                base.ColorWells = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(21)]
        public override int Columns
        {
            get
            {
                return base.Columns;
            }
            set
            {
                base.Columns = value;
            }
        }

        [System.Runtime.InteropServices.ComAliasName("System.UInt32")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(3)]
        public override System.Drawing.Color CurrentColor
        {
            get
            {
                return base.CurrentColor;
            }
            set
            {
                base.CurrentColor = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(8)]
        public override string CurrentColorString
        {
            get
            {
                return base.CurrentColorString;
            }
            set
            {
                base.CurrentColorString = value;
            }
        }

        public override int GetBlueValue()
        {
            return base.GetBlueValue();
        }

        public override int GetGreenValue()
        {
            return base.GetGreenValue();
        }

        public override int GetRedValue()
        {
            return base.GetRedValue();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(12)]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.InteropServices.ComAliasName("System.Int32")]
        public override int hPal
        {
            get
            {
                return base.hPal;
            }
            set
            {
                base.hPal = value;
            }
        }

        /// <summary>
        /// Takes the raw uint rather than a Color, so the caller supplies it already packed;
        /// AddColor and RemoveCustomColor produce theirs with (uint)color.ToArgb(). The base's int
        /// result is returned unchanged.
        /// </summary>
        public override int IsColorInPicker(uint color)
        {
            return base.IsColorInPicker(color);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(9)]
        public override bool IsEnabled
        {
            get
            {
                return base.IsEnabled;
            }
            set
            {
                base.IsEnabled = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(19)]
        public override bool IsMouseActive
        {
            get
            {
                return base.IsMouseActive;
            }
            set
            {
                base.IsMouseActive = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(5)]
        [System.Runtime.InteropServices.ComAliasName("stdole.StdPicture")]
        public override System.Drawing.Image Mask
        {
            get
            {
                return base.Mask;
            }
            set
            {
                base.Mask = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1)]
        public override bool MoreAllowed
        {
            get
            {
                return base.MoreAllowed;
            }
            set
            {
                base.MoreAllowed = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(2)]
        public override bool NoneAllowed
        {
            get
            {
                return base.NoneAllowed;
            }
            set
            {
                base.NoneAllowed = value;
            }
        }

        /// <summary>
        /// Packs the Color exactly as AddColor does, so both calls hand the base the same number
        /// for the same Color.
        /// </summary>
        public void RemoveCustomColor(System.Drawing.Color color)
        {
            int x = color.ToArgb();
            base.RemoveCustomColor((uint)x);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(7)]
        public override short CtlSize
        {
            get
            {
                return base.CtlSize;
            }
            set
            {
                base.CtlSize = value;
            }
        }

        /// <summary>
        /// Only forwards; the resizing happens in the base control.
        /// </summary>
        public override void SizeToContent()
        {
            base.SizeToContent();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(6)]
        public override short Type
        {
            get
            {
                return base.Type;
            }
            set
            {
                base.Type = value;
            }
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(igrColorPickerBtn));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            this.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("$this.OcxState")));
            this.Size = new System.Drawing.Size(25, 25);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
