/*
 * Keeps a name-keyed collection of concrete enumerated attribute lists for a member, built from
 * the server's ISPEnumAttLists. Derived classes supply createConcreteEnumAttList, which turns each
 * server list into its typed wrapper. Lists arrive in one of two ways: one at a time through Add,
 * or through a lazy build in ActiveCollection that wraps every server list on first use once
 * Initialize has handed over the server collection. The indexer, Count and enumeration all go
 * through ActiveCollection, so they share one cached collection.
 */
namespace Valnovex.API
{
    using VBA;
    using Valnovex.BELTEVIK;
    using Valnovex.BELTEVIK.Shared.Collections;
    using System.Collections;
    using Interop = WelleLia;

    /// <summary>
    /// This member is needed for members that hold a collection of Enumerated Attribute Lists.
    /// This is needed only for those members that have enumerated attributes in their relations.
    /// The child enumerated attribute for a member has the default name of list:MemberName:Attribute:Description.
    /// </summary>
    public abstract class LMAEnumAttListsBase : IEnumerable, ILMAEnumAttLists
    {
        /// <summary>
        /// Internal collection for holding the concrete enumerated attribute lists.
        /// </summary>
        private VBACollection<LMAEnumAttListBase> m_MCol;

        /// <summary>
        /// Data Source for the LMAEnumAttListsBase class.
        /// </summary>
        private LMADataSourceBase m_DS;

        /// <summary>
        /// Server version of the EnumAttLists
        /// </summary>
        private ISPEnumAttLists m_MobjISPEnumAttLists;

        /// <summary>
        /// Method to create the concrete classes
        /// </summary>
        /// <param name="DS">The Data Source the object requested from.</param>
        /// <param name="enumAttList">The ISPEnumAttList that was returned from the cache</param>
        /// <returns>The concrete enumnerated attribute list</returns>
        protected abstract LMAEnumAttListBase createConcreteEnumAttList(LMADataSourceBase DS, ISPEnumAttList enumAttList);

        /// <summary>
        /// Adds a enuemrated attrbute to the collection.
        /// </summary>
        /// <param name="DS">The Data Source the object requested from.</param>
        /// <param name="enumAttList">The ISPEnumAttList to add</param>
        internal LMAEnumAttListBase Add(LMADataSourceBase DS, ISPEnumAttList enumAttList)
        {
            // Stays null when enumAttList is null, so in that case the caller gets null back and
            // nothing is added.
            LMAEnumAttListBase concreteEnumAttList = null;
            // Remembers the data source so a later lazy build in ActiveCollection wraps lists
            // against the same source; each call overwrites the source set by the previous one.
            m_DS = DS;

            if (enumAttList != null)
            {
                // Create the concete class
                concreteEnumAttList = this.createConcreteEnumAttList(DS, enumAttList);

                // Make sure it does not already exist.  If it does not then add the concrete enumAttList
                if (!m_MCol.ContainsKey(concreteEnumAttList.ListName))
                {
                    m_MCol.Add(concreteEnumAttList.ListName, concreteEnumAttList);
                }
            }

            // When the ListName was already present, this is the newly made wrapper, not the one
            // held in the collection, so the caller gets an object distinct from what the indexer
            // returns.
            return concreteEnumAttList;
        }

        /// <summary>
        /// Makes sure the active collection is created.
        /// </summary>
        /// <returns>The requested collection.</returns>
        private VBA.Collection ActiveCollection()
        {
            // The local concrete enumAttList
            LMAEnumAttListBase enumAttList;

            // Check to see if this has been initialized.
            if (m_MCol == null)
            {
                // Create the collection.
                m_MCol = new VBACollection<LMAEnumAttListBase>();

                // Now build the collection.
                foreach (ISPEnumAttList li in m_MobjISPEnumAttLists)
                {
                    // Wraps with m_DS, which only the data-source constructor or an earlier Add
                    // sets. Instances made with the empty constructor need Initialize before this
                    // loop runs, because the loop enumerates m_MobjISPEnumAttLists.
                    enumAttList = createConcreteEnumAttList(m_DS, li);
                    m_MCol.Add(enumAttList.ListName, enumAttList);
                }
            }

            return m_MCol;
        }

        /// <summary>
        /// Item this[] is required for all collections. This method returns the LMAEnumAttList by its index within the collection.
        /// </summary>
        /// <param name="p_VntIndexKey">The index or key of the requested LMAEnumAttList.</param>
        /// <returns>The LMAEnumAttList</returns> 
        public LMAEnumAttListBase this[object p_VntIndexKey]
        {
            get
            {
                // Copied into a local because Item takes its argument by ref; either a position or
                // a ListName string can be passed.
                object indexKey = p_VntIndexKey;
                return (LMAEnumAttListBase)ActiveCollection().Item(ref indexKey);
            }
        }

        /// <summary>
        /// The count property is needed for all collections. This property returns the number of LMAEnumAttLists in this LMAEnumAttLists collection.
        /// </summary>
        public int Count
        {
            get
            {
                // On an instance whose collection is not yet built, reading Count first runs the
                // full lazy build.
                return ActiveCollection().Count();
            }
        }

        /// <summary>
        /// This method must be implemented in order for the For..Each VB syntax to work on the LMAEnumAttLists.
        /// </summary>
        /// <returns>The iterator of this collection</returns>
        public IEnumerator GetEnumerator()
        {
            // Enumerates the cached collection, so the server lists are not read again after the
            // first access.
            return this.ActiveCollection().GetEnumerator();
        }

        /// <summary>
        /// Initializes the LMAEnumAttLists object.
        /// </summary>
        /// <param name="enumAttLists">The ISPEnumAttLists class from the server.</param>
        internal void Initialize(ISPEnumAttLists enumAttLists)
        {
            // Only stores the server collection; wrapping is put off until the first access
            // through ActiveCollection, and has no effect once m_MCol exists.
            m_MobjISPEnumAttLists = enumAttLists;
        }

        /// <summary>
        /// Empty constructor.
        /// </summary>
        internal LMAEnumAttListsBase()
        {
        }

        #region Construction

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="DS">The Data Source the object requested from.</param>
        internal LMAEnumAttListsBase(LMADataSourceBase DS)
        {
            // Because the collection exists from the start, ActiveCollection never builds from the
            // server for this instance; its contents come only from Add.
            m_MCol = new VBACollection<LMAEnumAttListBase>();
            m_DS = DS;
        }

        #endregion
    }
}
