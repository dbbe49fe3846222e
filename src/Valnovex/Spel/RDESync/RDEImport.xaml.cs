/*
 * Drives the dialog that reads a zipped reference data package, lets the user choose its items
 * folder by folder, and writes that choice back into the package or imports it into the plant.
 * Opening a package replaces the resource-only Exporter with one backed by the zip. The folder
 * tree comes from an XSL transform of a template kept beside the assembly. Picking a folder fills
 * the grid through the Exporter's GridContent, whose rows are object arrays: index 0 is the GUID,
 * 1 the checked flag, 2 the mandatory "Yes" text and 3 a status text. Each checkbox change goes to
 * the SelectedItems singleton and sets m_bSessionChanged. Saving and updating both merge
 * SelectedItems into the package XML first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Threading;
using System.Xml;
using System.Xml.Linq;
using Valnovex.Spel.RDESync.SyncBO;
using Valnovex.Spel.RDESync.Utils;
using Valnovex.Spel.SPELWPFControls;
using Valnovex.Spel.SPELWPFControls.DataWrapper;
using Valnovex.Spel.SPELWPFControls.ItemsGrid;
using Valnovex.BELTEVIK;
using Pelrenor.Items.MainItem;
using InteropISPClientData3V2;
using InteropigrClientData3V412;
using InteropigrUserRights412;
using HtmlHelpNET;
using InteropSpelPlantSettings;
using SpelPackages;
using SpelUtilities;
using SPELProgressBar = Valnovex.Spel.ProgressBar.Manager;

namespace Valnovex.Spel.RDESync
{
    /// <summary>
    /// A Import dialog to help selection of Reference Data for the current Plant
    /// </summary>
    internal partial class RDEImport : Window
    {
        /// <summary>
        /// The property for holding the ExportSession Path as a Dependency Property
        /// </summary>
        #region Properties
        public static readonly DependencyProperty SessionPathProperty =
          DependencyProperty.Register("SessionPath", typeof(string), typeof(RDEImport));

        /// <summary>
        /// Full path of the opened zip package, bound one-way to the package text box. It stays
        /// null until a package is chosen, and several handlers treat null as meaning no package is
        /// open.
        /// </summary>
        public string SessionPath
        {
            get { return (string)GetValue(SessionPathProperty); }
            set { SetValue(SessionPathProperty, value); }
        }

        /// <summary>
        /// Taken from the Name attribute of the package's SelectedItems/PBS element when a package
        /// is opened, and shown one-way in the source plant text box.
        /// </summary>
        public static readonly DependencyProperty SourcePlantProjectNameProperty =
            DependencyProperty.Register("SourcePlantProjectName", typeof(string), typeof(RDEImport));

        public string SourcePlantProjectName
        {
            get { return (string)GetValue(SourcePlantProjectNameProperty); }
            set { SetValue(SourcePlantProjectNameProperty, value); }
        }

        /// <summary>
        /// Taken from the grid's DataContext when the grid loads. Every grid refresh assigns its
        /// DataSource, so the grid must have loaded before any folder is shown.
        /// </summary>
        private ItemsGridModel m_itemsGridModel;
        /// <summary>
        /// Folder tree document built when the tree loads. Its Folder elements carry the ItemType,
        /// HasContent and AllSelected attributes that the handlers read and write.
        /// </summary>
        private XmlDocument m_xmldocument;
        /// <summary>
        /// Built from the connection id in the constructor so resource strings are available at
        /// once, then replaced by a package-backed instance when a package is opened. Its
        /// GridContent holds the rows that the grid shows.
        /// </summary>
        private SyncBO.Exporter m_exporter;
        /// <summary>
        /// Set by every selection change and cleared by a successful save, by opening a package or
        /// by a fully successful update. It decides which prompt appears on opening and on closing.
        /// </summary>
        private bool m_bSessionChanged = false;
        private ReportEngine m_reporter;

        // soft coding the help topic ID...
        private int m_helpTopicId = 392396;
        #endregion Properties

        #region Member Variables
        /// <summary>
        /// Compared with SP_EDIT in EnableControls to decide whether the save and update buttons
        /// can be used. Being static, it is shared by every instance of the dialog.
        /// </summary>
        public static SPUserRightsValue UserRights = new SPUserRightsValue();
        #endregion Member Variables

        #region Constructors
        /// <summary>
        /// default constructor
        /// </summary>
        public RDEImport()
        {
            // InitializeComponent must run before anything touches the named controls, and the
            // Exporter must exist before LocalizeWindow, because every caption is read from its
            // resource table.
            InitializeComponent();
            m_exporter = new SyncBO.Exporter(RDESync.ConnectionId);
            m_reporter = new ReportEngine();
            LocalizeWindow();

            // no buttons enabled till the user browses for the mad rde session
            EnableControls(false);
        }
        #endregion Constructors

        #region Methods
        /// <summary>
        /// The window handle exists only from this point on, so hiding the caption buttons and the
        /// system menu has to wait until now.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            WpfWindowHelper.HideMinimizeAndMaximizeBoxes(this);
            WpfWindowHelper.HideSysMenu(this);
        }
        #endregion Methods

        #region Event Handlers

        /// <summary>
        /// onclick event handler for the window close button
        /// </summary>
        private void OnCloseBtnClickImp(object sender, RoutedEventArgs e)
        {
            // Close still goes through Window_Closing, whose prompt can cancel it.
            Close();
        }
        /// <summary>
        /// onclick event handler for the button that browse for the reference data
        /// </summary>
        private void OnPackageBtnClickImp(object sender, RoutedEventArgs e)
        {
            // When the session has unsaved changes, the user is offered a save first. Otherwise,
            // if a package is already open, the user is asked to confirm replacing it. Only then
            // is the file chosen and loaded.
            var oldCursor = Cursor;
            try
            {
                // Answering No here goes on without saving, so the pending selection is dropped
                // once a new package loads. If the save fails the flag stays true, until a new
                // package is actually opened.
                if (m_bSessionChanged)
                {
                    //User wants to open pther file, but has not saved the session yet.
                    MessageBoxResult res =
                        MessageBox.Show(
                            CommonUtils.GetResString(m_exporter.GetGlobalResource, 1322),
                            Title, MessageBoxButton.YesNo);
                    if (res == MessageBoxResult.Yes)
                    {
                        m_bSessionChanged = !SaveSession();
                    }
                }
                else if (SessionPath != null) //m_bSessionChanged is false so ask user if want to open another .zip.
                {
                    // No unsaved changes but a package is already open: answering No keeps the
                    // current package and stops here.
                    MessageBoxResult res =
                        MessageBox.Show(
                            CommonUtils.GetResString(m_exporter.GetGlobalResource, 1321),
                            Title, MessageBoxButton.YesNo);
                    if (res == MessageBoxResult.No)
                    {
                        return;
                    }
                }

                // Only existing .zip files can be picked, because of the filter and the existence
                // checks.
                var dlg = new Microsoft.Win32.OpenFileDialog
                {
                    InitialDirectory = "",
                    Multiselect = false,
                    DefaultExt = ".xml",
                    AddExtension = true,
                    CheckFileExists = true,
                    CheckPathExists = true,
                    Filter = "Reference Data Package (*.zip)|*.zip"
                };

                bool? result = dlg.ShowDialog();
                // ShowDialog returns false on cancel, and then the current package and its state
                // are left as they were.
                if (result == false) return;
                
                SessionPath = dlg.FileName;
                Cursor = Cursors.Wait;
                // Controls stay disabled while the package loads and are enabled again only when a
                // non-empty path was set.
                EnableControls(false);
                // The previous Exporter and its grid rows are replaced by one that reads the
                // chosen package.
                m_exporter = new SyncBO.Exporter(SessionPath, true);
                SessionPath = dlg.FileName;
                m_bSessionChanged = false;
                // Setting IsChecked in code does not raise Click, so OnSelectAllRefClickImp does
                // not run here. Only the checkbox display changes.
                chbSelectAllRefImport.IsChecked = true;
                var outDoc = m_exporter.GetPackageXml();
                if ( outDoc != null)
                {
                    // The first PBS under SelectedItems supplies the source name. A package
                    // without one leaves the previous name in the box.
                    var selectedItems = outDoc.SelectSingleNode("//SelectedItems/PBS") as XmlElement;
                    if (selectedItems != null) SourcePlantProjectName = selectedItems.GetAttribute("Name");
                }
                if (SessionPath != null && SessionPath != string.Empty)
                {
                    EnableControls(true);
                }
            }
            finally
            {
                // Runs on every path, including the early return when the user keeps the current
                // package.
                Cursor = oldCursor;
            }
        }

        /// <summary>
        /// Event handler for the onclick emethod of the save button
        /// </summary>
        private void OnSaveSessionBtnClickImp(object sender, RoutedEventArgs e)
        {
            // SaveSession returns true on success, so the session counts as unchanged only after a
            // successful write.
            m_bSessionChanged = !SaveSession();
        }

        /// <summary>
        /// Adds PBS Information element in the XML document.
        /// PBS (Plant Breakdown Structure) information is added to export session xml document  
        /// </summary>
        /// <param name="xmlSessionDoc">Session XML Document.</param>
        private void AddPBSInfo(XmlDocument xmlSessionDoc)
        {
            // Copies the current RDESync.PBS identity into a new PBS element. IsProject is written
            // with bool.ToString, so as "True" or "False".
            string strPBSName = RDESync.PBS.Name;
            string strPlantId = RDESync.PBS.PlantID;
            string strProjectId = RDESync.PBS.ProjectID;
            bool bIsProject = RDESync.PBS.IsProject;

            XmlElement newPBSElement = xmlSessionDoc.CreateElement("PBS");
            newPBSElement.SetAttribute("ProjectID", strProjectId);
            newPBSElement.SetAttribute("PlantID", strPlantId);
            newPBSElement.SetAttribute("Name", strPBSName);
            newPBSElement.SetAttribute("IsProject", bIsProject.ToString());

            // The element is placed before the root's Items child. If there is no Items child,
            // InsertBefore gets a null reference node and appends the element at the end instead.
            xmlSessionDoc.DocumentElement.InsertBefore(newPBSElement,
                                                       xmlSessionDoc.DocumentElement.SelectSingleNode("Items"));
        }

        private void OnHelpBtnClickImp(object sender, RoutedEventArgs e)
        {
            ShowHelp();
        }

        /// <summary>
        /// Clears the Exporter's reference item selection and the shared EnableSetter hook, then
        /// disposes the grid, whether or not a package was ever opened.
        /// </summary>
        private void OnWindowClosedImp(object sender, EventArgs e)
        {
            if (m_exporter != null)
            {
                m_exporter.DeselectAllReferenceItems();
                ListViewExtension.EnableSetter = null;
            }
            grdItemsImport.Dispose();
        }

        #region Folder Tree Events
        /// <summary>
        /// Builds the folder document as soon as the tree exists. A null document leaves the tree
        /// empty, and any exception is only logged, so the dialog still opens.
        /// </summary>
        private void OnSpelTreeLoaded(object sender, RoutedEventArgs e)
        {
            try
            {
                m_xmldocument = GetBaseXmlDocument();
                if (m_xmldocument == null)
                {
                    spelTreeImport.RefDataFoldersObj.ItemsSource = null;
                    return;
                }
                SetHierarchicalData();
            }
            catch (Exception ex)
            {
                CommonUtils.LogStandardExceptionInfo(ex);
            }
        }
        /// <summary>
        /// Merges the current selection into an in-memory copy of the package XML and writes
        /// nothing to disk. The package's SelectedItems/Items is replaced wholesale by the Items
        /// from SelectedItems.GetXml, and its SelectedLayouts by the new one. Returns null when no
        /// package is open or when any step throws.
        /// </summary>
        private XmlDocument UpdatePackageXML()
        {
            XmlDocument outDoc = null;
            if (SessionPath == null)
            {
                return null;
            }
            try
            {

                var doc = new XmlDocument();
                // With no resolver, loading the selection XML never fetches external DTDs or
                // entities.
                doc.XmlResolver = null;
                string xml = SelectedItems.GetXml();
                doc.LoadXml(xml);

                // The first Items element anywhere in the selection XML is taken as the new
                // selection.
                var selectedItems = (XmlElement)doc.SelectSingleNode("//Items");
                // Recreates the package-backed Exporter if it has been cleared, so the package XML
                // can still be read.
                if (ReferenceEquals(m_exporter, null))
                {
                    m_exporter = new SyncBO.Exporter(SessionPath, true);
                }
                outDoc = m_exporter.GetPackageXml();
                var selectedItemsPackage = (XmlElement)outDoc.SelectSingleNode("//SelectedItems");
                var previousSelectedItems = (XmlElement)selectedItemsPackage.SelectSingleNode("./Items");
                // The package must already hold an Items child under SelectedItems. Otherwise
                // RemoveChild throws and the catch returns null.
                selectedItemsPackage.RemoveChild(previousSelectedItems);

                var newItems = (XmlElement)outDoc.ImportNode(selectedItems, true);
                selectedItemsPackage.AppendChild(newItems);

                //Clean up the old Selected Layouts
                XmlElement oldSelectedLayouts = (XmlElement)selectedItemsPackage.SelectSingleNode("//SelectedLayouts");
                // The search for old layouts covers the whole document, but RemoveChild succeeds
                // only when the match is a direct child of SelectedItems. Any other case throws
                // and ends in a null result.
                if(oldSelectedLayouts != null)
                    selectedItemsPackage.RemoveChild(oldSelectedLayouts);

                //Add the new selected layouts.
                XmlElement newSelectedLayouts = (XmlElement)doc.SelectSingleNode("//SelectedLayouts");
                // Layouts are added only when the selection produced some. A package with none
                // keeps none.
                if(newSelectedLayouts != null)
                    selectedItemsPackage.AppendChild(outDoc.ImportNode(newSelectedLayouts, true));

            }
            catch (Exception ex)
            {
                CommonUtils.LogStandardExceptionInfo(ex);
                outDoc = null;
            }
            return outDoc;
        }
        /// <summary>
        /// Returns true only when the merged XML has been written back into the zip. An empty path
        /// returns false at once, and a null path ends in false through UpdatePackageXML's null
        /// result. Exceptions are logged and reported as false.
        /// </summary>
        private bool SaveSession()
        {
            try
            {
                if (SessionPath == string.Empty)
                {
                    return false;
                }
                var outDoc = UpdatePackageXML();
                if(ReferenceEquals(outDoc,null))
                {
                    return false;
                }

                // Save the package in a temp file
                string tempPath = Path.GetTempPath();
                // Makes sure there is a separator before the file name is appended.
                if (!tempPath.EndsWith("\\"))
                {
                    tempPath += "\\";
                }
                
                // This temp name matches the entry name that ReplaceXmlInZipPackageWithNewOne
                // deletes from the zip before adding this file.
                string tempFile = tempPath + "RDESyncPackage.xml";
                outDoc.Save(tempFile);

                ReplaceXmlInZipPackageWithNewOne(SessionPath, tempFile);
                return true;
            }
            catch (Exception e)
            {
                CommonUtils.LogStandardExceptionInfo(e);
                return false;
            }
        }
        /// <summary>
        /// Applies only to folders carrying an ItemType and only when a layout is chosen. Clearing
        /// ItemsSource also raises this event, with a null SelectedValue, which the guard skips.
        /// The choice is stored per item type in LayoutManager, then the grid is rebuilt so its
        /// columns follow it.
        /// </summary>
        private void cmbLayout_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //When the folder type changed. Only need to make sure the folders having the "ItemType" attribute.
            if (((System.Xml.XmlElement)spelTreeImport.RefDataFoldersObj.SelectedItem).Attributes["ItemType"] != null
                && cmbLayout.SelectedValue != null)
            {
                string folder = ((System.Xml.XmlElement)spelTreeImport.RefDataFoldersObj.SelectedItem).Attributes["ItemType"].Value;
                LayoutManager.SetSelectedLayout(folder, cmbLayout.SelectedValue.ToString());
                FillGrid(spelTreeImport.RefDataFoldersObj);
            }
        }

        /// <summary>
        /// Loads the layout names for the folder's item type and restores its last chosen layout.
        /// Setting SelectedItem can raise cmbLayout_SelectionChanged, which fills the grid once
        /// before the FillGrid call below. Folders without an ItemType clear the layout list.
        /// </summary>
        private void OnSpelTreeSelectedItemChangedEventHandlerImp(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            //select the layout for the selected folder type.
            if (((System.Xml.XmlElement)e.NewValue).Attributes["ItemType"] != null)
            {
                string strItemType = ((System.Xml.XmlElement)e.NewValue).Attributes["ItemType"].Value;

                //get the layout selections of the folder type.
                cmbLayout.ItemsSource = LayoutManager.GetLayoutNames(strItemType);
                cmbLayout.SelectedItem = LayoutManager.GetSelectedLayout(strItemType);
            }
            else
            {
                cmbLayout.ItemsSource = null;
            }
           
            FillGrid((TreeView)sender);
            // Marking the event handled stops it from bubbling to parent elements.
            e.Handled = true;
        }

        /// <summary>
        /// Rebuilds the grid for the folder selected in the tree. The select-shown checkbox is
        /// reset first and set again only when the folder is flagged AllSelected. Folders without
        /// content get an empty matrix, and all other folders have their items loaded by the
        /// Exporter with the current layout's columns.
        /// </summary>
        private void FillGrid(TreeView tree)
        {
            var oldCursor = Cursor;
            Cursor = Cursors.Wait;
            chbSelectAllShownImport.IsChecked = false;
            try
            {
                // Scroll to the beginning of the items
                Decorator decorator = (Decorator)VisualTreeHelper.GetChild(grdItemsImport.LstItems, 0);
                if (decorator != null && decorator.Child != null)
                {
                    ((ScrollViewer)decorator.Child).ScrollToVerticalOffset(0);
                    // A synchronous Invoke at ContextIdle priority returns only after the
                    // dispatcher has worked through its higher-priority queued operations, so the
                    // scroll is processed before the new rows are bound.
                    Dispatcher.Invoke(new Action(delegate { }), DispatcherPriority.ContextIdle);
                }

                var columns = CreateColumnsName((System.Xml.XmlElement)tree.SelectedItem);
                // A missing HasContent attribute is handled the same as "False": the grid gets an
                // empty matrix and the method returns, and the finally block still restores the
                // cursor.
                if (((System.Xml.XmlElement)tree.SelectedItem).Attributes["HasContent"] == null || ((System.Xml.XmlElement)tree.SelectedItem).Attributes["HasContent"].Value == "False")
                {
                    m_exporter.GridContent = new DataMatrix()
                    {
                        Columns = new List<MatrixColumn>(),
                        Rows = new List<object[]>()
                    };
                    m_itemsGridModel.DataSource = m_exporter.GridContent;
                    return;
                }

                var selectedItem = (System.Xml.XmlElement)tree.SelectedItem;
                // AllSelected is stored on the folder element itself, so each folder remembers its
                // own select-shown state between visits.
                if (selectedItem.GetAttribute("AllSelected") == "True")
                {
                    chbSelectAllShownImport.IsChecked = true;
                }
                // SelectAll Option for reference data
                m_exporter.AddPackageItems(selectedItem, columns);
                m_itemsGridModel.DataSource = m_exporter.GridContent;
            }
            catch (Exception ex)
            {
                CommonUtils.LogStandardExceptionInfo(ex);
            }
            finally
            {
                Cursor = oldCursor;
            }
        }

       
        #endregion Folder Tree Events
        #region Grid event Handlers
        /// <summary>
        /// Finds the grid row that owns the clicked checkbox and copies its state into the
        /// SelectedItems entry for the row's GUID. Unchecking a row also clears whichever
        /// select-all checkboxes it contradicts. Any change marks the session as changed.
        /// </summary>
        private void OnGridCheckBoxClickedImp(object sender, RoutedEventArgs e)
        {
            CheckBox theCheckBox = (CheckBox)sender;
            try
            {
                var theItem = WPFHelpers.FindAncester<ListViewItem>(theCheckBox);
                if (theItem == null)
                {
                    return;
                }
                // The row's DataContext is its object array: index 0 holds the GUID, and index 2
                // holds "Yes" for a mandatory item.
                string strGUID = (string)((object[])theItem.DataContext)[0];
                bool bIsMandatory = ((object[])theItem.DataContext)[2] as string == "Yes" ? true : false;
                if (theCheckBox.IsChecked.Value)
                {
                    // The indexer is expected to return an entry for every GUID shown in the grid.
                    ItemData selectedItemData = SelectedItems.Instance[strGUID];
                    selectedItemData.IsMandatory = bIsMandatory;
                    selectedItemData.IsSelected = true;
                }
                else
                {
                    ItemData selectedItemData = SelectedItems.Instance[strGUID];
                    selectedItemData.IsSelected = false;
                    // One unchecked row means not everything is selected any more, so both the
                    // all-reference checkbox and this folder's select-shown checkbox and
                    // AllSelected flag are cleared.
                    if (chbSelectAllRefImport.IsChecked.Value)
                    {
                        chbSelectAllRefImport.IsChecked = false;
                    }
                    if (chbSelectAllShownImport.IsChecked.Value)
                    {
                        chbSelectAllShownImport.IsChecked = false;
                        SetAllSelectedForCurrentFolder(false);
                    }
                    // Only unchecking a mandatory item clears the mandatory checkbox, because
                    // unchecking an optional item leaves all mandatory items selected.
                    if (bIsMandatory)
                    {
                        if (chbSelectAllMandatoryImport.IsChecked.Value)
                        {
                            chbSelectAllMandatoryImport.IsChecked = false;
                        }
                    }
                }
                m_bSessionChanged = true;
            }
            catch (Exception ex)
            {
                CommonUtils.LogStandardExceptionInfo(ex);
            }
            finally
            {
                // The click is marked handled even when updating the selection failed.
                e.Handled = true;
            }
        }
        #endregion Grid event handlers

        #region Main File Operations
        /// <summary>
        /// Does nothing until a package is open. Every folder's AllSelected flag and the other two
        /// checkboxes are cleared first. Checking selects every item through the Exporter and locks
        /// the other two checkboxes, and unchecking unlocks them and deselects everything. The
        /// visible rows are then refreshed from SelectedItems.
        /// </summary>
        private void OnSelectAllRefClickImp(object sender, RoutedEventArgs e)
        {
            Cursor oldCursor = Cursor;
            Cursor = Cursors.Wait;
            try
            {
                if (SessionPath == null)
                {
                    return;
                }
                UnselectAllSelectedFolders();
                chbSelectAllShownImport.IsChecked = false;
                chbSelectAllMandatoryImport.IsChecked = false;
                if (((CheckBox)sender).IsChecked.Value)
                {
                    m_exporter.SelectAllItems();
                    chbSelectAllMandatoryImport.IsEnabled = false;
                    chbSelectAllShownImport.IsEnabled = false;
                }
                else
                {
                    chbSelectAllMandatoryImport.IsEnabled = true;
                    chbSelectAllShownImport.IsEnabled = true;
                    m_exporter.DeselectAllSelectedItems();
                }
                RefreshCurrentGridWithSessionData();

                m_bSessionChanged = true;
            }
            catch (Exception ex)
            {
                CommonUtils.LogStandardExceptionInfo(ex);
            }
            finally
            {
                Cursor = oldCursor;
            }
        }

        /// <summary>
        /// Sets the checked column of every current row to the given value and rebinds the grid.
        /// SelectedItems is left untouched.
        /// </summary>
        private void UpdateGrid(bool isSelectAll)
        {
            foreach (var item in (List<object[]>)m_exporter.GridContent.Rows)
            {
                item[1] = isSelectAll;
            }
            m_itemsGridModel.DataSource = m_exporter.GridContent;
        }

        /// <summary>
        /// Asks the Exporter to select all mandatory items, then copies the resulting selection
        /// into the visible rows.
        /// </summary>
        private void OnSelectAllMandatoryClickImp(object sender, RoutedEventArgs e)
        {
            Cursor oldCursor = Cursor;
            Cursor = Cursors.Wait;
            m_exporter.SelectAllMandatoryItems();
            RefreshCurrentGridWithSessionData();
            m_bSessionChanged = true;
            Cursor = oldCursor;
        }

        /// <summary>
        /// Copies each visible row's checked state from SelectedItems. Rows whose status text
        /// equals the string loaded from resource 1309 are always shown unchecked, even when their
        /// entry is selected. Returns early when no grid content exists yet.
        /// </summary>
        private void RefreshCurrentGridWithSessionData()
        {
            if (m_exporter == null || m_exporter.GridContent == null)
            {
                return;
            }

            foreach (var item in (List<object[]>)m_exporter.GridContent.Rows)
            {
                var strGUID = (string)item[0];

                // The comparison uses the localized text returned for resource 1309, so it holds
                // only while the status column is filled from the same resource table.
                if ((string)item[3] != CommonUtils.GetResString(m_exporter.GetGlobalResource, 1309) )
                    item[1] = SelectedItems.Instance[strGUID].IsSelected;
                else
                    item[1] = false;
            }
            m_itemsGridModel.DataSource = m_exporter.GridContent;
        }
        #endregion Main File Operations

        /// <summary>
        /// Stays null if the grid's DataContext is not an ItemsGridModel.
        /// </summary>
        private void OnGridItemsLoadedImp(object sender, RoutedEventArgs e)
        {
            m_itemsGridModel = grdItemsImport.DataContext as ItemsGridModel;
        }

        /// <summary>
        /// With unsaved changes the choice is Yes, No or Cancel: Yes saves and then closes even if
        /// the save fails, No closes without saving, and Cancel keeps the window open. Without
        /// changes, a Yes/No confirmation built from resource 1306 and the title decides whether
        /// the window closes.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            //check to see if you need to display that save prompt
            if (m_bSessionChanged)
            {
                MessageBoxResult result =
                    MessageBox.Show(
                        CommonUtils.GetResString(m_exporter.GetGlobalResource, 1322),
                        Title,
                        MessageBoxButton.YesNoCancel);

                if (result == MessageBoxResult.Yes)
                {
                    SaveSession();
                }

                if (result == MessageBoxResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
            else
            {
                MessageBoxResult result =
                    MessageBox.Show(
                        string.Format(CommonUtils.GetResString(m_exporter.GetGlobalResource, 1306), Title),
                        Title, MessageBoxButton.YesNo);
                if (result == MessageBoxResult.No)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// The event handler callback for key presses in the window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnWindowKeyDown(object sender, KeyEventArgs e)
        {
            // F1 shows help and Escape closes the window, and closing still passes through the
            // Window_Closing prompt.
            if (e.Key == Key.F1)
            {
                ShowHelp();
            }
            if (e.Key == Key.Escape)
            {
                Close();
            }
        }
        #endregion Event Handlers

        #region Private Helpers
        /// <summary>
        /// Converts the resource xml from CCE to an xml that contains data for the configuration UI
        /// </summary>
        /// <returns></returns>
        private XmlDocument GetBaseXmlDocument()
        {
            // Builds the folder tree document by applying an XSL file to a template XML file, both
            // of which must sit in the assembly's directory. Failures are logged rather than
            // rethrown.
            XDocument xDoc = null;
            try
            {
                string assemblyLocation = Assembly.GetExecutingAssembly().Location;
                string assemblyDirectory = Path.GetDirectoryName(assemblyLocation);
                // Ensures a separator so the file names can be appended directly.
                if (!assemblyDirectory.EndsWith("\\"))
                {
                    assemblyDirectory += "\\";
                }

                string fullPathName = GetPlantPath();
                if (fullPathName.EndsWith("\\"))
                {
                    fullPathName = fullPathName.Substring(0, fullPathName.Length - 1);
                }

                //read in the xsl 
                string strXSLPath = assemblyDirectory + "SPELCatalogExplorerXMLtoTreeXML.xsl";

                //read in the xml template file
                string strXmlTransPath = assemblyDirectory + "SPCatalogExplorerTemplate.xml";

                //empty params 
                string xsltArgs = "";
                //create the xml transform 
                using (var reTransFormCatXmlToTreeXml = new XmlTransform(
                                                            strXmlTransPath, strXSLPath, xsltArgs))
                {
                    // The transform object is disposed as soon as its result document has been
                    // produced.
                    xDoc = reTransFormCatXmlToTreeXml.Transform();
                }
            }
            catch (Exception ex)
            {
                CommonUtils.LogStandardExceptionInfo(ex);
            }
            //cast the XDocument to an XML document 
            return xDoc.ToXmlDocument();
        }

        /// <summary>
        /// Binds the TreeView to the provided XmlDataProvider
        /// </summary>
        private void SetHierarchicalData()
        {
            // The provider exposes the top-level Root/Folder elements. An empty Binding binds the
            // tree's ItemsSource to that DataContext itself. The tree's "treeViewTemplate" is then
            // set in code to take its children from the Folder child elements and its text from
            // each element's FolderName attribute.
            var provider = new XmlDataProvider();
            provider.Document = m_xmldocument;
            provider.XPath = "Root/Folder";
            spelTreeImport.RefDataFoldersObj.DataContext = provider;


            var binding = new Binding();
            spelTreeImport.RefDataFoldersObj.SetBinding(ItemsControl.ItemsSourceProperty, binding);
            var hdt = (HierarchicalDataTemplate)spelTreeImport.FindResource("treeViewTemplate");

            var childrenBinding = new Binding();
            childrenBinding.XPath = "Folder";
            hdt.ItemsSource = childrenBinding;

            var textFactory = new FrameworkElementFactory(typeof(TextBlock));
            var nameBinding = new Binding();
            nameBinding.XPath = "@FolderName";
            textFactory.SetBinding(TextBlock.TextProperty, nameBinding);
            hdt.VisualTree = textFactory;

        }

        /// <summary>
        /// Gets the Physical Location of the Plant
        /// </summary>
        /// <returns></returns>
        private string GetPlantPath()
        {
            // Reads the plant location option through the plant settings COM object. It returns an
            // empty string if the call throws, because the exception is only logged.
            string strRdePath = string.Empty;
            var plantSettings = new PlantSettingClass();
            try
            {
                var currentPlantHandle = RDESync.ConnectionId;
                plantSettings.GetOptionSettingsByEnum(currentPlantHandle, ref strRdePath, OptionSettings.PLANTLOCATION_VALUE);
            }
            catch (Exception ex)
            {
                CommonUtils.LogStandardExceptionInfo(ex);
            }
            finally
            {
                // Drops the COM object's reference count to zero, so the COM object is freed now
                // rather than at garbage collection.
                System.Runtime.InteropServices.Marshal.FinalReleaseComObject(plantSettings);
            }
            return strRdePath;
        }

        /// <summary>
        /// Instantiates the help object
        /// </summary>
        private void ShowHelp()
        {
            // Opens the help topic whose id is held in m_helpTopicId, from the compiled help file.
            HtmlHelp help = new HtmlHelp();

            help.ShowHelpTopic("SPELOptMgrHelp409.chm", m_helpTopicId);
        }

        /// <summary>
        /// Function to Localize the main window (Titles)
        /// </summary>
        private void LocalizeWindow()
        {
            // Sets every caption from the Exporter's resource table. A missing table throws, and
            // the exception is caught and logged, which leaves only the captions set in the
            // markup, such as Layout and Log.
            try
            {
                if (ReferenceEquals(m_exporter.GetGlobalResource, null))
                {
                    throw new ArgumentException(string.Format("Resource {0} not found", "SPELOptionsManager"));
                }
                Title = CommonUtils.GetResString(m_exporter.GetGlobalResource, 153);
                chbSelectAllRefImport.Content = CommonUtils.GetResString(m_exporter.GetGlobalResource, 160);
                chbSelectAllMandatoryImport.Content = CommonUtils.GetResString(m_exporter.GetGlobalResource, 157);
                chbSelectAllShownImport.Content = CommonUtils.GetResString(m_exporter.GetGlobalResource, 1287);

                btnReportImp.Content = CommonUtils.GetResString(m_exporter.GetGlobalResource, 150);
                btnCloseImp.Content = CommonUtils.GetResString(m_exporter.GetGlobalResource, 26);
                btnHelpImp.Content = CommonUtils.GetResString(m_exporter.GetGlobalResource, 36);
                btnOpenSessionImp.Content = CommonUtils.GetResString(m_exporter.GetGlobalResource, 148);
                btnSaveSessionImp.Content = CommonUtils.GetResString(m_exporter.GetGlobalResource, 149);
                btnUpdateDataImp.Content = CommonUtils.GetResString(m_exporter.GetGlobalResource, 151);

                grpBoxFolderView.Header = CommonUtils.GetResString(m_exporter.GetGlobalResource, 1286);
                txtItemsHeader.Text = CommonUtils.GetResString(m_exporter.GetGlobalResource, 1285);
                txtTreeHeader.Text = CommonUtils.GetResString(m_exporter.GetGlobalResource, 156);
                lblTargetPlantProject.Content = CommonUtils.GetResString(m_exporter.GetGlobalResource, 1315);
                lblSourcePlantProject.Content = CommonUtils.GetResString(m_exporter.GetGlobalResource, 1316);
                lblPackage.Content = CommonUtils.GetResString(m_exporter.GetGlobalResource, 155);
            }
            catch (Exception ex)
            {
                CommonUtils.LogStandardExceptionInfo(ex);
            }
        }

        /// <summary>
        /// Builds an Excel report of the selected items. If the temp RDEReport path exists and is
        /// locked, an attempt is made to close that Excel workbook, and the method stops unless
        /// this succeeds. With nothing selected, only resource message 161 is shown. The finally
        /// block restores the cursor and enables the controls on every path.
        /// </summary>
        private void OnReportBtnClickImp(object sender, RoutedEventArgs e)
        {
            int errCode = 0;

            string strTempFolder = Path.GetTempPath() + "RDEReport";

            Cursor oldCursor = Cursor;
            Cursor = Cursors.Wait;

            try
            {
                if (File.Exists(strTempFolder))
                {
                    var fileLocked = false;
                    fileLocked = CommonUtils.IsFileLocked(strTempFolder);
                    if (fileLocked)
                    {
                        errCode = CommonUtils.CloseExcelWorkbook(strTempFolder);
                    }

                    //Check if Report is still open
                    if (errCode != Constants.Errors.ERR_SUCCESS)
                    {
                        return;
                    }
                }

                bool bSelectedItems = true;

                if (!SelectedItems.AllUnselected)
                {
                    EnableControls(false);
                    if (bSelectedItems)
                    {
                        // Set up data for report
                        var outDoc = new XmlDocument();
                        // The progress bar manager is initialized before the notifier is created.
                        // The notifier counts from 1 to the number of selection entries, in steps
                        // of 1.
                        SPELProgressBar.Initialize();
                        string detailText = CommonUtils.GetResString(m_exporter.GetGlobalResource, 162);
                        var progress = new Valnovex.Spel.ProgressBar.OperationNotifier(detailText,
                                                        "Report",
                                                        1,
                                                        SelectedItems.Instance.Count,
                                                        1,
                                                        Valnovex.Spel.ProgressBar.OperationProgressOptions.None);
                        progress.Start();

                        // Create outDoc with second level schema: itemtype, guid, status, action, message, parent, selected, attribute1, attribute2, ...
                        m_reporter.GetItemsXMLData(outDoc, SessionPath, progress);
                        progress.Finished();
                        // Transform to third level schema: one file for each itemtype, one page for each item
                        string assemblyLocation = Assembly.GetExecutingAssembly().Location;
                        string assemblyDirectory = Path.GetDirectoryName(assemblyLocation);
                        if (!assemblyDirectory.EndsWith("\\"))
                        {
                            assemblyDirectory += "\\";
                        }

                        // The report stylesheet is expected beside the assembly.
                        string xslPath = assemblyDirectory + "RDESyncReportGenerator.xsl";
                        string outPath = Path.GetTempPath();
                        if (!outPath.EndsWith("\\"))
                        {
                            outPath += "\\";
                        }
                        // The GUID gives each report its own file name, so a new report never
                        // overwrites an earlier one.
                        outPath = outPath + "RDEReport" + CommonUtils.GenerateGuid() + ".xml";

                        using (var t = new XmlTransform())
                        {
                            t.TranslateFromXml(outDoc, xslPath, outPath);
                        }

                        // Spreadsheet gets created and excel app displays the content
                        if (outPath != string.Empty)
                        {
                            CommonUtils.OpenReportWithExcel(outPath);
                        }
                    }
                }
                else
                {
                    MessageBox.Show(CommonUtils.GetResString(m_exporter.GetGlobalResource, 161), Title);
                }
            }
            finally
            {
                Cursor = oldCursor;
                EnableControls(true);
            }
        }

        /// <summary>
        /// Opens the import-mode log with the shell's default program for its file type. An empty
        /// path means there is no log, so resource message 1307 is shown instead.
        /// </summary>
        private void OnLogBtnClickImp(object sender, RoutedEventArgs e)
        {
            string strLogFilePath = Pelrenor.Items.MainItem.General.GetLogFilePath(Constants.IMPORT_MODE);
            if (strLogFilePath != string.Empty)
            {
                var pInfo = new ProcessStartInfo(strLogFilePath);
                pInfo.UseShellExecute = true;
                Process.Start(pInfo);
            }
            else
            {
                MessageBox.Show(CommonUtils.GetResString(m_exporter.GetGlobalResource, 1307));
            }
        }

        /// <summary>
        /// Applies the select-shown checkbox to the rows currently in the grid only. Checking
        /// selects each unchecked row whose status differs from the resource 1309 text, and
        /// unchecking deselects every checked row. Each change goes both to the row and to its
        /// SelectedItems entry, then the grid is rebound and the session marked changed.
        /// </summary>
        private void OnSelectAllShownImp(object sender, RoutedEventArgs e)
        {
            Cursor oldCursor = Cursor;
            Cursor = Cursors.Wait;
            try
            {
                if (m_exporter == null || m_exporter.GridContent == null)
                {
                    return;
                }

                var tree = spelTreeImport.RefDataFoldersObj;
                var item = (XmlElement)tree.SelectedItem;
                // Folders without an ItemType have no rows to select, so nothing is done for them.
                if (item == null || item.Attributes["ItemType"] == null)
                {
                    return;
                }
                string formtype = item.Attributes["ItemType"].Value;

                if (((CheckBox)sender).IsChecked.Value)
                {
                    foreach (var row in (List<object[]>)m_exporter.GridContent.Rows)
                    {
                        // Rows with the resource 1309 status are skipped, which matches
                        // RefreshCurrentGridWithSessionData showing them as unchecked.
                        if (!(bool)row[1] && (string)row[3] != CommonUtils.GetResString(m_exporter.GetGlobalResource, 1309))
                        {
                            row[1] = true;
                            var selectedItemData = new ItemData(formtype);
                            string strGUID = (string)row[0];
                            bool bIsMandatory = row[2] as string == "Yes" ? true : false;
                            selectedItemData.IsMandatory = bIsMandatory;
                            SelectedItems.Instance[strGUID].IsSelected = true;
                        }
                    }
                    SetAllSelectedForCurrentFolder(true);
                }
                else
                {
                    foreach (var row in (List<object[]>)m_exporter.GridContent.Rows)
                    {
                        if ((bool)row[1])
                        {
                            row[1] = false;
                            string strGUID = (string)row[0];
                            SelectedItems.Instance[strGUID].IsSelected = false;
                        }
                    }
                    SetAllSelectedForCurrentFolder(false);
                }
                m_bSessionChanged = true;
                m_itemsGridModel.DataSource = m_exporter.GridContent;
            }
            finally
            {
                Cursor = oldCursor;
            }
        }

        /// <summary>
        /// Swallowing all text input turns these boxes into display-only fields, while their
        /// content can still be selected and copied.
        /// </summary>
        private void OnTxtPreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Delete, Backspace, Clear and Ctrl+V change text without going through text input, so
        /// they are blocked here as well.
        /// </summary>
        private void OnTxtPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete || e.Key == Key.Back || e.Key == Key.Clear || (Keyboard.Modifiers == ModifierKeys.Control && e.Key == Key.V))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Replaces an existing file in a zip package with a new one
        /// </summary>
        /// <param name="strZipArchiveFileName">the full path name of the zip package</param>
        /// <param name="strNewFile">the full path of the new file to replace with</param>
        private static void ReplaceXmlInZipPackageWithNewOne(string strZipArchiveFileName, string strNewFile)
        {
            // The flag is a static setting on Zipper and stays set for any later Zipper call. The
            // old entry is deleted before the new file is added, so the zip never holds two
            // entries with this name.
            Zipper.DeleteFileAfterZip = true;
            Zipper.DeleteFileFromZip(strZipArchiveFileName, "RDESyncPackage.xml");
            Zipper.AddFileToZip(strZipArchiveFileName,strNewFile,new object[] { FileMode.OpenOrCreate });
        }

        /// <summary>
        /// Imports the current selection into the plant. Nothing selected shows resource message
        /// 161 and stops. The selection is merged into the package XML in memory only, not saved to
        /// the zip. Only full success clears SelectedItems and the unsaved flag, while partial
        /// success or failure leaves both as they are.
        /// </summary>
        private void OnUpdateDataImp(object sender, RoutedEventArgs e)
        {
            if(SelectedItems.AllUnselected)
            {
                MessageBox.Show(CommonUtils.GetResString(m_exporter.GetGlobalResource, 161), Title);
                return;
            }
            XmlDocument outDoc = UpdatePackageXML();
            if (ReferenceEquals(outDoc, null))
            {
                return;
            }
            EnableControls(false);
            SPELProgressBar.Initialize();
            var detailText = "Updating Reference Data";
            // The progress range is one step per Item element in the merged selection.
            var elements = outDoc.SelectNodes("//SelectedItems/Items/Item");
            if (ReferenceEquals(elements, null))
            {
                return;
            }
            var start = 1;
            var numItems = elements.Count;
            var increment = 1;
            var progress = new Valnovex.Spel.ProgressBar.OperationNotifier(detailText, Title, start, numItems, increment, Valnovex.Spel.ProgressBar.OperationProgressOptions.Cancellable);
            progress.Start();

            SyncItems syncItems = new SyncItems();
            // The merged document, the package path and the data pile are passed to the import,
            // which reports progress through the cancellable notifier.
            int result = syncItems.ImportRefItems(outDoc, this.SessionPath, RDESync.BOCommon.BODataPile, progress);

            progress.Finished();

            if (result == Constants.Errors.ERR_SUCCESS)
            {
                SelectedItems.UnselectAll();
                MessageBox.Show(CommonUtils.GetResString(m_exporter.GetGlobalResource, 1320), Title, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                m_bSessionChanged = false;
            }
            else if (result == Constants.Errors.ERR_PARTIAL_SUCCESS)
            {
                MessageBox.Show(CommonUtils.GetResString(m_exporter.GetGlobalResource, 1323), Title, MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            else
            {
                MessageBox.Show(CommonUtils.GetResString(m_exporter.GetGlobalResource, 1324), Title, MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            EnableControls(true);
        }



        /// <summary>
        /// A function to find out if a file is soft locked.
        /// </summary>
        /// <param name="strPath">Path of the file</param>
        /// <returns>boolean value indicating if the file could be opened exclusively</returns>
        internal static bool CheckFile(string strPath)
        {
            // Returns true only if the file can be opened for read and write with no sharing,
            // meaning no other handle is open on it. Any IOException, including
            // FileNotFoundException for a missing file, returns false, while other exception types
            // propagate to the caller.
            FileStream stream = null;
            try
            {
                stream = new FileStream(strPath, FileMode.Open, FileAccess.ReadWrite, FileShare.None);
            }
            catch (IOException)
            {
                return false;
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                }
            }
            return true;
        }

        /// <summary>
        /// The tree, the checkboxes and the log and report buttons follow isEnabled directly. Save
        /// also needs UserRights of at least SP_EDIT.
        /// </summary>
        private void EnableControls(bool isEnabled)
        {
            chbSelectAllRefImport.IsEnabled = isEnabled;
            chbSelectAllMandatoryImport.IsEnabled = isEnabled;
            chbSelectAllShownImport.IsEnabled = isEnabled;
            spelTreeImport.IsEnabled = isEnabled;
            btnLogImp.IsEnabled = isEnabled;
            btnReportImp.IsEnabled = isEnabled;
            btnSaveSessionImp.IsEnabled = isEnabled && (UserRights >= SPUserRightsValue.SP_EDIT);
            btnUpdateDataImp.IsEnabled = isEnabled && FullUserRights() && (UserRights >= SPUserRightsValue.SP_EDIT) ;
        }

        /// <summary>
        /// Each of the company, catalog, spec and spec break create rights must be strictly above
        /// SP_EDIT. For example, a create-spec right equal to SP_EDIT alone makes the result false.
        /// Nothing is caught here, so an error from the rights object propagates to the caller.
        /// </summary>
        private bool FullUserRights()
        {
            bool rights = true;
            ISPUserRights userRights = null;
            try
            {
                userRights = new UserRightsClass();
                string plantPath = PBSItem.Instance.Name;
                userRights.Initialize(RDESync.BOCommon.BODataPile, plantPath);
                var createCompany = userRights.GetUserRight(SPUserRightCategories.SP_USER_RIGHT_CREATE_COMPANY);
                var createCatalog = userRights.GetUserRight(SPUserRightCategories.SP_USER_RIGHT_CREATE_CATALOG);
                var createSpec = userRights.GetUserRight(SPUserRightCategories.SP_USER_RIGHT_CREATE_SPEC);
                var createSpecBreak = userRights.GetUserRight(SPUserRightCategories.SP_USER_RIGHT_CREATE_SPEC_BREAK);

                if (createCompany <= SPUserRightsValue.SP_EDIT ||
                    createCatalog <= SPUserRightsValue.SP_EDIT ||
                    createSpec <= SPUserRightsValue.SP_EDIT ||
                    createSpecBreak <= SPUserRightsValue.SP_EDIT)
                {
                    rights = false;
                }
            }
            finally
            {
                // ReSharper disable once RedundantAssignment
                userRights = null;
            }
            return rights;
        }

        /// <summary>
        /// Set the AllSelected attribute of the currently selected folder node. This will be used to show/hide the Select All checkbox.
        /// </summary>
        /// <param name="bValue"></param>
        private void SetAllSelectedForCurrentFolder(bool bValue)
        {
            // Writes "True" or "False" into the selected folder's AllSelected attribute, which
            // FillGrid reads back to restore the select-shown checkbox. With no selection, nothing
            // happens.
            TreeView tree = spelTreeImport.RefDataFoldersObj;
            if ((System.Xml.XmlElement)tree.SelectedItem != null)
            {
                if (bValue)
                {
                    ((System.Xml.XmlElement)tree.SelectedItem).SetAttribute("AllSelected", "True");
                }
                else
                {
                    ((System.Xml.XmlElement)tree.SelectedItem).SetAttribute("AllSelected", "False");
                }
            }
        }
        private void UnselectAllSelectedFolders()
        {
            // Every Folder element at any depth is reset, so no folder shows its select-shown
            // checkbox as checked after a global select or deselect.
            XmlNodeList allItems = m_xmldocument.SelectNodes("//Folder");

            foreach (XmlElement folder in allItems)
            {
                folder.SetAttribute("AllSelected", "False");
            }
        }

        /// <summary>
        /// Create the columns content for the grid control, none selected.
        /// </summary>
        private List<string> CreateColumnsName(System.Xml.XmlElement xmlElement)
        {
            //LayoutManager.DefaultColumns contains the columns which should always be visible. It is specified in the LayoutManager.cs.
            var columnsName = new List<string>();
            // A folder without an ItemType gets an empty column list. When the layout index is 0
            // or -1 (nothing chosen), the default columns are used. A higher index uses the
            // columns of the named layout.
            if (xmlElement.Attributes["ItemType"] != null)
            {
                string strItemType = xmlElement.Attributes["ItemType"].Value;
                //When layout is "(none)"
                if (cmbLayout.SelectedIndex > 0)
                {
                    columnsName = LayoutManager.GetLayoutColumns(strItemType, cmbLayout.SelectedValue.ToString());
                }
                else
                {
                    columnsName = LayoutManager.DefaultColumns;
                }
            }
            return columnsName;

        }
        #endregion Private Helpers
    }
}
