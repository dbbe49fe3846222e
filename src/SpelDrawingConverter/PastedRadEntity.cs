/*
 * An empty COM-visible class with only a parameterless constructor and no state.
 */
using System.Runtime.InteropServices;

namespace SpelDrawingConverter
{
    [ComVisible(true)]
    public class PastedRadEntity
    {
        public PastedRadEntity()
        {
        }
    }
}
