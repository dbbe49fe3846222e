/*
 * Declares an empty internal point-style class that has no fields and does nothing.
 */
namespace Valnovex.RAD2D.Stubs
{
    internal class PointStyleStub
    {
        public PointStyleStub()
        {
        }
    }
}
