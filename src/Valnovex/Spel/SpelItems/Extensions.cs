/*
 * Adds extension methods that test an item's inheritance list, read its tag and type name, turn a
 * Guid into an upper-case hex string with no dashes, and find the first item in a collection with
 * a given attribute text. All attribute reads go through the item's cached attribute collection,
 * and type data comes from the wrapped COM item.
 */
using System;
using SpelUtilities;
using Valnovex.BELTEVIK;
using System.Linq;

namespace Valnovex.Spel.SpelItems
{
    /// <summary>
    /// Helper class for common and frequent used implementations
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// Determine whether specific <paramref name="item"/> inherits from given <paramref name="itemType"/>
        /// </summary>
        /// <param name="item"></param>
        /// <param name="itemType"></param>
        /// <returns></returns>
        public static bool IsSubTypeOf(this ISPELItem item, string itemType)
        {
            // get the inherits from list
            VBA.Collection col = item.wrappedISPItem.ItemType.InheritsFrom;

            // travese the array
            foreach (object obj in col)
            {
                // get the type name
                String sItemType = obj.ToString();
                // Only the names listed in InheritsFrom are compared, using exact case-sensitive
                // string equality, and the first match ends the loop.
                if (sItemType == itemType) return true;
            }

            return false;
        }

        /// <summary>
        /// Gets the item tag
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public static string GetItemTag(this ISPELItem item)
        {
            // Unlike GetItemTypeName, this does not check first that ItemTag exists, so it expects
            // items that carry that attribute.
            return item.Attributes["ItemTag"].ValueAsString;
        }

        /// <summary>
        /// Returns the name of the item type
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public static string GetItemTypeName(this ISPELItem item)
        {
            string itemTypeName;
            // Prefers the ItemTypeName attribute and uses the type name of the wrapped item only
            // when that attribute is absent.
            if (item.Attributes.IsAttributeExist("ItemTypeName"))
            {
                itemTypeName = item.Attributes["ItemTypeName"].ValueAsString;
            }
            else
            {
                itemTypeName = item.wrappedISPItem.ItemType.Name;
            }
            return itemTypeName;
        }

        /// <summary>
        /// Convert Guid to SPID
        /// </summary>
        /// <param name="guid"></param>
        /// <returns></returns>
        public static String ToSPID(this Guid guid)
        {
            // Example: 1b4e28ba-2fa1-11d2-883f-0016d3cca427 becomes
            // 1B4E28BA2FA111D2883F0016D3CCA427.
            return guid.ToString().Replace("-", "").ToUpper();
        }

        /// <summary>
        /// Retrieves the first <see cref="ISPELItem"/> matches the specific <paramref name="attributeName"/> with its value is same as given <paramref name="attributeValue"/>.
        /// </summary>
        /// <param name="col">current collection.</param>
        /// <param name="attributeName">attribute name.</param>
        /// <param name="attributeValue">attribute value.</param>
        /// <returns></returns>
        public static ISPELItem FindByAttributeValue(this ISPELItemsCollection col, string attributeName, string attributeValue)
        {
            // Returns null when no item matches. The comparison is exact and case-sensitive on
            // ValueAsString, so an empty attributeValue also matches items whose value is null or
            // DBNull.
            return col.FirstOrDefault(item => item.Attributes[attributeName].ValueAsString == attributeValue);
        }
    }
}
