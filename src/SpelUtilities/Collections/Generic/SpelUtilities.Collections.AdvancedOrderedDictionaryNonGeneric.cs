/*
 * Fixes the key type of the advanced ordered dictionary to string and supplies its key generator:
 * a counter that only ever grows, appended to a configurable prefix. The constructors pass
 * straight through to the base class, so locking, events and duplicate handling are unchanged.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;

namespace SpelUtilities.Collections.Generic
{
    /// <summary>Represents a typed specific and ordered dictionary collection which supports events. Keys are strings.</summary>
    public class Collection<tValue> : AdvancedOrderedDictionary<string, tValue>
    {
        /// <summary>
        /// Number used by the last generated key; it starts at 0, so the first generated key ends
        /// in 1, and neither Clear nor Remove resets it.
        /// </summary>
        int m_iLastKeyPostfix = 0;
        /// <summary>
        /// Prefix text for generated keys; changing it affects only keys generated afterwards.
        /// </summary>
        string m_sAutoKeyPrefix = "key";

        /// <summary>
        /// gets or sets the key prefix used when no key is explicit passed to the collection.
        /// </summary>
        public string AutoKeyPrefix
        {
            get { return m_sAutoKeyPrefix; }
            set { m_sAutoKeyPrefix = value; }
        }

        /// <summary>
        /// Initializes a new instance of the AdvancedOrderedDictionary class that is
        /// empty, has the specified initial capacity, and uses the default equality comparer for the key type.
        /// </summary>
        /// <param name="capacity">The number of elements that the AdvancedOrderedDictionary can initially store.</param>
        public Collection(int capacity) : base(capacity) { }

        /// <summary>
        /// Initializes a new instance of the AdvancedOrderedDictionary class that is empty,
        /// has the default initial capacity, and uses the specified IEqualityComparer.
        /// </summary>
        /// <param name="comparer">The IEqualityComparer implementation to use when comparing keys, 
        /// or a null reference to use the default EqualityComparer for the type of the key.</param>
        public Collection(IEqualityComparer<string> comparer) : base(comparer) { }

        /// <summary>
        /// Initializes a new instance of the AdvancedOrderedDictionary class that is empty, has the specified initial capacity,
        /// and uses the specified IEqualityComparer.
        /// </summary>
        /// <param name="capacity">The number of elements that the AdvancedOrderedDictionary can initially store.</param>
        /// <param name="comparer">The IEqualityComparer implementation to use when comparing keys,
        /// or a null reference to use the default EqualityComparer for the type of the key.</param>
        public Collection(int capacity, IEqualityComparer<string> comparer) : base(capacity, comparer) { }

        /// <summary>
        ///  Initializes a new instance of the AdvancedOrderedDictionary class that contains 
        ///  elements copied from the specified IDictionary and uses the default equality comparer 
        ///  for the key type.
        /// </summary>
        /// <param name="dictionary">The IDictionary whose elements are copied to the new AdvancedOrderedDictionary.</param>
        public Collection(IDictionary<string, tValue> dictionary) : base(dictionary) { }

        /// <summary>
        /// Initializes a new instance of the AdvancedOrderedDictionary class that contains elements 
        /// copied from the specified IDictionary and uses the specified IEqualityComparer.
        /// </summary>
        /// <param name="dictionary">The IDictionary whose elements are copied to the new AdvancedOrderedDictionary.</param>
        /// <param name="comparer">The IEqualityComparer implementation to use when comparing keys, 
        /// or a null reference to use the default EqualityComparer for the type of the key.</param>
        public Collection(IDictionary<string, tValue> dictionary, IEqualityComparer<string> comparer) :
            base(dictionary, comparer) { }

        /// <summary>
        /// Initializes a new instance of the AdvancedOrderedDicrionary class that is
        /// empty,  uses the default equality comparer for the key type, and has the default initial capacity.
        /// </summary>
        public Collection() : base() { }



        /// <summary>
        /// Generates a new unique key when no key is passed to collection when adding.
        /// </summary>
        /// <param name="Value">The new value to be added to the collection.</param>
        /// <returns>The key beeing generated as a string.</returns>
        protected override string GenerateKey(tValue Value)
        {
            // Increments before formatting, so with the default prefix successive calls give
            // "key1", "key2", "key3"; after setting AutoKeyPrefix to "item", the next one is
            // "item4". The counter moves even when the following Add rejects or ignores the key.
            // Existing keys are not consulted, so an explicitly added "key2" collides with the
            // second generated key and DuplicateKeyBehaviour decides the outcome. GenerateKey runs
            // before Add takes the lock.
            m_iLastKeyPostfix++;
            return m_sAutoKeyPrefix + m_iLastKeyPostfix.ToString();
        }
    }

}
