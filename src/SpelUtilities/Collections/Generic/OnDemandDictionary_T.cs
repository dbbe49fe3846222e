/*
 * Loads a dictionary lazily: nothing is fetched until the first call to Count, GetByKey, Keys,
 * Values or GetOneToMany, which runs CheckInitialize. Loading asks the subclass for all values
 * through GetData, derives each key with GetKeyFromValue and then raises InitializationComplete.
 * Clear drops the table and the cached one-to-many indexes, so the next access loads everything
 * again. GetOneToMany builds grouped indexes over the loaded values and caches them by property
 * name in the same instance.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace SpelUtilities.Collections.Generic
{
    /// <summary>
    /// Defines a base class for creating on-demand-loaded dictionaries. The dictionary is filled only then when methods
    /// of this instance are invoked, and not by its constructors.
    /// </summary>
    public abstract class OnDemandDictionary<TKey, TValue>
    {
        /// <summary>
        /// Null until loaded, and null again after Clear.
        /// </summary>
        private Dictionary<TKey, TValue> _Table;
        private bool _Initialized;
        public event InitializationCompleteEventHandler InitializationComplete;

        /// <summary>
        /// called when the dictionary is loaded (initialized).
        /// </summary>
        /// <param name="e">EventArgs corresponding to the event that has been raised.</param>
        protected void onInitializationComplete(EventArgs e)
        {
            // Handlers run synchronously on the thread doing the load while _Locker is held, and
            // the EventArgs argument is not passed on.
            if (InitializationComplete != null)
                InitializationComplete();
        }

        public TValue GetByKey(TKey key)
        {
            CheckInitialize();

            TValue o;
            o = default(TValue);
            // A missing key yields default(TValue) rather than an exception, because TryGetValue
            // leaves o at its default.
            GetTable().TryGetValue(key, out o);
            return o;
        }

        /// <summary>
        /// Returns the size of contained Dictionary object.
        /// </summary>
        public int Count
        {
            get
            {
                CheckInitialize();
                return GetTable().Count;
            }
        }

        /// <summary>
        /// Clears contents from this instance of OnDemandDictionary.
        /// </summary>
        public virtual void Clear()
        {
            if (_Initialized)
            {
                lock (_Locker)
                {
                    // Checked again inside the lock, so two concurrent Clear calls do not both
                    // clear a table the first one already set to null.
                    if (_Initialized)
                    {
                        this._Table.Clear();
                        this._Table = null;
                        this._OneToManyDics.Clear();
                        _Initialized = false;
                    }
                }
            }
        }

        /// <summary>
        /// Gets data lists and fills this._Table to this state.
        /// </summary>
        protected abstract IEnumerable<TValue> GetData();

        /// <summary>
        /// Initializes the contained dictionary object with initial data
        /// </summary>        
        private void Initialize()
        {
            //Get data was declared to load any data of any types. For this reason,
            //data sent to _Table.Add should not be casted, and GetData should enumerate any things (like IEnumerable).
            //Because of this, always check -dead code dependences- in children classes (ObleAirDictionary, TableDictionary etc.)
            //when changing on OnDemandDictionary classes.
            this._Table = new Dictionary<TKey, TValue>();
            // A fresh table is built on each load. If GetData yields two values with the same key,
            // Add throws ArgumentException, _Initialized stays false, and the next access starts
            // the load again from scratch.
            IEnumerable<TValue> iValues = this.GetData();
            foreach (TValue val in iValues)
            {
                TKey key = GetKeyFromValue(val);
                this._Table.Add(key, val);
            }

            // Set before the event is raised, so a handler that reads this dictionary sees it as
            // loaded instead of starting another load.
            this._Initialized = true;
            onInitializationComplete(EventArgs.Empty);
        }

        /// <summary>
        /// gets the key from value from this dictionary.
        /// </summary>
        /// <param name="value">a value</param>
        /// <returns>the corresponding key related to the value</returns>
        protected abstract TKey GetKeyFromValue(TValue value);

        /// <summary>
        /// Checks for initialization on methods invocation.
        /// </summary>
        protected void CheckInitialize()
        {
            if (!_Initialized)
            {
                // Double-checked: the flag is tested again under the lock, so threads that waited
                // here during a load do not load a second time.
                lock (_Locker)
                {
                    if (!_Initialized)
                    {
                        Initialize();
                        _Initialized = true;
                    }
                }
            }
        }

        /// <summary>
        /// Gets the values contained on this instance of OnDemandDictionary class.
        /// </summary>
        public IEnumerable<TValue> Values
        {
            get
            {
                CheckInitialize();
                // Returns the table's own value collection rather than a copy; after Clear it
                // belongs to the discarded table.
                return GetTable().Values;
            }
        }

        /// <summary>
        /// Gets the keys contained on this instance of OnDemandDictionary class.
        /// </summary>
        public IEnumerable<TKey> Keys
        {
            get
            {
                CheckInitialize();
                return GetTable().Keys;
            }
        }

        private Dictionary<TKey, TValue> GetTable()
        {
            lock (_Locker)
            {
                CheckInitialize();
                return this._Table;
            }
        }

        #region GetOneToMany

        object _Locker = new object();

        /// <summary>
        /// Gets all one to many lists created on this class instance.
        /// </summary>
        System.Collections.Generic.Dictionary<string, object> _OneToManyDics = new System.Collections.Generic.Dictionary<string, object>();

        public OneToManyDictionary<TProperty, TValue> GetOneToMany<TProperty>(GetPropertyValue<TValue, TProperty> delGetPropertyValue, string propertyName)
        {
            //WARNING: 
            //Properties name are now used as parameters to avoid bugs in Python
            //when handling with delegates. Handle with caution.
            CheckInitialize();
            OneToManyDictionary<TProperty, TValue> oto = null;
            // The cache key is the full name of TValue joined with propertyName. Once an index
            // exists for a name, later calls with that name and property type return it and ignore
            // the delegate passed in; another property type replaces it.
            propertyName = typeof(TValue).FullName + propertyName;
            lock (_Locker)
            {
            if (_OneToManyDics.ContainsKey(propertyName))
                oto = _OneToManyDics[propertyName] as OneToManyDictionary<TProperty, TValue>;

            if (oto == null)
            {
                oto = new OneToManyDictionary<TProperty, TValue>();

                TProperty key;
                // Each value is filed under the property value the delegate returns: values with
                // colours red, blue, red give {red: [v1, v3], blue: [v2]}, each list in Values
                // order. A value whose property is null is left out.
                foreach (TValue value in Values)
                {
                    key = delGetPropertyValue(value);
                    if (key != null)
                        oto.Add(key, value);
                }
                _OneToManyDics[propertyName] = oto;
            }
            }

            return oto;
        }

        #endregion
    }

    /// <summary>
    /// OneToManyDictionary extends the built in Dictionary object adding support to Dictionary 
    /// objects which have one key and many values.
    /// </summary>
    public class OneToManyDictionary<TKey, TValue> : Dictionary<TKey, List<TValue>>
    {
        /// <summary>
        /// Adds a value to the specified list at given key
        /// </summary>
        /// <param name="key">the key of the list</param>
        /// <param name="value">the value to be added to the list</param>
        public void Add(TKey key, TValue value)
        {
            // The first value for a key creates its list and later ones are appended, so Add(a, 1)
            // then Add(a, 2) leaves a mapped to [1, 2].
            List<TValue> list = null;
            if (!this.TryGetValue(key, out list))
            {
                list = new List<TValue>();
                base.Add(key, list);
            }

            list.Add(value);

        }

        /// <summary>
        /// Returns the earliest value added under key, or default(TValue) when the key is absent or
        /// its list is empty.
        /// </summary>
        public TValue FirstOrDefault(TKey key)
        {
            TValue first; 
            first = default(TValue);
            List<TValue> list = null;
            this.TryGetValue(key, out list);
            if (list != null && list.Count > 0)
            {
                first = list[0];
            }
            return first;
        }
    }
}
