/*
 * Wraps an item's COM attribute collection and hands out attribute wrappers, creating each at most
 * once per collection and caching it by attribute name. Both indexers share that cache, so the
 * zero-based position and the name of one attribute return the same wrapper. Count and existence
 * checks read the COM collection live, and enumeration walks positions 0 to Count − 1 through the
 * position indexer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Valnovex.BELTEVIK;
using WelleLia;

namespace Valnovex.Spel.SpelItems
{
    /// <summary>
    /// Represents a collection of ISPELItem attribute (SPELAttribute) 
    /// 
    /// Supports enumeration
    /// Indexers for accessing with either name or index are provided
    /// 
    /// The SPELAttributes property on SPELItem provides the collection of attributes.
    /// </summary>
    /// 
    internal class SPELAttributesCollection : ISPELAttributesCollection
    {
        #region Properties
        /// <summary>
        /// Gets the ISPELItem for current Attributes collection
        /// </summary>
        public ISPELItem Owner { get; private set; }
        /// <summary>
        /// Gets the Wrapped Attributes
        /// </summary>
        public ISPAttributes WrappedAttributes { get; private set; }

        #endregion

        /// <summary>
        /// Chains to the main constructor with no owner, which leaves Owner null and uses a new,
        /// empty COM attribute collection.
        /// </summary>
        private SPELAttributesCollection()
            : this(null)
        {

        }

        // Dictionary for achiveing Performance issue
        private Dictionary<string, ISPELAttribute> _AlreadyWrapped = new Dictionary<string, ISPELAttribute>();
        // Locker to control the access to Dictionary
        private object _WrappAttLocker = new object();

        // internal Constructor
        internal SPELAttributesCollection(ISPELItem objOwnerPlantItem)
        {
            if (!ReferenceEquals(null, objOwnerPlantItem))
            {
                this.Owner = objOwnerPlantItem;
                // The owner's COM attribute collection is read once here and kept for the life of
                // this collection.
                this.WrappedAttributes = (ISPAttributes)objOwnerPlantItem.wrappedISPItem.Attributes;
            }
            else
            {
                this.WrappedAttributes = new SPAttributesClass();
            }
        }
        /// <summary>
        /// Gets the count of Attributes in the current Collection
        /// </summary>
        public int Count
        {
            // Read live from the COM collection each time, not from the wrapper cache.
            get { return this.WrappedAttributes.Count; }
        }
        /// <summary>
        /// Provides an indexed access to an attribute by 0 based index)
        /// </summary>
        /// <returns>value of the attribute</returns>
        public ISPELAttribute this[int Index]
        {
            get
            {
                // The COM collection is one-based and takes a boxed index, so position 0 is
                // requested as 1.
                object oIndex = Index + 1;
                ISPAttribute wrappedAtt = this.WrappedAttributes[oIndex];
                string attName = wrappedAtt.AttName;
                ISPELAttribute spAtt = null;

                lock (this._WrappAttLocker)
                if (!this._AlreadyWrapped.TryGetValue(attName, out spAtt))
                {
                    lock (this._WrappAttLocker)
                    {
                        // The second lookup inside the lock stops two threads from both adding the
                        // same name, which would make Dictionary.Add throw ArgumentException.
                        if (!this._AlreadyWrapped.TryGetValue(attName, out spAtt))
                        {
                            spAtt = Factory.CreateSpelAttribute(wrappedAtt);
                            // Keyed by name, so a later this[name] for the same attribute returns
                            // this same wrapper.
                            this._AlreadyWrapped.Add(wrappedAtt.AttName, spAtt);
                        }
                    }
                }

                return spAtt;
            }
        }
        /// <summary>
        /// Provides an indexed access to an attribute by attName
        /// </summary>
        /// <returns>value of the attribute</returns>
        public ISPELAttribute this[string attName]
        {
            get
            {
                ISPELAttribute spAtt = null;
                // Does not check that the name exists; call TryGet or IsAttributeExist first when
                // the attribute may be absent.
                if (!this._AlreadyWrapped.TryGetValue(attName, out spAtt))
                {
                    lock (this._WrappAttLocker)
                    {
                        if (!this._AlreadyWrapped.TryGetValue(attName, out spAtt))
                        {
                            // The COM indexer takes an object, which here is the name as a string.
                            object oAttName = attName;

                            spAtt = Factory.CreateSpelAttribute(this.WrappedAttributes[oAttName]);
                            this._AlreadyWrapped.Add(attName, spAtt);
                        }
                    }
                }

                return spAtt;
            }
        }
        /// <summary>
        /// Checks whether specific Attribute exists
        /// </summary>
        /// <param name="sAttName"></param>
        /// <returns></returns>
        public bool IsAttributeExist(string sAttName)
        {
            object oAttName = sAttName;
            // An attribute exists when the COM indexer returns a non-null attribute for that name.
            return !ReferenceEquals(this.WrappedAttributes[oAttName], null);
        }
        /// <summary>
        /// Tries to get the attribute instance with the specified name 
        /// </summary>
        /// <param name="attributeName">name of the attribute</param>
        /// <param name="attribute">ISPELAttribute to receive</param>
        /// <returns></returns>
        public bool TryGet(string attributeName, out ISPELAttribute attribute)
        {
            // Checks existence first, so a missing name yields false and a null attribute instead
            // of a wrapper.
            if (this.IsAttributeExist(attributeName))
            {
                attribute = this[attributeName];
                return true;
            }
            else
            {
                attribute = null;
                return false;
            }
        }

        #region IEnumerable Members
        /// <summary>
        /// Gets the Enumerator 
        /// </summary>
        /// <returns></returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return new AttsEnum(this);
        }
        /// <summary>
        /// Gets the Enumerator
        /// </summary>
        /// <returns></returns>
        IEnumerator<ISPELAttribute> IEnumerable<ISPELAttribute>.GetEnumerator()
        {
            return new AttsEnum(this);
        }
        #endregion

        #region Class AtsEnum

        private class AttsEnum : IEnumerator<ISPELAttribute>
        {
            private ISPELAttributesCollection m_objOwner;
            /// <summary>
            /// Starts before the first item, so the first MoveNext moves to position 0.
            /// </summary>
            private int position = -1;

            // Constructor
            public AttsEnum(ISPELAttributesCollection objOwner)
            {
                m_objOwner = objOwner;
            }

            #region IEnumerator Members
            /// <summary>
            /// Gets the current item
            /// </summary>
            public object Current
            {
                get
                {
                    return this.m_objOwner[this.position];
                }
            }
            /// <summary>
            /// Moves the MoveNext
            /// </summary>
            /// <returns></returns>
            public bool MoveNext()
            {
                // Count is read again on every call. Example: with three attributes, MoveNext
                // returns true for positions 0, 1 and 2, then false.
                if (this.position < this.m_objOwner.Count - 1)
                {
                    this.position += 1;
                    return true;
                }
                else
                    return false;
            }
            /// <summary>
            /// Resets the position to the start position, before the first item
            /// </summary>
            public void Reset() { this.position = -1; }
            #endregion

            #region IEnumerator<ISPELAttribute> Members
            ISPELAttribute IEnumerator<ISPELAttribute>.Current
            {
                // The object-typed Current already holds an ISPELAttribute; the as cast only
                // restores its static type.
                get { return this.Current as ISPELAttribute; }
            }
            #endregion

            #region IDisposable Members
            public void Dispose()
            {   // This class contains no managed resources that are needed to be Diposed manually
                // like SPELItems or SPELAttributes 
            }
            #endregion
        }

        #endregion
    }
}
