/*
 * Extends the ordered dictionary with bulk add and remove, a CollectionChanged notification,
 * switches for duplicate and missing keys, and conversion to a VB6 collection wrapper.
 */
using System.Collections;
using System.Collections.Generic;
using SpelUtilities.Collections;

namespace SpelUtilities.Collections.Generic
{
    internal interface IAdvancedOrderedDictionary<TKey,TValue>:IOrderedDictionary<TKey,TValue>
    {
        /// <summary>
        /// AddCollection and RemoveCollection take the concrete AdvancedOrderedDictionary rather
        /// than this interface.
        /// </summary>
        void AddCollection(AdvancedOrderedDictionary<TKey, TValue> colAdd);

        void AddRange(IEnumerable<TValue> Values);

        void AddRange(IEnumerable<TValue> Values, IEnumerable<TKey> Keys);

        event CollectionChangedEventHandler<TValue> CollectionChanged;

        DuplicateKeyBehaviour DuplicateKeyBehaviour { get; set; }

        KeyNotFoundBehaviour KeyNotFoundBehaviour { get; set; }

        string LastKeyCreated { get; }

        void RemoveCollection(AdvancedOrderedDictionary<TKey, TValue> colRemove);

        VB6CollectionWrapper<TValue> ToVB6Collection(VB6CollectionWrapper<TValue> vb6Collection);

        VB6CollectionWrapper<TValue> ToVB6Collection(); 
    }
}
