/*
 * Holds the name, id and list of conditions gathered from custom folders to narrow item queries.
 */
using System.Collections.Generic;

namespace Valnovex.Spel.RDESync.SyncBO
{
    class ItemsFilter
    {
        public List<FilterItem> FilterItems { get { return m_filterItems; } }
        private List<FilterItem> m_filterItems = new List<FilterItem>();
        public string FilterName { get; set; }
        public string FilterID { get; set; }
    }
}
