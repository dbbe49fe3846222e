/*
 * Exposes the entries of one underlying enumerated-attribute set as a lazily built, keyed
 * collection. On first access every entry is wrapped by the subclass factory and stored under its
 * Index as text. Enumeration, the indexer and Count all share that one cached collection, while
 * text-to-index lookups go straight to the underlying set.
 */
using Valnovex.BELTEVIK;
using Valnovex.BELTEVIK.Shared.Collections;
using System.Collections;

namespace Valnovex.API
{
    public abstract class LMAEnumeratedAttributesBase : IEnumerable
    {
        private VBACollection<LMAEnumeratedAttributeBase> m_MCol;
        private ISPEnumeratedAttributes m_MobjISPEnumeratedAttributes;       
        
        protected abstract LMAEnumeratedAttributeBase createConcreteEnumAtt(ISPEnumeratedAttribute ispAttribute);

        internal LMAEnumeratedAttributesBase(ISPEnumeratedAttributes enumeratedAttributes)
        {
            m_MobjISPEnumeratedAttributes = enumeratedAttributes;
        }

        private VBACollection<LMAEnumeratedAttributeBase> ActiveCollection()
        {
            LMAEnumeratedAttributeBase lMAEnumAtt = null;

            if (m_MCol == null)
            {
                m_MCol = new VBACollection<LMAEnumeratedAttributeBase>();

                foreach (ISPEnumeratedAttribute enumAtt in m_MobjISPEnumeratedAttributes)
                {
                    lMAEnumAtt = createConcreteEnumAtt(enumAtt);
                    m_MCol.Add(lMAEnumAtt.Index.ToString(), lMAEnumAtt);
                }
            }

            return m_MCol;
        }

        public IEnumerator GetEnumerator()
        {
            return ActiveCollection().GetEnumerator();
        }

        /// <summary>
        /// The argument is an entry's Index value, not a position: 7 is looked up under the key
        /// "7".
        /// </summary>
        public LMAEnumeratedAttributeBase this[int indexKey]
        {
            get { return ActiveCollection()[indexKey.ToString()]; }
        }

        public int Count
        {
            get
            {
                return ActiveCollection().Count();
            }
        }

        /// <summary>
        /// Skips the cached wrappers and asks the underlying set directly.
        /// </summary>
        public int GetItemIndex(string enumText)
        {
            return m_MobjISPEnumeratedAttributes.GetItemIndex(ref enumText);
        }
    }
}
