/*
 * Declares internal DimReferencesSetStub, which has only an empty public constructor.
 */
using Valnovex.RAD2D;

namespace Valnovex.RAD2D.Stubs
{
    class DimReferencesSetStub 
    {

        public DimReferencesSetStub()
        {
            
        }
      


    }
}
