/*
 * Holds a keyed collection of item wrappers, which the derived class's CreateConcreteItem makes
 * from each server ISPItem. Items are keyed by their server ID. They can be read back by key or by
 * position, removed by key, or enumerated in the collection's value order.
 */
namespace Valnovex.API
{
    using System.Collections;
    using System.Collections.Generic;
    
    using Valnovex.BELTEVIK;
    using Valnovex.BELTEVIK.Shared;
    using Valnovex.BELTEVIK.Shared.Collections;

    /// <summary>
    /// An abstract class that defines an abstract interface for a collection of rows.
    /// <para>This class is inherited by all concrete classes suc as CMPEquipIntfItems and CMPLEquipColumnItems in order to have strongly typed
    /// collections.</para>
    /// </summary>
    public abstract class LMAItemsBase : ILMAItems
    {
        private BaseCollection<ILMAItem> m_LMAItems;

        protected abstract LMAItemBase CreateConcreteItem(ISPItem item);

        public LMAItemsBase(LMADataSourceBase pDS, ISPItems items, string typeName)
        {
            this.m_LMAItems = new BaseCollection<ILMAItem>();

            if (items != null)
            {
                foreach (ISPItem i in items)
                {
                    // Keyed by the server item ID so that this[string] finds items by ID; a null
                    // items argument leaves the collection empty.
                    LMAItemBase item = this.CreateConcreteItem(i);
                    item.DataSource = pDS;
                    this.m_LMAItems.Add(i.ID, item);
                }
            }
        }

        protected LMAItemsBase()
        {
            this.m_LMAItems = new BaseCollection<ILMAItem>();
        }
 
        #region ILMAItems Members

        public ILMAItem this[string id]
        {
            get { return this.m_LMAItems[id]; }
        }

        public ILMAItem this[int id]
        {
            get { return this.m_LMAItems[id]; }
        }

        public void Add(ILMAItem newObject)
        {
            // Added without an explicit key, unlike the constructor, which keys each item by its
            // ID.
            this.m_LMAItems.Add(newObject);
        }

        public int Count
        {
            get
            {
                return this.m_LMAItems.Count;
            }
        }

        public void Remove(string key)
        {
            this.m_LMAItems.Remove(key);
        }

        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            // Enumerates the stored wrappers themselves rather than key and value pairs.
            return this.m_LMAItems.Values.GetEnumerator();
        }
        #endregion
    }
}
