/*
 * Holds an empty internal class with only a parameterless constructor.
 */
namespace Valnovex.RAD2D.Stubs
{
   internal class BoundaryStyleStub
   {
      public BoundaryStyleStub()
	  { 
	  }
   }
}
