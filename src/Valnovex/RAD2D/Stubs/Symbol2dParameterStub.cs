/*
 * Declares an empty internal placeholder class for the Symbol2dParameter wrapper.
 */
namespace Valnovex.RAD2D.Stubs {
    using Valnovex.RAD2D;

    // This is the Application stub for the file Symbol2dParameter
    internal class Symbol2dParameterStub {
        public Symbol2dParameterStub() {
        }
    }
}
