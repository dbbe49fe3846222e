/*
 * Adapts a COM business object to the common IBOCommon interface, turning any nonzero integer
 * return code into an SPELBOException carrying the object's LastErrorMessage. Most members are
 * explicit interface implementations. Overloads call one another through _AsBoCommon, so the
 * simpler ones fill in defaults and delegate to the fuller ones. Items cross the boundary by
 * unwrapping wrappedISPItem on the way in and by wrapping COM results through SpelItems.Factory on
 * the way out. Row queries use ServiceRequest to turn query XML into a navigation object, then
 * read rows with a ConnectionReader over the business object's data pile.
 */
using System;
using Valnovex.BELTEVIK;
using Valnovex.Spel.SpelItems;
using Valnovex.Spel.BO.Common;
using InteropSPELBusinessInf;
using WelleLia;
using VBA;
using Collection = VBA.Collection;
using SpelUtilities.Collections.Generic;
using SpelUtilities.Collections;

namespace Valnovex.Spel.ApplicationManager
{
    public class BOAdapter : Valnovex.Spel.BO.Common.IBOCommon
    {
        /// <summary>
        /// This object itself, typed as the interface. Explicit interface members can only be
        /// called through an interface reference, so overloads use this field to reach one another.
        /// </summary>
        private Valnovex.Spel.BO.Common.IBOCommon _AsBoCommon;
        #region IBO Implementation

        #region Local Data Pile Members

        /// <summary>
        /// Assigned once in the constructor and never null afterwards. This class never releases
        /// it.
        /// </summary>
        private InteropSPELBusinessInf.IBOCommon _ComBO = null;
        
        #endregion

        #region Local Data Pile Methods
                        
        public BOAdapter(InteropSPELBusinessInf.IBOCommon comBO)
        {
            if (comBO == null)
                throw new ArgumentNullException("comBO", "comBO is null.");

            _ComBO = comBO;
            _AsBoCommon = this;
        }

        #endregion
        #endregion

        #region IBO

        /// <summary>
        /// COM fills a fresh SPItemsClass, passed by ref, with the items matched by the navigation
        /// XML. The filled collection is wrapped for the caller.
        /// </summary>
        ISPELItemsCollection Valnovex.Spel.BO.Common.IBOCommon.RetrieveItems(string xml)
        {
            if (String.IsNullOrEmpty(xml))
            {
                throw new ArgumentException("xml is null or empty.", "xml");
            }

            ISPItems itemsCollection = new SPItemsClass();

            int retrieveStatus = _ComBO.RetrieveISPItems(ref itemsCollection, xml);

            if (retrieveStatus != 0)
            {
                throw new SPELBOException(retrieveStatus, _ComBO.LastErrorMessage);
            }

            return SpelItems.Factory.CreateSPELItemsCollection(itemsCollection);
        }

        /// <summary>
        /// Runs the full retrieval and keeps only the first item. For example, a query that matches
        /// three items returns the first of them, and one that matches none returns null.
        /// </summary>
        ISPELItem Valnovex.Spel.BO.Common.IBOCommon.RetrieveItem(string xml)
        {
            if (String.IsNullOrEmpty(xml))
            {
                throw new ArgumentException("xml is null or empty.", "xml");
            }
            ISPELItemsCollection items=_AsBoCommon.RetrieveItems(xml);
            if (items.Count>0)
            {
               return System.Linq.Enumerable.First(items);
            }
            return null;
        }

        ISPELItem Valnovex.Spel.BO.Common.IBOCommon.RetrieveItem(string itemType, string SP_ID)
        {
            if (String.IsNullOrEmpty(itemType))
            {
                throw new ArgumentException("itemType is null or empty.", "itemType");
            }
            if (String.IsNullOrEmpty(SP_ID))
            {
                throw new ArgumentException("SP_ID is null or empty.", "SP_ID");
            }
            // Builds navigation XML selecting itemType rows where SP_ID equals the given value;
            // OuterXml turns that document into the string the XML overload expects.
            String xmlLoad = SpelUtilities.NavigationXML.BuildSimpleXMLNavigation(itemType, "SP_ID", "=", SP_ID).OuterXml;
            return _AsBoCommon.RetrieveItem(xmlLoad);
        }

        /// <summary>
        /// Probes PlantItem, then Document, then RefDocument. On the first hit it reads the item
        /// again using that row's ItemTypeName. For example, an id that exists only as a Document
        /// costs three retrievals: the PlantItem miss, the Document hit and the re-read. An id
        /// found under none of the three returns null.
        /// </summary>
        ISPELItem Valnovex.Spel.BO.Common.IBOCommon.RetrieveItem(string SP_ID, bool getConcreteItem)
        {
            if (String.IsNullOrEmpty(SP_ID))
            {
                throw new ArgumentException("SP_ID is null or empty.", "SP_ID");
            }
            ISPELItem item = _AsBoCommon.RetrieveItem("PlantItem", SP_ID);
            if (!object.ReferenceEquals(item, null))
            {
                return _AsBoCommon.RetrieveItem(item.Attributes["ItemTypeName"].ValueAsString, SP_ID);
            }
            item = _AsBoCommon.RetrieveItem("Document", SP_ID);
            if (!object.ReferenceEquals(item, null))
            {
                return _AsBoCommon.RetrieveItem(item.Attributes["ItemTypeName"].ValueAsString, SP_ID);
            }
            item = _AsBoCommon.RetrieveItem("RefDocument", SP_ID);
            if (!object.ReferenceEquals(item, null))
            {
                return _AsBoCommon.RetrieveItem(item.Attributes["ItemTypeName"].ValueAsString, SP_ID); 
            }
            return null;
        }

        /// <summary>
        /// Builds one OrderedDictionary per row, with entries in column order. The whole result is
        /// built before returning, and the reader is disposed even if a read fails.
        /// </summary>
        IRetrieveResult Valnovex.Spel.BO.Common.IBOCommon.Retieve(string xml)
        {
            if (String.IsNullOrEmpty(xml))
            {
                throw new ArgumentException("xml is null or empty.", "xml");
            }

            IRetrieveResult result = new RetrieveResult();

            // Need to manage Reader lifetime.
            using (ConnectionReader reader = GetReader(xml))            
            {
                reader.Open();
                while (reader.GetNextRow())
                {
                    System.Collections.Specialized.OrderedDictionary dic = new System.Collections.Specialized.OrderedDictionary();

                    // The dictionary is added before it is filled. This works because the list
                    // holds a reference to it.
                    result.Add(dic);

                    for (int i = 0; i < reader.DataLength; i++)
                    {
                        string name = reader.GetAttNameByIndex(i);
                        // A column with no name is keyed "Attribute" plus its index; for example,
                        // column 2 becomes "Attribute2". OrderedDictionary.Add throws
                        // ArgumentException if two columns produce the same key.
                        if (!String.IsNullOrEmpty(name))
                        {
                            dic.Add(name, reader[i]);
                        }
                        else
                        {                            
                            dic.Add("Attribute" + i.ToString(), reader[i]);
                        }
                    }
                }
            }

            return result;

        }

        /// <summary>
        /// Sends the XML to the "GetISPNavigationFromXML" service request under the key "xml". It
        /// reads element 0 of the result as an ISPNavigation, and `as` gives null when that element
        /// is some other type. The caller owns the returned reader and must dispose it, as both
        /// callers do with using.
        /// </summary>
        private ConnectionReader GetReader(String xml)
        {
            if (String.IsNullOrEmpty(xml))
            {
                throw new ArgumentException("xml is null or empty.", "xml");
            }

            System.Collections.Generic.Dictionary<String, Object> outParams =
                new System.Collections.Generic.Dictionary<String, Object>();

            outParams.Add("xml", xml);

            System.Collections.Generic.List<Object> serviceRequestResult = _AsBoCommon.ServiceRequest("GetISPNavigationFromXML", outParams);
      
            ISPNavigation nav = serviceRequestResult[0] as ISPNavigation;

            ConnectionReader reader = new ConnectionReader(nav, _ComBO.BoDataPile);

            return reader;
        }

        bool Valnovex.Spel.BO.Common.IBOCommon.IsExists(string xml)
        {
            if (String.IsNullOrEmpty(xml))
            {
                throw new ArgumentException("xml is null or empty.", "xml");
            }
            // Existence is decided by the first row alone: GetNextRow is called once and the
            // reader is then disposed.
            using (ConnectionReader reader = GetReader(xml))
            {
                reader.Open();

                return reader.GetNextRow();
            }                                    
        }

        void Valnovex.Spel.BO.Common.IBOCommon.SaveItems(ISPELItemsCollection items)
        {
            if (items == null)
            {
                throw new ArgumentNullException("items", "items is null.");
            }

            // COM needs its own item collection, so the wrapped items are copied into a new
            // SPItemsClass before saving.
            SPItemsClass collection = UnWrapSpelItemsCollection(items);

            int rc = _ComBO.SaveISPItems(collection, 1, false);

            if (rc != 0)
            {
                throw new SPELBOException(rc, _ComBO.LastErrorMessage);
            }
        }

        private static SPItemsClass UnWrapSpelItemsCollection(ISPELItemsCollection items)
        {
            if (items == null)
            {
                throw new ArgumentNullException("items", "items is null.");
            }

            // Builds the COM collection keyed by each item's ID and holding the item's wrapped COM
            // object. Items keep the order in which the wrapper enumerates them.
            SPItemsClass collection = new SPItemsClass();

            foreach (ISPELItem item in items)
            {
                String key = item.ID;
                ISPItem wrappedItem = item.wrappedISPItem;

                // SPItemsClass.Add takes both arguments by ref, which is why the value and key are
                // first copied into locals.
                collection.Add(ref wrappedItem, ref key);
            }

            return collection;
        }

        void Valnovex.Spel.BO.Common.IBOCommon.SaveItem(ISPELItem item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item", "item is null.");
            }

            // A single item is saved through a one-element collection, so every save goes through
            // SaveItems and its error handling.
            ISPELItemsCollection collection = SpelItems.Factory.CreateSPELItemsCollection();
            collection.Add(item);

            _AsBoCommon.SaveItems(collection);            
        }
        
        ISPELItem Valnovex.Spel.BO.Common.IBOCommon.NewItem(bool persist, string itemType)
        {
            if (String.IsNullOrEmpty(itemType))
            {
                throw new ArgumentException("itemType is null or empty.", "itemType");
            }

            // Passes a null source item, so the new item is created without one.
            return _AsBoCommon.NewItem(persist, itemType, null);
        }

        ISPELItem Valnovex.Spel.BO.Common.IBOCommon.NewItem(bool persist, string itemType, ISPELItem sourceItem)
        {
            if (String.IsNullOrEmpty(itemType))
            {
                throw new ArgumentException("itemType is null or empty.", "itemType");
            }

            // comItem is filled through ref by NewISPItem. sourceItem is optional; when it is
            // null, COM receives null in its place.
            ISPItem comItem = null;
            ISPItem sourceComItem = null;
            if (sourceItem != null)
            {
                sourceComItem = sourceItem.wrappedISPItem;
            }
            int errCode = _ComBO.NewISPItem(persist, itemType, ref comItem, sourceComItem, "", null);

            if (errCode != 0)
            {
                throw new SPELBOException(errCode, _ComBO.LastErrorMessage);
            }

            return SpelItems.Factory.CreateSPELItem(comItem);
        }

        /// <summary>
        /// Unlike ServiceRequest, options must not be null. The options are copied into a
        /// COM-created collection, and the profile's resulting items are collected into a fresh
        /// SPItemsClass and returned wrapped.
        /// </summary>
        ISPELItemsCollection Valnovex.Spel.BO.Common.IBOCommon.ApplyProfile(string profileID, System.Collections.Generic.Dictionary<string, object> options)
        {
            if (String.IsNullOrEmpty(profileID))
            {
                throw new ArgumentException("profileID is null or empty.", "profileID");
            }

            if (options == null)
            {
                throw new ArgumentNullException("options", "options is null.");
            }

            Collection wrappedOptions = GetNewVB6Collection();
            VB6CollectionWrapper<object> vb6Params = 
                new VB6CollectionWrapper(wrappedOptions);

            foreach (var key in options.Keys)
            {
                vb6Params.Add(options[key], key);
            }

            Valnovex.BELTEVIK.ISPItems comItems = new SPItemsClass();

            int errCode = _ComBO.ApplyProfile(profileID, comItems, vb6Params.WrappedCollection);

            if (errCode != 0)
            {
                string errMsg = _ComBO.LastErrorMessage;
                throw new SPELBOException(errCode, errMsg);
            }

            ISPELItemsCollection nodes = SpelItems.Factory.CreateSPELItemsCollection(comItems);
            return nodes;
        }

        /// <summary>
        /// A null inParams is allowed and sends an empty collection. The result is null when COM
        /// returns no output collection, so callers that index the list, such as GetReader, depend
        /// on the service always returning one.
        /// </summary>
        System.Collections.Generic.List<Object> Valnovex.Spel.BO.Common.IBOCommon.ServiceRequest(string serviceName, 
                                                    System.Collections.Generic.Dictionary<string, object> inParams)
        {
            if (String.IsNullOrEmpty(serviceName))
            {
                throw new ArgumentException("serviceName is null or empty.", "serviceName");
            }            

            Collection wrappedIn = GetNewVB6Collection();
            VB6CollectionWrapper<object> vb6Params = 
                new VB6CollectionWrapper(wrappedIn);

            if (!object.ReferenceEquals(inParams, null))
            {
                foreach (var key in inParams.Keys)
                {
                    vb6Params.Add(inParams[key], key);
                }
            }

            // Starts null and is set by COM through ref; it stays null when the service produces
            // no output.
            Collection wrappedOut = null;
            int errCode = _ComBO.ServiceRequest(serviceName, vb6Params.WrappedCollection, ref wrappedOut);
            if (errCode != 0)
            {
                string errMsg = _ComBO.LastErrorMessage;
                throw new SPELBOException(errCode, errMsg);
            }

            System.Collections.Generic.List<Object> list = null;
            if (!object.ReferenceEquals(wrappedOut, null))
            {                
                list = new System.Collections.Generic.List<Object>();
                foreach (Object attribute in wrappedOut)
                {                
                    list.Add(attribute);
                }
            }
            
            return list;
            
        }

        /// <summary>
        /// Gets an empty VBA Collection from the COM object itself through the
        /// "CreateEmptyCollection" service request, which takes no inputs. Each ServiceRequest or
        /// ApplyProfile call therefore makes one extra COM round trip.
        /// </summary>
        private Collection GetNewVB6Collection()
        {
            Collection returnCol = null;
            int errCode = _ComBO.ServiceRequest("CreateEmptyCollection", null, ref returnCol);
            if (errCode != 0)
            {
                throw new SPELBOException(errCode, _ComBO.LastErrorMessage);
            }
            return returnCol;
        }

        /// <summary>
        /// Deletes one wrapped item in a single COM call, passing true and an empty string as fixed
        /// arguments.
        /// </summary>
        void Valnovex.Spel.BO.Common.IBOCommon.DeleteItem(ISPELItem itemToDelete)
        {
            if (itemToDelete == null)
            {
                throw new ArgumentNullException("itemToDelete", "itemToDelete is null.");
            }
            int rc = _ComBO.DeleteItem(itemToDelete.wrappedISPItem, true, "");

            if (rc != 0)
            {
                throw new SPELBOException(rc, _ComBO.LastErrorMessage);
            }
        }

        void Valnovex.Spel.BO.Common.IBOCommon.DeleteItems(ISPELItemsCollection itemsToDelete)
        {
            if (itemsToDelete == null)
            {
                throw new ArgumentNullException("itemsToDelete", "itemsToDelete is null.");
            }

            // The wrapped items are unwrapped into a new COM collection and deleted in a single
            // COM call.
            int rc = _ComBO.DeleteItems(UnWrapSpelItemsCollection(itemsToDelete), true);

            if (rc != 0)
            {
                throw new SPELBOException(rc, _ComBO.LastErrorMessage);
            }
        }

        /// <summary>
        /// originalAttributes is optional; when it is supplied, its COM attributes go in by ref.
        /// Anything COM writes back through that ref is not passed on to the caller.
        /// </summary>
        void Valnovex.Spel.BO.Common.IBOCommon.PropertyChange(ISPELItem item, string propertyName, object value, ISPELAttributesCollection originalAttributes)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item", "item is null.");
            }

            if (String.IsNullOrEmpty(propertyName))
            {
                throw new ArgumentException("propertyName is null or empty.", "propertyName");
            }

            ISPAttributes comAttr = null;
            if (originalAttributes != null)
            {
                comAttr = originalAttributes.WrappedAttributes;
            }            

            int rc = _ComBO.PropertyChange(item.wrappedISPItem, propertyName, value, ref comAttr);
            if (rc != 0)
            {
                string errMsg = _ComBO.LastErrorMessage;
                throw new SPELBOException(rc, errMsg);
            }
        }

        void Valnovex.Spel.BO.Common.IBOCommon.PropertyChange(ISPELItem item, string propertyName, object value)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item", "item is null.");
            }

            if (String.IsNullOrEmpty(propertyName))
            {
                throw new ArgumentException("propertyName is null or empty.", "propertyName");
            }

            // Forwards with null original attributes, so COM receives a null attribute reference.
            _AsBoCommon.PropertyChange(item, propertyName, value, null);
        }

        void Valnovex.Spel.BO.Common.IBOCommon.DeleteItems(string xml)
        {
            if (String.IsNullOrEmpty(xml))
            {
                throw new ArgumentException("xml is null or empty.", "xml");
            }

            // Deletion takes two steps: the items are retrieved first, then the same collection is
            // deleted. A query that matches nothing leads to a delete of an empty collection.
            _AsBoCommon.DeleteItems(_AsBoCommon.RetrieveItems(xml));
            
        }

        string Valnovex.Spel.BO.Common.IBOCommon.GetChildren(string SP_ID)
        {
            if (String.IsNullOrEmpty(SP_ID))
            {
                throw new ArgumentException("SP_ID is null or empty.", "SP_ID");
            }

            String childrenXml = String.Empty;
            // childrenXml starts empty and is replaced by COM through ref; on success that
            // returned string is passed back unchanged.
            int rc = _ComBO.GetChildren(SP_ID, ref childrenXml);
            if (rc != 0)
            {
                throw new SPELBOException(rc, _ComBO.LastErrorMessage);
            }
            return childrenXml;
        }        

        /// <summary>
        /// Same COM call as PropertyChange, but a failure is reported in the result instead of
        /// thrown. The code and LastErrorMessage are copied even when rc is 0, so callers should
        /// check ErrorCode.
        /// </summary>
        IBOResult Valnovex.Spel.BO.Common.IBOCommon.TryPropertyChange(ISPELItem item, string propertyName, object value, 
                                                                 ISPELAttributesCollection originalAttributes)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item", "item is null.");
            }

            if (String.IsNullOrEmpty(propertyName))
            {
                throw new ArgumentException("propertyName is null or empty.", "propertyName");
            }

            ISPAttributes comAttr = null;
            if (originalAttributes != null)
            {
                comAttr = originalAttributes.WrappedAttributes;
            }            

            int rc = _ComBO.PropertyChange(item.wrappedISPItem, propertyName, value, ref comAttr);
            BOResult result = new BOResult();

            result.ErrorCode = rc;
            result.ErrorMessage = _ComBO.LastErrorMessage;

            return result;
        }

        IBOResult Valnovex.Spel.BO.Common.IBOCommon.TryPropertyChange(ISPELItem item, string propertyName, object value)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item", "item is null.");
            }

            if (String.IsNullOrEmpty(propertyName))
            {
                throw new ArgumentException("propertyName is null or empty.", "propertyName");
            }

            return _AsBoCommon.TryPropertyChange(item, propertyName, value, null);
        }

        ISPDataPile Valnovex.Spel.BO.Common.IBOCommon.BODataPile
        {
            // Exposes the COM data pile directly; GetReader passes the same pile to every
            // ConnectionReader.
            get { return _ComBO.BoDataPile; }
        }

        string Valnovex.Spel.BO.Common.IBOCommon.ItemType
        {
            get
            {
                return _ComBO.ItemType;
            }
            set
            {
                _ComBO.ItemType = value;
            }
        }

        /// <summary>
        /// No arguments are checked here; every value goes to RelateIspItem as given, and only a
        /// nonzero return code raises an error.
        /// </summary>
        void Valnovex.Spel.BO.Common.IBOCommon.Relate(string relationName, string leftID, string rightID, string leftItemType, string rightItemType)
        {
            int rc = _ComBO.RelateIspItem(relationName, leftID, rightID, leftItemType, rightItemType);
            if (rc != 0)
            {
                throw new SPELBOException(rc, _ComBO.LastErrorMessage);
            }

        }
        void Valnovex.Spel.BO.Common.IBOCommon.Relate(string relationName, ISPELItem childItem, ISPELItem parentItem, string leftItemType, string rightItemType)
        {
            // childItem and parentItem are dereferenced without a null check, so a null item
            // throws NullReferenceException before COM is called.
            int rc = _ComBO.RelateIspItem(relationName, childItem.wrappedISPItem, parentItem.wrappedISPItem, leftItemType, rightItemType);
            if (rc != 0)
            {
                throw new SPELBOException(rc, _ComBO.LastErrorMessage);
            }
        }

        public void UnRelate(string relationName, string leftID, string rightID, string leftItemType, string rightItemType)
        {
            // Public on the class rather than part of the interface; it mirrors Relate by id, with
            // UnRelateIspItem.
            int rc = _ComBO.UnRelateIspItem(relationName, leftID, rightID, leftItemType, rightItemType);
            if (rc != 0)
            {
                throw new SPELBOException(rc, _ComBO.LastErrorMessage);
            }

        }


        void Valnovex.Spel.BO.Common.IBOCommon.DuplicateItem(string sTemplate, string itemId, InteropSPELBusinessInf.DuplicationMethod duplicationMethod, out ISPELItem duplicatedItem)
        {
            ISPItem item = new SPItemClass();  // this line is necessary because of COM wrappers bug

            // The pre-created item is passed by ref and receives the duplicate. Missing.Value
            // fills the optional COM parameters. The result is wrapped through
            // SPELItem.GetSPELItemRef, not SpelItems.Factory.
            int errCode=_ComBO.DuplicateItem(sTemplate,itemId,duplicationMethod,ref item,System.Reflection.Missing.Value,null,System.Reflection.Missing.Value,null,0);
            if (errCode != 0)
            {
                throw new SPELBOException(errCode, _ComBO.LastErrorMessage);
            }
            duplicatedItem=SPELItem.GetSPELItemRef(item);

        }

        void Valnovex.Spel.BO.Common.IBOCommon.DuplicateItem(string sTemplate, ISPELItem item, InteropSPELBusinessInf.DuplicationMethod duplicationMethod, out ISPELItem duplicatedItem)
        {
            ISPItem duplicatedSpItem=new SPItemClass();  // this line is necessary because of COM wrappers bug

            // Before the call, the blank target takes the source item's data pile. The duplicate
            // is identified by item.ID, so item must not be null.
            duplicatedSpItem.ISPDataPile=item.wrappedISPItem.ISPDataPile;
            
            int errCode=_ComBO.DuplicateItem(sTemplate,item.ID,duplicationMethod,ref duplicatedSpItem,System.Reflection.Missing.Value,null,System.Reflection.Missing.Value,null,0);
            if (errCode != 0)
            {
                throw new SPELBOException(errCode, _ComBO.LastErrorMessage);
            }
            duplicatedItem=SPELItem.GetSPELItemRef(duplicatedSpItem);

        }

        public void GetChildren(string SP_ID, ref string itemsXml)
        {
            // The caller's itemsXml is sent in and overwritten by COM, unlike the interface
            // version, which starts from an empty string and returns the result.
            int errCode = _ComBO.GetChildren(SP_ID, ref itemsXml);
            if (errCode != 0)
            {
                throw new SPELBOException(errCode, _ComBO.LastErrorMessage);
            }
    
        }

        public void GetParents(string SP_ID, ref string itemsXml)
        {
            // Same ref pattern as GetChildren, reading parents instead.
            int errCode = _ComBO.GetParents(SP_ID, ref itemsXml);
            if (errCode != 0)
            {
                throw new SPELBOException(errCode, _ComBO.LastErrorMessage);
            }
        }

        #endregion
    }
}
