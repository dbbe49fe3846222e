/*
 * Declares an empty internal class with no members or behavior.
 */
namespace Valnovex.RAD2D.Stubs
{
    class SmartLabelStub
    {
    }
}
