// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// the enums (names A to O) that 056's wrappers use and that the interop declarations of parts 080
// and 083 don't hold. Members are those the code names, with the values of 056's enums of the
// same name.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public enum ActionType { igValueStatement = 4 }
    public enum Boundary2dStateConstants { }
    public enum BsplineExtensionModeConstants { }
    public enum CharacterStyleConstants { }
    public enum CrossoverOrientationConstants { }
    public enum CurveFitTypeConstants { }
    public enum DashCapTypeConstants { }
    public enum DimSymbolPositionConstants { }
    public enum DimTermDisplayTypeConstants { }
    public enum DimTermTypeConstants { }
    public enum DimTextFontStyleConstants { }
    public enum DimTextOrientationConstants { }
    public enum DimTextPositionConstants { }
    public enum DistanceAlongIndexConstants { }
    public enum DocumentOpenTypeConstants { }
    public enum EndCapTypeConstants { }
    public enum EventType { }
    public enum ExtendResultsConstants { }
    public enum FilePropertiesTabConstants { }
    public enum FontTypeConstants { }
    public enum Geom2dFormConstants { }
    public enum Geom2dOrientationConstants { }
    public enum Geom2dScopeConstants { }
    public enum GridTypeConstants { }
    public enum JoinTypeConstants { }
}
