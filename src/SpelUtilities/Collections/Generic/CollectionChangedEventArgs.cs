/*
 * Carries one collection change to CollectionChanged handlers: the kind of change and the value it
 * concerned. Both are fixed by the constructor and exposed through getters only, so every handler
 * called for the same change sees identical data.
 */
using System;

namespace SpelUtilities.Collections.Generic
{
    // CollectionChangedEventArgs 
    // =======================
    // defines what argument will be sent to SpelUtilities.Collections.AdvancedOrderedDictionary.CollectionChangedEventHandler
    // delegate object. this argument is the change that was made to collection, that is, 
    // the key that was added/removed 
    public class CollectionChangedEventArgs<t> : EventArgs
    {
        private CollectionChangeType m_eCollectionChangeType;
        /// <summary>
        /// For an eClear change the dictionaries pass default(TValue) here, so a clear carries no
        /// real item, and the value may be null for reference types.
        /// </summary>
        private t m_objAffectedItem;

        /// <summary>
        /// defines what was the change in the collection.
        /// </summary>
        public CollectionChangeType CollectionChangeType
        {
            get
            {
                return m_eCollectionChangeType;
            }
        }

        /// <summary>
        /// the item that has been added/removed.
        /// </summary>
        public t AffectedItem
        {
            get
            {
                return m_objAffectedItem;
            }
        }

        /// <summary>
        /// Creates a new instance of CollectionChangedEventArgs object.
        /// </summary>
        /// <param name="eChangeType">defines what was the change in collection</param>
        /// <param name="objAffectedItem">item that has been added/removed</param>
        public CollectionChangedEventArgs(CollectionChangeType eChangeType, t objAffectedItem)
        {
            m_objAffectedItem = objAffectedItem;
            m_eCollectionChangeType = eChangeType;
        }
    }
}
