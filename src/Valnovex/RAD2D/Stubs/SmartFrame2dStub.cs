/*
 * Declares an internal class with no fields, only an empty public constructor.
 */
namespace Valnovex.RAD2D.Stubs
{
    class SmartFrame2dStub
    {
        public SmartFrame2dStub()
        {
        }
    }
}
