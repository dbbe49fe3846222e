/*
 * Backs the dialog. The constructor opens a common business object for the connection and loads
 * the cable item types, and selecting a type triggers filling of the property rows. Each row
 * reports tick changes back through Parent, which sets EnableApplyButton; that flag also serves as
 * the unsaved-changes marker checked on close. Apply runs in one connection transaction: it diffs
 * the ticked rows against a cached snapshot of the sync list, rewrites the list, flags cables for
 * newly added properties and refreshes the snapshot. Errors go to message boxes or to
 * ExceptionOccured listeners.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;
using Valnovex.Spel.BO.Common;
using static Valnovex.Spel.BO.Factory;
using Valnovex.Spel.Logging;
using Valnovex.Spel.SpelItems;
using Valnovex.Spel.WPF.Utilities;
using Valnovex.BELTEVIK;
using InteropSPELCO;
using InteropSPELCOInf;
using SpelCopyCableUDFs.MVVM.Common;
using SpelUtilities;

namespace SpelCopyCableUDFs.PresentationLayer.ViewModel
{
    public partial class CopyCableUDFsViewModel : DependencyObject, INotifyPropertyChanged, IDisposable
    {
        #region Properties
        // Property for identifying the close button click.
        public static DependencyProperty IsCloseProperty = DependencyProperty.Register("IsClose", typeof(bool), typeof(CopyCableUDFsViewModel), new PropertyMetadata(false));
        /// <summary>
        /// Shared by all instances. CanApply and CommitClose compare it as an integer with
        /// UserRightsEnum.Modify, so it must be set before the dialog is used.
        /// </summary>
        public static SPUserRightsValue UserRights;

        /// <summary>
        /// Opened in the constructor. Item retrieval, deletes and inserts go through it, and its
        /// data pile supplies the connections used for raw SQL.
        /// </summary>
        IBOCommon _BOCommon;
        private ISPItemTypes _itemTypes;
        /// <summary>
        /// Item tags shown in the type picker, filled once by RetrieveItemTypes.
        /// </summary>
        private readonly ObservableCollection<string> _itemType = new ObservableCollection<string>();
        /// <summary>
        /// Rows of the property grid; each row's IsSelected and IsEnabled decide what Apply writes.
        /// </summary>
        private readonly ObservableCollection<SpelProperty> _propertyDetails = new ObservableCollection<SpelProperty>();
        private string _selectedItemType;
        private bool _allSelected;
        /// <summary>
        /// Doubles as the unsaved-changes flag: CheckIfDataChanged returns it, and Apply clears it
        /// after a save.
        /// </summary>
        private bool _enableApplyButton;
        private readonly int _connectionId;
        /// <summary>
        /// Cable-side and reference-side attribution sets, indexed by property name. CreateCableFlg
        /// reads each new property's DB unique ID from both, so they must contain every property
        /// the user can tick.
        /// </summary>
        private ISPAttributions _attributions;
        private ISPAttributions _attributionsRefs;
        /// <summary>
        /// In-memory snapshot of the sync list with SP_ID, name and flag columns. GetNewProperties
        /// and TryFindPropertyInSyncPropDataTable read it, and InitSynchDataTable replaces it after
        /// each save.
        /// </summary>
        private DataTable _syncPropTable;
        protected bool disposed;
        /// <summary>
        /// Table and column names used both in navigation queries and in DataTable filter strings.
        /// </summary>
        const string REF_ITEM_TYPE_STORAGE_TABLE_NAME = "RefItemTypeStorage";
        const string SYNCH_PROPERTY_LIST_TABLE_NAME = "RefSynchPropertyList";
        const string VALUE_NAME = "SP_SynchFlag";
        const string NAME = "SP_PropertyName";
        const string ITEMTYPE = "SP_ItemType";
        /// <summary>
        /// Caption used by every message box this class shows.
        /// </summary>
        private readonly string _title = Resource.GetResource(ResourcesCompNames.CopySpelRegString).GetString(1338);
        /// <summary>
        /// Text shown when loading the item types fails.
        /// </summary>
        private readonly string _exMessage = Resource.GetResource(ResourcesCompNames.CopySpelRegString).GetString(1342);
        private HashSet<string> _hashPropery = new HashSet<string>();
        #endregion

        #region Constructor
        /// <summary>
        /// CopyCable UDFs viewmodel constructor.
        /// </summary>
        /// <param name="connectionId">connection id</param>
        public CopyCableUDFsViewModel(int connectionId)
        {
            _connectionId = connectionId;
            // The business object must exist before RetrieveItemTypes, which queries through it.
            // If that query fails, IsClose is already true when the constructor returns.
            _BOCommon = BOFactory.OpenBO(Constants.COMMON_BO_OBJECT, _connectionId);
            RetrieveItemTypes();
            // Apply is available only with Modify rights or higher, while Help and Close are
            // always available.
            OnApplyBtnClickCommand = new DelegateCommand((Apply), CanApply);
            OnHelpBtnClickCommand = new DelegateCommand((Help), CanHelp);
            OnCloseBtnClickCommand = new DelegateCommand((Close), CanClose);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Item Type collection
        /// </summary>
        public ObservableCollection<string> ItemType
        {
            get
            {
                return _itemType;
            }
        }

        /// <summary>
        /// Gets or sets the value that checks the apply button.
        /// </summary>
        public bool EnableApplyButton
        {
            get
            {
                return _enableApplyButton;
            }
            set
            {
                // The equality check keeps repeated assignments of the same value from raising
                // extra notifications.
                if (_enableApplyButton != value)
                {
                    _enableApplyButton = value;
                    OnPropertyChanged("EnableApplyButton");
                }
            }
        }

        /// <summary>
        /// Gets or sets the value of the selected item type
        /// </summary>
        public string SelectedItemType
        {
            get
            {
                return _selectedItemType;
            }
            set
            {
                if (_selectedItemType != value)
                {
                    _selectedItemType = value;
                    // The fill runs before the change is raised, so listeners that react to
                    // SelectedItemType see its result.
                    FillPropertyOfSelectedItemType(_selectedItemType);
                    OnPropertyChanged("SelectedItemType");
                }
            }
        }

        /// <summary>
        /// Always 0, so a view that binds its selection index here starts on the first item type.
        /// </summary>
        public int SelectedItemTypeIndex
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Gets or sets the properties of selected item type
        /// </summary>
        public ObservableCollection<SpelProperty> PropertyDetails
        {
            get
            {
                return _propertyDetails;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether all properties are selected.
        /// </summary>
        public bool AllSelected
        {
            get
            {
                return _allSelected;
            }
            set
            {
                if (_allSelected != value)
                {
                    _allSelected = value;
                    // Only enabled rows change. updateParent is false because a row-level
                    // UpdateAllSelected partway through the loop would find rows still unticked
                    // and reset _allSelected to false.
                    PropertyDetails.Where(p => p.IsEnabled).Each(p => p.SetIsSelected(value, false));

                    // Enable the Apply button.
                    EnableApplyButton = true;
                    OnPropertyChanged("AllSelected");
                }
            }
        }

        public HashSet<string> HashPropery
        {
            get
            {
                return _hashPropery;
            }
            set
            {
                // Only the reference is swapped; no change notification is raised.
                if (_hashPropery != value)
                {
                    _hashPropery = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the close button on the UI is closed.
        /// </summary>
        public bool IsClose
        {
            get
            {
                // Stored as a dependency property so the view can bind to it and react when it
                // becomes true.
                return((bool)GetValue(IsCloseProperty));
            }
            set
            {
                SetValue(IsCloseProperty, value);
            }
        }
        #endregion

        #region ICommand Properties
        /// <summary>
        /// Returns Apply Button Click command.
        /// </summary>
        public ICommand OnApplyBtnClickCommand { get; private set; }

        /// <summary>
        /// Returns Help Button Click command.
        /// </summary>
        public ICommand OnHelpBtnClickCommand { get; private set; }

        /// <summary>
        /// Returns Close Button Click command.
        /// </summary>
        public ICommand OnCloseBtnClickCommand { get; private set; }
        #endregion

        #region ICommand implementation
        /// <summary>
        /// Checks whether the user rights allow applying changes.
        /// </summary>
        /// <param name="obj">Null</param>
        /// <returns>command executable</returns>
        public bool CanApply(object obj)
        {
            // Both sides are cast to int. With Modify = 2, None (0) and ReadOnly (1) give false,
            // while Modify and FullControl (3) give true.
            return ((int)CopyCableUDFsViewModel.UserRights >= (int)Constants.UserRightsEnum.Modify);
        }

        /// <summary>
        /// Apply button click command event.
        /// </summary>
        /// <param name="obj">Null</param>
        public void Apply(object obj)
        {
            var connectionPool = new ConnectionPoolClass();
            // Every step below runs inside this transaction and is either committed or rolled back
            // as a whole.
            connectionPool[_connectionId].BeginTrans();
            DataTable newAddedPropertiesByUser = null;
            try
            {
                // This must run before the list is rewritten. It diffs the ticked rows against the
                // current _syncPropTable snapshot, so only names not yet in the list count as new.
                // For example, if the list holds A and the user ticks A and B, the result is B.
                newAddedPropertiesByUser = GetNewProperties();
                // Drops every sync row flagged 1; the filter does not include the item type. The
                // next step writes one row per ticked enabled property, so the list then mirrors
                // the grid.
                DeletePropertiesInSyncTable();
                InsertNewPropertiesIntoSyncTable();
                // Only newly added properties get cable flags. CreateCableFlg shows its own
                // failures in a warning box instead of throwing.
                CreateCableFlg(newAddedPropertiesByUser);
                EnableApplyButton = false;
                // Refreshes the snapshot so that the next Apply diffs against what was just
                // written.
                InitSynchDataTable();
                connectionPool[_connectionId].Commit();
            }
            catch (Exception ex)
            {
                // An exception that reaches here undoes the whole transaction and is passed to
                // ExceptionOccured. The delete, insert and refresh steps report their own
                // exceptions the same way and then pass them on to here.
                connectionPool[_connectionId].RollBack();
                OnExceptionOccured(new ViewModelExceptionEventArgs(ex));
            }
            finally
            {
                // The diff table is needed only during this call.
                if (newAddedPropertiesByUser != null)
                    newAddedPropertiesByUser.Dispose();
            }
        }

        /// <summary>
        /// Used to set command availability to true.
        /// </summary>
        /// <param name="obj">Null</param>
        /// <returns>command executable</returns>
        public bool CanHelp(object obj)
        {
            return true;
        }

        /// <summary>
        /// Help button click command event.
        /// </summary>
        /// <param name="obj">Null</param>
        public void Help(object obj)
        {
            ShowHelp();
        }

        /// <summary>
        /// Used to set command availability to true.
        /// </summary>
        /// <param name="obj">Null</param>
        /// <returns>command executable</returns>
        public bool CanClose(object obj)
        {
            return true;
        }

        /// <summary>
        /// Close button click command event.
        /// </summary>
        /// <param name="obj">Null</param>
        public void Close(object obj)
        {
            CommitClose();
            // Clears the pending-change flag directly, without a notification, after CommitClose
            // has saved or discarded.
            _enableApplyButton = false;
            // Set last, so any save prompt and Apply finish before the close is signalled.
            IsClose = true;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Updates operation status of all individual properties.
        /// </summary>
        public void UpdateAllSelected()
        {
            // Only enabled rows count. With no enabled rows, All returns true, so the select-all
            // box shows as ticked.
            var newValue = PropertyDetails.Where(p => p.IsEnabled).All(p => p.IsSelected);
            // Writes the field instead of AllSelected, whose setter would re-tick every row and
            // mark the dialog as changed.
            if (_allSelected != newValue)
            {
                _allSelected = newValue;
                OnPropertyChanged("AllSelected");
            }
        }

        /// <summary>
        /// Returns whether the Apply button is enabled.
        /// </summary>
        public bool CheckIfDataChanged()
        {
            // Checks for any changes for apply button.
            if (_enableApplyButton)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Commits the close method
        /// </summary>
        public void CommitClose()
        {
            // Prompts only when changes are pending and the user has the rights to save them;
            // without Modify rights, changes are dropped without a prompt.
            if ((CheckIfDataChanged() == true) && ((int)UserRights >= (int)Constants.UserRightsEnum.Modify))
            {
                string message = Resource.GetResource(ResourcesCompNames.CopySpelRegString).GetString(1341);
                MessageBoxResult result = MessageBox.Show(message, _title, MessageBoxButton.YesNo, MessageBoxImage.Exclamation);
                if ((result == MessageBoxResult.Yes))
                {
                    // Yes saves through the same transactional path as the Apply button; No
                    // discards the changes.
                    Apply(null);
                }
            }
        }
        #endregion

        #region INotifyPropertyChanged implementation
        /// <summary>
        /// Raised when a public property change occurs.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Fires a property changed event. 
        /// </summary>
        /// <param name="propertyName">Property name</param>
        public void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            // It will handle the events.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Shows help.
        /// </summary>
        private void ShowHelp()
        {
            // Opens the fixed topic in the help file named in Constants.
            HtmlHelpNET.HtmlHelp help = new HtmlHelpNET.HtmlHelp();
            help.ShowHelpTopic(Constants.OPTION_MANAGER_HELP_FILE, Constants.HELP_TOPIC_ID);
        }

        /// <summary>
        /// Adds the ItemTag of every RefItemTypeStorage row whose tag equals Cable to ItemType. On
        /// failure it logs the error, shows a message and sets IsClose so the dialog closes.
        /// </summary>
        private void RetrieveItemTypes()
        {
            try
            {
                NavigationXML navigationXml = new NavigationXML();
                navigationXml.ItemType(REF_ITEM_TYPE_STORAGE_TABLE_NAME);
                navigationXml.AddLayoutItem("ItemTag");
                navigationXml.AddFilterItem("ItemTag", "=", "Cable", NavigationConjunctions.and);
                ISPELItemsCollection itemsColl = _BOCommon.RetrieveItems(navigationXml.Xml);
                foreach (ISPELItem spelItem in itemsColl)
                {
                    // The cast expects SPELItem instances, whose Attributes supply the tag value.
                    var item = (SPELItem)spelItem;
                    _itemType.Add(item.Attributes["ItemTag"].Value.ToString());
                }
            }
            catch (Exception ex)
            {
                QuickLog.Write(ex);
                MessageBox.Show(_exMessage, _title, MessageBoxButton.OK, MessageBoxImage.Error);
                IsClose = true;  
            }
        }

        /// <summary>
        /// Reloads the sync list from the database into _syncPropTable.
        /// </summary>
        private void InitSynchDataTable()
        {
            ISPELItemsCollection synchProperties = GetPropertiesFromSyncTable();            
            CreateTable(synchProperties);
        }

        /// <summary>
        /// Returns a one-column table of ticked, enabled property names absent from _syncPropTable,
        /// which must already be loaded.
        /// </summary>
        private DataTable GetNewProperties()
        {
            var newAddedPropertiesByUser = new DataTable();
            newAddedPropertiesByUser.Columns.Add("Prop", Type.GetType("System.String"));
            foreach (var property in PropertyDetails)
            {
                if (property.IsSelected && property.IsEnabled)
                {
                    // The name is quote-escaped because it is embedded in a DataTable.Select
                    // filter string.
                    if (_syncPropTable.Select("SP_PropertyName = '" + EscapeFilterValue(property.PropertyName) + "'").Length == 0)
                        newAddedPropertiesByUser.Rows.Add(property.PropertyName);
                }
            }
            return newAddedPropertiesByUser;
        }

        /// <summary>
        /// Doubles single quotes for a filter literal, so O'Hm becomes O''Hm. A null value is
        /// returned as null.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// For each new property, finds the table that holds it on the cable side and on the
        /// reference side, then runs one UPDATE that moves ReferenceDataChangedFlag from 1 to 2 on
        /// cables whose value differs from their reference equipment's value. Returns 0 in every
        /// path.
        /// </summary>
        private long CreateCableFlg(DataTable newAddedPropertiesByUser)
        {
            string propName = string.Empty;
            // Joins an attribution ID through its unique attribute to the entity name of its
            // table; the ID is appended to the end of the query.
            const string sGetAttUniqueIDSQL = "SELECT E.entity_name FROM ItemAttributions A,uniqueatts U, entities E WHERE A.AttributionID = U.ID AND U.entity_number = E.entity_number AND A.ID = ";
            // Flags an item only if its flag is 1 and its cable value differs from the reference
            // value; one side null and the other not counts as a difference. The tokens xxxxx,
            // yyyyy, rrr. and wwwww are replaced for each property below.
            const string sUpdateFlag = "update T_PlantItem set ReferenceDataChangedFlag = 2 where ReferenceDataChangedFlag = 1 and SP_ID in (select c.SP_ID from rrr.T_RefCable r,T_Cable c,T_Equipment e,xxxxx x ,rrr.yyyyy q where c.SP_ID = e.SP_ID and r.SP_ID = e.SP_RefEquipmentID and c.SP_ID = x.SP_ID and r.SP_ID = q.SP_ID and (q.wwwww <> x.wwwww or (q.wwwww is null and x.wwwww is not null) or (x.wwwww is null and q.wwwww is not null)))";
            
            try
            {
                foreach (DataRow dr in newAddedPropertiesByUser.Rows)
                {
                    // Kept outside the loop so that the warning can name the property that failed.
                    propName = dr["Prop"].ToString();
                    long lAttUniqueID = _attributions[propName].DBUniqueID;
                    string sSql = sGetAttUniqueIDSQL + lAttUniqueID;

                    List<List<string>> listResult = new List<List<string>>();
                    string sTbName = string.Empty;
                    if (GetSqlResults(sSql, "SPELDATA_DICTIONARY", ref listResult))
                    {
                        // Takes the first column of the first row. With no rows the name stays
                        // empty and the property is skipped.
                        if (listResult.Count > 0)
                            sTbName = listResult[0].ToList<string>()[0];

                        if (sTbName != string.Empty)
                        {
                            // Repeats the lookup with the reference attributions to get the
                            // reference table name.
                            lAttUniqueID = _attributionsRefs[propName].DBUniqueID;
                            sSql = sGetAttUniqueIDSQL + lAttUniqueID.ToString();

                            listResult = new List<List<string>>();
                            string refTbName = string.Empty;
                            if (GetSqlResults(sSql, "SPELDATA_DICTIONARY", ref listResult))
                            {
                                if (listResult.Count > 0)
                                    refTbName = listResult[0].ToList<string>()[0];
                            }

                            sSql = sUpdateFlag;
                            sSql = sSql.Replace("xxxxx x", sTbName + " x");
                            sSql = sSql.Replace("yyyyy q", refTbName + " q");
                            string sDbName = _BOCommon.BODataPile.DataDictionaryName;
                            // Derives the reference database name: remove everything up to the
                            // first dot, remove the last character, then append Ref. For example,
                            // X.PlantD becomes PlantD, then Plant, then PlantRef. With no dot,
                            // IndexOf gives -1, so the whole name is kept.
                            sDbName = sDbName.Substring(sDbName.IndexOf(".") + 1);
                            sDbName = sDbName.Substring(0, sDbName.Length - 1) + "Ref";
                            sSql = sSql.Replace("rrr.", sDbName + ".");
                            // Both column tokens become the property name, so the comparison uses
                            // the same column in both tables.
                            sSql = sSql.Replace("q.wwwww", "q." + dr["Prop"]);
                            sSql = sSql.Replace("x.wwwww", "x." + dr["Prop"]);
                            if (!ExecuteSQL(sSql, "SPEL"))
                            {
                                // Caught below, which shows the warning and skips the remaining
                                // properties.
                                throw new Exception();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string message = Resource.GetResource(ResourcesCompNames.CopySpelRegString).GetString(1355);
                // The warning names the item type in lower case, the property being processed and
                // the exception text. No exception leaves this method.
                MessageBox.Show(string.Format(message, _selectedItemType.ToLower(), propName,ex.Message), _title, MessageBoxButton.OK, MessageBoxImage.Warning);
            }
            return 0;
        }

        /// <summary>
        /// Reads a property's flag from the first matching snapshot row. On a miss, value is empty
        /// and the method returns false.
        /// </summary>
        private bool TryFindPropertyInSyncPropDataTable(string property, out string value)
        {
            value = string.Empty;
            var dataRow = _syncPropTable.Select(string.Format("{0} = '{1}'", NAME, EscapeFilterValue(property)));
            if (dataRow.Length > 0)
            {
                value = dataRow[0][VALUE_NAME].ToString();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Queries the name and flag of every sync-list row, without a filter.
        /// </summary>
        private ISPELItemsCollection GetPropertiesFromSyncTable()
        {
            NavigationXML nav = new NavigationXML();
            nav.ItemType(SYNCH_PROPERTY_LIST_TABLE_NAME);
            nav.AddLayoutItem(NAME);
            nav.AddLayoutItem(VALUE_NAME);

            ISPELItemsCollection items = _BOCommon.RetrieveItems(nav.Xml);
            return items;
        }

        /// <summary>
        /// Replaces _syncPropTable with a fresh table and copies each item's SP_ID, name and flag
        /// as strings. If reading an item throws, the previous snapshot is restored, the error goes
        /// to ExceptionOccured and is then passed on to the caller.
        /// </summary>
        private void CreateTable(ISPELItemsCollection items)
        {
            var previousTable = _syncPropTable;
            try
            {
                _syncPropTable = new DataTable();
                string spId;
                string name = string.Empty;
                string value = string.Empty;
                _syncPropTable.Columns.Add("SP_ID", typeof(string));
                _syncPropTable.Columns.Add(NAME, typeof(string));
                _syncPropTable.Columns.Add(VALUE_NAME, typeof(string));
                foreach (var sPELItem in items)
                {
                    var item = (SPELItem) sPELItem;
                    spId = item.Attributes["SP_ID"].Value.ToString();
                    name = item.Attributes[NAME].Value.ToString();
                    value = item.Attributes[VALUE_NAME].Value.ToString();
                    _syncPropTable.Rows.Add(spId,name,value);
                }
            }
            catch (Exception ex)
            {
                _syncPropTable = previousTable;
                OnExceptionOccured(new ViewModelExceptionEventArgs(ex));
                throw;
            }
        }

        private void DeletePropertiesInSyncTable()
        {
            try
            {
                NavigationXML nav = new NavigationXML();
                nav.ItemType(SYNCH_PROPERTY_LIST_TABLE_NAME);
                nav.AddFilterItem(VALUE_NAME,"=", "1", NavigationConjunctions.and);

                _BOCommon.DeleteItems(nav.Xml);
            }
            catch (Exception ex)
            {
                OnExceptionOccured(new ViewModelExceptionEventArgs(ex));
                throw;
            }
        }

        private void InsertNewPropertiesIntoSyncTable()
        {
            try
            {
                // The first NewItem call returns an empty sync-list item to fill; the second call,
                // with true and the filled item, hands it back to be stored.
                ISPELItem newItem;
                // Insert property name with value "1" and ItemType into Sync table
                foreach (SpelProperty property in PropertyDetails)
                {
                    if (property.IsSelected && property.IsEnabled)
                    {
                        newItem = _BOCommon.NewItem(false, SYNCH_PROPERTY_LIST_TABLE_NAME);
                        newItem.Attributes[NAME].Value = property.PropertyName;
                        newItem.Attributes[VALUE_NAME].Value = "1";
                        // Each row records the item type that was selected when Apply ran.
                        newItem.Attributes[ITEMTYPE].Value = _selectedItemType;
                        _BOCommon.NewItem(true, SYNCH_PROPERTY_LIST_TABLE_NAME, newItem);
                    }
                }
            }
            catch (Exception ex)
            {
                OnExceptionOccured(new ViewModelExceptionEventArgs(ex));
                throw;
            }
        }

        /// <summary>
        /// Runs a query on the named schema's connection, taken from the data pile's connection
        /// collection. Each row is appended to listResult as strings, with DBNull as an empty
        /// string. Returns true only when the rows end normally.
        /// </summary>
        private bool GetSqlResults(string sSql, string sSchema, ref List<List<string>> listResult)
        {
            bool bRet = false;

            var clientData = (WelleLia.SPDataPile)_BOCommon.BODataPile;
            VBA.Collection spConnColl = (VBA.Collection)clientData.m_SPConnections;
            var spConn = (Valnovex.BELTEVIK.SPConnect420.DBConnect)spConnColl[sSchema];
            try
            {
                int rows = default(int);
                int rowType = 0;
                // A result of 0 means success; any other value skips reading and returns false.
                if (spConn.GetResults(sSql, ref rows, ref rowType) == 0)
                {
                    object results = default(object);
                    for (; ; )
                    {
                        // GetNextRow returns 0 when a row was fetched and 1 at the normal end. Any
                        // other value stops with false, and the rows read so far stay in the list.
                        int ret = spConn.GetNextRow(ref results);
                        if (ret == 1)
                        {
                            bRet = true;
                            break;
                        }
                        if (ret != 0)
                        {
                            break;
                        }
                        var lastResultList = new List<string>();
                        foreach (var result in (object[])results)
                        {
                            if (System.DBNull.Value == result)
                            {
                                lastResultList.Add("");
                            }
                            else
                            {
                                lastResultList.Add(result.ToString());
                            }
                        }
                        listResult.Add(lastResultList);
                    }
                }
            }
            finally
            {
                // Releases the COM reference to the data pile in every path.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(clientData);
            }
            return bRet;
        }

        /// <summary>
        /// Runs a non-query command on the named schema's connection and returns true only when
        /// ExecuteCommand returns 0.
        /// </summary>
        private bool ExecuteSQL(string sSql, string sSchema)
        {
            bool bRet = false;

            var clientData = (WelleLia.SPDataPile)_BOCommon.BODataPile;
            VBA.Collection spConnColl = (VBA.Collection)clientData.m_SPConnections;
            var spConn = (Valnovex.BELTEVIK.SPConnect420.DBConnect)spConnColl[sSchema];
            try
            {
                if (spConn.ExecuteCommand(sSql) == 0)
                {
                    bRet = true;
                }
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(clientData);
            }
            return bRet;
        } 

        #endregion

        #region Error handling event
        /// <summary>
        /// Raised when an exception occured during the viewmodel operations.
        /// </summary>
        public event EventHandler<ViewModelExceptionEventArgs> ExceptionOccured;
 
        /// <summary>
        /// Fires the <see cref="ExceptionOccured"/>.
        /// </summary>
        /// <param name="e">Event Argument reference.</param>
        protected virtual void OnExceptionOccured(ViewModelExceptionEventArgs e)
        {
            // Copying to a local keeps a concurrent unsubscribe from clearing the handler between
            // the check and the call.
            var handler = ExceptionOccured;

            if (!ReferenceEquals(handler, null))
            {
                handler(this, e);
            }
        }
        #endregion


        #region IDisposable Interface Implementation
        public void Dispose()
        {
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposed flag makes repeated calls do nothing; the snapshot table is the only
        /// resource released.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                _syncPropTable.Dispose();
            }
            disposed = true;
        }
        #endregion
    }

    /// <summary>
    /// One row of the property grid, holding a name, category, display name, tick and enabled
    /// state. Its Parent link lets a tick change mark the dialog as changed and refresh the
    /// select-all box.
    /// </summary>
    public class SpelProperty : INotifyPropertyChanged
    {
        #region Public Properties

        private bool _isSelected;
        private string _propertyName;
        private string _propertyCategory;
        private string _propertyDisplayName;
        private string _displayMsg;
        private bool _isEnabled = true;

        public SpelProperty(string propertyName, string propertyCategory, string propertyDisplayName)
        {
            _propertyName = propertyName;
            _propertyCategory = propertyCategory;
            _propertyDisplayName = propertyDisplayName;
        }

        /// <summary>
        /// The IsSelected setter uses this directly, so it must be set before the user can tick the
        /// row.
        /// </summary>
        public CopyCableUDFsViewModel Parent
        {
            get;
            set;
        }    

        public string PropertyName
        {
            get
            {
                return _propertyName;
            }
            set
            {
                _propertyName = value;
            }
        }

        public string PropertyCategory
        {
            get
            {
                return _propertyCategory;
            }
            set
            {
                _propertyCategory = value;
            }
        }

        public string PropertyDisplayName
        {
            get
            {
                return _propertyDisplayName;
            }
            set
            {
                _propertyDisplayName = value;
            }
        }

        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                if (_isSelected != value)
                {
                    // Passes true so the parent recomputes the select-all state, unlike the bulk
                    // path in AllSelected.
                    SetIsSelected(value, true);
                    Parent.EnableApplyButton = true;
                }
            }
        }

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set
            {
                if (_isEnabled != value)
                {
                    _isEnabled = value;
                    OnPropertyChanged("IsEnabled");
                }
            }
        }

        public string DisplayMsg
        {
            get { return _displayMsg; }
            set
            {
                if (_displayMsg != value)
                {
                    _displayMsg = value;
                    OnPropertyChanged("DisplayMsg");
                }
            }
        }
        #endregion

        /// <summary>
        /// Sets the tick and raises IsSelected. updateParent chooses whether the parent
        /// re-evaluates AllSelected, which bulk updates skip.
        /// </summary>
        public void SetIsSelected(bool value, bool updateParent)
        {
            _isSelected = value;

            // When a property has been selected or unselected then update the select all check box status.
            if (updateParent && Parent != null)
            {
                Parent.UpdateAllSelected();
            }

            OnPropertyChanged("IsSelected");
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region Property Updates

        /// <summary>
        /// Fires a property changed event.
        /// </summary>
        /// <param name="propertyName">Property name</param>
        public void OnPropertyChanged([CallerMemberName] string propertyName="")
        {
            // It will handle the events.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }  
        #endregion
    }
}
