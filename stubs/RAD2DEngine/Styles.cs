/*
 * Stand-in for the native 2D drawing engine: a document's linear styles, linear patterns, fill
 * styles, point styles and text styles, kept in memory per document. A new document holds the engine's plain
 * defaults ("Normal" linear and fill style, "Solid" pattern); Add copies the base style named,
 * Import finds a style the document holds (there is no style resource library here), and the
 * active linear style is the one new elements take.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D.Interop.RAD2D.StandIns
{
    /// <summary>A document's styles of one kind, by name or by number counted from 1.</summary>
    public abstract class EngineStyles<T> : EngineObject, IEnumerable where T : EngineStyle
    {
        internal List<T> Items { get; } = new List<T>();

        protected EngineStyles(EngineDocument document)
        {
            App = document.App;
            Doc = document;
        }

        public object Application { get { return App; } }
        public int Count { get { return Items.Count; } }

        public IEnumerator GetEnumerator()
        {
            return Items.ToList().GetEnumerator();
        }

        protected T Item(object index)
        {
            if (index is string)
            {
                T style = Items.FirstOrDefault(s => s.StyleName == (string)index);
                if (style == null)
                {
                    throw new COMException("No style named " + index, unchecked((int)0x80070057));
                }
                return style;
            }
            return Items[Convert.ToInt32(index) - 1];
        }

        protected T New(T style, string name, object baseName)
        {
            if (Items.Any(s => s.StyleName == name))
            {
                throw new COMException("A style named " + name + " exists.", unchecked((int)0x80070057));
            }
            if (baseName is string && (string)baseName != "")
            {
                style.CopyFrom(Item(baseName));
            }
            style.App = App;
            style.Doc = Doc;
            style.StyleName = name;
            Items.Add(style);
            return style;
        }

        public void Remove(string name)
        {
            Items.Remove(Item(name));
        }
    }

    /// <summary>What every style has: its name, document, units and edit flag.</summary>
    public abstract class EngineStyle : EngineObject
    {
        public string StyleName { get; internal set; }
        public string Key { get { return StyleName; } }
        public string InferredName { get { return StyleName; } }
        public object Application { get { return App; } }
        public Document Parent { get { return Doc; } }
        public string Notes { get; set; }
        public StyleUnitsConstants Units { get; set; }
        public bool IsEditable { get; set; } = true;
        public bool IsInternal { get { return true; } }
        public string Description { get { return StyleName; } }

        public int SetIsEditable(bool flag)
        {
            IsEditable = flag;
            return 0;
        }

        public void Rename(string newName)
        {
            StyleName = newName;
        }

        /// <summary>Takes the settings of the style that a new one is based on.</summary>
        internal abstract void CopyFrom(EngineStyle baseStyle);
    }

    public partial class EngineLinearStyles : EngineStyles<EngineLinearStyle>, LinearStyles
    {
        private EngineLinearStyle m_oActive;

        internal EngineLinearStyles(EngineDocument document) : base(document)
        {
            m_oActive = (EngineLinearStyle)Add("Normal", null);
            m_oActive.Pattern = document.LinearPatterns["Solid"];
        }

        public LinearStyle this[object index] { get { return Item(index); } }
        public object get_Item(string name) { return Item(name); }
        public LinearStyle ActiveStyle { get { return m_oActive; } set { m_oActive = (EngineLinearStyle)value; } }
        public LinearStyle Add(string name, string baseName) { return New(new EngineLinearStyle(), name, baseName); }
        public LinearStyle Import(string name, bool bOverride = false) { return Item(name); }
    }

    public partial class EngineLinearStyle : EngineStyle, LinearStyle
    {
        public string Name { get { return StyleName; } }
        public ObjectType Type { get { return ObjectType.igLinearStyle; } }
        public ColorConstants Color { get; set; }
        public double Width { get; set; }
        public LinearPattern Pattern { get; set; }
        public int Transparency { get; set; }
        public double Offset { get; set; }
        public bool ColorLock { get; set; }
        public bool WidthLock { get; set; }
        public bool DoNotPrint { get; set; }

        internal override void CopyFrom(EngineStyle baseStyle)
        {
            EngineLinearStyle style = (EngineLinearStyle)baseStyle;
            Color = style.Color;
            Width = style.Width;
            Pattern = style.Pattern;
            Units = style.Units;
            m_oBaseStyle = style;
        }
    }

    // A linear style made from another keeps it as its base until disconnected.
    public partial class EngineLinearStyle
    {
        private EngineLinearStyle m_oBaseStyle;

        public LinearStyle BaseStyle { get { return m_oBaseStyle == null ? null : (LinearStyle)m_oBaseStyle.Com; } }
        public string BaseStyleName { get { return m_oBaseStyle == null ? "" : m_oBaseStyle.StyleName; } }
        public void DisconnectBaseStyle() { m_oBaseStyle = null; }
    }

    public partial class EngineLinearPatterns : EngineStyles<EngineLinearPattern>, LinearPatterns
    {
        internal EngineLinearPatterns(EngineDocument document) : base(document)
        {
            Add("Solid", null);
        }

        public LinearPattern this[object index] { get { return Item(index); } }
        public LinearPattern Add(string name, object baseName) { return New(new EngineLinearPattern(), name, baseName); }
        public LinearPattern Import(string name, object bOverride) { return Item(name); }
    }

    public partial class EngineLinearPattern : EngineStyle, LinearPattern
    {
        public ObjectType Type { get { return ObjectType.igLinearPattern; } }
        public bool BreakOnDirectionChange { get; set; }
        public bool DisplayDashes { get; set; }
        public double FractionFirstDash { get; set; }
        public StrokeSequencePhaseConstants Phasing { get; set; }

        internal override void CopyFrom(EngineStyle baseStyle)
        {
            EngineLinearPattern pattern = (EngineLinearPattern)baseStyle;
            BreakOnDirectionChange = pattern.BreakOnDirectionChange;
            DisplayDashes = pattern.DisplayDashes;
            FractionFirstDash = pattern.FractionFirstDash;
            Phasing = pattern.Phasing;
            Units = pattern.Units;
        }
    }

    public partial class EngineFillStyles : EngineStyles<EngineFillStyle>, FillStyles
    {
        internal EngineFillStyles(EngineDocument document) : base(document)
        {
            Active = Add("Normal", null).Name;
        }

        public string Active { get; set; }
        public FillStyle this[object index] { get { return Item(index); } }
        public FillStyle get__Item(string name) { return Item(name); }
        public FillStyle Add(string name, string baseName) { return New(new EngineFillStyle(), name, baseName); }
    }

    public partial class EngineFillStyle : EngineStyle, FillStyle
    {
        public string Name { get { return StyleName; } set { StyleName = value; } }
        public ObjectType Type { get { return ObjectType.igFillStyle; } }
        public string BaseStyleName { get; set; }
        public ColorConstants Color { get; set; }
        public ColorConstants FillColor { get; set; }
        public int FillBackground { get; set; }
        public int FillTransparency { get; set; }
        public string PatternName { get; set; }
        public double Rotation { get; set; }
        public double scale { get; set; }
        public double ScaleFactor { get; set; }
        public double Spacing { get; set; }
        public int Transparency { get; set; }

        internal override void CopyFrom(EngineStyle baseStyle)
        {
            EngineFillStyle style = (EngineFillStyle)baseStyle;
            BaseStyleName = style.Name;
            Color = style.Color;
            FillColor = style.FillColor;
            PatternName = style.PatternName;
            Rotation = style.Rotation;
            Spacing = style.Spacing;
            Units = style.Units;
        }
    }

    public partial class EnginePointStyles : EngineStyles<EnginePointStyle>, PointStyles
    {
        internal EnginePointStyles(EngineDocument document) : base(document) { }

        public PointStyle this[object index] { get { return Item(index); } }
        public object get_Item(string name) { return Item(name); }
        public PointStyle Import(string name) { return Item(name); }

        public PointStyle Add(string name, object graphic)
        {
            EnginePointStyle style = New(new EnginePointStyle(), name, null);
            style.Graphic = graphic;
            return style;
        }
    }

    public partial class EnginePointStyle : EngineStyle, PointStyle
    {
        public ObjectType Type { get { return ObjectType.igPointStyle; } }
        /// <summary>The group of elements that the style draws at each point.</summary>
        public object Graphic { get; set; }

        internal override void CopyFrom(EngineStyle baseStyle)
        {
            Graphic = ((EnginePointStyle)baseStyle).Graphic;
        }

        /// <summary>
        /// Places a copy of the style's graphic on the sheet: each element copied there, a group's
        /// copies grouped again. The style keeps its graphic.
        /// </summary>
        public object CopyGraphicToSheet(Sheet comSheet)
        {
            return CopyTo((EngineSheet)((EngineObject)comSheet).Self, ((EngineObject)Graphic).Self);
        }

        private static EngineObject CopyTo(EngineSheet sheet, EngineObject graphic)
        {
            EngineGroup group = graphic as EngineGroup;
            if (group == null)
            {
                EngineObject copy = (EngineObject)((dynamic)graphic).Duplicate(0.0, 0.0);
                copy.OnSheet.Elements.Remove(copy);
                return sheet.Place(copy);
            }
            object[] copies = group.Members.Select(member => (object)CopyTo(sheet, member)).ToArray();
            return (EngineObject)sheet.Groups.AddByObjects(copies.Length, copies, true);
        }
    }

    // The engine draws a style's preview; this stand-in is no renderer (see PrintAndPdf.cs), so a
    // point style's preview is a blank picture of the size asked for.
    public partial class EnginePointStyle
    {
        public stdole.StdPicture GetPreview(int width, int height) { return new BlankPicture(width, height); }
    }

    /// <summary>A blank bitmap picture of a size in pixels, as OLE gives it: in HIMETRIC at 96 dpi.</summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class BlankPicture : stdole.StdPicture
    {
        private readonly int m_iWidth, m_iHeight;
        internal BlankPicture(int width, int height) { m_iWidth = width * 2540 / 96; m_iHeight = height * 2540 / 96; }
        /// <summary>
        /// Handle always gives 0 here, while an OLE picture that holds a bitmap gives the handle of
        /// that bitmap, so a caller that draws or copies through the handle gets nothing to use.
        /// </summary>
        public int Handle { get { return 0; } }
        /// <summary>
        /// The palette setter ignores the value and the getter always gives 0, whereas an OLE
        /// picture keeps the palette handle it is given.
        /// </summary>
        public int hPal { get { return 0; } set { } }
        public short Type { get { return 1; } }
        public int Width { get { return m_iWidth; } }
        public int Height { get { return m_iHeight; } }
        /// <summary>
        /// Render draws nothing into the device context, unlike an OLE picture, whose Render paints
        /// the picture there, so the preview stays blank wherever it is shown.
        /// </summary>
        public void Render(int hdc, int x, int y, int cx, int cy, int xSrc, int ySrc, int cxSrc, int cySrc, IntPtr prcWBounds) { }
    }

    /// <summary>A document's text styles: "Normal" in a new document, the active one by name.</summary>
    public partial class EngineTextStyles : EngineStyles<EngineTextStyle>, TextStyles
    {
        internal EngineTextStyles(EngineDocument document) : base(document)
        {
            Active = Add("Normal", null).Name;
        }

        public string Active { get; set; }
        public TextStyle ActiveStyle { get { return Item(Active); } set { Active = value.Name; } }
        public TextStyle this[int index] { get { return Item(index); } }
        public TextStyle this[string index] { get { return Item(index); } }
        public TextStyle get_Item(object index) { return Item(index); }
        public TextStyle Add(string name, string baseName) { return New(new EngineTextStyle(), name, baseName); }
    }

    public partial class EngineTextStyle : EngineStyle, TextStyle
    {
        public string Name { get { return StyleName; } set { StyleName = value; } }
        public ObjectType Type { get { return ObjectType.igTextStyle; } }
        public string BaseStyleName { get; set; } = "";

        internal override void CopyFrom(EngineStyle baseStyle)
        {
            BaseStyleName = baseStyle.StyleName;
            Units = baseStyle.Units;
        }
    }

    public partial class EngineDocument
    {
        private EngineTextStyles m_oTextStyles;

        public TextStyles TextStyles { get { return m_oTextStyles ?? (m_oTextStyles = new EngineTextStyles(this)); } }
    }

    // The text style members that no job calls: each throws NotImplementedException (as in Unused.cs).
    public partial class EngineTextStyle
    {
        public double AfterSpacing { get { throw Unused(); } set { throw Unused(); } }
        public TextAlignmentConstants Alignment { get { throw Unused(); } set { throw Unused(); } }
        public double BeforeSpacing { get { throw Unused(); } set { throw Unused(); } }
        public TextCharStyle CharStyle { get { throw Unused(); } set { throw Unused(); } }
        public string CharStyleName { get { throw Unused(); } set { throw Unused(); } }
        public string get_Description(int paperUnits, int precision) { throw Unused(); }
        public void GetLineLeading(ref double lineSpacingValue, ref LeadingTypeConstants theLeadingType) { throw Unused(); }
        public double LineSpacing { get { throw Unused(); } set { throw Unused(); } }
        public void SetLineLeading(double lineSpacingValue, LeadingTypeConstants theLeadingType) { throw Unused(); }
    }

    public partial class EngineDocument
    {
        private EngineLinearPatterns m_oLinearPatterns;
        private EngineLinearStyles m_oLinearStyles;
        private EngineFillStyles m_oFillStyles;
        private EnginePointStyles m_oPointStyles;

        public LinearPatterns LinearPatterns { get { return m_oLinearPatterns ?? (m_oLinearPatterns = new EngineLinearPatterns(this)); } }
        public LinearStyles LinearStyles { get { return m_oLinearStyles ?? (m_oLinearStyles = new EngineLinearStyles(this)); } }
        public FillStyles FillStyles { get { return m_oFillStyles ?? (m_oFillStyles = new EngineFillStyles(this)); } }
        public PointStyles PointStyles { get { return m_oPointStyles ?? (m_oPointStyles = new EnginePointStyles(this)); } }
    }

    // The style members that no job calls: each throws NotImplementedException (as in Unused.cs).
    public partial class EngineLinearStyle
    {
        public CrossoverOrientationConstants CrossoverOrientation { get { throw Unused(); } set { throw Unused(); } }
        public DashCapTypeConstants DashCap { get { throw Unused(); } set { throw Unused(); } }
        public string DashType { get { throw Unused(); } set { throw Unused(); } }
        public EndCapTypeConstants EndCap { get { throw Unused(); } set { throw Unused(); } }
        public PointStyle EndTerminator { get { throw Unused(); } set { throw Unused(); } }
        public bool IsStyleUsed { get { throw Unused(); } }
        public JoinTypeConstants Join { get { throw Unused(); } set { throw Unused(); } }
        public PointStyle StartTerminator { get { throw Unused(); } set { throw Unused(); } }
        public int StyleComponentCount { get { throw Unused(); } }
        public int StyleComponentIndex { get { throw Unused(); } set { throw Unused(); } }
        public int AddStyleComponent() { throw Unused(); }
        public void DeleteStyleComponent(int iStyleComponentIndex) { throw Unused(); }
        public stdole.StdPicture GetPreview(int width, int height) { throw Unused(); }
        public stdole.StdPicture GetPreviewEx(int width, int height, ColorConstants lngRGBValue) { throw Unused(); }
    }

    public partial class EngineLinearPattern
    {
        public LinearPattern BaseStyle { get { throw Unused(); } }
        public int DashGapCount { get { throw Unused(); } }
        public bool IsStyleUsed { get { throw Unused(); } }
        public Strokes Strokes { get { throw Unused(); } }
        public void DisconnectBaseStyle() { throw Unused(); }
        public void GetDashGap(ref int arrayCount, ref object dashGapArray) { throw Unused(); }
        public void SetDashGap(int arrayCount, double[] dashGapArray) { throw Unused(); }
        public stdole.StdPicture GetPreview(int width, int height) { throw Unused(); }
        public stdole.StdPicture GetPreviewEx(int width, int height, ColorConstants iColor) { throw Unused(); }
    }

    public partial class EngineFillStyle
    {
        public int PatternType { get { throw Unused(); } }
    }

    public partial class EnginePointStyle
    {
        public bool IsStyleUsed { get { return false; } }
        public bool IsGivenStyleUsed(object comRadObj) { throw Unused(); }
        public stdole.StdPicture GetPreviewEx(int intWidth, int intHeight, ColorConstants arg3) { throw Unused(); }
    }
}
