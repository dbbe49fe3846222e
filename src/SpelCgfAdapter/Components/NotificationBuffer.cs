/*
 * Holds items reported as changed or deleted in two dictionaries keyed by item ID. An ID stays in
 * a list until it is popped or Clear runs. Producers push items, and a consumer pops one item at a
 * time until null comes back, which reliably marks an empty list because null items are never
 * stored.
 */
using System.Collections.Generic;
using System.Linq;
using Valnovex.BELTEVIK;

namespace SpelCgfAdapter.Components
{
    /// <summary>
    /// 记录从DB中返回的变化结果集
    /// </summary>
    public class NotificationBuffer
    {
        /// <summary>
        /// 记录变化的结果集
        /// </summary>
        public void PushChangedItem(ISPItem item)
        {
            // A second push with the same ID is ignored, so the first item object pushed for that
            // ID is the one kept. The changed and deleted lists are not checked against each
            // other.
            if (item != null && !_changedItems.ContainsKey(item.ID))
            {
                _changedItems.Add(item.ID, item);
            }
        }

        /// <summary>
        /// 记录被删除的结果集
        /// </summary>
        public void PushDeletedItem(ISPItem item)
        {
            if (item != null && !_deletedItems.ContainsKey(item.ID))
            {
                _deletedItems.Add(item.ID, item);
            }
        }

        public void Clear()
        {
            _changedItems.Clear();
            _deletedItems.Clear();
        }

        /// <summary>
        /// 从buffer返回一个插入的item
        /// </summary>
        public ISPItem PopChangedItem()
        {
            // On an empty dictionary, FirstOrDefault yields a default pair whose Value is null, so
            // nothing is removed and null is returned. Items come out in Dictionary enumeration
            // order, which is not guaranteed to match push order.
            var firstKeyValuePair =
                _changedItems.FirstOrDefault();

            if (firstKeyValuePair.Value != null)
            {
                _changedItems.Remove(firstKeyValuePair.Key);
            }

            return firstKeyValuePair.Value;
        }

        /// <summary>
        /// 从buffer返回一个删除的Item
        /// </summary>
        public ISPItem PopDeletedItem()
        {
            var firstKeyValuePair =
                _deletedItems.FirstOrDefault();

            if (firstKeyValuePair.Value != null)
            {
                _deletedItems.Remove(firstKeyValuePair.Key);
            }

            return firstKeyValuePair.Value;
        }

        // data members        
        private Dictionary<string, ISPItem> _changedItems = new Dictionary<string, ISPItem>();
        private Dictionary<string, ISPItem> _deletedItems = new Dictionary<string, ISPItem>();
    }
}
