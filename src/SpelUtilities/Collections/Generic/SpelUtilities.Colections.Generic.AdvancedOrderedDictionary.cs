/*
 * Extends the ordered dictionary with a lock around reads and writes and a CollectionChanged event
 * fed from Add, Remove and Clear. It also adds configurable handling of duplicate keys on Add and
 * of missing keys on key lookup, plus keys produced by the abstract GenerateKey for values added
 * without one. Public paths reach the base stores through overrides that take _Locker. Monitor
 * locks are re-entrant, so an override can call another locked member such as ContainsKey on the
 * same thread. Change handlers start asynchronously, one thread-pool call per subscriber, so they
 * run after the change that raised them and possibly concurrently with later ones.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using SpelUtilities.Collections;

namespace SpelUtilities.Collections.Generic
{
    /// <summary>AdvancedOrderedDictionary is an ordered dictionary that keeps an order of
    /// the items stored in it by their insertion order. This collection uses an auto-generated key
    /// (see GenerateKey) whenever a new item is added and no key is explicitly passed.
    /// This collection behaves both like a dictionary and an array, visually speaking.
    /// 
    /// This collection adds events to the ordered dictionary,
    /// so you can listen to collection changes (when an item is added or removed or the collection is cleared).
    /// </summary>
    public abstract class AdvancedOrderedDictionary<TKey, TValue> :
        OrderedDictionary<TKey, TValue>, IAdvancedOrderedDictionary<TKey, TValue>
    {
        /// <summary>
        /// Holds the event's delegate chain under the name "CollectionChanged". Init seeds the
        /// entry with null so that the add, remove and raise paths can index it without a
        /// missing-key exception.
        /// </summary>
        System.Collections.Generic.Dictionary<string, Delegate> eventTable = new System.Collections.Generic.Dictionary<string, Delegate>();

        /// <summary>
        /// Single lock object shared by every locked member of this instance.
        /// </summary>
        private object _Locker = new object();

        public AdvancedOrderedDictionary(int capacity) : 
            base(capacity) 
        {
            Init();
        }

        public AdvancedOrderedDictionary(IEqualityComparer<TKey> comparer) : 
            base(comparer) 
        {
            Init();
        }

        public AdvancedOrderedDictionary(int capacity, IEqualityComparer<TKey> comparer) : 
            base(capacity, comparer) 
        {
            Init();
        }

        public AdvancedOrderedDictionary(IDictionary<TKey, TValue> dictionary) :
            base(dictionary) 
        {
            Init();
        }

        public AdvancedOrderedDictionary(IDictionary<TKey, TValue> dictionary, IEqualityComparer<TKey> comparer) :
            base(dictionary, comparer) 
        {
            Init();
        }

        /// <summary>
        /// Initializes a new instance of the AdvancedOrderedDicrionary class that is
        /// empty,  uses the default equality comparer for the key type, and has the default initial capacity.
        /// </summary>
        public AdvancedOrderedDictionary()
        {
            Init();
        }

        /// <summary>
        /// Every constructor calls this exactly once; a second call would throw, since
        /// Dictionary.Add rejects the already present event name.
        /// </summary>
        private void Init()
        {
            InitLock();
            eventTable.Add("CollectionChanged", null);
        }

        /// <summary>
        /// Adds a method to the linkded list of methods that will be invoked when a
        /// collection change event is raised.
        /// </summary>
        public event CollectionChangedEventHandler<TValue> CollectionChanged
        {
            // Combining with the null seed yields the handler itself, and removing the last
            // handler yields null again, which OnCollectionChanged treats as having no
            // subscribers.
            add { lock (_Locker) { eventTable["CollectionChanged"] = (CollectionChangedEventHandler<TValue>)eventTable["CollectionChanged"] + value; } }
            remove { lock (_Locker) { eventTable["CollectionChanged"] = (CollectionChangedEventHandler<TValue>)eventTable["CollectionChanged"] - value; } }
        }

        /// <summary>
        /// Raises the CollectonChanged event
        /// </summary>
        /// <param name="sender">the sender object</param>
        /// <param name="e">the event argument</param>
        protected virtual void OnCollectionChanged(object sender, CollectionChangedEventArgs<TValue> e)
        {
            // The chain is read at raise time, so handlers added or removed afterwards do not
            // affect this change.
            CollectionChangedEventHandler<TValue> theEvent = (CollectionChangedEventHandler<TValue>)eventTable["CollectionChanged"];
            if (theEvent != null)
            {
                //invokes all event handlers asyncronous (virtually at same time)
                foreach (Delegate del in theEvent.GetInvocationList())
                {
                    CollectionChangedEventHandler<TValue> theHandler =
                        (CollectionChangedEventHandler<TValue>)del;
                    // BeginInvoke only works on a delegate with a single target, which is why the
                    // chain is split into its invocation list first. Each handler runs on a
                    // thread-pool thread and the raising method returns without waiting. No
                    // EndInvoke is called, so exceptions thrown by handlers never reach the code
                    // that changed the collection.
                    theHandler.BeginInvoke(sender, e, null, null);
                }
            }
        }

        /// <summary>
        /// defines the behaviour of OrderedDictionary class when trying to read an non-existing key.
        /// returns default value for this value type or throws an ArgumentOutOfRange exception.
        /// </summary>
        public KeyNotFoundBehaviour KeyNotFoundBehaviour { get; set; }

        /// <summary>
        /// defines the behaviour of Add and index assignment ([]) methods when trying to add a duplicate key.
        /// replace the existing value, throws an exception or simply do nothing (leave the dictionary
        /// as it was before calling)
        /// </summary>
        public DuplicateKeyBehaviour DuplicateKeyBehaviour { get; set; }

        private void InitLock()
        {
        }

        /// <summary> 
        /// Adds the elements of the specified collection pair to the end of the AdvancedOrderedDictionary instance.
        /// </summary>
        /// <param name="colAdd">the collection to be added.</param>
        public void AddCollection(AdvancedOrderedDictionary<TKey, TValue> colAdd)
        {
            // Each pair goes through the virtual Add, so this instance's DuplicateKeyBehaviour and
            // a CollectionChanged eAdd event apply to every copied item, in colAdd's order.
            foreach (TKey strKey in colAdd.OrderedKeys)
            {
                Add(strKey, colAdd[strKey]);
            }
        }

        /// <summary>
        /// Remove a range of items from this collection.
        /// </summary>
        /// <param name="colRemove">the collection of items to be removed</param>
        public void RemoveCollection(AdvancedOrderedDictionary<TKey, TValue> colRemove)
        {
            // The keys are copied into an array before removing. Otherwise the loop would
            // enumerate a live key list that Remove may shrink, which would throw if colRemove is
            // this very instance.
            TKey[] arrKey = new TKey[colRemove.Count];
            colRemove.OrderedKeys.CopyTo(arrKey, 0);
            foreach (TKey strKey in arrKey)
            {
                Remove(strKey);
            }
        }

        private string m_sLastKeyCreated;
        /// <summary>
        /// gets the last auto-generated key used when adding a new item to collection without providing
        /// one.
        /// </summary>
        public string LastKeyCreated { get { return m_sLastKeyCreated; } }

        /// <summary>Add a new element to the end of the collection.
        /// </summary>
        /// <param name="key">The object to be used as the key</param>
        /// <param name="value">The object to be used as the value</param>
        /// <exception cref="ArgumentException">A element with the same key alreay exists in the AdvancedOrderedDictionary object</exception>
        public override void Add(TKey key, TValue value)
        {
            // The whole check-and-add runs under the lock, so no other thread can add the same key
            // between ContainsKey and base.Add.
            lock (_Locker)
            {
                // With RaiseException the lookup is skipped, and base.Add throws
                // ArgumentException for a duplicate key. With ReplaceValue the old entry is
                // removed, raising eRemove, and the new one is appended, so a replaced item moves
                // to the end: keys [a, b, c] after Add(a, x) become [b, c, a]. With DoNothing the
                // call returns without changing anything or raising an event.
                if (DuplicateKeyBehaviour != DuplicateKeyBehaviour.RaiseException)
                {
                    bool bContains = ContainsKey(key);
                    if (bContains)
                    {
                        //behaviour: check DuplicateKeyBehaviour
                        if (DuplicateKeyBehaviour == DuplicateKeyBehaviour.ReplaceValue)
                        {
                            //Just overrides old value with this new one
                            Remove(key);
                        }

                        if (DuplicateKeyBehaviour == DuplicateKeyBehaviour.DoNothing)
                        {
                            return;
                        }
                    }
                }
                base.Add(key, value);

                // Raised only after base.Add succeeded, so a rejected duplicate raises nothing;
                // handlers start asynchronously and may observe later changes by the time they
                // run.
                OnCollectionChanged(this, new CollectionChangedEventArgs<TValue>(CollectionChangeType.eAdd, value));
            }
        }



        /// <summary>Add a new element to the end of the collection.
        /// </summary>
        /// <param name="Value">The object to be used as the value. The key is auto-generated</param>
        /// <exception cref="ArgumentException">A element with the same key alreay exists in the AdvancedOrderedDictionary object</exception>
        public virtual void Add(TValue Value)
        {
            // The generated key passes through the same duplicate-key rules as an explicit one, so
            // a generated key that already exists is handled by DuplicateKeyBehaviour.
            TKey Key = GenerateKey(Value);
            Add(Key, Value);
        }

        /// <summary>Generates a new key based on internal logics or histories.
        /// </summary>
        /// <param name="Value">value objected to be used for adding to collection</param>
        protected abstract TKey GenerateKey(TValue Value);

        /// <summary>
        /// A null key sequence makes every value use a generated key.
        /// </summary>
        public virtual void AddRange(IEnumerable<TValue> Values)
        {
            AddRange(Values, null);
        }

        public virtual void AddRange(IEnumerable<TValue> Values, IEnumerable<TKey> Keys)
        {
            // Values.Count() and ElementAt are evaluated anew on every pass, so both sequences
            // must yield the same items each time they are enumerated. Keys must also hold at
            // least as many items as Values, or ElementAt throws ArgumentOutOfRangeException.
            for (int i = 0; i < Values.Count(); i++)
            {
                if (!object.ReferenceEquals(Keys, null))
                    Add(Keys.ElementAt(i), Values.ElementAt(i));
                else
                    Add(Values.ElementAt(i));
            }
        }



        /// <summary>
        /// Gets a value of the element found with the given key.
        /// </summary>
        /// <param name="Key">the key used to locate the second value</param>
        public override TValue this[TKey Key]
        {
            get
            {
                lock (_Locker)
                {
                    // Only ReturnDefaultValue changes the result for a missing key: it returns
                    // default(TValue), null or zero, instead of throwing. Every other setting
                    // falls through to the base indexer, which throws KeyNotFoundException for a
                    // missing key.
                    if (KeyNotFoundBehaviour != KeyNotFoundBehaviour.RaiseException)
                    {
                        bool bContainsKey = ContainsKey(Key);
                        if (!bContainsKey && KeyNotFoundBehaviour == KeyNotFoundBehaviour.ReturnDefaultValue)
                            return default(TValue);
                    }
                    return base[Key];
                }
            }
        }

        /// <summary>
        /// Gets the value of the element in the specified index position.
        /// </summary>
        /// <param name="index">the zero-based index of the value to be returned</param>
        /// <exception cref="ArgumentOutOfRangeException">index is equal to or greater than AdvancedOrderedDictionary.Count.</exception>
        public override TValue this[int index]
        {
            get
            {
                // Translates the position to a key through OrderedKeys, whose indexer throws
                // ArgumentOutOfRangeException for a position outside 0..Count-1, and then reads
                // the value by key.
                TKey strKey = GetKeyFromIndex(index);
                if (strKey != null)
                {
                    lock (_Locker)
                    {
                        // base[strKey] uses the plain dictionary lookup, so KeyNotFoundBehaviour
                        // never applies to positional reads.
                        return base[strKey];
                    }
                }
                else
                    throw new IndexOutOfRangeException();
            }
        }

        private TKey GetKeyFromIndex(int Index)
        {
            lock (_Locker)
            {
                return this.OrderedKeys[Index];
            }
        }

        /// <summary>
        /// Removes all elements from the collection
        /// </summary>
        public override void Clear()
        {
            lock (_Locker)
            {
                base.Clear();
                // A clear is reported once, with default(TValue) as the affected item, not once
                // per removed item.
                OnCollectionChanged(this, new CollectionChangedEventArgs<TValue>(CollectionChangeType.eClear, default(TValue)));
            }
        }

        /// <summary>
        /// Determines whether this current collection contains a given key.
        /// </summary>
        /// <param name="Key">The key to locate in the collection.</param>
        /// <returns>true if the collection contains an element with the specified key; otherwise, false.</returns>
        public override bool ContainsKey(TKey Key)
        {
            lock (_Locker)
            {
                return base.ContainsKey(Key);
            }
        }

        /// <summary>
        /// Determines whether this current collection contains a given value. The object is compared using both reference and value
        /// equalities.
        /// </summary>
        /// <param name="obj">The object object to locate in the collection.</param>
        /// <returns>true if the collection contains the given value; otherwise, false.</returns>
        public override bool ContainsValue(TValue obj)
        {
            // Replaces the dictionary's own value search with the positional scan below, so the
            // answer always agrees with GetValueIndex.
            return GetValueIndex(obj) != -1;
        }

        /// <summary>
        /// Returns the zero-based position of the first value whose Equals override accepts obj, or
        /// -1 when none does. The scan runs in insertion order under the lock; for values [a, b, a]
        /// and a it returns 0.
        /// </summary>
        public int GetValueIndex(TValue obj)
        {
            lock (_Locker)
            {
                int i = -1;
                foreach (TValue o in this)
                {
                    i++;

                    if (object.Equals(o, obj))
                        return i;
                }

                return -1;
            }
        }



        /// <summary>
        /// Removes an element from the collection with the given key.
        /// </summary>
        /// <param name="Key">the key for the item to be removed</param>
        /// <returns>true if item was removed, false otherwise</returns>
        public override bool Remove(TKey Key)
        {
            lock (_Locker)
            {
                // The value is read before removal so the eRemove event can carry the removed
                // item.
                TValue obj;
                if (!base.TryGetValue(Key, out obj))
                    return false;
                bool bRemoved = base.Remove(Key);

                OnCollectionChanged(this, new CollectionChangedEventArgs<TValue>(CollectionChangeType.eRemove, obj));

                return bRemoved;
            }
        }

        /// <summary>
        /// Removes the element at the given index
        /// </summary>
        /// <param name="Index">Index of element to be removed</param>
        public override void Remove(int Index)
        {
            // The key lookup throws ArgumentOutOfRangeException for an invalid position; removal
            // then goes through Remove(key), which takes the lock and raises the event.
            TKey Key = GetKeyFromIndex(Index);
            if (Key != null)
                Remove(Key);
            else
                throw new IndexOutOfRangeException();
        }

        /// <summary>
        /// Removes an element from the collection searching it by value
        /// </summary>
        /// <param name="obj">value of element to be removed</param>
        public override void Remove(TValue obj)
        {
            // Unlike the base version, only the first matching value is removed, located with
            // GetValueIndex; Remove(index) raises the one eRemove event.
            int index = GetValueIndex(obj);
            if (index >= 0)
                Remove(index);
        }


        /// <summary>
        /// Fills the given VB6 collection with the items of this SpelUtilities collection of objects.
        /// </summary>
        /// <returns>A VB6CollectionWrapper that wraps a VB6 collection (VBA.Collection object).</returns>
        public VB6CollectionWrapper<TValue> ToVB6Collection(VB6CollectionWrapper<TValue> vb6Collection)
        {
            // Keys and values are copied into arrays under the lock, and the VBA collection is
            // filled from those arrays.
            TKey[] keys;
            TValue[] values;
            lock (_Locker)
            {
                keys = new TKey[base.Count];
                base.OrderedKeys.CopyTo(keys, 0);
                values = new TValue[base.Count];
                base.OrderedValues.CopyTo(values, 0);
                for (int i = 0; i < values.Length; i++)
                {
                    // The VBA collection takes string keys, so each key is converted with
                    // ToString. Two keys whose texts collide, including texts that differ only in
                    // case, make the VBA Add fail.
                    vb6Collection.Add(values[i], keys[i].ToString());
                }
                return vb6Collection;
            }
        }

        public VB6CollectionWrapper<TValue> ToVB6Collection()
        {
            // Convenience overload that fills a newly created VBA collection.
            return ToVB6Collection(new VB6CollectionWrapper<TValue>());
        }


        /// <summary>
        /// Gets the number of the elements in this collection.
        /// </summary>
        public override int Count
        {
            get
            {
                lock (_Locker)
                {
                    return base.Count;
                }
            }
        }

        /// <summary>  
        /// Insert an element into the AdvancedOrderedDictionary at the specified index.
        /// </summary>
        /// <param name="index">the zero-based index at which the element should be inserted</param>
        /// <param name="key">the key of the element</param>
        /// <param name="value">the value of the element</param>
        /// <exception cref="ArgumentException">An element with the same key already exists in the AdvancedOrderedDictionary.</exception>
        /// <exception cref="ArgumentOutOfRangeException">index is less than zero. </exception>
        /// <exception cref="ArgumentOutOfRangeException">- or -</exception>
        /// <exception cref="ArgumentOutOfRangeException">index is greater than AdvancedOrderedDictionary.Count.</exception>
        public override void Insert(int index, TKey key, TValue value)
        {
            // Insert bypasses DuplicateKeyBehaviour and raises no CollectionChanged event, so a
            // duplicate key always throws ArgumentException and subscribers are not told about
            // inserted items.
            lock (_Locker)
            {
                base.Insert(index, key, value);
            }

        }

        /// <summary>
        /// Tries to get a value in the specified position of this current ordered dictionary.
        /// </summary>
        /// <param name="index">element index to be got</param>
        /// <param name="objGet">If the method returns true, then the this parameter represents the value of index position.</param>
        /// <returns>true to indicates the index is valid, false otherwise.</returns>
        public override bool TryGetValue(int index, out TValue objGet)
        {
            lock (_Locker)
            {
                return base.TryGetValue(index, out objGet);
            }
        }

        public override bool TryGetValue(TKey key, out TValue value)
        {
            lock (_Locker)
            {
                return base.TryGetValue(key, out value);
            }
        }

        public override string ToString()
        {
            // Produces, for example, "Collection of String [3 item(s)]" for three string values.
            return string.Format("Collection of {0} [{1} item(s)]", typeof(TValue).Name, Count.ToString());
        }
    }
}
