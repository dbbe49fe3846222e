/*
 * Collects an item type, a tree of filters, result columns and sort entries, then renders them
 * into navigation XML in one step. GetXml creates a NavigationXML and sets the item type. Each
 * top-level filter then writes itself, with compound filters recursing into their children. Layout
 * columns and sort entries follow in insertion order, and the parsed document is returned. Each
 * GetXml call starts from a new NavigationXML, so it can be called repeatedly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SpelUtilities
{
    public class LayoutList : List<string>
    {
    }

    public class OrderList : List<OrderEntry>
    {
    }

    public class OrderEntry
    {
        public string PropertyName { get; set; }
        public OrderType OrderType { get; set; }
        public SortType SortType { get; set; }

        public OrderEntry(string propertyName, OrderType orderType, SortType sortType)
        {
            // Only the property name is checked; the enum values are taken as given.
            if (string.IsNullOrEmpty(propertyName)) { throw new ArgumentException("propertyName is null or empty.", "propertyName"); }

            this.PropertyName = propertyName;
            this.OrderType = orderType;
            this.SortType = sortType;
        }
    }

    public class NavigationBuilder: IFiltersContainer
    {
        private List<FilterBase> _Filters = new List<FilterBase>();
        private LayoutList _LayoutList = new LayoutList();
        private OrderList _OrderList = new OrderList();

        #region Properties

        public string ItemType { get; set; }

        #endregion

        #region .ctor

        public NavigationBuilder(string itemType)
        {
            if (string.IsNullOrEmpty(itemType)) { throw new ArgumentException("itemType is null or empty.", "itemType"); }

            this.ItemType = itemType;
        }

        #endregion

        #region IFiltersContainer implementation

        public void AddFilter(FilterBase filter)
        {
            if (filter == null) { throw new ArgumentNullException("filter", "filter is null."); }
            this._Filters.Add(filter);
        }

        #endregion

        /// <summary>
        /// Columns are appended in the order given, duplicates included; a call with no arguments
        /// adds nothing.
        /// </summary>
        public void AddLayout(params string[] layout)
        {
            this._LayoutList.AddRange(layout);
        }

        public void AddOrder(OrderEntry orderEntry)
        {
            if (orderEntry == null) { throw new ArgumentNullException("orderEntry", "orderEntry is null."); }
            this._OrderList.Add(orderEntry);
        }

        public XmlDocument GetXml()
        {
            NavigationXML navigationXml = new NavigationXML();
            navigationXml.ItemType(this.ItemType);
            foreach (FilterBase filter in this._Filters)
            {
                // An empty parent name places the filter at the top level of the query.
                string parentName = string.Empty;
                filter.AddToNavigation(navigationXml, parentName);
            }
            // Layout items go in after all filters and before the sort entries.
            navigationXml.AddLayoutItems(this._LayoutList.ToArray());
            foreach (OrderEntry order in this._OrderList)
            {
                navigationXml.AddSortItem(order.PropertyName, order.OrderType, order.SortType);
            }
            return navigationXml.XmlDoc;
        }
    }

}
