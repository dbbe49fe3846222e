/*
 * Builds the grid of reference items a user picks from, and keeps the picks in the shared
 * SelectedItems dictionary. For export, AddItems queries the connected database for one item type,
 * narrowed by the filters stored on the chosen folder and its parent, and fills GridContent. For
 * import, the path constructor extracts RDESyncPackage.xml from the archive, loads it and seeds
 * SelectedItems from its session list. AddPackageItems then queries that XML with an XPath built
 * from the same folder filters. FillItemsFilter builds m_itemsFilter again for each grid fill, and
 * the filter is cleared afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml;
using Valnovex.Spel.RDESync.Utils;
using Valnovex.Spel.SPELWPFControls.DataWrapper;
using Valnovex.Spel.SpelItems;
using SpelUtilities;
using RDESync = Valnovex.Spel.RDESync;
using System.Resources;

namespace Valnovex.Spel.RDESync.SyncBO
{
    partial class Exporter
    {
        /// <summary>
        /// Added to the measured header text width of each fixed column; a header that measures 40
        /// pixels gets a 55-pixel column.
        /// </summary>
        private const int ARROW_WIDTH = 15;
        private ItemsFilter m_itemsFilter;
        /// <summary>
        /// Stops FillItemsFilter once it has walked from the folder to its direct parent; AddItems
        /// sets it back to 0 before each build.
        /// </summary>
        private int m_recourciveLevel;
        /// <summary>
        /// Loaded only by the import constructor, so it stays null on an instance built with a
        /// connection id.
        /// </summary>
        private XmlDocument m_xmlPackage;
        /// <summary>
        /// Supplies the header and cell texts by number; both FillGrid overloads throw when it is
        /// null.
        /// </summary>
        private Resource m_resource = Resource.GetResource(Constants.SPEL_OPTION_MANAGER_RES);

        // Default name for curent sorted field in item_types.
        private const string DEFAULT_CURRENT_SORTED_FIELD_NAME = "Item Tag";

        public int ConnectionId { get; set; }
        public DataMatrix GridContent { get; set; }
        public string PackagePath { get; set; }

        public XmlDocument GetPackageXml()
        {
            return m_xmlPackage;
        }

        public Resource GetGlobalResource
        {
            get { return this.m_resource; }
        }

        /// <summary>Default ctor for export</summary>
        /// <param name="connId"></param>
        public Exporter(int connId)
        {
            this.ConnectionId = connId;
        }

        /// <summary>Ctor used for import</summary>
        /// <param name="strPackageFilePath">path to the package</param>
        public Exporter(string strPackageFilePath, bool bSelectedItems = true)
        {
            // Any failure while extracting, loading or seeding is logged and swallowed, so the
            // object can exist with no package loaded.
            try
            {
                this.PackagePath = strPackageFilePath;

                // The temp path ends with a separator, so appending the file name gives the full
                // path of the extracted file.
                string strPackageExtractPath = Path.GetTempPath();
                UnZipFiles(strPackageFilePath, Constants.PACKAGE_FILE_NAME + Constants.XML_FILE_EXT, strPackageExtractPath);

                string strPackageFileXmlName = Constants.PACKAGE_FILE_NAME + Constants.XML_FILE_EXT;

                if (object.ReferenceEquals(m_xmlPackage, null))
                {
                    this.m_xmlPackage = new XmlDocument();
                    this.m_xmlPackage.Load(strPackageExtractPath + strPackageFileXmlName);
                }

                if (null != m_xmlPackage)
                {
                    // When false, the package is loaded but SelectedItems is left as it was.
                    if (bSelectedItems)
                        LoadSelectedItemsCollection();
                }
            }
            catch (Exception ex)
            {
                CommonUtils.LogStandardExceptionInfo(ex);
            }
        }

        /// <summary>Select items which have attribute IsMandatory to true.</summary>
        public void SelectAllMandatoryItems()
        {
            // Only sets flags; items that are not mandatory keep their current selection.
            foreach (ItemData elem in SelectedItems.Instance.Values)
            {
                if (elem.IsMandatory)
                {
                    elem.IsSelected = true;
                }
            }
        }

        /// <summary>Deselect all items which are selected.</summary>
        public void DeselectAllSelectedItems()
        {
            foreach (ItemData elem in SelectedItems.Instance.Values)
            {
                elem.IsSelected = false;
            }
        }

        /// <summary>Select all existing items.</summary>
        public void SelectAllItems()
        {
            // Marks only the items that are not yet in the connected database; each check runs one
            // query per item.
            foreach (string elem in SelectedItems.Instance.Keys) // item ids
            {
                if (!CheckItemExistance(elem, SelectedItems.Instance[elem].ItemType))
                    SelectedItems.Instance[elem].IsSelected = true;
            }
        }

        /// <summary>Fill SelectedItems by data from package XML document.</summary>
        private void LoadSelectedItemsCollection()
        {
            // A missing or non-boolean flag attribute makes Convert.ToBoolean throw, which the
            // constructor logs, and the remaining items are not loaded.
            string id, strIsSelected;
            ItemData curItem;
            if (null != m_xmlPackage)
            {
                XmlNodeList xmlItems = m_xmlPackage.SelectNodes("//"+Constants.SessionXML.XML_ROOT 
                    + "/" + Constants.SessionXML.XML_ITEMS + "/" + Constants.SessionXML.XML_ITEM);
                foreach (XmlElement elem in xmlItems)
                {
                    id = elem.GetAttribute(Constants.SessionXML.XML_ID);
                    strIsSelected = elem.GetAttribute(Constants.SessionXML.XML_IS_SELECTED);
                    curItem = new ItemData(elem.GetAttribute(Constants.SessionXML.XML_ITEM_TYPE));
                    curItem.IsMandatory = Convert.ToBoolean(elem.GetAttribute(Constants.SessionXML.XML_IS_MANDATORY));
                    curItem.IsSelected = Convert.ToBoolean(strIsSelected);
                    // An item already in the database is always loaded as unselected, whatever the
                    // package says.
                    if (CheckItemExistance(id, elem.GetAttribute(Constants.SessionXML.XML_ITEM_TYPE)))
                        curItem.IsSelected = false; // if item already exist clear flag just in case
                    // AddItem skips an id already in SelectedItems, so an entry made earlier keeps
                    // its flags.
                    SelectedItems.Instance.AddItem(id, curItem);
                }

                // Layouts are cleared first and restored only when the saved ProjectID equals the
                // current project, one item type and layout name per child element.
                LayoutManager.ResetLayouts();
                XmlNode ndSelectedLayouts = m_xmlPackage.SelectSingleNode(String.Format("//{0}/{1}", Constants.SessionXML.XML_ROOT, Constants.SessionXML.XML_SELECTED_LAYOUTS));
                if (null != ndSelectedLayouts && ((XmlElement)ndSelectedLayouts).GetAttribute(Constants.SessionXML.XML_PROJECTID) == RDESync.PBS.ProjectID)
                {
                    foreach (XmlElement elem in ndSelectedLayouts)
                    {
                        LayoutManager.SetSelectedLayout(elem.GetAttribute(Constants.SessionXML.XML_ITEM_TYPE)
                            , elem.GetAttribute(Constants.SessionXML.XML_LAYOUT_NAME));
                    }
                }
            }
        }

        /// <summary>
        /// Builds a read-only query for the given item type with SP_ID as its only column and the
        /// filter SP_ID = itemID; returns true when at least one row comes back.
        /// </summary>
        public bool CheckItemExistance(string itemID, string strItemType)
        {
            ISPELItemsCollection ispelitems = null;
            NavigationXML navig = new NavigationXML();
            navig.ItemType(strItemType);
            navig.AddLayoutItem(Constants.SessionXML.XML_ID);
            navig.AddFilterItem(Constants.SessionXML.XML_ID, "=", itemID);
            navig.ReadOnly = true;
            ispelitems = RDESync.BOCommon.RetrieveItems(navig.XmlDoc.OuterXml);
            if (ispelitems.Count > 0) return true;
            return false;
        }

        /// <summary>Add items which have ItemType matched.</summary>
        /// <param name="itemTypeName"></param>
        /// <param name="selectedElement"></param>
        /// <param name="layoutColumnNames"></param>
        /// <param name="OrderByColumn"></param>
        public void AddItems(string itemTypeName, XmlElement selectedElement, List<string> layoutColumnNames, string OrderByColumn)
        {
            // Order matters: the query gets its sort and columns, the recursion counter is reset,
            // and the filter is then gathered from the folder and its parent. The project filter
            // and the conditions are added next, before the items are fetched. Any failure is
            // logged, and GridContent then keeps its earlier content.
            ISPELItemsCollection items = null;
            try
            {
                NavigationXML navig = new NavigationXML();
                navig.ItemType(itemTypeName);
                navig.AddSortItem(OrderByColumn, OrderType.Ascending, SortType.String);
                navig.AddLayoutItems(layoutColumnNames.ToArray());
                navig.ReadOnly = true;
                m_recourciveLevel = 0;
                FillItemsFilter(selectedElement);
                if (m_itemsFilter != null)
                {
                    if (m_itemsFilter.FilterName != null)
                    {
                        navig.AddProjectFilter(m_itemsFilter.FilterName, m_itemsFilter.FilterID);
                    }
                    for (int i = 0; i < m_itemsFilter.FilterItems.Count; i++)
                    {
                        // Only the value -1 means And; any other value, empty included, means Or.
                        NavigationConjunctions conj = (m_itemsFilter.FilterItems[i].Conj == "-1")
                            ? NavigationConjunctions.And
                            : NavigationConjunctions.Or;
                        navig.AddFilterItem(m_itemsFilter.FilterItems[i].Name, m_itemsFilter.FilterItems[i].Operator, m_itemsFilter.FilterItems[i].Value, conj);
                    }
                }
                items = RDESync.BOCommon.RetrieveItems(navig.XmlDoc.OuterXml);
                FillGrid(layoutColumnNames, items);
            }
            catch (Exception ex)
            {
                CommonUtils.LogStandardExceptionInfo(ex);
            }
            finally
            {
                // Clearing the filter here makes the next call start from an empty filter instead
                // of adding to this one.
                m_itemsFilter = null;
            }
        } // AddItems


        public void AddPackageItems(XmlElement selectedFolder, List<string> layoutColumnNames)
        {
            // Read before the try, so a folder without an ItemType attribute throws to the caller
            // instead of being logged.
            string itemTypeName = selectedFolder.Attributes["ItemType"].Value;
            try
            {
                String strXpath = "";
                string strConj = "";
                string strValue = "";
                m_recourciveLevel = 0;
                FillItemsFilter(selectedFolder);
                if (m_itemsFilter != null)
                {
                    for (int i = 0; i < m_itemsFilter.FilterItems.Count; i++)
                    {
                        // Here an empty conjunction also counts as and, unlike in AddItems.
                        if ((m_itemsFilter.FilterItems[i].Conj == "") || (m_itemsFilter.FilterItems[i].Conj == "-1"))
                            strConj = " and ";
                        else
                            strConj = " or ";
                        int liversave;
                        // A numeric value is passed with the item type and field name to
                        // SelectListValue, and its result becomes the text compared.
                        if (int.TryParse(m_itemsFilter.FilterItems[i].Value, out liversave))
                        {
                            strValue = SelectListValue(itemTypeName, m_itemsFilter.FilterItems[i].Name, liversave);
                        }
                        else
                        {
                            strValue = m_itemsFilter.FilterItems[i].Value;
                            // The word NULL in any case is turned into an empty string, so it
                            // matches an empty attribute.
                            if (strValue.ToUpper() == "NULL") strValue = "";
                        }
                        // Each condition adds one clause; a field Status with operator =, value
                        // Open and conjunction -1 gives " and @Status='Open'", which is appended
                        // after the item type test.
                        strXpath = strXpath + strConj 
                            + "@" + m_itemsFilter.FilterItems[i].Name 
                            + m_itemsFilter.FilterItems[i].Operator 
                            + "'" + strValue + "'";
                    }
                }
                XmlNodeList xmlItems = m_xmlPackage.SelectNodes("//Export"
                    + "/" + Constants.ReportTemplateXML.XML_ITEMS 
                    + "/" + Constants.ReportTemplateXML.XML_ITEM 
                    + "/" + Constants.ReportTemplateXML.XML_ITEM_ATTRIBUTES + "[@" + Constants.LayoutColumnNames.ITEM_TYPE_NAME 
                    + "='" + itemTypeName + "'" + strXpath +"]");

                // Session items of the same type, passed with each package row to ItemContainer.
                XmlNodeList xmlMandatoryItems = m_xmlPackage.SelectNodes("//" + Constants.SessionXML.XML_ROOT 
                    + "/" + Constants.SessionXML.XML_ITEMS 
                    + "/" + Constants.SessionXML.XML_ITEM + "[@" + Constants.SessionXML.XML_ITEM_TYPE + "='" + itemTypeName + "']");

                FillGrid(layoutColumnNames, xmlItems, xmlMandatoryItems);
            }
            catch (Exception ex)
            {
                CommonUtils.LogStandardExceptionInfo(ex);
            }
            finally
            {
                m_itemsFilter = null;
            }
        }

        /// <summary>Select all items which are references.</summary>
        /// <param name="xmlDocument"></param>
        public void SelectAllReferenceItems(XmlDocument xmlDocument)
        {
            // Fetches model items and documents of every item type found in the folder tree,
            // merges them and adds them unselected to both shared dictionaries. Ids already
            // present keep their existing entries.
            ISPELItemsCollection itemsDocument = null;
            ISPELItemsCollection itemsItem = null;
            try
            {
                NavigationXML navig = GetSelectAllXmlFromTree(xmlDocument);
                navig.UseReadOnlyItems = true;
                navig.ItemType(Constants.REF_MODEL_ITEM);
                itemsItem = RDESync.BOCommon.RetrieveItems(navig.XmlDoc.OuterXml);
                navig.ItemType(Constants.REF_DOCUMENT);
                itemsDocument = RDESync.BOCommon.RetrieveItems(navig.XmlDoc.OuterXml);
                itemsItem.AddMany(itemsDocument);
                AddItemsToSelecteditemsCollection(itemsItem);
             }
            catch (Exception ex)
            {
                CommonUtils.LogStandardExceptionInfo(ex);
            }
        }

        /// <summary>Deselect all items which are references.</summary>
        public void DeselectAllReferenceItems()
        {
            // Empties SelectedItems entirely rather than clearing flags; AllItemsData is left
            // unchanged.
            SelectedItems.Instance.Clear();
        }

        /// <summary>
        /// Replaces GridContent with one row per item; a null collection leaves the old grid in
        /// place. Column headers come from the first item only, so an empty collection gives a grid
        /// with no columns and no rows.
        /// </summary>
        private void FillGrid(List<string> layoutColumnNames, ISPELItemsCollection items)
        {
            bool bFirstRow;
            if (!object.ReferenceEquals(items, null))
            {
                if (object.ReferenceEquals(m_resource, null))
                    throw new ArgumentException(String.Format("Resource {0} not found",Constants.SPEL_OPTION_MANAGER_RES));

                GridContent = new DataMatrix();
                GridContent.Columns = new List<MatrixColumn>();
                GridContent.Rows = new List<object[]>();

                bFirstRow = false;
                foreach (ISPELItem itemToExport in items)
                {
                    object[] row = new object[layoutColumnNames.Count + Constants.PERSISTS_COLUMS_NUMBER];
                    ItemContainer itemContainer = new ItemContainer(itemToExport, layoutColumnNames);
                    if (!bFirstRow)
                        FillColumnNames(layoutColumnNames, itemToExport);
                    bFirstRow = true;
                    FillRow(row, itemContainer);
                    ((List<object[]>)GridContent.Rows).Add(row);
                }
            }
        }

        /// <summary>
        /// Import version: the rows come from package XML elements and carry the extra existing
        /// cell; a null list throws.
        /// </summary>
        private void FillGrid(List<string> layoutColumnNames, XmlNodeList xmlItems, XmlNodeList xmlMandatoryItems)
        {
            bool bFirstRow;
            if (object.ReferenceEquals(xmlItems, null))
                throw new ArgumentException(String.Format("Invalid argument"));

            if (object.ReferenceEquals(m_resource, null))
                throw new ArgumentException(String.Format("Resource {0} not found", Constants.SPEL_OPTION_MANAGER_RES));

            GridContent = new DataMatrix();
            GridContent.Columns = new List<MatrixColumn>();
            GridContent.Rows = new List<object[]>();

            bFirstRow = false;
            foreach (XmlElement itemToExport in xmlItems)
            {
                object[] row = new object[layoutColumnNames.Count + Constants.PERSISTS_COLUMS_NUMBER_IMPORT];
                ItemContainer itemContainer = new ItemContainer(itemToExport, layoutColumnNames, xmlMandatoryItems);
                if (!bFirstRow)
                    FillColumnNames(layoutColumnNames, itemToExport);
                bFirstRow = true;

                FillRowImportItems(row, itemContainer);
                ((List<object[]>)GridContent.Rows).Add(row);

            }
        }

        /// <summary>
        /// Every package item must already be in SelectedItems, or the indexer throws
        /// KeyNotFoundException.
        /// </summary>
        private void FillRowImportItems(object[] row, ItemContainer itemContainer)
        {
            row[0] = itemContainer.SP_ID;
            row[1] = SelectedItems.Instance[itemContainer.SP_ID].IsSelected;
            row[2] = itemContainer.IsMandatory ?
                    CommonUtils.GetResString(m_resource, 1035) :
                    CommonUtils.GetResString(m_resource, 1036);
            // String 1309 is also given to the row-disable setting of this column in the import
            // headers.
            row[3] = itemContainer.IsExisting ?
                    CommonUtils.GetResString(m_resource, 1309) :
                    CommonUtils.GetResString(m_resource, 1308);
            // Cells from index 4 on take the layout values in order; in a 7-cell row, cells 4 to 6
            // get CellsData 0 to 2.
            for (int i = Constants.PERSISTS_COLUMS_NUMBER_IMPORT; i < row.Length; i++)
            {
                row[i] = itemContainer.CellsData[i - Constants.PERSISTS_COLUMS_NUMBER_IMPORT].RowValue;
            }
        }

        private void FillRow(object[] row, ItemContainer itemContainer)
        {
            row[0] = itemContainer.SP_ID;
            row[1] = itemContainer.IsSelected;
            row[2] = itemContainer.IsMandatory ?
                    CommonUtils.GetResString(m_resource, 1035) :
                    CommonUtils.GetResString(m_resource, 1036);
            for (int i = Constants.PERSISTS_COLUMS_NUMBER; i < row.Length; i++)
            {
                row[i] = itemContainer.CellsData[i - Constants.PERSISTS_COLUMS_NUMBER].RowValue;
            }
        }

        /// <summary>
        /// Adds a hidden SP_ID column, a check-box selection column and a mandatory text column.
        /// Their widths are measured with the font named by resource 20 at 11 points. It then adds
        /// one column per layout name, titled with the attribute description.
        /// </summary>
        private void FillColumnNames(List<string> layoutColumnNames, ISPELItem itemToExport)
        {
            GridContent.Columns.Add(new MatrixColumn() { Name = Constants.SessionXML.XML_ID, IsVisible = false });
            int colWidth = GetWidthInPixels(CommonUtils.GetResString(m_resource, 1233), CommonUtils.GetResString(m_resource, 20), 11);
            GridContent.Columns.Add(new MatrixColumn() { Name = CommonUtils.GetResString(m_resource, 1233), IsBool = true, IsFixedColumn = true, FixedColumnD = new FixedColumnStruct(colWidth + ARROW_WIDTH) });
            colWidth = GetWidthInPixels(CommonUtils.GetResString(m_resource, 1293), CommonUtils.GetResString(m_resource, 20), 11);
            GridContent.Columns.Add(new MatrixColumn() { Name = CommonUtils.GetResString(m_resource, 1293), IsFixedColumn = true, FixedColumnD = new FixedColumnStruct(colWidth + ARROW_WIDTH) });
            long ndx = 0;
            bool isDefaultSortedField = false;

            foreach (string layoutname in layoutColumnNames)
            {
                string columName = (string)itemToExport.Attributes[layoutname].WrappedAttribute.Attribution.Description;
                // A column whose title is exactly Item Tag becomes the default sort column.
                if (columName.Equals(DEFAULT_CURRENT_SORTED_FIELD_NAME))
                {
                    isDefaultSortedField = true;
                }
                else
                {
                    isDefaultSortedField = false;
                }

                // ndx counts the columns so that only the last layout column becomes the resizable
                // ranged column.
                if (++ndx != layoutColumnNames.Count)
                {
                    GridContent.Columns.Add(new MatrixColumn() { Name = columName, IsDefaultSortedField = isDefaultSortedField });
                }
                else
                {
                    GridContent.Columns.Add(new MatrixColumn() { Name = columName, IsRangedColumn = true, RangedColumnD = new RangedColumnStruct(250, 500, 500, true), IsDefaultSortedField = isDefaultSortedField });
                }
            }
        }

        /// <summary>
        /// Import headers: the same leading columns plus the existing-or-new column. Layout columns
        /// are titled with the raw XML attribute names, and the last one has a wider range.
        /// </summary>
        private void FillColumnNames(List<string> layoutColumnNames, XmlElement xmlItem)
        {
            GridContent.Columns.Add(new MatrixColumn() { Name = Constants.SessionXML.XML_ID, IsVisible = false });
            int colWidth = GetWidthInPixels(CommonUtils.GetResString(m_resource, 1233), CommonUtils.GetResString(m_resource, 20), 11);
            GridContent.Columns.Add(new MatrixColumn() { Name = CommonUtils.GetResString(m_resource, 1233), IsBool = true, IsFixedColumn = true, FixedColumnD = new FixedColumnStruct(colWidth + ARROW_WIDTH) });
            colWidth = GetWidthInPixels(CommonUtils.GetResString(m_resource, 158), CommonUtils.GetResString(m_resource, 20), 11);
            GridContent.Columns.Add(new MatrixColumn() { Name = CommonUtils.GetResString(m_resource, 158), IsFixedColumn = true, FixedColumnD = new FixedColumnStruct(colWidth + ARROW_WIDTH) });
            colWidth = GetWidthInPixels(CommonUtils.GetResString(m_resource, 159), CommonUtils.GetResString(m_resource, 20), 11);
            GridContent.Columns.Add(new MatrixColumn() { Name = CommonUtils.GetResString(m_resource, 159), IsFixedColumn = true, FixedColumnD = new FixedColumnStruct(colWidth + ARROW_WIDTH), ForRowDisableStructInst = new ForRowDisableStruct(true, CommonUtils.GetResString(m_resource, 1309)) });
            long ndx = 0;
            bool isDefaultSortedField = false;

            foreach (string layoutname in layoutColumnNames)
            {                
                string columName = xmlItem.GetAttributeNode(layoutname).Name;
                if (columName.Equals(DEFAULT_CURRENT_SORTED_FIELD_NAME))
                {                    
                    isDefaultSortedField = true;
                }
                else
                {               
                    isDefaultSortedField = false;
                }

                if (++ndx != layoutColumnNames.Count)
                {
                    GridContent.Columns.Add(new MatrixColumn() { Name = xmlItem.GetAttributeNode(layoutname).Name, IsDefaultSortedField = isDefaultSortedField });
                }
                else
                {
                    GridContent.Columns.Add(new MatrixColumn() { Name = xmlItem.GetAttributeNode(layoutname).Name, IsRangedColumn = true, RangedColumnD = new RangedColumnStruct(250, 1000, 1000, true), IsDefaultSortedField = isDefaultSortedField });
                }
            }
        }

        /// <summary>
        /// A 1x1 bitmap exists only to provide a Graphics to measure with. The width of the text in
        /// the given font is returned truncated to whole pixels. The font and bitmap are disposed
        /// even when creating one of them fails.
        /// </summary>
        private int GetWidthInPixels(string sMeasuredStr, string sFontName, int fontSize)
        {
            int valByPixels = 0;
            Bitmap bm = null;
            Font fnt = null;
            try
            {
                bm = new Bitmap(1, 1);
                fnt = new Font(sFontName, fontSize, FontStyle.Regular, GraphicsUnit.Point);

                using (var graphics = Graphics.FromImage(bm))
                {
                    valByPixels = graphics.MeasureString(sMeasuredStr, fnt).ToSize().Width;
                }
            }
            finally
            {
                if (fnt != null)
                    fnt.Dispose();
                if (bm != null)
                    bm.Dispose();
            }

            return valByPixels;
        }

        /// <summary>
        /// Recursively traverses the xml and fills up the item filter (which is used in navigation with the filter)
        /// Filters are persisted in the custom folder references file. All filters from placeholders applied to
        /// this very folder and to all folders which it inherits from are combined into single filter.
        /// </summary>
        /// <param name="selectedElement">Custom reference folder in XML format</param>
        private void FillItemsFilter(XmlElement selectedElement)
        {
            // Adds to m_itemsFilter from either a Filter child element or the FilterName and
            // FilterID attributes on the folder, then repeats once for the parent. Conditions from
            // both levels are combined. A folder with two conditions under a parent with one gives
            // three, and a name or id on the parent replaces the child's. A missing attribute or a
            // parent that is not an element is logged, and the filter stays partly filled.
            try
            {
                XmlElement xeFilter = (XmlElement)selectedElement.SelectSingleNode(Constants.SourceXmlTags.FILTER);
                if (xeFilter != null)
                {
                    if (this.m_itemsFilter == null)
                        m_itemsFilter = new ItemsFilter();
                    if (xeFilter.Attributes["FilterName"] != null)
                        m_itemsFilter.FilterName = xeFilter.Attributes["FilterName"].Value;
                    if (xeFilter.Attributes["FilterID"] != null)
                        m_itemsFilter.FilterID = xeFilter.Attributes["FilterID"].Value;
                    int lastInd = xeFilter.ChildNodes.Count;
                    for (int i = 0; i < lastInd; i++)
                    {
                        XmlNode xn = xeFilter.ChildNodes[i];
                        FilterItem filterItem = new FilterItem(xn.Attributes["name"].Value
                                                                , xn.Attributes["operator"].Value
                                                                , xn.Attributes["value"].Value
                                                                , xn.Attributes["conj"].Value);
                        m_itemsFilter.FilterItems.Add(filterItem);
                    }
                }
                else if (selectedElement.HasAttribute(Constants.SourceXmlTags.FILTER_NAME))
                {
                    if (this.m_itemsFilter == null)
                        m_itemsFilter = new ItemsFilter();
                    m_itemsFilter.FilterName = selectedElement.Attributes[Constants.SourceXmlTags.FILTER_NAME].Value;
                    m_itemsFilter.FilterID = selectedElement.Attributes[Constants.SourceXmlTags.FILTER_ID].Value;
                }
                if (selectedElement.ParentNode != null && m_recourciveLevel < 1)
                {
                    m_recourciveLevel++;
                    selectedElement = (XmlElement)selectedElement.ParentNode;
                    FillItemsFilter(selectedElement);
                }
            }
            catch (Exception ex)
            {
                CommonUtils.LogStandardExceptionInfo(ex);
            }
        }

        /// <summary>
        /// AddItem skips ids already present, so existing entries and their flags are kept.
        /// </summary>
        private void AddItemsToSelecteditemsCollection(ISPELItemsCollection items)
        {
            foreach (ISPELItem eachItm in items)
            {
                SelectedItems.Instance.AddItem(eachItm.ID, new ItemData(eachItm.GetItemTypeName()));
                AllItemsData.Instance.AddItem(eachItm.ID, new ItemData(eachItm.GetItemTypeName()));
            }
        }

        /// <summary>
        /// Adds one ItemTypeName = filter per distinct ItemType found on Folder elements; folders
        /// typed A, A and B give two filters.
        /// </summary>
        private NavigationXML GetSelectAllXmlFromTree(XmlDocument xmlDocument)
        {
            Dictionary<string, string> existingItemTypes = new Dictionary<string, string>();
            NavigationXML navig = new NavigationXML();
            List<string> layoutList = new List<string>() { "SP_ID", "ItemTypeName" };
            navig.AddLayoutItems(layoutList.ToArray());
            XmlNodeList newXmlList = xmlDocument.SelectNodes("//Folder");
            foreach (XmlNode filter in newXmlList)
            {
                //to avoid duplication in the navigation XML
                if ((filter.Attributes[Constants.SourceXmlTags.ITEM_TYPE] != null) && (!existingItemTypes.ContainsKey(filter.Attributes[Constants.SourceXmlTags.ITEM_TYPE].Value)))
                {
                    existingItemTypes.Add(filter.Attributes[Constants.SourceXmlTags.ITEM_TYPE].Value, string.Empty);
                    navig.AddFilterItem("ItemTypeName", "=", filter.Attributes[Constants.SourceXmlTags.ITEM_TYPE].Value);
                }
            }
            return navig;
        }

        /// <summary>
        /// Extracts only the named entry from the archive into the destination folder.
        /// </summary>
        private static void UnZipFiles(string strArchiveFileName, string strFileName, string strDestinationFolder)
        {
            Zipper.ExtractFileFromZip(strArchiveFileName, strFileName, strDestinationFolder);
        }
    }
}
