/*
 * Wraps a button gallery ActiveX control, a set of image buttons that each carry a tool tip and
 * are addressed by an integer index. The methods that put a picture into the gallery (Add, Insert
 * and SetAt) take a System.Drawing.Image and convert it with AxHost.GetIPictureDispFromPicture
 * into the COM picture object that the base call accepts as object. The index and tool tip go
 * through unchanged. All other methods and properties forward to AxigrButtonGallery as they are,
 * and every property is hidden from designer serialization. The wrapper keeps no list of its own:
 * the buttons, their images and tool tips live only in the base control, which every index-based
 * call reads or changes.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Drawing;
namespace Valnovex.RAD2D.MacroControls.JControls
{
    [ToolboxItem(true)]
    [ToolboxBitmap(typeof(igrButtonGallery))]
    public class igrButtonGallery : AxigrButtonGallery
    {
        /// <summary>
        /// Declared with new rather than override, so a call made through an AxigrButtonGallery
        /// reference goes to the base AboutBox directly; either way the base method runs.
        /// </summary>
        public new void AboutBox()
        {
            base.AboutBox();
        }

        /// <summary>
        /// Declared with new and an Image parameter, so it sits beside the base Add that takes a
        /// raw object; code holding an AxigrButtonGallery reference gets the base version and must
        /// convert the picture itself. The base's int result is returned unchanged.
        /// </summary>
        public new int Add(System.Drawing.Image lpBitmap, string lpToolTip)
        {
            // GetIPictureDispFromPicture turns the managed Image into an OLE picture object, the
            // form in which the base method receives a bitmap.
            return base.Add(System.Windows.Forms.AxHost.GetIPictureDispFromPicture(lpBitmap), lpToolTip);
        }

        [DispId(1)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool AllowMultipleSelections
        {
            get
            {
                return base.AllowMultipleSelections;
            }
            set
            {
                base.AllowMultipleSelections = value;
            }
        }

        [DispId(2)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool AllowNoneSelected
        {
            get
            {
                return base.AllowNoneSelected;
            }
            set
            {
                base.AllowNoneSelected = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(-520)]
        public new AppearanceConstants Appearance
        {
            get { return (AppearanceConstants)base.Appearance; }
            set { base.Appearance = (Valnovex.RAD2D.Interop.MacroControls.JControls.AppearanceConstants)value; }
        }

        [DispId(8)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        [DispId(9)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
        /// Hands back an Image even though Add converts one into a COM picture; any conversion back
        /// from the stored picture happens in the base.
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
        [DispId(23)]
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

        /// <summary>
        /// Forwarded as is; how setting the count affects existing buttons is up to the control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(5)]
        public override int NumButtons
        {
            get
            {
                return base.NumButtons;
            }
            set
            {
                base.NumButtons = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(6)]
        public override int NumColumns
        {
            get
            {
                return base.NumColumns;
            }
            set
            {
                base.NumColumns = value;
            }
        }

        /// <summary>
        /// No index check is done here, so an out-of-range nIndex reaches the control as given, and
        /// the base's int result comes back unchanged.
        /// </summary>
        public override int Remove(int nIndex)
        {
            return base.Remove(nIndex);
        }

        public override void RemoveAll()
        {
            base.RemoveAll();
        }

        /// <summary>
        /// Replaces the picture and tool tip at nIndex after the same Image-to-picture conversion
        /// as Add, and returns the base's bool result.
        /// </summary>
        public new bool SetAt(int nIndex, System.Drawing.Image lpBitmap, string lpToolTip)
        {
            return base.SetAt(nIndex, System.Windows.Forms.AxHost.GetIPictureDispFromPicture(lpBitmap), lpToolTip);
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
        [DispId(4)]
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
        [DispId(3)]
        public override string ToolTipText
        {
            get
            {
                return base.ToolTipText;
            }
            set
            {
                base.ToolTipText = value;
            }
        }

        [System.Runtime.InteropServices.ComAliasName("System.UInt32")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(25)]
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
        [DispId(24)]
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
        /// Uses the same conversion as Add, but passes nIndex so that the base can place the new
        /// button at that position.
        /// </summary>
        public new int Insert(int nIndex, System.Drawing.Image lpBitmap, string lpToolTip)
        {
            return base.Insert(nIndex, System.Windows.Forms.AxHost.GetIPictureDispFromPicture(lpBitmap), lpToolTip);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(26)]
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
    }
}
