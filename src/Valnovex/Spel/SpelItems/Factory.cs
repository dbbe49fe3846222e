/*
 * Acts as the central creation point for the wrapper types: attribute collections, attributes,
 * items and item collections. Item creation goes through SPELItem's cache, so one COM item maps to
 * one live wrapper. GetInstances feeds that cache its live entries and prunes the collected ones
 * from the same list.
 */
using System;
using Valnovex.BELTEVIK;
using System.Collections.Generic;

namespace Valnovex.Spel.SpelItems
{
    /// <summary>
    /// Provides methods to create Spel types
    /// </summary>
    public class Factory
    {
        //***************************************************************************
        
        /// <summary>
        /// Creates an ISPELAttributesCollection and returns it
        /// </summary>
        /// <param name="owner"></param>
        /// <returns></returns>
        public static ISPELAttributesCollection CreateSpelAttsCollection(ISPELItem owner)
        {
            // Each call builds a new collection, and SPELItem calls this once and keeps the
            // result, so attribute wrappers are cached per item.
            return new SPELAttributesCollection(owner);
        }
        //***************************************************************************
        
        /// <summary>
        /// Create the SPEL ISPELAttribute instance
        /// </summary>
        /// <param name="wrappedAttribute"></param>
        /// <returns></returns>
        internal static ISPELAttribute CreateSpelAttribute(ISPAttribute wrappedAttribute)
        {
            // Internal, so only code in this assembly, such as the indexers of
            // SPELAttributesCollection, creates attribute wrappers.
            return new SPELAttribute(wrappedAttribute);
        }
        //***************************************************************************
        
        /// <summary>
        /// Create the SPEL SPELItem instance
        /// </summary>
        /// <param name="wrappedItem"></param>
        /// <returns></returns>
        public static ISPELItem CreateSPELItem(ISPItem wrappedItem)
        {
            // Returns the cached wrapper when one for this same COM object is still alive,
            // otherwise a new one.
            return SPELItem.GetSPELItemRef(wrappedItem);
        }
        //***************************************************************************
        
        /// <summary>
        /// Create the SPELItemsCollection instance
        /// </summary>
        /// <returns></returns>
        public static ISPELItemsCollection CreateSPELItemsCollection()
        {
            return new SPELItemsCollection();
        }
        //***************************************************************************
        
        /// <summary>
        /// Create SPELItemsCollection and adds items from the colItems
        /// </summary>
        /// <param name="colItems"></param>
        /// <returns></returns>
        public static ISPELItemsCollection CreateSPELItemsCollection(ISPItems colItems)
        {
            // Each COM item is wrapped through the item cache and keyed by its ID.
            return new SPELItemsCollection(colItems);
        }
        //***************************************************************************
        /// <summary>
        /// Cleans the memory and return still alive objects
        /// </summary>
        /// <param name="refInstances"></param>
        /// <returns></returns>
        public static IList<T> GetInstances<T>(List<WeakReference> refInstances)
        {
            // Create a list of living instances to return
            List<T> instances = new List<T>();

            // List for dead objects
            List<WeakReference> deadObj = new List<WeakReference>();

            // go throu each weak refence in the list
            foreach (WeakReference item in refInstances)
            {
                // Live targets are gathered in list order, and a target that is not a T makes the
                // cast throw InvalidCastException.
                object target = item.Target;
                if (target != null)
                {
                    instances.Add((T)target);
                }
                else
                {
                    // Dead references are only noted here, because removing from refInstances
                    // while enumerating it would throw InvalidOperationException.
                    deadObj.Add(item);
                }
            }

            // loop throu the dead objeects and remove them from the collection
            foreach (WeakReference dead in deadObj)
            {
                // Pruning changes the caller's list in place, so the cache shrinks as wrapped
                // items are collected. Example: with three references of which one is dead, two
                // instances are returned and refInstances keeps two entries.
                refInstances.Remove(dead);
            }

            // return live objects
            return instances;
        }
        //***************************************************************************
    }
}
