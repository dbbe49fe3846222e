/*
 * Loads every Document item whose lock attribute is set into an observable list of SpelDocument
 * rows, and releases the locks of the checked rows when Apply runs. Construction opens the common
 * BO on the given connection, loads the list and creates the three commands bound by the buttons.
 * Apply clears the lock on each selected item, saves it through the same BO, and reloads so
 * released documents drop out of the list. The header checkbox (AllSelected) and the row
 * checkboxes (IsSelected) are kept in step through each row's SelectedChanged event and the
 * _isSelFromRoot flag. Failures are not shown here but handed to the view through
 * ExceptionOccured.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using System.Windows;
using Valnovex.Spel.BO.Common;
using System.ComponentModel;
using SpelLockedDocuments.PresentationLayer.Model;
using Valnovex.Spel.SpelItems;
using Valnovex.Spel.WPF.Utilities;
using System.Runtime.CompilerServices;
using Valnovex.BELTEVIK;
using SpelUtilities;

namespace SpelLockedDocuments.PresentationLayer.ViewModel
{
    /// <summary>
    /// Represents the viewmodel
    /// </summary>
    public class LockedDocumentViewModel: DependencyObject, INotifyPropertyChanged
    {
        #region data members

        /// <summary>
        /// Represents the document table
        /// </summary>
        private const string DOCUMENT_TABLE_NAME = "Document";

        /// <summary>
        /// Static, so it is shared by every instance. The view assigns it after construction, and
        /// CanApply compares it with full control whenever Apply's availability is checked.
        /// </summary>
        public static SPUserRightsValue UserRights;

        #endregion
        #region Events
        /// <summary>
        /// The PropertyChanged event occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised with the caught exception by Apply and SaveReleaseChanges. When nobody is
        /// subscribed, the exception is dropped silently.
        /// </summary>
        public event EventHandler<ViewModelExceptionEventArgs> ExceptionOccured;
        #endregion

        #region private Propeties 

        /// <summary>
        /// Gets or sets the bo common.
        /// </summary>
        private IBOCommon BOCommon { get; set; }

        #endregion

        #region public Properties

        /// <summary>
        /// True if all documents are selected
        /// </summary>
        private bool _allSelected;

        /// <summary>
        /// Holds list of documents
        /// </summary>
        private readonly ObservableCollection<SpelDocument> _documents = new ObservableCollection<SpelDocument>();

        /// <summary>
        /// true if All is selected from header
        /// </summary>
        private bool _isSelFromRoot = true;

        /// <summary>
        /// Connection ID
        /// </summary>
        private readonly int _connectionId;

        /// <summary>
        /// Dependency Property isclose
        /// </summary>
        public static DependencyProperty IsCloseProperty =
                DependencyProperty.Register("IsClose", typeof(bool), typeof(LockedDocumentViewModel), new PropertyMetadata(false));

        #endregion

        #region Constructor(s)
        /// <summary>
        /// Initializes a new instance of the LockedDocumentViewModel class.
        /// </summary>
        /// <param name="boFactory">bo factory</param>
        /// <param name="connectionId">The connection id.</param>
        public LockedDocumentViewModel(IBOFactory boFactory, int connectionId)
        {

            // do not use the items buffer of the connection
            InteropSPELCOInf.IConnectionPool conPool = new InteropSPELCO.ConnectionPoolClass();
            // This setting is changed through the COM connection pool before the BO is opened and
            // before the first retrieval runs.
            conPool[connectionId].UseItemsBuffer = false;
            //set connection id
            _connectionId = connectionId;
            //Get common bo
            BOCommon = boFactory.OpenBO(Constants.COMMON_BO_OBJECT, connectionId);
            //retrieve locked items
            RetrieveLockedItems();
            //set command handlers
            OnApplyBtnClickCommand = new DelegateCommand(Apply, CanApply);
            // Help and Close are always enabled; Apply is enabled only while CanApply returns
            // true.
            OnHelpBtnClickCommand = new DelegateCommand(Help, CanHelp);
            OnCloseBtnClickCommand = new DelegateCommand(Close, CanClose);
        }

        #endregion

        #region Commands

        /// <summary>
        /// Gets the OnApplyBtnClick command.
        /// </summary>
        /// <value>
        /// The OnApplyBtnClick command.
        /// </value>
        public ICommand OnApplyBtnClickCommand { get; private set; }
        /// <summary>
        /// Gets or sets the OnHelpBtnClick command.
        /// </summary>
        /// <value>
        /// The OnHelpBtnClick command.
        /// </value>
        public ICommand OnHelpBtnClickCommand { get; private set; }
        /// <summary>
        /// Gets or sets the OnCloseBtnClick command.
        /// </summary>
        /// <value>
        /// The OnCloseBtnClick command.
        /// </value>
        public ICommand OnCloseBtnClickCommand { get; private set; }

        #endregion

        #region Command Logic

        /// <summary>
        /// Determines whether this instance can apply the specified object.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns>
        /// true if it can apply; otherwise, false.
        /// </returns>
        public bool CanApply(object obj)
        {
            // Needs both at least one checked row and full-control rights. For example, with three
            // unchecked rows Any returns false and Apply stays disabled even for full control;
            // with an empty list it is always false.
            return Documents.Any(document => document.IsSelected)
                   && (UserRights == SPUserRightsValue.SPUserRightsFullControl);
        }

        /// <summary>
        /// Releases the selected documents.
        /// </summary>
        /// <param name="obj">The object.</param>
        public void Apply(object obj)
        {
            // Reloading after saving is what removes released documents from the grid, since the
            // query only returns items whose lock attribute is not null.
            try
            {
                //release selected items
                SaveReleaseChanges();

                //retrieve locked items
                RetrieveLockedItems();
            }
            catch (Exception exception)
            {
                // Failures from either step are reported through ExceptionOccured instead of being
                // thrown from the command.
                OnExceptionOccured(new ViewModelExceptionEventArgs(exception));
            }
        }

        /// <summary>
        /// Determines whether this instance can help the specified object.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns>
        /// true if it can help; otherwise, false.
        /// </returns>
        public bool CanHelp(object obj)
        {
            // Help has no precondition, so the button and F1 are always available.
            return true;
        }

        /// <summary>
        /// Helps the specified object.
        /// </summary>
        /// <param name="obj">The object.</param>
        public void Help(object obj)
        {
            //Show help
            ShowHelp();
        }

        /// <summary>
        /// Determines whether this instance can close the specified object.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns>
        /// true if it can close; otherwise, false.
        /// </returns>
        public bool CanClose(object obj)
        {
            // Close is always available; all it does is set IsClose.
            return true;
        }

        /// <summary>
        /// Closes the specified object.
        /// </summary>
        /// <param name="obj">The object.</param>
        public void Close(object obj)
        {
            //set true
            IsClose = true;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Retrieves the locked items.
        /// </summary>
        private void RetrieveLockedItems()
        {

            //prepare navigation XML

            NavigationXML navigationXML = new NavigationXML();
            // Builds a query for items of the Document type whose lock attribute is not null, so
            // only documents that currently hold a lock are returned.
            navigationXML.ItemType(DOCUMENT_TABLE_NAME);
            navigationXML.AddFilterItem(Constants.SP_LOCKED_BY, "!=", "null");

            //execute xml string
            ISPELItemsCollection collection;

            //Set UseItemsBuffer = false for retrieving Locked Documents
            //reason:
            //  while we release document, that document will be still as a Locked documents till
            //  we re-retrieving from database
            //exception handler: need restore previous setting UseItemsBuffer = true 
            try
            {
                var connection = Valnovex.Spel.ApplicationManager.Factory.GetConnection(_connectionId);
                connection.UseItemsBuffer = false;
                collection = BOCommon.RetrieveItems(navigationXML.Xml);
            }
            finally
            {
                // This runs even when the retrieval throws, so the connection always ends with the
                // buffer turned back on. An exception then leaves the method before the list is
                // cleared, so the old rows stay in place.
                var connection = Valnovex.Spel.ApplicationManager.Factory.GetConnection(_connectionId);
                connection.UseItemsBuffer = true;
            }

            //clear collection
            _documents.Clear();

            //uncheck the header to match the unchecked rows that follow
            AllSelected = false;

            //iterate and add to document
            foreach (ISPELItem item in collection)
            {
                //Cast to SPELItem
                SPELItem spelItem = (SPELItem) item;

                //create document
                SpelDocument spelDocument = new SpelDocument(spelItem);

                //subscribe selected changed event
                if (spelDocument.IsSubscribed == false)
                {
                    // A freshly built wrapper has no subscribers, so this attaches exactly one
                    // handler per row; the check guards against a second one.
                    spelDocument.SelectedChanged += doc_SelectedChanged;   
                }

                // Rows are added with IsSelected false, so after a reload every row starts
                // unchecked.
                _documents.Add(spelDocument);
            }
        }

        /// <summary>
        /// Handles the SelectedChanged event of the doc control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void doc_SelectedChanged(object sender, EventArgs e)
        {
            //check all selected
            bool? builtIn = Documents.All(document => document.IsSelected);

            //using the boolean flag to block the event propagation
            _isSelFromRoot = false;

            //true if all selected
            if (builtIn == true)
            {
                // Because a bool stored in the nullable is never null, exactly one of the two
                // branches runs. Clearing _isSelFromRoot first makes the AllSelected setter update
                // only the header, without pushing the value back to every row; the setter then
                // resets the flag to true. Example: with three rows and two checked, checking the
                // third makes All true, so the header becomes checked.
                AllSelected = true;
            }

            //if not all selected
            if (builtIn == false)
            {
                AllSelected = false;
            }
        }

        /// <summary>
        /// Saves the release changes.
        /// </summary>
        private void SaveReleaseChanges()
        {
            // The loop stops at the first failing save. Earlier items stay released in the store,
            // while later ones keep their locks. The failing item has already had its attribute
            // cleared in memory, and an item without the lock attribute is saved unchanged,
            // because the SP_LockedBy setter ignores it.
            try
            {
                //iterate collection
                foreach (SpelDocument spelDocument in Documents)
                {
                    //call modify on selected items
                    if (spelDocument.IsSelected)
                    {
                        //empty it to remove the lock
                        spelDocument.SP_LockedBy = null;

                        //save the item
                        BOCommon.SaveItem(spelDocument.SpelItem);
                    }
                }
            }
            catch (Exception exception)
            {
                // Reporting here means the exception does not reach Apply's own catch unless an
                // ExceptionOccured subscriber throws it again.
                OnExceptionOccured(new ViewModelExceptionEventArgs(exception));
            }
        }

        /// <summary>
        /// Called when [exception occured].
        /// </summary>
        /// <param name="e">The <see cref="ViewModelExceptionEventArgs"/> instance containing the event data.</param>
        protected virtual void OnExceptionOccured(ViewModelExceptionEventArgs e)
        {
            // The delegate is copied to a local before the null check, so an unsubscribe between
            // the check and the call can't leave it null.
            EventHandler<ViewModelExceptionEventArgs> handler = ExceptionOccured;
            if (handler != null) handler(this, e);
        }

        /// <summary>
        /// Shows the help.
        /// </summary>
        public static void ShowHelp()
        {
            HtmlHelpNET.HtmlHelp helpWindow = new HtmlHelpNET.HtmlHelp();
            // Static and free of instance state, so F1 and the Help button open the same topic of
            // the same help file.
            helpWindow.ShowHelpTopic(Constants.OPTION_MANAGER_HELP_FILE, Constants.HELP_TOPIC_ID);
        }

        /// <summary>
        /// Called when [property changed].
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        public void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            // The caller attribute supplies the member name when none is passed; AllSelected
            // passes its name explicitly.
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        /// <summary>
        /// This property indicates the window to be closed
        /// </summary>
        public bool IsClose
        {
            // Stored in the dependency property system through IsCloseProperty, with a default of
            // false; only Close sets it, to true.
            get { return (bool)GetValue(IsCloseProperty); }
            set { SetValue(IsCloseProperty, value); }
        }

        /// <summary>
        /// True if all documents are selected
        /// </summary>
        public bool AllSelected
        {
            get { return _allSelected; }
            set
            {
                // Only a real change does any work, so setting the same value twice notifies
                // nothing and touches no rows.
                if (_allSelected != value)
                {
                    _allSelected = value;

                    // set the flag as true so that we can do work only from Root node
                    if (_isSelFromRoot)
                    {
                        //iterate documents and un-subscribe
                        foreach (SpelDocument spelDocument in Documents)
                        {
                            // For a header click (_isSelFromRoot true), each row's handler is
                            // detached before its IsSelected is set. This stops every row from
                            // calling doc_SelectedChanged and re-entering this setter mid-loop.
                            if (spelDocument.IsSubscribed)
                            {
                                spelDocument.SelectedChanged -= doc_SelectedChanged;
                            }

                            spelDocument.IsSelected = _allSelected;
                        }
                    }

                    //set all selected change
                    OnPropertyChanged("AllSelected");

                    //iterate items and subscribe
                    foreach (SpelDocument spelDocument in Documents)
                    {
                        // After notifying, a handler is reattached to every row that lacks one,
                        // restoring exactly one subscription per row. When the change came from
                        // doc_SelectedChanged, no handler was removed, so nothing is added.
                        if (spelDocument.IsSubscribed == false)
                        {
                            spelDocument.SelectedChanged += doc_SelectedChanged;
                        }
                    }
                }
                //reset to its default, for the main node expansion do nothing
                _isSelFromRoot = true;
            }
        }

        /// <summary>
        /// Gets the list of documents
        /// </summary>
        public ObservableCollection<SpelDocument> Documents
        {
            // The same collection instance lives as long as the view model; reloads clear and
            // refill it rather than replace it, so the grid binding stays attached.
            get { return _documents; }
        }
    }
}
