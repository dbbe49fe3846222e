/*
 * Holds an empty stub class for the chamfer geometry wrapper, with no members.
 */
using Valnovex.RAD2D;
namespace Valnovex.RAD2D.Stubs
{
   class ChamferGeometry2dStub
    {
    }
    
}
