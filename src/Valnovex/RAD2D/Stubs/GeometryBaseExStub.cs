/*
 * Declares GeometryBaseExStub as an empty internal class with no members.
 */
namespace Valnovex.RAD2D.Stubs
{
    class GeometryBaseExStub
    {

    }
}
