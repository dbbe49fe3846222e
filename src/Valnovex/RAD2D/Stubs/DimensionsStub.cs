/*
 * Declares internal DimensionsStub, which has only an empty public constructor.
 */
namespace Valnovex.RAD2D.Stubs
{
    class DimensionsStub
    {
        public DimensionsStub()
        {
        }
    }
}
