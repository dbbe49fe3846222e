/*
 * Stand-in for the host's business-object server (InteropSPELBusinessInf: the BODispatcher and
 * Associate coclasses, ProgIds SPELBO.BODispatcher and SPELBO.Associate). Its business objects
 * retrieve, create, save, delete and relate items of the plant that the data pile stand-in keeps
 * (stubs/Valnovex.BELTEVIK): navigation XML (the format of the InteropSPELUtil stand-in) becomes
 * the data pile's navigation (item type, filter with compound child filters, layout); relations
 * are rows of the plant's ItemRelationship table (RelationName, LeftID, RightID). After a new
 * item, a save or a delete it publishes the item event (AfterNewItem, AfterSaveItem,
 * AfterDeleteItem; InData "item" and "ConnectionID") through the observer hub's COM classes, as
 * the host's server does. Return codes: 0 done, 1 failed (LastErrorMessage says why).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml;
using Valnovex.BELTEVIK;
using Valnovex.BELTEVIK.StandIn;

namespace InteropSPELBusinessInf
{
    public enum DuplicationMethod
    {
        dimCatalogToCatalog,
        dimCatalogToProject,
        dimProjectToProject,
        dimRefPlantToPlant,
        dimRefRDEToRDE
    }

    /// <summary>Numbered as Valnovex.Spel.BO.Common.AssociateDirection: the two are cast by value.</summary>
    public enum AssociateDirection
    {
        AD_NONE = 0,
        arForward = 1,
        adiChildren = 2,
        arDisassociate = 3
    }

    public interface IBODispatcher
    {
        IBOCommon OpenBO(string itemType);
    }

    public interface IBOCommon
    {
        string ItemType { get; set; }
        string LastErrorMessage { get; }
        ISPDataPile BoDataPile { get; }
        int PlantConnection(int connectionID);
        int RetrieveISPItems(ref ISPItems items, string xml);
        int SaveISPItems(ISPItems items, int saveMode, bool validate);
        int NewISPItem(bool persist, string itemType, ref ISPItem item, ISPItem sourceItem, string templateName, object attributes);
        int DeleteItem(ISPItem item, bool permanent, string reason);
        int DeleteItems(ISPItems items, bool permanent);
        int PropertyChange(ISPItem item, string propertyName, object value, ref ISPAttributes originalAttributes);
        int ApplyProfile(string profileID, ISPItems items, VBA.Collection options);
        int ServiceRequest(string serviceName, VBA.Collection inParams, ref VBA.Collection outParams);
        int RelateIspItem(string relationName, object left, object right, string leftItemType, string rightItemType);
        int UnRelateIspItem(string relationName, object left, object right, string leftItemType, string rightItemType);
        int GetChildren(string SP_ID, ref string itemsXml);
        int GetParents(string SP_ID, ref string itemsXml);
        int DuplicateItem(string sTemplate, string itemId, DuplicationMethod duplicationMethod, ref ISPItem item, object arg1, object arg2, object arg3, object arg4, int flags);
    }

    public interface IAssociate
    {
        int ConnectionID { get; set; }
        string LastErrorMessage { get; }
        int Associate(object source, object target, AssociateDirection direction, string sourceItemType, string targetItemType, string currentParentID, bool duplicate, int foreignConnectionID);
        int ServiceRequest(string requestName, VBA.Collection inParams, ref VBA.Collection outParams);
    }

    [ComVisible(true), ProgId("SPELBO.BODispatcher"), ClassInterface(ClassInterfaceType.None)]
    public class BODispatcherClass : IBODispatcher
    {
        public IBOCommon OpenBO(string itemType)
        {
            return new BOCommonClass { ItemType = itemType };
        }
    }

    /// <summary>The business object of one item type, bound to a plant connection.</summary>
    public class BOCommonClass : IBOCommon
    {
        private const string Relations = "ItemRelationship";

        public string ItemType { get; set; }
        public string LastErrorMessage { get; private set; }
        public int ConnectionID { get; private set; }
        public ISPDataPile BoDataPile => Plant.DataPile;

        public int PlantConnection(int connectionID)
        {
            ConnectionID = connectionID;
            return 0;
        }

        /// <summary>The items the navigation XML selects, in a new collection.</summary>
        public int RetrieveISPItems(ref ISPItems items, string xml)
        {
            ISPNavigation navigation = Navigation(xml);
            ISPItems found = null;
            string noWhere = "";
            bool parentIDs = false;
            if (Plant.DataPile.CreateCollection(ref navigation, ref found, ref noWhere, ref parentIDs) != 0) return Fail(Plant.DataPile.LastErrorMessage);
            items = found;
            return 0;
        }

        public int SaveISPItems(ISPItems items, int saveMode, bool validate)
        {
            foreach (ISPItem item in Each(items))
            {
                if (item.Commit() != 0) return Fail(Message(item));
                Publish("AfterSaveItem", item);
            }
            return 0;
        }

        /// <summary>A new item of the type, with the source item's values but its own SP_ID.</summary>
        public int NewISPItem(bool persist, string itemType, ref ISPItem item, ISPItem sourceItem, string templateName, object attributes)
        {
            bool later = false;
            ISPItem made = null;
            ISPAttributes noAttributes = null;
            if (Plant.DataPile.ItemFactory(ref later, ref itemType, ref made, ref sourceItem, ref noAttributes) != 0) return Fail(Plant.DataPile.LastErrorMessage);
            if (Has(made, "ItemTypeName")) made.Attributes["ItemTypeName"].Value = itemType;
            if (persist && made.Commit() != 0) return Fail(Message(made));
            item = made;
            Publish("AfterNewItem", made);
            return 0;
        }

        public int DeleteItem(ISPItem item, bool permanent, string reason)
        {
            if (item.Delete(ref permanent) != 0) return Fail(Message(item));
            Plant.EnsureRelations();
            Plant.Command("DELETE FROM " + Plant.Quote(Relations) + " WHERE LeftID = @p0 OR RightID = @p0", item.ID).ExecuteNonQuery();
            Publish("AfterDeleteItem", item);
            return 0;
        }

        /// <summary>
        /// The items of a caller's collection, read by index: a collection the caller made with
        /// `new SPItemsClass()` reaches here through COM, and Mono's enumerator marshaler can't
        /// hand this process's own enumerator back across it.
        /// </summary>
        internal static IEnumerable<ISPItem> Each(ISPItems items)
        {
            for (int i = 1; i <= items.Count; i++) yield return items[i];
        }

        public int DeleteItems(ISPItems items, bool permanent)
        {
            var all = new List<ISPItem>();
            all.AddRange(Each(items));
            foreach (ISPItem item in all)
                if (DeleteItem(item, permanent, "") != 0) return 1;
            return 0;
        }

        public int PropertyChange(ISPItem item, string propertyName, object value, ref ISPAttributes originalAttributes)
        {
            if (!Has(item, propertyName)) return Fail("Item " + item.ID + " has no attribute " + propertyName + ".");
            item.Attributes[propertyName].Value = value;
            return 0;
        }

        public int ApplyProfile(string profileID, ISPItems items, VBA.Collection options)
        {
            return Fail("Profile " + profileID + " is not in the plant.");
        }

        /// <summary>
        /// CreateEmptyCollection: a new collection; GetISPNavigationFromXML (in "xml"): the data pile's
        /// navigation of that XML; DisconnectCableWired ("CableID", "CableSide"): clears what the
        /// cable's side connects to; GETSLDPARENTSIDS ("k" an SP_ID, "k1" and "k2" string lists): adds
        /// to "k1" the items the item hangs from on the single line diagram (the left ends of its
        /// "SLD" relations) and to "k2" those of them that are buses.
        /// </summary>
        public int ServiceRequest(string serviceName, VBA.Collection inParams, ref VBA.Collection outParams)
        {
            switch (serviceName)
            {
                case "CreateEmptyCollection":
                    outParams = new VBA.CollectionClass();
                    return 0;
                case "GetISPNavigationFromXML":
                    object navigation = Navigation(Convert.ToString(Param(inParams, "xml"))), missing = Type.Missing;
                    outParams = new VBA.CollectionClass();
                    outParams.Add(ref navigation, ref missing, ref missing, ref missing);
                    return 0;
                case "ExecuteSQL":
                    Plant.Command(Convert.ToString(Param(inParams, "k"))).ExecuteNonQuery();
                    return 0;
                case "DisconnectCableWired":
                    string column = "SP_ConnectionSide" + Convert.ToInt32(Param(inParams, "CableSide")) + "ID";
                    if (!Plant.Columns("Cable").Contains(column)) return Fail("Cables have no " + column + ".");
                    Plant.Command("UPDATE Cable SET " + Plant.Quote(column) + " = NULL WHERE SP_ID = @p0", Convert.ToString(Param(inParams, "CableID"))).ExecuteNonQuery();
                    return 0;
                case "GETSLDPARENTSIDS":
                    dynamic parents = Param(inParams, "k1"), buses = Param(inParams, "k2");
                    Plant.EnsureRelations();
                    var parentIDs = new List<string>();
                    using (var reader = Plant.Command("SELECT LeftID FROM " + Plant.Quote(Relations) + " WHERE RelationName = 'SLD' AND RightID = @p0", Convert.ToString(Param(inParams, "k"))).ExecuteReader())
                        while (reader.Read()) parentIDs.Add(reader.GetString(0));
                    foreach (string parentID in parentIDs)
                    {
                        parents.Add(parentID);
                        ISPItem parent = Find(parentID);
                        if (parent != null && parent.ItemType.Name == "Bus") buses.Add(parentID);
                    }
                    outParams = new VBA.CollectionClass();
                    return 0;
            }
            return Fail("Service " + serviceName + " is not known.");
        }

        public int RelateIspItem(string relationName, object left, object right, string leftItemType, string rightItemType)
        {
            Plant.Relate(relationName, Id(left), Id(right));
            return 0;
        }

        public int UnRelateIspItem(string relationName, object left, object right, string leftItemType, string rightItemType)
        {
            Plant.EnsureRelations();
            Plant.Command("DELETE FROM " + Plant.Quote(Relations) + " WHERE RelationName = @p0 AND LeftID = @p1 AND RightID = @p2", relationName, Id(left), Id(right)).ExecuteNonQuery();
            return 0;
        }

        /// <summary>The items related as right ends to the item: &lt;Items&gt;&lt;Item SP_ID="..." Relation="..."/&gt;...</summary>
        public int GetChildren(string SP_ID, ref string itemsXml)
        {
            itemsXml = Related("LeftID", "RightID", SP_ID);
            return 0;
        }

        public int GetParents(string SP_ID, ref string itemsXml)
        {
            itemsXml = Related("RightID", "LeftID", SP_ID);
            return 0;
        }

        /// <summary>A new item of the item's type, with its values, stored at once.</summary>
        public int DuplicateItem(string sTemplate, string itemId, DuplicationMethod duplicationMethod, ref ISPItem item, object arg1, object arg2, object arg3, object arg4, int flags)
        {
            ISPItem source = Find(itemId);
            if (source == null) return Fail("Item " + itemId + " is not in the plant.");
            return NewISPItem(true, source.ItemType.Name, ref item, source, sTemplate, null);
        }

        /// <summary>The item of that SP_ID, of whichever item type holds it, or null.</summary>
        internal static ISPItem Find(string id)
        {
            foreach (string type in Plant.ItemTypeNames())
            {
                ISPNavigation navigation = new PlantNavigation { ParentItemType = type, ParentItemID = id };
                ISPItems items = null;
                string noWhere = "";
                bool parentIDs = false;
                if (Plant.DataPile.CreateCollection(ref navigation, ref items, ref noWhere, ref parentIDs) == 0 && items.Count > 0) return items[1];
            }
            return null;
        }

        internal static string Id(object item) => item is ISPItem spItem ? spItem.ID : Convert.ToString(item);

        /// <summary>The data pile's navigation of a navigation XML: its item type, filter and layout.</summary>
        internal static ISPNavigation Navigation(string xml)
        {
            var document = new XmlDocument { XmlResolver = null };
            document.LoadXml(xml);
            string type = document.DocumentElement.GetAttribute("ItemType");
            XmlElement filter = document.DocumentElement["Filter"], layout = document.DocumentElement["Layout"];
            return new PlantNavigation
            {
                ParentItemType = type,
                Filter = filter == null ? new PlantFilter { ItemType = type } : Filter(filter, type, null),
                Layout = layout == null ? null : new PlantLayout(layout.ChildNodes.OfType<XmlElement>().Select(e => e.GetAttribute("Name")))
            };
        }

        /// <summary>
        /// A filter of the XML's filter items and compound filters (as child filters). In a compound
        /// filter its own conjunction joins its elements, but a filter item's own joins it to a filter
        /// item before it; at the top each element's conjunction joins it to the one before.
        /// </summary>
        private static PlantFilter Filter(XmlElement parent, string type, string conjunction)
        {
            var filter = new PlantFilter { ItemType = type, ChildFilters = new PlantFilters() };
            foreach (XmlElement element in parent.ChildNodes.OfType<XmlElement>())
            {
                string joined = element.Name == "FilterItem" && (element.PreviousSibling as XmlElement)?.Name == "FilterItem" ? element.GetAttribute("Conjunction") : conjunction ?? element.GetAttribute("Conjunction");
                if (element.Name == "FilterItem")
                {
                    ISPCriterion criterion = new PlantCriterion(element.GetAttribute("Attribute"), element.GetAttribute("Operator"), element.GetAttribute("Value")) { Conjunctive = joined };
                    filter.get_Criteria().Add(ref criterion);
                }
                else if (element.Name == "CompoundFilter")
                {
                    ISPFilter child = Filter(element, type, element.GetAttribute("Conjunction"));
                    child.Name = element.GetAttribute("Name");
                    child.Conjunctive = joined;
                    string noView = null;
                    filter.ChildFilters.Add(ref child, ref noView);
                }
            }
            return filter;
        }

        private static string Related(string from, string to, string id)
        {
            Plant.EnsureRelations();
            var document = new XmlDocument();
            XmlElement root = (XmlElement)document.AppendChild(document.CreateElement("Items"));
            using (var reader = Plant.Command("SELECT RelationName, " + to + " FROM " + Plant.Quote(Relations) + " WHERE " + from + " = @p0", id).ExecuteReader())
                while (reader.Read())
                {
                    XmlElement item = (XmlElement)root.AppendChild(document.CreateElement("Item"));
                    item.SetAttribute("SP_ID", reader.GetString(1));
                    item.SetAttribute("Relation", reader.GetString(0));
                }
            return document.OuterXml;
        }

        private static bool Has(ISPItem item, string name)
        {
            foreach (ISPAttribute attribute in item.Attributes)
                if (string.Equals(attribute.AttName, name, StringComparison.OrdinalIgnoreCase)) return true;
            return false;
        }

        private static string Message(ISPItem item) => (item as ISPItemNET)?.LastErrorMessage;

        private static object Param(VBA.Collection parameters, object key) => parameters.Item(ref key);

        /// <summary>Notifies the item event on the observer hub's subject (its COM classes, by CLSID).</summary>
        private void Publish(string actionName, ISPItem item)
        {
            Type notificationType = ComClass("B3B18B6C-ECED-4bf5-8D4F-61CDCF040706"), factoryType = ComClass("83948426-BE11-4d75-98A6-2860824F3923");
            if (notificationType == null || factoryType == null) return;
            dynamic notification = Activator.CreateInstance(notificationType, actionName);
            notification.InData.Add("item", item);
            notification.InData.Add("ConnectionID", ConnectionID);
            dynamic factory = Activator.CreateInstance(factoryType);
            factory.GetSubject().Notify(notification);
        }

        private static Type ComClass(string clsid) => LoadableTypes().FirstOrDefault(t => t.IsClass && !t.IsImport
            && t.GetCustomAttributes(typeof(GuidAttribute), false).Length > 0 && t.GUID == new Guid(clsid));

        /// <summary>The library's types that load here: its WPF views' types don't, without WPF's assemblies.</summary>
        private static Type[] LoadableTypes()
        {
            try { return typeof(BOCommonClass).Assembly.GetTypes(); }
            catch (System.Reflection.ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); }
        }

        private int Fail(string message)
        {
            LastErrorMessage = message;
            return 1;
        }
    }

    [ComImport, Guid("DADD8CFE-560D-4321-9869-D4C7B072BC10")]
    public class AssociateCoClass
    {
    }

    [ComVisible(true), Guid("DADD8CFE-560D-4321-9869-D4C7B072BC10"), ClassInterface(ClassInterfaceType.None)]
    public class AssociateServer
    {
    }

    /// <summary>Associates items of the plant: relation "Association" from the child to its parent.
    /// As the host hands it out it is a COM object (its callers release it): it extends the coclass
    /// AssociateCoClass, which the COM runtime stand-in (stubs/native) creates as AssociateServer.</summary>
    [ComVisible(true), ProgId("SPELBO.Associate"), ClassInterface(ClassInterfaceType.None)]
    public class AssociateClass : AssociateCoClass, IAssociate
    {
        private readonly BOCommonClass m_bo = new BOCommonClass();

        public int ConnectionID { get => m_bo.ConnectionID; set => m_bo.PlantConnection(value); }
        public string LastErrorMessage { get; private set; }

        /// <summary>
        /// arForward: the source becomes the target's child; adiChildren: the target becomes the
        /// source's child; arDisassociate: the source leaves its parents.
        /// </summary>
        public int Associate(object source, object target, AssociateDirection direction, string sourceItemType, string targetItemType, string currentParentID, bool duplicate, int foreignConnectionID)
        {
            switch (direction)
            {
                case AssociateDirection.arForward:
                    return m_bo.RelateIspItem("Association", target, source, targetItemType, sourceItemType);
                case AssociateDirection.adiChildren:
                    return m_bo.RelateIspItem("Association", source, target, sourceItemType, targetItemType);
                case AssociateDirection.arDisassociate:
                    Plant.EnsureRelations();
                    Plant.Command("DELETE FROM ItemRelationship WHERE RelationName = 'Association' AND RightID = @p0", BOCommonClass.Id(source)).ExecuteNonQuery();
                    return 0;
            }
            LastErrorMessage = "No direction to associate in.";
            return 1;
        }

        public int ServiceRequest(string requestName, VBA.Collection inParams, ref VBA.Collection outParams)
        {
            int status = m_bo.ServiceRequest(requestName, inParams, ref outParams);
            LastErrorMessage = m_bo.LastErrorMessage;
            return status;
        }
    }
}
