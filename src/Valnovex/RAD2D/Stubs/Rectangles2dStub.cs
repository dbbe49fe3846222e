/*
 * Declares an empty internal Rectangles2dStub class with no members or behavior.
 */
namespace Valnovex.RAD2D.Stubs
{
    internal class Rectangles2dStub
    {
    }
}
