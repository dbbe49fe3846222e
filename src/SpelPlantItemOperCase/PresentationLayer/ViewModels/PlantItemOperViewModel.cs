/*
 * Backs an editing window for the operating cases of one electrical equipment item. The
 * constructor stores the connection id and the item, and InitViewModel does the loading: it opens
 * the business object, sorts the item's type into an equipment category to find its rated-power
 * attribute, fills the operating-mode list and builds one PlantItemOperModel row per stored case.
 * Much of the state is held in static fields here and on PlantItemOperModel: the item, the
 * business object, the title, the Apply flag and the paste flags. A second instance therefore
 * overwrites the first one's values. Apply saves the changed rows in one transaction and commits
 * only when the rule log check returns zero. Close first runs CommitClose, which may offer to save
 * or may cancel the close through DisableWindowClosing.
 */
namespace SpelPlantItemOperCase.PresentationLayer.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Collections.ObjectModel;
    using static Valnovex.Spel.BO.Factory;
    using Valnovex.BELTEVIK;
    using Valnovex.Spel.WPF.Utilities;
    using Valnovex.Spel.SpelItems;
    using SpelPlantItemOperCase.PresentationLayer.Models;
    using System.ComponentModel;
    using System.Collections.Generic;
    using SpelUtilities;
    using SpelWPFNetUtil;
    using SpelPlantItemOperCase.Common;
    using SpelPlantItemOperCase.PresentationLayer.Views;
    using System.Runtime.CompilerServices;
    using InteropSPELCOInf;
    using InteropSPELCO;

    /// <summary>
    /// Implements the logic of displaying and saving the operating cases
    /// of the selected electrical equipment item
    /// </summary>
    public class PlantItemOperViewModel : DependencyObject, INotifyPropertyChanged, IDisposable
    {
        #region Constants
        /// <summary>
        /// Item type of the rows that are edited and saved. The business object is opened on it,
        /// and its rows are filtered by SP_EquipID.
        /// </summary>
        private const string PLANT_OPERATING_CASE_TABLE_NAME = "EquipmentOperatingCase";
        /// <summary>
        /// Item type that is only read, to look up each row's case name and active flag.
        /// </summary>
        private const string OPERATING_CASE_TABLE_NAME = "OperatingCase";
        #endregion

        #region Declarations
        /// <summary>
        /// Static, so every instance shares it. ProcessMessageBoxAnswer sets it when the user
        /// cancels the unsaved-changes prompt, Close reads it to skip closing, and Close always
        /// resets it to false at the end.
        /// </summary>
        public static bool DisableWindowClosing = false;
        /// <summary>
        /// Raised through OnExceptionOccured when Apply or ShowHelp catches an exception. With no
        /// subscriber, the exception is dropped.
        /// </summary>
        public event EventHandler<ViewModelExceptionEventArgs> ExceptionOccured;        
        /// <summary>
        /// Raised by MessageBox_Show and forwarded from each row's MessageBoxModelRequest. The
        /// handler shows the dialog and passes the answer to the callback carried in the event
        /// args.
        /// </summary>
        public event EventHandler<MessageBoxEventArgs> MessageBoxViewModelRequest;
        /// <summary>
        /// Static count of validation errors. InitParameters resets it to zero. Any nonzero value
        /// disables Apply and switches CommitClose to its OK/Cancel prompt.
        /// </summary>
        public static int NoOfErrorsOnScreen;
        /// <summary>
        /// Stays true unless InitViewModel catches an exception while loading.
        /// </summary>
        public bool BoolOpenWindow = true;

        /// <summary>
        /// Gets or sets the title for the window
        /// </summary>
        public static string Title = string.Empty;
        /// <summary>
        /// One row per EquipmentOperatingCase item of the selected equipment.
        /// RetrievePlantItemOperatingCases clears and refills it, and Apply walks it.
        /// </summary>
        private ObservableCollection<PlantItemOperModel> _plantOperCases = new ObservableCollection<PlantItemOperModel>();
        /// <summary>
        /// Maps each enumerated index of the C106 list to its description.
        /// CreateSelectedListCollection fills it once while loading.
        /// </summary>
        private Dictionary<int, string> _operatingModeSelectedList = new Dictionary<int, string>();
        private ObservableCollection<PlantItemOperModel> _selectedItems;
        private PlantItemOperModel _selectedItem;
        private PlantItemOperModel _copiedItem;
        private DelegateCommand _onCloseBtnClickCommand;
        private DelegateCommand _onHelpBtnClickCommand;
        private DelegateCommand _onApplyBtnClickCommand;
        /// <summary>
        /// Static flag that the property setter mirrors onto PlantItemOperModel.
        /// </summary>
        private static bool _isPastingOperationOccuredVM = false;
        /// <summary>
        /// The four dictionaries map item type names to the attribute holding that type's rated
        /// power. SetElectricalEquipmentProperty uses key membership to pick the category and the
        /// value as the column name.
        /// </summary>
        private Dictionary<string, string> _staticLoadsDictionary;
        private Dictionary<string, string> _convertingEquipmentDictionary;
        private Dictionary<string, string> _instrumentCabinetBusesDictionary;
        private Dictionary<string, string> _junctionBoxsLocalPanelsDictionary;
        /// <summary>
        /// Pool indexed by _connectionId, giving the connection that Apply uses for BeginTrans,
        /// Commit and RollBack.
        /// </summary>
        private IConnectionPool _connect = new ConnectionPoolClass();
        private ISPELItemsCollection _items;
        /// <summary>
        /// All OperatingCase items. Rows are matched against them by ID to get their case item.
        /// </summary>
        private ISPELItemsCollection _caseItems;
        private string _windowTitle;
        private int _connectionId;
        private string _electricalEquipment = string.Empty;
        private string _itemTag = string.Empty;
        private string _itemTypeID = string.Empty;
        /// <summary>
        /// Attribute name of the rated power. It is empty for junction boxes and local panels, and
        /// for any type that matches no category.
        /// </summary>
        private string _electricalEquipmentrRatedPowerColName = string.Empty;
        private string _electricalEquipmentrRatedPower = string.Empty;
        private string _ratedActiveLoad = string.Empty;
        private string _ratedReactiveLoad = string.Empty;
        private bool _enablePasteOperation;
        private const string MOTOR_RATED_POWER_COL_NAME = "MotorRatedPower";
        private const string ITEM_TAG = "ItemTag";
        /// <summary>
        /// Instance half of the change flag. CanApply and CheckIfDataChanged treat data as changed
        /// when either this or PlantItemOperModel.IsEnableApplyFromModel is true.
        /// </summary>
        private bool _enableCanApplyVM = false;
        #endregion

        #region Dependency Properties
        /// <summary>
        /// Register DependencyProperty for IsClose.
        /// </summary>
        public static DependencyProperty IsCloseProperty = DependencyProperty.Register(
                                "IsClose",
                                typeof(Boolean),
                                typeof(PlantItemOperViewModel),
                                new PropertyMetadata(false));
        #endregion

        #region Constructor
        // <summary>
        /// Initializes a new instance of the PlantItemOperViewModel class
        /// </summary>
        public PlantItemOperViewModel(int connectionId, ISPItem ispItem)
        {
            _connectionId = connectionId;
            // Must be stored before InitViewModel, which reads the item's id, tag, type name and
            // load attributes from PlantItemOperModel.ItemType.
            PlantItemOperModel.ItemType = ispItem;
            InitViewModel();
            // Copied after InitViewModel because InitParameters sets Title from resources during
            // loading.
            PlantItemOperModel.Title = Title;
            // The commands are created after loading, so they exist even when InitViewModel failed
            // and cleared BoolOpenWindow.
            _onCloseBtnClickCommand = new DelegateCommand(Close, CanClose);
            _onHelpBtnClickCommand = new DelegateCommand(Help, CanHelp);
            _onApplyBtnClickCommand = new DelegateCommand(Apply, CanApply);
        }
        #endregion
                
        #region Public Properties
        /// <summary>
        /// Gets or sets the Is Pasting Operation occured
        /// </summary>                
        public static bool IsPastingOperationOccuredVM
        {
            get
            {
                return _isPastingOperationOccuredVM;
            }

            set
            {
                _isPastingOperationOccuredVM = value;
                // Setting true forwards the flag to the model. Setting false also sets
                // IsPasteErrorMsgRequired to true on the model.
                if (_isPastingOperationOccuredVM)
                {
                    PlantItemOperModel.IsPastingOperationOccuredModel = true;
                }
                else
                {
                    PlantItemOperModel.IsPastingOperationOccuredModel = false;
                    PlantItemOperModel.IsPasteErrorMsgRequired = true;
                }
            }
        }

        /// <summary>
        /// Gets the Operating mode selected list.
        /// </summary>
        public Dictionary<int, string> OperatingModeSelectedList
        {
            get
            {
                return _operatingModeSelectedList;
            }
        }

        /// <summary>
        /// Gets the number of Equipment operational cases
        /// </summary>
        public ObservableCollection<PlantItemOperModel> PlantOperationCasesCollection
        {
            get
            {
                return _plantOperCases;
            }
        }
               
        /// <summary>
        /// Gets or sets a value indicating which window title(tag for the selected item) to be displayed on 
        /// PlantItemOperProperty window.
        /// </summary>
        public string WindowTitle
        {
            get
            {
                // The getter always rebuilds the text from Title and the tag; for example, Title
                // "X" and tag "P-101" give "X [P-101]". A value stored by the setter is replaced
                // on the next read.
                _windowTitle = string.Format("{0} {1}{2}{3}", (Title), "[", _itemTag, "]");
                return _windowTitle;
            }

            set
            {
                if (_windowTitle != value)
                {
                    _windowTitle = value;
                    OnPropertyChanged("WindowTitle");
                }
            }
        }
                
        /// <summary>
        /// Gets or sets the allow the paste operation of selected items
        /// </summary>        
        public bool EnablePasteOperation
        {
            get
            {
                return _enablePasteOperation;
            }

            set
            {
                if (_enablePasteOperation != value)
                {
                    _enablePasteOperation = value;
                    OnPropertyChanged("EnablePasteOperation");
                }
            }
        }
        /// <summary>
        /// Gets or sets the  value indicating which categoyr of electrical equipment which is to be displayed
        /// on the PlantItemOEquipmentOper property window.
        /// </summary>
        public string ElectricalEquipment
        {
            get
            {
                return _electricalEquipment;
            }

            set
            {
                if (_electricalEquipment != value)
                {
                    _electricalEquipment = value;
                    OnPropertyChanged("ElectricalEquipment");
                }
            }
        }

        /// <summary>
        /// Gets the collection of selected input data models
        /// </summary>
        public ObservableCollection<PlantItemOperModel> SelectedItems
        {
            get
            {
                // Created on first read, so bindings never see null.
                if (_selectedItems == null)
                {
                    _selectedItems = new ObservableCollection<PlantItemOperModel>();
                }

                return _selectedItems;
            }
        }

        /// <summary>
        /// Gets or sets the selected input from the list of the filtered list
        /// </summary>
        public PlantItemOperModel SelectedItem
        {
            get
            {
                return _selectedItem;
            }

            set
            {
                if (_selectedItem != value)
                {
                    _selectedItem = value;
                    OnPropertyChanged("SelectedItem");
                }
            }
        }

        /// <summary>
        /// Gets or sets the selected data model
        /// </summary>
        public PlantItemOperModel CopiedItem
        {
            get
            {
                return _copiedItem;
            }

            set
            {
                if (_copiedItem != value)
                {
                    _copiedItem = value;
                    OnPropertyChanged("CopiedItem");
                }
            }
        }

        /// <summary>
        /// Gets or sets the value indicating whether exceptional case need to close
        /// the window
        /// </summary>
        public bool IsClose
        {
            get
            {
                // Backed by IsCloseProperty so the view can bind to it. Close sets it to true.
                return (bool)GetValue(IsCloseProperty);
            }

            set
            {
                SetValue(IsCloseProperty, value);
            }
        }

        /// <summary>
        /// Gets the OnCloseButtonClick Command
        /// </summary>
        public DelegateCommand OnCloseBtnClickCommand
        {
            get
            {
                return _onCloseBtnClickCommand;
            }
        }

        /// <summary>
        /// Gets the OnHelpButtonClick Command
        /// </summary>
        public DelegateCommand OnHelpBtnClickCommand
        {
            get
            {
                return _onHelpBtnClickCommand;
            }
        }

        /// <summary>
        /// Gets the OnApplyButtonClick Command
        /// </summary>
        public DelegateCommand OnApplyBtnClickCommand
        {
            get
            {
                return _onApplyBtnClickCommand;
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// CanHelp tells whether the Help button can be clicked or not
        /// </summary>
        /// <param name="obj">sender object</param>
        /// <returns>bool</returns>
        public bool CanHelp(object obj)
        {
            return true;
        }

        /// <summary>
        /// Method which calls Help file
        /// </summary>
        /// <param name="obj">sender object</param>
        public void Help(object obj)
        {
            ShowHelp();
        }

        /// <summary>
        /// CanClose tells whether the Close button can be clicked or not
        /// </summary>
        /// <param name="obj">sender object</param>
        /// <returns>bool</returns>
        public bool CanClose(object obj)
        {
            return true;
        }

        /// <summary>
        /// Method which Closes the PlantItemOperProperty window 
        /// </summary>
        /// <param name="obj">sender object</param>
        public void Close(object obj)
        {
            // CommitClose may raise a dialog whose answer goes to ProcessMessageBoxAnswer. The
            // flag is read right after the call, so a Cancel answer stops the close only when the
            // view invokes the callback before the event returns.
            CommitClose();
            if (!DisableWindowClosing)
            {
                // Both change flags are cleared so CanApply returns false while the window closes.
                _enableCanApplyVM = false; 
                PlantItemOperModel.IsEnableApplyFromModel = false;
                IsClose = true;
            }

            // Reset on every call, so one cancelled close does not block the next attempt.
            DisableWindowClosing = false;
        }

        
        /// <summary>
        /// Enabled only when at least one change flag is set and no validation errors are on
        /// screen. For example, a changed row with NoOfErrorsOnScreen = 1 gives false.
        /// </summary>
        public bool CanApply(object obj)
        {
            if ((!_enableCanApplyVM && !PlantItemOperModel.IsEnableApplyFromModel) || (NoOfErrorsOnScreen != 0))
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Saves every row with IsRowChanged inside one transaction on the pooled connection. It
        /// commits only when CheckRuleLog returns true and rolls back otherwise, even when no row
        /// changed. Any exception rolls back and is raised through ExceptionOccured. After a commit
        /// both change flags are cleared, so Apply stays disabled until the next edit. After a
        /// rollback the saved rows are marked changed again, so they can be applied later.
        /// </summary>
        public void Apply(object obj)
        {
            var savedRows = new List<PlantItemOperModel>();
            bool committed = false;
            _connect[_connectionId].BeginTrans();
            try
            {
                foreach (var e in PlantOperationCasesCollection)
                {
                    if (e.IsRowChanged)
                    {
                        PlantItemOperModel.BOEquipmentOperCase.SaveItem(e.SpelEquipmentOpCaseItem);
                        savedRows.Add(e);
                        // Cleared right after the save so a later Apply skips this row.
                        e.IsRowChanged = false;

                        // Saving a row whose case is active marks the base item as changed in
                        // ConnectionDetails.
                        if (e.CaseIsActiveStatus)
                        {
                            ConnectionDetails.IsBaseItemChanged = true;
                        }
                    }
                }

                // The rule log runs on the same connection before commit, so the saved rows are
                // checked while they can still be undone.
                if (CheckRuleLog())
                {
                    _connect[_connectionId].Commit();
                    committed = true;
                }
                else
                {
                    _connect[_connectionId].RollBack();
                }
            }
            catch (Exception ex)
            {
                _connect[_connectionId].RollBack();
                OnExceptionOccured(new ViewModelExceptionEventArgs(ex));
            }
            finally
            {
                if (!committed)
                {
                    foreach (var savedRow in savedRows)
                    {
                        savedRow.IsRowChanged = true;
                    }
                }

                _enableCanApplyVM = !committed && PlantOperationCasesCollection.Any(row => row.IsRowChanged);
                PlantItemOperModel.IsEnableApplyFromModel = false;
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Loads the selected item's data and its operating cases
        /// </summary>
        private void InitViewModel()
        {
            try
            {
                // Stored statically on the model because both retrieval here and saving in Apply
                // go through it.
                PlantItemOperModel.BOEquipmentOperCase = BOFactory.OpenBO(
                    PLANT_OPERATING_CASE_TABLE_NAME,
                    _connectionId);

                // The order matters. The dictionaries must exist and InitParameters must set
                // ItemTypeName before SetElectricalEquipmentProperty compares against them.
                InitDictionaries();
                InitParameters();
                SetElectricalEquipmentProperty();
                // The rated power is copied as text only when that attribute exists; otherwise it
                // stays empty.
                if (PlantItemOperModel.ItemType.Attributes[_electricalEquipmentrRatedPowerColName] != null)
                {
                    _electricalEquipmentrRatedPower = PlantItemOperModel.ItemType.Attributes[_electricalEquipmentrRatedPowerColName].Value.ToString();                    
                }

                // Both loads are read only when both attributes exist. Otherwise both stay empty.
                if (PlantItemOperModel.ItemType.Attributes["RatedActiveLoad"] != null &&
                    PlantItemOperModel.ItemType.Attributes["RatedReactiveLoad"] != null)
                {
                    _ratedActiveLoad = PlantItemOperModel.ItemType.Attributes["RatedActiveLoad"].Value.ToString();
                    _ratedReactiveLoad = PlantItemOperModel.ItemType.Attributes["RatedReactiveLoad"].Value.ToString();
                }

                // Operating modes are loaded before the rows are built.
                CreateSelectedListCollection();
                RetrievePlantItemOperatingCases();
            }
            catch
            {
                // Any exception while loading clears BoolOpenWindow and requests an error dialog
                // whose OK answer does nothing further. The exception itself is not passed on.
                BoolOpenWindow = false;
                string messageString = SpelUtilities.Resource.GetResource(
                                         ResourcesCompNames.spelNetPlantItemOperCase).GetString(1315);
                MessageBox_Show(
                    ProcessMessageBoxAnswer,
                    messageString,
                    Title,
                    MessageBoxButton.OK,
                    MessageBoxImage.Error);
            }
        }
        

        /// <summary>
        /// Reports unsaved changes from the same two flags CanApply uses, but ignores the error
        /// count.
        /// </summary>
        private bool CheckIfDataChanged()
        {
            if ((!_enableCanApplyVM && !PlantItemOperModel.IsEnableApplyFromModel))
            {
                return false;
            }
            else
            {

                return true;
            }
        }

        private void InitParameters()
        {
            // Title is static, so this also changes the title seen by any other instance.
            Title = SpelUtilities.Resource.GetResource(
                ResourcesCompNames.spelNetPlantItemOperCase).GetString(1314);
            // SP_ID is later used as the filter value for SP_EquipID when the rows are retrieved.
            _itemTypeID = (PlantItemOperModel.ItemType.Attributes["SP_ID"].Value).ToString();
            PlantItemOperModel.ItemTypeName = PlantItemOperModel.ItemType.ItemType.Name;
            _itemTag = (PlantItemOperModel.ItemType.Attributes[ITEM_TAG].Value).ToString();
            PlantItemOperModel.IsEnableApplyFromModel = false;
            // Each new window starts with no counted errors.
            NoOfErrorsOnScreen = 0;
        }

        private void InitDictionaries()
        {
            // Static loads: each type name maps to its own rated-power attribute.
            _staticLoadsDictionary =
                    new Dictionary<string, string>
                     {       
                    { "Heater", "HeaterRatedPower" },
                    { "HeatTrace", "HeatTraceRatedPower" },
                    { "Capacitor", "CapacitorRatedPower" },
                    { "HarmonicFilter", "HarmonicFilterRatedPower" },
                     { "Resistor", "ResistorRatedPower" },
                    { "OtherElectEquipment", "OtherEquipRatedPower" }
                     };

            // Converting equipment. CurrentLimitingReactor takes its power from SP_ReactorPower.
            _convertingEquipmentDictionary =
                     new Dictionary<string, string>()
                     { 
                    { "BatteryCharger", "BatteryChargeRatedPower" },
                    { "OtherConvertingEquipment", "OtherConvertRatedPower" },
                    { "Transformer", "TransformerRatedPower" },
                    { "CurrentLimitingReactor", "SP_ReactorPower" },
                    { "VariableFrequencyDrive", "VarFreqDriveRatedPower" },
                    { "UPS", "UPSRatedPower" }
                     };

            // Instrument and Cabinet share one category, and Bus gets its own. Bus reads the plain
            // RatedPower attribute.
            _instrumentCabinetBusesDictionary =
                     new Dictionary<string, string>()
                     {
                     { "Instrument", "InstrumentRatedPower" },
                     { "Cabinet", "CabinetRatedPower" },
                     { "Bus", "RatedPower" } 
                     };
            // The values here are never used as columns, because SetElectricalEquipmentProperty
            // clears the column name for these types.
            _junctionBoxsLocalPanelsDictionary =
                     new Dictionary<string, string>()
                     {
                     { "Junctionbox", "Junctionbox" },
                     { "LocalPanel", "LocalPanel" }
                     };
        }

        /// <summary>
        /// Runs two queries with the connection's items buffer turned off. The first gets all
        /// OperatingCase items with name and active flag, and the second gets the
        /// EquipmentOperatingCase items whose SP_EquipID equals the item's SP_ID. Each row is
        /// paired with its case, given the item's rated power and loads, and has its dialog
        /// requests forwarded. The finally block turns the buffer back on even when a query throws.
        /// </summary>
        private void RetrievePlantItemOperatingCases()
        {
            try
            {
                NavigationXML xml = new NavigationXML();
                xml.ItemType(OPERATING_CASE_TABLE_NAME);
                xml.AddLayoutItem("SP_CaseName");
                xml.AddLayoutItem("SP_IsActive");
                Valnovex.Spel.ApplicationManager.Factory.GetConnection(_connectionId).UseItemsBuffer = false;
                _caseItems = PlantItemOperModel.BOEquipmentOperCase.RetrieveItems(xml.Xml);

                NavigationXML xmlEqu = new NavigationXML();
                xmlEqu.ItemType(PLANT_OPERATING_CASE_TABLE_NAME);
                xmlEqu.AddFilterItem(
                    "SP_EquipID",
                    "=",
                    _itemTypeID,
                    NavigationConjunctions.None);
                _items = PlantItemOperModel.BOEquipmentOperCase.RetrieveItems(xmlEqu.Xml);

                // Cleared before refilling, so rows are not duplicated.
                _plantOperCases.Clear();

                foreach (SPELItem item in _items)
                {
                    // Matches the case whose ID equals the row's SP_CaseID. FirstOrDefault gives
                    // null when no case matches, and the row is then built with a null case item.
                    var caseItem = (SPELItem)_caseItems.FirstOrDefault(
                                                        c => c.ID == item.Attributes["SP_CaseID"].Value.ToString());
                    var plantItemCollection = new PlantItemOperModel(item, caseItem);
                    plantItemCollection.ElectricalEquipmentrRatedPower = _electricalEquipmentrRatedPower;
                    plantItemCollection.RatedActiveLoad = _ratedActiveLoad;
                    plantItemCollection.RatedReactiveLoad = _ratedReactiveLoad;
                    // Set to false after the property assignments so each loaded row starts out
                    // unchanged.
                    plantItemCollection.IsRowChanged = false;                    
                    PlantOperationCasesCollection.Add(plantItemCollection);
                    // Row dialogs go through viewModel_MessageBoxRequest to this model's own
                    // event.
                    plantItemCollection.MessageBoxModelRequest += new EventHandler<MessageBoxEventArgs>(viewModel_MessageBoxRequest);
                }
            }
            finally
            {
                Valnovex.Spel.ApplicationManager.Factory.GetConnection(_connectionId).UseItemsBuffer = true;
            }
        }

        /// <summary>
        /// Chooses the category by checking the type name first against Motor and then against each
        /// dictionary in turn; the first match wins. For example, Transformer is neither Motor nor
        /// a static load, so it gets ConvertingEquipments and the column TransformerRatedPower. A
        /// type found nowhere leaves ElectricalEquipment and the column name at their initial empty
        /// strings.
        /// </summary>
        private void SetElectricalEquipmentProperty()
        {
            if (string.Compare(PlantItemOperModel.ItemTypeName, "Motor") == 0)
            {
                ElectricalEquipment = "Motor";
                _electricalEquipmentrRatedPowerColName = MOTOR_RATED_POWER_COL_NAME;
            }
            else if (_staticLoadsDictionary.ContainsKey(PlantItemOperModel.ItemTypeName))
            {
                ElectricalEquipment = "StaticLoads";
                _electricalEquipmentrRatedPowerColName = _staticLoadsDictionary[PlantItemOperModel.ItemTypeName];
            }
            else if (_convertingEquipmentDictionary.ContainsKey(PlantItemOperModel.ItemTypeName))
            {
                ElectricalEquipment = "ConvertingEquipments";
                _electricalEquipmentrRatedPowerColName = _convertingEquipmentDictionary[PlantItemOperModel.ItemTypeName];
            }
            else if (_instrumentCabinetBusesDictionary.ContainsKey(PlantItemOperModel.ItemTypeName))
            {
                // Bus shares a dictionary with Instrument and Cabinet but gets its own category.
                // All three still take their column from that dictionary.
                if (string.Compare(PlantItemOperModel.ItemTypeName, "Bus") == 0)
                {
                    ElectricalEquipment = "Bus";
                }
                else
                {
                    ElectricalEquipment = "InstrumentCabinet";
                }

                _electricalEquipmentrRatedPowerColName = _instrumentCabinetBusesDictionary[PlantItemOperModel.ItemTypeName];
            }
            else if (_junctionBoxsLocalPanelsDictionary.ContainsKey(PlantItemOperModel.ItemTypeName))
            {
                ElectricalEquipment = "JunctionboxLocalPanel";
                _electricalEquipmentrRatedPowerColName = string.Empty;
            }
        }

        /// <summary>
        /// Shows the help topic of the application
        /// </summary>       
        private void ShowHelp()
        {
            // Failures from the help component go to ExceptionOccured instead of escaping the
            // command.
            try
            {
                InteropSpelHtmlHelp.HtmlHelpClass help = new InteropSpelHtmlHelp.HtmlHelpClass();
                help.ShowTopic(498101);
            }
            catch (Exception e)
            {
                OnExceptionOccured(new ViewModelExceptionEventArgs(e));
            }
        }

        /// <summary>
        /// Invokes the exception event
        /// </summary>
        /// <param name="e">Arguments of the event being raised</param>
        protected virtual void OnExceptionOccured(ViewModelExceptionEventArgs e)
        {
            // The delegate is copied first, so a handler removed between the check and the call
            // cannot leave a null to invoke.
            EventHandler<ViewModelExceptionEventArgs> temp = ExceptionOccured;
            if (!object.ReferenceEquals(temp, null)) 
            {
                temp(this, e);
            }
        }

        /// <summary>
        /// Call the message box to appear on the WPF UI 
        /// </summary>
        /// <param name="resultAction">Indicates what has to happen based on user button click</param>
        /// <param name="messageBoxText">Content of the message box as pulled from resources</param>
        /// <param name="caption">Title of the message box</param>
        /// <param name="button">Message box buttons eg. OK, Yes, No, Cancel etc.</param>
        /// <param name="icon">Message box icon, Warning, Information, stop etc.</param>
        /// <param name="defaultResult">Default message box display result</param>
        /// <param name="options">The special setting, such as right to left using etc.</param>
        protected void MessageBox_Show(Action<MessageBoxResult> resultAction, string messageBoxText, string caption = "", MessageBoxButton button = MessageBoxButton.OK, MessageBoxImage icon = MessageBoxImage.None, MessageBoxResult defaultResult = MessageBoxResult.None, MessageBoxOptions options = MessageBoxOptions.None)
        {
            // With no subscriber, nothing is shown and resultAction is never called.
            if (MessageBoxViewModelRequest != null)
            {
                MessageBoxViewModelRequest(this, new MessageBoxEventArgs(resultAction, messageBoxText, caption, button, icon, defaultResult, options));
            }
        }

        /// <summary>
        /// Reads the enumerated list named C106 from the connection's data pile and copies each
        /// entry's index and description into OperatingModeSelectedList. The entries are indexed
        /// from 1 to Count inclusive. Dictionary.Add throws on a repeated index, and because this
        /// runs inside InitViewModel's try block, that would end loading.
        /// </summary>
        private void CreateSelectedListCollection()
        {
            IConnectionPool connectionPool = new ConnectionPoolClass();
            IConnection m_pConn = connectionPool[_connectionId];
            ISPDataPile m_pDataPile = (ISPDataPile)m_pConn.DataPile;

            ISPEnumAttLists pIEALs = m_pDataPile.ISPEnumAttLists;

            foreach (ISPEnumAttList pIEAL in pIEALs)
            {
                int eCount;
                int index;
                string desc;

                if (0 == string.Compare(pIEAL.Name, "C106"))
                {
                    eCount = pIEAL.EnumeratedAttributes.Count;

                    for (int i = 1; i <= eCount; ++i)
                    {
                       index = pIEAL.EnumeratedAttributes[i].Index;
                       desc = pIEAL.EnumeratedAttributes[i].Description;
                       _operatingModeSelectedList.Add(index, desc);
                    }
                }
            }
        }

        /// <summary>
        /// Cancel sets DisableWindowClosing so Close leaves the window open. Yes runs Apply. No and
        /// OK do nothing further, so the window closes without saving.
        /// </summary>
        private void ProcessMessageBoxAnswer(MessageBoxResult result)
        {
            if (result == MessageBoxResult.Cancel)
            {
                DisableWindowClosing = true;
                return;
            }
            else if (result == MessageBoxResult.Yes)
            {
                Apply(null);
            }
        }

        /// <summary>
        /// Forwards a row's request unchanged, keeping the row as the sender.
        /// </summary>
        void viewModel_MessageBoxRequest(object sender, MessageBoxEventArgs e)
        {
            MessageBoxViewModelRequest(sender, e);
        }
        
        /// <summary>
        /// Runs the rule log on this connection and treats a returned status of 0 as passing. Any
        /// other status makes Apply roll back.
        /// </summary>
        private bool CheckRuleLog()
        {
            int errorsAndWarnings = 0;

            InteropSPELLogViewer.RuleLogBuffer RuleLog = new InteropSPELLogViewer.RuleLogBufferClass();
            int stat = RuleLog.RuleLog(ref _connectionId, ref errorsAndWarnings, false, 0);

            if (stat == 0)
            {
                return true;
            }

            return false;
        }
        #endregion
        /// <summary>
        /// Raises PropertyChanged only when paste was off, because the setter ignores an unchanged
        /// value.
        /// </summary>
        public void SetEnablePasteOperation()
        {
            this.EnablePasteOperation = true;
        }

        /// <summary>
        /// Asks about unsaved changes before closing. With changes and validation errors, it shows
        /// an OK/Cancel warning: Cancel keeps the window open, and OK closes without saving. With
        /// changes and no errors, it asks Yes/No, and Yes applies first. Without changes, no dialog
        /// is shown.
        /// </summary>
        public void CommitClose()
		{
		   string messageString = string.Empty;
		   if(CheckIfDataChanged() && (NoOfErrorsOnScreen > 0))
		   {
		       messageString = SpelUtilities.Resource.GetResource(
                     ResourcesCompNames.spelNetPlantItemOperCase).GetString(1322);
					 MessageBox_Show(
						 ProcessMessageBoxAnswer,
						 messageString,
						 Title,
						 MessageBoxButton.OKCancel,
						 MessageBoxImage.Exclamation);
		   }
		   else
		   {
			if (CheckIfDataChanged())
			{
				messageString = SpelUtilities.Resource.GetResource(
                     ResourcesCompNames.spelNetPlantItemOperCase).GetString(1319);
				MessageBox_Show(
					ProcessMessageBoxAnswer,
					messageString,
					Title,
					MessageBoxButton.YesNo,
					MessageBoxImage.Exclamation);
				}
		   }
		}
		/// <summary>
        /// Notification event.  This event is what implements the INotifyPropertyChanged interface.       
        /// </summary>
        /// <param name="propertyName">Indicates the name of the property</param>
		public void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            // When no name is passed, CallerMemberName fills in the calling property's name. With
            // no subscribers, nothing is raised.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

		/// <summary>
        /// Implements IDisposable; there is nothing to release
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Event which is fired to inform that a particular property
        /// has been changed
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
