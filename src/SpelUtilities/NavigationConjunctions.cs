/*
 * Filter conjunctions with fixed values: eAnd is -1 and eOr is 0. The other names callers use
 * stand for one of the two; 054's NONE joins its reference-cable filters, which narrow one list together;
 * 111 reads a filter's conj "" or "0" as ncNull (eOr's "") and any other as ncle.
 */
using SpelUtilities.Collections;
using SpelUtilities.Collections.Generic;

namespace SpelUtilities
{
    public enum NavigationConjunctions { eAnd = -1, eOr = 0, and = eAnd, And = eAnd, AND = eAnd, andNotGrouped = eAnd, or = eOr, Or = eOr, OR = eOr, None = eOr, NONE = eAnd, ncNull = eOr, ncle = eAnd, conjAND = eAnd, XML_AND = eAnd, NavigationConjunctionAnd = eAnd, NavigationConjunctionNone = eOr, AndWithAlias = eAnd, OpenBrace = eOr }
}
