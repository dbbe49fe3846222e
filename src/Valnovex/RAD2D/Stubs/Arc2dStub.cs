/*
 * Declares an empty internal class Arc2dStub with no members or behavior.
 */
namespace Valnovex.RAD2D.Stubs
{
    internal class Arc2dStub
    {
    }
}
