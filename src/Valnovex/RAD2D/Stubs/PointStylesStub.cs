/*
 * Declares an empty internal point-styles class that has no fields and does nothing.
 */
namespace Valnovex.RAD2D.Stubs
{
    internal class PointStylesStub
    {
        public PointStylesStub()
        {
        }
    }
}
