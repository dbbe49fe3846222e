/*
 * Declares TextCharStyleStub, an empty class with a parameterless constructor.
 */
namespace Valnovex.RAD2D.Stubs
{
    class TextCharStyleStub
    {
        public TextCharStyleStub()
        {

        }
    }

}
