/*
 * Wraps a second button gallery control that has the same indexed image buttons as
 * igrButtonGallery and adds ShowDropDownButton, CtlEnabled and NoSelectionBitmap settings. Add and
 * SetAt accept a System.Drawing.Image and convert it with AxHost.GetIPictureDispFromPicture before
 * calling the AxigrButtonGalleryBtn member that takes an object. Insert passes its object argument
 * through untouched. Everything else, including the count and column properties named
 * NumberOfButtons and NumberOfColumns here, forwards to the base unchanged and is hidden from
 * designer serialization. The wrapper keeps no state of its own.
 */
using System.Drawing;
using System.Runtime.InteropServices;
using System.ComponentModel;
namespace Valnovex.RAD2D.MacroControls.JControls
{
    [ToolboxItem(true)]
    [ToolboxBitmap(typeof(igrButtonGalleryBtn), "igrButtonGallery.ICO")]
    public class igrButtonGalleryBtn : Valnovex.RAD2D.MacroControls.JControls.AxigrButtonGalleryBtn
    {
        public new void AboutBox()
        {
            base.AboutBox();
        }

        /// <summary>
        /// Hides the base Add(object, string) with an Image overload; the base's result is returned
        /// unchanged.
        /// </summary>
        public new int Add(System.Drawing.Image lpBitmap, string lpToolTip)
        {
            // Converts the Image into the OLE picture object that the base receives as object.
            object bitmapObj = System.Windows.Forms.AxHost.GetIPictureDispFromPicture(lpBitmap);
            return base.Add(bitmapObj, lpToolTip);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(-520)]
        public new AppearanceConstants Appearance
        {
            get { return (AppearanceConstants)base.Appearance; }
            set { base.Appearance = (Valnovex.RAD2D.Interop.MacroControls.JControls.AppearanceConstants)value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(6)]
        public override int BitmapHeight
        {
            get
            {
                return base.BitmapHeight;
            }
            set
            {
                base.BitmapHeight = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(5)]
        public override int BitmapWidth
        {
            get
            {
                return base.BitmapWidth;
            }
            set
            {
                base.BitmapWidth = value;
            }
        }

        /// <summary>
        /// Returns the base's Image for nIndex; no index check is made in the wrapper.
        /// </summary>
        public override System.Drawing.Image GetBitmap(int nIndex)
        {
            return base.GetBitmap(nIndex);
        }

        public override string GetToolTip(int nIndex)
        {
            return base.GetToolTip(nIndex);
        }

        public override bool IsEnabled(int nIndex)
        {
            return base.IsEnabled(nIndex);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(20)]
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

        public override bool IsSelected(int nIndex)
        {
            return base.IsSelected(nIndex);
        }

        public override bool IsVisible(int nIndex)
        {
            return base.IsVisible(nIndex);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(2)]
        public override int NumberOfButtons
        {
            get
            {
                return base.NumberOfButtons;
            }
            set
            {
                base.NumberOfButtons = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(3)]
        public override int NumberOfColumns
        {
            get
            {
                return base.NumberOfColumns;
            }
            set
            {
                base.NumberOfColumns = value;
            }
        }

        public override int Remove(int nIndex)
        {
            return base.Remove(nIndex);
        }

        public override void RemoveAll()
        {
            base.RemoveAll();
        }

        /// <summary>
        /// Same conversion as Add, then replaces the picture and tool tip at nIndex and returns the
        /// base's bool.
        /// </summary>
        public new bool SetAt(int nIndex, System.Drawing.Image lpBitmap, string lpToolTip)
        {
            object bitmapObj = System.Windows.Forms.AxHost.GetIPictureDispFromPicture(lpBitmap);
            return base.SetAt(nIndex, bitmapObj, lpToolTip);
        }

        public override void SetEnable(int nIndex, bool bEnabled)
        {
            base.SetEnable(nIndex, bEnabled);
        }

        public override void SetVisible(int nIndex, bool bVisible)
        {
            base.SetVisible(nIndex, bVisible);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1)]
        public override bool ShowToolTip
        {
            get
            {
                return base.ShowToolTip;
            }
            set
            {
                base.ShowToolTip = value;
            }
        }

        public override void SizeToContent()
        {
            base.SizeToContent();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(25)]
        public override bool CtlEnabled
        {
            get
            {
                return base.CtlEnabled;
            }
            set
            {
                base.CtlEnabled = value;
            }
        }

        [System.Runtime.InteropServices.ComAliasName("System.UInt32")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(24)]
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

        [System.Runtime.InteropServices.ComAliasName("System.UInt32")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(23)]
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

        /// <summary>
        /// lpBitmap goes to the base exactly as given, with no GetIPictureDispFromPicture step, so
        /// the caller supplies whatever object the base Insert accepts.
        /// </summary>
        public override int Insert(int nIndex, object lpBitmap, string lpToolTip)
        {
            return base.Insert(nIndex, lpBitmap, lpToolTip);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(27)]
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
        [DispId(4)]
        public override int CurSel
        {
            get
            {
                return base.CurSel;
            }
            set
            {
                base.CurSel = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(21)]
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

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(26)]
        [System.Runtime.InteropServices.ComAliasName("stdole.StdPicture")]
        public override System.Drawing.Image NoSelectionBitmap
        {
            get
            {
                return base.NoSelectionBitmap;
            }
            set
            {
                base.NoSelectionBitmap = value;
            }
        }
    }
}
