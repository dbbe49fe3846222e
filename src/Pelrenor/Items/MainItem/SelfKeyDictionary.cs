/*
 * A Dictionary whose entries are added by value only. The subclass's GetKey derives each key from
 * the value. The Add overload that takes a key and a value is hidden behind an Obsolete attribute
 * with error set to true, so calling it through this type fails to compile. Writes through the
 * indexer, or through a reference typed as Dictionary, still reach the base members.
 */
using System;
using System.Collections.Generic;

namespace Pelrenor.Items.MainItem
{
    /// <summary>
    /// Represents a Dictionary of TValue
    /// where its key must be obtained from its object itself
    /// </summary>
    /// <typeparam name="TKey">The Key's type</typeparam>
    /// <typeparam name="TValue">The value's type</typeparam>
    public abstract class SelfKeyDictionary<TKey, TValue> : Dictionary<TKey, TValue>
    {
        /// <summary>
        /// When implements in a sub class, gets the key from the object
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public abstract TKey GetKey(TValue value);

        #region The "key" must be obtained from the "value"
        /// <summary>
        /// Adds a value to the dictionary, where the key will be obtained from its object itself,
        /// therefore you are informing only the object
        /// </summary>
        /// <param name="value"></param>
        [Obsolete("You are not allowed to send the key",true)]
        public new void Add(TKey key, TValue value)
        {
            //The ":" inside an argument makes the call unintelligible
            //it is less confusing not to have this method at all
            //therefore I obsoleted it
        }

        /// <summary>
        /// Adds a value to the dictionary, where the key will be obtained from its object itself,
        /// therefore you are informing only the object
        /// </summary>
        /// <param name="value"></param>
        public void Add(TValue value)
        {
            // base.Add throws if the derived key is already present, so two values that yield the
            // same key cannot both be added.
            TKey key = GetKey(value);
            base.Add(key, value);
        }
        #endregion
    }
}
