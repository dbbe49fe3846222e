// Stand-in for the rest of the native 2D engine's automation type library
// (Valnovex.RAD2D.Interop.RAD2D): the interfaces that the interop declarations of parts 080 and 083
// name but don't hold. Only the types their callers name; members follow the callers as they come
// into the build.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface Actions { }
    public partial interface AssociativeSegmentedStyles { }
    public partial interface AttributeSet { }
    public partial interface AttributeSets { }
    public partial interface Boundary2d { }
    public partial interface DependencyObjects { }
    public partial interface DialogBar { }
    public partial interface DialogbarControl { }
    public partial interface DimReferences { }
    public partial interface DimReferencesSet { }
    public partial interface DimStyle { }
    public partial interface DimensionStyle { }
    public partial interface Document { }
    public partial interface Group { }
    public partial interface Line2d { }
    public partial interface LineGeometry2d { }
    public partial interface LinearStyle { }
    public partial interface Sheet { }
    public partial interface SheetWindow { }
    public partial interface SimpleDependencyObject { }
    public partial interface SmartFrame2d { }
    public partial interface SmartFrame2dStyle { }
    public partial interface SurfaceFinishSymbol { }
    public partial interface SurfaceFinishSymbolDataSet { }
    public partial interface SymbolProperties { }
    public partial interface ToolBar { }
    public partial interface Vector { }

    // The engine's application events object: its default interface, the event interface of the
    // outgoing DIApplicationEventsEvents, and the interface that joins them (080's
    // ApplicationEventsClass implements all three).
    public partial interface IApplicationEvents { }
    public partial interface DIApplicationEventsEvents_Event { }
    public partial interface ApplicationEvents : IApplicationEvents, DIApplicationEventsEvents_Event { }
}
