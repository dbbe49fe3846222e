/*
 * Wraps a color drop-down list control: an indexed list of colors, each added with a name, plus a
 * current color. AddColor is the only member that changes a value on the way in; it packs a Color
 * into a uint through ToArgb before calling the base. The other members forward to
 * AxigrColorComboBox as they are, so colors read back through CurrentColor or GetColorFromCB
 * arrive from the base already as Color values. Every property is hidden from designer
 * serialization.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Drawing;
namespace Valnovex.RAD2D.MacroControls.JControls
{
    [ToolboxItem(true)]
    [ToolboxBitmap(typeof(igRButton), "igRButtonGallery.ICO")]
    public class igrColorComboBox : AxigrColorComboBox
    {
        public override void AboutBox()
        {
            base.AboutBox();
        }

        public int AddColor(System.Drawing.Color newColor, string lpName)
        {
            // ToArgb packs alpha, red, green and blue into an int with alpha in the top byte;
            // Color.Red gives 0xFFFF0000, which as an int is -65536.
            int color = newColor.ToArgb();
            // In the default unchecked context the cast keeps the same 32 bits, so -65536 arrives
            // as 4294901760 (0xFFFF0000); the base's int result is returned as is.
            return base.AddColor((uint)color, lpName);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(13)]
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
        [DispId(12)]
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
        [DispId(3)]
        [System.Runtime.InteropServices.ComAliasName("System.UInt32")]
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

        /// <summary>
        /// No index check is made here; nIndex and the int result pass through unchanged.
        /// </summary>
        public override int DeleteColor(int nIndex)
        {
            return base.DeleteColor(nIndex);
        }

        [System.Runtime.InteropServices.ComAliasName("stdole.StdFont")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(-512)]
        public override System.Drawing.Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
            }
        }

        /// <summary>
        /// GetBlueValue, GetGreenValue and GetRedValue each return the int the base yields for that
        /// channel, with no scaling or masking added here.
        /// </summary>
        public override int GetBlueValue()
        {
            return base.GetBlueValue();
        }

        public override System.Drawing.Color GetColorFromCB(int nIndex)
        {
            return base.GetColorFromCB(nIndex);
        }

        public override int GetCount()
        {
            return base.GetCount();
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
        [DispId(1)]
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

        public override void ResetContent()
        {
            base.ResetContent();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(14)]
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
    }
}
