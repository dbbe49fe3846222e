/*
 * Declares two empty internal classes in the nested Stubs namespace.
 */
namespace Valnovex.RAD2D
{
    namespace Stubs
    {
        class DialogBarsStub
        {
        }

        class MenuStub
        {
        }
    }
}
