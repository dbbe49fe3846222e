/*
 * Combines key lookup with position order: values enumerate in order and can be reached by index
 * or by key.
 */
using System.Collections;
using System.Collections.Specialized;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace SpelUtilities.Collections.Generic
{
    public interface IOrderedDictionary<TKey, TValue> : IEnumerable<TValue>
    {
        System.Collections.ObjectModel.ReadOnlyCollection<TValue> OrderedValues { get; } 
        System.Collections.ObjectModel.ReadOnlyCollection<TKey> OrderedKeys{ get;}
        void Remove(int index);
        void Remove(TValue value);
        bool Remove(TKey key);
        void Insert(int index, TKey key, TValue value);
        /// <summary>
        /// With TKey = int, d[2] binds to this positional indexer, because C# prefers the
        /// non-generic signature; the same holds for Remove and TryGetValue.
        /// </summary>
        TValue this[int index] { get; }
        TValue this[TKey key] { get; }
        bool ContainsKey(TKey key);
        bool ContainsValue(TValue value);
        bool TryGetValue(TKey key, out TValue value);
        bool TryGetValue(int index, out TValue objGet);
        int Count { get; }
        void Clear();
        IEqualityComparer<TKey> Comparer { get; }
    }
}
