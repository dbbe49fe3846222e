/*
 * Declares an empty internal Lines2dStub class with no members.
 */
using Valnovex.RAD2D;

namespace Valnovex.RAD2D.Stubs
{
    class Lines2dStub
    {
    }
}
