/*
 * Decides item equality by ID, optionally also by attribute count, for plain items and for
 * key–item pairs. The pair form ignores keys and compares only the items, so a set or dictionary
 * using it treats entries with different keys but the same item ID as equal.
 */
using System;
using System.Collections.Generic;

namespace Valnovex.Spel.SpelItems
{
    /// <summary>
    /// Provide a comparer class for IPlant model items
    /// 
    /// comparison is based on the ID, optionally together with the attributes count
    /// 
    /// so you can compare spcific plant item to another for example if
    /// passing includeAttributesCount = true you can compare to check
    /// if specific item has the same number of attributes of another item
    /// </summary>
    public class SPELItemComparer : IEqualityComparer<ISPELItem>,IEqualityComparer<KeyValuePair<string,ISPELItem>>
    {
        /// <summary>
        /// Gets whether the Attribute count is included
        /// </summary>
        public bool IncludeAttributesCount { get; private set; }

        /// <summary>
        /// Constructs the SPELItemComparer with the comparing options
        /// </summary>
        /// <param name="includeAttributesCount">Indicates whether Attribute count should be included</param>
        public SPELItemComparer(bool includeAttributesCount)
        {
            IncludeAttributesCount = includeAttributesCount;
        }
        #region IEqualityComparer<ISPELItem> Members

        bool IEqualityComparer<ISPELItem>.Equals(ISPELItem x, ISPELItem y)
        {
            // IDs are compared with string ==, which is ordinal and case-sensitive.
            bool areEqual = (x.ID == y.ID);

            if (areEqual && IncludeAttributesCount)
            {
                // With counts included, two items with the same ID but 12 and 13 attributes are
                // unequal.
                areEqual = x.Attributes.Count == y.Attributes.Count;
            }

            return areEqual;
        }
        int IEqualityComparer<ISPELItem>.GetHashCode(ISPELItem obj)
        {
            // The hash uses only the ID, so items that compare equal always hash alike whether or
            // not counts are included; a null ID hashes to 0.
            return obj.ID == null ? 0 : obj.ID.GetHashCode();
        }

        #endregion

        #region IEqualityComparer<KeyValuePair<string,ISPELItem>> Members

        bool IEqualityComparer<KeyValuePair<string, ISPELItem>>.Equals(KeyValuePair<string, ISPELItem> x, KeyValuePair<string, ISPELItem> y)
        {
            return (this as IEqualityComparer<ISPELItem>).Equals(x.Value, y.Value);
        }

        int IEqualityComparer<KeyValuePair<string, ISPELItem>>.GetHashCode(KeyValuePair<string, ISPELItem> obj)
        {
            return (this as IEqualityComparer<ISPELItem>).GetHashCode(obj.Value);
        }

        #endregion
    }
}
