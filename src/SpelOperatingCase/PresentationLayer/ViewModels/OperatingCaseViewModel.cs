/*
 * Backs the operating case grid. The constructor opens the operating case and common business
 * objects for one connection and loads every case into a static collection that the grid binds to.
 * When the active project is not the plant, it first collects the IDs of the plant's own cases.
 * Add and Edit open a CaseManageViewModel through the dialog service. Remove raises
 * MessageBoxOperatingCaseViewModelRequest, and the deletion itself runs later in
 * ProcessMessageBoxAnswer, the callback carried by that request. The business objects, connection
 * id, as-built ID set and case list are static, so the most recent constructor call decides what
 * every static member works against.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Valnovex.Spel.WPF.Utilities;
using Valnovex.BELTEVIK;
using System.Windows;
using SpelOperatingCase.PresentationLayer.Models;
using System.Collections.ObjectModel;
using System.ComponentModel;
using SpelOperatingCase.Service;
using SpelUtilities;
using System.Runtime.InteropServices;
using SpelWPFNetUtil;

#region Assembly Interop.SPELCO, InteropISPClientData3Vers2, InteropISPItems3V1.3
using InteropSPELCO;
using InteropSPELCOInf;
using InteropISPClientData3V2;
using Valnovex.Spel.SpelItems;
using System.Diagnostics.CodeAnalysis;
using Valnovex.Spel.Logging;
using System.Resources;
using Valnovex.Spel.BO.Common;
using HtmlHelpNET;
#endregion

namespace SpelOperatingCase.PresentationLayer.ViewModels
{
    /// <summary>
    /// Derives from DependencyObject only so that IsClose can be a dependency property; all other
    /// properties notify through INotifyPropertyChanged.
    /// </summary>
    public class OperatingCaseViewModel : DependencyObject, INotifyPropertyChanged
    {
        #region Fields
        /// <summary>
        /// Used both as the name of the business object to open and as the item type in every
        /// navigation XML, whether for retrieval, the as-built lookup or delete filters.
        /// </summary>
        private const string OPERATING_CASE_TABLE_NAME = "OperatingCase";
        /// <summary>
        /// Attribute of the plant item whose value is passed to ConnectToPlant in
        /// CreateCaseIDsListFromAsBuildScheme.
        /// </summary>
        private const string NAME = "Name";
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises when an exception is risen while carrying out some task in the ViewModel, such as
        /// removing a case.
        /// </summary>
        public event EventHandler<ViewModelExceptionEventArgs> ExceptionOccured;

        /// <summary>
        /// Read as an int by CanAdd, CanEdit and CanRemove, and never assigned in this class. If
        /// nothing else sets it, it keeps the enum's zero value, which fails all three checks and
        /// leaves Add, Edit and Remove disabled.
        /// </summary>
        public static SPUserRightsValue UserRights;

        /// <summary>
        /// For manage the message's confirmation for delete one row
        /// </summary>
        private bool _deleteOneRowMsg;

        /// <summary>
        /// For manage the message's confirmation for delete multiple rows
        /// </summary>
        private bool _deleteMultipleRowsMsg;

        /// <summary>
        /// Occurs when message box show request is requested
        /// </summary>
        public event EventHandler<MessageBoxEventArgs> MessageBoxOperatingCaseViewModelRequest;

        /// <summary>
        /// Caption for every message box this view model requests.
        /// </summary>
        private readonly string _title = Resource.GetResource(ResourcesCompNames.SpelOperatingCaseResources).GetString(1344);

        /// <summary>
        /// Static and replaced by each constructor call, so RetrieveOperatingCases and the delete
        /// callback always use the most recently opened connection.
        /// </summary>
        private static IBOCommon _BOOperatingCase;

        /// <summary>
        /// Gives access to BODataPile, where the constructor compares the active project with the
        /// plant and reads the plant's name.
        /// </summary>
        private static IBOCommon _BOCommon;

        ObservableCollection<OperatingCaseModel> _selectedItems;

        OperatingCaseModel _SelectedItem;

        private readonly IDialogService dialogService;

        /// <summary>
        /// The reference is readonly and static so that the XAML x:Static binding always points at
        /// the same collection; only its contents are cleared and refilled.
        /// </summary>
        private static readonly ObservableCollection<OperatingCaseModel> _operCases = new ObservableCollection<OperatingCaseModel>();

        private readonly DelegateCommand _onAddBtnClickCommand;
        private readonly DelegateCommand _onRemoveBtnClickCommand;
        private readonly DelegateCommand _onCloseBtnClickCommand;
        private readonly DelegateCommand _onEditBtnClickCommand;
        private readonly DelegateCommand _onHelpBtnClickCommand;

        /// <summary>
        /// Set by the constructor and read by the static RetrieveOperatingCases to toggle
        /// UseItemsBuffer on that connection.
        /// </summary>
        private static int _connectionId;

        private readonly bool _hasProjects;

        /// <summary>
        /// True only when the connection has projects and the active project is not the plant
        /// itself; this gates every as-built check.
        /// </summary>
        private readonly bool _isProject;

        /// <summary>
        /// Created only when _isProject is true, and read only under the same condition, so it can
        /// stay null outside a project without being dereferenced.
        /// </summary>
        private static HashSet<string> _asBuildCaseIdHashSet;

        /// <summary>
        /// Defaults to false; Close sets it to true, and nothing in this class reads it back or
        /// resets it.
        /// </summary>
        public static DependencyProperty IsCloseProperty =
            DependencyProperty.Register("IsClose", typeof(bool), typeof(OperatingCaseViewModel), new PropertyMetadata(false));
        #endregion

        #region Ctors
        /// <summary>
        /// Initializes a new instance of the <see cref="OperatingCaseViewModel"/> class.
        /// </summary>
        /// <param name="connectionId">The connection id of the plant whose operating cases are shown.
        /// </param>
        /// <param name="dialogService">
        /// Instance of the <see cref="IDialogService"/>
        /// </param>
        public OperatingCaseViewModel(int connectionId, IDialogService dialogService)
        {
            this.dialogService = dialogService;
            _connectionId = connectionId;
            // The static BO fields are overwritten here, so any earlier instance now works against
            // this connection as well.
            _BOOperatingCase = Valnovex.Spel.BO.Factory.BOFactory.OpenBO(OPERATING_CASE_TABLE_NAME, _connectionId);
            _BOCommon = Valnovex.Spel.BO.Factory.BOFactory.OpenBO("ICommon", _connectionId);

            _hasProjects = Valnovex.Spel.ApplicationManager.Factory.GetConnection(_connectionId).HasProjects;

            // For example, with projects enabled and active project ID "P1" against plant ID "PL",
            // the dialog is in project mode; if both IDs are equal, it works directly on the plant
            // and no as-built lookup happens.
            if (_hasProjects && _BOCommon.BODataPile.ActiveProject.ID != _BOCommon.BODataPile.ThePlant.ID)
            {
                _isProject = true;
                // May throw, for instance on an existing connection, and the exception leaves the
                // constructor uncaught.
                if (_isProject) CreateCaseIDsListFromAsBuildScheme(Valnovex.Spel.BO.Factory.BOFactory);
            }

            // RetrieveOperatingCases only appends, and the collection is static, so without this
            // clear a second dialog would show every case twice.
            OperationCasesDetails.Clear();

            RetrieveOperatingCases();

            // The commands are built after the cases are loaded. Each one pairs an action with the
            // predicate that enables its bound button.
            _onRemoveBtnClickCommand = new DelegateCommand(Remove, CanRemove);
            _onAddBtnClickCommand = new DelegateCommand(Add, CanAdd);
            _onCloseBtnClickCommand = new DelegateCommand(Close, CanClose);
            _onEditBtnClickCommand = new DelegateCommand(Edit, CanEdit);
            _onHelpBtnClickCommand = new DelegateCommand(Help, CanHelp);
        }
        #endregion

        #region Properties

        /// <summary>
        /// List of <see cref="OperatingCaseModel"/> instances selected by the user in UI.
        /// Since this list is upated with the user selection, this list churn changes infrequently.
        /// </summary>
        public ObservableCollection<OperatingCaseModel> SelectedItems
        {
            get
            {
                // Created lazily on first read and never replaced, so bindings and the removal
                // code share one instance.
                if(_selectedItems==null)
                {
                    _selectedItems = new ObservableCollection<OperatingCaseModel>();
                }
                return _selectedItems;
            }
        }

        /// <summary>
        /// Instance of the <see cref="OperatingCaseModel"/> which the user has selected.
        /// This property is not in sync with the SelectedItems collections, 
        /// use this property for most common scenario of 1 selected item.
        /// </summary>
        public OperatingCaseModel SelectedItem
        {
            get
            {
                return _SelectedItem;
            }
            set
            {
                // Raises PropertyChanged only on an actual change, which keeps the TwoWay grid
                // binding from looping.
                if (_SelectedItem!=value)
                {
                    _SelectedItem = value;
                    this.OnPropertyChanged("SelectedItem");
                }
            }
        }

        /// <summary>
        /// Instance of the operating case BO [ Singleton via BO Factory ]
        /// </summary>
        public static IBOCommon BOOperatingCase
        {
            get
            {
                return _BOOperatingCase;
            }
        }

        /// <summary>
        /// Provides the collection of the <see cref="OperatingCaseModel"/>
        /// </summary>
        public static ObservableCollection<OperatingCaseModel> OperationCasesDetails
        {
            get
            {
                return _operCases;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Appends one OperatingCaseModel per retrieved item without clearing first, so callers
        /// must clear _operCases beforehand. It requires a constructor to have set _connectionId
        /// and _BOOperatingCase.
        /// </summary>
        public static void RetrieveOperatingCases()
        {
            NavigationXML navigationXML = new NavigationXML();
            navigationXML.ItemType(OPERATING_CASE_TABLE_NAME);
            try
            {
                // Item buffering is switched off only for the duration of this retrieval.
                Valnovex.Spel.ApplicationManager.Factory.GetConnection(_connectionId).UseItemsBuffer = false;
                ISPELItemsCollection operatingCases = _BOOperatingCase.RetrieveItems(navigationXML.Xml);
                foreach (ISPELItem item in operatingCases)
                {
                    Valnovex.Spel.SpelItems.SPELItem operatingCase = (Valnovex.Spel.SpelItems.SPELItem)item;
                    OperatingCaseModel operatingCaseModel = new OperatingCaseModel(operatingCase);
                    _operCases.Add(operatingCaseModel);
                }
            }
            finally
            {
                // Runs even when RetrieveItems or an OperatingCaseModel constructor throws, so the
                // connection always gets buffering back.
                Valnovex.Spel.ApplicationManager.Factory.GetConnection(_connectionId).UseItemsBuffer = true;
            }
        }

        #endregion

        #region Implementation of INotifyPropertyChanged

        /// <summary>
        /// CallerMemberName fills in the calling property's name when no argument is given.
        /// </summary>
        public void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
        #region Handlers

        /// <summary>
        /// Used to close the grid window
        /// </summary>
        public bool IsClose
        {
            get { return (bool)GetValue(IsCloseProperty); }
            set { SetValue(IsCloseProperty, value); }
        }

        /// <summary>
        /// Getter for _onRemoveBtnClickCommand, which is a <see cref="DelegateCommand"/>
        /// It is used as the <see cref="ICommand"/> for the View's bindings
        /// </summary>
        public DelegateCommand OnRemoveBtnClickCommand
        {
            get
            {
                return _onRemoveBtnClickCommand;
            }
        }

        /// <summary>
        /// Getter for _onAddBtnClickCommand, which is a <see cref="DelegateCommand"/>
        /// It is used as the <see cref="ICommand"/> for the View's bindings
        /// </summary>
        public DelegateCommand OnAddBtnClickCommand
        {
            get
            {
                return _onAddBtnClickCommand;
            }
        }

        /// <summary>
        /// Getter for _onCloseBtnClickCommand, which is a <see cref="DelegateCommand"/>
        /// It is used as the <see cref="ICommand"/> for the View's bindings
        /// </summary>
        public DelegateCommand OnCloseBtnClickCommand
        {
            get
            {
                return _onCloseBtnClickCommand;
            }
        }

        /// <summary>
        /// Getter for _onEditBtnClickCommand, which is a <see cref="DelegateCommand"/>
        /// It is used as the <see cref="ICommand"/> for the View's bindings
        /// </summary>
        public DelegateCommand OnEditBtnClickCommand
        {
            get
            {
                return _onEditBtnClickCommand;
            }
        }

        /// <summary>
        /// Getter for _onHelpBtnClickCommand, which is a <see cref="DelegateCommand"/>
        /// It is used as the <see cref="ICommand"/> for the View's bindings
        /// </summary>
        public DelegateCommand OnHelpBtnClickCommand
        {
            get
            {
                return _onHelpBtnClickCommand;
            }
        }


        #endregion RemoveItem Button Handler
        /// <summary>
        /// Checks if user has selected atleast one row in the datagrid and the user is not the
        /// p&amp;id reader.
        /// </summary>
        public bool CanRemove(object obj)
        {
            // Demands that the rights value be exactly 3, which is stricter than the >= 2 used by
            // Add and Edit.
            return (SelectedItems.Count > 0 && (int)UserRights == 3);
        }
        /// <summary>
        /// Removes one or more <see cref="OperatingCaseModel"/> instances and updates the grid UI 
        /// with the latest data.
        /// </summary>
        public void Remove(object obj)
        {
            try
            {
                // The list is cleared again here, as a failed delete skips the clear in
                // DeleteCasesFromOperatingTable; this reload is what refills the grid afterwards.
                DeleteCasesFromOperatingTable();
                _operCases.Clear();
                RetrieveOperatingCases(); //Refreshing the DataGrid
            }
            catch (Exception ex)
            {
                OnExceptionOccured(new ViewModelExceptionEventArgs(ex));
            }
        }

        #region AddItem Button Handler
        /// <summary>
        /// Returns true if the user right is Edit or better.
        /// </summary>
        public bool CanAdd(object obj)
        {
            return ((int)UserRights >= 2);
        }
        /// <summary>
        /// Adds a new instance of <see cref="OperatingCaseModel"/>
        /// </summary>
        public void Add(object obj)
        {
            try
            {
                // Passing null gives CaseManageViewModel no existing case; Edit passes the
                // selected one instead.
                CaseManageViewModel vm = new CaseManageViewModel(null)
                {
                    WindowTitle = Resource.GetResource(ResourcesCompNames.SpelOperatingCaseResources).GetString(1353)
                };
                dialogService.ShowDialog(this, vm);
            }
            catch (Exception ex)
            {
                OnExceptionOccured(new ViewModelExceptionEventArgs(ex));
            }
        }
        #endregion AddItem Button Handler

        #region EditItem Button Handler
        /// <summary>
        /// Returns true if the user has selected only one row in the datagrid and the user is not the
        /// p&amp;id reader
        /// </summary>
        public bool CanEdit(object obj)
        {
            // Enabled by SelectedItems.Count, while Edit itself uses the separate SelectedItem
            // property bound to the grid.
            return (SelectedItems.Count == 1 && (int)UserRights >= 2);
        }
        /// <summary>
        /// Launches the dialog to edit the selected instance of the <see cref="OperatingCaseModel"/>
        /// after proper validation the changes are saved.
        /// </summary>
        public void Edit(object obj)
        {
            try
            {
                // Uses _SelectedItem, the grid's single bound selection, rather than
                // SelectedItems[0].
                CaseManageViewModel vm = new CaseManageViewModel(_SelectedItem)
                {
                    WindowTitle = Resource.GetResource(ResourcesCompNames.SpelOperatingCaseResources).GetString(1354)
                };
                dialogService.ShowDialog(this, vm);
            }
            catch (Exception ex)
            {
                OnExceptionOccured(new ViewModelExceptionEventArgs(ex));
            }
        }
        #endregion EditItem Button Handler

        #region Help
        /// <summary>
        /// The help is always available
        /// </summary>
        public bool CanHelp(object obj)
        {
            return (true);
        }

        /// <summary>
        /// Opens the help window
        /// </summary>
        public void Help(object obj)
        {
            ShowHelp();
        }

        #endregion Help

        #region CloseForm Button Handler

        /// <summary>
        /// The window can always be closed
        /// </summary>
        public bool CanClose(object obj)
        {
            return (true);
        }

        /// <summary>
        /// Requests the window to close
        /// </summary>
        public void Close(object obj)
        {
            IsClose = true;
        }
        #endregion CloseForm Button Handler
        #region Private Methods

        private void ShowHelp()
        {
            var htmlHelpWindow = new HtmlHelpNET.HtmlHelp();

            // Opens the compiled HTML help file at a fixed topic number; Help and the F1 key in
            // the view both end here.
            htmlHelpWindow.ShowHelpTopic("SPELOptMgrHelp409.chm", 483271);

        }

        /// <summary>
        /// creates a hashset containing case id's from the As built scheme
        /// </summary>
        /// <param name="boFactory"></param>
        private void CreateCaseIDsListFromAsBuildScheme(IBOFactory boFactory)
        {
            // The plant name read from the current connection is used to open a second, separate
            // connection to that plant.
            string currentPlant = _BOCommon.BODataPile.ThePlant.Attributes[NAME].Value.ToString();
            ConnectionPoolClass myPool = new ConnectionPoolClass();
            int connectID = 0;
            string extraInfo = null;
            int extraFlags = 0;
            bool extraOption = false;

            // The connection id comes back through the ref argument and is used below to open the
            // BO and to close the connection.
            ConnectStatus success = (ConnectStatus)myPool.ConnectToPlant(ref currentPlant, ref connectID, ref extraInfo, ref extraFlags, ref extraOption, null);
            try
            {
                // An already existing connection is treated as a failure; the plain Exception
                // propagates up through the constructor.
                if (success == ConnectStatus.CON_EXISTING_CONN)
                {
                    throw new Exception();
                }

                // Opening a BO using the ConnectID for the Plant being exported
                IBOCommon myOperatingCaseBO = boFactory.OpenBO(OPERATING_CASE_TABLE_NAME, connectID);

                NavigationXML xml = new NavigationXML();
                xml.ItemType(OPERATING_CASE_TABLE_NAME);
                ISPELItemsCollection operatingCaseValues = myOperatingCaseBO.RetrieveItems(xml.Xml);

                // A fresh set on each call, so IDs from an earlier connection don't linger; duplicate
                // IDs collapse to a single entry.
                _asBuildCaseIdHashSet = new HashSet<string>();

                foreach (ISPELItem item in operatingCaseValues)
                {
                    SPELItem operatingCaseItem = (SPELItem)item;
                    _asBuildCaseIdHashSet.Add(operatingCaseItem.ID);
                }
            }
            finally
            {
                // The temporary connection is closed and the COM pool released when this method
                // exits, whether or not the IDs were copied into the set.
                if (success != ConnectStatus.CON_EXISTING_CONN)
                {
                    int connectionToKill = connectID;
                    myPool.KillConnection(ref connectionToKill);
                }
                Marshal.ReleaseComObject(myPool);
            }
        }

        private void DeleteCasesFromOperatingTable()
        {
            try 
            {
                bool operCaseExistsInAsBuildScheme = false;
                // A count of zero also takes the multi-row branch, but the Remove command and the
                // Delete key both check CanRemove, which requires at least one selected item.
                if (SelectedItems.Count == 1)
                {
                    OperatingCaseModel operCaseModel = SelectedItems[0];

                    // Outside a project the flag stays false, so only active or governing cases
                    // block deletion.
                    if (_isProject)
                        operCaseExistsInAsBuildScheme = _asBuildCaseIdHashSet.Contains(operCaseModel.SP_ID);

                    // A case can be deleted only if it is neither active, governing nor found in
                    // the as-built IDs. If so, the user gets a Yes/No prompt, and the actual
                    // delete happens in ProcessMessageBoxAnswer.
                    if (!operCaseModel.SP_IsActive
                        && !operCaseModel.SP_IsGoverningCase
                        && !operCaseExistsInAsBuildScheme)
                    {
                        string messageText = Resource.GetResource(ResourcesCompNames.SpelOperatingCaseResources).GetString(1357);
                        // Tells ProcessMessageBoxAnswer that a Yes answer refers to the single-row
                        // prompt.
                        _deleteOneRowMsg = true;
                        _deleteMultipleRowsMsg = false;
                        MessageBox_Show(ProcessMessageBoxAnswer, messageText, _title, MessageBoxButton.YesNo, MessageBoxImage.Warning);
                    }
                    else
                    {
                        string messageText = string.Empty;

                        // Active or governing is checked first, so a case that is both active and
                        // as-built gets the active/governing message.
                        if (operCaseModel.SP_IsActive || operCaseModel.SP_IsGoverningCase)
                        {
                            messageText = Resource.GetResource(ResourcesCompNames.SpelOperatingCaseResources).GetString(1356);
                        }
                        else if (operCaseExistsInAsBuildScheme)
                        {
                            messageText = Resource.GetResource(ResourcesCompNames.SpelOperatingCaseResources).GetString(1378);
                        }
                        MessageBox_Show(ProcessMessageBoxAnswer, messageText, _title, MessageBoxButton.OK, MessageBoxImage.Information);
                    }
                }
                else
                    //Removing more than one row
                {
                    // With several rows, the user is asked before any checks are made;
                    // ProcessMessageBoxAnswer checks each case only after a Yes.
                    string messageText = Resource.GetResource(ResourcesCompNames.SpelOperatingCaseResources).GetString(1358);
                    _deleteMultipleRowsMsg = true;
                    _deleteOneRowMsg = false;
                    MessageBox_Show(ProcessMessageBoxAnswer, messageText, _title, MessageBoxButton.YesNo, MessageBoxImage.Warning);
                }
                // Empties the grid after the message request returns; Remove then reloads it from
                // the database.
                _operCases.Clear();
            }
            catch(Exception ex)
            {
                OnExceptionOccured(new ViewModelExceptionEventArgs(ex));
            }
        }

        /// <summary>
        /// Invoked when an unhandled exception has occured
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnExceptionOccured(ViewModelExceptionEventArgs e)
        {
            // Copying the delegate to a local means an unsubscribe on another thread can't null it
            // between the check and the call.
            EventHandler<ViewModelExceptionEventArgs> handler = ExceptionOccured;

            if (!ReferenceEquals(handler, null))
                handler(this, e);
        }

        /// <summary> 
        /// Shows a message box to user
        /// </summary>
        /// <param name="messageBoxText">Specifies the text to display.</param>
        /// <param name="caption">Specifies the title bar caption to display.
        ///The caption defaults to an empty string ("")</param>
        protected void MessageBox_Show(Action<MessageBoxResult> resultAction,
            string messageBoxText, string caption = "",
            MessageBoxButton button = MessageBoxButton.OK, MessageBoxImage icon = MessageBoxImage.None,
            MessageBoxResult defaultResult = MessageBoxResult.None, MessageBoxOptions options = MessageBoxOptions.None)
        {
            // Without a subscriber nothing is shown and resultAction never runs, so no case gets
            // deleted. The view subscribes in its Loaded handler.
            if (MessageBoxOperatingCaseViewModelRequest != null)
            {
                MessageBoxOperatingCaseViewModelRequest(this, new MessageBoxEventArgs(resultAction, messageBoxText, caption, button, icon, 
                    defaultResult, options));
            }
        }
        /// <summary>
        /// Handles the answers from the message boxes
        /// </summary>
        /// <param name="result"></param>
        private void ProcessMessageBoxAnswer(MessageBoxResult result)
        {
            // OK comes only from the informational boxes, which need no follow-up.
            if (result == MessageBoxResult.OK)
            {
                return;
            }
            // The flag is cleared before deleting, so a later answer can't be mistaken for this
            // prompt.
            if (result == MessageBoxResult.Yes && _deleteOneRowMsg)
            {
                _deleteOneRowMsg = false;
                NavigationXML navigationXML = new NavigationXML();
                navigationXML.ItemType(OPERATING_CASE_TABLE_NAME);
                // Reads the selection at answer time, relying on it being unchanged since the
                // prompt.
                OperatingCaseModel opCaseModel =  SelectedItems[0];
                navigationXML.AddFilterItem("SP_ID", "=", opCaseModel.SP_ID);

                BOOperatingCase.DeleteItems(navigationXML.Xml);
            }
            else
                if (result == MessageBoxResult.Yes && _deleteMultipleRowsMsg)
                {
                    _deleteMultipleRowsMsg = false;
                    bool operCaseExistsInAsBuildScheme = false;
                    bool isActiveOrIsGoverningCase = false;
                    bool existsAsBuildScheme = false;
                    // Starts at 1 and becomes 0 once at least one case qualifies for deletion and
                    // has a filter added.
                    int j = 1;
                    NavigationXML navigationXML = new NavigationXML();
                    navigationXML.ItemType(OPERATING_CASE_TABLE_NAME);

                    foreach (OperatingCaseModel element in SelectedItems)
                    {

                        // Recomputed for each case in project mode; otherwise it stays false for
                        // the whole loop.
                        if (_isProject)
                            operCaseExistsInAsBuildScheme = _asBuildCaseIdHashSet.Contains(element.SP_ID);

                        // Each qualifying case adds its own SP_ID filter item to the shared
                        // navigation XML.
                        if (!element.SP_IsActive && !element.SP_IsGoverningCase
                            && !operCaseExistsInAsBuildScheme)
                        {
                            navigationXML.AddFilterItem("SP_ID", "=", element.SP_ID);
                            j = 0;
                        }
                        else
                    if (element.SP_IsActive || element.SP_IsGoverningCase)
                        {
                            // Set for any active or governing case; the else chain means such a
                            // case is never also counted as as-built.
                            isActiveOrIsGoverningCase = true;

                        }
                        else
                            if (operCaseExistsInAsBuildScheme)
                            {
                                // Reached only for a case that is not active or governing but has
                                // its ID in the as-built set.
                                existsAsBuildScheme = true;
                            }
                    }
                    // All or nothing: a single blocked case cancels the whole delete. For example,
                    // with cases A (deletable), B (active) and C (as-built) selected, j is 0 but
                    // both flags are true, so nothing is deleted and the combined message appears.
                    if (j == 0
                        && !isActiveOrIsGoverningCase
                        && !existsAsBuildScheme)
                    {
                        _BOOperatingCase.DeleteItems(navigationXML.Xml);
                    }
                    else
                    {
                        // Both kinds of blocked case are present, so both messages are joined on
                        // two lines in one box.
                        if (existsAsBuildScheme && isActiveOrIsGoverningCase)
                        {
                            string activeOrGoverningCase = Resource.GetResource(ResourcesCompNames.SpelOperatingCaseResources).GetString(1374);
                            string asBuildScheme = Resource.GetResource(ResourcesCompNames.SpelOperatingCaseResources).GetString(1380);
                            MessageBox_Show(ProcessMessageBoxAnswer,
                                string.Format("{0}\n{1}", activeOrGoverningCase, asBuildScheme), _title, MessageBoxButton.OK,
                                MessageBoxImage.Information);

                        }
                        else
                        {
                            // Only active or governing cases blocked the delete.
                            if (isActiveOrIsGoverningCase)
                            {
                                string activeOrGoverningCase = Resource.GetResource(ResourcesCompNames.SpelOperatingCaseResources).GetString(1374);
                                MessageBox_Show(ProcessMessageBoxAnswer,
                                    activeOrGoverningCase, _title, MessageBoxButton.OK,
                                    MessageBoxImage.Information);
                            }
                            else
                
                            if (existsAsBuildScheme)
                            {
                                // Only as-built cases blocked the delete; this resource differs
                                // from the one used for a single row.
                                string asBuildScheme = Resource.GetResource(ResourcesCompNames.SpelOperatingCaseResources).GetString(1379);
                                MessageBox_Show(ProcessMessageBoxAnswer,
                                    asBuildScheme, _title, MessageBoxButton.OK,
                                    MessageBoxImage.Information);
                            }
                        }
                    }
                }
        }

        #endregion
    }
}
