/*
 * Turns one design item, taken either from a live item object or from an XML element, into a
 * display row: its SP_ID, its selection, mandatory and existence flags, and one CellData per
 * requested column, in the order of columnNames. Both constructors fill the row first and then
 * register the item's type in the shared AllItemsData map, where the first entry stored for an ID
 * is kept. Selection is read from the shared SelectedItems map, so that map must be filled before
 * containers are built for the flag to show.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Valnovex.Spel.RDESync.Utils;
using Valnovex.Spel.SpelItems;

namespace Valnovex.Spel.RDESync.SyncBO
{
    class ItemContainer
    {
        private List<CellData> m_cellsData;

        #region Properties

        public string SP_ID { get; set; }
        public bool IsSelected  { set; get; }

        public bool IsMandatory { set; get; }
        public bool IsExisting { set; get; }

        /// <summary>
        /// Created on first read so the fill methods can add to it directly; a container built with
        /// the empty constructor reports an empty list.
        /// </summary>
        public List<CellData> CellsData
        {
            get
            {
                if (m_cellsData == null)
                {
                    m_cellsData = new List<CellData>();
                }
                return m_cellsData;
            }
            internal set { }
        }

        #endregion

        public ItemContainer() { }

        public ItemContainer(ISPELItem ispItem, List<string> columnNames)
        {
            FillContainer(ispItem, columnNames);
            FillAllItemsData(ispItem);
        }

        public ItemContainer(XmlElement xmlItem, List<string> columnNames, XmlNodeList xmlMandatoryItems)
        {
           FillContainer(xmlItem, columnNames, xmlMandatoryItems);
           FillAllItemsData(xmlItem);
        }

        /// <summary>
        /// Adds the ID only when it is absent, so a later container for the same ID leaves the
        /// stored item type unchanged.
        /// </summary>
        private void FillAllItemsData(ISPELItem ispItem)
        {
            if (!AllItemsData.Instance.ContainsKey(ispItem.ID))
            {
                AllItemsData.Instance.AddItem(ispItem.ID, new ItemData(Extensions.GetItemTypeName(ispItem)));
            }
        }

        private void FillAllItemsData(XmlElement xmlItem)
        {

            string strID = xmlItem.GetAttribute("SP_ID");
            string strItemTypeName = xmlItem.GetAttribute("ItemTypeName");
            if (!AllItemsData.Instance.ContainsKey(strID))
            {
                AllItemsData.Instance.AddItem(strID, new ItemData(strItemTypeName));
            }

        }
        /// <summary>
        /// If reading any column throws, the exception is caught here and the cells added before
        /// that column stay, so the row can be shorter than columnNames.
        /// </summary>
        private void FillContainer(ISPELItem ispItem, List<string> columnNames)
        {

            try
            {
                SP_ID = ispItem.ID;
                IsSelected =this.CheckIsSelectedForItem  (SP_ID);
                IsMandatory =this.CheckIsMandatoryForItem(SP_ID, Extensions.GetItemTypeName(ispItem));

                CellData data;
                foreach (string columnName in columnNames)
                {
                    // A column value that is not a string becomes null through the as cast.
                    data = new CellData(columnName, ispItem.Attributes[columnName].Value as string);
                    CellsData.Add(data);
                }
            }
            catch (Exception ex)
            {
                CommonUtils.FormatErrorMessage(ex);
            }
        }
        private void FillContainer(XmlElement xmlItem, List<string> columnNames, XmlNodeList xmlMandatoryItems)
        {

            try
            {
                SP_ID = xmlItem.GetAttribute("SP_ID");
                IsSelected = this.CheckIsSelectedForItem(SP_ID);
                // Without a mandatory list the flag is simply false and no lookup is made.
                if (xmlMandatoryItems != null)
                {
                    IsMandatory = this.CheckIsMandatoryForItem(SP_ID, xmlItem, xmlMandatoryItems);
                }
                else
                {
                    IsMandatory = false;
                }

                // Only the XML path sets IsExisting, running one read-only query per item; a row
                // built from a live item keeps false.
                IsExisting = CheckItemExistance(SP_ID, xmlItem.GetAttribute("ItemTypeName"));
                CellData data;
                foreach (string columnName in columnNames)
                {
                    // A column missing from the element gives an empty string rather than null.
                    data = new CellData(columnName, xmlItem.GetAttribute(columnName));
                    CellsData.Add(data);
                }

            }
            catch (Exception ex)
            {
                CommonUtils.FormatErrorMessage(ex);
            }
        }

        /// <summary>
        /// Builds a navigation request for the given item type that lays out only SP_ID and filters
        /// on SP_ID equal to itemID; any returned item counts as existing.
        /// </summary>
        public bool CheckItemExistance(string itemID, string strItemType)
        {
            ISPELItemsCollection itemsCollection = null;
            SpelUtilities.NavigationXML navigationXML = new SpelUtilities.NavigationXML();

            navigationXML.ItemType(strItemType);
            navigationXML.AddLayoutItem("SP_ID");
            navigationXML.AddFilterItem("SP_ID", "=", itemID);
            navigationXML.ReadOnly = true;

            itemsCollection = RDESync.BOCommon.RetrieveItems(navigationXML.XmlDoc.OuterXml);
            if (itemsCollection.Count >0 )
            {
                return true;
            }
            return false;
        }

        private bool CheckIsMandatoryForItem(string itemID, string itemType)
        {
            return MandatoryFunctionLib.IsMandatoryItem(itemID, itemType);
        }
        /// <summary>
        /// Scans the whole list without stopping, so if two entries share the ID the last one
        /// decides, and an ID with no entry stays false. The attribute text goes through
        /// Convert.ToBoolean, so it must read True or False.
        /// </summary>
        public bool CheckIsMandatoryForItem(string itemID, XmlElement xmlItem, XmlNodeList xmlMandatoryItems)
        {
            bool isMandatory = false;
            foreach (XmlElement mItem in xmlMandatoryItems)
            {
                if (itemID == mItem.GetAttributeNode("SP_ID").Value)
                    isMandatory = Convert.ToBoolean(mItem.GetAttributeNode("IsMandatory").Value);
            }
            return isMandatory;
        }

        /// <summary>
        /// Tests only whether the ID is a key in SelectedItems, not the IsSelected flag stored for
        /// it.
        /// </summary>
        private bool CheckIsSelectedForItem(string itemId)
        {
            return SelectedItems.Instance.ContainsKey(itemId);
        }

    }

}
