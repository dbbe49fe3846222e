/*
 * Stand-in for the native 2D drawing engine: what a drawing's template pages need of a sheet,
 * whether it is shown (a sheet is, unless hidden), by which the graphics core finds the
 * background sheet that holds the title block.
 */
namespace Valnovex.RAD2D.Interop.RAD2D.StandIns
{
    public partial class EngineSheet
    {
        public bool Visible { get; set; } = true;
    }
}
