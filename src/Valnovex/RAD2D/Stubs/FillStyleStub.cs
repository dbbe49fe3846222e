/*
 * Empty placeholder type with only a parameterless public constructor.
 */
namespace Valnovex.RAD2D.Stubs
{
    class FillStyleStub
    {
        public FillStyleStub()
        { }
    }
}
