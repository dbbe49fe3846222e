/*
 * Filter conjunctions with fixed values: eAnd is -1 and eOr is 0.
 */
using SpelUtilities.Collections;
using SpelUtilities.Collections.Generic;

namespace SpelUtilities
{
    public enum NavigationConjunctions { eAnd = -1, eOr = 0 }
}
