/*
 * Filter conjunctions with fixed values: eAnd is -1 and eOr is 0. The other names callers use
 * stand for one of the two.
 */
using SpelUtilities.Collections;
using SpelUtilities.Collections.Generic;

namespace SpelUtilities
{
    public enum NavigationConjunctions { eAnd = -1, eOr = 0, and = eAnd, And = eAnd, AND = eAnd, andNotGrouped = eAnd, or = eOr, Or = eOr, OR = eOr, None = eOr }
}
