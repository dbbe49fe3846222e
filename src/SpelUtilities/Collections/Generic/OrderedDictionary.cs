/*
 * Keeps key/value pairs in a hash dictionary for lookup by key, and in two parallel lists that
 * record insertion order, so items can be read both by key and by position. Every mutating method
 * updates the dictionary first and the two lists afterwards. This keeps all three stores holding
 * the same entries, with _Keys[i] paired to _Values[i]. Enumeration, the positional indexer and
 * OrderedValues/OrderedKeys read the lists, while Count, key lookup and value search read the
 * dictionary. All members are virtual, so AdvancedOrderedDictionary can wrap them with locking,
 * events and duplicate handling.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace SpelUtilities.Collections.Generic
{
    /// <summary>OrderedDictionary is a dictionary that keep an order of
    /// the items stored in it by their insertion order behaving both like a dictionary and an array. 
    /// </summary>
    public class OrderedDictionary<TKey, TValue> : IOrderedDictionary<TKey, TValue>
    {
        /// <summary>
        /// Key lookup store; its comparer decides key equality, and it is the source of Count.
        /// </summary>
        private Dictionary<TKey, TValue> _Dic;
        /// <summary>
        /// Values in insertion order; index i always belongs to the key at _Keys[i].
        /// </summary>
        private List<TValue> _Values;
        private List<TKey> _Keys;

        /// <summary>
        /// initializes a new instance of the OrderedDicrionary class that is
        /// empty,  uses the default equality comparer for the key type, and has the default initial capacity.
        /// </summary>
        public OrderedDictionary()
        {
            _Dic = new Dictionary<TKey, TValue>();
            _Values = new List<TValue>();
            _Keys = new List<TKey>();
        }


        /// <summary>
        /// Initializes a new instance of the OrderedDictionary class that is
        /// empty, has the specified initial capacity, and uses the default equality comparer for the key type.
        /// </summary>
        /// <param name="capacity">The number of elements that the OrderedDictionary can initially store.</param>
        public OrderedDictionary(int capacity)
        {
            // The capacity is applied to all three stores, so none of them has to grow before that
            // many items are added.
            _Dic = new Dictionary<TKey, TValue>(capacity);
            _Values = new List<TValue>(capacity);
            _Keys = new List<TKey>(capacity);
        }

        /// <summary>
        /// Initializes a new instance of the OrderedDictionary class that is empty,
        /// has the default initial capacity, and uses the specified IEqualityComparer.
        /// </summary>
        /// <param name="comparer">The IEqualityComparer implementation to use when comparing keys, 
        /// or a null reference to use the default EqualityComparer for the type of the key.</param>
        public OrderedDictionary(IEqualityComparer<TKey> comparer)
        {
            // A null comparer makes the inner Dictionary fall back to the default comparer, which
            // the Comparer property then reports.
            _Dic = new Dictionary<TKey, TValue>(comparer);
            _Values = new List<TValue>();
            _Keys = new List<TKey>();
        }

        /// <summary>
        /// Initializes a new instance of the OrderedDictionary class that is empty, has the specified initial capacity,
        /// and uses the specified IEqualityComparer.
        /// </summary>
        /// <param name="capacity">The number of elements that the OrderedDictionary can initially store.</param>
        /// <param name="comparer">The IEqualityComparer implementation to use when comparing keys,
        /// or a null reference to use the default EqualityComparer for the type of the key.</param>
        public OrderedDictionary(int capacity, IEqualityComparer<TKey> comparer)
        {
            _Dic = new Dictionary<TKey, TValue>(capacity, comparer);
            _Values = new List<TValue>(capacity);
            _Keys = new List<TKey>(capacity);
        }

        /// <summary>
        ///  Initializes a new instance of the OrderedDictionary class that contains 
        ///  elements copied from the specified IDictionary and uses the default equality comparer 
        ///  for the key type.
        /// </summary>
        /// <param name="dictionary">The IDictionary whose elements are copied to the new OrderedDictionary.</param>
        public OrderedDictionary(IDictionary<TKey, TValue> dictionary)
        {
            // These two constructors leave the fields unset and rely on CopyFromDictionary to
            // create all three stores.
            CopyFromDictionary(dictionary, null);
        }

        /// <summary>
        /// Initializes a new instance of the OrderedDictionary class that contains elements 
        /// copied from the specified IDictionary and uses the specified IEqualityComparer.
        /// </summary>
        /// <param name="dictionary">The IDictionary whose elements are copied to the new OrderedDictionary.</param>
        /// <param name="comparer">The IEqualityComparer implementation to use when comparing keys, 
        /// or a null reference to use the default EqualityComparer for the type of the key.</param>
        public OrderedDictionary(IDictionary<TKey, TValue> dictionary, IEqualityComparer<TKey> comparer)
        {
            CopyFromDictionary(dictionary, comparer);
        }


        /// <summary>
        /// Builds all three stores from an existing dictionary. The Dictionary copy constructor
        /// throws ArgumentException if two source keys collide under the chosen comparer, for
        /// example "A" and "a" with a case-insensitive comparer. The order recorded in the lists is
        /// the order in which the source enumerates its Keys.
        /// </summary>
        private void CopyFromDictionary(IDictionary<TKey, TValue> dictionary, IEqualityComparer<TKey> comparer)
        {
            _Dic = new Dictionary<TKey, TValue>(dictionary, comparer);
            _Keys = new List<TKey>();
            _Values = new List<TValue>();

            foreach (TKey key in dictionary.Keys)
            {
                _Keys.Add(key);
                // Reading the value through the source indexer pairs each list entry with the key
                // just added at the same position.
                _Values.Add(dictionary[key]);
            }
        }

        /// <summary>Add a new element to the end of the collection.
        /// </summary>
        /// <param name="key">The object to be used as the key</param>
        /// <param name="value">The object to be used as the value</param>
        /// <exception cref="ArgumentException">A element with the same key alreay exists in the OrderedDictionary object</exception>
        public virtual void Add(TKey key, TValue value)
        {
            // The dictionary is updated first because it rejects a duplicate or null key with an
            // exception; failing here leaves both lists untouched, so they never get out of step.
            _Dic.Add(key, value);
            _Values.Add(value);
            _Keys.Add(key);
        }

        /// <summary>Gets the number of elements in this collection.
        /// </summary>
        /// <value>This property is read-only</value>
        public virtual int Count { get { return _Dic.Count; } }

        /// <summary>Insert an element into the OrderedDictionary at the specified index.</summary>
        /// <param name="index">the zero-based index at which the element should be inserted</param>
        /// <param name="key">the key of the element</param>
        /// <param name="value">the value of the element</param>
        /// <exception cref="ArgumentException">An element with the same key already exists in the OrderedDictionary.</exception>
        /// <exception cref="ArgumentOutOfRangeException">index is less than zero. </exception>
        /// <exception cref="ArgumentOutOfRangeException">- or -</exception>
        /// <exception cref="ArgumentOutOfRangeException">index is greater than OrderedDictionary.Count.</exception>
        public virtual void Insert(int index, TKey key, TValue value)
        {
            // An index equal to Count is allowed and appends: with 3 items, Insert(3, ...) puts
            // the item last, while Insert(4, ...) or Insert(-1, ...) throws.
            if (index > Count || index < 0)
                throw new ArgumentOutOfRangeException("index");

            // As in Add, the dictionary goes first, so a duplicate key throws before either list
            // shifts.
            _Dic.Add(key, value);
            _Keys.Insert(index, key);
            _Values.Insert(index, value);
        }

        /// <summary>
        /// Remove an item from the collection by its key
        /// </summary>
        /// <param name="key">the key of the item to be removed</param>
        /// <returns>true if item was removed, false otherwise</returns>
        public virtual bool Remove(TKey key)
        {
            // Only a key the dictionary actually held is searched for in the lists, so a missing
            // key returns false with nothing else touched.
            bool bRemoved = _Dic.Remove(key);
            if (bRemoved)
            {
                // Finding the position takes a linear scan of the key list, so this removal costs
                // O(n) on top of the hash removal.
                int i = _Keys.FindIndex(k => _Dic.Comparer.Equals(k, key));
                _Keys.RemoveAt(i);
                _Values.RemoveAt(i);
            }

            return bRemoved;
        }

        /// <summary>
        /// Removes the element at the given index
        /// </summary>
        /// <param name="index">Index of element to be removed</param>
        public virtual void Remove(int index)
        {
            if (index > Count || index < 0)
                throw new ArgumentOutOfRangeException("index");

            //search key from index
            TKey key = _Keys[index];
            // The key has to be read from the list before the RemoveAt calls, since it is the only
            // way to reach the dictionary entry for this position.
            _Dic.Remove(key);
            _Keys.RemoveAt(index);
            _Values.RemoveAt(index);
        }


        /// <summary>
        /// Removes an element from the collection searching it by value
        /// </summary>
        /// <param name="value">value of element to be removed</param>
        public virtual void Remove(TValue value)
        {
            // Removes every element whose value equals the argument, not just the first. Each pass
            // rescans from the start, so values [x, y, x] end as [y] after two passes. Equality
            // comes from List.IndexOf, which uses the default equality comparer of TValue.
            int index = _Values.IndexOf(value);
            while (index > -1)
            {
                TKey key = _Keys[index];
                _Dic.Remove(key);
                _Values.RemoveAt(index);
                _Keys.RemoveAt(index);

                index = _Values.IndexOf(value);
            }
        }


        /// <summary>
        /// Removes all elements from the collection
        /// </summary>
        public virtual void Clear()
        {
            _Dic.Clear();
            _Values.Clear();
            _Keys.Clear();
        }


        /// <summary>
        /// indicates a list of values from this collection.
        /// </summary>
        /// <value>a read-only collection of values contained in the OrderedDictionary.
        /// The items are returned in the order of insertion of items in the collection.</value>
        public virtual System.Collections.ObjectModel.ReadOnlyCollection<TValue> OrderedValues
        {
            // The ReadOnlyCollection wraps the live list instead of copying it. Later changes
            // therefore show through, and changing the dictionary while enumerating the result
            // throws InvalidOperationException.
            get { return new System.Collections.ObjectModel.ReadOnlyCollection<TValue>(_Values); }
        }

        /// <summary>
        /// indicates a list of keys from this collection.
        /// </summary>
        /// <value>a read-only collection of keys contained in the OrderedDictionary.  
        /// The items are returned in the order of insertion of items in the collection.</value>
        public virtual System.Collections.ObjectModel.ReadOnlyCollection<TKey> OrderedKeys
        {
            // Same live view as OrderedValues, but over the keys.
            get { return new System.Collections.ObjectModel.ReadOnlyCollection<TKey>(_Keys); }
        }


        /// <summary>
        /// Gets a value of the element at the given index in this current collection
        /// </summary>
        /// <param name="index">Zero-based index for the element to be searched</param>
        /// <exception cref="ArgumentOutOfRangeException">index is equal to or greater than OrderedDictionary.Count.</exception>
        public virtual TValue this[int index]
        {
            get
            {
                // Positional read straight from the list; an index outside 0..Count-1 throws
                // ArgumentOutOfRangeException.
                return _Values[index];
            }
        }

        /// <summary>
        /// Enumerates values only, in insertion order, not key/value pairs; the keys have to be
        /// taken from OrderedKeys.
        /// </summary>
        public IEnumerator<TValue> GetEnumerator()
        {
            return _Values.GetEnumerator();
        }

        /// <summary>
        /// Gets a value of the element with the given key in this current collection
        /// </summary>
        /// <param name="key">The key for the element to be searched</param>
        /// <exception cref="KeyNotFoundException">The key does not exist in the collection.</exception>
        public virtual TValue this[TKey key]
        {
            get
            {
                // There is no setter, so a value can only change by removing its key and adding it
                // again with Add or Insert.
                return _Dic[key];
            }
        }

        /// <summary>
        /// Determines whether this current collection contains a given key.
        /// </summary>
        /// <param name="key">The key to locate in the OrderedDictionary.</param>
        /// <returns>true if the OrderedDictionary contains an element with the specified key; otherwise, false.</returns>
        public virtual bool ContainsKey(TKey key)
        {
            return _Dic.ContainsKey(key);
        }

        /// <summary>
        /// Gets the value associated with the specified key.
        /// </summary>
        /// <param name="key">The key whose value to get.</param>
        /// <param name="value">When this method returns, the value associated with 
        /// the specified key, if the key is found; otherwise, the default value 
        /// for the type of the value parameter. This parameter is passed uninitialized</param>
        /// <returns>true if the OrderedDictionary contains an element with the specified key; otherwise, false.</returns>
        public virtual bool TryGetValue(TKey key, out TValue value)
        {
            return _Dic.TryGetValue(key, out value);
        }


        /// <summary>
        /// Tries to get a value in the specified position of this current ordered dictionary.
        /// </summary>
        /// <param name="index">element index to be got</param>
        /// <param name="value">If the method returns true, then the this parameter represents the value of index position.</param>
        /// <returns>true to indicates the index is valid, false otherwise.</returns>
        public virtual bool TryGetValue(int index, out TValue value)
        {
            // Bounds-checks before using the positional indexer, which is virtual, so the override
            // of this[int] in a subclass is the one actually called.
            if (index >= 0 && index < Count)
            {
                value = this[index];
                return true;
            }

            value = default(TValue); ;
            return false;
        }


        /// <summary>
        /// Determines whether this current collection contains a given value.
        /// </summary>
        /// <param name="value">The value to locate in the OrderedDictionary.</param>
        /// <returns>true if the OrderedDictionary contains an element with the specified value; otherwise, false.</returns>
        public virtual bool ContainsValue(TValue value)
        {
            // Dictionary.ContainsValue scans all entries, so this is linear in Count.
            return _Dic.ContainsValue(value);
        }

        public virtual IEqualityComparer<TKey> Comparer
        {
            // Reports the comparer the inner dictionary really uses, which is the default one when
            // null was passed to a constructor.
            get { return _Dic.Comparer; }
        }

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            // The non-generic enumerator is the same value enumerator.
            return this.GetEnumerator();
        }

        #endregion
    }
}
