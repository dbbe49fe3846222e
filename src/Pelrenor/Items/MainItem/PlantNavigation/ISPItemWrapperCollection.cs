/*
 * Wraps a set of plant items in a dictionary keyed by each item's ID. Callers can look items up by
 * ID and get null instead of an exception for a missing ID. One call disposes every wrapper held
 * in the set.
 */
namespace Pelrenor.Items.MainItem.PlantNavigation
{
    using System.Collections.Generic;
    using System.Linq;

    using Valnovex.BELTEVIK;

    /// <summary>
    /// Represents a collection of ISPItemWrapper objects keyed by SP_ID
    /// </summary>
    public class ISPItemWrapperCollection : Dictionary<string, ISPItemWrapper>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ISPItemWrapperCollection()
        {
        }

        /// <summary>
        /// Creates the collection from ISPItems
        /// </summary>
        /// <param name="items">ISPItems</param>
        public ISPItemWrapperCollection(ISPItems items)
        {
            // Every item in the source set becomes a new wrapper keyed by its ID; a repeated ID
            // makes Dictionary.Add throw ArgumentException and stops the build partway.
            foreach (ISPItem item in items)
            {
                base.Add(item.ID, new ISPItemWrapper(item));
            }
        }

        /// <summary>
        /// Gets the item by its key, null if the key is not present
        /// </summary>
        /// <param name="index">key</param>
        /// <returns>ISPItemWrapper</returns>
        public new ISPItemWrapper this[string index]
        {
            // This hides the dictionary indexer, so only calls made through this collection type
            // get null for a missing key; calls made through a Dictionary reference still throw
            // KeyNotFoundException. The private setter does nothing.
            get
            {
                if (this.ContainsKey(index))
                {
                    return base[index];
                }

                return null;
            }
            private set
            {
            }
        }

       /// <summary>
       /// Add
       /// </summary>
       /// <param name="item"></param>
        public new void Add(ISPItemWrapper item)
        {
            // The key comes from the wrapper's own ID, so adding an ID that is already present
            // throws ArgumentException.
            base.Add(item.ID, item);
        }

       /// <summary>
       /// Dispose all inner Items
       /// </summary>
        public void DisposeAll()
        {
            // The wrappers are disposed but stay in the dictionary, so later lookups still return
            // them.
            foreach (ISPItemWrapper item in this.Values)
            {
                item.Dispose();
            }
        }
    }
}
