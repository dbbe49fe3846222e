/*
 * Shows a custom tooltip by hosting an owner-drawn WinForms ToolTip on an invisible, manually
 * positioned form. Callers set the item type and name, then the location, then call Display, which
 * shows the tip at that point for five seconds. On popup the tip is sized from the measured text.
 * The draw handler then paints the name in bold black, the type in grey below it, and a rounded
 * grey border. Both handlers read the stored name and type, so these must be set before Display.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    public class FrmToolTip : Form
    {
        private string ItemName { get; set; }
        private string ItemType { get; set; }
        private Point FinalLocation { get; set; }
        private readonly Font itemNameFont = new Font("Arial", 9, FontStyle.Bold);
        private readonly Font itemTypeFont = new Font("Arial", 9, FontStyle.Regular);
        private Font ItemNameFontStyle
        {
            get { return itemNameFont; }
        }
        private Font ItemTypeFontStyle
        {
            get { return itemTypeFont; }
        }

        private const int minWidth = 50;
        private const int tooltipDuration = 5000; // im milliseconds
        internal System.Windows.Forms.ToolTip CGFTooltip;

        public FrmToolTip()
        {
            // The form owns this tooltip; OwnerDraw makes Draw fire so DrawTooltip replaces the
            // default rendering, and Popup lets toolTip1_Popup size the tip before it appears.
            CGFTooltip = new System.Windows.Forms.ToolTip();
            CGFTooltip.OwnerDraw = true;
            CGFTooltip.BackColor = Color.White;
            CGFTooltip.Draw += new DrawToolTipEventHandler(DrawTooltip);
            CGFTooltip.Popup += new PopupEventHandler(toolTip1_Popup);
            InitializeComponent();
        }

        public void SetItemInformation(string ItemType, string ItemName)
        {
            this.ItemType = ItemType;
            this.ItemName = ItemName;
        }

        public void SetLocation(Point Location)
        {
            FinalLocation = Location;
        }

        public void Display()
        {
            BringToFront();
            // The single-space text is never painted because DrawTooltip draws the stored fields
            // instead; the position is relative to this form.
            CGFTooltip.Show(" ", this, FinalLocation.X, FinalLocation.Y, tooltipDuration);
        }

        private void toolTip1_Popup(object sender, PopupEventArgs e)
        {
            e.ToolTipSize = FinalSize();
        }

        private Size FinalSize()
        {
            Size sizeItemName = TextRenderer.MeasureText(ItemName, ItemNameFontStyle);
            Size sizeItemType = TextRenderer.MeasureText(ItemType, ItemTypeFontStyle);
            Size sizeFinalSize = new Size();

            // Width is the wider text plus 20 px, e.g. name 60 and type 40 give 80, and anything
            // under minWidth is raised to 50. Height stacks both lines plus 10, or uses only the
            // type line when the name measures empty.
            sizeFinalSize.Width = sizeItemName.Width > sizeItemType.Width ? sizeItemName.Width + 20 : sizeItemType.Width + 20;
            sizeFinalSize.Height = sizeItemName.IsEmpty ? sizeItemType.Height + 10 : sizeItemName.Height + sizeItemType.Height + 10;

            if (sizeFinalSize.Width < minWidth)
            {
                sizeFinalSize.Width = minWidth;
            }

            return sizeFinalSize;
        }

        private void DrawTooltip(object sender, DrawToolTipEventArgs e)
        {
            e.DrawBackground();

            // With no name, the type alone sits on the first row; otherwise the name takes that
            // row and the type is drawn 16 px lower.
            if (string.IsNullOrEmpty(ItemName))
            {
                e.Graphics.DrawString(ItemType, ItemTypeFontStyle, Brushes.Gray, 8, 4);
            }
            else
            {
                e.Graphics.DrawString(ItemName, ItemNameFontStyle, Brushes.Black, 8, 4);
                e.Graphics.DrawString(ItemType, ItemTypeFontStyle, Brushes.Gray, 8, 20);
            }

            using (Pen p = new Pen(Brushes.Gray, 1))
            {
                // The 3 px reduction keeps the right and bottom edges of the border inside the tip
                // bounds; corner radii are 7 px.
                DrawRoundedRectangle(e.Graphics, p, 0, 0, e.Bounds.Width - 3, e.Bounds.Height - 3, 7, 7);
            }           
        }

        //Draws a rounded rectangle
        //x: the top left x coordinate
        //y: the top left y coordinate
        //w: the width
        //h: the height
        //rx: the x axis radius of the ellipse used to round off the corner
        //ry: the y axis radius of the ellipse used to round off the corner

        private void DrawRoundedRectangle(System.Drawing.Graphics g, Pen p, int x, int y, int w, int h, int rx, int ry)
        {
            using (GraphicsPath gp = new GraphicsPath())
            {
                // Each corner is an arc in a box of 2rx by 2ry, starting at 180 degrees for the
                // top-left, with straight edges between; CloseFigure joins the last arc back to
                // the start.
                gp.AddArc(x, y, rx + rx, ry + ry, 180, 90);
                gp.AddLine(x + rx, y, x + w - rx, y);

                gp.AddArc(x + w - 2 * rx, y, 2 * rx, 2 * ry, 270, 90);
                gp.AddLine(x + w, y + ry, x + w, y + h - ry);

                gp.AddArc(x + w - 2 * rx, y + h - 2 * ry, rx + rx, ry + ry, 0, 91);
                gp.AddLine(x + rx, y + h, x + w - rx, y + h);

                gp.AddArc(x, y + h - 2 * ry, 2 * rx, 2 * ry, 90, 91);
                gp.CloseFigure();
                g.DrawPath(p, gp);
            }
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            ClientSize = new Size(116, 22);
            ControlBox = false;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmToolTip";
            Opacity = 0;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The tooltip is created in the constructor and not through a components
                // container, so it is disposed here.
                CGFTooltip.Dispose();
                itemNameFont.Dispose();
                itemTypeFont.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
