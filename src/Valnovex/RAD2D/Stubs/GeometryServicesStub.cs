/*
 * Empty class with only a parameterless constructor and no state.
 */
using Valnovex.RAD2D;

namespace Valnovex.RAD2D.Stubs
{
    class GeometryServicesStub
    {
        public GeometryServicesStub()
        { 
            
        }
        
    }
}
