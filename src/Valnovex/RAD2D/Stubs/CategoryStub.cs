/*
 * Declares an empty internal CategoryStub class with only a parameterless constructor.
 */
using Valnovex.RAD2D.Interop.RAD2D;
using Valnovex.RAD2D.Exceptions;
using Valnovex.RAD2D.Stubs;
using System.Runtime.InteropServices.ComTypes;

namespace Valnovex.RAD2D.Stubs
{
  internal class CategoryStub
  {
    public CategoryStub()
    {
    }
  }
}
