/*
 * Wraps server filters and filter collections made through SPFactoryClass, exposing them as
 * ILMAFilter and ILMAFilters while still implementing the server's ISPFilter and ISPFilters
 * interfaces. LMAFilterBase forwards nearly every ISPFilter member to its wrapped m_ISPFilter,
 * adding typed enum conversions, a null-safe Name, and child filter and criteria wrappers made on
 * demand. LMAFiltersBase forwards to a wrapped ISPFilters. Its indexers and enumerator build a new
 * LMAFilterBase and point it at an existing server filter through TheISPFilter, replacing the
 * filter its constructor made. Views live in the server collection: Add, Remove and GetFilters
 * pass a view name through to it.
 */
namespace Valnovex.API
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using Valnovex.API;
    using Valnovex.BELTEVIK;
    using Interop = WelleLia;

    public partial class LMAFilterBase : ISPFilter, ILMAFilter
    {
        private ISPFilter m_ISPFilter;
        private LMAFiltersBase m_ChildFilters = null;
        private LMACriterionsBase m_LMACriteria = null;

        /// <summary>
        /// Every instance starts with a fresh server filter; wrappers over existing server filters
        /// swap it out afterwards through TheISPFilter.
        /// </summary>
        public LMAFilterBase()
        {
            // Create the server based LMAFilter
            ISPFactory objFactory = (ISPFactory)new Interop.SPFactoryClass();
            m_ISPFilter = objFactory.CreateSPFilter;
        }

        #region ILMAFilter Members

        public LMAFiltersBase ChildFilters
        {
            get 
            {
                // Made on first read. The new LMAFiltersBase creates its own server ISPFilters, so
                // the first read allocates one more COM object per filter wrapper.
                if (m_ChildFilters == null)
                {
                    m_ChildFilters = new LMAFiltersBase();
                    if (m_ISPFilter.ChildFilters != null)
                        m_ChildFilters.TheISPFilters = m_ISPFilter.ChildFilters;
                }

                return m_ChildFilters;
            }
            set { m_ChildFilters = value; }
        }

        public ConjunctiveType Conjunctive
        {
            // The server holds Conjunctive as an object; the setter stores the enum's int value
            // and the getter unboxes it back into ConjunctiveType.
            get { return (ConjunctiveType)m_ISPFilter.Conjunctive; }
            set { m_ISPFilter.Conjunctive = (int)value; }
        }

        public LMAFilterType FilterType
        {
            // Goes through the explicit ISPFilter implementation below, which reads the server
            // filter; the two enum types are converted by numeric value.
            get { return (LMAFilterType)((ISPFilter)this).FilterType; }
            set { ((ISPFilter)this).FilterType = (ISPFilterType)value; }
        }

        public ILMACriterions Criteria
        {
            get
            {
                if (m_LMACriteria == null)
                    m_LMACriteria = new LMACriterionsBase();

                // Re-pointed on every read so the wrapper follows the server filter's current
                // criteria, including after Criteria is set or TheISPFilter swaps the server
                // filter.
                m_LMACriteria.TheISPCriterions = (ISPCriterions)m_ISPFilter.get_Criteria();
                return m_LMACriteria;
            }
            // Passes the object on to the server filter through the explicit ISPFilter
            // implementation; m_LMACriteria picks up the change on its next read.
            set { ((ISPFilter)this).set_Criteria(value); }
        }

        public string Name
        {
            get
            {
                ISPFilter filter = this;
                // The server Name is an object: null becomes an empty string, and any other value
                // becomes text through ToString.
                return filter.Name == null ? "" : filter.Name.ToString();
            }
            set { ((ISPFilter)this).Name = value; }
        }

        public ISPFilter get_LinkedFilter()
        {
            return (ISPFilter)m_ISPFilter.get_LinkedFilter();
        }

        public void set_LinkedFilter([MarshalAs(UnmanagedType.IDispatch)] object value)
        {
            // The cast throws InvalidCastException when the passed object does not implement
            // ISPFilter.
            m_ISPFilter.set_LinkedFilter((ISPFilter)value);
        }

        #endregion

        bool Valnovex.BELTEVIK.ISPFilter.Changed
        {
            get
            {
                return m_ISPFilter.Changed;
            }
        }

        Valnovex.BELTEVIK.ISPFilters Valnovex.BELTEVIK.ISPFilter.ChildFilters
        {
            get
            {
                // Unlike the public ChildFilters getter, this one does not create the collection,
                // so callers using ISPFilter see null until ChildFilters has been read or set.
                return m_ChildFilters;
            }
            set
            {
                // Only LMAFiltersBase values are accepted; any other ISPFilters implementation
                // fails the cast.
                m_ChildFilters = (LMAFiltersBase)value;
            }
        }

        object ISPFilter.Conjunctive
        {
            get
            {
                // Returned as the server's raw object, without the ConjunctiveType conversion that
                // the public property applies.
                return m_ISPFilter.Conjunctive;
            }
            set
            {
                m_ISPFilter.Conjunctive = value;
            }
        }

        ISPCriterions Valnovex.BELTEVIK.ISPFilter.get_Criteria()
        {
            return this.m_ISPFilter.get_Criteria();
        }

        void Valnovex.BELTEVIK.ISPFilter.set_Criteria([MarshalAs(UnmanagedType.IDispatch)] object p_Value)
        {
            this.m_ISPFilter.set_Criteria(p_Value);
        }

        ISPFilterCursor Valnovex.BELTEVIK.ISPFilter.Cursor
        {
            get { return m_ISPFilter.Cursor; }
        }

        ISPDataPile Valnovex.BELTEVIK.ISPFilter.get_DataPile()
        {
            return m_ISPFilter.get_DataPile();
        }

        void Valnovex.BELTEVIK.ISPFilter.set_DataPile([MarshalAs(UnmanagedType.IDispatch)] object p_Value)
        {
            m_ISPFilter.set_DataPile(p_Value);
        }

        bool Valnovex.BELTEVIK.ISPFilter.Deleted
        {
            get
            {
                return m_ISPFilter.Deleted;
            }
            set
            {
                m_ISPFilter.Deleted = value;
            }
        }

        string Valnovex.BELTEVIK.ISPFilter.Description
        {
            get
            {
                return this.m_ISPFilter.Description;
            }
            set
            {
                this.m_ISPFilter.Description = value;
            }
        }

        bool Valnovex.BELTEVIK.ISPFilter.FilterItem(ref ISPItem inISPItem)
        {
            // Matching single items or item sets is done entirely by the server filter; this
            // wrapper adds no criteria of its own.
            return this.m_ISPFilter.FilterItem(ref inISPItem);
        }

        int Valnovex.BELTEVIK.ISPFilter.FilterItems(ref Valnovex.BELTEVIK.ISPItems inISPItems, ref Valnovex.BELTEVIK.ISPItems outISPItems)
        {
            return this.m_ISPFilter.FilterItems(ref inISPItems, ref outISPItems);
        }

        ISPFilterType Valnovex.BELTEVIK.ISPFilter.FilterType
        {
            get
            {
                return this.m_ISPFilter.FilterType;
            }
            set
            {
                this.m_ISPFilter.FilterType = value;
            }
        }

        int Valnovex.BELTEVIK.ISPFilter.Index
        {
            get
            {
                return this.m_ISPFilter.Index;
            }
            set
            {
                this.m_ISPFilter.Index = value;
            }
        }

        object Valnovex.BELTEVIK.ISPFilter.ItemType
        {
            get
            {
                return this.m_ISPFilter.ItemType;
            }
            set
            {
                this.m_ISPFilter.ItemType = value;
            }
        }

        object Valnovex.BELTEVIK.ISPFilter.Name
        {
            get
            {
                return this.m_ISPFilter.Name;
            }
            set
            {
                this.m_ISPFilter.Name = value;
            }
        }

        bool Valnovex.BELTEVIK.ISPFilter.Relinked
        {
            get
            {
                return this.m_ISPFilter.Relinked;
            }
            set
            {
                this.m_ISPFilter.Relinked = value;
            }
        }

        int Valnovex.BELTEVIK.ISPFilter.UniqueID
        {
            get
            {
                return this.m_ISPFilter.UniqueID;
            }
            set
            {
                this.m_ISPFilter.UniqueID = value;
            }
        }

        SPClientUsage Valnovex.BELTEVIK.ISPFilter.Usage
        {
            get
            {
                return this.m_ISPFilter.Usage;
            }
            set
            {
                this.m_ISPFilter.Usage = value;
            }
        }

        /// <summary>
        /// VB-style Let accessor; it routes through the explicit ItemType setter so the value
        /// reaches the server filter, and let_Name below does the same for Name.
        /// </summary>
        void Valnovex.BELTEVIK.ISPFilter.let_ItemType(object p_Value)
        {
            ((ISPFilter)this).ItemType = p_Value;
        }

        void Valnovex.BELTEVIK.ISPFilter.let_Name(object p_Value)
        {
            ((ISPFilter)this).Name = p_Value;
        }

        /// <summary>
        /// Write-only. It replaces the wrapped server filter, leaving the one made by the
        /// constructor unreferenced. m_ChildFilters is kept as it was, while criteria are
        /// re-pointed on their next read.
        /// </summary>
        internal ISPFilter TheISPFilter
        {
            set
            {
                m_ISPFilter = value;
            }
        }

        Valnovex.API.ILMAFilters ILMAFilter.ChildFilters
        {
            get
            {
                // Uses the public getter, so the child collection is also created on demand
                // through this interface.
                return (ILMAFilters)this.ChildFilters;
            }
            set
            {
                // Throws InvalidCastException when value is an ILMAFilters other than
                // LMAFiltersBase.
                this.ChildFilters = (LMAFiltersBase)value;
            }
        }
    }

    /// <summary>
    /// All filter storage lives in the server collection m_MISPFilters; m_Collection only caches
    /// the wrappers made for enumeration.
    /// </summary>
    public class LMAFiltersBase : ISPFilters, ILMAFilters
    {
        private ISPFilters m_MISPFilters;
        /// <summary>
        /// Refilled on every GetEnumerator call, so each enumeration shows the filters as they
        /// stand in the server collection at that call.
        /// </summary>
        private System.Collections.Generic.IList<ILMAFilter> m_Collection;
        private bool disposed = false;

        #region Construction/Destruction
        public LMAFiltersBase()
        {
            ISPFactory objFactory = (ISPFactory)new Interop.SPFactoryClass();
            m_MISPFilters = objFactory.CreateSPFilters;
        }

        ~LMAFiltersBase()
        {
            // Clears the same fields as Dispose, since Dispose(bool) does not branch on its
            // argument.
            Dispose(false);
        }
        #endregion

        ISPFilter Valnovex.BELTEVIK.ISPFilters.this[object vntIndexKey]
        {
            get
            {
                return m_MISPFilters[vntIndexKey];
            }
        }

        void Valnovex.BELTEVIK.ISPFilters.Remove(ref object p_VntIndexKey, [Optional] ref string p_ViewName)
        {
            m_MISPFilters.Remove(ref p_VntIndexKey, ref p_ViewName);
        }

        bool Valnovex.BELTEVIK.ISPFilters.Add(ref ISPFilter p_RSPFilter, [Optional] ref string p_ViewName)
        {
            return m_MISPFilters.Add(ref p_RSPFilter, ref p_ViewName);
        }

        IEnumerator Valnovex.BELTEVIK.ISPFilters.GetEnumerator()
        {
            return m_MISPFilters.GetEnumerator();
        }

        #region ILMAFilters Members
        public ILMAFilter this[string id]
        {
            get
            {
                // A new wrapper is made on each read, so two reads of the same key return
                // different LMAFilterBase objects over the same server filter. Each wrapper also
                // creates and drops a factory filter in its constructor.
                LMAFilterBase filter = new LMAFilterBase();
                filter.TheISPFilter = m_MISPFilters[id];
                return filter;
            }
        }

        public ILMAFilter this[int id]
        {
            get
            {
                // Same as the string indexer, but the filter is looked up by its position in the
                // server collection.
                LMAFilterBase filter = new LMAFilterBase();
                filter.TheISPFilter = m_MISPFilters[id];
                return filter;
            }
        }

        public int Count
        {
            get { return m_MISPFilters.Count; }
        }
        public void Remove(string Key)
        {
            object indexKey = Key;
            // A null view name is passed straight through to the server collection's Remove.
            string viewName = null;
            m_MISPFilters.Remove(ref indexKey, ref viewName);
        }

        public void Add(ILMAFilter newObject)
        {
            // The ViewName will not apply for server filters.
            ISPFilter filter = newObject as LMAFilterBase;
            // An ILMAFilter that is not an LMAFilterBase becomes null through the as cast and
            // reaches the server as null; the server's result is discarded.
            string viewName = null;
            m_MISPFilters.Add(ref filter, ref viewName);
        }
        #endregion

        /// <summary>
        /// This method adds filter to current collection.
        /// </summary>
        /// <param name="filter">Object from LMAFilterBase class.</param>
        /// <returns>True if add is successful.</returns>
        public bool Add(LMAFilterBase filter)
        {
            // Passes an empty view name, whereas Add(ILMAFilter) passes null.
            return (Add(filter, string.Empty));
        }

        /// <summary>
        /// This method adds filter to current collection.
        /// </summary>
        /// <param name="filter">Object from LMAFilterBase.</param>
        /// <param name="viewName">Optional.Defines the view name where filter is added. If passed view is not exists in configuration file, then new view is created.</param>
        /// <returns>True if add is successful.</returns>
        public bool Add(LMAFilterBase filter, [Optional] string viewName)
        {
            bool bResult = false;
            ISPFilter RFilter = filter;
            // viewName goes by ref, so anything the server writes back changes only this method's
            // parameter, not the caller's string.
            bResult = m_MISPFilters.Add(ref RFilter, ref viewName);
            return bResult;
        }

        #region Remove

        /// <summary>
        /// This method removes the filter from current list of filters in collection.
        /// </summary>
        /// <param name="Key">Key of filter in current collection.
        /// By Passing the Empty string will remove all filters from collection.But user has to call the GetFilters() of LMAFilters to get back the all filters.
        /// </param>
        public void Remove(ref object Key)
        {
            // Copies Key so the server's ref parameter cannot write back into the caller's
            // variable, even though this method itself takes Key by ref.
            object indexKey = Key;
            string ViewName = null;

            m_MISPFilters.Remove(ref indexKey, ref ViewName);
        }

        /// <summary>
        /// This method removes the view filter by it's index in current or specified view.
        /// </summary>
        /// <param name="indexKey">The index of the filter to remove , in a view.</param>
        public void Remove(int indexKey)
        {
            // We don't know what view index it belongs to...I will assume the current view.
            Remove(indexKey, string.Empty);
        }

        /// <summary>
        /// This method removes the filter at position 'indexkey' in view 'viewName'.If viewName is EMPTY string remove Filter at position indexKey and if view becomes empty or null the view will be removed from cache.
        /// </summary>
        /// <param name="indexKey">Index into the Views collection.Pass zero (0) to remove all views. 
        /// Must pass value of Zero to remove all filters , but can only retrieve them again by a call to GetFilters().</param>
        /// <param name="viewName">The View Name , optional.If viewName is empty string the first filter in the current view will be removed.</param>
        public void Remove(int indexKey, [Optional]string viewName)
        {
            // Key cannot be int, because at runtime, the method will expect IDispatch and will fail.
            object Key = indexKey;
            this.m_MISPFilters.Remove(ref Key, ref viewName);
            indexKey = Convert.ToInt32(Key);
        }
        #endregion

        #region GetFilters

        /// <summary>
        /// This method returns the filters by view from collection.
        /// </summary>
        /// <param name="p_ViewName">The name of View, from which we want to get the filters.</param>
        /// <param name="filterName">Optional. Filter name specified in a view. If this Name is specified and exist in a view, it will only load the filter and Leave others.</param>
        public void GetFilters(ref string p_ViewName, [Optional] ref string filterName)
        {
            // Loads the results into the server collection and returns nothing; callers read them
            // afterwards through the indexers, Count or enumeration.
            this.m_MISPFilters.GetFilters(ref p_ViewName, ref filterName);
        }

        /// <summary>
        /// This method returns the filters by view from collection.
        /// </summary>
        /// <param name="viewName">The name of View, from which we want to get the filters.</param>
        public void GetFilters(ref string viewName)
        {
            // An empty filter name asks for every filter in the view rather than a single one.
            string filterName = string.Empty;
            GetFilters(ref viewName, ref filterName);
        }
        #endregion

        public ISPFilter Clone(ref object indexOrKey)
        {
            // Clone, HasChanged and Update forward unchanged to the server collection and take an
            // index or key in the same way as the indexers.
            return this.m_MISPFilters.Clone(ref indexOrKey);
        }

        public void HasChanged([MarshalAs(UnmanagedType.IDispatch)] ref object indexOrKey, ref object action)
        {
            this.m_MISPFilters.HasChanged(ref indexOrKey, ref action);
        }

        public bool Update(ref string p_ViewName, ref ISPFilter p_Filter)
        {
            return this.m_MISPFilters.Update(ref p_ViewName, ref p_Filter);
        }

        #region Properties
        /// <summary>
        /// Gets and sets the last error message.
        /// </summary>
        public string LastErrorMessage
        {
            get
            {
                return this.m_MISPFilters.LastErrorMessage;
            }
            set
            {
                m_MISPFilters.LastErrorMessage = value;
            }
        }
        #endregion

        public ISPDataPile ISPDataPile
        {
            get
            {
                // Always null; this wrapper does not expose a data pile.
                return null;
            }
        }

        #region GetEnummerator
        /// <summary>
        /// This method returns the IEnumerator for the current collection.
        /// </summary>
        /// <returns>IEnumerator objet.</returns>
        public System.Collections.IEnumerator GetEnumerator()
        {
            LMAFilterBase m_FilterItem = null;

            {
                m_Collection = new System.Collections.Generic.List<ILMAFilter>();

                // Each server filter gets its own LMAFilterBase, and the filter that wrapper's
                // constructor made is replaced at once.
                foreach (ISPFilter obj in m_MISPFilters)
                {
                    m_FilterItem = new LMAFilterBase();
                    m_FilterItem.TheISPFilter = obj;
                    m_Collection.Add(m_FilterItem);
                }
            }
            return m_Collection.GetEnumerator();
        }
        #endregion

        #region IDisposable

        /// <summary>
        ///,Base.Dispose() simply calls by this method to delete the managed and unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // The finalizer is suppressed because the fields have already been cleared.
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Does the actual resource deletion.
        /// </summary>
        /// <param name="disposing">Pass true to delete resources. </param>
        protected virtual void Dispose(bool disposing)
        {
            if (this.disposed == false)
            {
                // Only drops the references. Afterwards, any call that uses m_MISPFilters, such as
                // Count, throws NullReferenceException.
                m_MISPFilters = null;
                m_Collection = null;
                this.disposed = true;
            }
        }
        #endregion

        // Need the property so the IfilterProperty can using the server filters.
        /// <summary>
        /// Internal property to allow the client class to set the underlying server object.
        /// </summary>
        internal ISPFilters TheISPFilters
        {
            // Replacing the server collection leaves m_Collection as it was until the next
            // enumeration rebuilds it from the new collection.
            set
            {
                m_MISPFilters = value;
            }
            get
            {
                return this.m_MISPFilters;
            }
        }
    }
}
