/*
 * View model behind the dialog that adds a new operating case or edits an existing one. It is
 * built from the selected OperatingCaseModel, or from null for a new case, and copies the case
 * into its own fields. The mode is taken from WindowTitle: a title equal to resource string 1353
 * means insert and any other title means update, so the title must be set before Save or Help
 * runs. Save checks the name against the shared OperatingCaseViewModel.OperationCasesDetails list,
 * writes through the shared OperatingCaseViewModel.BOOperatingCase, reloads the list and then
 * requests closing. Errors and message boxes are raised as events for the view to present.
 */
namespace SpelOperatingCase.PresentationLayer.ViewModels
{
    using System;
    using HtmlHelpNET;
    using Valnovex.Spel.SpelItems;
    using Valnovex.Spel.WPF.Utilities;
    using System.Windows;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using SpelWPFNetUtil;
    using SpelOperatingCase.Common;
    using SpelUtilities;
    using SpelOperatingCase.PresentationLayer.Models;

    /// <summary>
    /// View Model class for Case details view.
    /// </summary>
    public class CaseManageViewModel : DependencyObject, INotifyPropertyChanged
    {
        /// <summary>
        /// Denotes is window need to close flag.
        /// </summary>
        public static DependencyProperty IsCloseProperty = DependencyProperty.Register("IsClose", typeof(bool), typeof(CaseManageViewModel), new PropertyMetadata(false));

        #region Private Variables
        /// <summary>
        /// Operating case table name.
        /// </summary>
        private const string OPERATING_CASE_TABLE_NAME = "OperatingCase";

        /// <summary>
        /// Case name column name.
        /// </summary>
        private const string SP_CASE_NAME = "SP_CaseName";

        /// <summary>
        /// Case description column name.
        /// </summary>
        private const string SP_CASE_DESCRIPTION = "Description";

        /// <summary>
        /// Is active column name.
        /// </summary>
        private const string SP_IS_ACTIVE = "SP_IsActive";

        /// <summary>
        /// Is governing case column name.
        /// </summary>
        private const string IS_GOVERNING_CASE = "SP_IsGoverningCase";

        /// <summary>
        /// Case name contains input case name.
        /// </summary>
        private string _caseName;

        /// <summary>
        /// Old case name contains case name before updation.
        /// </summary>
        private readonly string _oldCaseName;

        /// <summary>
        /// Case Description contains description of the particular case.
        /// </summary>
        private string _caseDescription;

        /// <summary>
        /// Holds window title. 
        /// </summary>
        private string _windowTitle;

        /// <summary>
        /// Case ID contains id of the case for updation purpose.
        /// </summary>
        private readonly string _caseID;

        /// <summary>
        /// IsGoverningCase contains governing option.
        /// </summary>
        private bool _isGoverningCase;

        /// <summary>
        /// Governing checkbox value changed flag.
        /// </summary>
        private bool _governingCaseSelectionChanged;

        /// <summary>
        /// Contains Save button command.
        /// </summary>
        private readonly DelegateCommand _onSaveBtnClickCommand;

        /// <summary>
        /// Contains close button command.
        /// </summary>
        private readonly DelegateCommand _onCloseBtnClickCommand;

        /// <summary>
        /// Contains help button command.
        /// </summary>
        private readonly DelegateCommand _onHelpBtnClickCommand;

        /// <summary>
        /// Text for the view's banner; it is set only in the constructor, when the case being
        /// edited is the governing one.
        /// </summary>
        private string _displayMessage;

        /// <summary>
        /// Starts true, so Save stays disabled until a setter for CaseName, CaseDescription or
        /// IsGoverningCase records a real change.
        /// </summary>
        private bool _cannotSaveFlag = true;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="CaseManageViewModel"/> class.
        /// </summary>
        /// <param name="SelectedItem">Selected item.</param>
        public CaseManageViewModel(OperatingCaseModel SelectedItem)
        {
            // A null selection means a new case: every field starts empty or false, and
            // _oldCaseName stays null.
            if (SelectedItem == null)
            {
                this._caseName = string.Empty;
                this._caseDescription = string.Empty;
                this._caseID = string.Empty;
                this._isGoverningCase = false;
            }
            else
            {
                this._caseName = SelectedItem.SP_CaseName;
                // The loaded name is kept so the edit-mode uniqueness check can skip the case's
                // own name; for example, saving "Base" unchanged is not a duplicate of itself.
                this._oldCaseName = this._caseName;
                this._caseDescription = SelectedItem.SP_CaseDescription;
                // This id is used later by UpdateCase to fetch the record from the store.
                this._caseID = SelectedItem.SP_ID;
                this._isGoverningCase = SelectedItem.SP_IsGoverningCase;
                // Opening the governing case for editing shows resource message 1377 through
                // DisplayMessage.
                if (this._isGoverningCase)
                {
                    this._displayMessage = Resource.GetResource(ResourcesCompNames.CommonResources).GetString(1377);
                }
            }

            // Each command pairs an action with a CanExecute predicate; CanSave decides whether
            // Save is enabled, while CanClose and CanHelp always return true.
            this._onSaveBtnClickCommand = new DelegateCommand(new Action<object>(this.Save), new Predicate<object>(this.CanSave));
            this._onCloseBtnClickCommand = new DelegateCommand(new Action<object>(this.Close), new Predicate<object>(this.CanClose));
            this._onHelpBtnClickCommand = new DelegateCommand(new Action<object>(this.Help), new Predicate<object>(this.CanHelp));
        }

        /// <summary>
        /// Event which notifies that a change has occurred in the property that was set.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Event tells that an exception is occurred.
        /// </summary>
        public event EventHandler<ViewModelExceptionEventArgs> ExceptionOccured;

        /// <summary>
        /// Event tells that message box has to be loaded.
        /// </summary>
        public event EventHandler<MessageBoxEventArgs> MessageBoxCaseManageViewModelRequest;

        /// <summary>
        /// Gets or sets CaseName.
        /// </summary>
        public string CaseName
        {
            get
            {
                return this._caseName;
            }

            set
            {
                // Only a real change is recorded; setting the same text neither raises
                // PropertyChanged nor enables Save.
                if (this._caseName != value)
                {
                    this._caseName = value;
                    // Any edit clears the flag, which is what lets CanSave return true.
                    this._cannotSaveFlag = false;
                    this.OnPropertyChanged("CaseName");
                }
            }
        }

        /// <summary>
        /// Gets or sets CaseDescription.
        /// </summary>
        public string CaseDescription
        {
            get
            {
                return this._caseDescription;
            }

            set
            {
                if (this._caseDescription != value)
                {
                    // A description change alone is enough to enable Save, as long as the name is
                    // not empty.
                    this._caseDescription = value;
                    this._cannotSaveFlag = false;
                    this.OnPropertyChanged("CaseDescription");
                }
            }
        }

        /// <summary>
        /// Gets or sets IsGoverningCase.
        /// </summary>
        public bool IsGoverningCase
        {
            get
            {
                return this._isGoverningCase;
            }

            set
            {
                if (this._isGoverningCase != value)
                {
                    // No PropertyChanged is raised here; the change is recorded only in the
                    // fields.
                    this._isGoverningCase = value;
                    this._cannotSaveFlag = false;
                    // This flag stays true even if the box is toggled back. For example, checking
                    // then unchecking leaves it true while _isGoverningCase is false, and
                    // UpdateCase then writes nothing for the flag because it needs both to be
                    // true.
                    this._governingCaseSelectionChanged = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets window title name.
        /// </summary>
        public string WindowTitle
        {
            get
            {
                return this._windowTitle;
            }

            set
            {
                if (this._windowTitle != value)
                {
                    // The title is also the mode selector used by Save, ShowHelp and
                    // CheckCaseNameUniqueness, so changing its text changes behaviour.
                    this._windowTitle = value;
                    this.OnPropertyChanged("WindowTitle");
                }
            }
        }

        /// <summary>
        /// Gets or sets display message.
        /// </summary>
        public string DisplayMessage
        {
            get
            {
                return this._displayMessage;
            }

            set
            {
                if (this._displayMessage != value)
                {
                    this._displayMessage = value;
                    this.OnPropertyChanged("DisplayMessage");
                }
            }
        }

        /// <summary>
        /// Gets or sets the value of IsClose property.
        /// </summary>
        public bool IsClose
        {
            get
            {
                // IsClose lives in the IsCloseProperty dependency property with a default of
                // false, so its changes go through the WPF property system rather than
                // PropertyChanged.
                return (bool)this.GetValue(CaseManageViewModel.IsCloseProperty);
            }

            set
            {
                this.SetValue(CaseManageViewModel.IsCloseProperty, value);
            }
        }

        /// <summary>
        /// Gets OnSaveBtnClickCommand.
        /// </summary>
        public DelegateCommand OnSaveBtnClickCommand
        {
            get
            {
                return this._onSaveBtnClickCommand;
            }
        }

        /// <summary>
        /// Gets OnCloseBtnClickCommand.
        /// </summary>
        public DelegateCommand OnCloseBtnClickCommand
        {
            get
            {
                return this._onCloseBtnClickCommand;
            }
        }

        /// <summary>
        /// Gets OnHelpBtnClickCommand.
        /// </summary>
        public DelegateCommand OnHelpBtnClickCommand
        {
            get
            {
                return this._onHelpBtnClickCommand;
            }
        }

        /// <summary>
        /// This method tells the save button status.
        /// </summary>
        /// <param name="obj">Command parameter.</param>
        /// <returns>Returns true if save button is enabled; otherwise false.</returns>
        public bool CanSave(object obj)
        {
            // Example: an empty name gives false; a loaded name "Peak" left untouched gives false
            // because _cannotSaveFlag is still true; after any edit it gives true. A name of only
            // spaces is not null or empty, so it passes this check.
            return !string.IsNullOrEmpty(this._caseName) && !this._cannotSaveFlag;
        }

        /// <summary>
        /// This method invokes when save button is clicked.
        /// </summary>
        /// <param name="obj">Command parameter.</param>
        public void Save(object obj)
        {
            try
            {
                // The uniqueness check runs before any write, so a duplicate name never reaches
                // the store.
                bool duplicateFlag = this.CheckCaseNameUniqueness();
               
                if (duplicateFlag == false)
                {
                    // Only a title exactly equal to resource string 1353, compared ordinally,
                    // selects insert; every other title, including null, selects update.
                    if (string.CompareOrdinal(this._windowTitle, Resource.GetResource(ResourcesCompNames.CommonResources).GetString(1353)) == 0)
                    {
                        this.InsertNewCase();
                    }
                    else
                    {
                        this.UpdateCase();
                    }

                    // The shared list is emptied and then refilled from the store, so the grid and
                    // later uniqueness checks see the record just written.
                    OperatingCaseViewModel.OperationCasesDetails.Clear();
                    OperatingCaseViewModel.RetrieveOperatingCases();
                    // These assignments go through the setters, so the view is notified; IsClose
                    // is set last, after the data has been reloaded.
                    this.CaseName = string.Empty;
                    this.CaseDescription = string.Empty;
                    this.IsClose = true;
                }
                else
                {
                    // On a duplicate name, the message box request shows resource message 1366 and
                    // the dialog stays open with its input intact.
                    string message = Resource.GetResource(ResourcesCompNames.CommonResources).GetString(1366);
                    this.MessageBox_Show(this.ProcessMessageBoxAnswer, message, this._windowTitle, MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the check or the reload are forwarded to ExceptionOccured, and
                // IsClose is never set. InsertNewCase and UpdateCase pass their exceptions on,
                // so a failed write neither reloads the list nor closes.
                this.OnExceptionOccured(new ViewModelExceptionEventArgs(ex));
            }
        }

        /// <summary>
        /// This method tells the close button status.
        /// </summary>
        /// <param name="obj">Command parameter.</param>
        /// <returns>Returns true if close button is enabled; otherwise false.</returns>
        public bool CanClose(object obj)
        {
            return true;
        }

        /// <summary>
        /// This method invokes when close button is clicked.
        /// </summary>
        /// <param name="obj">Sender.</param>
        public void Close(object obj)
        {
            this.IsClose = true;
        }

        /// <summary>
        /// This method tells the help button status.
        /// </summary>
        /// <param name="obj">Command parameter.</param>
        /// <returns>Returns true if help button is enabled; otherwise false.</returns>
        public bool CanHelp(object obj)
        {
            return true;
        }

        /// <summary>
        /// This method invokes when help button is clicked.
        /// </summary>
        /// <param name="obj">Sender.</param>
        public void Help(object obj)
        {
            this.ShowHelp();
        }

        /// <summary>
        /// Launch HTML help to show help for this object.
        /// </summary>
        private void ShowHelp()
        {
            HtmlHelp helper = new HtmlHelp();

            // The same title test as in Save picks the add-cases topic in insert mode and the
            // edit-cases topic otherwise, both from the option manager help file.
            if (string.CompareOrdinal(this._windowTitle, Resource.GetResource(ResourcesCompNames.CommonResources).GetString(1353)) == 0)
            {
                helper.ShowHelpTopic(Constants.OPTION_MANAGER_HELP_FILE, Constants.HELP_TOPIC_ID_ADD_CASES);
            }
            else
            {
                helper.ShowHelpTopic(Constants.OPTION_MANAGER_HELP_FILE, Constants.HELP_TOPIC_ID_EDIT_CASES);
            }
        }

        /// <summary>
        /// This method check the duplicate cases
        /// </summary>
        private bool CheckCaseNameUniqueness()
        {
            bool isCaseNameExist = false;

            // Both branches scan the whole shared list, with ordinal and therefore case-sensitive
            // comparison, so "peak" and "Peak" count as different names.
            if (string.CompareOrdinal(this._windowTitle, Resource.GetResource(ResourcesCompNames.CommonResources).GetString(1353)) == 0)
            {
                foreach (OperatingCaseModel oper in OperatingCaseViewModel.OperationCasesDetails)
                {
                    // In insert mode the typed name is trimmed before comparison, so " Peak "
                    // matches a stored "Peak". The loop does not stop at the first match, but the
                    // result is the same.
                    if (string.CompareOrdinal(oper.SP_CaseName, this._caseName.Trim()) == 0)
                    {
                        isCaseNameExist = true;
                    }
                }
            }
            else
            {
                foreach (OperatingCaseModel oper in OperatingCaseViewModel.OperationCasesDetails)
                {
                    // In edit mode the name is also trimmed, and a match on the case's original
                    // name is ignored. Example: renaming "Base" to "Peak" when "Peak" exists
                    // returns true, while keeping "Base" returns false.
                    if (string.CompareOrdinal(oper.SP_CaseName, this._caseName.Trim()) == 0 && (string.CompareOrdinal(oper.SP_CaseName, this._oldCaseName) != 0))
                    {
                        isCaseNameExist = true;
                    }
                }
            }

            return isCaseNameExist;
        }

        /// <summary>
        /// This method invokes to insert new case.
        /// </summary>
        private void InsertNewCase()
        {
            try
            {
                // An item is first obtained from NewItem with false, filled in, and then passed
                // back to NewItem with true on the last line.
                ISPELItem boCaseItem = OperatingCaseViewModel.BOOperatingCase.NewItem(false, OPERATING_CASE_TABLE_NAME);
                boCaseItem.Attributes[SP_CASE_NAME].Value = this._caseName;
                boCaseItem.Attributes[SP_CASE_DESCRIPTION].Value = this._caseDescription;
                // New cases always start inactive: index (int)False is 1, which
                // OperatingCaseModel.SP_IsActive reads as false.
                boCaseItem.Attributes[SP_IS_ACTIVE].Index = (int)Constants.TrueFalse.False;
                if (this._isGoverningCase)
                {
                    // The existing governing case is cleared before the new one is marked, so at
                    // most one stored case carries index 2.
                    RemoveOldGoverningCase();
                    boCaseItem.Attributes[IS_GOVERNING_CASE].Index = (int)Constants.TrueFalse.True;
                }
                else
                {
                    boCaseItem.Attributes[IS_GOVERNING_CASE].Index = (int)Constants.TrueFalse.False;
                }

                // The filled item is handed back to NewItem with true; only this call uses the
                // values set above.
                OperatingCaseViewModel.BOOperatingCase.NewItem(true, OPERATING_CASE_TABLE_NAME, boCaseItem);
            }
            catch (Exception)
            {
                // Failures here are passed on to Save, which reports them through
                // ExceptionOccured and keeps the dialog open.
                throw;
            }
        }

        /// <summary>
        /// This method invokes to update case.
        /// </summary>
        private void UpdateCase()
        {
            try
            {
                // The record is fetched again by the SP_ID captured in the constructor rather than
                // reused from the grid model.
                ISPELItem boCaseItem = this.SelectOperatingCaseTable(this._caseID);
                boCaseItem.Attributes[SP_CASE_NAME].Value = this._caseName;
                boCaseItem.Attributes[SP_CASE_DESCRIPTION].Value = this._caseDescription;
                // The governing flag is written only when it has been turned on in this dialog;
                // otherwise the stored flag is left exactly as loaded.
                if (this._isGoverningCase && this._governingCaseSelectionChanged)
                {
                    RemoveOldGoverningCase();
                    boCaseItem.Attributes[IS_GOVERNING_CASE].Index = (int)Constants.TrueFalse.True;
                }

                // One SaveItem call stores the name, the description and any governing change
                // together.
                OperatingCaseViewModel.BOOperatingCase.SaveItem(boCaseItem);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// This method removes properties of old governing case.
        /// </summary>
        private static void RemoveOldGoverningCase()
        {
            NavigationXML objNavigation = new NavigationXML();
            objNavigation.ItemType(OPERATING_CASE_TABLE_NAME);
            // The filter compares against the string form of (int)TrueFalse.True, which is "2",
            // the index that marks the governing case.
            objNavigation.AddFilterItem(IS_GOVERNING_CASE, "=", ((int)Constants.TrueFalse.True).ToString(), NavigationConjunctions.conjAND);
            ISPELItem operatingCaseItem = OperatingCaseViewModel.BOOperatingCase.RetrieveItem(objNavigation.Xml);
            // The previous governing case is set to index 1 (False) and saved before the caller
            // marks its own item.
            operatingCaseItem.Attributes[IS_GOVERNING_CASE].Index = (int)Constants.TrueFalse.False;
            OperatingCaseViewModel.BOOperatingCase.SaveItem(operatingCaseItem);
        }

        /// <summary>
        /// This method returns specified operating case.
        /// </summary>
        /// <param name="id">Case id value.</param>
        /// <returns>Returns specified ISPELItem object.</returns>
        private ISPELItem SelectOperatingCaseTable(string id)
        {
            NavigationXML objNavigation = new NavigationXML();
            objNavigation.ItemType(OPERATING_CASE_TABLE_NAME);
            // The filter matches the record whose SP_ID equals the given id, as read from
            // OperatingCaseModel.SP_ID.
            objNavigation.AddFilterItem(Constants.SP_ID_NUMBER, "=", id, NavigationConjunctions.conjAND);
            ISPELItem operatingCaseItem = OperatingCaseViewModel.BOOperatingCase.RetrieveItem(objNavigation.Xml);   
            return operatingCaseItem;
        }

        /// <summary>
        /// Event notifies View that ViewModel has raised an exception.
        /// </summary>
        /// <param name="e">Holds exception details.</param>
        protected virtual void OnExceptionOccured(ViewModelExceptionEventArgs e)
        {
            // The handler is copied to a local before the null test, so a subscriber leaving
            // between the test and the call cannot cause a null invocation.
            EventHandler<ViewModelExceptionEventArgs> exceptionOccuredEventHandler = this.ExceptionOccured;

            if (!ReferenceEquals(exceptionOccuredEventHandler, null))
            {
                exceptionOccuredEventHandler(this, e);
            }
        }

        /// <summary>
        /// Shows the specified message box in the parent window
        /// </summary>
        /// <param name="resultAction">Action to be taken when button in MessageBox is clicked</param>
        /// <param name="messageBoxText">Message</param>
        /// <param name="caption">Popup Caption</param>
        /// <param name="button">Button to be shown on MessageBox</param>
        /// <param name="icon">Icon to be shown on MessageBox</param>
        /// <param name="defaultResult">Default result on MessageBox</param>
        /// <param name="options">Options to be shown on MessageBox</param>
        protected void MessageBox_Show(Action<MessageBoxResult> resultAction, string messageBoxText, string caption = "", MessageBoxButton button = MessageBoxButton.OK, MessageBoxImage icon = MessageBoxImage.None, MessageBoxResult defaultResult = MessageBoxResult.None, MessageBoxOptions options = MessageBoxOptions.None)
        {
            // With no subscriber the request is dropped, and the message is never shown.
            if (this.MessageBoxCaseManageViewModelRequest != null)
            {
                this.MessageBoxCaseManageViewModelRequest(this, new MessageBoxEventArgs(resultAction, messageBoxText, caption, button, icon, defaultResult, options));
            }
        }

        /// <summary>
        /// This method handles MessageBox result info.
        /// </summary>
        /// <param name="result">holds user input value.</param>
        private void ProcessMessageBoxAnswer(MessageBoxResult result)
        {
        }

        /// <summary>
        /// When any Property is changed need to update UI immidiately using this call back function..
        /// </summary>
        /// <param name="propertyName">gives property name</param>
        public void OnPropertyChanged([CallerMemberName]string propertyName = "")
        {
            // When called with no argument, CallerMemberName supplies the calling member's name;
            // the setters here pass explicit names instead.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
