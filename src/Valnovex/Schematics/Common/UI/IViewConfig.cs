/*
 * Lets callers suppress a view; the factory returns a NullViewManager when ShowsView is false.
 */
namespace Valnovex.Schematics.Common.UI
{
    public interface IViewConfig
    {
        bool ShowsView { get; set; }
    }
}
