/*
 * Declares an internal class whose only member is an empty public constructor.
 */
namespace Valnovex.RAD2D.Stubs
{
    class DimReferenceStub
    {

        public DimReferenceStub()
        {
        }
      

    }
}
