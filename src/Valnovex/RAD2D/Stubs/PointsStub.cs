/*
 * Declares an empty, internal points stub class with no members.
 */
namespace Valnovex.RAD2D.Stubs
{
    class PointsStub
    {
    }
}
