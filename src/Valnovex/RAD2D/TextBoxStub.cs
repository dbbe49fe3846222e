/*
 * Declares an empty internal stub class for text boxes; it holds no state.
 */
namespace Valnovex.RAD2D
{
        namespace Stubs
        {
            internal class TextBoxStub
            {
                public  TextBoxStub()
                {
                }
            }
        }
}
