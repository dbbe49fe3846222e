/*
 * Declares an internal class with no members beyond an empty parameterless constructor.
 */

namespace Valnovex.RAD2D.Stubs
{
    class EllipticalArcGeometry2dStub
    {
        public EllipticalArcGeometry2dStub()
        {
        }
    }
}
