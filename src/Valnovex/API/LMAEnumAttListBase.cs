/*
 * Represents one code list from the data service and caches, per list name, the wrapped set of its
 * enumerated values. Metadata such as name, dependency and list name is copied at construction.
 * Values are fetched from the data source's data pile the first time a list name is requested and
 * reused afterwards.
 */
using Valnovex.BELTEVIK;
using System.Collections.Generic;

namespace Valnovex.API
{
    public abstract class LMAEnumAttListBase : ILMAEnumAttList
    {
        private ISPEnumAttList m_MobjISPEnumAttList;        
        private LMADataSourceBase m_DS;

        protected IDictionary<string, LMAEnumeratedAttributesBase> m_MCol;

        protected abstract LMAEnumeratedAttributesBase createConcreteEnumAtts(ISPEnumeratedAttributes enumAtts);

        internal LMAEnumAttListBase(LMADataSourceBase DS, ISPEnumAttList enumAttList)
        {
            m_MobjISPEnumAttList = enumAttList;
            m_DS = DS;
            m_MCol = new Dictionary<string, LMAEnumeratedAttributesBase>();

            Name = enumAttList.Name;
            DependID = enumAttList.DependID;
            DependName = enumAttList.DependName;
            ListName = enumAttList.ListName;
            HasChanged = enumAttList.HasChanged;
        }

        /// <summary>
        /// Leaves m_DS unset, so only names already in m_MCol can be served without a data pile.
        /// </summary>
        internal LMAEnumAttListBase()
        {
            m_MCol = new Dictionary<string, LMAEnumeratedAttributesBase>();
        }

        /// <summary>
        /// An empty name selects this list: it is cached under ListName but fetched from the data
        /// pile under Name. Any other name is used for both. A null name throws at Length.
        /// </summary>
        public LMAEnumeratedAttributesBase EnumeratedAttributes(string enumAttrListName)
        {
            LMAEnumeratedAttributesBase lmaEnumAtts = null;
            LMAEnumeratedAttributesBase EnumeratedAttributes = null;
            ISPEnumeratedAttributes ispEnumAtts = null;
            string newEnumAttrListName = "";

            try
            {
                if (0 == enumAttrListName.Length)
                {
                    newEnumAttrListName = this.ListName;
                }
                else
                {
                    newEnumAttrListName = enumAttrListName;
                }

                if (m_MCol.ContainsKey(newEnumAttrListName))
                {
                    EnumeratedAttributes = m_MCol[newEnumAttrListName];
                }

                if (null == EnumeratedAttributes)
                {
                    if (0 == enumAttrListName.Length)
                    {
                        ispEnumAtts = m_DS.DataPile.ISPEnumAttLists[Name].EnumeratedAttributes;
                    }
                    else
                    {
                        ispEnumAtts = m_DS.DataPile.ISPEnumAttLists[enumAttrListName].EnumeratedAttributes;
                    }

                    // When the data pile yields no values set, null is returned and nothing is
                    // cached, so the next call asks again.
                    if (null != ispEnumAtts)
                    {
                        EnumeratedAttributes = createConcreteEnumAtts(ispEnumAtts);
                        m_MCol.Add(newEnumAttrListName, EnumeratedAttributes);
                    }
                }

                lmaEnumAtts = EnumeratedAttributes;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

            return lmaEnumAtts;
        }

        public LMAEnumeratedAttributesBase EnumeratedAttributes()
        {
            return EnumeratedAttributes("");
        }

        public string Name { get; private set; }

        public int DependID { get; private set; }

        public string DependName { get; private set; }

        public string ListName { get; private set; }

        public bool HasChanged { get; private set; }

        /// <summary>
        /// Counting loads the default values set on first use, and the setter ignores any value.
        /// </summary>
        public int Size
        {
            get { return EnumeratedAttributes().Count; }
            private set { }
        }
    }
}
