/*
 * Drives the switch-case dialog. On construction it loads every operating case into the bound
 * collection, reads all documents to see whether any is locked, and gets the drawing application
 * so it can check for open drawings. Switch first asks for confirmation through
 * MessageBoxViewModelRequest, whose callback sets _isMsgBoxReturnedYes. It then saves the old and
 * new active cases and updates equipment rows, model item counts and label representations in one
 * transaction, committing only if every step reports success and rolling back otherwise. Errors go
 * out through ExceptionOccured, and closing is signalled through IsClose.
 */
using SpelSwitchCase.PresentationLayer.Models;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using Valnovex.Spel.BO.Common;
using static Valnovex.Spel.BO.Factory;
using Valnovex.Spel.SpelItems;
using Valnovex.Spel.WPF.Utilities;
using Valnovex.Spel.Logging;
using WelleLia;
using InteropISPClientData3V2;
using InteropSPELCO;
using InteropSPELCOInf;
using SpelUtilities;
using Valnovex.BELTEVIK.SPConnect420;
using Application = Valnovex.RAD2D.Interop.RAD2D.Application;
using SpelWPFNetUtil;
using SpelSwitchCase.Common;
using static SpelSwitchCase.Common.Constants;

namespace SpelSwitchCase.PresentationLayer.ViewModels
{
    public class SwitchCaseViewModel : DependencyObject
    {
        #region Fields

        public event EventHandler<ViewModelExceptionEventArgs> ExceptionOccured;

        /// <summary>
        /// Set false when loading fails, so the view skips showing the dialog.
        /// </summary>
        public bool BoolOpenWindow = true;
        private readonly ObservableCollection<SwitchCaseModel> _operatingCaseCollection = new ObservableCollection<SwitchCaseModel>();
        private readonly IConnectionPool _connectionPool = new ConnectionPoolClass();
        private readonly int _connectionId;
        private string _titleMsgBoxWindow;
        private Application _radApplication;
        /// <summary>
        /// Starts true, so a box with no subscriber or an OK-only box leaves the answer as yes;
        /// only a No answer clears it.
        /// </summary>
        private bool _isMsgBoxReturnedYes = true;
        /// <summary>
        /// Set during loading when any document has a non-empty SP_LockedBy value.
        /// </summary>
        private bool _isOtherUsersLockDocuments;

        private readonly DelegateCommand _onCloseBtnClickCommand;
        private readonly DelegateCommand _onHelpBtnClickCommand;
        private readonly DelegateCommand _onSwitchBtnClickCommand;
        public static DependencyProperty IsCloseProperty = DependencyProperty.Register("IsClose", typeof(bool), typeof(SwitchCaseViewModel), new PropertyMetadata(false));
        public event EventHandler<MessageBoxEventArgs> MessageBoxViewModelRequest;
        #endregion

        public SwitchCaseViewModel(int connectionId)
        {
            _connectionId = connectionId;
            InitViewModel();

            _onCloseBtnClickCommand = new DelegateCommand(Close, CanClose);
            _onHelpBtnClickCommand = new DelegateCommand(Help, CanHelp);
            _onSwitchBtnClickCommand = new DelegateCommand(Switch, CanSwitch);
        }

        #region Properties

        public ObservableCollection<SwitchCaseModel> OperatingCasesCollection => _operatingCaseCollection;

        public IBOCommon OperatingCaseBo { get; private set; }

        public bool IsClose
        {
            get
            {
                return (bool)GetValue(IsCloseProperty);
            }
            set
            {
                SetValue(IsCloseProperty, value);
            }
        }

        #endregion

        #region Commands

        public DelegateCommand OnCloseBtnClickCommand { get { return _onCloseBtnClickCommand; } }

        public DelegateCommand OnHelpBtnClickCommand { get { return _onHelpBtnClickCommand; } }

        public DelegateCommand OnSwitchBtnClickCommand { get { return _onSwitchBtnClickCommand; } }

        public bool CanHelp(object obj)
        {
            return true;
        }

        public void Help(object obj)
        {
            ShowHelp();
        }

        public bool CanClose(object obj)
        {
            return true;
        }

        public void Close(object obj)
        {
            // Clears the shared static flag, so a dialog opened later does not start with Switch
            // enabled.
            SwitchCaseModel.IsActiveCaseRowChanged = false;
            this.IsClose = true;
        }

        public bool CanSwitch(object obj)
        {
            return SwitchCaseModel.IsActiveCaseRowChanged;
        }

        public void Switch(object obj)
        {
            string originalActiveCaseId = string.Empty;
            string newActiveCaseId = string.Empty;

            // Returns after any refusal: open drawings, or a No answer to either confirmation.
            if (!IsSwitchCaseAllowed())
                return;

            try
            {
                // Everything from the item saves to the label update runs inside this transaction
                // on the pooled connection.
                _connectionPool[_connectionId].BeginTrans();
                foreach (SwitchCaseModel switchCaseModel in OperatingCasesCollection)
                {
                    // Only the row active at load and the newly checked row are saved. Example: A
                    // was active and B is checked, so originalActiveCaseId is A's id,
                    // newActiveCaseId is B's, and both items are saved with their new index.
                    if (switchCaseModel.OriginalActiveCase || switchCaseModel.IsActiveCase)
                    {
                        if (switchCaseModel.OriginalActiveCase)
                        {
                            originalActiveCaseId = switchCaseModel.Id;
                        }
                        if (switchCaseModel.IsActiveCase)
                        {
                            newActiveCaseId = switchCaseModel.Id;
                        }
                        // Moves the bold-font snapshot to the new state before saving, so the grid
                        // shows the new active case in bold.
                        switchCaseModel.UpdateOriginalActiveCase();
                        OperatingCaseBo.SaveItem(switchCaseModel.OperatingCaseitem);
                    }
                }

                bool boolEquipmentOperatingCase = UpdateEquipmentOperatingCaseTable(originalActiveCaseId, newActiveCaseId);
                bool boolRepresentationDirtyCount = UpdateRepresentationDirtyCount();
                // A false result from either update becomes an exception, so the catch rolls
                // everything back, including the item saves.
                if (boolEquipmentOperatingCase && boolRepresentationDirtyCount)
                {
                    _connectionPool[_connectionId].Commit();
                    // Notifies the application manager only after the commit has succeeded.
                    RefreshActiveCaseNameAndPropGrid();
                }
                else
                {
                    throw new Exception();
                }
            }
            catch (Exception ex)
            {
                _connectionPool[_connectionId].RollBack();
                OnExceptionOccured(new ViewModelExceptionEventArgs(ex));
            }
            finally
            {
                // Runs on success and failure alike, clearing the shared flag and closing the
                // dialog.
                SwitchCaseModel.IsActiveCaseRowChanged = false;
                this.Close(null);
            }
        }

        /// <summary>
        /// Shows one of three messages and reports whether the switch may go ahead. Open drawings
        /// block it with an OK box. Documents locked by others bring a Yes/No warning that defaults
        /// to No. Otherwise the user confirms the chosen case, named through ActiveCaseName. The
        /// answer is read from _isMsgBoxReturnedYes right after MessageBox_Show, so the box must
        /// already be answered when that call returns.
        /// </summary>
        private bool IsSwitchCaseAllowed()
        {
            string msgBoxText;
            var boolReturnValue = true;
            if (_radApplication != null && _radApplication.Documents.Count > 0)
            {
                msgBoxText = Resource.GetResource(ResourcesCompNames.DLLSPDocMgr).GetString(13);
                MessageBox_Show(ProcessMessageBoxAnswer, msgBoxText, _titleMsgBoxWindow, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                boolReturnValue = false;
            }
            else if (_isOtherUsersLockDocuments)
            {
                msgBoxText = Resource.GetResource(ResourcesCompNames.DLLSPDocMgr).GetString(14);
                MessageBox_Show(ProcessMessageBoxAnswer, msgBoxText, _titleMsgBoxWindow, MessageBoxButton.YesNo, MessageBoxImage.Exclamation, MessageBoxResult.No);
            }
            else
            {
                msgBoxText = string.Format(Resource.GetResource(ResourcesCompNames.DLLSPDocMgr).GetString(9), SwitchCaseModel.ActiveCaseName);
                MessageBox_Show(ProcessMessageBoxAnswer, msgBoxText, _titleMsgBoxWindow, MessageBoxButton.YesNo, MessageBoxImage.Exclamation);
            }

            if (!_isMsgBoxReturnedYes)
            {
                boolReturnValue = false;
            }

            return boolReturnValue;
        }
        
        #endregion

        #region Methods

        /// <summary>
        /// Order matters: RetrieveOperatingCases sets OperatingCaseBo, which RetrieveDocuments then
        /// uses. Any failure marks the window as not to be opened and shows a load error.
        /// </summary>
        private void InitViewModel()
        {
            try
            {
                _titleMsgBoxWindow = Resource.GetResource(ResourcesCompNames.DLLSPDocMgr).GetString(5);
                _radApplication = Valnovex.Spel.ApplicationManager.Factory.GetAppMgr().RADApplication;

                RetrieveOperatingCases();
                var documentItems = RetrieveDocuments();
                CheckDocumentLocking(documentItems);
            }
            catch
            {
                BoolOpenWindow = false;
                var message = Resource.GetResource(ResourcesCompNames.DLLSPDocMgr).GetString(4);
                MessageBox_Show(ProcessMessageBoxAnswer, message, _titleMsgBoxWindow, MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        private void CheckDocumentLocking(IEnumerable<ISPELItem> documentItems)
        {
            foreach (SPELItem documentItem in documentItems)
            {
                // Stops at the first locked document, since one is enough to trigger the lock
                // warning.
                if (!string.IsNullOrEmpty(documentItem.Attributes["SP_LockedBy"].Value.ToString()))
                {
                    _isOtherUsersLockDocuments = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Builds navigation XML for the Document item type and queries it through OperatingCaseBo,
        /// so RetrieveOperatingCases must have run first.
        /// </summary>
        private IEnumerable<ISPELItem> RetrieveDocuments()
        {
            BOFactory.OpenBO(DOCUMENT, _connectionId);
            var navigationXml = new NavigationXML();
            navigationXml.ItemType(DOCUMENT);

            try
            {
                // Item buffering is off only for this query and is restored in finally, so the
                // shared connection is left buffered even if the query throws.
                Valnovex.Spel.ApplicationManager.Factory.GetConnection(_connectionId).UseItemsBuffer = false;
                ISPELItemsCollection items = OperatingCaseBo.RetrieveItems(navigationXml.Xml);
                return items;
            }
            finally
            {
                Valnovex.Spel.ApplicationManager.Factory.GetConnection(_connectionId).UseItemsBuffer = true;
            }
            
        }

        private void RetrieveOperatingCases()
        {
            OperatingCaseBo = BOFactory.OpenBO(OPERATING_CASE_BO_OBJECT, _connectionId);
            var navigationXml = new NavigationXML();
            navigationXml.ItemType(OPERATING_CASE_BO_OBJECT);

            try
            {
                Valnovex.Spel.ApplicationManager.Factory.GetConnection(_connectionId).UseItemsBuffer = false;
                ISPELItemsCollection items = OperatingCaseBo.RetrieveItems(navigationXml.Xml);

                // Each row snapshots its own active state in its constructor as it is created
                // here.
                foreach (SPELItem item in items)
                {
                    var switchCaseItem = new SwitchCaseModel(item);
                    _operatingCaseCollection.Add(switchCaseItem);
                }
            }
            finally
            {
                Valnovex.Spel.ApplicationManager.Factory.GetConnection(_connectionId).UseItemsBuffer = true;
            }
        }

        /// <summary>
        /// Marks the old case's equipment rows False (1) and the new case's rows True (2). It then
        /// increments UpdateCount on every model item whose equipment id has an active row in
        /// T_EquipmentOperatingCase. Success means each ExecuteCommand returned 0. Case ids go into
        /// the commands as quoted literals after escaping.
        /// </summary>
        private bool UpdateEquipmentOperatingCaseTable(string originalActiveCaseId, string newActiveCaseId)
        {
            var spDataPile = (SPDataPile)OperatingCaseBo.BODataPile;

            try
            {
                var connections = (VBA.Collection)spDataPile.m_SPConnections;
                var connection = (DBConnect)connections.Item("SPEL");
                var commandOne = string.Format("UPDATE T_EquipmentOperatingCase SET SP_IsActive = {0} WHERE SP_CaseID = '{1}'",
                    (int)TrueFalse.False, EscapeSqlLiteral(originalActiveCaseId));

                var commandTwo = string.Format("UPDATE T_EquipmentOperatingCase SET SP_IsActive = {0} WHERE SP_CaseID = '{1}'",
                    (int)TrueFalse.True, EscapeSqlLiteral(newActiveCaseId));

                var firstIntResult = connection.ExecuteCommand(commandOne);
                var secondIntResult = connection.ExecuteCommand(commandTwo);

                var commandThree = string.Format("UPDATE T_ModelItem set UpdateCount = UpdateCount + 1 where SP_ID in (select SP_EquipID from T_EquipmentOperatingCase where SP_IsActive = {0})", (int)TrueFalse.True);

                var thirdIntResult = connection.ExecuteCommand(commandThree);

                return firstIntResult == 0 && secondIntResult == 0 && thirdIntResult == 0;
            }
            finally
            {
                // Releases the data pile COM object on every path, including when a command
                // throws.
                Marshal.ReleaseComObject(spDataPile);
            }
        }

        /// <summary>
        /// Doubles single quotes so the literal ends only at its closing quote: a'b becomes a''b.
        /// Null stays null.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Increments SP_DirtyCount on every representation that is the smart text of a label
        /// showing one of the listed load, power, loss or factor properties. Success means
        /// ExecuteCommand returned 0.
        /// </summary>
        private bool UpdateRepresentationDirtyCount()
        {
            var spDataPile = (SPDataPile)OperatingCaseBo.BODataPile;

            try
            {
                var connections = (VBA.Collection)spDataPile.m_SPConnections;
                var connection = (DBConnect)connections.Item("SPEL");

                var command =
                    "UPDATE T_Representation SET T_Representation.SP_DirtyCount = T_Representation.SP_DirtyCount + 1 WHERE EXISTS (SELECT 'x' FROM  T_LabelProperty WHERE T_LabelProperty.SP_SmartTextID = T_Representation.SP_ID AND T_LabelProperty.SP_LabelPropertyName IN ('BrakePower', 'ConsumedActiveLoad', 'ConsumedApparentLoad', 'ConsumedReactiveLoad', 'DemandFactor', 'EfficiencyOperating', 'OperatingMode', 'PowerFactorOperating', 'SP_CabinetAbsorbedPower', 'SP_CapacitorAbsorbedPower', 'SP_HarFilterAbsorbedPower', 'SP_HeaterAbsorbedPower', 'SP_HeatTraceAbsorbedPower', 'SP_InstrumAbsorbedPower', 'SP_OtherEEAbsorbedPower', 'SP_ReactiveLosses', 'SP_ResistiveLosses', 'SP_ResistorAbsorbedPower', 'XCoincidenceFactor', 'YCoincidenceFactor', 'ZCoincidenceFactor', 'ZZCoincidenceFactor'))";

                var intResult = connection.ExecuteCommand(command);

                return intResult == 0;
            }
            finally
            {
                Marshal.ReleaseComObject(spDataPile);
            }
        }

        private void ShowHelp()
        {
            try
            {
                var helpObj = new HtmlHelpNET.HtmlHelp();
                // Opens the fixed topic HELP_TOPIC_ID in the help file; any failure goes out
                // through ExceptionOccured instead of being thrown.
                helpObj.ShowHelpTopic("SPElectricalHelp409.chm", Constants.HELP_TOPIC_ID);
            }
            catch (Exception ex)
            {
                OnExceptionOccured(new ViewModelExceptionEventArgs(ex));
            }
        }

        protected virtual void OnExceptionOccured(ViewModelExceptionEventArgs e)
        {
            var handler = ExceptionOccured;
            if (!ReferenceEquals(handler, null))
            {
                // Raise the event
                handler(this, e);
            }
        }

        protected void MessageBox_Show(Action<MessageBoxResult> resultAction, string messageBoxText,
            string caption = "",
            MessageBoxButton button = MessageBoxButton.OK,
            MessageBoxImage icon = MessageBoxImage.None,
            MessageBoxResult defaultResult = MessageBoxResult.None,
            MessageBoxOptions options = MessageBoxOptions.None)
        {

            // With no subscriber no box appears and resultAction is never called.
            if (MessageBoxViewModelRequest != null)
            {
                MessageBoxViewModelRequest(this, new MessageBoxEventArgs(resultAction, messageBoxText, caption,

                button,
                icon,
                defaultResult,
                options));
            }
        }

        private void ProcessMessageBoxAnswer(MessageBoxResult result)
        {
            switch (result)
            {
                case MessageBoxResult.Yes:
                    _isMsgBoxReturnedYes = true;
                    break;
                case MessageBoxResult.No:
                    _isMsgBoxReturnedYes = false;
                    break;
                // Other results, such as OK or Cancel, leave the previous answer unchanged.
                default:
                    break;
            }
        }

        private void RefreshActiveCaseNameAndPropGrid()
        {
            var viewName = String.Empty;
            // Sends the ActiveCaseChanged message with an empty view name through the application
            // manager.
            Valnovex.Spel.ApplicationManager.Factory.GetAppMgr().SendMessage("ActiveCaseChanged", ref viewName, null);
        }

        #endregion
    }
}
