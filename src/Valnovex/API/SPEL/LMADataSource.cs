/*
 * Connects the API to a plant database and carries out item work through per-item-type business
 * objects fetched from the connection. GetLicense takes a seat from the native licence engine,
 * GetActiveConnection opens the database, and ReleaseLicense closes the connection and returns the
 * seat. Public members build navigation XML filters, pass them to the business object cached by
 * GetBO, and wrap the returned SPItems in LMAItem or typed subclasses such as LMMotor. Relate and
 * UnRelate first try the associate service and fall back to the business object when it raises
 * SPELAssociateException.
 */
using Valnovex.API.Utils;
using Valnovex.BELTEVIK;
using Valnovex.Spel;
using Valnovex.Spel.BO.Common;
using Valnovex.Spel.BO.SPELICommon;
using Valnovex.Spel.SpelItems;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace Valnovex.API.SPEL
{
    /// <summary>
    /// SPAP::LMADataSourceClass
    /// </summary>
    public sealed class LMADataSource : LMADataSourceBase
    {
        /// <summary>
        /// Native licence call that fills a ten-element seat buffer; GetLicense treats a return of
        /// 1 as success and reads the message buffer otherwise.
        /// </summary>
        [DllImport("INLiceEng11.dll")]
        internal static extern int GetPPMLicense(
            bool batch,
            [MarshalAs(UnmanagedType.LPStr)] string prodId,
            [MarshalAs(UnmanagedType.LPArray, SizeConst = 10)] int[] interappSeatId,
            StringBuilder msg);

        /// <summary>
        /// Releases the seat given by the six-element array that GetLicense stored; ReleaseLicense
        /// treats any text in the message buffer as a failure.
        /// </summary>
        [DllImport("INLiceEng11.dll")]
        internal static extern int ReleaseSPELLicense(
            [MarshalAs(UnmanagedType.LPArray, SizeConst = 6)] int[] interappSeatId,
            StringBuilder msg);

        private const string SPEL_APPLICATION_NAME = "SPEL";
        private const string SPEL_APPLICATION_PROG_ID = "spelect.Application";
        private const string SPEL_LICENSE_TAG = "Sel";
        /// <summary>
        /// Process names handed to the base through LicenseFreeProcesses.
        /// </summary>
        private readonly List<string> LISENSE_FREE_PROCESSES = new List<string>() { "draft" };

        /// <summary>
        /// Seat identifier from the last successful GetLicense, which keeps only the first six of
        /// the ten values returned. ReleaseLicense skips the native release while element 0 is
        /// still 0.
        /// </summary>
        private int[] m_interappSeatId = new int[6];
        /// <summary>
        /// Set by GetActiveConnection; SPELConnectionID, ConnectedFromOpenedApplication and
        /// CloseConnection read it, so a connection must have been opened before they are used.
        /// </summary>
        private SPELConnectionNet m_spelConnection;
        /// <summary>
        /// Single cached business object, replaced whenever GetBO is asked for a different item
        /// type.
        /// </summary>
        private IBOCommon m_bo;
        /// <summary>
        /// Associate service, fetched lazily on first use of Associate and kept afterwards.
        /// </summary>
        private IAssociate m_associate;

        /// <summary>
        /// Set by both constructors. LMAAttribute.Value sends every write through
        /// it, so with several data sources the most recently created one receives
        /// the writes.
        /// </summary>
        internal static LMADataSource SPELLMADataSource { get; private set; }

        internal int SPELConnectionID
        {
            get { return m_spelConnection.SPELConnectionID; }
        }

        /// <summary>
        /// SPAPID::LMADataSource.LMADataSourceClass.0
        /// API
        /// Create a new instance of a DS object
        /// </summary>
        public LMADataSource()
        {
            SPELLMADataSource = this;
        }

        /// <summary>
        /// SPAPID::LMADataSource.LMADataSourceClass.1
        /// API
        /// Initialize a new instance of the DS object to connect.
        /// [siteServerINI] - The full path to the Site Server INI file.
        /// [plantName] - The name of the Plant you want to connect the LMADataSource to.
        /// </summary>
        public LMADataSource(string siteServerINI, string plantName)
            : base(siteServerINI, plantName)
        {
            SPELLMADataSource = this;
        }

        private IAssociate Associate
        {
            get
            {
                // The associate is fetched once, for the connection ID current at first use, and
                // then reused.
                return m_associate ?? (m_associate = m_spelConnection.GetAssociate(this.SPELConnectionID));
            }
        }

        private IBOCommon GetBO(string itemTypeName)
        {
            // Only one business object is cached: a request for the same type reuses it, and a
            // different type fetches a new one and tags it with that type. Example:
            // GetBO("Motor"), then GetBO("ICommon"), then GetBO("Motor") makes three fetches.
            if (m_bo == null || (m_bo != null && !m_bo.ItemType.Equals(itemTypeName)))
            {
                m_bo = m_spelConnection.GetBO(itemTypeName, this.SPELConnectionID);
                m_bo.ItemType = itemTypeName;
            }
            return m_bo;
        }

        private LMAItem CreateConcreteItem(ISPItem item, SPELCommon.SpelItemTypes itemTypeName)
        {
            LMAItem out_LMAItem = null;
            // Attribute expansion is switched on before wrapping, whichever branch follows.
            if (!item.ExpandAttributes)
            {
                item.ExpandAttributes = true;
            }
            // Motor gets a fresh LMMotor. Every other type, including Other from the string
            // CreateItem overloads, reuses a tracked LMAItem for the same SPItem or creates one.
            switch (itemTypeName)
            {
                case SPELCommon.SpelItemTypes.Motor:
                    out_LMAItem = new LMMotor(item);
                    break;

                default:
                    out_LMAItem = LMAItem.GetLMAItemRef(item);
                    break;
            }
            return out_LMAItem;
        }

        private LMAItem CreateConcreteItem(ISPItem item)
        {
            if (!item.ExpandAttributes)
                item.ExpandAttributes = true;

            // Unlike the typed overload, this always creates a new LMAItem without consulting the
            // instance registry.
            return new LMAItem(item);
        }

        private enum RelatedDirection
        {
            Parents,
            Childeren
        }

        /// <summary>
        /// Finds an item's type name by querying the generic PlantItem type for the given SP_ID and
        /// reading ItemTypeName from the first match; returns null when the query returns an empty
        /// collection. Relate and UnRelate use it to fill in missing type names.
        /// </summary>
        private string GetItemType(string itemID)
        {
            string foundItemTypeName = null;
            XmlDocument navXML = SpelUtilities.NavigationXML.BuildSimpleXMLNavigation(
                            "PlantItem",
                            "SP_ID",
                            "=",
                            itemID,
                            new string[] { "ItemTypeName" });

            ILMAItems lmItems = null;
            Collect("PlantItem", out lmItems, navXML);
            if (lmItems.Count > 0)
            {
                foundItemTypeName = lmItems[0].Attributes["ItemTypeName"].Value.ToString();
            }
            return foundItemTypeName;
        }

        /// <summary>
        /// Asks the ICommon business object for the XML of an item's parents or children and passes
        /// it back through itemsXML. Then appends the SP_ID attribute of every Item element in that
        /// XML to itemIds; an empty or whitespace result adds nothing.
        /// </summary>
        private void GetRelatedIds(string itemId, ref string itemsXML, List<string> itemIds, RelatedDirection direction)
        {
            if (direction == RelatedDirection.Childeren)
            {
                // get childrens
                GetBO("ICommon").GetChildren(itemId, ref itemsXML);
            }
            else
            {
                // get parrents
                GetBO("ICommon").GetParents(itemId, ref itemsXML);
            }

            if (!string.IsNullOrWhiteSpace(itemsXML) && !string.IsNullOrEmpty(itemsXML))
            {
                // Load Values
                XDocument xDoc = XDocument.Parse(itemsXML);
                // Descendants finds Item elements at any depth, so nested items are included too.
                var xDocDES = from items in xDoc.Descendants("Item")
                              select new
                              {
                                  SP_ID = (string)items.Attribute("SP_ID").Value
                              };

                itemIds.AddRange(from id in xDocDES
                                 select id.SP_ID);
            }
        }

        /// <summary>
        /// Runs a navigation-XML query against the business object for itemTypeName and wraps each
        /// result in a new LMAItem inside a new LMAItems. items stays null when the business object
        /// returns no collection.
        /// </summary>
        private void Collect(string itemTypeName, out ILMAItems items, XmlDocument xmlDoc)
        {
            ISPELItemsCollection spelItems = GetBO(itemTypeName).RetrieveItems(xmlDoc.OuterXml);
            items = null;
            if (spelItems != null)
            {
                items = new LMAItems();
                LMAItem lmAtem = null;
                foreach (ISPELItem spelItem in spelItems)
                {
                    // Each result is cast to SPELItem to reach its wrapped SPItem, and a new
                    // wrapper is made every time rather than reusing a tracked one.
                    lmAtem = new LMAItem(((SPELItem)spelItem).wrappedISPItem);
                    items.Add(lmAtem);
                }
            }
        }
        protected override string ApplicationName
        {
            get { return SPEL_APPLICATION_NAME; }
        }

        protected override string ApplicationProgId
        {
            get { return SPEL_APPLICATION_PROG_ID; }
        }

        protected override List<string> LicenseFreeProcesses
        {
            get { return LISENSE_FREE_PROCESSES; }
        }

        protected override bool ConnectedFromOpenedApplication
        {
            get { return m_spelConnection.IsConnectedFromOpenedApplication; }
        }

        /// <summary>
        /// Requests a licence seat. A return of 1 counts as success and stores the first six seat
        /// values; any other result keeps the engine's message in m_licenseErrorMsg. The return
        /// code is passed on unchanged.
        /// </summary>
        protected override int GetLicense()
        {
            int retval = 0;
            int[] InterappSeatId = new int[10];
            int i;
            StringBuilder pszMsg = new StringBuilder(200);
            retval = GetPPMLicense(false, SPEL_LICENSE_TAG, InterappSeatId, pszMsg);
            if (retval == 1)
            {
                for (i = 0; i < 6; i++)
                {
                    this.m_interappSeatId[i] = InterappSeatId[i];
                }
            }
            else
            {
                this.m_licenseErrorMsg = pszMsg.ToString();
            }
            return retval;
        }

        /// <summary>
        /// Closes the connection in every case. When a licence was taken and a seat is stored, the
        /// seat is released, and any message text becomes an exception whose message ends with "
        /// Release License Error". Returns 0 when no licence was held or no seat was stored,
        /// otherwise the native return code.
        /// </summary>
        protected override int ReleaseLicense()
        {
            if (!this.IsLicenseTaken)
            {
                CloseConnection();
                return 0;
            }
            CloseConnection();
            int retval = 0;
            StringBuilder pszMsg = new StringBuilder(200);
            try
            {
                if (this.m_interappSeatId[0] != 0)
                {
                    retval = ReleaseSPELLicense(this.m_interappSeatId, pszMsg);
                    if (!pszMsg.ToString().Equals(string.Empty))
                    {
                        throw new Exception(pszMsg.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                // Rewraps both the message-text exception above and any exception from the native
                // call, keeping only the original message.
                throw new Exception(ex.Message + " Release License Error");
            }
            return retval;
        }

        /// <summary>
        /// Each call builds and connects a new connection object from the base's site-server INI
        /// path and active plant name, and returns its data pile.
        /// </summary>
        protected override ISPDataPile GetActiveConnection()
        {
            m_spelConnection = new SPELConnectionNet();
            m_spelConnection.ConnectDB(base.SiteServerINI, base.ActivePlantName);
            return m_spelConnection.DataPile;
        }

        /// <summary>
        /// The connection is disposed only when it was not attached to an already open application;
        /// the shared connection pool COM object is released either way.
        /// </summary>
        private void CloseConnection()
        {
            if (!this.ConnectedFromOpenedApplication)
            {
                m_spelConnection.Dispose();
            }
            CommonUtils.ReleaseComObj(SPELConnectionNet._SPELConnectionPool);
        }

        /// <summary>
        /// Always reports the application as installed.
        /// </summary>
        protected override bool IsAppInstalled()
        {
            return true;
        }

        /// <summary>
        /// Expands attributes on the whole set, then looks for the enum key whose mapped name
        /// equals itemTypeName. A Motor key gives an LMMotors collection; any other known or
        /// unknown name gives a plain LMAItems.
        /// </summary>
        protected override LMAItemsBase CreateConcreteItems(ISPItems items, string itemTypeName)
        {
            LMAItemsBase out_LMAItems = null;
            items.ExpandAttributes();
            if (SPELCommon.SpelItemTypeNames.ContainsValue(itemTypeName))
            {
                // Reverse lookup over the name map; ContainsValue above guarantees First finds a
                // key, and if two keys share a name the first in enumeration order wins.
                var itemType = SPELCommon.SpelItemTypeNames.Keys.First(key => SPELCommon.SpelItemTypeNames[key] == itemTypeName);
                switch (itemType)
                {
                    case SPELCommon.SpelItemTypes.Motor:
                        out_LMAItems = new LMMotors(this, items, itemTypeName);
                        break;

                    default:
                        out_LMAItems = new LMAItems(this, items, itemTypeName);
                        break;
                }
            }
            else
            {
                out_LMAItems = new LMAItems(this, items, itemTypeName);
            }

            return out_LMAItems;
        }

        protected override LMAEnumAttListsBase CreateConcreteEnumAttLists(LMADataSourceBase ds)
        {
            LMAEnumAttListsBase out_LMAEnumAttLists = new LMAEnumAttLists(ds);
            return out_LMAEnumAttLists;
        }

        #region Public Members

        /// <summary>
        /// SPAPIM::LMADataSources.Collect.0
        /// API
        /// Collects the object collection from the system.
        /// [itemTypeName]: An item type you want to collect.
        /// [filter]: An optional instance of the LMAFilter object that specifies the criteria for some or all properties for the objects you want to collect.
        /// if SPELCommon.SpelItemTypeNames does contain key itemTypeName then item of relevant type will be created for example Motor
        /// </summary>
        public ILMAItems Collect(SPELCommon.SpelItemTypes spelItemType, ILMAFilter filter = null)
        {
            // Maps the enum to its type name and delegates to the string-named overload with the
            // filter.
            return Collect(SPELCommon.SpelItemTypeNames[spelItemType], filter);
        }

        /// <summary>
        /// SPAPIM::LMADataSource.Collect.1
        /// API
        /// Return Collection of items which are located in database.
        /// </summary>
        public void Collect(SPELCommon.SpelItemTypes itemTypeName, out ILMAItems items)
        {
            // Maps the enum to its type name and calls the unfiltered string overload.
            Collect(SPELCommon.SpelItemTypeNames[itemTypeName], out items);
        }

        /// <summary>
        /// SPAPIM::LMADataSource.Collect.2
        /// API
        /// Gets all instances of the specified item type, without filtering.
        /// </summary>
        public void Collect(string itemTypeName, out ILMAItems items)
        {
            items = null;
            // The navigation XML names only the item type, so every item of that type is returned.
            XmlDocument navXML = SpelUtilities.NavigationXML.BuildSimpleXMLNavigation(itemTypeName);
            Collect(itemTypeName, out items, navXML);
        }

        /// <summary>
        /// SPAPIM::LMADataSource.RetrievePlantItemByID.0
        /// API
        /// Returns an item by the provided id.
        /// [SP_ID]: The ID of the item to find.
        /// </summary>
        public void RetrievePlantItemByID(string SP_ID, out ILMAItem item)
        {
            // Searches the generic PlantItem type for SP_ID equal to the given ID and returns the
            // first match as a plain LMAItem; item stays null when the query returns an empty
            // collection.
            item = null;
            ILMAItems items = null;
            string itemTypeForSearch = "PlantItem";
            XmlDocument navXML = SpelUtilities.NavigationXML.BuildSimpleXMLNavigation(
                            itemTypeForSearch,
                            "SP_ID",
                            "=",
                            SP_ID);

            Collect(itemTypeForSearch, out items, navXML);

            if (items.Count > 0)
            {
                item = items[0];
            }
        }

        /// <summary>
        /// SPAPIM::LMADataSource.RetrievePlantItemByNameAndType.0
        /// API
        /// Retrive the plant based on the ItemTag and ItemType
        /// <param name="itemTag">- item name</param>
        /// <param name="itemType">- item type to search for</param>
        /// </summary>
        public void RetrievePlantItemByNameAndType(string itemTag, string itemType, out ILMAItem item)
        {
            item = null;
            ILMAItems items = null;
            // Filters itemType on ItemTag equal to itemTag; only the first match is returned, so
            // other items with the same tag are ignored.
            XmlDocument navXML = SpelUtilities.NavigationXML.BuildSimpleXMLNavigation(itemType, "ItemTag", "=", itemTag);

            Collect(itemType, out items, navXML);

            if (items.Count > 0)
            {
                item = items[0];
            }
        }

        /// <summary>
        /// SPAPIM::LMADataSource.CreateItem.1
        /// API
        /// Create a new instance of the item, and returns it.
        /// [itemTypeName]: The type of the item to construct.
        /// [newItem] = an instance of the new item just constructed.
        /// [isPersist] - flag, specifying wether to persit item in DB
        /// </summary>
        public int CreateItem(SPELCommon.SpelItemTypes itemTypeName, out ILMAItem newItem, bool isPersist = true)
        {
            // Returns 0 when a wrapper was produced and -1 otherwise; passing the enum lets Motor
            // produce an LMMotor.
            ISPELItem spelItem = GetBO(SPELCommon.SpelItemTypeNames[itemTypeName]).NewItem(isPersist, SPELCommon.SpelItemTypeNames[itemTypeName]);
            newItem = CreateConcreteItem(spelItem.wrappedISPItem, itemTypeName);
            return (newItem == null) ? -1 : 0;

        }

        /// <summary>
        /// Passes SpelItemTypes.Other, so the wrapper is always a plain LMAItem, reused or new,
        /// even for a motor type name.
        /// </summary>
        public int CreateItem(string itemTypeName, out ILMAItem newItem, bool isPersist)
        {
            ISPELItem spelItem = GetBO(itemTypeName).NewItem(isPersist, itemTypeName);
            newItem = CreateConcreteItem(spelItem.wrappedISPItem, SPELCommon.SpelItemTypes.Other);
            return (newItem == null) ? -1 : 0;
        }

        /// <summary>
        /// Same as the overload above, with persistence always on.
        /// </summary>
        public override int CreateItem(string itemTypeName, out ILMAItem newItem)
        {
            ISPELItem spelItem = GetBO(itemTypeName).NewItem(true, itemTypeName);
            newItem = CreateConcreteItem(spelItem.wrappedISPItem, SPELCommon.SpelItemTypes.Other);
            return (newItem == null) ? -1 : 0;
        }

        /// <summary>
        /// SPAPIM::LMADataSource.CreateItem.2
        /// API
        /// create new ILMAItem based on templateItem and out it to newItem.
        /// [templateItem]: SPELItem
        /// </summary>
        public override int CreateItem(ILMAItem templateItem, out ILMAItem newItem)
        {
            // A template that is not an LMAItem yields no item and a return of -1. Otherwise the
            // new item is created persisted, with the template's type and from the template's
            // SPELItem.
            LMAItem aTempAtem = templateItem as LMAItem;
            newItem = null;
            if (aTempAtem != null)
            {
                ISPItem ispItem = aTempAtem.SPELItem.wrappedISPItem;
                string itemType = ispItem.ItemType.Name;
                newItem = CreateConcreteItem(GetBO(itemType).NewItem(true, itemType, ((LMAItem)templateItem).SPELItem).wrappedISPItem);
            }

            return (newItem == null) ? -1 : 0;
        }

        /// <summary>
        /// API::SPAPIM::LMADataSource.SaveItem.0
        /// SaveItem calls save for default business object of the item type.
        /// </summary>
        public void SaveItem(ILMAItem item)
        {
            // The item must be an LMAItem; it is saved by the business object for its own type.
            string itemType = ((LMAItem)item).ItemType;
            GetBO(itemType).SaveItem(((LMAItem)item).SPELItem);
        }

        /// <summary>
        /// API::SPAPIM::LMADataSource.SaveItems.0
        /// Saves a collection of items. Use for new item of the same item Type only.
        /// </summary>
        public void SaveItems(ref ILMAItems items)
        {
            // Every item is saved with the business object for the first item's type, so all items
            // must share that type; because GetBO caches, only one fetch happens.
            string itemType = ((LMAItem)items[0]).ItemType;
            SPELItem spelItem = null;
            foreach (ILMAItem item in items)
            {
                spelItem = ((LMAItem)item).SPELItem;
                GetBO(itemType).SaveItem(spelItem);
            }
        }

        /// <summary>
        /// API::SPAP::LMADataSource.PropertyChange.0
        /// Set new item property (PropertyChange of bo) according to the new value “value”.
        /// [item]: The item (LMAItem) for which you wish to call method.
        /// [propertyName]: property name which value should be changed.
        /// [value]: new property value.
        /// </summary>
        public void PropertyChange(LMAItem item, string propertyName, object value)
        {
            // Routes the change through the business object for the item's type;
            // LMAAttribute.Value relies on this for every write.
            string itemType = item.ItemType;
            GetBO(itemType).PropertyChange(item.SPELItem, propertyName, value);
        }

        /// <summary>
        /// API::SPAP::LMADataSource.TryPropertyChange.0
        /// Method [TryPropertyChange] checks whether the changing of item property [propertyName] according to the new value “value” respects the business rules.
        /// </summary>
        /// <param name="item"> The item (LMAItem) for which you wish to call method. </param>
        /// <param name="propertyName"> property name which value should be changed. </param>
        /// <param name="value"> new property value. </param>
        public int TryPropertyChange(LMAItem item, string propertyName, object value)
        {
            // Returns the error code from the business object's result for the proposed change.
            string itemType = item.ItemType;
            IBOResult boResult = GetBO(itemType).TryPropertyChange(item.SPELItem, propertyName, value);
            return boResult.ErrorCode;
        }

        /// <summary>
        /// API::SPAP::LMADataSource.DeleteItems.0
        /// Deletes given set of items from the DB.
        /// </summary>
        public override void DeleteItems(ILMAItems items)
        {
            // Gathers the wrapped SPItems into one new SPItems collection with no keys. Deletes
            // them through the business object for the first item's type, so all items must share
            // that type.
            string itemType = items[0].ItemType;
            ISPItems ispItems = new WelleLia.SPItemsClass();
            foreach (LMAItem item in items)
            {
                ISPItem ispItem = item.SPELItem.wrappedISPItem;
                string key = null;
                ispItems.Add(ref ispItem, ref key);
            }
            ISPELItemsCollection spElItems = Factory.CreateSPELItemsCollection(ispItems);
            GetBO(itemType).DeleteItems(spElItems);
        }

        /// <summary>
        /// Builds one SP_ID filter per ID, joined with Or, and deletes through the generic ICommon
        /// business object; no item type is set in the XML.
        /// </summary>
        public void DeleteItems(IEnumerable<string> deletingItemsiDs)
        {
            var spelXML = new SpelUtilities.NavigationXML();
            foreach (var id in deletingItemsiDs)
            {
                spelXML.AddFilterItem("SP_ID", "=", id, SpelUtilities.NavigationConjunctions.Or, "");
            }
            GetBO("ICommon").DeleteItems(spelXML.XmlDoc.OuterXml);
        }

        /// <summary>
        /// #SPAP members::SpelDS.DeleteItems.0
        /// Deletes given set of items from the DB by type name.
        /// </summary>
        public override void DeleteItems(string typeName, IEnumerable<string> deletingItemsiDs)
        {
            // Unlike the ID-only overload, the navigation XML names the item type, and the
            // business object for typeName performs the deletion.
            var spelXML = new SpelUtilities.NavigationXML();

            spelXML.ItemType(typeName);

            foreach (var id in deletingItemsiDs)
            {
                spelXML.AddFilterItem("SP_ID", "=", id, SpelUtilities.NavigationConjunctions.Or, "");
            }
            GetBO(typeName).DeleteItems(spelXML.XmlDoc.OuterXml);
        }

        /// <summary>
        /// API::SPAP::LMADataSource.DuplicateItem.0
        /// Duplicates the item with the given id using the given duplication method <see cref="SPELCommon.SPELDuplicateMethod"/>.
        /// </summary>
        public void DuplicateItem(string itemId, SPELCommon.SPELDuplicateMethod duplicationMethod, out ILMAItem duplicatedItem)
        {
            // Looks the item up by ID first to learn its type. A missing item, or one without an
            // ItemTypeName attribute, returns with duplicatedItem null.
            ILMAItem itemForDuplicate;
            RetrievePlantItemByID(itemId, out itemForDuplicate);

            duplicatedItem = null;
            if (itemForDuplicate == null)
            {
                return;
            }
            if (itemForDuplicate.Attributes["ItemTypeName"] == null)
            {
                return;
            }
            ISPELItem ispEltem;
            IBOCommon bo = GetBO(itemForDuplicate.Attributes["ItemTypeName"].Value.ToString());
            // The duplication method is mapped to the business layer's own value before the call,
            // and the copy is wrapped as a new plain LMAItem.
            bo.DuplicateItem(string.Empty, itemId, SPELCommon.GetMappedDuplicationMethod(duplicationMethod), out ispEltem);

            duplicatedItem = new LMAItem(ispEltem.wrappedISPItem);
        }

        /// <summary>
        /// API::SPAP::LMADataSource.DuplicateItem.2
        /// Duplicates the given item using the given duplication method <see cref="SPELCommon.SPELDuplicateMethod"/>.
        /// </summary>
        public void DuplicateItem(ILMAItem itemForDuplicate, SPELCommon.SPELDuplicateMethod duplicationMethod, out ILMAItem duplicatedItem)
        {
            ISPELItem ispEltem;
            // The business object for the item's own type duplicates it; duplicatedItem stays null
            // when no copy comes back.
            GetBO(((LMAItem)itemForDuplicate).ItemType).DuplicateItem(string.Empty, ((LMAItem)itemForDuplicate).SPELItem, SPELCommon.GetMappedDuplicationMethod(duplicationMethod), out ispEltem);

            duplicatedItem = null;
            if(ispEltem != null)
                duplicatedItem = new LMAItem(ispEltem.wrappedISPItem);
        }

        /// <summary>
        /// Missing or blank type names are looked up by ID with GetItemType before the associate
        /// links the two items. If the associate raises SPELAssociateException, the business object
        /// for the child's type relates them instead.
        /// </summary>
        public void Relate(string parentID, string childID, string parentItemTypeName = null, string childItemTypeName = null)
        {
            IAssociate associate = Associate;
            try
            {
                if (String.IsNullOrEmpty(parentItemTypeName) || String.IsNullOrWhiteSpace(parentItemTypeName))
                    parentItemTypeName = GetItemType(parentID);
                if (String.IsNullOrEmpty(childItemTypeName) || String.IsNullOrWhiteSpace(childItemTypeName))
                    childItemTypeName = GetItemType(childID);

                associate.AssociateItems(parentID, childID, parentItemTypeName, childItemTypeName);
            }
            catch (Valnovex.Spel.ApplicationManager.SPELAssociateException)
            {
                GetBO(childItemTypeName).Relate(string.Empty, parentID, childID, parentItemTypeName, childItemTypeName);
            }

        }

        /// <summary>
        /// Tries the associate with no direction. On SPELAssociateException, the business object
        /// for the parent's type relates the items and receives the type names as given, which may
        /// be null.
        /// </summary>
        public void Relate(ILMAItem parentItem, ILMAItem childItem, string sourceItemTypeName = null, string targetItemTypeName = null)
        {
            ISPELItem child = ((LMAItem)childItem).SPELItem;
            ISPELItem parent = ((LMAItem)parentItem).SPELItem;
            IAssociate associate = Associate;
            try
            {
                associate.AssociateItems(parent, child, AssociateDirection.AD_NONE);
            }
            catch (Valnovex.Spel.ApplicationManager.SPELAssociateException)
            {
                GetBO(parentItem.ItemType).Relate(string.Empty, parent, child, sourceItemTypeName, targetItemTypeName);
            }
        }

        /// <summary>
        /// The associate disassociates by parent object and child ID. On SPELAssociateException,
        /// the business object chosen by the parent's ItemTypeName attribute unrelates them by IDs.
        /// </summary>
        public void UnRelate(ILMAItem parentItem, ILMAItem childItem, string sourceItemTypeName = "", string targetItemTypeName = "")
        {
            ISPELItem child = ((LMAItem)childItem).SPELItem;
            ISPELItem parent = ((LMAItem)parentItem).SPELItem;
            IAssociate associate = Associate;
            try
            {
                associate.Disassociate(parent, child.ID);
            }
            catch (Valnovex.Spel.ApplicationManager.SPELAssociateException)
            {
                GetBO(parentItem.Attributes["ItemTypeName"].Value.ToString()).UnRelate(string.Empty, parent.ID, child.ID, sourceItemTypeName, targetItemTypeName);
            }
        }

        /// <summary>
        /// Missing or blank type names are filled in by GetItemType, and the parent is retrieved
        /// through a business object so the associate can disassociate it from childID. On
        /// SPELAssociateException, the source type's business object unrelates the items by IDs.
        /// </summary>
        public void UnRelate(string parentID, string childID, string sourceItemTypeName = null, string targetItemTypeName = null)
        {
            IAssociate associate = Associate;
            try
            {
                if (String.IsNullOrEmpty(sourceItemTypeName) || String.IsNullOrWhiteSpace(sourceItemTypeName))
                    sourceItemTypeName = GetItemType(parentID);
                if (String.IsNullOrEmpty(targetItemTypeName) || String.IsNullOrWhiteSpace(targetItemTypeName))
                    targetItemTypeName = GetItemType(childID);

                ISPELItem parent = GetBO(targetItemTypeName).RetrieveItem(sourceItemTypeName, parentID);

                associate.Disassociate(parent, childID);
            }
            catch (Valnovex.Spel.ApplicationManager.SPELAssociateException)
            {
                GetBO(sourceItemTypeName).UnRelate(string.Empty, parentID, childID, sourceItemTypeName, targetItemTypeName);
            }

        }

        /// <summary>
        /// Returns parent IDs only; the raw XML stays local.
        /// </summary>
        public List<string> GetParents(string itemId)
        {
            List<string> itemIds = new List<string>();
            string itemsXML = null;

            GetRelatedIds(itemId, ref itemsXML, itemIds, RelatedDirection.Parents);

            return itemIds;
        }

        /// <summary>
        /// Also hands the raw children XML back through itemsXML.
        /// </summary>
        public List<string> GetChildren(string itemId, ref string itemsXML)
        {
            List<string> itemIds = new List<string>();
            GetRelatedIds(itemId, ref itemsXML, itemIds, RelatedDirection.Childeren);

            return itemIds;
        }

        public LMAEnumAttLists CodeLists
        {
            // Casts the base's lists to the concrete type that CreateConcreteEnumAttLists creates.
            get { return (LMAEnumAttLists)(ILMAEnumAttLists)base.CodeLists; }
        }

        public LMAEnumAttList GetCodeList(object vKey)
        {
            // Casts the base's list for vKey to the concrete LMAEnumAttList.
            return (LMAEnumAttList)(ILMAEnumAttList)base.GetCodeList(vKey);
        }
        #endregion
    }
}
