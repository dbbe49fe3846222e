/*
 * Puts a style-picking combo box in the forms toolbox by deriving from AxigrStyleComboBox and
 * forwarding every member to the base, which keeps the style entries and the current choice. Only
 * AddStyle converts its Image into an OLE picture with AxHost.GetIPictureDispFromPicture before
 * forwarding it. Appearance changes its value's type between two enumerations by number.
 */
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Valnovex.RAD2D.Interop.MacroControls.JControls;
using Valnovex.RAD2D.Interop;
namespace Valnovex.RAD2D.MacroControls.JControls
{
    [ToolboxBitmap(typeof(igrStyleComboBox), "obbeliaStyleComboBox.ICO"), ToolboxItem(true)]
    public class igrStyleComboBox : AxigrStyleComboBox
    {
        public override void AboutBox()
        {
            base.AboutBox();
        }

        public override bool AddNoStyle()
        {
            return base.AddNoStyle();
        }

        public short AddStyle(int nStyleID, Image lpBitmap, string styleName)
        {
            // The conversion is done inline so that the base receives the picture object it takes
            // rather than an Image.
            return base.AddStyle(nStyleID, AxHost.GetIPictureDispFromPicture(lpBitmap), styleName);
        }

        [DispId(-520), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new AppearanceConstants Appearance
        {

            get
            {
                return (AppearanceConstants)(base.Appearance);
            }

            set
            {
                base.Appearance = (Valnovex.RAD2D.Interop.MacroControls.JControls.AppearanceConstants)value;
            }
        }

        /// <summary>
        /// CurrentStyle is an int here, unlike the short CurrentStyle on the style button.
        /// </summary>
        [DispId(1), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override int CurrentStyle
        {

            get
            {
                return base.CurrentStyle;
            }

            set
            {
                base.CurrentStyle = value;
            }
        }

        public override short DeleteStyle(short nIndex)
        {
            return base.DeleteStyle(nIndex);
        }

        public override short GetCount()
        {
            return base.GetCount();
        }

        public override int GetStyleFromCB(short nIndex)
        {
            return base.GetStyleFromCB(nIndex);
        }

        [DispId(2), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        public override void ResetContent()
        {
            base.ResetContent();
        }

        /// <summary>
        /// Unlike AddStyle, this override takes the picture as an object and forwards it untouched.
        /// A caller holding an Image must therefore convert it to an OLE picture first, the way
        /// AddStyle does.
        /// </summary>
        public override bool ReplaceStyle(short nIndex, int nStyleID, object lpBitmap, string styleName)
        {
            return base.ReplaceStyle(nIndex, nStyleID, lpBitmap, styleName);
        }
    }
}
