/*
 * Enumerations for the component's settings and codes, each tagged for type equivalence. Members
 * without explicit values are numbered by C# from zero upward in declaration order. Inserting or
 * reordering members therefore changes their numeric values, which must stay in line with the
 * component's.
 */
namespace Valnovex.RAD2D.Interop.MacroControls.I2DMsCtl
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// TypeIdentifierAttribute takes a scope string and an identifier, and the runtime treats types
    /// with the same pair as equivalent. The identifier must keep naming this enum's full name, and
    /// the same holds for every enum below.
    /// </summary>
    [TypeIdentifier("6CECF850-76F8-11D1-9F64-080036944303", "Valnovex.RAD2D.Interop.MacroControls.I2DMsCtl.DynamicsLineStyleConstants")]
    public enum DynamicsLineStyleConstants
    {
        /// <summary>
        /// Default is 0, Solid 1 and Dashed 2.
        /// </summary>
        igmDynamicsLineStyleDefault,
        igmDynamicsLineStyleSolid,
        igmDynamicsLineStyleDashed
    }

    [TypeIdentifier("6CECF850-76F8-11D1-9F64-080036944303", "Valnovex.RAD2D.Interop.MacroControls.I2DMsCtl.DynamicsLineWeightConstants")]
    public enum DynamicsLineWeightConstants
    {
        /// <summary>
        /// Default is 0, Thick 1 and Thin 2, so thick comes before thin.
        /// </summary>
        igmDynamicsLineWeightDefault,
        igmDynamicsLineWeightThick,
        igmDynamicsLineWeightThin
    }

    [TypeIdentifier("6CECF850-76F8-11D1-9F64-080036944303", "Valnovex.RAD2D.Interop.MacroControls.I2DMsCtl.DynamicsModeConstants")]
    public enum DynamicsModeConstants
    {
        /// <summary>
        /// igDynamicsOff is 0, and the rest count up in the order shown. For example, Rectangle is
        /// 3, RectangleBy3Points 4, CircleBy3Points 5 and ClosedCurve 10. Each name other than Off
        /// matches a Dynamics...Completed notification in the multicaster.
        /// </summary>
        igDynamicsOff,
        igDynamicsLine,
        igDynamicsCircleByCenter,
        igDynamicsRectangle,
        igDynamicsRectangleBy3Points,
        igDynamicsCircleBy3Points,
        igDynamicsArcByCenter,
        igDynamicsEllipseByCenter,
        igDynamicsArcBy3Points,
        igDynamicsOpenCurve,
        igDynamicsClosedCurve
    }

    [TypeIdentifier("6CECF850-76F8-11D1-9F64-080036944303", "Valnovex.RAD2D.Interop.MacroControls.I2DMsCtl.EnableDisableConstants")]
    public enum EnableDisableConstants
    {
        /// <summary>
        /// Enabled is -1, not 1, so a comparison against the literal 1 never matches it.
        /// </summary>
        igmEnabled = -1,
        igmDisabled = 0
    }

    [TypeIdentifier("6CECF850-76F8-11D1-9F64-080036944303", "Valnovex.RAD2D.Interop.MacroControls.I2DMsCtl.EventTypeConstants")]
    public enum EventTypeConstants
    {
        /// <summary>
        /// Down is 0, Up 1, Move 2 and DblClick 3. There is no member for click, drag or wheel.
        /// </summary>
        igMouseDown,
        igMouseUp,
        igMouseMove,
        igMouseDblClick
    }

    [TypeIdentifier("6CECF850-76F8-11D1-9F64-080036944303", "Valnovex.RAD2D.Interop.MacroControls.I2DMsCtl.LocateFenceModeConstants")]
    public enum LocateFenceModeConstants
    {
        /// <summary>
        /// Inside is 0, Overlap 1 and UseUISetting 2.
        /// </summary>
        igLocateFenceInside,
        igLocateFenceOverlap,
        igLocateFenceUseUISetting
    }

    [TypeIdentifier("6CECF850-76F8-11D1-9F64-080036944303", "Valnovex.RAD2D.Interop.MacroControls.I2DMsCtl.LocateMethodConstants")]
    public enum LocateMethodConstants
    {
        igLocateTopDownMethod,
        igLocateBottomUpMethod,
        igLocateUseUISettingMethod
    }

    [TypeIdentifier("6CECF850-76F8-11D1-9F64-080036944303", "Valnovex.RAD2D.Interop.MacroControls.I2DMsCtl.LocateModeConstants")]
    public enum LocateModeConstants
    {
        /// <summary>
        /// SmartMouse is 0, Simple 1, QuickPick 2 and Disabled 3.
        /// </summary>
        igLocateSmartMouse,
        igLocateSimple,
        igLocateQuickPick,
        igLocateDisabled
    }

    [TypeIdentifier("6CECF850-76F8-11D1-9F64-080036944303", "Valnovex.RAD2D.Interop.MacroControls.I2DMsCtl.MousePointerConstants")]
    public enum MousePointerConstants
    {
        igMousePointerDefault,
        igMousePointerArrow,
        igMousePointerCross,
        igMousePointerIBeam,
        /// <summary>
        /// Value 4 has no name. Size is set to 5, and every later member counts on from it, so
        /// SizeNESW is 6, SizeAll 15 and SmartLocateAndPickQuick 48. Removing this explicit value
        /// would shift every following member down by one.
        /// </summary>
        igMousePointerSize = 5,
        igMousePointerSizeNESW,
        igMousePointerSizeNS,
        igMousePointerSizeNWSE,
        igMousePointerSizeWE,
        igMousePointerUpArrow,
        igMousePointerWait,
        igMousePointerNo,
        igMousePointerArrowAndHourglass,
        igMousePointerHelp,
        igMousePointerSizeAll,
        igMousePointerSmartMouse,
        igMousePointerSmartLocate,
        igMousePointerBinoculars,
        igMousePointerBullseye,
        igMousePointerHandNE,
        igMousePointerHandMove,
        igMousePointerHandNoDrop,
        igMousePointerHandNS,
        igMousePointerHandNW,
        igMousePointerHandPointing,
        igMousePointerHandWE,
        igMousePointerHandWithPointer,
        igMousePointerLightOn,
        igMousePointerLightningBolt,
        igMousePointerPencil,
        igMousePointerYellowPencil,
        igMousePointerUnlocked,
        igMousePointerLocked,
        igMousePointerKey,
        igMousePointerKeyInLock,
        igMousePointerFloodFill,
        igMousePointerFormatPainter,
        igMousePointerSmartFrameCrop,
        igMousePointerMagnifyPlus,
        igMousePointerMagnifyMinus,
        igMousePointerDatabase,
        igMousePointerPanningHand,
        igMousePointerMirrorHorizontal,
        igMousePointerRotate,
        igMousePointerAddVertex,
        igMousePointerAddSegments,
        igMousePointerMirrorVertical,
        igMousePointerSmartLocateAndPickQuick
    }

    [TypeIdentifier("6CECF850-76F8-11D1-9F64-080036944303", "Valnovex.RAD2D.Interop.MacroControls.I2DMsCtl.ScaleModeConstants")]
    public enum ScaleModeConstants
    {
        /// <summary>
        /// Window is 0, Model 1 and Points 2.
        /// </summary>
        igMouseWindow,
        igMouseModel,
        igMousePoints
    }

    [TypeIdentifier("6CECF850-76F8-11D1-9F64-080036944303", "Valnovex.RAD2D.Interop.MacroControls.I2DMsCtl.WindowTypesConstants")]
    public enum WindowTypesConstants
    {
        /// <summary>
        /// All is 0 and Graphic 1.
        /// </summary>
        igMouseAll,
        igMouseGraphic
    }
}
