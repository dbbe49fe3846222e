/*
 * Declares an empty internal DialogbarControlStub class with no members beyond its constructor.
 */
using Valnovex.RAD2D.Interop.RAD2D;
using Valnovex.RAD2D.Exceptions;
using Valnovex.RAD2D.Stubs;

namespace Valnovex.RAD2D.Stubs
{
  internal class DialogbarControlStub
  {
    public DialogbarControlStub()
    {
    }
  }
}
