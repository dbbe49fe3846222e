/*
 * Declares an empty internal class Arcs2dStub with no members or behavior.
 */
namespace Valnovex.RAD2D.Stubs
{
    internal class Arcs2dStub
    {
    }
}
