/*
 * Declares an internal class whose only member is an empty constructor.
 */
namespace Valnovex.RAD2D.Stubs
{
    internal class PointGeometry2dStub
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public PointGeometry2dStub()
        {
        }
    }
}
