/*
 * Drives the export window: it builds a folder tree of reference-data item types from an XML
 * template, fills an item grid for the chosen folder, and keeps ticks in the grid in step with the
 * shared SelectedItems.Instance collection. All selection paths (grid checkboxes, the three
 * select-all boxes, opening a session or package) write to that collection. Saving, packaging and
 * reporting read from it. Grid rows are object arrays holding the SP_ID at index 0, the tick state
 * at 1 and a "Yes" mandatory marker at 2, and m_exporter.GridContent is the single row store that
 * every handler edits before handing it back to m_itemsGridModel.DataSource. m_bSessionChanged
 * records unsaved edits, which the open and close paths check before discarding the selection.
 */
namespace Valnovex.Spel.RDESync
{
    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.IO;
    using System.Diagnostics;
    using System.Reflection;
    using System.Xml;
    using System.Collections.Generic;
    using Valnovex.Spel.SPELWPFControls.DataWrapper;
    using Valnovex.Spel.RDESync.Utils;
    using System.Windows.Data;
    using Valnovex.Spel.SPELWPFControls.SPELFoldersTree;
    using SpelPackages;
    using SpelUtilities;
    using Microsoft.Win32;
    using Valnovex.Spel.SPELWPFControls;
    using InteropSpelPlantSettings;
    using System.Runtime.InteropServices;
    using HtmlHelpNET;
    using Pelrenor.Items.MainItem;
    using System.Windows.Threading;
    using System.Windows.Media;
    using System.Xml.Linq;
    using Valnovex.Spel.RDESync.SyncBO;
    using Valnovex.Spel.ProgressBar;
    using Valnovex.BELTEVIK;
    using System.ComponentModel;

    /// <summary>
    /// Represents the RDESync Export UI
    /// </summary>
    internal partial class RDESyncExport : Window
    {
        #region membervars

        #region dependancy properties

        /// <summary>
        /// Session path dependency property
        /// </summary>
        public static readonly DependencyProperty SessionPathProperty =
            DependencyProperty.Register("SessionPath", typeof(string), typeof(RDESyncExport));

        /// <summary>
        /// Gets or sets the Session Path
        /// </summary>
        public string SessionPath
        {
            get
            {
                // The txtSession text box binds to this property by element name, so assigning it
                // after a session loads shows the file path without touching the control directly.
                return (string)GetValue(SessionPathProperty);
            }

            set
            {
                // Set only after a session or package file loads successfully; saving a session
                // does not update it.
                this.SetValue(SessionPathProperty, value);
            }
        }

        #endregion

        /// <summary>
        /// The view model
        /// </summary>
        private Valnovex.Spel.SPELWPFControls.ItemsGrid.ItemsGridModel m_itemsGridModel;

        /// <summary>
        /// The item exporter
        /// </summary>
        private SyncBO.Exporter m_exporter;

        /// <summary>
        /// The session changed flag
        /// </summary>
        private bool m_bSessionChanged;

        /// <summary>
        /// The report engine
        /// </summary>
        private ReportEngine m_reporter;

        /// <summary>
        /// The user rights
        /// </summary>
        public static SPUserRightsValue UserRights;

        #region private readonly members
        /// <summary>
        /// Topic identifier passed with the help file name in ShowHelp; both F1 and the Help button
        /// reach it through that method.
        /// </summary>
        private int m_helpTopicId = 392139;

        /// <summary>
        /// The base XML document
        /// </summary>
        private XmlDocument m_xmldocument;

        #endregion

        #endregion

        #region construction

        /// <summary>
        /// Initializes a new instance of the <see cref="RDESyncExport"/> class.
        /// </summary>
        public RDESyncExport()
        {
            // InitializeComponent must run first because LocalizeWindow and EnableControls below
            // write to the named controls it creates.
            this.InitializeComponent();
            // The exporter takes the connection id held on RDESync, and its GetGlobalResource is
            // the source of every localized string and message in this window.
            this.m_exporter = new SyncBO.Exporter(RDESync.ConnectionId);
            this.m_reporter = new ReportEngine();
            // Starts the grid store empty so handlers that walk GridContent.Rows before any folder
            // is chosen simply find no rows.
            this.m_exporter.GridContent = new DataMatrix { Columns = new List<MatrixColumn>(), Rows = new List<object[]>() };
            // Localization depends on m_exporter already existing, since the resource comes from
            // it.
            this.LocalizeWindow();
            // Starts with the package button off; the save button still follows user rights alone,
            // as EnableControls shows.
            this.EnableControls(false);
        }
#endregion

        #region event handlers

        #region control event handlers

        /// <summary>
        /// Called when [source initialized].
        /// </summary>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        protected override void OnSourceInitialized(EventArgs e)
        {
            // The helper calls need the native window handle, which exists only once the source is
            // initialized, so they follow the base call.
            base.OnSourceInitialized(e);
            WpfWindowHelper.HideMinimizeAndMaximizeBoxes(this);
            WpfWindowHelper.HideSysMenu(this);
        }

        /// <summary>
        /// Called when [select all ref click].
        /// This selects all items in the PBS (not just the currently selected folder).
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void OnSelectAllRefClick(object sender, RoutedEventArgs e)
        {
            // The previous cursor is restored in finally, so the wait cursor clears even when
            // selection throws.
            Cursor previousCursor = this.Cursor;
            this.Cursor = Cursors.Wait;
            try
            {
                bool isSelectAll = false;
                // Every folder's AllSelected flag is cleared first, because whole-reference
                // selection replaces any per-folder select-all state and FillGrid would otherwise
                // re-tick the shown-items box on revisit.
                this.UnselectAllSelectedFolders();

                // The other two select-all boxes are unticked so only one bulk mode appears active
                // at a time.
                this.chbSelectAllShown.IsChecked = false;
                this.chbSelectAllMandatory.IsChecked = false;
                if ((bool)((CheckBox)sender).IsChecked)
                {
                    // Selecting everything passes the whole folder document to the exporter, and
                    // the other boxes are locked while this mode is on so they cannot partly undo
                    // it.
                    this.m_exporter.SelectAllReferenceItems(this.m_xmldocument);
                    isSelectAll = true;
                    this.chbSelectAllMandatory.IsEnabled = false;
                    this.chbSelectAllShown.IsEnabled = false;
                    this.EnableControls(true);
                }
                else
                {
                    this.chbSelectAllMandatory.IsEnabled = true;
                    this.chbSelectAllShown.IsEnabled = true;
                    // Unticking removes the reference selection and unlocks the other boxes. The
                    // package button is turned off only when nothing at all remains selected.
                    this.m_exporter.DeselectAllReferenceItems();
                    isSelectAll = false;
                    if (SelectedItems.Instance.Count == 0)
                    {
                        this.EnableControls(false);
                    }
                }

                // Update Grid content
                this.UpdateGrid(isSelectAll);

                // Session changed
                this.m_bSessionChanged = true;
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed, so the checkbox may stay ticked even if the
                // selection did not complete.
                CommonUtils.LogStandardExceptionInfo(ex);
            }
            finally
            {
                this.Cursor = previousCursor;
            }
        }

        /// <summary>
        /// Called when [select all mandatory click].
        /// This selects all mandatory items in the entire PBS (not just the currently selected folder)
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void OnSelectAllMandatoryClick(object sender, RoutedEventArgs e)
        {
            // The checkbox is kept so the No branch of the confirmation can re-tick it.
            var cbo = (CheckBox)sender;
            Cursor previousCursor = this.Cursor;
            this.Cursor = Cursors.Wait;
            try
            {
                if (cbo.IsChecked == true)
                {
                    // Find all mandatory items
                    MandatoryFunctionLib.GetAllMandatoryItems(true);
                    this.RefreshCurrentGridWithSessionData();
                    this.m_bSessionChanged = true;
                    this.EnableControls(true);
                }
                else
                {
                    // Confirm deletion of mandatory items, if you select this checkbox, regardless of whether against currently selected or not, we 
                    // should delete all selected items
                    var result = MessageBox.Show(
                        CommonUtils.GetResString(this.m_exporter.GetGlobalResource, 1310),
                        this.Title,
                        MessageBoxButton.YesNo,
                        MessageBoxImage.Warning);

                    if (result == MessageBoxResult.Yes)
                    {
                        // Yes removes mandatory items from the visible rows and from the whole
                        // selection; see DeselectAllMandatoryItems.
                        this.DeselectAllMandatoryItems();
                        this.m_bSessionChanged = true;
                    }
                    else
                    {
                        // No restores the tick, since the click has already cleared it before this
                        // handler runs.
                        cbo.IsChecked = true;
                    }

                    // Checked for both answers, so the package button stays off whenever the
                    // selection is empty.
                    if (SelectedItems.Instance.Count == 0)
                    {
                        this.EnableControls(false);
                    }
                }
            }
            finally
            {
                this.Cursor = previousCursor;
            }
        }

        /// <summary>
        /// Called when [grid items loaded].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void OnGridItemsLoaded(object sender, RoutedEventArgs e)
        {
            // The grid exposes its model through DataContext; every handler that pushes rows
            // relies on this field, so it must be set before the first folder is filled.
            this.m_itemsGridModel = ((FrameworkElement)this.grdItems).DataContext as Valnovex.Spel.SPELWPFControls.ItemsGrid.ItemsGridModel;
        }

        /// <summary>
        /// Called when [spel tree loaded].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void OnSpelTreeLoaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // The folder document is built once when the tree loads and kept for folder flags
                // and visible-type lookups.
                this.m_xmldocument = this.GetBaseXmlDocument();
                if (this.m_xmldocument == null)
                {
                    // With no document the tree is left empty and neither binding nor visible
                    // types are set up.
                    this.spelTree.RefDataFoldersObj.ItemsSource = null;
                    return;
                }

                // Binding must come before LoadVisibleItemTypes only by convention; both read
                // m_xmldocument, which is why the null check precedes them.
                this.SetHierarchicalData();
                this.LoadVisibleItemTypes();
            }
            catch (Exception ex)
            {
                CommonUtils.LogStandardExceptionInfo(ex);
            }
        }

        #region Message - spelTree_SelectedItemChangedEventHandler

        /// <summary>
        /// Handles the SelectedItemChangedEventHandler event of the spelTree control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedPropertyChangedEventArgs{System.Object}" /> instance containing the event data.</param>
        private void OnSpelTreeSelectedItemChangedEventHandler(
            object sender,
            RoutedPropertyChangedEventArgs<object> e)
        {
            // Update the grid to reflect the selected folder
            if (((XmlElement)e.NewValue).Attributes["ItemType"] != null)
            {
                // Folders with an ItemType get that type's layout list, and the stored layout is
                // reselected.
                string xmlText = ((XmlElement)e.NewValue).Attributes["ItemType"].Value;
                // The selection handler is detached while the combo is refilled so that setting
                // ItemsSource and SelectedItem does not store a layout or start a second fill; it
                // is reattached before the single fill below.
                this.cmbLayout.SelectionChanged -= this.cmbLayout_SelectionChanged;
                this.cmbLayout.ItemsSource = LayoutManager.GetLayoutNames(xmlText);
                this.cmbLayout.SelectedItem = LayoutManager.GetSelectedLayout(xmlText);
                this.cmbLayout.SelectionChanged += this.cmbLayout_SelectionChanged;
            }
            else
            {
                // Folders without an ItemType clear the layouts; the handler stays attached, but
                // its SelectedValue null check makes it do nothing.
                this.cmbLayout.ItemsSource = null;
            }

            // The fill is queued rather than run inline, so the tree finishes its own selection
            // change before the grid is rebuilt.
            this.FillGridAsync((TreeView)sender);
        }
#endregion

        #region message - ItemLayoutCombo_SelectionChanged
        /// <summary>
        /// Called when [ItemLayoutCombo selection changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Controls.SelectionChangedEventArgs"/> instance containing the event data.</param>
        private void cmbLayout_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Acts only when the selected folder has an ItemType and a layout is chosen, which
            // also skips the events raised while the combo is cleared.
            if (((XmlElement)this.spelTree.RefDataFoldersObj.SelectedItem).Attributes["ItemType"] != null && this.cmbLayout.SelectedValue != null)
            {
                var itemType = ((XmlElement)this.spelTree.RefDataFoldersObj.SelectedItem).Attributes["ItemType"].Value;
                // The chosen layout is remembered per item type in LayoutManager, so returning to
                // any folder of the same type reuses it.
                LayoutManager.SetSelectedLayout(itemType, this.cmbLayout.SelectedValue.ToString());
                this.FillGridAsync(this.spelTree.RefDataFoldersObj);
            }
        }

        /// <summary>
        /// Fills the grid asynchronously.
        /// </summary>
        /// <param name="tree">The tree.</param>
        private void FillGridAsync(TreeView tree)
        {
            // Background priority lets input and rendering work go first, so the click that
            // changed the folder or layout is processed before the grid is rebuilt.
            this.Dispatcher.BeginInvoke(
                DispatcherPriority.Background,
                (Action)delegate
                {
                    this.FillGrid(tree);
                });
        }

        /// <summary>
        /// Fills the grid.
        /// </summary>
        /// <param name="tree">The tree.</param>
        private void FillGrid(TreeView tree)
        {
            // The cursor is cached and restored in finally so a failed fill does not leave the
            // wait cursor on.
            Cursor cachedCursor = this.Cursor;
            this.Cursor = Cursors.Wait;
            // Reset before the folder's own flag is read below, so the shown-items box reflects
            // only the new folder.
            this.chbSelectAllShown.IsChecked = false;
            try
            {
                // Reset the scrollbar position to top
                Decorator decorator = (Decorator)VisualTreeHelper.GetChild(this.grdItems.LstItems, 0);
                if (decorator != null && decorator.Child != null)
                {
                    ((ScrollViewer)decorator.Child).ScrollToVerticalOffset(0);
                    // The empty synchronous call at ContextIdle waits until higher-priority queued
                    // work, such as the scroll just requested, has been processed before the grid
                    // is refilled.
                    this.Dispatcher.Invoke(
                        new Action(delegate
                        {
                        }),
                        DispatcherPriority.ContextIdle,
                        null);
                }

                // Refresh the Column Layouts prior to filling gird content
                var columnNames = this.CreateColumnsName((XmlElement)tree.SelectedItem);

                // Tag name passed to AddItems along with the folder and columns; it is a fixed
                // string used for every item type.
                const string itemTag = "ItemTag";

                // A folder with no HasContent attribute, or HasContent set to "False", shows an
                // empty grid rather than items.
                if (((XmlElement)tree.SelectedItem).Attributes["HasContent"] == null || ((XmlElement)tree.SelectedItem).Attributes["HasContent"].Value == "False")
                {
                    this.m_exporter.GridContent = new DataMatrix { Columns = new List<MatrixColumn>(), Rows = new List<object[]>() };
                    this.m_itemsGridModel.DataSource = this.m_exporter.GridContent;
                }
                else
                {
                    var isSelectAllByFolder = ((XmlElement)tree.SelectedItem).GetAttribute("AllSelected");
                    // A folder marked AllSelected by the shown-items checkbox re-ticks that box
                    // when revisited.
                    if (isSelectAllByFolder == "True")
                    {
                        this.chbSelectAllShown.IsChecked = true;
                    }

                    XmlElement sel = (XmlElement)tree.SelectedItem;

                    // Select Items Associated with this folder
                    string itemType = sel.Attributes["ItemType"].Value;
                    // AddItems rebuilds GridContent for this item type and folder; handing it to
                    // the model afterwards is what makes the grid redraw.
                    this.m_exporter.AddItems(itemType, sel, columnNames, itemTag);
                    this.m_itemsGridModel.DataSource = this.m_exporter.GridContent;
                }
            }
            catch (Exception ex)
            {
                CommonUtils.LogStandardExceptionInfo(ex);
            }
            finally
            {
                this.Cursor = cachedCursor;
            }
        }
        #endregion

        /// <summary>
        /// Called when [window key down].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Input.KeyEventArgs"/> instance containing the event data.</param>
        private void OnWindowKeyDown(object sender, KeyEventArgs e)
        {
            // F1 opens the help topic and Escape closes the window; closing still passes through
            // Window_Closing and its prompts.
            if (e.Key == Key.F1)
            {
                this.ShowHelp();
            }

            if (e.Key == Key.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Called when [grid check box clicked].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void OnGridCheckBoxClicked(object sender, RoutedEventArgs e)
        {
            var cbo = (CheckBox)sender;
            try
            {
                // Only checkboxes inside a list row are handled, because the row's DataContext
                // carries the item data.
                var parent = cbo.FindAncester<ListViewItem>();
                if (parent == null)
                {
                    return;
                }

                // Index 0 of the row array is the SP_ID and index 2 holds "Yes" when the item is
                // mandatory; any other value counts as not mandatory.
                var spId = (string)((object[])parent.DataContext)[0];
                bool isMandatory = (((object[])parent.DataContext)[2] as string == "Yes");
                if (cbo.IsChecked == true)
                {
                    // The item type is looked up in AllItemsData by SP_ID rather than taken from
                    // the folder.
                    var itemData = new ItemData(AllItemsData.Instance[spId].ItemType);
                    itemData.IsMandatory = isMandatory;
                    SelectedItems.Instance.AddItem(spId, itemData);

                    // Now Loop over any related items this item may connect to and add them, as well as checking, all intuitive to user.
                    CommonUtils.AddRelatedItems(spId, AllItemsData.Instance[spId].ItemType, false);

                    this.EnableControls(true);
                }
                else
                {
                    // Only this item is removed; related items added with it stay selected.
                    SelectedItems.Instance.RemoveItem(spId);
                    // Any active bulk mode is cleared, since the selection is no longer "all".
                    if ((bool)this.chbSelectAllRef.IsChecked)
                    {
                        this.chbSelectAllRef.IsChecked = false;
                    }

                    if ((bool)this.chbSelectAllShown.IsChecked)
                    {
                        this.chbSelectAllShown.IsChecked = false;                        
                        // The folder's AllSelected flag is cleared too, or FillGrid would re-tick
                        // the shown-items box when the folder is revisited.
                        this.SetAllSelectedForCurrentFolder(false);
                    }

                    if (isMandatory)
                    {
                        // The mandatory box is cleared only when the item removed was itself
                        // mandatory.
                        if ((bool)this.chbSelectAllMandatory.IsChecked)
                        {
                            this.chbSelectAllMandatory.IsChecked = false;
                        }
                    }

                    if (SelectedItems.Instance.Count == 0)
                    {
                        this.EnableControls(false);
                    }
                }

                this.m_bSessionChanged = true;
            }
            catch (Exception ex)
            {
                CommonUtils.LogStandardExceptionInfo(ex);
            }
            finally
            {
                // Marked handled in every case so the click does not bubble further up.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Called when [log button click].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void OnLogBtnClick(object sender, RoutedEventArgs e)
        {
            // An empty log path means no log exists for export mode, and a message is shown
            // instead of starting a process.
            var logPath = Pelrenor.Items.MainItem.General.GetLogFilePath(Constants.EXPORT_MODE);
            if (logPath != string.Empty)
            {
                // Shell execution opens the log with whatever program is associated with its file
                // type.
                Process.Start(new ProcessStartInfo(logPath) { UseShellExecute = true });
            }
            else
            {
                MessageBox.Show(CommonUtils.GetResString(this.m_exporter.GetGlobalResource, 1307));
            }
        }
       
        /// <summary>
        /// Called when [report button click].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void OnReportBtnClick(object sender, RoutedEventArgs e)
        {
            // Stays 0 when an earlier report file exists but is not locked, and that value then
            // meets the ERR_SUCCESS comparison below.
            int reportStatus = 0;
            // GetTempPath normally ends with a separator, so the name is joined straight on.
            string reportPath = Path.GetTempPath() + "RDEReport";
            Cursor previousCursor = this.Cursor;
            this.Cursor = Cursors.Wait;
            try
            {
                // Check Previous Report
                if (File.Exists(reportPath))
                {
                    // A locked previous report is closed before going on; if it cannot be closed,
                    // the method returns early, and finally still restores the cursor and
                    // controls.
                    var isLocked = CommonUtils.IsFileLocked(reportPath);
                    if (isLocked)
                    {
                        reportStatus = CommonUtils.CloseExcelWorkbook(reportPath);
                    }

                    // previous excel workbook could not be closed, so return.
                    if (reportStatus != Constants.Errors.ERR_SUCCESS)
                    {
                        return;
                    }
                }

                // generate new report
                bool status = true;
                if (SelectedItems.Instance.Count > 0)
                {
                    // Controls are disabled for the whole run and re-enabled in finally.
                    this.EnableAllControls(false);
                    if (status)
                    {
                        XmlDocument itemDataXmlDoc = new XmlDocument();
                        Manager.Initialize();
                        var reportText = CommonUtils.GetResString(this.m_exporter.GetGlobalResource, 162);
                        // The notifier counts from 1 up to the number of selected items, matching
                        // how GetItemsBOData reports progress.
                        OperationNotifier notifier = new OperationNotifier(reportText, "Report", 1, SelectedItems.Instance.Count, 1, OperationProgressOptions.Default);
                        notifier.Start();
                        
                        // Get data from DB
                        this.m_reporter.GetItemsBOData(itemDataXmlDoc, notifier);
                        notifier.Finished();
                        // The XSL is read from the folder holding this assembly, with a trailing
                        // separator added when missing.
                        var assemblyLocation = Assembly.GetExecutingAssembly().Location;
                        var executingDir = Path.GetDirectoryName(assemblyLocation);
                        if (!executingDir.EndsWith("\\"))
                        {
                            executingDir += "\\";
                        }

                        var xslPath = executingDir + "RDESyncReportGenerator.xsl";
                        var reportXmlPath = System.IO.Path.GetTempPath();
                        if (!reportXmlPath.EndsWith("\\"))
                        {
                            reportXmlPath += "\\";
                        }

                        // A GUID in the name gives each run its own report file, so earlier
                        // reports still open elsewhere are not overwritten.
                        reportXmlPath += "RDEExportReport" + CommonUtils.GenerateGuid() + ".xml";

                        // Generate report xml from xsl
                        using (var xmlTransform = new XmlTransform())
                        {
                            // The using block disposes the transformer as soon as the report XML
                            // is written.
                            xmlTransform.TranslateFromXml(itemDataXmlDoc, xslPath, reportXmlPath);
                        }

                        // Generate report
                        if (reportXmlPath != string.Empty)
                        {
                            CommonUtils.OpenReportWithExcel(reportXmlPath);
                        }
                    }
                }
                else
                {
                    // With nothing selected, no report is built and a message explains why.
                    MessageBox.Show(CommonUtils.GetResString(this.m_exporter.GetGlobalResource, 161), this.Title);
                }
            }
            finally
            {
                this.Cursor = previousCursor;
                this.EnableAllControls(true);
            }
        }

        /// <summary>
        /// Called when [create package button click].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void OnCreatePackageBtnClick(object sender, RoutedEventArgs e)
        {
            // The user picks the zip target first; cancelling leaves everything untouched.
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.InitialDirectory = string.Empty;
            saveFileDialog.FileName = "RDESyncPackage";
            saveFileDialog.OverwritePrompt = true;
            saveFileDialog.DefaultExt = ".zip";
            saveFileDialog.Filter = "Reference Data Package (*.zip)|*.zip";
            saveFileDialog.AddExtension = true;
            saveFileDialog.RestoreDirectory = true;
            var showDialog = saveFileDialog.ShowDialog();
            if (showDialog == false)
            {
                return;
            }

            var fileName = saveFileDialog.FileName;
            this.EnableAllControls(false);
            // Manager is initialized before the notifier is created, the same order used by the
            // report.
            Manager.Initialize();
            string processText = "Creating the package";
            int currentFindingItemCount = 1;
            // The notifier shows a message and counts from 1 to the selection size.
            OperationNotifier notifier = new OperationNotifier(processText, this.Title, 1, SelectedItems.Instance.Count, currentFindingItemCount, OperationProgressOptions.Message);

            // Check if the selected item is mandatory
            notifier.Start();
            foreach (KeyValuePair<String, ItemData> selectedItem in SelectedItems.Instance)
            {
                // Mandatory status is recomputed for every selected item before export, so flags
                // set by grid ticks or a loaded session are replaced by MandatoryFunctionLib's
                // answer.
                selectedItem.Value.IsMandatory = MandatoryFunctionLib.IsMandatoryItem(selectedItem.Key, selectedItem.Value.ItemType);

                // Update the progressbar window. Working on the items
                notifier.Progress("Processing items for the package", currentFindingItemCount);
                // The counter advances once per item, reaching selection count plus one after the
                // loop.
                currentFindingItemCount++;
            }

            // The selection is serialized through GetXml and reloaded as a document so PBS details
            // can be inserted.
            var strSelectedItems = Valnovex.Spel.RDESync.SyncBO.SelectedItems.GetXml();
            var xmlSessionDoc = new XmlDocument();
            xmlSessionDoc.LoadXml(strSelectedItems);

            // projID, PlantId, PlantName, isProject
            this.AddPBSInfo(xmlSessionDoc);
            strSelectedItems = xmlSessionDoc.OuterXml;

            // Create the package
            var syncItems = new SyncItems();

            // A status of 0 is treated as success; any other value shows the failure message.
            var status = syncItems.ExportRefItems(strSelectedItems, RDESync.BOCommon.BODataPile, fileName, notifier);
            notifier.Finished();
            if (status == 0)
            {
                MessageBox.Show(CommonUtils.GetResString(this.m_exporter.GetGlobalResource, 1311), this.Title, MessageBoxButton.OK, MessageBoxImage.Information);
                // Only a successful export counts as saving the session, so no close prompt
                // follows.
                this.m_bSessionChanged = false;
            }
            else
            {
                MessageBox.Show(CommonUtils.GetResString(this.m_exporter.GetGlobalResource, 1312), this.Title, MessageBoxButton.OK, MessageBoxImage.Information);
            }

            // Controls come back on whatever the export result was.
            this.EnableAllControls(true);
        }

        #region message - OnCloseBtn_Click
        /// <summary>
        /// Called when [close btn click].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void OnCloseBtnClick(object sender, RoutedEventArgs e)
        {
            // Goes through Window_Closing, which may cancel the close.
            this.Close();
        }
#endregion

#region message - OnHelpBtnClick
        /// <summary>
        /// Called when [help btn click].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void OnHelpBtnClick(object sender, RoutedEventArgs e)
        {
            this.ShowHelp();
        }
#endregion

        /// <summary>
        /// Called when [window closed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OnWindowClosed(object sender, EventArgs e)
        {
            // Closing clears the exporter's reference selection and the shared
            // ListViewExtension.EnableSetter, then disposes the grid control.
            if (this.m_exporter != null)
            {
                this.m_exporter.DeselectAllReferenceItems();
                ListViewExtension.EnableSetter = null;
            }

            this.grdItems.Dispose();
        }

        /// <summary>
        /// Called when [open session button click].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void OnOpenSessionBtnClick(object sender, RoutedEventArgs e)
        {
            // Unsaved changes are offered for saving first. Yes saves, and a cancelled save still
            // leaves the flag set but goes on to open. Cancel stops here.
            if (this.m_bSessionChanged)
            {
                var result = MessageBox.Show(CommonUtils.GetResString(this.m_exporter.GetGlobalResource, 1300), this.Title, MessageBoxButton.YesNoCancel);
                if (result == MessageBoxResult.Yes)
                {
                    this.m_bSessionChanged = !this.SaveSession();
                }
                else if (result == MessageBoxResult.Cancel)
                {
                    return;
                }
            }

            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.InitialDirectory = string.Empty;
            openFileDialog.Multiselect = false;
            openFileDialog.DefaultExt = ".xml"; // Required file extension
            openFileDialog.AddExtension = true;
            openFileDialog.CheckFileExists = true; // User must choose an existing file
            openFileDialog.CheckPathExists = true;
            // Both session XML files and package zips can be opened; the file name decides which
            // loader runs.
            openFileDialog.Filter =
                "Reference Data Selection Session(*.xml)|*.xml|Reference Data Package (*.zip)|*.zip"; // XML Session file or ZIP package file
            var showDialog = openFileDialog.ShowDialog();
            string fileName;
            if (showDialog == false)
            {
                return;
            }

            fileName = openFileDialog.FileName;

            // Names ending in .xml are read as stored sessions, and anything else is unzipped as a
            // package.
            if (openFileDialog.FileName.EndsWith(".xml"))
            {
                // showDialog is reused to hold the loader's result.
                showDialog = this.LoadStoredSession(fileName);
            }
            else
            {
                showDialog = this.LoadSessionFromPackage(fileName);
            }

            if (showDialog == true)
            {
                // On success the visible rows are re-ticked from the loaded selection, the session
                // counts as saved, and its path is shown.
                this.RefreshCurrentGridWithSessionData();
                this.m_bSessionChanged = false;
                this.SessionPath = fileName;
                // The package button is enabled only if the loaded session actually selected
                // items; a session with no items leaves the previous selection in place.
                if (SelectedItems.Instance.Count > 0)
                {
                    this.EnableControls(true);
                }
            }
        }

        /// <summary>
        /// Called when [save session button click].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void OnSaveSessionBtnClick(object sender, RoutedEventArgs e)
        {
            // The flag stays set when saving is cancelled or fails, since SaveSession then returns
            // false.
            this.m_bSessionChanged = !this.SaveSession();
        }

        /// <summary>
        /// Called when [select all shown items click].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void OnSelectAllShownItemsClick(object sender, RoutedEventArgs e)
        {
            Cursor previousCursor = this.Cursor;
            this.Cursor = Cursors.Wait;
            try
            {
                TreeView folderTree = this.spelTree.RefDataFoldersObj;
                XmlElement selectedElement = (XmlElement)folderTree.SelectedItem;
                // No folder selected means no grid to act on.
                if (selectedElement == null)
                {
                    return;
                }

                // All rows get the folder's ItemType, so every item added here is recorded with
                // that type.
                string strItemType = selectedElement.GetAttribute("ItemType");

                if ((bool)((CheckBox)sender).IsChecked)
                {
                    // Marking the folder lets FillGrid re-tick this box when the folder is shown
                    // again.
                    selectedElement.SetAttribute("AllSelected", "True");
                    foreach (object[] row in ((List<object[]>)this.m_exporter.GridContent.Rows))
                    {
                        // Only unticked rows are added, so items already selected are not added
                        // twice.
                        if ((bool)row[1] == false)
                        {
                            row[1] = true;
                            var itemData = new ItemData(strItemType);
                            string strItem_ID = (string)row[0];
                            // Index 2 holding "Yes" marks a mandatory item, as in the grid
                            // checkbox handler.
                            bool isMandatory = (row[2] as string == "Yes");
                            itemData.IsMandatory = isMandatory;
                            try
                            {
                                SelectedItems.Instance.AddItem(strItem_ID, itemData);
                                CommonUtils.AddRelatedItems(strItem_ID, strItemType, false);
                            }
                            catch (Exception)
                            {
                                // A failure on one item moves on to the next row without stopping
                                // the rest.
                                continue;
                            }
                        }

                        // Runs for each row, so an empty grid leaves the package button as it was.
                        this.EnableControls(true);
                    }
                }
                else
                {
                    // Unticking clears the folder mark and removes only the items whose rows are
                    // ticked; related items added with them remain selected.
                    selectedElement.SetAttribute("AllSelected", "False");

                    foreach (object[] row in ((List<object[]>)this.m_exporter.GridContent.Rows))
                    {
                        if ((Boolean)row[1] == true)
                        {
                            row[1] = false;
                            string strItem_ID = (string)row[0];
                            SelectedItems.Instance.RemoveItem(strItem_ID);
                        }
                    }

                    if (SelectedItems.Instance.Count == 0)
                    {
                        this.EnableControls(false);
                    }
                }

                this.m_bSessionChanged = true;
                // The edited rows are handed back to the model to redraw the ticks.
                this.m_itemsGridModel.DataSource = this.m_exporter.GridContent;
            }
            finally
            {
                this.Cursor = previousCursor;
            }
        }
        #endregion
        #region Message - OnTxtBox_PreviewTextInput  
        /// <summary>
        /// Called when [Text box preview text input].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="TextCompositionEventArgs"/> instance containing the event data.</param>
        private void OnTxtPreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Typed text is swallowed, so the plant and session boxes show values but never take
            // keyboard input.
            e.Handled = true;
        }
        #endregion

        #region Message - OnTxtBox_PreviewKeyDown
        /// <summary>
        /// Called when [Text box preview key down].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="KeyEventArgs"/> instance containing the event data.</param>
        private void OnTxtPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Delete, Backspace, Clear and Ctrl+V are blocked too, since they change text without
            // raising PreviewTextInput.
            if (e.Key == Key.Delete || e.Key == Key.Back || e.Key == Key.Clear || ((Keyboard.Modifiers == ModifierKeys.Control) && e.Key == Key.V))
            {
                e.Handled = true;
            }
        }
        #endregion

        /// <summary>
        /// Handles the Closing event of the Window control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="CancelEventArgs"/> instance containing the event data.</param>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // With unsaved changes the user may save, discard or stay. A Yes whose save dialog is
            // cancelled still lets the window close.
            if (this.m_bSessionChanged)
            {
                var result = MessageBox.Show(CommonUtils.GetResString(this.m_exporter.GetGlobalResource, 1300), this.Title, MessageBoxButton.YesNoCancel);
                if (result == MessageBoxResult.Yes)
                {
                    // Save Session
                    this.SaveSession();
                }
                else if (result == MessageBoxResult.Cancel)
                {
                    // Stay on form
                    e.Cancel = true;
                }
            }
            else
            {
                // Without unsaved changes, a plain confirmation is still asked, and No keeps the
                // window open.
                var result = MessageBox.Show(string.Format(CommonUtils.GetResString(this.m_exporter.GetGlobalResource, 1306), this.Title), this.Title, MessageBoxButton.YesNo);
                if (result == MessageBoxResult.No)
                {
                    e.Cancel = true;
                }
            }
        }

#endregion

#region Methods

        /// <summary>
        /// Sets the all selected flag of the currently selected folder.
        /// </summary>
        /// <param name="bValue">if set to <c>true</c> the folder is marked as all selected.</param>
        private void SetAllSelectedForCurrentFolder(bool bValue)
        {
            // Does nothing when no folder is selected; otherwise writes the flag FillGrid reads to
            // set the shown-items box.
            TreeView folderTree = this.spelTree.RefDataFoldersObj;
            if ((XmlElement)folderTree.SelectedItem != null)
            {
                if (bValue)
                {
                    ((XmlElement)folderTree.SelectedItem).SetAttribute("AllSelected", "True");
                }
                else
                {
                    ((XmlElement)folderTree.SelectedItem).SetAttribute("AllSelected", "False");
                }
            }
        }
        
        /// <summary>
        /// Unselects all selected folders.
        /// </summary>
        private void UnselectAllSelectedFolders()
        {
            // The XPath matches Folder elements at any depth, so nested folders are cleared too.
            XmlNodeList nodeList = this.m_xmldocument.SelectNodes("//Folder");
            foreach (XmlElement elem in nodeList)
            {
                elem.SetAttribute("AllSelected", "False");
            }
        }

        /// <summary>
        /// Loads the visible item types.
        /// </summary>
        private void LoadVisibleItemTypes()
        {
            // Returns when the folder document could not be built.
            if(this.m_xmldocument == null)
            {
                return;
            }

            // Get the list of all nodes that have an item type which has content 
            XmlNodeList list = this.m_xmldocument.SelectNodes("//Folder[@HasContent = 'True']");
            // Each content-bearing item type is registered once; later folders with the same type
            // are skipped by the ContainsKey check.
            foreach (XmlElement element in list)
            {
                string itemType = element.GetAttribute("ItemType");
                if (!VisibleItemTypesList.Instance.ContainsKey(itemType))
                { 
                    // The item type serves as both key and value.
                    VisibleItemTypesList.Instance.AddItem(element.GetAttribute("ItemType"), itemType);
                }
            }
        }

        /// <summary>
        /// Localize's the window.
        /// </summary>
        private void LocalizeWindow()
        {
            try
            {
                // Without the resource, no label can be read, so the method throws and the catch
                // logs it, leaving the window with unlocalized captions.
                if (object.ReferenceEquals(this.m_exporter.GetGlobalResource, null))
                {
                    throw new ArgumentException(string.Format("Resource {0} not found", "SPELOptionsManager"));
                }

                this.Title = CommonUtils.GetResString(this.m_exporter.GetGlobalResource, 1283);
                this.chbSelectAllRef.Content = CommonUtils.GetResString(this.m_exporter.GetGlobalResource, 1288);
                this.chbSelectAllMandatory.Content = CommonUtils.GetResString(this.m_exporter.GetGlobalResource, 1289);
                this.chbSelectAllShown.Content = CommonUtils.GetResString(this.m_exporter.GetGlobalResource, 1287);
                this.btnClose.Content = CommonUtils.GetResString(this.m_exporter.GetGlobalResource, 26);
                this.btnHelp.Content = CommonUtils.GetResString(this.m_exporter.GetGlobalResource, 36);
                this.btnOpenSession.Content = CommonUtils.GetResString(this.m_exporter.GetGlobalResource, 1290);
                this.btnSaveSession.Content = CommonUtils.GetResString(this.m_exporter.GetGlobalResource, 1291);
                this.btnCreatePackage.Content = CommonUtils.GetResString(this.m_exporter.GetGlobalResource, 1292);
                this.grpBoxFolderView.Header = CommonUtils.GetResString(this.m_exporter.GetGlobalResource, 1286);
                this.txtItemsHeader.Text = CommonUtils.GetResString(this.m_exporter.GetGlobalResource, 1285);
                this.txtTreeHeader.Text = CommonUtils.GetResString(this.m_exporter.GetGlobalResource, 1284);
                this.lblSession.Content = CommonUtils.GetResString(this.m_exporter.GetGlobalResource, 1301);
                this.lblPlantProject.Content = CommonUtils.GetResString(this.m_exporter.GetGlobalResource, 1302);
                this.grpBoxProjectSessionView.Header = CommonUtils.GetResString(this.m_exporter.GetGlobalResource, 1303);
                this.btnLog.Content = CommonUtils.GetResString(this.m_exporter.GetGlobalResource, 1304);
                this.btnReport.Content = CommonUtils.GetResString(this.m_exporter.GetGlobalResource, 1305);
            }
            catch (Exception e)
            {
                CommonUtils.LogStandardExceptionInfo(e);
            }
        }

        /// <summary>
        /// Gets the base XML document.
        /// </summary>
        /// <returns> The Base xml doc </returns>
        private XmlDocument GetBaseXmlDocument()
        {
            XDocument doc = null;

            // The template and XSL are read from the assembly's folder, and custom folders come
            // from the plant's working-set directory.
            try
            {
                // Get the Executing directory
                var location = Assembly.GetExecutingAssembly().Location;
                var executingDir = Path.GetDirectoryName(location);
                if (!executingDir.EndsWith("\\"))
                {
                    executingDir += "\\";
                }

                // Plant path
                var xmlBasePath = this.GetPlantPath();
                // A trailing separator is stripped so exactly one is inserted when joining, for
                // example "X\" becomes "X" and then "X\CustomFolders\RDECustomFolders.xml".
                if (xmlBasePath.EndsWith("\\"))
                {
                    xmlBasePath = xmlBasePath.Substring(0, xmlBasePath.Length - 1);
                }

                var xslTransformPath = executingDir + "SPELCatalogExplorerXMLtoTreeXML.xsl";
                var baseXmlPath = executingDir + "SPCatalogExplorerTemplate.xml";
                var customFoldersXmlPath = xmlBasePath + "\\CustomFolders\\RDECustomFolders.xml";

                // The transformer merges the template with the custom folders through the XSL and
                // is disposed once the result is taken.
                using (var xmlTransform = new XmlTransform(baseXmlPath, xslTransformPath, customFoldersXmlPath))
                {
                    doc = xmlTransform.Transform();
                }
            }
            catch (Exception e)
            {
                CommonUtils.LogStandardExceptionInfo(e);
            }

            // The XDocument result is converted to an XmlDocument because the tree binding and the
            // folder flags work through XmlElement.
            return doc.ToXmlDocument();
        }

        /// <summary>
        /// Sets the hierarchical data.
        /// </summary>
        private void SetHierarchicalData()
        {
            // The provider starts the tree at the top-level Root/Folder elements.
            XmlDataProvider dataFromProvider = new XmlDataProvider();
            dataFromProvider.Document = this.m_xmldocument;
            dataFromProvider.XPath = "Root/Folder";
            this.spelTree.RefDataFoldersObj.DataContext = dataFromProvider;

            // An empty binding makes the tree's ItemsSource the data context itself, that is, the
            // provider's node list.
            Binding treeviewItemSourceBinding = new Binding();
            this.spelTree.RefDataFoldersObj.SetBinding(TreeView.ItemsSourceProperty, treeviewItemSourceBinding);
            // The tree's shared template is edited in place: children come from nested Folder
            // elements and each node shows its FolderName attribute.
            HierarchicalDataTemplate template = (HierarchicalDataTemplate)this.spelTree.FindResource("treeViewTemplate");

            Binding itemsSourceBinding = new Binding();
            itemsSourceBinding.XPath = "Folder";
            template.ItemsSource = itemsSourceBinding;

            FrameworkElementFactory TextFactory = new FrameworkElementFactory(typeof(TextBlock));
            Binding textBinding = new Binding();
            textBinding.XPath = "@FolderName";
            TextFactory.SetBinding(TextBlock.TextProperty, textBinding);

            template.VisualTree = TextFactory;
        }

        /// <summary>
        /// Gets the plant path.
        /// </summary>
        /// <returns> The plant path. </returns>
        private string GetPlantPath()
        {
            string strPlantPath = System.String.Empty;
            // The COM object is released in finally, whether the lookup succeeds or not.
            PlantSetting plantSetting = new PlantSetting();
            try
            {
                var connectionId = RDESync.ConnectionId;
                // On failure the error is logged and an empty path is returned.
                plantSetting.GetOptionSettingsByEnum(connectionId, ref strPlantPath, OptionSettings.SPEL_OPT_ProjWorkingSet_DIR);
            }
            catch (Exception e)
            {
                CommonUtils.LogStandardExceptionInfo(e);
            }
            finally
            {
                Marshal.FinalReleaseComObject(plantSetting);
            }

            return strPlantPath;
        }

        /// <summary>
        /// Shows the help.
        /// </summary>
        private void ShowHelp()
        {
            HtmlHelp objHtmlHelp = new HtmlHelp();
            // The help file name is fixed; only the topic comes from m_helpTopicId.
            objHtmlHelp.ShowHelpTopic(
                "SPELOptMgrHelp409.chm",
                this.m_helpTopicId);
        }

        /// <summary>
        /// Updates the grid.
        /// </summary>
        /// <param name="isSelectAll">if set to <c>true</c> [is select all].</param>
        private void UpdateGrid(bool isSelectAll)
        {
            // Sets the tick of every visible row to the same value, as used by the reference
            // select-all box.
            foreach (object[] row in ((List<object[]>)this.m_exporter.GridContent.Rows))
            {
                row[1] = isSelectAll;
            }

            this.m_itemsGridModel.DataSource = this.m_exporter.GridContent;
        }

        /// <summary>
        /// Refreshes the current grid with session data.
        /// </summary>
        private void RefreshCurrentGridWithSessionData()
        {
            // Guards against a missing exporter or grid store before syncing.
            if (this.m_exporter == null || this.m_exporter.GridContent == null)
            {
                return;
            }

            foreach (object[] objects in (List<object[]>)this.m_exporter.GridContent.Rows)
            {
                var spId = (string)objects[0];
                // Rows are ticked exactly when their SP_ID is in the shared selection, so grid and
                // selection agree after a bulk change or session load.
                if (SelectedItems.Instance.ContainsKey(spId))
                {
                    objects[1] = true;
                }
                else
                {
                    objects[1] = false;
                }
            }

            this.m_itemsGridModel.DataSource = this.m_exporter.GridContent;
        }

        /// <summary>
        /// Deselects all selected mandatory items.
        /// </summary>
        private void DeselectAllMandatoryItems()
        {
            // The first pass removes mandatory selections shown in the grid and unticks their
            // rows.
            foreach (object[] objects in (List<object[]>)this.m_exporter.GridContent.Rows)
            {
                var spId = (string)objects[0];
                if (SelectedItems.Instance.ContainsKey(spId))
                {
                    if (SelectedItems.Instance[spId].IsMandatory)
                    {
                        SelectedItems.Instance.RemoveItem(spId);
                        objects[1] = false;
                    }
                }
            }

            // The second pass finds mandatory selections from other folders. They are collected
            // first and removed after the loop, so the collection is not changed while it is being
            // enumerated.
            var removedMandatoryItems = new List<string>();
            foreach (KeyValuePair<String, ItemData> selectedItem in SelectedItems.Instance)
            {
                if (selectedItem.Value.IsMandatory)
                {
                    removedMandatoryItems.Add(selectedItem.Key);
                }
            }

            foreach (string item in removedMandatoryItems)
            {
                if (SelectedItems.Instance.ContainsKey(item))
                {
                    SelectedItems.Instance.RemoveItem(item);
                }
            }

            // The model is given the rows again so the unticks appear.
            this.m_itemsGridModel.DataSource = this.m_exporter.GridContent;
        }

        #region Session xml
        /// <summary>
        /// Loads the session data.
        /// </summary>
        /// <param name="xmlSession"> The xml Session. </param>
        private void LoadSessionData(XmlElement xmlSession)
        {
            // Each rejection throws with a resource message, which the callers show and log.
            if (xmlSession == null)
            {
                throw new Exception(CommonUtils.GetResString(this.m_exporter.GetGlobalResource, 1295));
            }

            // The "//" path searches the whole owning document, not just this element, so a
            // package's PBS is found even outside SelectedItems.
            XmlElement previousSessionPbsElement = (XmlElement)xmlSession.SelectSingleNode("//PBS");
            if (previousSessionPbsElement == null)
            {
                throw new Exception(CommonUtils.GetResString(this.m_exporter.GetGlobalResource, 1295));
            }

            string strPreviousProj = previousSessionPbsElement.GetAttribute("ProjectID");

            /* Project id same ? then allow.
             * Trying to open previously created session with current project id
             * Matched with current projectid are allowed */
            if (strPreviousProj != RDESync.PBS.ProjectID)
            {
                throw new Exception(CommonUtils.GetResString(this.m_exporter.GetGlobalResource, 1296));
            }

            // Items are read relative to the given element, which is the session root or the
            // package's SelectedItems node.
            XmlNodeList xmlItems = xmlSession.SelectNodes("Items/Item");
            if (xmlItems == null)
            {
                throw new Exception(CommonUtils.GetResString(this.m_exporter.GetGlobalResource, 1295));
            }

            // No items returns before clearing, so the current selection and layouts are kept.
            if (xmlItems.Count < 1)
            {
                return;
            }

            // The old selection is replaced, not merged. Items are stored with their type only,
            // and mandatory flags are recomputed when a package is exported.
            SelectedItems.Instance.Clear();
            foreach (XmlElement xmlElement in xmlItems)
            {
                string strSprefNo = xmlElement.GetAttribute("SP_ID");
                string itemType = xmlElement.GetAttribute("ItemType");
                SelectedItems.Instance.AddItem(strSprefNo, new ItemData(itemType));
            }

            var layoutsSelected = xmlSession.SelectSingleNode("SelectedLayouts");
            // Layouts are reset whenever items load, and then restored only when the stored layout
            // set names the current project.
            LayoutManager.ResetLayouts();
            if (layoutsSelected != null && ((XmlElement)layoutsSelected).GetAttribute("ProjectID") == RDESync.PBS.ProjectID)
            {
                foreach (XmlElement layout in layoutsSelected)
                {
                    LayoutManager.SetSelectedLayout(layout.GetAttribute("ItemType"), layout.GetAttribute("Name"));
                }
            }
        }

        /// <summary>
        /// Loads the stored session.
        /// </summary>
        /// <param name="strFileName"> The string File Name. </param>
        /// <returns> Boolean </returns>
        private bool LoadStoredSession(string strFileName)
        {
            XmlDocument sessionInfo = new XmlDocument();
            // No resolver means external DTDs and entities referenced by the file are not fetched.
            sessionInfo.XmlResolver = null;
            bool ret = true;
            try
            {
                try
                {
                    sessionInfo.Load(strFileName);
                }
                catch
                {
                    // Any parse failure is replaced by the generic resource message so the user
                    // sees a localized error.
                    throw new Exception(CommonUtils.GetResString(this.m_exporter.GetGlobalResource, 1295));
                }

                this.LoadSessionData(sessionInfo.DocumentElement);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, this.Title);
                CommonUtils.LogStandardExceptionInfo(e);
                // Returns false after showing and logging the error, so the caller does not
                // refresh or mark the session saved.
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Saves the session.
        /// </summary>
        /// <returns> A boolean value. </returns>
        private bool SaveSession()
        {
            // Show the Save xml session dialog.
            SaveFileDialog saveXmlDlg = new SaveFileDialog();
            saveXmlDlg.InitialDirectory = string.Empty;
            saveXmlDlg.OverwritePrompt = true;
            saveXmlDlg.DefaultExt = ".xml";
            saveXmlDlg.Filter = "Reference Data Selection Session (*.xml)|*.xml";
            saveXmlDlg.AddExtension = true;
            saveXmlDlg.RestoreDirectory = true;
            var showDialog = saveXmlDlg.ShowDialog();

            string strFileName;
            if (showDialog == false)
            {
                // False on cancel, which keeps the session marked as changed for the callers.
                return false;
            }

            strFileName = saveXmlDlg.FileName;
            try
            {
                XmlDocument xmlSessionDoc = new XmlDocument();
                // The same serialization as package export, so saved sessions and packages share
                // one layout that LoadSessionData reads.
                var strSelectedItems = Valnovex.Spel.RDESync.SyncBO.SelectedItems.GetXml();
                xmlSessionDoc.LoadXml(strSelectedItems);

                // projID, PlantId, PlantName, isProject
                this.AddPBSInfo(xmlSessionDoc);
                xmlSessionDoc.Save(strFileName);

                return true;
            }
            catch (Exception e)
            {
                CommonUtils.LogStandardExceptionInfo(e);
                // Write failures are logged and reported as false, so the changed flag stays set.
                return false;
            }
        }

        /// <summary>
        /// Adds the PBS information.
        /// </summary>
        /// <param name="xmlSessionDoc">The XML session document.</param>
        private void AddPBSInfo(XmlDocument xmlSessionDoc)
        {
            var name = RDESync.PBS.Name;
            var plantId = RDESync.PBS.PlantID;
            var projectId = RDESync.PBS.ProjectID;
            var isProject = RDESync.PBS.IsProject;

            var pbsElement = xmlSessionDoc.CreateElement("PBS");
            pbsElement.SetAttribute("ProjectID", projectId);
            pbsElement.SetAttribute("PlantID", plantId);
            pbsElement.SetAttribute("Name", name);
            pbsElement.SetAttribute("IsProject", isProject.ToString());
            // The PBS element goes before the Items node; if there is no Items node, InsertBefore
            // with a null reference appends it at the end.
            xmlSessionDoc.DocumentElement.InsertBefore(pbsElement, xmlSessionDoc.DocumentElement.SelectSingleNode("Items"));
        }

        /// <summary>
        /// Loads the session from package.
        /// </summary>
        /// <param name="strFileName"> The string File Name. </param>
        /// <returns> Boolean </returns>
        private bool LoadSessionFromPackage(string strFileName)
        {
            // Extract the RDESyncPackage.xml contained in the package to the temp folder
            // and load the selected items from it.
            string strTempPackagePath = Path.GetTempPath();
            // Only RDESyncPackage.xml is pulled from the zip into the temp folder; a nonzero
            // result means extraction threw.
            int retstatus = UnZipFiles(strFileName, "RDESyncPackage.xml", strTempPackagePath);
            if (retstatus != 0)
            {
                MessageBox.Show(CommonUtils.GetResString(this.m_exporter.GetGlobalResource, 1297), this.Title);
                return false;
            }

            // open the RDESyncPackage.xml
            if (!strTempPackagePath.EndsWith(@"\"))
            {
                strTempPackagePath += @"\";
            }

            // The extracted file is checked before loading, with a separator added to the temp
            // path if missing.
            if (!File.Exists(strTempPackagePath + "RDESyncPackage.xml"))
            {
                MessageBox.Show(CommonUtils.GetResString(this.m_exporter.GetGlobalResource, 1297));
                return false;
            }

            XmlDocument packageInfo = new XmlDocument();
            packageInfo.XmlResolver = null;
            try
            {
                packageInfo.Load(strTempPackagePath + "RDESyncPackage.xml");
                // The package's SelectedItems node is handed to LoadSessionData, which then
                // validates project and items as for a stored session.
                XmlElement selectedNode = (XmlElement)packageInfo.SelectSingleNode("//SelectedItems");
                if (selectedNode == null)
                {
                    throw new Exception(CommonUtils.GetResString(this.m_exporter.GetGlobalResource, 1297));
                }

                this.LoadSessionData(selectedNode);
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, this.Title);
                CommonUtils.LogStandardExceptionInfo(e);
                return false;
            }
        }

        /// <summary>
        /// Unzips the files.
        /// </summary>
        /// <param name="strArchiveFileName"> The name of the string archive file. </param>
        /// <param name="strFileName"> The name of the string file. </param>
        /// <param name="strDestinationFolder"> The string Destination Folder. </param>
        /// <returns>Returns an integer</returns>
        private static int UnZipFiles(string strArchiveFileName, string strFileName, string strDestinationFolder)
        {
            try
            {
                // Any exception from extraction maps to 1, and success to 0.
                Zipper.ExtractFileFromZip(
                    strArchiveFileName,
                    strFileName,
                    strDestinationFolder);
                return 0;
            }
            catch
            {
                return 1;
            }
        }

#endregion

        /// <summary>
        /// Enables the specified is enabled.
        /// </summary>
        /// <param name="isEnabled">if set to <c>true</c> [is enabled].</param>
        private void EnableControls(bool isEnabled)
        {
            // The package button needs both a non-empty selection and at least normal user rights,
            // read from the static UserRights.
            this.btnCreatePackage.IsEnabled = isEnabled && UserRights >= SPUserRightsValue.spUserRights_Normal;
            // The save button follows rights alone, so an empty session can still be saved.
            this.btnSaveSession.IsEnabled = UserRights >= SPUserRightsValue.spUserRights_Normal;
        }

        /// <summary>
        /// Enables all controls.
        /// </summary>
        /// <param name="isEnabled">if set to <c>true</c> [is enabled].</param>
        private void EnableAllControls(bool isEnabled)
        {
            // Used to lock the whole window around report and package runs; the rights checks
            // still apply when re-enabling.
            this.chbSelectAllMandatory.IsEnabled = isEnabled && this.chbSelectAllRef.IsChecked != true;
            this.chbSelectAllRef.IsEnabled = isEnabled;
            this.chbSelectAllShown.IsEnabled = isEnabled && this.chbSelectAllRef.IsChecked != true;
            this.spelTree.IsEnabled = isEnabled;
            this.btnLog.IsEnabled = isEnabled;
            this.btnReport.IsEnabled = isEnabled;
            this.btnOpenSession.IsEnabled = isEnabled;
            this.btnSaveSession.IsEnabled = isEnabled && UserRights >= SPUserRightsValue.spUserRights_Normal;
            this.btnCreatePackage.IsEnabled = isEnabled && SelectedItems.Instance.Count > 0 && UserRights >= SPUserRightsValue.spUserRights_Normal;
        }

        /// <summary>
        /// Creates the name of the columns.
        /// </summary>
        /// <param name="xmlElement">The XML element.</param>
        /// <returns>List of strings</returns>
        private List<string> CreateColumnsName(XmlElement xmlElement)
        {
            var columnNames = new List<string>();
            // Folders without an ItemType get an empty column list.
            if (xmlElement.Attributes["ItemType"] != null)
            {
                var itemType = xmlElement.Attributes["ItemType"].Value;
                // Index 0 and no selection both fall back to the default columns; for example,
                // index 2 asks LayoutManager for the columns of the layout named in the combo.
                if (this.cmbLayout.SelectedIndex > 0)
                {
                    columnNames = LayoutManager.GetLayoutColumns(itemType, this.cmbLayout.SelectedValue.ToString());
                }
                else
                {
                    columnNames = LayoutManager.DefaultColumns;
                }
            }

            return columnNames;
        }
#endregion
    }
}
