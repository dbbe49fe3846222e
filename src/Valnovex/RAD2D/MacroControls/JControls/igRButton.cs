/*
 * Wraps the push-button ActiveX control for Windows Forms by deriving from AxigrButton and
 * re-declaring its members. Every property override passes its value straight through to the base
 * and carries DesignerSerializationVisibility.Hidden, so the designer writes none of these
 * settings into a form's generated code. Appearance is the only member that changes a value on the
 * way through: it casts between this namespace's AppearanceConstants and the interop enum of the
 * same name. The wrapper holds no fields, so each call reaches the base control directly.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Drawing;
namespace Valnovex.RAD2D.MacroControls.JControls
{
    [ToolboxItem(true)]
    [ToolboxBitmap(typeof(igRButton), "igRButton.ICO")]
    public class igRButton : AxigrButton
    {

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(-520)]
        public new AppearanceConstants Appearance
        {
            get { return (AppearanceConstants)base.Appearance; }
            set { base.Appearance = (Valnovex.RAD2D.Interop.MacroControls.JControls.AppearanceConstants)value; }
        }

        public override void AboutBox()
        {
            base.AboutBox();
        }


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(-523)]
        [System.Runtime.InteropServices.ComAliasName("stdole.StdPicture")]
        public override Image Bitmap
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
        [DispId(2)]
        public override bool IsDropdown
        {
            get
            {
                return base.IsDropdown;
            }
            set
            {
                base.IsDropdown = value;
            }
        }

        [DispId(1)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool IsToggle
        {
            get
            {
                return base.IsToggle;
            }
            set
            {
                base.IsToggle = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(3)]
        public override bool IsDown
        {
            get
            {
                return base.IsDown;
            }
            set
            {
                base.IsDown = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(4)]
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
        [DispId(6)]
        public override bool ShowDropDownButton
        {
            get
            {
                return base.ShowDropDownButton;
            }
            set
            {
                base.ShowDropDownButton = value;
            }
        }

        /// <summary>
        /// Only forwards; the sizing itself is done by the base control.
        /// </summary>
        public override void SizeToContent()
        {
            base.SizeToContent();
        }

        [System.Runtime.InteropServices.ComAliasName("System.UInt32")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(7)]
        public override System.Drawing.Color CtlBackColor
        {
            get
            {
                return base.CtlBackColor;
            }
            set
            {
                base.CtlBackColor = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(10)]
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

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(9)]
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
        [System.Runtime.InteropServices.ComAliasName("System.UInt32")]
        [DispId(8)]
        public override System.Drawing.Color TranColor
        {
            get
            {
                return base.TranColor;
            }
            set
            {
                base.TranColor = value;
            }
        }
    }
}
