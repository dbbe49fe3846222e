/*
 * Builds pick lists from the enumerated values defined for an attribute of one item. The public
 * methods check the attribute name, fetch its enumeration set, and map each enumerated value into
 * a SelectListEntry, optionally preceded by the shared empty entry. GetEntry looks up a single
 * entry by its enumeration index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Valnovex.BELTEVIK;
using Valnovex.Spel.SpelItems;

namespace Valnovex.Spel.WPF.Utilities
{
    public class SelectListReader : ISelectListReader
    {
        public ISPELItem Item { get; private set; }

        public SelectListReader(ISPELItem item)
        {
            if (item == null)
                throw new ArgumentNullException("item", "item is null.");

            this.Item = item;
        }

        public SelectListEntry GetEntry(string propertyName, int index)
        {
            if (string.IsNullOrEmpty(propertyName))
                throw new ArgumentException("propertyName is null or empty.", "propertyName");

            var list = GetSelectList(propertyName, false);

            // Returns null when no enumerated value has that index. The empty entry is never
            // included here, so index 0 can match only a real value.
            return list.FirstOrDefault(e => e.Index == index);
        }

        private ISPEnumeratedAttributes GetEnums(string propertyName)
        {
            if (string.IsNullOrEmpty(propertyName))
                throw new ArgumentException("propertyName is null or empty.", "propertyName");

            // The values come from the attribute's attribution, its set of allowed enumerated
            // values, rather than from the value stored on the item.
            var enums = this.Item.Attributes[propertyName].WrappedAttribute.Attribution.ISPEnumAtts;
            
            return enums;
        }

        public IEnumerable<SelectListEntry> GetSelectList(string propertyName, bool addEmptyEntry)
        {
            if (string.IsNullOrEmpty(propertyName))
                throw new ArgumentException("propertyName is null or empty.", "propertyName");

            var enums = GetEnums(propertyName);
            return GetSelectList(enums, addEmptyEntry);
        }

        private static IEnumerable<SelectListEntry> GetSelectList(ISPEnumeratedAttributes enums, bool addEmptyEntry)
        {
            if (enums == null)
                throw new ArgumentNullException("enums", "enums is null.");

            // A new list is built on every call, so callers can change it without affecting later
            // lists.
            List<SelectListEntry> list = new List<SelectListEntry>();

            if (addEmptyEntry)
            {
                // The blank row goes first. For example, a two-value attribute with addEmptyEntry
                // set to true yields three entries, with the empty one at position 0.
                list.Add(SelectListEntry.Empty);
            }

            foreach (ISPEnumeratedAttribute e in enums)
            {
                SelectListEntry entry = new SelectListEntry
                {
                    Index = e.Index,
                    Description = e.Description,
                    Value = e.Name
                };
                list.Add(entry);
            }

            return list;
        }

        /// <summary>
        /// Same as the instance path, but for any item passed in rather than the reader's own Item.
        /// </summary>
        private static IEnumerable<SelectListEntry> GetSelectList(ISPELItem item, string attName, bool addEmptyEntry)
        {
            if (item == null)
                throw new ArgumentNullException("item", "item is null.");

            if (string.IsNullOrEmpty(attName))
                throw new ArgumentException("attName is null or empty.", "attName");

            var enums = item.Attributes[attName].WrappedAttribute.Attribution.ISPEnumAtts;
            return GetSelectList(enums, addEmptyEntry);
        }
    }
}
