/*
 * Declares an internal class with no members beyond an empty parameterless constructor.
 */
using Valnovex.RAD2D.ManagedWrapperTempMethods;

namespace Valnovex.RAD2D.Stubs
{
    class EllipticalArcGeometry2dStub
    {
        public EllipticalArcGeometry2dStub()
        {
        }
    }
}
