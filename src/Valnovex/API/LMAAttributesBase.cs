/*
 * Caches the attributes of one item in a case-insensitive dictionary keyed by name. The string
 * indexer fills the cache one name at a time. Enumeration and Count first load every attribute the
 * item currently holds, through the subclass factory. Both paths share the cache, so an attribute
 * already fetched by name is not wrapped again later.
 */
using Valnovex.BELTEVIK;

using System;
using System.Collections;
using System.Collections.Generic;

namespace Valnovex.API
{
    public abstract class LMAAttributesBase : ILMAAttributes
    {
        private bool m_ReadOnly;
        /// <summary>
        /// True after a full load. The indexer clears it when it turns on attribute expansion, so
        /// the next full load picks up the added attributes.
        /// </summary>
        private bool m_AttributesFilled;
        private ISPItem m_ISPItem;
        private Dictionary<string, ILMAAttribute> m_ILMAAttributes;

        protected abstract ILMAAttribute getConcreteAtt(ISPAttribute attr, ISPItem m_ISPItem);

        public LMAAttributesBase(ISPItem ispItem)
            : this(ispItem, false)
        {
        }

        public LMAAttributesBase(ISPItem ispItem, bool readOnly)
        {
            m_ReadOnly = readOnly;
            m_ISPItem = ispItem;

            if (m_ILMAAttributes == null)
            {
                m_ILMAAttributes = new Dictionary<string, ILMAAttribute>(StringComparer.OrdinalIgnoreCase);
            }
        }

        public IEnumerator GetEnumerator()
        {
            FillAllAttributes();
            return m_ILMAAttributes.Values.GetEnumerator();
        }

        public ILMAAttribute this[int attId]
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Each stage below is tried only while no wrapper has been found; an exception while
        /// wrapping yields null instead of propagating.
        /// </summary>
        public ILMAAttribute this[string attName]
        {
            get
            {
                ILMAAttribute attr = null;

                if (m_ILMAAttributes.ContainsKey(attName))
                {
                    attr = m_ILMAAttributes[attName];
                }
                else if (null != m_ISPItem.Attributes[attName])
                {
                    try
                    {
                        m_ILMAAttributes.Add(attName, getConcreteAtt(m_ISPItem.Attributes[attName], m_ISPItem));
                        attr = m_ILMAAttributes[attName];
                    }
                    catch
                    {
                        attr = null;
                    }
                }


                // Covers names that the item type knows but that are stored under a different
                // attribute name: attName is replaced with the attribution's name, and the
                // expansion step below also uses that replaced name.
                if ((null == attr) && (null != m_ISPItem.ItemType.Attributions[attName]))
                {
                    attName = m_ISPItem.ItemType.Attributions[attName].Name.ToString();

                    try
                    {
                        if (m_ILMAAttributes.ContainsKey(attName))
                        {
                            attr = m_ILMAAttributes[attName];
                        }
                        else if (null != m_ISPItem.Attributes[attName])
                        {
                            m_ILMAAttributes.Add(attName, getConcreteAtt(m_ISPItem.Attributes[attName], m_ISPItem));
                            attr = m_ILMAAttributes[attName];
                        }
                    }
                    catch
                    {
                        attr = null;
                    }
                }

                // Expansion is turned on only once for the item and is left on; this retry is
                // taken only when it was off.
                if ((null == attr) && !m_ISPItem.ExpandAttributes)
                {
                    m_ISPItem.ExpandAttributes = true;
                    m_AttributesFilled = false;

                    try
                    {
                        if (null != m_ISPItem.Attributes[attName])
                        {
                            m_ILMAAttributes.Add(attName, getConcreteAtt(m_ISPItem.Attributes[attName], m_ISPItem));
                            attr = m_ILMAAttributes[attName];
                        }
                    }
                    catch
                    {
                        attr = null;
                    }
                }

                return attr;
            }
        }

        public void Add(ILMAAttribute newObject)
        {
            // Keyed by the attribute's Name; a name already present, in any letter case, makes the
            // dictionary throw.
            m_ILMAAttributes.Add(newObject.Name, newObject);
        }

        public int Count
        {
            get
            {
                FillAllAttributes();
                return m_ILMAAttributes.Count;
            }
        }

        public void Remove(string key)
        {
            m_ILMAAttributes.Remove(key);
        }

        /// <summary>
        /// Names already cached are skipped, so wrappers made earlier by the indexer or by Add stay
        /// as they are.
        /// </summary>
        private void FillAllAttributes()
        {
            if (!m_AttributesFilled)
            {
                foreach (ISPAttribute attr in m_ISPItem.Attributes)
                {
                    if (!m_ILMAAttributes.ContainsKey(attr.AttName))
                    {
                        m_ILMAAttributes.Add(attr.AttName, getConcreteAtt(attr, m_ISPItem));
                    }
                }

                m_AttributesFilled = true;
            }
        }
    }
}
