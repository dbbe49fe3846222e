/*
 * Declares an empty EnvironmentStub class with no members at all.
 */
using I = Valnovex.RAD2D;

namespace Valnovex.RAD2D.Stubs
{
    class EnvironmentStub
    {
    }
}
