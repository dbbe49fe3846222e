/*
 * Puts a style-picking button in the forms toolbox by deriving from AxigrStyleBtn and forwarding
 * its members to the base, which holds the list of styles and the current selection. Most members
 * pass through unchanged and only gain a COM dispatch id and hidden designer serialization.
 * AddStyle and ReplaceStyle are the exceptions. They take a System.Drawing Image, convert it with
 * AxHost.GetIPictureDispFromPicture into the OLE picture object the base method expects, and then
 * forward it with the id and name. Styles are reached either by list index (DeleteStyle,
 * GetStyleIDFromLB, ReplaceStyle) or by style id and name (GetStyleIDbyName, GetStyleNamebyID).
 */
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Valnovex.RAD2D.Interop.MacroControls.JControls;
using Valnovex.RAD2D.Interop;
namespace Valnovex.RAD2D.MacroControls.JControls
{
    [ToolboxBitmap(typeof(igrStyleBtn), "obbeliaStyleBtn.ICO"), ToolboxItem(true)]
public class igrStyleBtn : AxigrStyleBtn
    {
        public override void AboutBox()
        {
            base.AboutBox();
        }

        public override bool AddNoStyle()
        {
            return base.AddNoStyle();
        }

        /// <summary>
        /// The Image is converted before the call because the base method takes an object holding
        /// an OLE picture rather than an Image. The short the base returns is handed back
        /// unchanged.
        /// </summary>
        public short AddStyle(int nStyleID, Image lpBitmap, string styleName)
        {
            object ImageEv;
            ImageEv = AxHost.GetIPictureDispFromPicture(lpBitmap);

            return base.AddStyle(nStyleID, ImageEv, styleName);
        }

        /// <summary>
        /// Declared new with its own enumeration type, so callers holding the base type reach the
        /// interop property instead. The value is converted by number in both directions with no
        /// range check.
        /// </summary>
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

        [DispId(2), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ComAliasName("stdole.StdPicture")]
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

        [DispId(15), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        [DispId(16), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        /// <summary>
        /// CurrentStyle is a short here but an int on the style combo box, so values moved between
        /// the two controls need a cast.
        /// </summary>
        [DispId(1), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override short CurrentStyle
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

        public override int GetStyleIDbyName(string styleName)
        {
            return base.GetStyleIDbyName(styleName);
        }

        public override int GetStyleIDFromLB(short nIndex)
        {
            return base.GetStyleIDFromLB(nIndex);
        }

        public override string GetStyleNamebyID(int styleID)
        {
            return base.GetStyleNamebyID(styleID);
        }

        [DispId(3), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        [DispId(14), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        [DispId(4), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        public override void SizeToContent()
        {
            base.SizeToContent();
        }

        /// <summary>
        /// This uses the same picture conversion as AddStyle. nIndex, nStyleID and styleName pass
        /// through unchanged, and the bool the base returns is returned as is.
        /// </summary>
        public bool ReplaceStyle(short nIndex, int nStyleID, Image lpBitmap, string styleName)
        {
            object ImageEv;
            ImageEv = AxHost.GetIPictureDispFromPicture(lpBitmap);

            return base.ReplaceStyle(nIndex, nStyleID, ImageEv, styleName);
        }
    }
}
