/*
 * Lists coupled (parallel) equipment pairs in a grid that edits a local tracked copy, and writes
 * that copy back to the plant data only when Apply or OK is pressed. On load the form reads the
 * active diagram's item XML, every parallel chain and every diagram representation, and uses them
 * to fill two SPID lookup sets that the radio buttons filter rows against. Grid cells are never
 * typed into: clicking an item cell places a "..." button that opens SPELFind, and clicking a
 * direction cell overlays a combo box that lists only the directions the two chosen items allow.
 * Apply replays the tracked removals, changes and additions inside one transaction and then
 * reloads everything from storage.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;

using Valnovex.Spel;
using Valnovex.Spel.ApplicationManager;
using Valnovex.Spel.BO.ParallelEquipments;
using Valnovex.Spel.BO.Common;

using SpelUtilities;
using SpelUtilities.Collections;

using SPELFindNET;
using Valnovex.Spel.Observer;
using Valnovex.Spel.SpelItems;

namespace Valnovex.Spel.ParallelUI
{
    public partial class CouplesFrm : Form
    {
        /// <summary>
        /// Column positions in gridControl, in the order the designer adds colItem1, colItem2 and
        /// colDirection; the click and find handlers switch on these values.
        /// </summary>
        class ColumnsIndexes
        {
            public const int Item1 = 0;
            public const int Item2 = 1;
            public const int Direction = 2;
        }

        /// <summary>
        /// Win32 call that stops repainting of one window until it is called again with
        /// IntPtr.Zero; ToggleRows brackets its row loop with it.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "LockWindowUpdate")]
        private static extern bool LockWindowUpdate(IntPtr hWndLock);
        private const int HELP_TOPIC = 450568;
        /// <summary>
        /// SPIDs of stored pairs that PopulateLocalCash classes as lacking a diagram representation
        /// for at least one item; key and value are the same SPID, so only ContainsKey matters.
        /// </summary>
        private Dictionary<string, string> _CashOriginalItemsNotOnAnyCBD = new Dictionary<string, string>();
        /// <summary>
        /// SPIDs of stored pairs where either item has an Item node in _GraphicPropDoc; filled with
        /// the same SPID as key and value.
        /// </summary>
        private Dictionary<string, string> _CashOriginalItemsOnCurrentCBD = new Dictionary<string, string>();
        /// <summary>
        /// Tracked list the grid is bound to; its RemovedItems, ChangedItems and AddedItems are
        /// what Apply writes back, and it is replaced by a new instance on every LoadData.
        /// </summary>
        private TraceCollection<RowItem> _AllItems = null;
        /// <summary>
        /// Stored pair objects keyed by SP_ID, used by btnFind_Click to look up a row's existing
        /// joins.
        /// </summary>
        private Dictionary<string, IParallelEquipment> _ParallelEquipments = null;
        /// <summary>
        /// Result of GetItemsOnCBD; each entry is read by its "SP_PlantItemID" field, and
        /// PopulateLocalCash loops over it once per pair.
        /// </summary>
        private IRetrieveResult _itemsOnCBDs = null;

        //String resources
        private string strIN;
        /// <summary>
        /// strIN and strOUT hold the localized direction texts; rows store the direction as one of
        /// these strings, and TextToDirection maps them back, so both must be set by InitUI before
        /// any row is built.
        /// </summary>
        private string strOUT;
        //

        private IPBOCommon _PBO = null;
        private IBOCommon _BO = null;
        private XmlDocument _GraphicPropDoc = null;
        /// <summary>
        /// Holds the chains read from _PBO; PopulateLocalCash reads them again on every load, so
        /// the copy read in InitLogic is replaced before use.
        /// </summary>
        private IParallelEquipmentsNavigator _navigator;

        public CouplesFrm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The call order matters: _GraphicPropDoc and the resource strings must exist before the
        /// rows are built, and _BO must exist before GetItemsOnCBD queries it.
        /// </summary>
        private void CouplesFrm_Load(object sender, EventArgs e)
        {
            // Retrieve the active document graphic props
            GetDocumentProperties();

            // Read the data
            InitUI();
            InitLogic();
            // Needs _BO from InitLogic; its result is used inside PopulateLocalCash, so it must
            // run before LoadData.
            GetItemsOnCBD();
            LoadData();
        }

        /// <summary>
        /// Populates the local cash and show on UI
        /// </summary>
        private void LoadData()
        {
            // Populate the local cash
            PopulateLocalCash();

            // Bind the grid to the cash
            this.gridControl.AutoGenerateColumns = false;
            // AutoGenerateColumns is off so only the three designer columns show, bound through
            // their DataPropertyName values ItemTag1, ItemTag2 and Direction.
            this.gridControl.DataSource = _AllItems;
            
            // Sort the grid by the first column
            this.gridControl.Sort(this.gridControl.Columns[0], ListSortDirection.Ascending);
        }

        private void InitUI()
        {
            // All visible texts come from the ParallelEquipmentsManager resource set, replacing
            // the quoted placeholder texts the designer assigns.
            Resource res = Resource.GetResource(ResourcesCompNames.ParallelEquipmentsManager);

            this.btnOK.Text = res.GetString(1024);
            this.btnCancel.Text = res.GetString(1025);
            this.btnHelp.Text = res.GetString(1026);
            this.btnRemove.Text = res.GetString(1069);
            this.btnAdd.Text = res.GetString(1185);
            this.Text = res.GetString(1180);
            this.btnApply.Text = res.GetString(1174);
            this.rbShowAll.Text = res.GetString(1175);
            this.rbCurrentCBDOnly.Text = res.GetString(1176);
            this.rbNotOnCBD.Text = res.GetString(1177);
            this.groupBox1.Text = res.GetString(1178);
            this.groupBox2.Text = res.GetString(1179);
            this.colItem1.HeaderText = res.GetString(1182) + " 1";
            this.colItem2.HeaderText = res.GetString(1182) + " 2";
            this.colDirection.HeaderText = res.GetString(1181);

            // Splits the grid width minus the row header 3:3:1 with integer division; with the
            // designer sizes (408 - 25) = 383, the item columns get 3 * 383 / 7 = 164 pixels each
            // and Direction gets 383 / 7 = 54.
            this.colItem1.Width = 3 * (this.gridControl.Width - gridControl.RowHeadersWidth) / 7;
            this.colItem2.Width = 3 * (this.gridControl.Width - gridControl.RowHeadersWidth) / 7;
            this.colDirection.Width = ((this.gridControl.Width - gridControl.RowHeadersWidth)) / 7;

            // These two strings are both the text shown in the Direction column and the value
            // compared in TextToDirection and the combo box, so every direction check depends on
            // them.
            strIN = res.GetString(1183);
            strOUT = res.GetString(1184);

            // The resource object is released once the strings are copied into the controls and
            // fields.
            res.Dispose();
        }

        private void InitLogic()
        {
            // A null object is only reported in a message box; the method goes on to call
            // ReadAllChains on _PBO either way.
            _PBO = ApplicationManager.Factory.GetPBOCommon();
            if (_PBO == null)
            {
                MessageBox.Show("_PBO IS NULL", this.Text);
            }
            _BO = ApplicationManager.Factory.GetBOCommon();
            if (_BO == null)
            {
                MessageBox.Show("_BO IS NULL", this.Text);
            }

            _navigator = _PBO.ReadAllChains();
            if (_navigator == null)
            {
                MessageBox.Show("_navigator IS NULL", this.Text);
            }
        }

        /// <summary>
        /// Asks the application, through the observer subject, for the active diagram's items as
        /// XML and loads them into _GraphicPropDoc.
        /// </summary>
        private void GetDocumentProperties()
        {
            string docGraphicsProp = string.Empty;
            // The notification is answered synchronously: OutData is read right after Notify
            // returns.
            ISubject subject = (new SubjectFactory()).GetSubject();

            Notification notification = new Notification("GetActiveCBDItems");
            subject.Notify(notification);

            _GraphicPropDoc = new XmlDocument();
            // Only a reply with exactly one entry named "ItemsXML" and non-empty text is loaded;
            // in every other case _GraphicPropDoc stays an empty document, so SelectNodes finds
            // nothing and no pair counts as on the current diagram.
            if (notification.OutData.Count == 1)
            {
                object tmp;
                if (notification.OutData.TryGetValue("ItemsXML", out tmp))
                {
                    docGraphicsProp = tmp.ToString();
                    if (!string.IsNullOrEmpty(docGraphicsProp))
                    {
                        _GraphicPropDoc.LoadXml(docGraphicsProp);
                    }
                }
            }
            else
            {
                // Without a reply of exactly one entry there is no active diagram data, so the
                // current-diagram filter is made unavailable.
                this.rbCurrentCBDOnly.Enabled = false;
            }
        }

        /// <summary>
        /// Accordingly the the radio group user choice - TOGGLE the UI rows visibility
        /// </summary>
        private void ToggleRows()
        {
            // Stops the grid from repainting while each row's Visible flag is set, so rows do not
            // flicker one by one; the matching unlock is at the end.
            LockWindowUpdate(this.gridControl.Handle);
            // DataGridView refuses to hide the row holding the current cell, so the current cell
            // is cleared before any row is made invisible.
            this.gridControl.CurrentCell = null;
            
            foreach (DataGridViewRow row in gridControl.Rows)
            {
                RowItem item = row.DataBoundItem as RowItem;
                if (item != null)
                {
                    // Rows made with Add have no SPID yet, so they appear in no lookup set; they
                    // are always shown so the user can finish filling them in.
                    bool isNewParallelItem = (item.SPID == null);
                    // If this is a new poorly created coupled item then just show it. 
                    if (this.rbShowAll.Checked || isNewParallelItem)
                    {
                        row.Visible = true;
                        continue;
                    }

                    Dictionary<string, string> btchItems = null;
                    // When neither of the first two radio buttons is checked, including right
                    // after load when none is set, rows are filtered by the not-on-any-diagram
                    // set.
                    if (this.rbCurrentCBDOnly.Checked)
                    {
                        btchItems = _CashOriginalItemsOnCurrentCBD;
                    }
                    else
                    {
                        btchItems = _CashOriginalItemsNotOnAnyCBD;
                    }
                    // Rows removed from _AllItems are no longer in gridControl.Rows, so only rows
                    // still in the tracked list are shown or hidden here.
                    row.Visible = btchItems.ContainsKey(item.SPID);
                }
            }
            // Passing IntPtr.Zero releases the lock and lets the grid repaint once with the new
            // visibility.
            LockWindowUpdate(IntPtr.Zero);
        }

        /// <summary>
        /// Populates the data to the local cash
        /// </summary>
        private void PopulateLocalCash()
        {
            // Both lookup sets are rebuilt from scratch on every load, including the reload after
            // a successful Apply.
            _CashOriginalItemsOnCurrentCBD.Clear();
            _CashOriginalItemsNotOnAnyCBD.Clear();

            // Reads the chains again so a reload after Apply sees what was just committed.
            _navigator = _PBO.ReadAllChains();
            Collection<RowItem> cashRowItems = new Collection<RowItem>();
            _ParallelEquipments = new Dictionary<string, IParallelEquipment>();

            if (_navigator != null &&
                _navigator.ParallelEquipmentsChains != null &&
                _navigator.ParallelEquipmentsChains.Count > 0)
            {
                for (int i = 0; i < _navigator.ParallelEquipmentsChains.Count; ++i)
                {
                    if (_navigator.ParallelEquipmentsChains[i].ParallelEquipments.Count > 0)
                    {
                        for (int j = 0; j < _navigator.ParallelEquipmentsChains[i].ParallelEquipments.Count; ++j)
                        {
                            IParallelEquipment parallelDataObj = _navigator.ParallelEquipmentsChains[i].ParallelEquipments[j];
                            // SP_ID must be unique across all chains: Dictionary.Add throws
                            // ArgumentException on a duplicate key, which would stop the load.
                            _ParallelEquipments.Add(parallelDataObj.SP_ID, parallelDataObj);
                            string item1ID = parallelDataObj.Item1ID;
                            string item2ID = parallelDataObj.Item2ID;
                            ElectricalFlowDirection direction = parallelDataObj.Direction;

                            RowItem rowItem = new RowItem();
                            
                            rowItem.SPID = parallelDataObj.SP_ID;
                            rowItem.ItemTag1 = parallelDataObj.ItemTag1;
                            rowItem.ItemTag2 = parallelDataObj.ItemTag2;
                            rowItem.ItemType1 = parallelDataObj.ItemTypeName1;
                            rowItem.ItemType2 = parallelDataObj.ItemTypeName2;
                            rowItem.Item1ID = parallelDataObj.Item1ID;
                            rowItem.Item2ID = parallelDataObj.Item2ID;

                            // Any direction other than In is shown as strOUT.
                            if (direction == ElectricalFlowDirection.In)
                            {
                                rowItem.Direction = strIN;
                            }
                            else
                            {
                                rowItem.Direction = strOUT;
                            }

                            cashRowItems.Add(rowItem);

                            bool currentCBDCon = false;
                            bool notOnAnyCBDCon = false;
                            bool notOnAnyCBDCon2 = false;

                            #region Check item1ID originally on the current CBD or off any CBD at all
                            // Looks for an Item element under Root whose ID1 attribute equals the
                            // item's ID; the spaces around the slash do not change the XPath
                            // meaning.
                            String item1XPath = "Root / Item[@ID1='" + item1ID + "']";
                            if (_GraphicPropDoc == null)
                            {
                                GetDocumentProperties();
                            }
                            XmlNodeList nodesonCBD = _GraphicPropDoc.SelectNodes(item1XPath);
                            if (nodesonCBD.Count > 0)
                            {
                                currentCBDCon = true;
                            }

                            // Item 2 is only searched when item 1 was not found; otherwise
                            // nodesonCBD still holds item 1's non-empty result and the next check
                            // stays true.
                            String item2XPath = "Root / Item[@ID1='" + item2ID + "']";
                            if (currentCBDCon != true)
                            {
                                nodesonCBD = _GraphicPropDoc.SelectNodes(item2XPath);
                            }
                            if (nodesonCBD.Count > 0)
                            {
                                currentCBDCon = true;
                            }

                            // A pair counts as on the current diagram when either of its two items
                            // is present in the active diagram XML.
                            if(currentCBDCon == true)
                                _CashOriginalItemsOnCurrentCBD.Add(rowItem.SPID, rowItem.SPID);
                            #endregion

                            // Scans every diagram representation for the two plant item IDs;
                            // entries whose SP_PlantItemID is null are skipped.
                            for (int k = 0; k < _itemsOnCBDs.Count; k++)
                            {   // represontation could be set to nothing

                                if (_itemsOnCBDs[k]["SP_PlantItemID"] != null)
                                {
                                    if (_itemsOnCBDs[k]["SP_PlantItemID"].ToString().Equals(item1ID))
                                    {
                                        notOnAnyCBDCon = true;
                                    }
                                    if (_itemsOnCBDs[k]["SP_PlantItemID"].ToString().Equals(item2ID))
                                    {
                                        notOnAnyCBDCon2 = true;
                                    }
                                }
                                
                            }

                            // The pair is put in the not-on-any-diagram set when at least one of
                            // its items has no representation; for example, item 1 found and item
                            // 2 not found leaves notOnAnyCBDCon2 false and adds the SPID.
                            if (notOnAnyCBDCon == false || notOnAnyCBDCon2 == false)
                            {
                                _CashOriginalItemsNotOnAnyCBD.Add(rowItem.SPID, rowItem.SPID);
                            }
                        }
                    }
                }
            }
            // The tracked list is built from the fresh rows, so its removed, changed and added
            // lists start empty and Apply sees only later edits.
            _AllItems = new TraceCollection<RowItem>(cashRowItems);
            _AllItems.RaiseListChangedEvents = true;
            _AllItems.ListChanged += new ListChangedEventHandler(_AllItems_ListChanged);
        }

        /// <summary>
        /// Handles the local cash rows changes
        /// </summary>
        private void _AllItems_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Enable apply
            this.btnApply.Enabled = true;
        }

        /// <summary>
        /// Queries every Representation for its plant item ID and document type, filtered to
        /// document type "1011", through the BO retrieve call.
        /// </summary>
        private void GetItemsOnCBD()
        {
            string ClassReep = "Representation";
            string attrsetID = "SP_PlantItemID";

            string ClassDocument = "Document.DocumentType";
            NavigationXML Q = new NavigationXML();
            Q.ItemType(ClassReep);
            Q.AddLayoutItem(attrsetID);
            Q.AddLayoutItem(ClassDocument);
            Q.AddFilterItem(ClassDocument, "=", "1011");

            // Q.XmlDoc holds the query built above; its outer XML is the text the retrieve call
            // takes.
            this._itemsOnCBDs = _BO.Retieve(Q.XmlDoc.OuterXml);
        }

        //event handlers
        private void rBshowall_CheckedChanged(object sender, EventArgs e)
        {
            // Each radio button raises CheckedChanged both when it is set and when it is cleared;
            // acting only on the checked one runs ToggleRows once per change.
            if (this.rbShowAll.Checked)
            {
                ToggleRows();
            }
        }

        private void rBcurrentCBD_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbCurrentCBDOnly.Checked)
            {
                ToggleRows();
            }
        }

        private void rBnotonCBD_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbNotOnCBD.Checked)
            {
                ToggleRows();
            }
        }
      
        private void btnAdd_Click(object sender, EventArgs e)
        {
            //adds another empty row of table
            //changes btnApply state to "enabled"
            _AllItems.Add(new RowItem());
            // Selects the first cell of the last grid row so the user can start filling it in;
            // ToggleRows then clears the current cell while it re-applies the filter.
            this.gridControl.Rows[this.gridControl.Rows.Count - 1].Cells[0].Selected = true;
            ToggleRows();
        }


        private void btnRemove_Click_1(object sender, EventArgs e)
        {
            if (this.gridControl.CurrentRow != null)
            {
                // If the current row has no bound RowItem, the cast yields null and that null is
                // what is passed to Remove.
                this._AllItems.Remove((this.gridControl.CurrentRow.DataBoundItem as RowItem));
            }
            ToggleRows();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            //cancel this dialog - no changes accepted
            //close the dialog
            Close();
        }

        /// <summary>
        /// "..." was pressed - show an appropriate SPELFind
        /// </summary>
        private void btnFind_Click(object sender, EventArgs e)
        {
            if (this.gridControl.CurrentCell == null)
            {
                this.btnFind.Visible = false;
                return;
            }
            DataGridViewCell cell = this.gridControl.SelectedCells[0];
            RowItem rowItem = (RowItem)gridControl.Rows[cell.RowIndex].DataBoundItem;
            string currentItemTypeName = null;

            // The type filter comes from the other item in the pair: picking item 1 uses item 2's
            // type and picking item 2 uses item 1's, so SPELFind offers only types allowed to
            // couple with the partner.
            if (cell.ColumnIndex == 0)
            {
                currentItemTypeName = rowItem.ItemType2;
            }
            else if (cell.ColumnIndex == 1)
            {
                currentItemTypeName = rowItem.ItemType1;
            }

            IEnumerable<string> allowedTypesBusObj = null;
            if (string.IsNullOrEmpty(currentItemTypeName))
            {// Both item types are empty - show all allowed types

                allowedTypesBusObj = _PBO.GetAllowedParallelTypes();
            }
            else
            {// Show only all allowed types for the current type

                allowedTypesBusObj = _PBO.GetAllowedParallelTypes(currentItemTypeName);
            }

            //Check if the item currently with parallel equipment of it 
            bool bContinue = true;
            // Only stored pairs have an SPID and an entry in _ParallelEquipments; when the stored
            // pair has joins the user must confirm with Yes, and No is the default button.
            if (!string.IsNullOrEmpty(rowItem.SPID))
            {
                IParallelEquipment parallelEquipment1 = _ParallelEquipments[rowItem.SPID];
                if (parallelEquipment1.ParallelJoins.Count > 0)
                {
                    Resource resourceManager = Resource.GetResource(ResourcesCompNames.ParallelEquipmentsManager);
                    DialogResult dlgResult = MessageBox.Show(resourceManager.GetString(1187),
                                                            this.Text,
                                                            MessageBoxButtons.YesNo,
                                                            MessageBoxIcon.Warning,
                                                            MessageBoxDefaultButton.Button2);

                    if (dlgResult != DialogResult.Yes)
                    {
                        bContinue = false;
                    }
                }
            }
            
            //open SPELFind
            if (bContinue)
            {
                Find spelFindCtl = new Find();

                // Single selection and one view layout per allowed type; ItemsFound is handled by
                // SpelFindCtl_ItemsFound.
                spelFindCtl.OneSelection = true;
                spelFindCtl.UsedTemplate = SPELFindNET.Find.enmViewTemplate.enmLayoutSetup;

                foreach (string typeName in allowedTypesBusObj)
                {
                    spelFindCtl.AddViewLayout(typeName);
                }

                spelFindCtl.ItemsFound += new Find.ItemsFoundEventHandler(SpelFindCtl_ItemsFound);
                spelFindCtl.ShowFind(String.Empty);
                // ShowFind is followed straight by Dispose, so the selection has already been
                // delivered to SpelFindCtl_ItemsFound when ShowFind returns.
                spelFindCtl.Dispose();
            }
        }

        /// <summary>
        /// The event handler of SPELFind - when the selection is done
        /// </summary>
        private void SpelFindCtl_ItemsFound(object sender, ItemsFoundEventArgs e)
        {
            if (this.gridControl.CurrentCell == null)
            {
                this.btnFind.Visible = false;
                return;
            }
            // Uses the cell that was selected when "..." was pressed, so the grid selection must
            // not change while SPELFind is open.
            DataGridViewCell cell = this.gridControl.SelectedCells[0];
            RowItem rowItem = (RowItem)gridControl.Rows[cell.RowIndex].DataBoundItem;
            
            if (e.FoundItems.Count == 1)
            {
                ISPELItem item = this._BO.RetrieveItem(e.FoundItems[0].ItemTypeName, e.FoundItems[0].Id);
                // The chosen item is checked against the parallel rules before any field of the
                // row changes; a rejected item leaves the row as it was.
                if (!this._PBO.IsParallelItemAllowed(item))
                {
                    Resource res = Resource.GetResource(ResourcesCompNames.ParallelEquipmentsManager);
                    string strError = res.GetString(1190);
                    MessageBox.Show(strError,
                                    this.Text,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                    return;
                }
                
                SelectedItem selectedItem = e.FoundItems[0];
                // Any column other than Item1 writes to item 2; the "..." button is only placed on
                // the two item columns.
                if (cell.ColumnIndex == ColumnsIndexes.Item1)
                {
                    rowItem.Item1ID = selectedItem.Id;
                    rowItem.ItemTag1 = selectedItem.ItemTag;
                    rowItem.ItemType1 = selectedItem.ItemTypeName;
                }
                else
                {
                    rowItem.Item2ID = selectedItem.Id;
                    rowItem.ItemTag2 = selectedItem.ItemTag;
                    rowItem.ItemType2 = selectedItem.ItemTypeName;
                }

            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Please select only item", this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }

            // Once both items are set, a direction that allows only one way is filled in at once:
            // AllowedInToOut gives strIN and AllowedOutToIn gives strOUT. AllowedBoth keeps the
            // current direction, and NotAllowed only shows a message while keeping the chosen
            // items.
            if (!string.IsNullOrEmpty(rowItem.Item1ID) && !string.IsNullOrEmpty(rowItem.Item2ID))
            {
                ISPELItem first = this._BO.RetrieveItem(rowItem.Item1ID, true);
                if (first != null)
                {
                    ISPELItem second = this._BO.RetrieveItem(rowItem.Item2ID, true);
                    if (second != null)
                    {
                        AllowedDirections eAllowedDirections = this._PBO.GetAllowedDirections(first, second);
                        if (eAllowedDirections == AllowedDirections.AllowedInToOut)
                        {
                            rowItem.Direction = strIN;
                            return;
                        }
                        if (eAllowedDirections == AllowedDirections.AllowedOutToIn)
                        {
                            rowItem.Direction = strOUT;
                            return;
                        }
                        if (eAllowedDirections == AllowedDirections.NotAllowed)
                        {
                            System.Windows.Forms.MessageBox.Show("Parallel equipment is not allowed", this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        }
                    }
                }
            }

        }

        private void gridControl_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            btnFind.Visible = false;
            if (this.gridControl.SelectedCells.Count == 0)
            {
                return;
            }
            DataGridViewCell cell = this.gridControl.SelectedCells[0];
            RowItem rowItem = (RowItem)gridControl.Rows[cell.RowIndex].DataBoundItem;

            // CellClick hides the "..." button first, then shows the combo box on Direction cells
            // or the "..." button on item cells, so only one overlay is visible at a time.
            switch (this.gridControl.CurrentCell.ColumnIndex)
            {
                case ColumnsIndexes.Direction:
                    {
                        // Directions can only be offered once both items are chosen, since the
                        // allowed set is computed from the pair.
                        if (string.IsNullOrEmpty(rowItem.Item1ID) || string.IsNullOrEmpty(rowItem.Item2ID))
                        {
                            return;
                        }
                        ComboBox cb = cmbDirection;
                        cb.Visible = false;
                        // copy the button position to the clicked cell position
                        Point location = new Point(284, 107);
                        btnFind.PointToScreen(location);
                        // The combo box is made a child of the grid, so cell coordinates from
                        // GetCellDisplayRectangle place it exactly over the Direction cell.
                        cb.Location = this.gridControl.GetCellDisplayRectangle(2, this.gridControl.CurrentCell.RowIndex, true).Location;
                        //determine how many visible rows currently exist
                        int rowCntAfter = 0;
                        // Counts visible rows to choose the combo width: from six visible rows on,
                        // the width is reduced by 15 pixels to leave room for the vertical scroll
                        // bar.
                        for (int i = 0; i < this.gridControl.Rows.Count; i++)
                        {
                            if (this.gridControl.Rows[i].Visible == true)
                                rowCntAfter++;
                        }
                        // give it same size as host cell - account for scrollbar
                        if (rowCntAfter < 6)
                            cb.Size = new Size(this.gridControl.CurrentCell.AccessibilityObject.Bounds.Width, this.gridControl.CurrentCell.AccessibilityObject.Bounds.Height);
                        else
                            cb.Size = new Size(this.gridControl.CurrentCell.AccessibilityObject.Bounds.Width - 15, this.gridControl.CurrentCell.AccessibilityObject.Bounds.Height);
                        // make combo appear on the gridview
                        this.gridControl.Controls.Add(cb);

                        // move the button to its home position
                        this.btnFind.Visible = false;
                        // show the combobox
                        cb.Visible = true;
                        try
                        {
                            ISPELItem item1BusObj = this._BO.RetrieveItem(rowItem.Item1ID, true);
                            if (item1BusObj != null)
                            {
                                ISPELItem item2BusObj = this._BO.RetrieveItem(rowItem.Item2ID, true);
                                if (item2BusObj != null)
                                {
                                    AllowedDirections eAllowedDirections = this._PBO.GetAllowedDirections(item1BusObj, item2BusObj);
                                    populateCmbDirection(eAllowedDirections);

                                    String temp = rowItem.Direction;
                                    foreach (object o in cb.Items)
                                    {
                                        if (o.ToString() == temp)
                                        {
                                            cb.SelectedItem = o;
                                            break;
                                        }
                                    }
                                    // With only one allowed direction there is nothing to choose,
                                    // so it is written into the cell and the combo box is hidden
                                    // again.
                                    if (cmbDirection.Items.Count == 1)
                                    {
                                        this.gridControl.CurrentCell.Value = cmbDirection.Items[0].ToString();
                                        cb.Visible = false;
                                    }
                                }
                            }
                        }
                        catch (ParallelEquipmentValidationException ex)
                        {
                            MessageBox.Show(ex.Message.ToString(), this.Text);
                        }
                    } break;
                case ColumnsIndexes.Item1: // drop down not needed - invoke a find
                    {
                        placeBtnFindOnCell(0);
                    } break;
                
                case ColumnsIndexes.Item2:
                {
                    // Item 2 can only be picked after item 1, because its type filter is built
                    // from item 1's type.
                    if (string.IsNullOrEmpty(rowItem.Item1ID))
                    {
                        return;
                    }

                    placeBtnFindOnCell(1);
                } break;
            }
        }
        private void populateCmbDirection(AllowedDirections eAllowedDirections)
        {
            // The combo box is Sorted, so items appear in text order and SelectedIndex 0 is the
            // alphabetically first allowed direction; NotAllowed leaves the list empty and nothing
            // selected.
            cmbDirection.Items.Clear();

            switch (eAllowedDirections)
            {
                case AllowedDirections.AllowedInToOut:
                    {
                        cmbDirection.Items.Add(strIN);
                    } break;
                case AllowedDirections.AllowedOutToIn:
                    {
                        cmbDirection.Items.Add(strOUT);
                    } break;
                case AllowedDirections.AllowedBoth:
                    {
                        cmbDirection.Items.Add(strIN);
                        cmbDirection.Items.Add(strOUT);
                    } break;
                case AllowedDirections.NotAllowed:
                    {
                    } break;
            }
           
            if (cmbDirection.Items.Count > 0)
            {
                cmbDirection.SelectedIndex = 0;
            }
        }

        private void placeBtnFindOnCell(int columnIndex)
        {
            // move combo box to its home position
            Point location = new Point(408, 107);
            cmbDirection.PointToScreen(location);
            cmbDirection.Visible = false;

            // show find button as child of gridview
            Button btn = btnFind;
            btnFind.Visible = true;
            this.gridControl.Controls.Add(btn);

            // move first to the cell location
            btn.Location = this.gridControl.GetCellDisplayRectangle(columnIndex, this.gridControl.CurrentCell.RowIndex, true).Location;
            // The button takes one fifth of the cell width and is then moved to the cell's right
            // edge; for a 164-pixel cell it is 32 wide and sits 132 pixels from the cell's left
            // edge.
            btn.Size = new Size(this.gridControl.CurrentCell.AccessibilityObject.Bounds.Width / 5, this.gridControl.CurrentCell.AccessibilityObject.Bounds.Height);
            // now "as right as possible"
            btn.Left = btn.Left + this.gridControl.CurrentCell.AccessibilityObject.Bounds.Width - btn.Width;
        }

        /// <summary>
        /// Maps a stored direction text back to the enum by comparing with strIN and strOUT; any
        /// other text throws ArgumentException, which inside Apply triggers the rollback.
        /// </summary>
        private Valnovex.Spel.BO.ParallelEquipments.ElectricalFlowDirection TextToDirection(string direction)
        {
            if (direction == strIN)
            {
                return Valnovex.Spel.BO.ParallelEquipments.ElectricalFlowDirection.In;
            }
            else if (direction == strOUT)
            {
                return Valnovex.Spel.BO.ParallelEquipments.ElectricalFlowDirection.Out;
            }
            else
            {
                throw new ArgumentException("Direction not found: " + direction, "direction");
            }
        }

        /// <summary>
        /// Writes all tracked edits in one transaction and returns true on commit; on any exception
        /// it selects the row being written, rolls back, shows the message and returns false with
        /// the grid left unchanged.
        /// </summary>
        private bool Apply()
        {
            bool bOK;
            RowItem rowWithException = null;
            IAppMgr appMgr = ApplicationManager.Factory.GetAppMgr();
            try
            {
                appMgr.BeginTransaction();
                //start with removed rows
                foreach (RowItem removedRow in _AllItems.RemovedItems)
                {
                    // Removals run first, then each changed row is deleted and created again, then
                    // new rows are created; rowWithException always holds the row being written so
                    // a failure can point at it.
                    rowWithException = removedRow;
                    _PBO.DeleteParallelItem(removedRow.SPID);
                }

                //Each row in the changed items needs to be deleted and added again
                foreach (RowItem changedRow in _AllItems.ChangedItems)
                {
                    rowWithException = changedRow;
                    _PBO.DeleteParallelItem(changedRow.SPID);
                    AddNewItem(changedRow);
                }

                //Each row in the new items needs to be added
                foreach (RowItem addedRow in _AllItems.AddedItems)
                {
                    rowWithException = addedRow;
                    AddNewItem(addedRow);
                }

                // Cleared before commit, so a failure in the commit itself selects no row.
                rowWithException = null;
                appMgr.CommitTransaction();

                // Reload builds a fresh tracked list so the written edits are not replayed, then
                // Apply is disabled until the next list change.
                LoadData();
                btnApply.Enabled = false;
                bOK = true;
            }
            catch (Exception ex)
            {
                // The failing row is selected before rollback so the user can see which pair
                // stopped the save.
                SelectRow(rowWithException);
                appMgr.RollBackTransaction();

                MessageBox.Show(ex.Message, this.Text);
                bOK = false;
            }
            return bOK;
        }

        private void SelectRow(RowItem rowItem)
        {
            if (rowItem != null)
            {
                DataGridViewRow row = this.GetRowByItem(rowItem);
                if (row != null)
                {
                    row.Selected = true;
                }
            }
        }

        /// <summary>
        /// Matches by reference to the bound RowItem and returns null when it is not among the grid
        /// rows, for example a row already removed from the list.
        /// </summary>
        private DataGridViewRow GetRowByItem(RowItem rowItem)
        {
            DataGridViewRow row = null;
            foreach (DataGridViewRow tempRow in this.gridControl.Rows)
            {
                if (tempRow.DataBoundItem == rowItem)
                {
                    row = tempRow;
                    break;
                }
            }
            return row;
        }

        /// <summary>
        /// Over writes prefabricated parallel equipment!!
        /// </summary>
        /// <param name="rowItem"></param>
        private void AddNewItem(RowItem rowItem)
        {
            // Rows missing an item ID or a direction are rejected with
            // InCompleteParallelEquipmentException carrying the row, which Apply catches and rolls
            // back.
            if (ValidateRow(rowItem))
            {
                _PBO.CreateNewParallelItem(rowItem.Item1ID, rowItem.Item2ID, this.TextToDirection(rowItem.Direction));
            }
            else
            {
                InCompleteParallelEquipmentException newException = new InCompleteParallelEquipmentException();
                newException.RowItem = rowItem;
                throw newException;
            }
        }

        /// <summary>
        /// Only checks that the three values are non-empty; whether the direction text is one of
        /// the two known values is left to TextToDirection.
        /// </summary>
        private bool ValidateRow(RowItem rowItem)
        {
            if (string.IsNullOrEmpty(rowItem.Direction) ||
                string.IsNullOrEmpty(rowItem.Item1ID) ||
                string.IsNullOrEmpty(rowItem.Item2ID))
            {
                return false;
            }
            return true;
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            this.Apply();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            bool bOK = true;
            // btnApply is enabled only after a list change, so OK writes only when there are
            // unsaved edits; a failed write keeps the dialog open.
            if (this.btnApply.Enabled)
            {
                bOK = Apply();
            }
            if (bOK)
            {
                Close();
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            this.ShowHelp();
        }

        private void ShowHelp()
        {
            try
            {
                // Any failure creating the help object or showing the topic is reported in a
                // message box instead of escaping the handler.
                InteropSpelHtmlHelp.HtmlHelpClass help = new InteropSpelHtmlHelp.HtmlHelpClass();
                help.ShowTopic(HELP_TOPIC);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.Text);
            }
        }

        private void gridControl_Leave(object sender, EventArgs e)
        {
            this.ReturnControlToOriginalPos();
        }

        /// <summary>
        /// Hides both overlay controls; called when the grid loses focus or scrolls, since the
        /// overlay would no longer sit over its cell.
        /// </summary>
        private void ReturnControlToOriginalPos()
        {
            Point location = new Point(408, 107);
            cmbDirection.PointToScreen(location);
            cmbDirection.Visible = false;

            location.X = 284;
            location.Y = 107;
            btnFind.PointToScreen(location);
            btnFind.Visible = false;
        }

        private void gridControl_Scroll(object sender, ScrollEventArgs e)
        {
            this.ReturnControlToOriginalPos();
        }

        private void cmbDirection_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (this.cmbDirection.SelectedItem == null)
            {
                return;
            }

            // Uses the selected cell, which is the Direction cell whose click showed the combo
            // box.
            DataGridViewCell cell = this.gridControl.SelectedCells[0];
            RowItem rowItem = (RowItem)gridControl.Rows[cell.RowIndex].DataBoundItem;

            string direction = cmbDirection.SelectedItem.ToString();
            try
            {
                // A direction is written only after the business layer accepts it for the two
                // items; a ParallelEquipmentValidationException leaves the row's direction as it
                // was and shows the reason.
                if (direction != rowItem.Direction)
                {
                    ISPELItem item1BusObj = this._BO.RetrieveItem(rowItem.Item1ID, true);
                    if (item1BusObj != null)
                    {
                        ISPELItem item2BusObj = this._BO.RetrieveItem(rowItem.Item2ID, true);
                        if (item2BusObj != null)
                        {
                            this._PBO.ValidateParallelEquipment(item1BusObj, item2BusObj, TextToDirection(direction));
                            rowItem.Direction = direction;
                        }
                    }
                }
            }
            catch (ParallelEquipmentValidationException ex)
            {
                MessageBox.Show(ex.Message, this.Text);
            }
        }

        /// <summary>
        /// The designer sets KeyPreview, so the form gets F1 even when a child control has focus.
        /// </summary>
        private void CouplesFrm_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                ShowHelp();
            }
        }

        /// <summary>
        /// Hides both overlays whenever a column is resized, since they are sized and placed from
        /// the old cell bounds.
        /// </summary>
        private void gridControl_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            this.btnFind.Visible = false;
            this.cmbDirection.Visible = false;
        }
    }
}
