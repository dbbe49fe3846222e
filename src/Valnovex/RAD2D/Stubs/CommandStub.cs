/*
 * Declares an empty placeholder class whose parameterless constructor sets up no state.
 */
namespace Valnovex.RAD2D.Stubs
{
    class CommandStub
    {
        public CommandStub()
        { }
    }
}
