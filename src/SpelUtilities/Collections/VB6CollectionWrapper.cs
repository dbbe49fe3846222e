/*
 * Wraps a VBA.Collection COM object behind typed indexers, Add and Remove overloads, key probing
 * and enumeration. It also records in a .NET list every key it is given through Add. The VBA
 * collection stays the single store of items, and the key list reflects only keys added through
 * this wrapper, so a wrapper around an existing collection starts with an empty Keys list.
 * Positions follow VBA rules and start at 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VBA;
using interopvb6 = InteropigrVB6Helper;
using SpelUtilities.Collections.Generic;
using System.Runtime.InteropServices;
using System.Collections;
using System.Reflection;

namespace SpelUtilities.Collections
{
    public class VB6CollectionWrapper<tValue> : IEnumerable
    {
        VBA.Collection m_colWrappedCollection;
        public VBA.Collection WrappedCollection { get { return m_colWrappedCollection; } }


        List<string> m_arrKeys = new List<string>();
        public List<string> Keys { get { return m_arrKeys; } }

        public VB6CollectionWrapper(VBA.Collection colWrappedCollection)
        {
            m_colWrappedCollection = colWrappedCollection;
        }

        public VB6CollectionWrapper() { InitVB6Collection(); }

        /// <summary>Gets a new instance of VB6CollectionWrapper encapsulating 
        /// a VB6 collection object, adding each item in the provided 
        /// strongly typed version of SpelUtilities.Collections.Generic 
        /// collection with its key.
        /// </summary>
        /// <param name="colCollection">the collection whose items are added</param>
        public VB6CollectionWrapper(Generic.Collection<tValue> colCollection)
        {
            InitVB6Collection();
            foreach (string strKey in colCollection.OrderedKeys)
            {
                this.Add(colCollection[strKey], strKey);
            }
        }

        /// <summary>
        /// Initializes a new VB6 collection object.
        /// </summary>
        private void InitVB6Collection()
        {
            // The helper COM object is needed only to obtain the collection; it is released at
            // once with FinalReleaseComObject while the returned collection is kept.
            interopvb6.HelperClass cHelper = new interopvb6.HelperClass();
            m_colWrappedCollection = cHelper.GetEmptyCollection();
            if (!object.ReferenceEquals(cHelper, null))
            {
                Marshal.FinalReleaseComObject(cHelper); cHelper = null;
            }
        }

        public tValue this[string sKey]
        {
            get
            {
                object objKey = sKey;
                // A key with no matching item makes the VBA Item call raise a COM error, which
                // surfaces as COMException. The result is cast to tValue and throws
                // InvalidCastException if the stored item has another type.
                return (tValue)m_colWrappedCollection.Item(ref objKey);
            }
        }

        public tValue this[int iIndex]
        {
            get
            {
                object objIndex = iIndex;
                // iIndex is 1-based as in VBA, so the first item is at 1.
                return (tValue)m_colWrappedCollection.Item(ref objIndex);
            }
        }

        public int Count { get { return m_colWrappedCollection.Count(); } }

        public void Add(tValue Value)
        {
            Add(Value, null);
        }

        public void Add(tValue Value, string sKey)
        {
            Add(Value, sKey, null, null);
        }

        public void Add(tValue Value, string sKey, object oBefore, object oAfter)
        {
            object objValue = Value;
            object objKey = sKey;

            // Null position arguments and a null key become Type.Missing, which COM interop passes
            // as an omitted optional argument, so the VBA collection appends an item with no key.
            if (object.ReferenceEquals(oBefore, null)) oBefore = Type.Missing;
            if (object.ReferenceEquals(oAfter, null)) oAfter = Type.Missing;

            if (object.ReferenceEquals(objKey, null))
            {
                objKey = Type.Missing;
            }

            m_colWrappedCollection.Add(ref objValue, ref objKey, ref oBefore, ref oAfter);

            // Only keyed items are recorded; unkeyed ones can be reached by position alone.
            if (!object.ReferenceEquals(sKey, null))
                m_arrKeys.Add(sKey);
        }

        public void Remove(string sKey)
        {
            object objKey = sKey;
            // Checking first turns a missing key into an ArgumentException instead of a COM error.
            if (!IsKeyExist(sKey))
                throw new ArgumentException("Key not found");

            m_colWrappedCollection.Remove(ref objKey);
            m_arrKeys.Remove(sKey);

        }

        public void Remove(int iIndex)
        {
            object objIndex = iIndex;
            m_colWrappedCollection.Remove(ref objIndex);

        }

        public bool IsKeyExist(string sKey)
        {
            object objKey = sKey;

            try
            {
                // Existence is tested by attempting the lookup; any COMException, whatever its
                // cause, is read as a missing key.
                m_colWrappedCollection.Item(ref objKey);
                return true;
            }
            catch (COMException)
            {
                return false;
            }
        }

        public void Clear()
        {
            m_arrKeys.Clear();

            // Always removes position 1, the first item in VBA numbering, until the collection is
            // empty.
            while (Count > 0)
                Remove(1);
        }


        public virtual List<tValue> ToList()
        {
            List<tValue> returnList = new List<tValue>();
            // The foreach casts each item from the VBA enumerator to tValue.
            foreach (tValue item in this)
            {
                returnList.Add(item);
            }

            return returnList;
        }

        #region IEnumerable Members

        public System.Collections.IEnumerator GetEnumerator()
        {
            return m_colWrappedCollection.GetEnumerator();
        }

        #endregion
    }


    /// <summary>
    /// Object-typed variant for use with the non-generic Collection.
    /// </summary>
    public class VB6CollectionWrapper : VB6CollectionWrapper<object>
    {
        public VB6CollectionWrapper(VBA.Collection colWrappedCollection)
            : base(colWrappedCollection)
        { }

        public VB6CollectionWrapper(Collection colCollection)
            : base(colCollection)
        { }

        public VB6CollectionWrapper()
            : base()
        { }
    }
}
