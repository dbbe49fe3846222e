/*
 * Wraps a criterion collection from the data factory and hands out LMACriterionBase wrappers over
 * its members. Alongside the underlying collection it keeps its own dictionary of wrappers, filled
 * only by AddNew, Add and the TheISPCriterions setter. Enumeration walks that dictionary rather
 * than the underlying collection, while the indexers, Count and Remove go to the underlying
 * collection.
 */
using Valnovex.BELTEVIK;
using WelleLia;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Valnovex.API
{
    public class LMACriterionsBase : ISPCriterions, ILMACriterions
    {
        private ISPCriterions m_ISPCriterions;

        private Dictionary<string, ILMACriterion> m_LMACriterions;

        public LMACriterionsBase()
        {
            var factory = (ISPFactory)new SPFactoryClass();
            m_ISPCriterions = factory.CreateSPCriterions;

            // The factory is disposed once the collection is obtained; the collection itself stays
            // in use.
            factory.Dispose();
        }

        #region ILMACriterions - Members

        /// <summary>
        /// Every read builds a new wrapper, so two reads of the same key give different wrapper
        /// objects over the same underlying criterion.
        /// </summary>
        public ILMACriterion this[string vntIndexKey]
        {
            get
            {
                return new LMACriterionBase { TheISPCriterion = m_ISPCriterions[vntIndexKey] };
            }
        }

        public ILMACriterion this[int vntIndexKey]
        {
            get
            {
                return new LMACriterionBase { TheISPCriterion = m_ISPCriterions[vntIndexKey] };
            }
        }

        public int Count
        {
            get
            {
                return m_ISPCriterions.Count;
            }
        }

        public void Remove(ref object Key)
        {
            var removed = m_ISPCriterions[Key];
            m_ISPCriterions.Remove(Key);
            RemoveWrappers(removed);
        }

        public void Remove(string Key)
        {
            var removed = m_ISPCriterions[Key];
            m_ISPCriterions.Remove(Key);
            RemoveWrappers(removed);
        }

        private void RemoveWrappers(ISPCriterion ispCriterion)
        {
            if (m_LMACriterions == null || ispCriterion == null)
            {
                return;
            }

            var keys = new List<string>();
            foreach (var pair in m_LMACriterions)
            {
                if (ReferenceEquals(((LMACriterionBase)pair.Value).TheISPCriterion, ispCriterion))
                {
                    keys.Add(pair.Key);
                }
            }

            foreach (var key in keys)
            {
                m_LMACriterions.Remove(key);
            }
        }
        #endregion ILMACriterions - Members

        #region ILMACriterions IEnumerable.GetEnumerator()
        public IEnumerator GetEnumerator()
        {
            // With no wrappers recorded yet, an empty dictionary is created, so enumerating a
            // fresh collection yields nothing.
            if (m_LMACriterions == null)
            {
                m_LMACriterions = new Dictionary<string, ILMACriterion>();
            }

            return m_LMACriterions.Values.GetEnumerator();
        }
        #endregion ILMACriterions IEnumerable.GetEnumerator()

        #region ILMACriterions - Methods
        /// <summary>
        /// The underlying collection adds the criterion first, and the wrapper is then stored under
        /// the key's text. A key whose text is already recorded therefore makes the dictionary
        /// throw after the underlying add has happened. A null result from the underlying AddNew
        /// returns null and records nothing.
        /// </summary>
        public ILMACriterion AddNew(ref object vntIndexKey)
        {
            ILMACriterion result = null;
            ISPCriterion ispCriterion = m_ISPCriterions.AddNew(vntIndexKey);

            if (ispCriterion != null)
            {
                var Criterion = new LMACriterionBase();
                (Criterion as LMACriterionBase).TheISPCriterion = ispCriterion;

                if (m_LMACriterions == null)
                {
                    m_LMACriterions = new Dictionary<string, ILMACriterion>();
                }

                m_LMACriterions.Add(vntIndexKey.ToString(), Criterion);
                result = Criterion;
            }

            return result;
        }

        /// <summary>
        /// The argument must be an LMACriterionBase, otherwise the cast throws. Its criterion is
        /// passed by reference to the underlying Add, and its wrapper is recorded under a new GUID,
        /// so keys never clash.
        /// </summary>
        public void Add(ILMACriterion newObject)
        {
            var obj = ((LMACriterionBase)newObject).TheISPCriterion;
            m_ISPCriterions.Add(ref obj);

            if (m_LMACriterions == null)
            {
                m_LMACriterions = new Dictionary<string, ILMACriterion>();
            }

            m_LMACriterions.Add(Guid.NewGuid().ToString(), newObject);
        }
        #endregion ILMACriterions - Methods


        ISPCriterion ISPCriterions.this[object vntIndexKey]
        {
            get { return m_ISPCriterions[vntIndexKey]; }
        }

        bool ISPCriterions.Add(ref ISPCriterion NewObject)
        {
            return m_ISPCriterions.Add(ref NewObject);
        }

        ISPCriterion ISPCriterions.AddNew(ref object vntIndexKey)
        {
            return m_ISPCriterions.AddNew(ref vntIndexKey);
        }

        void ISPCriterions.Dispose()
        {
            m_ISPCriterions.Dispose();
        }

        /// <summary>
        /// Write-only: swaps in a different underlying collection and starts a new wrapper
        /// dictionary for it.
        /// </summary>
        internal ISPCriterions TheISPCriterions
        {
            set
            {
                ILMACriterion lMACriterion = null;

                if (m_ISPCriterions != null)
                {
                    m_ISPCriterions = null;
                }

                if (m_LMACriterions != null)
                {
                    m_LMACriterions = null;
                }

                m_ISPCriterions = value;
                m_LMACriterions = new Dictionary<string, ILMACriterion>();

                foreach (ISPCriterion ispCriterion in m_ISPCriterions)
                {
                    lMACriterion = new LMACriterionBase();
                    (lMACriterion as LMACriterionBase).TheISPCriterion = ispCriterion;
                    m_LMACriterions.Add(Guid.NewGuid().ToString(), lMACriterion);
                }
            }
        }
    }
}
