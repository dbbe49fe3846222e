/*
 * Defines an empty placeholder class with a parameterless constructor and no members.
 */
using Valnovex.RAD2D;
using Valnovex.RAD2D.Interop.RAD2D;
using Valnovex.RAD2D.Exceptions;
using Valnovex.RAD2D.Internal;


namespace Valnovex.RAD2D.Stubs
{
    class EllipseGeometry2dStub
    {
        public EllipseGeometry2dStub()
        {
            
        }

    }

}
