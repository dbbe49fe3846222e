/*
 * Keeps an ordered dictionary of item wrappers keyed by string, normally the item's ID. Every path
 * that starts from a COM item goes through SPELItem.GetSPELItemRef, so the collection stores the
 * cached wrapper rather than a fresh one. The AddMany overloads differ in their keys: copying
 * another collection re-keys by item ID, while adding pairs keeps the keys given.
 */
using System.Collections.Generic;
using System.Linq;
using Valnovex.BELTEVIK;
using SpelUtilities.Collections.Generic;

namespace Valnovex.Spel.SpelItems
{
    /// <summary>
    /// Represents ISPELItem collection.
    /// 
    /// isPELItemsCollection in simple form is just a collection of SPELItems's, and it's provided for optimization and performance reason.
    /// 
    /// It has indexers(of type integer and string) which supports retriving of SPELItem by its indexer 
    /// Supports enumeration
    /// Supports addition of SPELItem
    /// 
    /// ISPELItemsCollection is a wrapped instance of P2D Collection of items "ISPItems", but it's
    /// higher performing and handy implementation to support searching and retriving objects and its properties and methods
    /// 
    /// ISPELItemsCollection is not limiting the implementaion using ordered or non-ordered collection, this can be modified later just
    /// by modifying the implementation of the class itself.
    /// </summary>
    internal class SPELItemsCollection : OrderedDictionary<string, ISPELItem>, ISPELItemsCollection
    {
        /// <summary>
        /// Default constructor for the collection object
        /// </summary>
        public SPELItemsCollection() { }

        /// <summary>
        /// Constructs an SPELItemsCollection from the p2d items collection
        /// </summary>
        /// <param name="colItems">p2d items collection</param>
        public SPELItemsCollection(ISPItems colItems)
        {
            // Read by its 1-based index, not enumerated: Mono's COM interop can't marshal the
            // enumerator of a collection made with `new SPItemsClass()` back to this process.
            for (int i = 1; i <= colItems.Count; i++)
            {
                ISPItem item = colItems[i];
                // Each COM item is keyed by its own ID, in the order the COM collection yields the
                // items.
                base.Add(item.ID, SPELItem.GetSPELItemRef(item));
            }
        }

        /// <summary>
        /// Add P2D Item to the SPELItems
        /// </summary>
        /// <param name="key"></param>
        /// <param name="item"></param>
        public void Add(string key, ISPItem item)
        {
            // The key is the caller's and need not match the item's ID.
            base.Add(key, SPELItem.GetSPELItemRef(item));
        }

        /// <summary>
        /// Add P2D ISPItem to the collection of ISPELItems
        /// </summary>
        /// <param name="item"></param>
        public void Add(ISPItem item)
        {
            // Chains to the keyed overload, using the item's ID as the key.
            this.Add(item.ID, item);
        }

        /// <summary>  
        /// Add the ISPELItem to the collection of ISPELItems
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public void Add(ISPELItem item)
        {
            base.Add(item.ID, item);
        }

        /// <summary>
        /// Adds items from another collection
        /// </summary>
        /// <param name="items">Items to be added from another collection</param>
        public void AddMany(ISPELItemsCollection items)
        {
            foreach (ISPELItem item in items)
            {
                // Re-keys by item ID, so entries stored under other keys in the source get their
                // IDs as keys here.
                this.Add(item);
            }
        }
        /// <summary>
        /// Adds a range of ISPELItem
        /// </summary>
        /// <param name="items">IEnumerable of ISPELItem</param>
        public void AddMany(IEnumerable<KeyValuePair<string, ISPELItem>> items)
        {
            foreach (KeyValuePair<string, ISPELItem> kvp in items)
            {
                // Keeps the source keys, so a pair's key and its item's ID may differ.
                this.Add(kvp.Key, kvp.Value);
            }
        }
    }
}
