// Stand-in for the rest of the native 2D engine's automation type library
// (Valnovex.RAD2D.Interop.RAD2D): the interfaces that the interop declarations of parts 080 and 083
// name but don't hold. Only the types their callers name; members follow the callers as they come
// into the build.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public interface Actions { }
    public interface AssociativeSegmentedStyles { }
    public interface AttributeSet { }
    public interface AttributeSets { }
    public interface Boundary2d { }
    public interface DependencyObjects { }
    public interface DialogBar { }
    public interface DialogbarControl { }
    public interface DimReferences { }
    public interface DimReferencesSet { }
    public interface DimStyle { }
    public interface DimensionStyle { }
    public interface Document { }
    public interface Group { }
    public interface Line2d { }
    public interface LineGeometry2d { }
    public interface LinearStyle { }
    public interface Sheet { }
    public interface SheetWindow { }
    public interface SimpleDependencyObject { }
    public interface SmartFrame2d { }
    public interface SmartFrame2dStyle { }
    public interface SurfaceFinishSymbol { }
    public interface SurfaceFinishSymbolDataSet { }
    public interface SymbolProperties { }
    public interface ToolBar { }
    public interface Vector { }

    // The engine's application events object: its default interface, the event interface of the
    // outgoing DIApplicationEventsEvents, and the interface that joins them (080's
    // ApplicationEventsClass implements all three).
    public interface IApplicationEvents { }
    public interface DIApplicationEventsEvents_Event { }
    public interface ApplicationEvents : IApplicationEvents, DIApplicationEventsEvents_Event { }
}
