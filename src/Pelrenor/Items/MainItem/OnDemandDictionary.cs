/*
 * Lazily loads a keyed table. Subclasses supply GetData and GetKeyFromValue. The first access
 * through GetByKey, Count, Values, Keys or GetOneToMany runs CheckInitialize, which loads every
 * record into _Table under a lock and raises InitializationComplete. Groupings built by
 * GetOneToMany are cached by value type and property name. Clear drops both the table and the
 * groupings, and the next access loads again.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace Pelrenor.Items.MainItem
{
    /// <summary>
    /// Loads the table records on demand
    /// records of a type that implements IEnumerable&lt;TValue&gt;
    /// </summary>
    public abstract class OnDemandDictionary<TKey, TValue>
    {
        /// <summary>
        /// Guards loading and clearing so only one thread builds or drops the table at a time.
        /// </summary>
        private object _Locker = new object();
        /// <summary>
        /// Groupings from GetOneToMany, keyed by the value type's full name joined with the
        /// property name; each entry is a OneToManyDictionary of some property type stored as
        /// object.
        /// </summary>
        private Dictionary<string, object> _OneToManyDics = new Dictionary<string, object>();
        /// <summary>
        /// Null until the first load and again after Clear.
        /// </summary>
        private Dictionary<TKey, TValue> _Table;
        private bool _Initialized;

        /// <summary>
        /// Occurs when the records have been loaded.
        /// </summary>
        public event InitializationCompleteEventHandler InitializationComplete;
        /// <summary>
        /// The EventArgs argument is not passed on, because the handlers take no arguments.
        /// </summary>
        protected void onInitializationComplete(EventArgs e)
        {
            if (null != InitializationComplete)
                InitializationComplete();
        }

        /// <summary>
        /// Gets the records from the database.
        /// </summary>
        /// <returns></returns>
        protected abstract IEnumerable<TValue> GetData();
        /// <summary>
        /// Gets the key from value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        protected abstract TKey GetKeyFromValue(TValue value);

        /// <summary>
        /// Gets the unique record.
        /// </summary>
        /// <returns></returns>
        public TValue GetByKey(TKey key)
        {
            CheckInitialize();
            TValue value = default(TValue);
            // A missing key gives default(TValue), which is null for reference types, instead of
            // throwing.
            LoadedTable().TryGetValue(key, out value);
            return value;
        }
        /// <summary>
        /// Gets the count.
        /// </summary>
        /// <value>The count.</value>
        public int Count
        {
            get
            {
                CheckInitialize();
                return LoadedTable().Count;
            }
        }

        public virtual void Clear()
        {
            // Checked before and again after taking the lock, so clearing an unloaded instance
            // takes no lock and two concurrent calls clear only once.
            if (_Initialized)
            {
                bool lockTaken = false;
                try
                {
                    // The overload with ref lockTaken lets the finally block release the lock only
                    // if it was actually acquired.
                    Monitor.Enter(_Locker, ref lockTaken);

                    if (_Initialized)
                    {
                        _Table.Clear();
                        _Table = null;
                        _OneToManyDics.Clear();
                        _Initialized = false;
                    }
                }
                finally
                {
                    if (lockTaken)
                        Monitor.Exit(_Locker);
                }
            }
        }

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        private void Initialize()
        {
            _Table = new Dictionary<TKey, TValue>();

            var data = GetData();

            foreach (var value in data)
            {
                var key = this.GetKeyFromValue(value);
                // Dictionary.Add throws on a duplicate key, so GetData must yield records with
                // unique keys; after such a throw _Initialized stays false and the next access
                // loads from scratch.
                _Table.Add(key, value);
            }
            _Initialized = true;
        
            // Initialize is only reached from CheckInitialize, so the event fires while the lock
            // is still held.
            this.onInitializationComplete(EventArgs.Empty);
        }

        protected void CheckInitialize()
        {
            // Double-checked: the outer test avoids locking once loaded, and the inner test stops
            // a thread that waited on the lock from loading a second time.
            if (!_Initialized)
            {
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(_Locker, ref lockTaken);
                    if (!_Initialized)
                    {
                        Initialize();
                        _Initialized = true;
                    }
                }
                finally
                {
                    if (lockTaken)
                        Monitor.Exit(_Locker);
                }
            }
        }

        private Dictionary<TKey, TValue> LoadedTable()
        {
            lock (_Locker)
            {
                CheckInitialize();
                return _Table;
            }
        }

        /// <summary>
        /// Gets the values.
        /// </summary>
        /// <value>The values.</value>
        public IEnumerable<TValue> Values
        {
            get
            {
                CheckInitialize();
                return LoadedTable().Values;
            }
        }
        /// <summary>
        /// Gets the keys.
        /// </summary>
        /// <value>The keys.</value>
        public IEnumerable<TKey> Keys
        {
            get
            {
                CheckInitialize();
                return LoadedTable().Keys;
            }
        }

        /// <summary>
        /// Gets 1 to many dictionary.
        /// </summary>
        /// <typeparam name="TProperty">The type of the property.</typeparam>
        /// <param name="delGetPropertyValue">The delegate to get the property.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns></returns>
        public OneToManyDictionary<TProperty, TValue> GetOneToMany<TProperty>(GetPropertyValue<TValue, TProperty> delGetPropertyValue, string propertyName)
        {
            CheckInitialize();
            OneToManyDictionary<TProperty, TValue> dic = null;
            // The cache key joins the value type's full name and the property name but not the
            // delegate, so a later call with the same name returns the grouping built by the first
            // delegate.
            propertyName = typeof(TValue).FullName + propertyName;
            lock (_Locker)
            {
                if (_OneToManyDics.ContainsKey(propertyName))
                    dic = _OneToManyDics[propertyName] as OneToManyDictionary<TProperty, TValue>;
                if (dic == null)
                {
                    dic = new OneToManyDictionary<TProperty, TValue>();
                    // Every loaded value is filed under the property value the delegate returns; for
                    // example, three records whose property is "A" end up in one list of three.
                    foreach (var item in this.Values)
                    {
                        TProperty key = delGetPropertyValue(item);
                        dic.Add(key, item);
                    }
                    _OneToManyDics[propertyName] = dic;
                }
            }
            return dic;
        }
    }

    /// <summary>
    /// Represents the method that handles the InitializationComplete event of an OnDemandDictionary&lt;TKey, TValue&gt;
    /// </summary>
    public delegate void InitializationCompleteEventHandler();
    /// <summary>
    /// The selector GetOneToMany uses to read the grouping value from a record.
    /// </summary>
    public delegate TPropType GetPropertyValue<TSource, TPropType>(TSource source);
}
