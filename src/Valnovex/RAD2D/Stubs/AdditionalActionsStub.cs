/*
 * Declares an empty internal placeholder class for the AdditionalActions wrapper.
 */
namespace Valnovex.RAD2D.Stubs {
    using Valnovex.RAD2D;

    // This is the Application stub for the file AdditionalActions
    internal class AdditionalActionsStub {
        public AdditionalActionsStub() {
        }
    }
}
