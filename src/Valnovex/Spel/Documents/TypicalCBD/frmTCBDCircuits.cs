/*
 * Lets the user link each typical circuit from an input XML to a plant power distribution board,
 * bus and cell, and on OK writes the links back as XML. ShowCircuitDialog stores the input, and
 * the Load handler fills the grid from it (InitUI, then InitUIWithData per linked row). Each row's
 * pick lists are filled by queries through _BO: boards by id, buses by board, and cells by bus
 * plus a cell-function number from the circuit type. The Find button and in-cell combo boxes drive
 * later choices, and busCell_ItemUpdated rebuilds a row's cell list whenever its bus changes.
 * btnOK_Click validates the rows, then BuildXML stores the result and closes with OK; any other
 * close makes ShowCircuitDialog return null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Xml;
using InteropSpelHtmlHelp;
using Valnovex.Spel.ApplicationManager;
using Valnovex.Spel.BO.Common;
using Valnovex.Spel.Logging;
using Filter = Valnovex.Spel.Documents.TypicalCBD.Filter;
using SpelUtilities;
using SpelUtilities.Controls.DataGridViews;
using SPELFindNET;
using Resource = SpelUtilities.Resource;
/******************************************************************************
**		ABSTRACT : This is user interface form (Windows Form).
    This user interface form can be used to associate Typical Circuit with Plant Circuit.
******************************************************************************/

namespace Valnovex.Spel.Documents.TypicalCBD
{
    internal partial class frmTCBDCircuits : Form
    {
        #region Constructor
        /// <summary>
        /// _BO is fetched once here and serves every Retieve query the form makes, so it must exist
        /// before Load fires.
        /// </summary>
        public frmTCBDCircuits()
        {
            InitializeComponent();
            _BO = ApplicationManager.Factory.GetBOCommon();
        }
        #endregion

        #region Enum
        /// <summary>
        /// Ordinals 0 to 4 must match the designer's column order (colCircuitName, colCircuitType,
        /// colPDB, colBus, colCell), because cells and switch cases index columns by these values.
        /// </summary>
        private enum ColumnNames
        {
            CircuitName,
            CircuitType,
            PDBName,
            BusName,
            CellName
        }

        /// <summary>
        /// The numbers are sent as strings in the CellFunction query filter through
        /// ParseCellFunction; None (0) is the fallback for unknown circuit types.
        /// </summary>
        private enum CellFunction
        {
            None = 0,
            Incomer = 1,
            Feeder = 2,
            Coupler = 3,
            BusRiser = 4
        }

        /// <summary>
        /// Ids passed to Resource.GetString for the SPELTCBDCIRCUITS component to load captions and
        /// messages.
        /// </summary>
        private enum ResourcesIDs
        {
            btnClear = 22,
            FRMTCBD_DIA_CAPTION = 23,
            CIRCUITNAME_HEADER_CAPTION = 24,
            CIRCUITTYPE_HEADER_CAPTION = 25,
            PDBNAME_HEADER_CAPTION = 26,
            BUSNAME_HEADER_COLUMN = 27,
            CELLNAME_HEADER_CAPTION = 28,
            btnHelp = 29,
            CREATENEWCELL = 30,
            FRMTCBD_MsgBox_Cellnotassociated = 32,
            btnOK = 1024,
            btnCancel = 1025
        }
        #endregion

        #region Constants
        /// <summary>
        /// Topic id handed to HtmlHelpClass.ShowTopic by ShowHelp.
        /// </summary>
        private const int HELP_TOPIC = 346485;
        #endregion

        #region Private Members
        /// <summary>
        /// Input XML set by ShowCircuitDialog before the form is shown; InitUI reads it on Load.
        /// </summary>
        private string _RefCircuitsXml;
        /// <summary>
        /// Set only by BuildXML just before it closes the form with OK, and returned by
        /// ShowCircuitDialog.
        /// </summary>
        private string _RefUpdatedCircuitXml;
        private IBOCommon _BO;
        #endregion

        #region Public Members

        /// <summary>
        /// Returns the rebuilt XML only when the dialog ends with OK, which only BuildXML sets;
        /// Cancel, the close box or Escape (CancelButton) all give null.
        /// </summary>
        public string ShowCircuitDialog(string xml)
        {
            _RefCircuitsXml = xml;

            if (this.ShowDialog() == DialogResult.OK)
            {
                return _RefUpdatedCircuitXml;
            }

            return null;
        }

        #endregion
        #region Event Handlers

        /// <summary>
        /// InitUI runs before LoadResource, so column captions are set after the rows exist.
        /// </summary>
        private void FrmTcbdCircuitsLoad(object sender, EventArgs e)
        {
            InitUI();
            LoadResource();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Builds one grid row per Root/Item element of the input; an empty input leaves the grid
        /// empty and Find hidden. An Item with no Type attribute throws, the catch logs it, and the
        /// rows already added stay.
        /// </summary>
        private void InitUI()
        {
            try
            {
                XmlDocument Circuitxml = new XmlDocument();
                // The Find button appears only when a PDB or Bus cell is clicked.
                btnFind.Visible = false;
                if (string.IsNullOrEmpty(_RefCircuitsXml))
                {
                    return;
                }

                btnClear.Enabled = false;

                Circuitxml.LoadXml(_RefCircuitsXml);

                if (!(string.IsNullOrEmpty(Circuitxml.OuterXml)))
                {
                    XmlNode circuitsNode = Circuitxml.SelectSingleNode("Root");
                    if (circuitsNode != null)
                    {
                        DataGridViewRow dr;
                        int rowindex;
                        XmlNodeList nodeList = circuitsNode.SelectNodes("Item");
                        foreach (XmlElement item in nodeList)
                        {
                            rowindex = gvTypicalCBD.Rows.Add();
                            dr = gvTypicalCBD.Rows[rowindex];
                            if (item.Attributes != null)
                            {
                                CustomDataGridTextBoxCell ntype = (CustomDataGridTextBoxCell)dr.Cells["colCircuitName"];
                                // The circuit-name cell keeps the whole Item element as its item,
                                // which BuildXML later reads back for ID, Name and Type.
                                ntype.SelectItem(item);

                                dr.Cells["colCircuitType"].Value = item.Attributes["Type"].Value;

                                // Only items that already carry a PDBID are preloaded with their
                                // board, bus and cell choices.
                                if (item.HasAttribute("PDBID"))
                                {
                                    InitUIWithData(item, dr);
                                }
                            }
                        }
                        // Rows are sorted by circuit name once, and the header glyph is then
                        // cleared so the column does not look user-sorted.
                        gvTypicalCBD.Sort(gvTypicalCBD.Columns[(int)ColumnNames.CircuitName], System.ComponentModel.ListSortDirection.Ascending);
                        gvTypicalCBD.Columns[(int)ColumnNames.CircuitName].HeaderCell.SortGlyphDirection = SortOrder.None;
                        if (gvTypicalCBD.Rows.Count > 0)
                        {
                            // Selecting the first cell gives CurrentCell a value for the Find and
                            // Clear handlers.
                            gvTypicalCBD.Rows[0].Cells[0].Selected = true;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                QuickLog.Write(exc);
            }
        }

        /// <summary>
        /// Applies localized captions to the buttons, title and column headers; the resource object
        /// is always disposed in finally, even when a lookup throws.
        /// </summary>
        private void LoadResource()
        {
            SpelUtilities.Resource RS = null;
            try
            {
                RS = SpelUtilities.Resource.GetResource(ResourcesCompNames.SPELTCBDCIRCUITS);
                this.btnOK.Text = RS.GetString((int)ResourcesIDs.btnOK);
                this.btnCancel.Text = RS.GetString((int)ResourcesIDs.btnCancel);
                this.btnHelp.Text = RS.GetString((int)ResourcesIDs.btnHelp);
                this.btnClear.Text = RS.GetString((int)ResourcesIDs.btnClear);
                this.btnClear.UseMnemonic = true;
                this.Text = RS.GetString((int)ResourcesIDs.FRMTCBD_DIA_CAPTION);
                this.gvTypicalCBD.Columns["colCircuitName"].HeaderText = RS.GetString((int)ResourcesIDs.CIRCUITNAME_HEADER_CAPTION);
                this.gvTypicalCBD.Columns["colCircuitType"].HeaderText = RS.GetString((int)ResourcesIDs.CIRCUITTYPE_HEADER_CAPTION);
                this.gvTypicalCBD.Columns["colPDB"].HeaderText = RS.GetString((int)ResourcesIDs.PDBNAME_HEADER_CAPTION);
                this.gvTypicalCBD.Columns["colBus"].HeaderText = RS.GetString((int)ResourcesIDs.BUSNAME_HEADER_COLUMN);
                this.gvTypicalCBD.Columns["colCell"].HeaderText = RS.GetString((int)ResourcesIDs.CELLNAME_HEADER_CAPTION);
            }
            catch (Exception exc)
            {
                QuickLog.Write(exc);
            }
            finally
            {
                if (RS != null)
                {
                    RS.Dispose();
                }
            }
        }

        /// <summary>
        /// Adds the control to the grid and right-aligns it inside the given cell of the current
        /// row. For a column 100 wide and the 24-wide Find button, the control moves 76 pixels
        /// right of the cell's left edge. An index of -1 skips the shift.
        /// </summary>
        private void PlaceControlOnCell(int cellIndex, Control control, int width)
        {
            try
            {
                Control newControl = control;
                newControl.Visible = true;
                gvTypicalCBD.Controls.Add(newControl);
                newControl.Location = gvTypicalCBD.GetCellDisplayRectangle(cellIndex, gvTypicalCBD.CurrentCell.RowIndex, true).Location;
                newControl.Width = width;
                if (cellIndex > -1)
                {
                    newControl.Left += (gvTypicalCBD.Columns[cellIndex].Width - newControl.Width);
                }
            }
            catch (Exception exc)
            {
                QuickLog.Write(exc);
            }
        }

        /// <summary>
        /// Opens a single-selection Find limited to boards or buses, depending on the current
        /// column; results come back through SpelFindCtlItemsFound. With no current cell the button
        /// is hidden and nothing opens.
        /// </summary>
        private void btnFind_Click(object sender, EventArgs e)
        {
            Find SpelFind = null;
            try
            {

                if (gvTypicalCBD.CurrentCell == null)
                {
                    btnFind.Visible = false;
                    return;
                }

                SpelFind = new Find();
                SpelFind.OneSelection = true;
                NavigationXML navXML = new NavigationXML();
                switch (gvTypicalCBD.CurrentCell.ColumnIndex)
                {
                    case (int)ColumnNames.PDBName:
                        navXML.ItemType("PowerDistributionBoard");
                        break;
                    case (int)ColumnNames.BusName:
                        navXML.ItemType("Bus");
                        // Bus searches carry an SP_PowerDistributionBoardID filter whose value is
                        // null.
                        navXML.AddFilterItem("SP_PowerDistributionBoardID", "=", (string)null);
                        break;
                }
                SpelFind.AddFilter(navXML.XmlDoc.OuterXml);
                SpelFind.ItemsFound += SpelFindCtlItemsFound;
                SpelFind.ShowFind("");
            }
            catch (Exception exc)
            {
                QuickLog.Write(exc);
            }
            finally
            {
                // The Find object is disposed in finally, whether or not ShowFind threw.
                if (SpelFind != null)
                {
                    SpelFind.Dispose();
                }
            }
        }

        /// <summary>
        /// Only a result of exactly one item is applied; any other count just hides the Find
        /// button.
        /// </summary>
        private void SpelFindCtlItemsFound(object sender, ItemsFoundEventArgs e)
        {
            try
            {
                if ((e.FoundItems != null) && (e.FoundItems.Count == 1))
                {
                    CustomDataGridTextBoxCell busCell = (CustomDataGridTextBoxCell)gvTypicalCBD.CurrentRow.Cells[(int)ColumnNames.BusName];

                    //Bus is a child element of pdb, when pdb cell value changes, we need to update the filter for Bus cell.
                    //BusCell is Nested Child Sps, CellItemUpdate is not called automatically.

                    if (gvTypicalCBD.CurrentCell.ColumnIndex == (int)ColumnNames.PDBName)
                    {
                        // Picking a board hooks the bus cell so that a later bus change rebuilds
                        // the cell list, then reloads the bus list limited to buses of the chosen
                        // board id.
                        busCell.ItemUpdated += busCell_ItemUpdated;
                        Filter filter = new Filter("SP_PowerDistributionBoardID", e.FoundItems[0].Id);
                        var filters = new List<Filter>();
                        filters.Add(filter);
                        this.AddISPItems("Bus", filters, busCell);
                    }
                    else if (gvTypicalCBD.CurrentCell.ColumnIndex == (int)ColumnNames.BusName)
                    {
                        // Picking a bus directly through Find detaches that hook for this row's
                        // bus cell.
                        busCell.ItemUpdated -= busCell_ItemUpdated;
                    }

                    CustomDataGridTextBoxCell currentcell = (CustomDataGridTextBoxCell)gvTypicalCBD.CurrentRow.Cells[gvTypicalCBD.CurrentCell.ColumnIndex];
                    // The found item goes into whichever column is current, board or bus.
                    currentcell.SelectItem(e.FoundItems[0]);
                }

                btnFind.Visible = false;
            }
            catch (Exception exc)
            {
                QuickLog.Write(exc);
            }
        }

        /// <summary>
        /// Rebuilds the row's cell list after its bus changes: first an empty entry, then the
        /// create-new-cell entry, then cells of that bus. That order puts create-new at index 1,
        /// which InitUIWithData relies on. The list is only filled when the selected item's type is
        /// Bus; otherwise it stays empty.
        /// </summary>
        private void busCell_ItemUpdated(object sender, TextBoxItemUpdatedEventArgs e)
        {
            try
            {
                if (e.cell != null)
                {
                    CustomDataGridTextBoxCell busCell = e.cell;
                    CustomDataGridTextBoxCell cellName = (CustomDataGridTextBoxCell)gvTypicalCBD.Rows[e.cell.RowIndex].Cells[(int)ColumnNames.CellName];
                    cellName.Clear();

                    // CompareTo returning 0 means the item type equals "Bus" exactly.
                    if (busCell.CellItem != null && busCell.CellItem.strItemType != null && (busCell.CellItem.strItemType.CompareTo("Bus") == 0))
                    {
                        var RS = SpelUtilities.Resource.GetResource(ResourcesCompNames.SPELTCBDCIRCUITS);

                        //Add empty value
                        cellName.AddItem("");
                        cellName.AddItem(RS.GetString((int)ResourcesIDs.CREATENEWCELL));
                        RS.Dispose();

                        NavigationXML navXML = new NavigationXML();
                        navXML.ItemType("Cell");
                        navXML.AddLayoutItem("SP_ID");
                        navXML.AddLayoutItem("ItemTag");

                        // The query nests a Left group holding the bus id condition and a Right
                        // group joined with And holding two CellFunction conditions: the number
                        // mapped from the row's circuit type and an empty value.
                        navXML.AddCompoundFilter("Main", NavigationConjunctions.None, string.Empty);
                        navXML.AddCompoundFilter("Left", NavigationConjunctions.None, "Main");
                        navXML.AddCompoundFilter("Right", NavigationConjunctions.And, "Main");

                        navXML.AddFilterItem("SP_BusID", "=", busCell.CellItem.strSP_ID, NavigationConjunctions.And, "Left");
                        navXML.AddFilterItem("CellFunction", "=", ParseCellFunction(gvTypicalCBD.Rows[e.cell.RowIndex].Cells[(int)ColumnNames.CircuitType].Value.ToString()), NavigationConjunctions.And, "Right");
                        navXML.AddFilterItem("CellFunction", "=", "", NavigationConjunctions.Or, "Right");

                        IRetrieveResult cellResult = _BO.Retieve(navXML.XmlDoc.OuterXml);
                        // The value is blanked before the list is refilled, so no earlier cell
                        // stays selected.
                        cellName.Value = "";

                        foreach (IOrderedDictionary newCell in cellResult)
                        {
                            cellName.AddItem((newCell["ItemTag"]).ToString(), ((newCell["SP_ID"]).ToString()), "Cell");
                        }

                        cellName.ItemUpdated += cellName_ItemUpdated;

                    }
                }
            }
            catch (Exception exc)
            {
                QuickLog.Write(exc);
            }
        }

        private void cellName_ItemUpdated(object sender, TextBoxItemUpdatedEventArgs e)
        {
        }

        /// <summary>
        /// Maps a circuit type name to the CellFunction number as a string; "Bus Riser" gives "4",
        /// and any other text, such as "Main", gives "0".
        /// </summary>
        private string ParseCellFunction(string cellFunction)
        {
            switch (cellFunction)
            {
                case "Incomer": return (Convert.ToString((int)CellFunction.Incomer));
                case "Feeder": return (Convert.ToString((int)CellFunction.Feeder));
                case "Coupler": return (Convert.ToString((int)CellFunction.Coupler));
                case "Bus Riser": return (Convert.ToString((int)CellFunction.BusRiser));
            }

            return (Convert.ToString((int)CellFunction.None));
        }

        /// <summary>
        /// Restores a saved link in dependency order: board list and board, then bus list and bus,
        /// then cell list and cell. Each lookup works only after the list before it is filled. Ids
        /// that no longer match an item leave that choice blank.
        /// </summary>
        private void InitUIWithData(XmlElement item, DataGridViewRow row)
        {
            try
            {
                CustomDataGridTextBoxCell pdbCell = (CustomDataGridTextBoxCell)row.Cells[(int)ColumnNames.PDBName];
                CustomDataGridTextBoxCell busCell = (CustomDataGridTextBoxCell)row.Cells[(int)ColumnNames.BusName];
                CustomDataGridTextBoxCell cellName = (CustomDataGridTextBoxCell)row.Cells[(int)ColumnNames.CellName];

                if (item.HasAttribute("PDBID") && item.Attributes["PDBID"].Value.Length > 0)
                {
                    Filter filter = new Filter("SP_ID", item.Attributes["PDBID"].Value.ToString());
                    var filters = new List<Filter>();
                    filters.Add(filter);
                    // The board list is queried by the board's own SP_ID, so it holds at most that
                    // board, and the bus list holds only buses whose SP_PowerDistributionBoardID
                    // matches it.
                    this.AddISPItems("PowerDistributionBoard", filters, pdbCell);

                    filter = new Filter("SP_PowerDistributionBoardID", item.Attributes["PDBID"].Value.ToString());
                    filters.Clear();
                    filters.Add(filter);
                    AddISPItems("Bus", filters, busCell);

                    CellItem csp = pdbCell.GetItem(item.Attributes["PDBID"].Value);
                    if (csp != null)
                    {
                        pdbCell.SelectItem(csp);
                    }

                    //BusCell is Nested Child Sps, CellItemUpdate is not called automatically.
                    busCell.ItemUpdated += busCell_ItemUpdated;

                }


                if (item.HasAttribute("BUSID") && item.Attributes["BUSID"].Value.Length > 0)
                {
                    CellItem bsp = busCell.GetItem(item.Attributes["BUSID"].Value.ToString());
                    if (bsp != null)
                    {
                        busCell.SelectItem(bsp);

                        var RS = SpelUtilities.Resource.GetResource(ResourcesCompNames.SPELTCBDCIRCUITS);

                        //Add empty value
                        cellName.Clear();
                        cellName.AddItem("");
                        cellName.AddItem(RS.GetString((int)ResourcesIDs.CREATENEWCELL));
                        RS.Dispose();

                        NavigationXML navXML = new NavigationXML();
                        navXML.ItemType("Cell");
                        navXML.AddLayoutItem("SP_ID");
                        navXML.AddLayoutItem("ItemTag");

                        navXML.AddCompoundFilter("Main", NavigationConjunctions.None, string.Empty);
                        navXML.AddCompoundFilter("Left", NavigationConjunctions.None, "Main");
                        navXML.AddCompoundFilter("Right", NavigationConjunctions.And, "Main");

                        navXML.AddFilterItem("SP_BusID", "=", busCell.CellItem.strSP_ID, NavigationConjunctions.And, "Left");

                        //Add filter based on Circuit Type
                        navXML.AddFilterItem("CellFunction", "=", ParseCellFunction(row.Cells[(int)ColumnNames.CircuitType].Value.ToString()), NavigationConjunctions.And, "Right");
                        navXML.AddFilterItem("CellFunction", "=", "", NavigationConjunctions.Or, "Right");


                        IRetrieveResult cellResult = _BO.Retieve(navXML.XmlDoc.OuterXml);
                        cellName.Value = "";

                        foreach (IOrderedDictionary newCell in cellResult)
                        {
                            cellName.AddItem(((newCell["ItemTag"]).ToString()), (newCell["SP_ID"]).ToString(), "Cell");
                        }

                        cellName.ItemUpdated += cellName_ItemUpdated;
                    }
                }


                // The saved cell can be found only if it came back from the query above, that is
                // it belongs to the restored bus.
                if (item.HasAttribute("CELLID") && item.Attributes["CELLID"].Value.Length > 0)
                {
                    CellItem cell = cellName.GetItem(item.Attributes["CELLID"].Value.ToString());
                    if (cell != null)
                    {
                        cellName.SelectItem(cell);
                    }

                }

                // A CreateCell value of "1" selects index 1, the create-new-cell entry, replacing
                // any cell chosen from CELLID.
                if (item.HasAttribute("CreateCell") && (item.Attributes["CreateCell"].Value.CompareTo("1") == 0))
                {
                    cellName.SelectIndex(1);
                }

            }
            catch (Exception exc)
            {
                QuickLog.Write(exc);
            }
        }

        /// <summary>
        /// Fills a pick-list cell with items of one type that match every filter by equality,
        /// storing ItemTag as text and SP_ID as id. The query runs before the cell is cleared, so a
        /// failing query leaves the old list and value in place.
        /// </summary>
        private void AddISPItems(string strItemType, IEnumerable<Filter> filters, CustomDataGridTextBoxCell cell)
        {
            try
            {

                NavigationXML navXML = new NavigationXML();
                navXML.ItemType(strItemType);
                navXML.AddLayoutItem("SP_ID");
                navXML.AddLayoutItem("ItemTag");

                foreach (Filter filter in filters)
                {
                    // Filters carrying their own conjunction pass it on; the rest use the default
                    // of AddFilterItem.
                    if (filter.ConjuctionExist)
                    {
                        navXML.AddFilterItem(filter.FilterName, "=", filter.FilterValue, filter.FilterConjuctions);
                    }
                    else
                    {
                        navXML.AddFilterItem(filter.FilterName, "=", filter.FilterValue);
                    }
                }

                IRetrieveResult result = _BO.Retieve(navXML.XmlDoc.OuterXml);
                cell.Value = "";
                cell.Clear();
                foreach (IOrderedDictionary item in result)
                {
                    cell.AddItem(((item["ItemTag"]).ToString()), ((item["SP_ID"]).ToString()), strItemType);
                }

            }
            catch (Exception exc)
            {
                QuickLog.Write(exc);
            }
        }

        /// <summary>
        /// Shows the editor fitting the clicked column: Find for the board column, Find or the bus
        /// combo for the bus column depending on whether a board is set, and the cell combo only
        /// once both board and bus hold non-empty values.
        /// </summary>
        private void gvTypicalCBD_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                switch (e.ColumnIndex)
                {
                    case (int)ColumnNames.PDBName:

                        gvTypicalCBD.PlaceControlOnCell(e.ColumnIndex, btnFind, btnFind.Width);
                        break;
                    case (int)ColumnNames.BusName:


                        if (gvTypicalCBD.CurrentRow != null)
                        {
                            if (gvTypicalCBD.CurrentRow.Cells[(int)ColumnNames.PDBName].Value == null)
                            {
                                gvTypicalCBD.PlaceControlOnCell(e.ColumnIndex, btnFind, btnFind.Width);
                                PlaceControlOnCell(e.ColumnIndex, btnFind, btnFind.Width);
                            }
                            else
                            {
                                CustomDataGridTextBoxCell busCell = (CustomDataGridTextBoxCell)gvTypicalCBD.CurrentRow.Cells[e.ColumnIndex];
                                gvTypicalCBD.PlaceControlOnCell(e.ColumnIndex, busCell.ComboBox, busCell.Size.Width);
                            }
                        }
                        break;
                    case (int)ColumnNames.CellName:
                        if (gvTypicalCBD.CurrentRow.Cells[(int)ColumnNames.PDBName].Value != null &&
                            gvTypicalCBD.CurrentRow.Cells[(int)ColumnNames.BusName].Value != null &&
                            !string.IsNullOrEmpty(gvTypicalCBD.CurrentRow.Cells[(int)ColumnNames.PDBName].Value.ToString()) &&
                            !string.IsNullOrEmpty(gvTypicalCBD.CurrentRow.Cells[(int)ColumnNames.BusName].Value.ToString()))
                        {
                            CustomDataGridTextBoxCell cell = (CustomDataGridTextBoxCell)gvTypicalCBD.CurrentRow.Cells[e.ColumnIndex];
                            PlaceControlOnCell(e.ColumnIndex, cell.ComboBox, cell.Size.Width);
                        }
                        break;
                }
            }
            catch (Exception exc)
            {
                QuickLog.Write(exc);
            }
        }

        /// <summary>
        /// Hides Find whenever focus leaves a cell, so it never stays over another cell.
        /// </summary>
        private void gvTypicalCBD_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            btnFind.Visible = false;
        }

        /// <summary>
        /// btnCancel also has DialogResult Cancel, so ShowCircuitDialog returns null.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Clears the board, bus and cell of the current row only; the circuit columns are kept.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            try
            {
                CustomDataGridTextBoxCell pdbCell = (CustomDataGridTextBoxCell)gvTypicalCBD.CurrentRow.Cells[(int)ColumnNames.PDBName];
                pdbCell.Clear();
                CustomDataGridTextBoxCell busCell = (CustomDataGridTextBoxCell)gvTypicalCBD.CurrentRow.Cells[(int)ColumnNames.BusName];
                busCell.Clear();
                CustomDataGridTextBoxCell cell = (CustomDataGridTextBoxCell)gvTypicalCBD.CurrentRow.Cells[(int)ColumnNames.CellName];
                cell.Clear();
                btnClear.Enabled = false;
            }
            catch (Exception exc)
            {
                QuickLog.Write(exc);
            }

        }

        /// <summary>
        /// Clear is enabled by a row-header click and disabled again by any change in row state.
        /// </summary>
        private void gvTypicalCBD_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            btnClear.Enabled = true;
        }
        private void gvTypicalCBD_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            btnClear.Enabled = false;
        }

        /// <summary>
        /// Returns Yes when every row has a bus. At the first row without one, it asks once and
        /// returns the user's Yes or No; later rows are not checked. Any exception gives No, so OK
        /// then leaves the dialog open.
        /// </summary>
        private DialogResult FormValidation()
        {
            SpelUtilities.Resource RS = null;
            try
            {

                RS = SpelUtilities.Resource.GetResource(ResourcesCompNames.SPELTCBDCIRCUITS);
                DialogResult result = DialogResult.Yes;
                for (int rowIndex = 0; rowIndex < gvTypicalCBD.Rows.Count; rowIndex++)
                {
                    if (gvTypicalCBD.Rows[rowIndex].Cells[(int)ColumnNames.BusName].Value == null)
                    {
                        string ques = RS.GetString((int)ResourcesIDs.FRMTCBD_MsgBox_Cellnotassociated);
                        result = MessageBox.Show(ques, RS.GetString((int)ResourcesIDs.FRMTCBD_DIA_CAPTION), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                        break;
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                QuickLog.Write(ex);
                return DialogResult.No;
            }
            finally
            {
                if (RS != null)
                {
                    RS.Dispose();
                }
            }

        }

        /// <summary>
        /// Writes one Item per grid row, in the grid's current order, with the circuit's ID, Name
        /// and Type and the chosen PDBID, BUSID and CELLID. Only after the whole document is built
        /// does it store the XML and close with OK; if building throws, the catch logs it and the
        /// dialog stays open.
        /// </summary>
        private void BuildXML()
        {
            try
            {
                XmlDocument Circuitsxmlnew = new XmlDocument();
                XmlNode circuitsRootNodenew = Circuitsxmlnew.CreateElement("Root");
                Circuitsxmlnew.AppendChild(circuitsRootNodenew);
                var RS = SpelUtilities.Resource.GetResource(ResourcesCompNames.SPELTCBDCIRCUITS);
                string createNewCellText = RS.GetString((int)ResourcesIDs.CREATENEWCELL);
                RS.Dispose();
                for (int rowIndex = 0; rowIndex < gvTypicalCBD.Rows.Count; rowIndex++)
                {
                    XmlNode ItemNode = Circuitsxmlnew.CreateElement("Item");
                    CustomDataGridTextBoxCell typeCell = (CustomDataGridTextBoxCell)gvTypicalCBD.Rows[rowIndex].Cells[(int)ColumnNames.CircuitName];
                    CustomDataGridTextBoxCell pdbCell = (CustomDataGridTextBoxCell)gvTypicalCBD.Rows[rowIndex].Cells[(int)ColumnNames.PDBName];
                    CustomDataGridTextBoxCell busCell = (CustomDataGridTextBoxCell)gvTypicalCBD.Rows[rowIndex].Cells[(int)ColumnNames.BusName];
                    CustomDataGridTextBoxCell cellName = (CustomDataGridTextBoxCell)gvTypicalCBD.Rows[rowIndex].Cells[(int)ColumnNames.CellName];
                    if (ItemNode.Attributes != null)
                    {
                        ItemNode.Attributes.Append(Circuitsxmlnew.CreateAttribute("ID")).InnerText = typeCell.CellItem.strSP_ID;
                        ItemNode.Attributes.Append(Circuitsxmlnew.CreateAttribute("Name")).InnerText = typeCell.CellItem.strItemTag;
                        ItemNode.Attributes.Append(Circuitsxmlnew.CreateAttribute("Type")).InnerText = typeCell.CellItem.strItemType;
                        ItemNode.Attributes.Append(Circuitsxmlnew.CreateAttribute("PDBID")).InnerText = pdbCell.CellItem.strSP_ID;
                        ItemNode.Attributes.Append(Circuitsxmlnew.CreateAttribute("BUSID")).InnerText = busCell.CellItem.strSP_ID;
                        ItemNode.Attributes.Append(Circuitsxmlnew.CreateAttribute("CELLID")).InnerText = cellName.CellItem.strSP_ID;
                        // CreateCell starts at "0". Appending another attribute with the same name
                        // replaces it, which is how the "1" below takes effect.
                        ItemNode.Attributes.Append(Circuitsxmlnew.CreateAttribute("CreateCell")).InnerText = "0";

                        // The cell's shown value is compared with the localized create-new-cell
                        // text.
                        if (cellName.Value != null && (cellName.Value.ToString().CompareTo(createNewCellText) == 0))
                        {
                            ItemNode.Attributes.Append(Circuitsxmlnew.CreateAttribute("CreateCell")).InnerText = "1";
                        }

                        circuitsRootNodenew.AppendChild(ItemNode);
                    }
                }
                this._RefUpdatedCircuitXml = Circuitsxmlnew.OuterXml;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception exc)
            {
                QuickLog.Write(exc);
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            ShowHelp();
        }

        /// <summary>
        /// Used by both the Help button and F1.
        /// </summary>
        private void ShowHelp()
        {
            try
            {
                HtmlHelpClass objHTMLHelp = new HtmlHelpClass();
                objHTMLHelp.ShowTopic(HELP_TOPIC);
            }
            catch (Exception exc)
            {
                QuickLog.Write(exc);
            }
        }

        /// <summary>
        /// The XML is built and the dialog closed only when validation answers Yes.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (FormValidation() == DialogResult.Yes)
            {
                this.BuildXML();
            }

        }
        #endregion

        /// <summary>
        /// F1 reaches this handler from any control because the designer sets KeyPreview on the
        /// form.
        /// </summary>
        private void frmTCBDCircuits_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.F1)
            {
                ShowHelp();
            }
        }
    }
}
