/*
 * Extends Dictionary with add, remove and replace helpers. Each helper checks for the key and
 * changes the dictionary under one lock, so the check and the change happen together. AddItem and
 * AddItems keep the first value stored for a key, while ReplaceItem overwrites it. The class is
 * serializable and keeps the base serialization constructor so that derived dictionaries can be
 * deserialized.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Runtime.Serialization;

namespace Valnovex.Spel.RDESync.Utils
{
    /// <summary>
    /// Helper for thread safe dictionaries
    /// </summary>
    /// <typeparam name="Tkey"></typeparam>
    /// <typeparam name="TValue"></typeparam>
    [Serializable]
    public class CommonDictionary<Tkey, TValue> : Dictionary<Tkey, TValue>
    {
        protected CommonDictionary(SerializationInfo info, StreamingContext context)
            : base(info, context) { }

        public CommonDictionary() { }

        /// <summary>
        /// Thread-safe add item
        /// </summary>
        /// <param name="key"></param>
        /// <param name="data"></param>
        public void AddItem(Tkey key, TValue data)
        {
            // A duplicate key is ignored without error, so the value already stored is kept.
            lock (syncRoot)
                if (!ContainsKey(key))
                    Add(key, data);
        }

        /// <summary>
        /// Thread-safe remove item
        /// </summary>
        /// <param name="key"></param>
        public void RemoveItem(Tkey key)
        {
            lock (syncRoot)
                if (ContainsKey(key))
                    Remove(key);
        }

        public void ReplaceItem(Tkey key, TValue data)
        {
            lock (syncRoot)
            {
                if (ContainsKey(key))
                    Remove(key);
                Add(key, data);
            }
        }

        /// <summary>
        /// Thread-safe add of several items; keys already present are skipped.
        /// </summary>
        /// <param name="collectionData"></param>
        public void AddItems(IEnumerable<KeyValuePair<Tkey, TValue>> collectionData)
        {
            foreach (var data in collectionData)
            {
                // Each pair takes the lock on its own, so other threads can change the dictionary
                // between items.
                AddItem(data.Key, data.Value);
            }
        }

        /// <summary>
        /// The field is static, so every instance with the same type arguments shares this one
        /// lock, including subclasses built on those arguments.
        /// </summary>
        private static object syncRoot = new Object();
    }
}
