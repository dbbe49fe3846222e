/*
 * Wraps one attribute of a plant item so that reads come from the base wrapper, while writes go
 * through the data source's business-rule property change instead of being set directly. Each
 * instance records itself in a static list of weak references. GetLMAAttributeItemRef searches
 * that list to return an existing wrapper for the same attribute and item objects before it
 * builds a new one.
 */
using Valnovex.BELTEVIK;
using Valnovex.Spel.SpelItems;
using System;
using System.Collections.Generic;

namespace Valnovex.API.SPEL
{
    public sealed class LMAAttribute : LMAAttributeBase
    {
        /// <summary>
        /// private member - ref to the owning item
        /// </summary>
        private LMAItem m_lmaItem;
        /// <summary>
        /// Registry of every constructed instance, held weakly so the list itself does not keep
        /// wrappers alive.
        /// </summary>
        private static List<WeakReference> m_refInstancesOfThisClass = new List<WeakReference>();
        private readonly ISPItem m_ispItem;

        internal LMAAttribute(ISPAttribute p_ISPAtt, ISPItem ispItem)
            : this(p_ISPAtt, ispItem, false)
        {
        }

        internal LMAAttribute(ISPAttribute p_ISPAtt, ISPItem ispItem, bool p_ReadOnly)
            : base(p_ISPAtt, ispItem, p_ReadOnly)
        {
            m_ispItem = ispItem;
            // Registration happens in the three-argument constructor, so instances made through
            // either constructor can be found by GetLMAAttributeItemRef.
            m_refInstancesOfThisClass.Add(new WeakReference(this));
        }

        internal ISPItem ISPItemProp
        {
            get { return m_ispItem; }
        }

        /// <summary>
        /// Gets\Sets attribute value
        /// </summary>
        public override object Value
        {
            get
            {
                return base.Value;
            }
            set
            {
                // The owning item wrapper is looked up on every set, reusing a tracked LMAItem for
                // m_ispItem or creating one. PropertyChange then runs through the static
                // SPELLMADataSource, so an LMADataSource must have been constructed first.
                m_lmaItem = LMAItem.GetLMAItemRef(m_ispItem);
                LMADataSource.SPELLMADataSource.PropertyChange(m_lmaItem, this.Name, value);
            }
        }

        internal static LMAAttribute GetLMAAttributeItemRef(ISPAttribute attribute, ISPItem objItem)
        {
            // Matching compares both the attribute and the item object, by reference; a new wrapper
            // is built when nothing matches.
            foreach (LMAAttribute item in Valnovex.Spel.SpelItems.Factory.GetInstances<LMAAttribute>(m_refInstancesOfThisClass))
            {
                if (object.ReferenceEquals(item.ISPItemProp, objItem) && object.ReferenceEquals(item.Attribute, attribute))
                {
                    return item;
                }
            }
            return new LMAAttribute(attribute, objItem);
        }
    }
}
