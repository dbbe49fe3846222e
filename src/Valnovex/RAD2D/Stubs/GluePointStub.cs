/*
 * An empty internal class with only a parameterless constructor.
 */
namespace Valnovex.RAD2D.Stubs
{
    internal class GluePointStub
    {
        public GluePointStub()
        { }
    }
}
