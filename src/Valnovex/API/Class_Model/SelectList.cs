/*
 * Reads the description of every value in a named enumerated attribute list from the data source's
 * data pile, in the order the server enumerates them.
 */
using Valnovex.BELTEVIK;
using System.Collections.Generic;

namespace Valnovex.API.Class_Model
{
    public class SelectList
    {
        private LMADataSourceBase m_ds;

        public SelectList(LMADataSourceBase ds) 
        {
            this.m_ds = ds;
        }

        public List<string> GetSelList(string enumAttrListName)
        {
            List<string> m_StringList = new List<string>();
            ISPEnumeratedAttributes m_EnumerationAtts;
            // If the lookup result is not an ISPEnumeratedAttributes, the as cast gives null and
            // the foreach below throws NullReferenceException.
            m_EnumerationAtts = m_ds.DataPile.ISPEnumAttLists[enumAttrListName].EnumeratedAttributes as ISPEnumeratedAttributes;
            foreach (ISPEnumeratedAttribute m_EnumerationAtt in m_EnumerationAtts)
            {
                m_StringList.Add(m_EnumerationAtt.Description);
            }
            return m_StringList;
        }
    }
}
