/*
 * Declares an empty class with only a parameterless constructor.
 */
namespace Valnovex.RAD2D.Stubs
{
    class SmartTextFieldsStub
    {
        public SmartTextFieldsStub()
        {

        }
    }
}
