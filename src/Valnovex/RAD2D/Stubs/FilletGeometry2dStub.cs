/*
 * Declares an empty internal class FilletGeometry2dStub with no members or behavior.
 */
namespace Valnovex.RAD2D.Stubs
{
    internal class FilletGeometry2dStub
    {
    }
}
