/*
 * Declares only an empty internal class in the Stubs namespace.
 */
namespace Valnovex.RAD2D.Stubs
{
    internal class AttributeSetStub {}
}
