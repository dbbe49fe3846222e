/*
 * Delegate that reads one TProperty value from a TObject instance.
 */
using SpelUtilities.Collections;

namespace SpelUtilities.Collections.Generic
{
    public delegate TProperty GetPropertyValue<TObject, TProperty>(TObject value);
}
