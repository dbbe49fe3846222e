/*
 * Declares an empty internal type with no members, fields or behavior.
 */
namespace Valnovex.RAD2D.Stubs
{
    internal class DialogBarStub
    {
        //This class is here to allow for the wrapper cache to initialize the COM coclass.
    }
}
