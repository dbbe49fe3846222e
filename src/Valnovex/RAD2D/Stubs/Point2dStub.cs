/*
 * Declares an internal class with no members or behavior in the Stubs namespace.
 */
namespace Valnovex.RAD2D.Stubs {
    internal class Point2dStub {
    }
}
