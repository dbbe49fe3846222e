/*
 * Declares an empty internal class in the stubs namespace with no members.
 */
namespace Valnovex.RAD2D.Stubs
{
    class EllipticalArcs2dStub
    {
    }
}
