using System.Collections.Generic;
using SpelUtilities.Collections.Generic;
using Valnovex.BELTEVIK;

namespace Valnovex.Spel.SpelItems
{
    /// <summary>
    /// Represents ISPELItem collection.
    /// 
    /// ISPELItemsCollection in simple form is just a collection of SPELItems's, and it's provided for optimization and performance reason.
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
    public interface ISPELItemsCollection : IOrderedDictionary<string,ISPELItem>
    {
        /// <summary>
        /// Add P2D ISPItem to the collection of ISPELItems
        /// </summary>
        /// <param name="item"></param>
        void Add(ISPItem item);

        /// <summary>
        /// Add P2D Item to the SPELItems
        /// </summary>
        /// <param name="key"></param>
        /// <param name="item"></param>
        void Add(string key, ISPItem item);

        /// <summary>  
        /// Add the ISPELItem to the collection of ISPELItems
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        void Add(ISPELItem item);

        /// <summary>
        /// Adds items from another collection
        /// </summary>
        /// <param name="items">Items to be added from another collection</param>
        void AddMany(ISPELItemsCollection items);

        /// <summary>
        /// Adds a range of ISPELItem
        /// </summary>
        /// <param name="items">IEnumerable of ISPELItem</param>
        void AddMany(IEnumerable<KeyValuePair<string, ISPELItem>> items);
    }
}
