/*
 * Declares internal DimReferencesStub, which has only an empty public constructor.
 */
using Valnovex.RAD2D;

namespace Valnovex.RAD2D.Stubs
{
    class DimReferencesStub
    {

        public DimReferencesStub()
        {
            
        }
      
    }
}
