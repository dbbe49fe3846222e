/*
 * Holds an empty class with one empty public parameterless constructor.
 */
namespace Valnovex.RAD2D.Stubs
{
    /// <summary>
    /// Empty class for TextCharStyles.cs wrapper object
    /// </summary>
    class TextCharStylesStub
    {
        public TextCharStylesStub()
        {

        }
    }
}
