/*
 * Empty class in the stubs namespace; it declares no members.
 */
namespace Valnovex.RAD2D.Stubs
{
    class SectionStub
    {
    }
}
