/*
 * Builds an XML report of the currently selected plant items, grouped by item type, either by
 * querying the project database for each item or by reading the items from an exchange package
 * file. Both report methods walk the keys of the shared SelectedItems collection ordered by item
 * type, report progress through an optional OperationNotifier, and stop when its status turns to
 * canceled. The result has a Report root carrying the project name from RDESync.PBS and a creation
 * time, one Items element per type, and for each item an Item element with an Attributes child
 * holding SP_ID, ItemTag and Description. RDESync.BOCommon and RDESync.PBS must be set up before
 * either method is called.
 */
using System;
using System.Linq;
using System.Xml;
using Valnovex.Spel.BO.Common;
using static Valnovex.Spel.BO.Factory;
using Valnovex.Spel.ProgressBar;
using Valnovex.Spel.SpelItems;
using Valnovex.Spel.RDESync;
using SpelUtilities;

namespace Valnovex.Spel.RDESync.SyncBO
{
    /// <summary>
    /// Groups one filter condition, made of a name, an operator, a value and a conjunction sign,
    /// which the constructor sets together.
    /// </summary>
    struct FilterItem
    {
        string m_Name;
        string m_Operator;
        string m_Value;
        string m_Conj;

        /// <summary>
        /// Attribute or composition name
        /// </summary>
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }
        /// <summary>
        /// Filter operator
        /// </summary>
        public string Operator
        {
            get { return m_Operator; }
            set { m_Operator = value; }
        }
        /// <summary>
        /// Filter value
        /// </summary>
        public string Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }
        /// <summary>
        /// Plus-sign or minus-sign
        /// </summary>
        public string Conj
        {
            get { return m_Conj; }
            set { m_Conj = value; }
        }
        public FilterItem(string name, string _operator, string _value, string conj)
        {
            m_Name = name;
            m_Operator = _operator;
            m_Value = _value;
            m_Conj = conj;
        }
    }

    class ReportEngine
    {
        /// <summary>
        /// Fills the report from the database: for each selected key it runs a read-only query for
        /// that SP_ID and copies the first returned item's ID, tag and description. Keys whose
        /// query returns nothing are left out of the report.
        /// </summary>
        public void GetItemsBOData(XmlDocument xmlReport, OperationNotifier notifier)
        {
            // A null argument gets a fresh document local to this call; an existing document loses
            // its root element so that the new Report element can take its place.
            if (xmlReport == null)
            {
                xmlReport = new XmlDocument();
            }
            else
            {
                if (xmlReport.DocumentElement != null)
                    xmlReport.RemoveChild(xmlReport.DocumentElement);
            }
            string strCurrentType = "";
            XmlElement xmlNodeReport = xmlReport.CreateElement("Report");
            xmlNodeReport.SetAttribute("ProjectName", RDESync.PBS.Name); 
            xmlNodeReport.SetAttribute("CreatedAt", DateTime.Now.ToString()); 
            // Ordering by item type keeps items of the same type next to each other, which the
            // grouping below relies on: keys typed Cable, Motor, Cable come out as Cable, Cable,
            // Motor and yield two Items groups rather than three.
            var sortedKeys = from k in SelectedItems.Instance.Keys orderby SelectedItems.Instance[k].ItemType select k;
            XmlElement xmlTypeItems = null;
            int counter = 1;
            int count = SelectedItems.Instance.Count;
            try
            {
                foreach (string key in sortedKeys)
                {
                    if (notifier != null)
                    {
                        // OperationName is used as a format string, with {0} as the running
                        // counter and {1} as the total number of selected keys.
                        notifier.Progress(string.Format(notifier.OperationName, counter, count), counter);
                        // Cancellation is checked after each progress report and leaves through
                        // the catch below, so the Report element is never attached to the
                        // document.
                        if (notifier.Status == OperationStatus.Canceled)
                            throw new OperationCanceledException("Operation canceled by user");
                    }
                    ISPELItemsCollection collItems = null;
                    NavigationXML navXML = new NavigationXML();

                    // The query asks for one item type, filters on the key as SP_ID, and returns
                    // only SP_ID, ItemTag and Description sorted by tag; only the first item found
                    // is used.
                    navXML.ItemType(SelectedItems.Instance[key].ItemType);
                    navXML.AddSortItem("ItemTag", OrderType.oAscending, SortType.stEnum);
                    navXML.AddLayoutItems(new string[] { "SP_ID", "ItemTag", "Description" });
                    navXML.AddFilterItem("SP_ID", "=", key);

                    navXML.ReadOnly = true;
                    collItems = RDESync.BOCommon.RetrieveItems(navXML.XmlDoc.OuterXml);
                    if (collItems.Count > 0)
                    {
                        // A new Items group starts only when this type differs from the type of
                        // the previously reported item.
                        if (strCurrentType != SelectedItems.Instance[key].ItemType)
                        {
                            strCurrentType = SelectedItems.Instance[key].ItemType;
                            xmlTypeItems = xmlReport.CreateElement("Items");
                            xmlTypeItems.SetAttribute("ItemType",  SelectedItems.Instance[key].ItemType);
                            xmlNodeReport.AppendChild(xmlTypeItems);
                        }
                        XmlElement xmlPlantItem = xmlReport.CreateElement("Item");
                        xmlPlantItem.SetAttribute("SP_ID", (string)collItems[0].Attributes["SP_ID"].Value);
                        XmlElement xmlPlantItemAttrib = xmlReport.CreateElement("Attributes");
                        xmlPlantItemAttrib.SetAttribute("SP_ID", (string)collItems[0].Attributes["SP_ID"].Value);
                        xmlPlantItemAttrib.SetAttribute("ItemTag", (string)collItems[0].Attributes["ItemTag"].Value);
                        // Description is written as an empty string when the attribute is absent
                        // or holds a null value, so every Attributes element carries all three
                        // attributes.
                        if (collItems[0].Attributes.IsAttributeExist("Description") && !collItems[0].Attributes["Description"].IsValueNull)
                        {
                            xmlPlantItemAttrib.SetAttribute("Description", (string)collItems[0].Attributes["Description"].Value);
                        }
                        else
                        {
                            xmlPlantItemAttrib.SetAttribute("Description", "");
                        }
                        xmlPlantItem.AppendChild(xmlPlantItemAttrib);
                        xmlTypeItems.AppendChild(xmlPlantItem);
                    }
                    counter++;
                }
                if (notifier != null)
                {
                    notifier.Finished();
                }
                // The Report element is added to the document only after the whole loop has run.
                xmlReport.AppendChild(xmlNodeReport);
            }
            catch (OperationCanceledException)
            {
                if (notifier != null)
                {
                    notifier.Finished();
                }
            }
        }

        /// <summary>
        /// Fills the report from an exchange package instead of the database. Items are looked up
        /// in the package XML by SP_ID under Export/Items, and every matching Item node is copied,
        /// not just the first. If the package yields no XML, the method returns before touching the
        /// report.
        /// </summary>
        public void GetItemsXMLData(XmlDocument xmlReport, string strPackageFile, OperationNotifier notifier)
        {
            Exporter exp = new Exporter(strPackageFile, false);
            XmlDocument packageXml = exp.GetPackageXml();
            if (ReferenceEquals(packageXml, null))
                return;

            if (xmlReport == null)
            {
                xmlReport = new XmlDocument();
            }
            else
            {
                if (xmlReport.DocumentElement != null)
                    xmlReport.RemoveChild(xmlReport.DocumentElement);
            }
            string strCurrentType = "";
            XmlElement xmlNodeReport = xmlReport.CreateElement("Report");
            xmlNodeReport.SetAttribute("ProjectName", RDESync.PBS.Name); 
            xmlNodeReport.SetAttribute("CreatedAt", DateTime.Now.ToString()); 
            var sortedKeys = from k in SelectedItems.Instance.Keys orderby SelectedItems.Instance[k].ItemType select k;
            XmlElement xmlTypeItems = null;
            int counter = 1;
            int count = SelectedItems.Instance.Count;
            try
            {
                foreach (string key in sortedKeys)
                {
                    if (notifier != null)
                    {
                        notifier.Progress(string.Format(notifier.OperationName, counter, count), counter);
                        if (notifier.Status == OperationStatus.Canceled)
                            throw new OperationCanceledException("Operation canceled by user");
                    }

                    // Unselected keys are skipped but still advance the counter, so progress keeps
                    // pace with the total count.
                    if (!SelectedItems.Instance[key].IsSelected)
                    {
                        counter++;
                        continue;
                    }

                    XmlNodeList items = packageXml.SelectNodes("Export/Items/Item[@SP_ID='" + key + "']");
                    // A group element is created only when the package holds at least one match
                    // for the key.
                    if (items.Count > 0 && strCurrentType != SelectedItems.Instance[key].ItemType)
                    {
                        strCurrentType = SelectedItems.Instance[key].ItemType;
                        xmlTypeItems = xmlReport.CreateElement("Items");
                        xmlTypeItems.SetAttribute("ItemType", SelectedItems.Instance[key].ItemType);
                        xmlNodeReport.AppendChild(xmlTypeItems);
                    }
                    foreach (XmlElement itemNode in items)
                    {
                        // ItemTag is read from the Item node itself, but Description comes from
                        // its Attributes child; GetAttribute gives an empty string for a missing
                        // attribute.
                        XmlElement attributesItemNode = (XmlElement)itemNode.SelectSingleNode("./Attributes");
                        XmlElement itemNodeTo = xmlReport.CreateElement("Item");
                        itemNodeTo.SetAttribute("SP_ID", itemNode.Attributes.GetNamedItem("SP_ID").Value);
                        XmlElement xmlPlantItemAttrib = xmlReport.CreateElement("Attributes");

                        xmlPlantItemAttrib.SetAttribute("SP_ID", itemNode.GetAttribute("SP_ID"));
                        xmlPlantItemAttrib.SetAttribute("ItemTag", itemNode.GetAttribute("ItemTag"));
                        xmlPlantItemAttrib.SetAttribute("Description", attributesItemNode.GetAttribute("Description"));

                        itemNodeTo.AppendChild(xmlPlantItemAttrib);
                        xmlTypeItems.AppendChild(itemNodeTo);
                    }
                    counter++;
                }

                xmlReport.AppendChild(xmlNodeReport);
            }
            catch (OperationCanceledException)
            {
                notifier.Finished();
            }

        }
    }
}
