/*
 * Plain IViewConfig holding one settable ShowsView flag, which defaults to false.
 */
namespace Valnovex.Schematics.Common.UI
{
    public class ViewConfig : IViewConfig
    {
        public bool ShowsView { get; set; }
    }
}
