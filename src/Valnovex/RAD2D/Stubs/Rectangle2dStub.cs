/*
 * Declares an empty internal Rectangle2dStub class with no members or behavior.
 */
namespace Valnovex.RAD2D.Stubs
{
    internal class Rectangle2dStub
    {
    }
}
