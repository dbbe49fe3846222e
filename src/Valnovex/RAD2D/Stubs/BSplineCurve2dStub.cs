/*
 * Declares an empty internal placeholder class in the stubs namespace.
 */
using Valnovex.RAD2D.Exceptions;
using Valnovex.RAD2D.Internal;

namespace Valnovex.RAD2D.Stubs
{
  class BSplineCurve2dStub
  {
  }
}
