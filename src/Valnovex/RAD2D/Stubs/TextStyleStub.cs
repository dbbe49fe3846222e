/*
 * Declares an internal TextStyleStub class with only an empty parameterless constructor, holding
 * no state and doing nothing.
 */
namespace Valnovex.RAD2D.Stubs
{
    //------------------------------------------------------------------------------------------------------------------------------------------------------
    //TextStyle
    internal class TextStyleStub
    {
        public TextStyleStub()
        {
            //constructor
        }


    }

}
