/*
 * Exposes a Collection<tValue> through lookups, counting and enumeration only, with no members
 * that change it. It re-raises the wrapped collection's change events with itself as sender. Every
 * call reads the live collection, so changes made through the original are visible immediately.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace SpelUtilities.Collections.Generic
{
    /// <summary>
    /// Represents a read only collection of items.
    /// </summary>
    /// <typeparam name="tValue">Type of item to be stored in this collection.</typeparam>
    public class ReadOnlyCollection<tValue> : IEnumerable
    {
        private Collection<tValue> m_col;
        /// <summary>
        /// Private, so every instance has a wrapped collection.
        /// </summary>
        private ReadOnlyCollection() { }

        public ReadOnlyCollection(Collection<tValue> col)
        {
            m_col = col;
            // The wrapped collection is subscribed to only while this wrapper has subscribers, so
            // it does not keep an unobserved wrapper reachable.
        }

        private readonly object m_eventLock = new object();
        private CollectionChangedEventHandler<tValue> m_collectionChanged;

        void m_col_CollectionChanged(object sender, CollectionChangedEventArgs<tValue> e)
        {
            // Runs on the thread-pool thread the wrapped collection started the handler on, so
            // this wrapper's subscribers are also called asynchronously relative to the change.
            OnCollectionChanged(this, e);
        }

        public event CollectionChangedEventHandler<tValue> CollectionChanged
        {
            add
            {
                lock (m_eventLock)
                {
                    bool wasEmpty = m_collectionChanged == null;
                    m_collectionChanged += value;
                    if (wasEmpty && m_collectionChanged != null)
                        m_col.CollectionChanged += new CollectionChangedEventHandler<tValue>(m_col_CollectionChanged);
                }
            }
            remove
            {
                lock (m_eventLock)
                {
                    if (m_collectionChanged == null)
                        return;
                    m_collectionChanged -= value;
                    if (m_collectionChanged == null)
                        m_col.CollectionChanged -= new CollectionChangedEventHandler<tValue>(m_col_CollectionChanged);
                }
            }
        }

        protected virtual void OnCollectionChanged(object sender, CollectionChangedEventArgs<tValue> e)
        {
            // Copying the field first keeps the null check and the call on the same delegate
            // instance.
            CollectionChangedEventHandler<tValue> ev = m_collectionChanged;
            if (ev != null)
                ev(sender, e);
        }

        /// <summary>Determines whether this current collection contains a given key.
        /// </summary>
        /// <param name="Key">The key to locate in the AdvancedOrderedDictionary.</param>
        /// <returns>true if the AdvancedOrderedDictionary contains an element with the specified key; otherwise, false.</returns>
        public bool ContainsKey(string Key)
        {
            return m_col.ContainsKey(Key);
        }

        /// <summary>Gets the number of the elements in this collection.
        /// </summary>
        public int Count
        {
            get { return m_col.Count; }
        }

        /// <summary>Gets the key of the last item put in this collection.
        /// </summary>
        public string LastKeyCreated
        {
            get { return m_col.LastKeyCreated; }
        }

        #region IEnumerable Membros

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        #endregion

        public IEnumerator GetEnumerator()
        {
            // Yields the values, not the keys.
            return m_col.GetEnumerator();
        }

        /// <summary>Gets a value of the element found with the given key.
        /// </summary>
        /// <param name="Key">the key used to locate the second value</param>
        public virtual tValue this[string Key]
        {
            // Forwards to the wrapped collection's key indexer, so its KeyNotFoundBehaviour
            // decides what a missing key does.
            get { return m_col[Key]; }
        }

        /// <summary>Gets the value of the element in the specified index position.
        /// </summary>
        /// <param name="Index">the zero-based index of the value to be returned</param>
        /// <exception cref="IndexOutOfRangeException">index is equal to or greater than AdvancedOrderedDictionary.Count.</exception>
        public virtual tValue this[int Index]
        {
            get
            {
                string strKey = GetKeyFromIndex(Index);
                if (strKey != null)
                    return m_col[strKey];
                else
                    throw new IndexOutOfRangeException();
            }
        }

        private string GetKeyFromIndex(int Index)
        {
            // Walks the keys in order up to the requested position, returning null for a negative
            // or too large index. With keys [a, b], index 1 gives b and index 2 gives null, which
            // the positional indexer turns into IndexOutOfRangeException.
            int i = 0;
            foreach (string skey in m_col.OrderedKeys)
            {
                if (i == Index)
                    return skey;

                i++;
            }

            return null;
        }

        public override string ToString()
        {
            return string.Format("Collection of {0} [{1} item(s)]", typeof(tValue).Name, Count.ToString());
        }
    }
}
