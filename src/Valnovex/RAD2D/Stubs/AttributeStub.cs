/*
 * Declares an internal class AttributeStub that has only a parameterless constructor.
 */
namespace Valnovex.RAD2D.Stubs
{
    class AttributeStub
    {
        public AttributeStub() { }
    }
}
