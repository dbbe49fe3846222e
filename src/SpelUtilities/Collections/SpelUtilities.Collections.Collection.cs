/*
 * Fixes the generic string-keyed collection's item type to object.
 */
namespace SpelUtilities.Collections
{
    public class Collection : SpelUtilities.Collections.Generic.Collection<object>
    {
        public Collection() { }
    }
}
