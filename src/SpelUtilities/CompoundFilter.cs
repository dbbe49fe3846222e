/*
 * Groups child filters under a named node with its own conjunction, so conditions can nest to any
 * depth; the same container interface as NavigationBuilder lets children be added the same way.
 */
using System;
using System.Collections.Generic;

namespace SpelUtilities
{
    public class CompoundFilter : FilterBase, IFiltersContainer
    {
        private List<FilterBase> _Filters = new List<FilterBase>();

        #region Properties

        public NavigationConjunctions Conjunction { get; set; }

        public string FilterName { get; set; }

        #endregion

        #region .ctor

        /// <summary>
        /// A new GUID string as the name keeps automatically named groups distinct, since children
        /// find their parent by this name.
        /// </summary>
        public CompoundFilter(NavigationConjunctions conjunction)
            : this(conjunction, Guid.NewGuid().ToString())
        {
        }

        public CompoundFilter(NavigationConjunctions conjunction, string filterName)
        {
            // Names must be non-empty; two groups given the same name are not detected.
            if (string.IsNullOrEmpty(filterName)) { throw new ArgumentException("filterName is null or empty.", "filterName"); }

            this.Conjunction = conjunction;
            this.FilterName = filterName;
        }

        #endregion

        #region FilterBase implementation

        protected internal override void AddToNavigation(NavigationXML navigationXml, string parentName)
        {
            if (navigationXml == null) { throw new ArgumentNullException("navigationXml", "navigationXml is null."); }

            // The group node is written first, then each child with this group's name as parent,
            // so children, nested groups included, attach under it.
            navigationXml.AddCompoundFilter(this.FilterName, this.Conjunction, parentName);
            foreach (FilterBase filter in this._Filters)
            {
                filter.AddToNavigation(navigationXml, this.FilterName);
            }
        }

        #endregion

        #region IFiltersContainer implementation

        public void AddFilter(FilterBase filter)
        {
            if (filter == null) { throw new ArgumentNullException("filter", "filter is null."); }
            this._Filters.Add(filter);
        }

        #endregion
    }
}
