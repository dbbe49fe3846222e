/*
 * Groups values under a repeated key by keeping one List per key in _Dic. Add creates the list the
 * first time a key is used and appends to it afterwards, so values keep their insertion order.
 * Count counts distinct keys, not values.
 */
using System.Collections.Generic;

namespace Pelrenor.Items.MainItem
{
    /// <summary>
    /// A dictionary where the key can be repeated.
    /// The values of each key are stored in a List of TValue.
    /// </summary>
    public class OneToManyDictionary<TKey, TValue>
    {
        private Dictionary<TKey, List<TValue>> _Dic = new Dictionary<TKey, List<TValue>>();

        /// <summary>
        /// Adds the specified key.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="value">The value.</param>
        public void Add(TKey key, TValue value)
        {
            List<TValue> values = null; 
            // Adding (k, a) and then (k, b) leaves a single entry, k -> [a, b].
            if (!this._Dic.TryGetValue(key, out values))
            {
                values = new List<TValue>();
                this._Dic.Add(key, values);
            }
            values.Add(value);
        }

        /// <summary>
        /// Gets the values associated with the specified key
        /// </summary>
        /// <value></value>
        public List<TValue> this[TKey key]
        {
            get
            {
                List<TValue> values = null;
                // A missing key yields null rather than an empty list, and the list returned is
                // the stored one, so changing it changes the dictionary.
                this._Dic.TryGetValue(key, out values);
                return values;
            }
        }

        /// <summary>
        /// Returns the first object in the list associated with the key
        /// if the key doen't exist, returns the default value for the type TValue:
        /// null for reference type
        /// 0, for int, for example
        /// false, for bool, for example
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public TValue FirstOrDefault(TKey key)
        {
            TValue value = default(TValue);
            var list = this[key];
            // A list made by Add holds at least one value, but a caller can empty it through the
            // indexer; this test covers both that case and a missing key.
            if (list != null && list.Count > 0)
            {
                value = list[0];
            }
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
                return this._Dic.Count;
            }
        }
        /// <summary>
        /// Removes all keys and values
        /// </summary>
        public void Clear()
        {
            this._Dic.Clear();
        }
        /// <summary>
        /// Remove a key and its values
        /// </summary>
        /// <param name="key"></param>
        public void Remove(TKey key)
        {
            // Removes all values of the key at once; a missing key is ignored.
            this._Dic.Remove(key);
        }
        public bool ContainsKey(TKey key)
        {
            return this._Dic.ContainsKey(key);
        }
    }
}
