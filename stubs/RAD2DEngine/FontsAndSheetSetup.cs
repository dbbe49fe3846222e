/*
 * Stand-in for the native 2D drawing engine: the fonts the application offers (the machine's
 * installed font families) and a sheet's setup (paper size, units, margins and scale factor, kept
 * with the sheet).
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Valnovex.RAD2D.Interop.RAD2D.StandIns
{
    public partial class EngineRADApplication
    {
        public Fonts Fonts { get { return new EngineFonts(this); } }
    }

    public partial class EngineSheet
    {
        private EngineSheetSetup m_oSheetSetup;

        public SheetSetup SheetSetup { get { return m_oSheetSetup ?? (m_oSheetSetup = new EngineSheetSetup(this)); } }
    }

    /// <summary>The application's fonts: the font families installed on this machine, counted from 1.</summary>
    public partial class EngineFonts : EngineObject, Fonts
    {
        private readonly List<EngineFont> m_oItems;

        internal EngineFonts(EngineRADApplication app)
        {
            App = app;
            m_oItems = System.Drawing.FontFamily.Families.Select(f => new EngineFont { App = app, Name = f.Name }).ToList();
        }

        public int Count { get { return m_oItems.Count; } }
        public Font this[object index] { get { return index is string ? m_oItems.First(f => f.Name == (string)index) : m_oItems[Convert.ToInt32(index) - 1]; } }
    }

    public partial class EngineFont : EngineObject, Font
    {
        public string Name { get; internal set; }
    }

    /// <summary>A sheet's setup: its size, margins, paper units and scale, as set.</summary>
    public partial class EngineSheetSetup : EngineObject, SheetSetup
    {
        internal EngineSheetSetup(EngineSheet sheet)
        {
            App = sheet.App;
            Doc = sheet.Doc;
            OnSheet = sheet;
        }

        public object Application { get { return App; } }
        public Sheet Parent { get { return OnSheet; } }
        public ObjectType Type { get { return ObjectType.igSheetSetup; } }
        public PaperUnitConstants PaperUnits { get; set; }
        public PrecisionConstants PaperUnitsPrecision { get; set; }
        public PaperSizeConstants SheetSizeOption { get; set; }
        public double SheetWidth { get; set; }
        public double SheetHeight { get; set; }
        public double TopMargin { get; set; }
        public double BottomMargin { get; set; }
        public double LeftMargin { get; set; }
        public double RightMargin { get; set; }
        public int FirstPageNumber { get; set; } = 1;
        public double GetScaleFactor { get; set; } = 1;
    }

    // The members that no job calls: each throws NotImplementedException (as in Unused.cs).
    public partial class EngineFont
    {
        public FontTypeConstants Type { get { throw Unused(); } }
    }

    public partial class EngineSheetSetup
    {
        public void GetModelSpaceOriginOffset(ref double xOffset, ref double yOffset) { throw Unused(); }
        public void GetScale(ref double paperRatioComponent, ref double modelRatioComponent) { throw Unused(); }
        public void SaveDefaults() { throw Unused(); }
        public PaperToModelScaleConstants ScaleOption { get { throw Unused(); } set { throw Unused(); } }
        public void SetModelSpaceOriginOffset(double xOffset, double yOffset) { throw Unused(); }
        public void SetScale(double paperRatioComponent, double modelRatioComponent) { throw Unused(); }
    }

}
