/*
 * Wraps a COM navigation object bound to one view of a data pile. The constructor selects the view
 * by name; callers then add criteria and layout attributes and build either a wrapped item
 * collection or a variant array of attribute values. Disposal releases the COM object, so all of
 * these calls must come before Dispose. Static helpers fetch a single item by ID and resolve an
 * item to its concrete type. VariantArrayResult turns the returned two-dimensional array into one
 * VariantArrayItem per SP_ID, holding attribute name to text value pairs named from the layout in
 * the order the attributes were added.
 */
namespace Pelrenor.Items.MainItem.PlantNavigation
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;

    using Valnovex.BELTEVIK;
    /// <summary>
    /// Specifies the logical conjunctions used in filters
    /// </summary>
    public enum NavigationConjunctions
    {
        /// <summary>
        /// FilterAnd
        /// </summary>
        And,
        /// <summary>
        /// FilterOR
        /// </summary>
        Or,
    }

    /// <summary>
    /// Specifies an implementation of helper interface used to recieve plant objects
    /// </summary>
    public partial class Navigation : IDisposable
    {
        #region IDisposable Members

        /// <summary>
        /// Returns true if disposed
        /// </summary>
        public bool Disposed
        {
            get
            {
                return this.disposed;
            }
        }

        /// <summary>
        /// Contains the dispose information
        /// </summary>
        public string DisposeInfo
        {
            // Null until the first Dispose call fills it in.
            get
            {
                return m_sDisposeInfo;
            }
        }

        /// <summary>
        /// Forms the string containning the dispose info
        /// </summary>
        private void FillDisposeInfo()
        {
            // Records the disposing thread's ID and name, the local time and the stack trace for
            // the message that CheckIfDisposed throws.
            this.m_sDisposeInfo = "Disposer Thread ID = " +
                System.Threading.Thread.CurrentThread.ManagedThreadId + System.Environment.NewLine +
                "Disposer Thread Name = " + System.Threading.Thread.CurrentThread.Name + System.Environment.NewLine +
                "Disposer Time = " + DateTime.Now.ToString() + System.Environment.NewLine +
                "Disposer Stack Trace = " + System.Environment.StackTrace;
        }

        /// <summary>
        /// Check if this object is disposed and throws
        /// </summary>
        protected void CheckIfDisposed()
        {
            // The exception names the runtime type, so a subclass reports its own name, and it
            // carries the recorded dispose details.
            if (this.Disposed)
            {
                string sMsg = "Cannot access a disposed object." + System.Environment.NewLine + m_sDisposeInfo;
                throw new ObjectDisposedException(this.GetType().Name, sMsg);
            }
        }

        /// <summary>
        /// Forwards to the public Dispose, so a using block runs the same cleanup as a direct call.
        /// </summary>
        void IDisposable.Dispose()
        {
            this.Dispose();
        }


        /// <summary>
        /// Disposes the current object
        /// </summary>
        public void Dispose()
        {
            // Call to Dispose(true) to free managed and unmanaged resources.
            this.Dispose(true);
            // Because object is already destroyed in the previous statement, SupressFinalize stops the finalization
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The finalizer passes false, but Dispose(bool) handles both values the same way, so the
        /// COM object is also released here if Dispose was never called.
        /// </summary>
        ~Navigation()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// Implements the disposing of the toplevel classes
        /// </summary>
        /// <param name="disposing">If true the managed resources are also destroyed</param>
        protected virtual void Dispose(bool disposing)
        {
            // Only the first call records the dispose info and releases the COM object; the flag
            // is set either way.
            if (!this.disposed)
            { // If you need thread safety, use a lock around these
              // operations, as well as in your methods that use the resource.
                this.FillDisposeInfo();

                if (!object.ReferenceEquals(objNav, null))
                {
                    // FinalReleaseComObject drops every runtime callable wrapper reference at
                    // once, so any reference taken earlier from NavigationObject becomes unusable
                    // as well.
                    Marshal.FinalReleaseComObject(objNav);
                    // Setting the field to null prevents a second release. After disposal,
                    // NavigationObject returns null and ViewName throws NullReferenceException.
                    objNav = null;
                }
            }
            this.disposed = true;
        }
        // Track whether Dispose has been called.
        protected bool disposed;

        private string m_sDisposeInfo;
        #endregion

        /// <summary>
        /// Gets the ISPNavigation Object
        /// </summary>
        public ISPNavigation NavigationObject
        {
            // Returns the live COM object held in the field; it is released when this wrapper is
            // disposed.
            get { return this.objNav; }
        }

        /// <summary>
        /// Assigned only in the constructor; every query call goes through it.
        /// </summary>
        private ISPDataPile _DataPile;

        public ISPDataPile DataPile
        {
            get { return _DataPile; }
            private set { _DataPile = value; }
        }

        public string ViewName
        {
            // CreateVariantArray uses this name as the item type of every result item it builds.
            get { return this.objNav.View.Name.ToString(); }
        }

        public Navigation(string viewName, ISPDataPile dataPile)
        {

            // Each instance creates its own COM navigation object, which only Dispose or the
            // finalizer releases.
            this.objNav = new WelleLia.SPNavigationClass() as ISPNavigation;
            this._DataPile = dataPile;


            // The name is boxed because GetViews takes it by reference. Whatever GetViews leaves
            // in the variable is then used as the index into ISPTPViews to pick the view.
            object argobjViews = viewName;
            // ===================================================================
            // Get Data pile views
            // ===================================================================
            this._DataPile.ISPTPViews.GetViews(ref argobjViews);

            // ===================================================================
            // Set the view
            // ===================================================================
            this.objNav.View = this._DataPile.ISPTPViews[argobjViews];
            
        }

        /// <summary>
        /// Set in the constructor and set to null on disposal.
        /// </summary>
        private ISPNavigation objNav;

        /// <summary>
        /// Adds a criterion to the navigation object with AND conjunction
        /// </summary>
        /// <param name="sourceAttName">AttName</param>
        /// <param name="criterionOperator">Criterion operator</param>
        /// <param name="value">value</param>
        /// <returns>ISPCriterionNET object</returns>
        public ISPCriterionNET AddCriterion(string sourceAttName, string criterionOperator, string value)
        {
            // ===================================================================
            // Initialize
            // ===================================================================
            NavigationConjunctions conjAnd = NavigationConjunctions.And;
            // Delegates to the overload that takes a conjunction, passing And.
            return this.AddCriterion(sourceAttName, criterionOperator, value, conjAnd);
        }

        /// <summary>
        /// Adds a layout for navigation
        /// </summary>
        /// <param name="attName">Att name</param>
        /// <returns>ISPTPAttributeNET</returns>
        public ISPTPAttributeNET AddLayout(string attName)
        {
            // ===================================================================
            // Create Layout
            // ===================================================================
            if (this.objNav.Layout == null)
            {
                // The layout is created lazily on the first added attribute. Without any AddLayout
                // call it stays null, and VariantArrayResult then names the attributes Key2, Key3
                // and so on.
                this.objNav.Layout = new WelleLia.SPTPLayoutClass() as ISPTPLayout;
            }

            // ===================================================================
            // Add attribute to layout
            // ===================================================================
            object attName1 = attName;
            ISPTPAttributeNET attribute = new WelleLia.SPTPAttributeClass() as ISPTPAttributeNET;
            // The database ID is looked up by name in the current view's attribution, so the view
            // must already be set, as the constructor does, and must define this attribute.
            int AttIndex = objNav.View.Attribution[attName1].DBUniqueID;
            attribute.AttributeID = AttIndex;
            attribute.Name = attName;
            // The same COM object is passed through its ISPTPAttribute interface because
            // Attributes.Add takes that type by reference.
            ISPTPAttribute attribute1 = attribute as ISPTPAttribute;
            this.objNav.Layout.Attributes.Add(ref attribute1);  
            // The returned object is the one now held in the layout, so changes to it apply to the
            // query.
            return attribute;
        }

        /// <summary>
        /// Adds multiple layouts to navigation object
        /// </summary>
        /// <param name="attNames">AttNames</param>
        public void AddLayouts(params string[] attNames)
        {
            // Attributes are added in array order. VariantArrayResult maps data row 2 onward to
            // layout positions in this same order, so reordering the names changes which name each
            // value gets.
            foreach (string attName in attNames)
            {
                this.AddLayout(attName);
            }
        }

        /// <summary>
        /// Creates an instance of ISPItems object from the navigation object
        /// </summary>
        /// <param name="additionalWhere"></param>
        /// <param name="parentID"></param>
        /// <returns></returns>
        public ISPItemWrapperCollection CreateCollection(string additionalWhere, bool parentID)
        {
            ///
            /// BELTEVIK.ISPItems to receive object
            /// 
            ISPItems objItems = null;

            // A null filter becomes an empty string, since the pile call takes the filter by
            // reference.
            string sdAdditionalWhere = additionalWhere;
            if (sdAdditionalWhere == null)
            {
                sdAdditionalWhere = string.Empty;
            }

            // Copied to a local because the pile takes the navigation by reference.
            ISPNavigation objNav = this.NavigationObject;
            int nErrorCode = this.DataPile.CreateCollection(ref objNav, ref objItems, ref sdAdditionalWhere, ref parentID);
            
            // Any nonzero code counts as a failure here, unlike CreateVariantArray, which also
            // accepts 1. The thrown Exception carries only the pile's last error text.
            if (nErrorCode != 0)
            {
                throw new Exception(DataPile.LastErrorMessage);
            }

            // The result is wrapped into a collection keyed by item ID, so duplicate IDs from the
            // pile throw ArgumentException.
            return new ISPItemWrapperCollection(objItems);
        }

        /// <summary>
        /// Creates an instance of ISPItems object from the navigation object
        /// </summary>
        /// <returns></returns>
        public ISPItemWrapperCollection CreateCollection()
        {
            // The default is no extra filter and parentID false.
            string additionalWhere = string.Empty;
            bool parentID = false;
            return this.CreateCollection(additionalWhere, parentID);
        }

        /// <summary>
        /// Creates variant array using the current navigation object
        /// </summary>
        /// <param name="additionalWhere"></param>
        /// <param name="groupByLayout"></param>
        /// <param name="parentIDs"></param>
        /// <returns></returns>
        public VariantArrayResult CreateVariantArray(string additionalWhere, bool groupByLayout, bool parentIDs)
        {

            #region Declarations

            // Both values start out null and are filled by the pile through its reference
            // parameters.
            object IDs = null;
            object attrArray = null;
            #endregion

            ISPNavigation objNav = this.NavigationObject;

            // Unlike CreateCollection, a null additionalWhere is passed on unchanged.
            int errorCode = this.DataPile.CreateVariantArray(ref objNav, ref IDs, ref attrArray, ref additionalWhere, ref groupByLayout, ref parentIDs);

            // for negative values show error if 0 or 1 => do nothing
            if (errorCode != 0 & errorCode != 1)
            {
                // Only the pile's last error text goes into the exception; the code itself is not
                // included.
                throw new Exception(this.DataPile.LastErrorMessage);
            }

            //convert attribute array to object
            return new VariantArrayResult(objNav.Layout, attrArray as Object[,], ViewName);

        }

        /// <summary>
        /// Creates variant array using the current navigation object
        /// </summary>
        /// <returns></returns>
        public VariantArrayResult CreateVariantArray()
        {
            // Every option is off: no extra filter, no grouping by layout and no parent IDs.
            string additionalWhere = string.Empty;
            bool groupByLayout = false;
            bool parentIDs = false;

            return this.CreateVariantArray(additionalWhere, groupByLayout, parentIDs);
        }

        /// <summary>
        /// Gets the object of specific type by it's SP_ID
        /// </summary>
        /// <param name="spid">SP_ID</param>
        /// <param name="itemType">itemType</param>
        /// <param name="dataPile">dataPile</param>
        /// <param name="getConcreteItem">GetConcreteItem</param>
        /// <returns>ISPItem</returns>
        public static ISPItemWrapper GetItemByID(string spid, string itemType, ISPDataPile dataPile, bool getConcreteItem)
        {
            // ===================================================================
            // Create navigation object
            // ===================================================================
            ISPItemWrapper itm = null;
            // The view is the one named by itemType. The navigation is disposed before concrete
            // resolution runs, so that step opens its own navigation if it needs one.
            using (Navigation nav = new Navigation(itemType, dataPile))
            {

                // ===================================================================
                // Create SPID Filter
                // ===================================================================
                nav.AddCriterion("SP_ID", "=", spid);

                // ===================================================================
                // Create Items collection
                // ===================================================================
                ISPItemWrapperCollection items = nav.CreateCollection();

                // ===================================================================
                // Return first item
                // ===================================================================
                if (items != null && items.Count == 1)
                {
                    // An item is returned only when exactly one result comes back, and it is found
                    // under its ID key. An empty or multiple result leaves itm null, and because
                    // the indexer is the null-returning one, a key mismatch also gives null.
                    itm = items[spid];
                }
            }

            // ===================================================================
            // IF getConcreteItem = TRUE then get prototyped item if has it
            // ===================================================================
            if (getConcreteItem)
            {
                // A null itm passes through, since GetConcreteItem returns null for null input.
                return GetConcreteItem(itm, dataPile);
            }
            else
            {
                return itm;
            }
        }

        /// <summary>
        /// Gets the prototyped item from spItem
        /// </summary>
        /// <param name="objItem">spItem</param>
        /// <param name="dataPile">dataPile</param>
        /// <returns>prototyped item</returns>
        public static ISPItemWrapper GetConcreteItem(ISPItemWrapper objItem, ISPDataPile dataPile)
        {
            // ===================================================================
            // Return null if inner item is null
            // ===================================================================
            if (objItem == null)
            {
                // Null input gives null output, so a miss in GetItemByID stays a miss.
                return null;
            }

            // ===================================================================
            // Get Prototype id
            // ===================================================================
            string sPrototypeId = objItem.ItemTypeName;
            // A type name differing from the queried view's makes the item be fetched again by its
            // ID from that type's view. getConcreteItem is false there, so GetItemByID does not
            // call back into this method.
            if (!sPrototypeId.Equals(objItem.WrappedISPItem.ItemType.Name))
            {
                // ===================================================================
                // Concrete type not equal current
                // ===================================================================
                return GetItemByID(objItem.ID, sPrototypeId.ToString(), dataPile, false);
            }

            // ===================================================================
            // Return inner item
            // ===================================================================
            return objItem;
        }

    }

    /// <summary>
    /// Variant Array Item
    /// </summary>
    public class VariantArrayItem
    {
        #region Private Members
        /// <summary>
        /// Both fields are set through the properties by the constructor.
        /// </summary>
        private string m_sSP_ID;
        private string m_sItemTypeName;
        #endregion
        /// <summary>
        /// Dictionary of attribute name and Attribute Value as collection
        /// </summary>
        public Dictionary<string, string> Attributes
        {
            get { return m_colAttributes; }
            set { m_colAttributes = value; }
        }

        /// <summary>
        /// Maps attribute name to text value. It starts empty for each item and is filled row by
        /// row in VariantArrayResult.
        /// </summary>
        private Dictionary<string, string> m_colAttributes = new Dictionary<string, string>();

        /// <summary>
        /// VariantArrayItem constructor
        /// </summary>
        public VariantArrayItem(string sp_id, string itemTypeName)
        {
            // The item type stored here is the view name passed by VariantArrayResult, not a value
            // read from the data.
            SP_ID = sp_id;
            ItemTypeName = itemTypeName;
        }
        /// <summary>
        /// SP_ID of VariantArrayItem
        /// </summary>
        public string SP_ID
        {
            get { return m_sSP_ID; }
            set { m_sSP_ID = value; }
        }
        /// <summary>
        /// ItemTypeName of VariantArrayItem 
        /// </summary>
        public string ItemTypeName
        {
            get { return m_sItemTypeName; }
            set { m_sItemTypeName = value; }
        }
    }

    /// <summary>
    /// Variant Array Result
    /// </summary>
    public class VariantArrayResult
    {
        /// <summary>
        /// Private, so instances can only come from the constructor that parses data.
        /// </summary>
        private VariantArrayResult()
        { 
        }

        /// <summary>
        /// Represents a collection of items in VariantArrayResult, 
        /// Each item is an object which specify it's attributes and SPIDs
        /// The SPID is the Key in Dictionary
        /// </summary>
        public Dictionary<string, VariantArrayItem> Items
        {
            get { return m_colItems; }
            set { m_colItems = value; }
        }

        /// <summary>
        /// Dictionary of variant array item which item is nested by spid as the key
        /// </summary>
        private Dictionary<string, VariantArrayItem> m_colItems = new Dictionary<string, VariantArrayItem>();

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="layout">Layout</param>
        /// <param name="data">data</param>
        /// <param name="viewName">viewName</param>
        public VariantArrayResult(ISPTPLayout layout, object[,] data, string viewName)
        {
            // A null array leaves Items empty, and so does a pile result of another shape that the
            // as cast in CreateVariantArray turned into null.
            if (!ReferenceEquals(data, null))
            {
                // ===================================================================
                // Start from 2 because we need attributes only
                // ===================================================================
                for (int rowIndex = 2; rowIndex < data.GetLength(0); rowIndex++)
                {
                    // ===================================================================
                    // Get attribute name and index
                    // ===================================================================
                    string attName = "Key" + rowIndex.ToString();
                    // Without a layout the name is "Key" plus the row index, for example Key2 for
                    // row 2.
                    if (!ReferenceEquals(layout, null))
                    {
                        // Row 2 maps to layout position 1 and row 3 to position 2, since the code
                        // indexes the layout from 1. The index is boxed because the indexer takes
                        // an object.
                        object rowIndex1 = (rowIndex - 2) + 1;
                        attName = layout.Attributes[rowIndex1].Name.ToString();
                    }

                    // ===================================================================
                    // Loop throu columns (SPIDs & attribute value)
                    // ===================================================================
                    for (int columnIndex = 0; columnIndex < data.GetLength(1); columnIndex++)
                    {
                        // ===================================================================
                        // Get the SPID
                        // ===================================================================
                        string sID = data[0, columnIndex].ToString();

                        // ===================================================================
                        // declare a new VariantArrayItem
                        // ===================================================================
                        VariantArrayItem arrayItem;
                        // Each column is one item. It is created on row 2 under the SP_ID found in
                        // row 0, and later rows find it again by that SP_ID. So an array with only
                        // rows 0 and 1 yields no items, and a repeated SP_ID in row 0 makes Add
                        // throw ArgumentException.
                        if (rowIndex == 2)
                        {
                            // ===================================================================
                            // Create New VariantArrayItem if current row is 2
                            // ===================================================================
                            arrayItem = new VariantArrayItem(data[0, columnIndex].ToString(), viewName);
                            this.Items.Add(sID, arrayItem);
                        }
                        else
                        {
                            // ===================================================================
                            // If the row index > 2 => get the now created item
                            // ===================================================================
                            arrayItem = this.Items[sID];
                        }

                        // ===================================================================
                        // Set the attribute value
                        // ===================================================================
                        arrayItem.Attributes.Add(attName, data[rowIndex, columnIndex].ToString());
                    }
                }
            }
        }
        
        /// <summary>
        /// Plus operation
        /// </summary>
        /// <param name="originalResult">Original VariantArrayResult object</param>
        /// <param name="addResult">Extension VariantArrayResult object for next rows</param>
        /// <returns>VariantArrayResult</returns>
        /// <remarks>Both objects should be the same structure</remarks>
        public static VariantArrayResult operator +(VariantArrayResult originalResult, VariantArrayResult addResult)
        {
            // Adds every entry of the right operand into the left one and returns the left one
            // itself, so a + b changes a. The item objects are shared between both results.
            foreach (string key in addResult.Items.Keys)
            {
                // A key already present in the left operand throws ArgumentException partway,
                // leaving the entries before it added.
                originalResult.Items.Add(key, addResult.Items[key]);
            }

            return originalResult;
        }
    }
}
