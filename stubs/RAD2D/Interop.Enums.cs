// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// the enums from P to Z that part 056 uses on the library and that no given file holds.
// Members are those the code names, with the values of 056's enums of the same name.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public enum PaperSizeConstants { }
    public enum PaperToModelScaleConstants { }
    public enum PaperUnitConstants { }
    public enum PlacementMethodConstants { }
    public enum PointStyleOrientationConstants { }
    public enum PrecisionConstants { }
    public enum ReferenceFileScaleConstants { }
    public enum ReferenceFileScaleModeConstants { }
    public enum ReferenceFileScaleUnitConstants { }
    public enum SizeModeConstants { }
    public enum StatusBarIDPredefinesConstants { }
    public enum StatusBarStyles { }
    public enum StrokeSequencePhaseConstants { }
    public enum SymbolPropertiesTabConstants { }
    public enum TextAlignmentConstants { }
    public enum TextBorderTypeConstants { }
    public enum TextBoxLockConstants { }
    public enum TextJustificationConstants { }
    public enum TextPlacementTypeConstants { }
    public enum TextPropertyConstants { }
    public enum TextSelectConstants { igTxtSelectAll = 5 }
    public enum TextSizeTypeConstants { }
    public enum TextVerticalAlignmentConstants { }
    public enum VariableTableChangedConstants { }
    public enum WindowStateConstants { igWindowStateMaximized = 2 }
}
