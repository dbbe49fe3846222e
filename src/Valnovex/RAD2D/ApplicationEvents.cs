/*
 * Turns notifications from a COM application-events object into .NET events that client code can
 * subscribe to. The constructor keeps the COM object and builds an ApplicationEventsSink, passing
 * it this instance. Each internal RaiseEvent_ method follows the same steps: log entry through
 * m_log, invoke the matching public event if it has subscribers, then log exit. Raisers that carry
 * an out flag set it to false first, so the caller gets a definite answer even when no handler
 * exists. Dispose(bool) releases the sink and then the COM object, and m_bDisposed makes sure this
 * happens only once.
 */
using System;
using System.Runtime.InteropServices;
using Valnovex.RAD2D.Internal;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// Provides a channel for communication between the Cylinder Modeler
    /// and an RAD-NET client.
    /// </summary>
    public class ApplicationEvents: RADObject
    {
        #region "Constructor and Destructor" region

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="comApplicationEvents">COM<see cref="Valnovex.RAD2D.Interop.RAD2D.ApplicationEvents"/> of the <see cref="ApplicationEvents"/>.</param>
        internal ApplicationEvents(Valnovex.RAD2D.Interop.RAD2D.ApplicationEvents comApplicationEvents)
        {
            // The COM object is stored before the sink is created, so the field is already set by
            // the time this instance is handed to the sink.
            m_oComRadApplicationEvents = comApplicationEvents;
            // The sink gets this wrapper, which lets it reach the internal RaiseEvent_ methods
            // from inside the assembly. This object owns the sink and disposes it only on the
            // Dispose(true) path.
            m_oApplicationEventsSink = new ApplicationEventsSink(this);

        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~ApplicationEvents()
        {  
            // Finalize and Dispose can be invoked in any order. However, please note that
            // you should build your applications so that when an object is disposed,
            // you are sure that other references to this object is also released.
            // Otherwise, an exception may be thrown.
            Dispose(false);
        }

        #endregion

        // to access the underlying COM object from the sub-assembly
        internal Valnovex.RAD2D.Interop.RAD2D.ApplicationEvents GetInternalComRadApplicationEvents()
        {
            // Returns the reference held in the field, not a new wrapper. After Dispose has run it
            // returns null, because Dispose clears the field. Ownership stays with this class,
            // which releases the object in Dispose.
            return m_oComRadApplicationEvents;
        }

        #region IDisposable Members

        /// <summary>
        /// Release unmanaged resources
        /// </summary>
        internal void Dispose()
        {
            // Invoke the dispose method
            Dispose(true);
            // Tell the garbage collector to NOT do Finalize on THIS object when it run its check
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose implementation that accepts a boolean parameter. This method is
        /// called from both the destructor and the Dispose method
        /// </summary>
        /// <param name="bDisposing">True when the application disposes this managed object</param>
        private void Dispose(bool bDisposing)
        {
            // This guard makes repeated disposal a no-op. A second call, whether from Dispose() or
            // from the finalizer, finds m_bDisposed true, so neither the sink nor the COM object
            // is released twice.
            if ( ! m_bDisposed )
            {
                // Only the explicit Dispose() path touches the sink. On the finalizer path
                // (bDisposing false), other managed objects such as the sink may already have been
                // finalized, so they are left alone.
                if ( bDisposing )
                {
                    // Release managed resources.
                    if ( m_oApplicationEventsSink != null )
                    {
                        // The sink is disposed while m_oComRadApplicationEvents is still set and
                        // unreleased. The COM release below always comes after it.
                        m_oApplicationEventsSink.Dispose();
                        // Clearing the field drops this object's reference to the sink and stops
                        // the null check above from disposing it a second time.
                        m_oApplicationEventsSink = null;
                    }
                }

                // Release the COM object.
                // This disconnects all COM references to the underlying COM object.
                if ( m_oComRadApplicationEvents != null )
                {
                    // FinalReleaseComObject sets the runtime callable wrapper's reference count to
                    // zero in one call. Every managed reference to this wrapper, here or anywhere
                    // else, stops working afterwards, and calling a member through one throws
                    // InvalidComObjectException.
                    Marshal.FinalReleaseComObject(m_oComRadApplicationEvents);
                    // With the field nulled, GetInternalComRadApplicationEvents returns null from
                    // now on instead of a released wrapper.
                    m_oComRadApplicationEvents = null;
                }

                // The flag is set only after both releases finish. If a release throws, the flag
                // stays false; otherwise every later Dispose call returns at once.
                m_bDisposed = true;
            }
        }
        #endregion

        #region Delegates

        /// <summary>
        /// Occurs when current sheet is changed.
        /// </summary>
        public delegate void ActiveSheetChangedEventHandler(Sheet currentSheet);

        /// <summary>
        /// Occurs after attribute value is changed.
        /// </summary>
        public delegate void AfterAttributeValueChangedEventHandler(object hostObject, string attributeSetName, string attributeName);

        /// <summary>
        /// Occurs after specified document is closed.
        /// </summary>
        public delegate void AfterDocumentClosedEventHandler(string fileName);

        /// <summary>
        /// Occurs after specified document is printed.
        /// </summary>
        public delegate void AfterDocumentPrintedEventHandler(Document document);

        /// <summary>
        /// Occurs when the application exits.
        /// </summary>
        public delegate void ApplicationExitEventHandler();

        /// <summary>
        /// Occurs before active window is changed.
        /// </summary>
        public delegate void BeforeActiveWindowChangedEventHandler(SheetWindow windowToBeActive);

        /// <summary>
        /// Occurs before the application exit.
        /// </summary>
        public delegate void BeforeApplicationExitEventHandler(out bool cancel);

        /// <summary>
        /// Occurs before attribute value is changed.
        /// </summary>
        public delegate void BeforeAttributeValueChangedEventHandler(object hostObject, string attributeSetName, string attributeName, out bool cancel);

        /// <summary>
        /// Occurs before specified document is closed.
        /// </summary>
        public delegate void BeforeDocumentCloseEventHandler(Document document, bool toBeSaved,  out bool cancel);

        /// <summary>
        /// Occurs before specified document is printed.
        /// </summary>
        public delegate void BeforeDocumentPrintedEventHandler(Document document, int hPrinterDC);

        /// <summary>
        /// Occurs before specified document is save.
        /// </summary>
        public delegate void BeforeDocumentSaveEventHandler(Document document, out bool cancel, bool saveAs);
        
        /// <summary>
        /// Occurs before a drawing object is deselected.
        /// </summary>
        public delegate void BeforeDrawingObjectsDeselectedEventHandler(ObjectCollection deselectedObjects);

        /// <summary>
        /// Occurs before a drawing object is selected.
        /// </summary>
        public delegate void BeforeDrawingObjectsSelectedEventHandler(ObjectCollection selectedObjects);
        
        /// <summary>
        /// Occurs before specified sheet is deleted.
        /// </summary>
        public delegate void BeforeSheetDeleteEventHandler(Sheet sheet, out bool cancel);

        /// <summary>
        /// Occurs before the application window closes.
        /// </summary>
        public delegate void BeforeWindowCloseEventHandler(SheetWindow window, out bool cancel);
        
        /// <summary>
        /// Occurs when a transaction is redone.
        /// </summary>
        public delegate void BeginTransactionRedoEventHandler(Document document);

        /// <summary>
        /// Occurs when a transaction is undone.
        /// </summary>
        public delegate void BeginTransactionUndoEventHandler(Document document);

        /// <summary>
        /// Occurs when transactions are cleared.
        /// </summary>
        public delegate void ClearTransactionsEventHandler(Document document);
        
        /// <summary>
        /// Occurs when the current command has been aborted.
        /// </summary>
        public delegate void CommandAbortedEventHandler(int commandID);

        /// <summary>
        /// Occurs when the CAD application and the Cylinder Modeler end
        /// handling a transaction for a redo.
        /// </summary>
        public delegate void CompleteTransactionRedoEventHandler(Document document);

        /// <summary>
        /// Occurs when a transaction for an undo has been completed.
        /// </summary>
        public delegate void CompleteTransactionUndoEventHandler(Document document);

        /// <summary>
        /// Occurs when the documentActivatedEvent object notifies the connection point on the event
        /// sink that a document has been activated.
        /// </summary>
        public delegate void DocumentActivatedEventHandler(Document documentActivated);

        /// <summary>
        /// Occurs when the documentDeactivatedEvent object notifies the connection point on the event
        /// sink that a document has been deactivated.
        /// </summary>
        public delegate void DocumentDeactivatedEventHandler(Document documentDeactivated);

        /// <summary>
        /// Occurs when the documentForceOpenEvent object notifies the connection point on the event
        /// sink that a document is open.
        /// </summary>
        public delegate void DocumentOpenedEventHandler(Document document, DocumentOpenActionConstants documentType, DocumentTypeConstants nativeDocument);

        /// <summary>
        /// Occurs when the documentSavedAsEvent object notifies the connection point on the event
        /// sink that a document has been saved as .
        /// </summary>
        public delegate void DocumentSavedAsEventHandler(Document document, string fileName);

        /// <summary>
        /// Occurs when the documentSavedAsExtendedEvent object notifies the connection point on the event
        /// sink that a document has been saved as with error handling.
        /// </summary>
        public delegate void DocumentSavedAsExtendedEventHandler(Document document, string fileName, Int32 hrResult, string messageString);

        /// <summary>
        /// Occurs when the documentSavedEvent object notifies the connection point on the event
        /// sink that a document has been saved.
        /// </summary>
        public delegate void DocumentSavedEventHandler(Document document);

        /// <summary>
        /// Occurs when the documentSavedExtendedEvent object notifies the connection point on the event
        /// sink that a document has been saved with error handling.
        /// </summary>
        public delegate void DocumentSavedExtendedEventHandler(Document document, Int32 hrResult, string messageString);

        /// <summary>
        /// Occurs when an item is dragged and dropped onto the application.
        /// </summary>
        public delegate void DragDropEventHandler(DragDropEventConstants dragDrop, RADDataObjectFiles dataObject, double pointX, double pointY, KeyStateConstants keyState , out bool cancel);
        
        /// <summary>
        /// Occurs when a compound imbed saves an object.
        /// </summary>
        public delegate void EmbeddedDocumentSaveEventHandler(Document objDocument);

        /// <summary>
        /// Occurs when a transaction ends.
        /// </summary>
        public delegate void EndTransactionEventHandler(int combineWithPrevious, Document document);

        /// <summary>
        /// Occurs when the Help event occurs.
        /// </summary>
        public delegate void HelpEventHandler(int data, int nCmd);
        
        /// <summary>
        /// Occurs when the application is idle.
        /// </summary>
        public delegate void InIdleEventHandler(WrapperApplication Application);

        /// <summary>
        /// Occurs during a drag.
        /// </summary>
        public delegate void IsDropDeniedEventHandler(DragDropEventConstants dragDrop, RADDataObjectFiles dataObject, double pointX, double pointY, KeyStateConstants keystate, out bool dropDenied);

        /// <summary>
        /// Occurs when the dimension structure moves over a list box control.
        /// </summary>
        public delegate void MoveOverQuickPickControlEventHandler(Object Object, Int32 index, Int32 Top, Int32 Left, Int32 bottom, Int32 right);

        /// <summary>
        /// Occurs when an object is deleted.
        /// </summary>
        public delegate void NotifyDeleteEventHandler(ModifiedObjects deletedObjects);

        /// <summary>
        /// Occurs when an object is modified.
        /// </summary>
        public delegate void NotifyModifyEventHandler(ModifiedObjects modifiedObjects);

        /// <summary>
        /// Occurs when the pin point origin is changed.
        /// </summary>
        public delegate void PinPointOriginChangedEventHandler(double pointX, double pointY);

        /// <summary>
        /// Occurs when the keyboard input button on the Pin Point ribbon is pressed.
        /// </summary>
        public delegate void PinPointRibbonKeyInsEventHandler(double angle, double step, double distanceX, double distanceY);

        /// <summary>
        /// Occurs when a RunMacro call from macro drop terminates.
        /// </summary>
        public delegate void RunMacroTerminatedEventHandler(string progID);

        /// <summary>
        /// Occurs when the "Select Tool Not Empty" event occurs.
        /// </summary>
        public delegate void SelectToolModifiedElementsEventHandler(bool elementsCopied);

        /// <summary>
        /// Occurs when a sheet is created.
        /// </summary>
        public delegate void SheetCreatedEventHandler(Sheet sheet);

        /// <summary>
        /// Occurs when a sheet is being deleted.
        /// </summary>
        public delegate void SheetDeletingEventHandler(Sheet sheet);

        /// <summary>
        /// Occurs when the sheet name has changed.
        /// </summary>
        public delegate void SheetNameChangedEventHandler(Sheet sheet, string sheetName);

        /// <summary>
        /// Occurs when a solver error has occurred.
        /// </summary>
        public delegate void SolverErrorEventEventHandler(ErrorStatusConstants errorStatus, string logFile);

        /// <summary>
        /// Occurs when a system style is added.
        /// </summary>
        public delegate void StyleAddedEventHandler(Document document, string styleName, ObjectType styleType);

        /// <summary>
        /// Occurs when style resources have been changed.
        /// </summary>
        public delegate void StyleResourcesChangedEventHandler(Document document);
        
        /// <summary>
        /// Occurs when a located object is to be validated.
        /// </summary>
        public delegate void ValidateLocatedObjectEventHandler(ValidateLocatedObjectConstants vloConstant, object drawingObject, out bool cancel);

        /// <summary>
        /// Occurs when the values in the variable table change.
        /// </summary>
        public delegate void VariableTableChangedEventHandler(Variable oVariable, VariableTableChangedConstants VariableTableChangedType);

        /// <summary>
        /// Occurs when the variable table document is closed.
        /// </summary>
        public delegate void VariableTableClosedEventHandler();

        /// <summary>
        /// Occurs when the variable table document is opened.
        /// </summary>
        public delegate void VariableTableOpenedEventHandler();

        #endregion

        #region Events

        /// <summary>
        /// Occurs when current sheet is changed.
        /// </summary>
        public event ActiveSheetChangedEventHandler ActiveSheetChanged;

        /// <summary>
        /// Occurs after attribute value is changed.
        /// </summary>
        public event AfterAttributeValueChangedEventHandler AfterAttributeValueChanged;

        /// <summary>
        /// Occurs after specified document is closed.
        /// </summary>
        public event AfterDocumentClosedEventHandler AfterDocumentClosed;

        /// <summary>
        /// Occurs after specified document is printed.
        /// </summary>
        public event AfterDocumentPrintedEventHandler AfterDocumentPrinted;

        /// <summary>
        /// Occurs when the application exits.
        /// </summary>
        public event ApplicationExitEventHandler ApplicationExit;

        /// <summary>
        /// Occurs before active window is changed.
        /// </summary>
        public event BeforeActiveWindowChangedEventHandler BeforeActiveWindowChanged;

        /// <summary>
        /// Occurs before the application exit.
        /// </summary>
        public event BeforeApplicationExitEventHandler BeforeApplicationExit;

        /// <summary>
        /// Occurs before attribute value is changed.
        /// </summary>
        public event BeforeAttributeValueChangedEventHandler BeforeAttributeValueChanged;

        /// <summary>
        /// Occurs before specified document is closed.
        /// </summary>
        public event BeforeDocumentCloseEventHandler BeforeDocumentClose;

        /// <summary>
        /// Occurs before specified document is printed.
        /// </summary>
        public event BeforeDocumentPrintedEventHandler BeforeDocumentPrinted;

        /// <summary>
        /// Occurs before specified document is save.
        /// </summary>
        public event BeforeDocumentSaveEventHandler BeforeDocumentSave;
        
        /// <summary>
        /// Occurs before a drawing object is deselected.
        /// </summary>
        public event BeforeDrawingObjectsDeselectedEventHandler BeforeDrawingObjectsDeselected;

        /// <summary>
        /// Occurs before a drawing object is selected.
        /// </summary>
        public event BeforeDrawingObjectsSelectedEventHandler BeforeDrawingObjectsSelected;
        
        /// <summary>
        /// Occurs before specified sheet is deleted.
        /// </summary>
        public event BeforeSheetDeleteEventHandler BeforeSheetDelete;

        /// <summary>
        /// Occurs before the application window closes.
        /// </summary>
        public event BeforeWindowCloseEventHandler BeforeWindowClose;
        
        /// <summary>
        /// Occurs when a transaction is redone.
        /// </summary>
        public event BeginTransactionRedoEventHandler BeginTransactionRedo;

        /// <summary>
        /// Occurs when a transaction is undone.
        /// </summary>
        public event BeginTransactionUndoEventHandler BeginTransactionUndo;

        /// <summary>
        /// Occurs when transactions are cleared.
        /// </summary>
        public event ClearTransactionsEventHandler ClearTransactions;
        
        /// <summary>
        /// Occurs when the current command has been aborted.
        /// </summary>
        public event CommandAbortedEventHandler CommandAborted;

        /// <summary>
        /// Occurs when the CAD application and the Cylinder Modeler end
        /// handling a transaction for a redo.
        /// </summary>
        public event CompleteTransactionRedoEventHandler CompleteTransactionRedo;

        /// <summary>
        /// Occurs when a transaction for an undo has been completed.
        /// </summary>
        public event CompleteTransactionUndoEventHandler CompleteTransactionUndo;

        /// <summary>
        /// Occurs when the documentActivatedEvent object notifies the connection point on the event
        /// sink that a document has been activated.
        /// </summary>
        public event DocumentActivatedEventHandler DocumentActivated;

        /// <summary>
        /// Occurs when the documentDeactivatedEvent object notifies the connection point on the event
        /// sink that a document has been deactivated.
        /// </summary>
        public event DocumentDeactivatedEventHandler DocumentDeactivated;

        /// <summary>
        /// Occurs when the documentForceOpenEvent object notifies the connection point on the event
        /// sink that a document is open.
        /// </summary>
        public event DocumentOpenedEventHandler DocumentOpened;

        /// <summary>
        /// Occurs when the documentSavedAsEvent object notifies the connection point on the event
        /// sink that a document has been saved as .
        /// </summary>
        public event DocumentSavedAsEventHandler DocumentSavedAs;

        /// <summary>
        /// Occurs when the documentSavedAsExtendedEvent object notifies the connection point on the event
        /// sink that a document has been saved as with error handling.
        /// </summary>
        public event DocumentSavedAsExtendedEventHandler DocumentSavedAsExtended;

        /// <summary>
        /// Occurs when the documentSavedEvent object notifies the connection point on the event
        /// sink that a document has been saved.
        /// </summary>
        public event DocumentSavedEventHandler DocumentSaved;

        /// <summary>
        /// Occurs when the documentSavedExtendedEvent object notifies the connection point on the event
        /// sink that a document has been saved with error handling.
        /// </summary>
        public event DocumentSavedExtendedEventHandler DocumentSavedExtended;

        /// <summary>
        /// Occurs when an item is dragged and dropped onto the application.
        /// </summary>
        public event DragDropEventHandler DragDrop;
        
        /// <summary>
        /// Occurs when a compound imbed saves an object.
        /// </summary>
        public event EmbeddedDocumentSaveEventHandler EmbeddedDocumentSave;

        /// <summary>
        /// Occurs when a transaction ends.
        /// </summary>
        public event EndTransactionEventHandler EndTransaction;

        /// <summary>
        /// Occurs when the Help event occurs.
        /// </summary>
        public event HelpEventHandler Help;
        
        /// <summary>
        /// Occurs when the application is idle.
        /// </summary>
        public event InIdleEventHandler InIdle;

        /// <summary>
        /// Occurs during a drag.
        /// </summary>
        public event IsDropDeniedEventHandler IsDropDenied;

        /// <summary>
        /// Occurs when the dimension structure moves over a list box control.
        /// </summary>
        public event MoveOverQuickPickControlEventHandler MoveOverQuickPickControl;

        /// <summary>
        /// Occurs when an object is deleted.
        /// </summary>
        public event NotifyDeleteEventHandler NotifyDelete;

        /// <summary>
        /// Occurs when an object is modified.
        /// </summary>
        public event NotifyModifyEventHandler NotifyModify;

        /// <summary>
        /// Occurs when the pin point origin is changed.
        /// </summary>
        public event PinPointOriginChangedEventHandler PinPointOriginChanged;

        /// <summary>
        /// Occurs when the keyboard input button on the Pin Point ribbon is pressed.
        /// </summary>
        public event PinPointRibbonKeyInsEventHandler PinPointRibbonKeyIns;

        /// <summary>
        /// Occurs when a RunMacro call from macro drop terminates.
        /// </summary>
        public event RunMacroTerminatedEventHandler RunMacroTerminated;

        /// <summary>
        /// Occurs when the "Select Tool Not Empty" event occurs.
        /// </summary>
        public event SelectToolModifiedElementsEventHandler SelectToolModifiedElements;

        /// <summary>
        /// Occurs when a sheet is created.
        /// </summary>
        public event SheetCreatedEventHandler SheetCreated;

        /// <summary>
        /// Occurs when a sheet is being deleted.
        /// </summary>
        public event SheetDeletingEventHandler SheetDeleting;

        /// <summary>
        /// Occurs when the sheet name has changed.
        /// </summary>
        public event SheetNameChangedEventHandler SheetNameChanged;

        /// <summary>
        /// Occurs when a solver error has occurred.
        /// </summary>
        public event SolverErrorEventEventHandler SolverErrorEvent;

        /// <summary>
        /// Occurs when a system style is added.
        /// </summary>
        public event StyleAddedEventHandler StyleAdded;

        /// <summary>
        /// Occurs when style resources have been changed.
        /// </summary>
        public event StyleResourcesChangedEventHandler StyleResourcesChanged;
        
        /// <summary>
        /// Occurs when a located object is to be validated.
        /// </summary>
        public event ValidateLocatedObjectEventHandler ValidateLocatedObject;

        /// <summary>
        /// Occurs when the values in the variable table change.
        /// </summary>
        public event VariableTableChangedEventHandler VariableTableChanged;

        /// <summary>
        /// Occurs when the variable table document is closed.
        /// </summary>
        public event VariableTableClosedEventHandler VariableTableClosed;

        /// <summary>
        /// Occurs when the variable table document is opened.
        /// </summary>
        public event VariableTableOpenedEventHandler VariableTableOpened;

        #endregion

        #region Event Raisers

        /// <summary>
        /// Raises event corresponding to the COM event "ActiveSheetChanged"
        /// </summary>
        internal void RaiseEvent_ActiveSheetChanged(Sheet currentSheet)
        {
            // Entry is logged with the qualified method name and this instance. currentSheet
            // itself is not written to the log.
            m_log.LogFunctionStart("ApplicationEvents.RaiseEvent_ActiveSheetChanged", this, 0);

            // An event with no subscribers is null, so calling it without this check would throw
            // NullReferenceException. With several subscribers, they run one after another on the
            // calling thread, in the order they subscribed.
            if ( ActiveSheetChanged != null )
                ActiveSheetChanged(currentSheet);

            // This line runs only if every handler returns normally. An exception from a handler
            // skips the exit log and propagates to whoever called the raiser.
            m_log.LogFunctionEnd("ApplicationEvents.RaiseEvent_ActiveSheetChanged");
            return;
        }

        /// <summary>
        /// Raises event corresponding to the COM event "AfterAttributeValueChanged"
        /// </summary>
        internal void RaiseEvent_AfterAttributeValueChanged(object hostObject, string attributeSetName, string attributeName)
        {
            // Entry is logged with a count of 0 and no LogParameter calls follow, so hostObject
            // and both attribute names stay out of the log.
            m_log.LogFunctionStart("ApplicationEvents.RaiseEvent_AfterAttributeValueChanged", this, 0);

            // hostObject is passed as a plain object with no conversion, so handlers must cast it
            // to whatever they expect. The two names are forwarded exactly as received, including
            // null.
            if (AfterAttributeValueChanged != null)
                AfterAttributeValueChanged(hostObject, attributeSetName, attributeName);

            m_log.LogFunctionEnd("ApplicationEvents.RaiseEvent_AfterAttributeValueChanged");
            return;
        }

        /// <summary>
        /// Raises event corresponding to the COM event "AfterDocumentClosed"
        /// </summary>
        internal void RaiseEvent_AfterDocumentClosed(string fileName)
        {
            // The count of 1 here matches the single LogParameter call that follows.
            m_log.LogFunctionStart("ApplicationEvents.RaiseEvent_AfterDocumentClosed", this, 1);
            // fileName is logged as a System.String with direction In before any handler runs, so
            // it is recorded even if a handler then throws.
            m_log.LogParameter("In", "System.String", fileName);

            // Handlers receive only the file name string; no Document wrapper is passed with this
            // notification.
            if ( AfterDocumentClosed != null )
                AfterDocumentClosed(fileName);

            // The exit log names the same method string as the entry log, so the two records can
            // be paired in the log.
            m_log.LogFunctionEnd("ApplicationEvents.RaiseEvent_AfterDocumentClosed");
            return;
        }

        /// <summary>
        /// Raises event corresponding to the COM event "AfterDocumentPrinted"
        /// </summary>
        internal void RaiseEvent_AfterDocumentPrinted(Document document)
        {
            // Entry is logged without the document; nothing about the printed document reaches the
            // log from this raiser.
            m_log.LogFunctionStart("ApplicationEvents.RaiseEvent_AfterDocumentPrinted", this, 0);

            // Every subscriber receives the same Document reference that was passed into the
            // raiser.
            if (AfterDocumentPrinted != null)
                AfterDocumentPrinted(document);

            m_log.LogFunctionEnd("ApplicationEvents.RaiseEvent_AfterDocumentPrinted");
            return;
        }

        /// <summary>
        /// Raises event corresponding to the COM event "ApplicationExit"
        /// </summary>
        internal void RaiseEvent_ApplicationExit()
        {
            // Logging still happens when nobody has subscribed, so every exit notification leaves
            // an entry and exit record.
            m_log.LogFunctionStart("ApplicationEvents.RaiseEvent_ApplicationExit", this, 0);

            // This event takes no arguments and gives subscribers no way to cancel, unlike
            // BeforeApplicationExit, whose handlers get an out flag.
            if (ApplicationExit != null)
                ApplicationExit();

            m_log.LogFunctionEnd("ApplicationEvents.RaiseEvent_ApplicationExit");
            return;
        }

        /// <summary>
        /// Raises event corresponding to the COM event "BeforeActiveWindowChanged"
        /// </summary>
        internal void RaiseEvent_BeforeActiveWindowChanged(SheetWindow windowToBeActive)
        {
            // Entry is logged with a count of 0; the window argument is not logged.
            m_log.LogFunctionStart("ApplicationEvents.RaiseEvent_BeforeActiveWindowChanged", this, 0);

            // windowToBeActive is forwarded as received. The raiser neither checks it for null nor
            // inspects it.
            if ( BeforeActiveWindowChanged != null )
                BeforeActiveWindowChanged(windowToBeActive);

            m_log.LogFunctionEnd("ApplicationEvents.RaiseEvent_BeforeActiveWindowChanged");
            return;
        }

        /// <summary>
        /// Raises event corresponding to the COM event "BeforeApplicationExit"
        /// </summary>
        internal void RaiseEvent_BeforeApplicationExit(out bool cancel)
        {
            // The count of 1 matches the one LogParameter call below, which logs the Out value of
            // cancel after the handlers have run.
            m_log.LogFunctionStart("ApplicationEvents.RaiseEvent_BeforeApplicationExit", this, 1);

            // An out parameter must be assigned on every path, so cancel starts false. With no
            // subscribers the caller therefore always gets false.
            cancel = false;
            // Each subscriber writes the same cancel variable through its own out parameter, so
            // with several subscribers the value left is the one written by the last subscriber.
            // For example, if the first handler sets true and the second sets false, the caller
            // receives false.
            if ( BeforeApplicationExit != null )
                BeforeApplicationExit(out cancel);
            // This is logged after the handlers so the log shows the value actually returned, for
            // example True when the only subscriber set cancel to true.
            m_log.LogParameter("Out", "System.Boolean", cancel.ToString());

            // The exit log is written only after cancel has been recorded, so an entry without a
            // matching exit means a handler threw.
            m_log.LogFunctionEnd("ApplicationEvents.RaiseEvent_BeforeApplicationExit");
            return;
        }

        /// <summary>
        /// Raises event corresponding to the COM event "BeforeAttributeValueChanged"
        /// </summary>
        internal void RaiseEvent_BeforeAttributeValueChanged(object hostObject, string attributeSetName, string attributeName, out bool cancel)
        {
            // Entry is logged without any parameters, so the attribute names and the out result do
            // not appear in the log.
            m_log.LogFunctionStart("ApplicationEvents.RaiseEvent_BeforeAttributeValueChanged", this, 0);

            // cancel defaults to false, which keeps the out parameter assigned when
            // BeforeAttributeValueChanged has no subscribers.
            cancel = false;
            // As with the other out-flag events, the last subscriber's cancel value is the one
            // returned. It is not logged here.
            if ( BeforeAttributeValueChanged != null )
                BeforeAttributeValueChanged(hostObject, attributeSetName, attributeName, out cancel);

            m_log.LogFunctionEnd("ApplicationEvents.RaiseEvent_BeforeAttributeValueChanged");
            return;
        }

        /// <summary>
        /// Raises event corresponding to the COM event "BeforeDocumentClose"
        /// </summary>
        internal void RaiseEvent_BeforeDocumentClose(Document document, bool toBeSaved, out bool cancel)
        {
            // The count of 3 matches the three LogParameter calls: the document and toBeSaved
            // going in, and cancel coming out.
            m_log.LogFunctionStart("ApplicationEvents.RaiseEvent_BeforeDocumentClose", this, 3);
            // This LogParameter overload takes the Document object itself, unlike the Boolean
            // calls below, which pass a type name and a text value.
            m_log.LogParameter("In", document);
            // The bool is converted with ToString, so the log shows True or False.
            m_log.LogParameter("In", "System.Boolean", toBeSaved.ToString());

            // cancel is assigned before the event runs, so the out parameter is set even when
            // BeforeDocumentClose has no subscribers.
            cancel = false;
            // toBeSaved is passed by value, so handlers can read it but not change it. Only cancel
            // flows back to the caller.
            if ( BeforeDocumentClose != null )
                BeforeDocumentClose(document, toBeSaved, out cancel);

            // The final cancel is logged after all handlers have run; this is the same value the
            // caller receives through the out parameter.
            m_log.LogParameter("Out", "System.Boolean", cancel.ToString());
            m_log.LogFunctionEnd("ApplicationEvents.RaiseEvent_BeforeDocumentClose");
            return;
        }


        /// <summary>
        /// Raises event corresponding to the COM event "BeforeDocumentPrinted"
        /// </summary>
        internal void RaiseEvent_BeforeDocumentPrinted(Document document, int hPrinterDC)
        {
            // Entry is logged with a count of 0; neither the document nor the printer handle is
            // logged.
            m_log.LogFunctionStart("ApplicationEvents.RaiseEvent_BeforeDocumentPrinted", this, 0);

            // hPrinterDC is an int passed straight through with no conversion, so handlers receive
            // the raw integer.
            if (BeforeDocumentPrinted != null)
                BeforeDocumentPrinted(document, hPrinterDC);

            m_log.LogFunctionEnd("ApplicationEvents.RaiseEvent_BeforeDocumentPrinted");
            return;
        }

        /// <summary>
        /// Raises event corresponding to the COM event "BeforeDocumentSave"
        /// </summary>
        internal void RaiseEvent_BeforeDocumentSave(Document document, out bool cancel, bool saveAs)
        {
            // Entry is logged without parameters, and unlike BeforeDocumentClose, the resulting
            // cancel value is not logged either.
            m_log.LogFunctionStart("ApplicationEvents.RaiseEvent_BeforeDocumentSave", this, 0);

            // cancel starts false for the no-subscriber case. In this signature cancel comes
            // before saveAs, and the handler call keeps that same order.
            cancel = false;
            // saveAs is input only, so handlers affect the outcome only through cancel. With
            // several handlers, the last one's value is returned.
            if ( BeforeDocumentSave != null )
                BeforeDocumentSave(document, out cancel, saveAs);

            m_log.LogFunctionEnd("ApplicationEvents.RaiseEvent_BeforeDocumentSave");
            return;
        }

        /// <summary>
        /// Raises event corresponding to the COM event "BeforeDrawingObjectsDeselected"
        /// </summary>
        internal void RaiseEvent_BeforeDrawingObjectsDeselected(ObjectCollection deselectedObjects)
        {
            // Entry is logged with a count of 0; the deselected objects are not logged.
            m_log.LogFunctionStart("ApplicationEvents.RaiseEvent_BeforeDrawingObjectsDeselected", this, 0);

            // deselectedObjects is forwarded unchanged. The raiser does not read or filter it, so
            // an empty or null collection reaches handlers as it is.
            if ( BeforeDrawingObjectsDeselected != null )
                BeforeDrawingObjectsDeselected(deselectedObjects);

            m_log.LogFunctionEnd("ApplicationEvents.RaiseEvent_BeforeDrawingObjectsDeselected");
            return;
        }

        /// <summary>
        /// Raises event corresponding to the COM event "BeforeDrawingObjectsSelected"
        /// </summary>
        internal void RaiseEvent_BeforeDrawingObjectsSelected(ObjectCollection selectedObjects)
        {
            // Mirrors the deselection raiser and logs entry without the collection.
            m_log.LogFunctionStart("ApplicationEvents.RaiseEvent_BeforeDrawingObjectsSelected", this, 0);

            // selectedObjects goes to every subscriber as received. This notification offers no
            // way to cancel the selection.
            if ( BeforeDrawingObjectsSelected != null )
                BeforeDrawingObjectsSelected(selectedObjects);

            m_log.LogFunctionEnd("ApplicationEvents.RaiseEvent_BeforeDrawingObjectsSelected");
            return;
        }

        /// <summary>
        /// Raises event corresponding to the COM event "BeforeSheetDelete"
        /// </summary>
        internal void RaiseEvent_BeforeSheetDelete(Sheet sheet, out bool cancel)
        {
            // Entry is logged with a count of 0; neither the sheet nor the cancel result is
            // logged.
            m_log.LogFunctionStart("ApplicationEvents.RaiseEvent_BeforeSheetDelete", this, 0);

            // cancel is initialised to false so the out parameter is set even when
            // BeforeSheetDelete has no subscribers.
            cancel = false;
            // With several handlers, the cancel value left by the last one is what the caller gets
            // back.
            if ( BeforeSheetDelete != null )
                BeforeSheetDelete(sheet, out cancel);

            m_log.LogFunctionEnd("ApplicationEvents.RaiseEvent_BeforeSheetDelete");
            return;
        }

        /// <summary>
        /// Raises event corresponding to the COM event "BeforeWindowClose"
        /// </summary>
        internal void RaiseEvent_BeforeWindowClose(SheetWindow window, out bool cancel)
        {
            // Entry is logged without the window or the out flag.
            m_log.LogFunctionStart("ApplicationEvents.RaiseEvent_BeforeWindowClose", this, 0);

            // The default is false, so with no subscribers the caller is told not to cancel.
            cancel = false;
            // window is forwarded as received, and the final cancel comes from the last handler
            // invoked.
            if ( BeforeWindowClose != null )
                BeforeWindowClose(window, out cancel);

            m_log.LogFunctionEnd("ApplicationEvents.RaiseEvent_BeforeWindowClose");
            return;
        }

        /// <summary>
        /// Raises event corresponding to the COM event "BeginTransactionRedo"
        /// </summary>
        internal void RaiseEvent_BeginTransactionRedo(Document document)
        {
            // Entry is logged with a count of 0; the document is not logged.
            m_log.LogFunctionStart("ApplicationEvents.RaiseEvent_BeginTransactionRedo", this, 0);

            // The document is forwarded unchanged; this notification has no result for handlers to
            // return.
            if ( BeginTransactionRedo != null )
                BeginTransactionRedo(document);

            m_log.LogFunctionEnd("ApplicationEvents.RaiseEvent_BeginTransactionRedo");
            return;
        }

        /// <summary>
        /// Raises event corresponding to the COM event "BeginTransactionUndo"
        /// </summary>
        internal void RaiseEvent_BeginTransactionUndo(Document document)
        {
            // Same shape as the redo raiser: log entry, forward, log exit.
            m_log.LogFunctionStart("ApplicationEvents.RaiseEvent_BeginTransactionUndo", this, 0);

            // Handlers get the same Document reference; nothing comes back to the caller.
            if ( BeginTransactionUndo != null )
                BeginTransactionUndo(document);

            m_log.LogFunctionEnd("ApplicationEvents.RaiseEvent_BeginTransactionUndo");
            return;
        }

        /// <summary>
        /// Raises event corresponding to the COM event "ClearTransactions"
        /// </summary>
        internal void RaiseEvent_ClearTransactions(Document document)
        {
            // The count of 1 matches the single LogParameter call that follows for the document.
            m_log.LogFunctionStart("ApplicationEvents.RaiseEvent_ClearTransactions", this, 1);
            // The document is logged before the handlers run, so it is recorded even if a handler
            // throws.
            m_log.LogParameter("In", document);

            // The document is forwarded after logging; there is no out value for this
            // notification.
            if ( ClearTransactions != null )
                ClearTransactions(document);

            m_log.LogFunctionEnd("ApplicationEvents.RaiseEvent_ClearTransactions");
            return;
        }

        /// <summary>
        /// Raises event corresponding to the COM event "CommandAborted"
        /// </summary>
        internal void RaiseEvent_CommandAborted(int CommandID)
        {
            // Entry is logged with a count of 0; the command identifier is not logged.
            m_log.LogFunctionStart("ApplicationEvents.RaiseEvent_CommandAborted", this, 0);

            // CommandID is passed on as received; its value is not interpreted here.
            if ( CommandAborted != null )
                CommandAborted(CommandID);

            m_log.LogFunctionEnd("ApplicationEvents.RaiseEvent_CommandAborted");
            return;
        }

        /// <summary>
        /// Raises event corresponding to the COM event "CompleteTransactionRedo"
        /// </summary>
        internal void RaiseEvent_CompleteTransactionRedo(Document document)
        {
            // Entry is logged without the document.
            m_log.LogFunctionStart("ApplicationEvents.RaiseEvent_CompleteTransactionRedo", this, 0);

            // Paired with BeginTransactionRedo. Each raiser works on its own, and nothing here
            // checks that a begin came first.
            if ( CompleteTransactionRedo != null )
                CompleteTransactionRedo(document);

            m_log.LogFunctionEnd("ApplicationEvents.RaiseEvent_CompleteTransactionRedo");
            return;
        }

        /// <summary>
        /// Raises event corresponding to the COM event "CompleteTransactionUndo"
        /// </summary>
        internal void RaiseEvent_CompleteTransactionUndo(Document document)
        {
            // Entry is logged without the document.
            m_log.LogFunctionStart("ApplicationEvents.RaiseEvent_CompleteTransactionUndo", this, 0);

            // The Document reference is forwarded unchanged to every subscriber.
            if ( CompleteTransactionUndo != null )
                CompleteTransactionUndo(document);

            m_log.LogFunctionEnd("ApplicationEvents.RaiseEvent_CompleteTransactionUndo");
            return;
        }

        /// <summary>
        /// Raises event corresponding to the COM event "DocumentActivated"
        /// </summary>
        internal void RaiseEvent_DocumentActivated(Document documentActivated)
        {
            // Entry is logged with a count of 0, unlike the deactivation raiser, which also logs
            // its document.
            m_log.LogFunctionStart("ApplicationEvents.RaiseEvent_DocumentActivated", this, 0);

            // documentActivated is forwarded as received.
            if ( DocumentActivated != null )
                DocumentActivated(documentActivated);

            m_log.LogFunctionEnd("ApplicationEvents.RaiseEvent_DocumentActivated");
            return;
        }

        /// <summary>
        /// Raises event corresponding to the COM event "DocumentDeactivated"
        /// </summary>
        internal void RaiseEvent_DocumentDeactivated(Document documentDeactivated)
        {
            // The count of 1 matches the one LogParameter call for the deactivated document.
            m_log.LogFunctionStart("ApplicationEvents.RaiseEvent_DocumentDeactivated", this, 1);
            // The document is logged before the event runs, so the record exists even when
            // DocumentDeactivated has no subscribers.
            m_log.LogParameter("In", documentDeactivated);
            // Subscribers receive the same reference that was just logged.
            if ( DocumentDeactivated != null )
                DocumentDeactivated(documentDeactivated);

            m_log.LogFunctionEnd("ApplicationEvents.RaiseEvent_DocumentDeactivated");
            return;
        }

        /// <summary>
        /// Raises event corresponding to the COM event "DocumentOpened"
        /// </summary>
        internal void RaiseEvent_DocumentOpened(Document document, DocumentOpenActionConstants documentOpenActionType, DocumentTypeConstants documentType)
        {
            // Entry is logged with a count of 0; neither the document nor the two constants are
            // logged.
            m_log.LogFunctionStart("ApplicationEvents.RaiseEvent_DocumentOpened", this, 0);

            // Arguments are passed by position. Handlers receive the open action as the second
            // argument and the document type as the third, whatever names the delegate gives those
            // parameters.
            if ( DocumentOpened != null )
                DocumentOpened(document, documentOpenActionType, documentType);

            m_log.LogFunctionEnd("ApplicationEvents.RaiseEvent_DocumentOpened");
            return;
        }

        /// <summary>
        /// Raises event corresponding to the COM event "DocumentSaved"
        /// </summary>
        internal void RaiseEvent_DocumentSaved(Document document)
        {
            // Entry is logged without the document.
            m_log.LogFunctionStart("ApplicationEvents.RaiseEvent_DocumentSaved", this, 0);

            // This is the plain saved notification with no result code; the extended variant
            // carries hrResult and a message.
            if ( DocumentSaved != null )
                DocumentSaved(document);

            m_log.LogFunctionEnd("ApplicationEvents.RaiseEvent_DocumentSaved");
            return;
        }

        /// <summary>
        /// Raises event corresponding to the COM event "DocumentSavedAs"
        /// </summary>
        internal void RaiseEvent_DocumentSavedAs(Document document, string fileName)
        {
            // Entry is logged with a count of 0; the new file name is not logged.
            m_log.LogFunctionStart("ApplicationEvents.RaiseEvent_DocumentSavedAs", this, 0);

            // fileName is forwarded exactly as received, so a null or empty name reaches handlers
            // unchanged.
            if ( DocumentSavedAs != null )
                DocumentSavedAs(document, fileName);

            m_log.LogFunctionEnd("ApplicationEvents.RaiseEvent_DocumentSavedAs");
            return;
        }

        /// <summary>
        /// Raises event corresponding to the COM event "DocumentSavedAsExtended"
        /// </summary>
        internal void RaiseEvent_DocumentSavedAsExtended(Document document, string fileName, Int32 hrResult, string messageString)
        {
            // Entry is logged without any of the four arguments.
            m_log.LogFunctionStart("ApplicationEvents.RaiseEvent_DocumentSavedAsExtended", this, 0);

            // hrResult is forwarded as a raw Int32. The raiser neither checks it nor throws for a
            // failure value, so handlers must read it themselves, together with messageString.
            if ( DocumentSavedAsExtended != null )
                DocumentSavedAsExtended(document, fileName, hrResult, messageString);

            m_log.LogFunctionEnd("ApplicationEvents.RaiseEvent_DocumentSavedAsExtended");
            return;
        }

        /// <summary>
        /// Raises event corresponding to the COM event "DocumentSavedExtended"
        /// </summary>
        internal void RaiseEvent_DocumentSavedExtended(Document document, Int32 hrResult, string messageString)
        {
            // Entry is logged with a count of 0.
            m_log.LogFunctionStart("ApplicationEvents.RaiseEvent_DocumentSavedExtended", this, 0);

            // Same as the saved-as variant but without a file name: the result code and message
            // are passed through untouched.
            if ( DocumentSavedExtended != null )
                DocumentSavedExtended(document, hrResult, messageString);

            m_log.LogFunctionEnd("ApplicationEvents.RaiseEvent_DocumentSavedExtended");
            return;
        }

        /// <summary>
        /// Raises event corresponding to the COM event "DragDrop"
        /// </summary>
        internal void RaiseEvent_DragDrop(DragDropEventConstants dragDropType, RADDataObjectFiles radDataObjectFiles, double pointX, double pointY, KeyStateConstants keystate, out bool cancel)
        {
            // Entry is logged without the drop data, the coordinates or the key state.
            m_log.LogFunctionStart("ApplicationEvents.RaiseEvent_DragDrop", this, 0);

            // cancel starts false, so with no subscribers the drop is reported as not cancelled.
            cancel = false;
            // All six values go to handlers in the order received. With several handlers, the last
            // one's cancel is returned.
            if ( DragDrop != null )
                DragDrop(dragDropType, radDataObjectFiles, pointX, pointY, keystate, out cancel);

            m_log.LogFunctionEnd("ApplicationEvents.RaiseEvent_DragDrop");
            return;
        }

        /// <summary>
        /// Raises event corresponding to the COM event "EmbeddedDocumentSave"
        /// </summary>
        internal void RaiseEvent_EmbeddedDocumentSave(Document objDocument)
        {
            // Entry is logged with a count of 0.
            m_log.LogFunctionStart("ApplicationEvents.RaiseEvent_EmbeddedDocumentSave", this, 0);

            // objDocument is forwarded as received; there is no result for handlers to return.
            if ( EmbeddedDocumentSave != null )
                EmbeddedDocumentSave(objDocument);

            m_log.LogFunctionEnd("ApplicationEvents.RaiseEvent_EmbeddedDocumentSave");
            return;
        }

        /// <summary>
        /// Raises event corresponding to the COM event "EndTransaction"
        /// </summary>
        internal void RaiseEvent_EndTransaction(int combineWithPrevious, Document document)
        {
            // Entry is logged without combineWithPrevious or the document.
            m_log.LogFunctionStart("ApplicationEvents.RaiseEvent_EndTransaction", this, 0);

            // combineWithPrevious is an int, not a bool, and is forwarded unchanged. Here the
            // document comes second, the reverse of the Document-first signatures elsewhere in
            // this class.
            if ( EndTransaction != null )
                EndTransaction(combineWithPrevious, document);

            m_log.LogFunctionEnd("ApplicationEvents.RaiseEvent_EndTransaction");
            return;
        }

        /// <summary>
        /// Raises event corresponding to the COM event "Help"
        /// </summary>
        internal void RaiseEvent_Help(Int32 data, Int32 nCmd)
        {
            // Entry is logged with a count of 0; the two integers are not logged.
            m_log.LogFunctionStart("ApplicationEvents.RaiseEvent_Help", this, 0);

            // data and nCmd are passed as received and not interpreted here.
            if ( Help != null )
                Help(data, nCmd);

            m_log.LogFunctionEnd("ApplicationEvents.RaiseEvent_Help");
            return;
        }

        /// <summary>
        /// Raises event corresponding to the COM event "InIdle"
        /// </summary>
        internal void RaiseEvent_InIdle(Valnovex.RAD2D.WrapperApplication wrapperApplication)
        {
            // The count of 1 matches the single LogParameter call for the application wrapper.
            m_log.LogFunctionStart("ApplicationEvents.RaiseEvent_InIdle", this, 1);

            // The wrapper is logged before the event, so it appears in the log even when InIdle
            // has no subscribers.
            m_log.LogParameter("In", wrapperApplication);
            // Handlers receive the same WrapperApplication reference that was logged.
            if ( InIdle != null )
                InIdle(wrapperApplication);

            m_log.LogFunctionEnd("ApplicationEvents.RaiseEvent_InIdle");
            return;
        }

        /// <summary>
        /// Raises event corresponding to the COM event "IsDropDenied"
        /// </summary>
        internal void RaiseEvent_IsDropDenied(DragDropEventConstants dragDropType, RADDataObjectFiles radDataObjectFiles, double pointX, double pointY, KeyStateConstants keystate, out bool dropDenied)
        {
            // Entry is logged without the drag data or the result.
            m_log.LogFunctionStart("ApplicationEvents.RaiseEvent_IsDropDenied", this, 0);

            // dropDenied starts false, so with no subscribers the drop is not denied.
            dropDenied = false;
            // Each handler writes dropDenied in turn, and the last one's value is what the caller
            // receives.
            if ( IsDropDenied != null )
                IsDropDenied(dragDropType, radDataObjectFiles, pointX, pointY, keystate, out dropDenied);

            m_log.LogFunctionEnd("ApplicationEvents.RaiseEvent_IsDropDenied");
            return;
        }

        /// <summary>
        /// Raises event corresponding to the COM event "MoveOverQuickPickControl"
        /// </summary>
        internal void RaiseEvent_MoveOverQuickPickControl(object Object, Int32 index, Int32 Top, Int32 Left, Int32 bottom, Int32 right)
        {
            // Entry is logged with a count of 0, and no LogParameter calls follow, so none of the
            // six arguments appear in the log.
            m_log.LogFunctionStart("ApplicationEvents.RaiseEvent_MoveOverQuickPickControl", this, 0);

            // Top and Left come before bottom and right in the signature, and the handler call
            // keeps that same order.
            if ( MoveOverQuickPickControl != null )
                MoveOverQuickPickControl(Object, index, Top, Left, bottom, right);

            m_log.LogFunctionEnd("ApplicationEvents.RaiseEvent_MoveOverQuickPickControl");
            return;
        }

        /// <summary>
        /// Raises event corresponding to the COM event "NotifyDelete"
        /// </summary>
        internal void RaiseEvent_NotifyDelete(ModifiedObjects deletedObjects)
        {
            // The count of 1 matches the one LogParameter call for the deleted objects.
            m_log.LogFunctionStart("ApplicationEvents.RaiseEvent_NotifyDelete", this, 1);

            // deletedObjects is logged before the handlers run; NotifyModify below does not log
            // its argument.
            m_log.LogParameter("In", deletedObjects);
            // The same ModifiedObjects reference that was logged goes to every subscriber.
            if ( NotifyDelete != null )
                NotifyDelete(deletedObjects);

            m_log.LogFunctionEnd("ApplicationEvents.RaiseEvent_NotifyDelete");
            return;
        }

        /// <summary>
        /// Raises event corresponding to the COM event "NotifyModify"
        /// </summary>
        internal void RaiseEvent_NotifyModify(ModifiedObjects modifiedObjects)
        {
            // Entry is logged with a count of 0, unlike NotifyDelete, which logs its collection.
            m_log.LogFunctionStart("ApplicationEvents.RaiseEvent_NotifyModify", this, 0);

            // modifiedObjects is forwarded unchanged to each subscriber in turn.
            if ( NotifyModify != null )
                NotifyModify(modifiedObjects);

            m_log.LogFunctionEnd("ApplicationEvents.RaiseEvent_NotifyModify");
            return;
        }

        /// <summary>
        /// Raises event corresponding to the COM event "PinPointOriginChanged"
        /// </summary>
        internal void RaiseEvent_PinPointOriginChanged(double pointX, double pointY)
        {
            // Entry is logged without the coordinates.
            m_log.LogFunctionStart("ApplicationEvents.RaiseEvent_PinPointOriginChanged", this, 0);

            // pointX and pointY are forwarded as doubles with no rounding or unit conversion.
            if ( PinPointOriginChanged != null )
                PinPointOriginChanged(pointX, pointY);

            m_log.LogFunctionEnd("ApplicationEvents.RaiseEvent_PinPointOriginChanged");
            return;
        }

        /// <summary>
        /// Raises event corresponding to the COM event "PinPointRibbonKeyIns"
        /// </summary>
        internal void RaiseEvent_PinPointRibbonKeyIns(double angle, double step, double distanceX, double distanceY)
        {
            // Entry is logged with a count of 0.
            m_log.LogFunctionStart("ApplicationEvents.RaiseEvent_PinPointRibbonKeyIns", this, 0);

            // The four doubles keep their order from the signature: angle, step, then the two
            // distances.
            if ( PinPointRibbonKeyIns != null )
                PinPointRibbonKeyIns(angle, step, distanceX, distanceY);

            m_log.LogFunctionEnd("ApplicationEvents.RaiseEvent_PinPointRibbonKeyIns");
            return;
        }

        /// <summary>
        /// Raises event corresponding to the COM event "RunMacroTerminated"
        /// </summary>
        internal void RaiseEvent_RunMacroTerminated(string progID)
        {
            // Entry is logged without the progID.
            m_log.LogFunctionStart("ApplicationEvents.RaiseEvent_RunMacroTerminated", this, 0);

            // progID is passed through as a string; null or empty values reach handlers unchanged.
            if ( RunMacroTerminated != null )
                RunMacroTerminated(progID);

            m_log.LogFunctionEnd("ApplicationEvents.RaiseEvent_RunMacroTerminated");
            return;
        }

        /// <summary>
        /// Raises event corresponding to the COM event "SelectToolModifiedElements"
        /// </summary>
        internal void RaiseEvent_SelectToolModifiedElements(bool elementsCopied)
        {
            // Entry is logged with a count of 0.
            m_log.LogFunctionStart("ApplicationEvents.RaiseEvent_SelectToolModifiedElements", this, 0);

            // elementsCopied is forwarded as received; there is nothing for handlers to return.
            if ( SelectToolModifiedElements != null )
                SelectToolModifiedElements(elementsCopied);

            m_log.LogFunctionEnd("ApplicationEvents.RaiseEvent_SelectToolModifiedElements");
            return;
        }

        /// <summary>
        /// Raises event corresponding to the COM event "SheetCreated"
        /// </summary>
        internal void RaiseEvent_SheetCreated(Sheet sheet)
        {
            // Entry is logged without the new sheet.
            m_log.LogFunctionStart("ApplicationEvents.RaiseEvent_SheetCreated", this, 0);

            // The new sheet goes to every subscriber as received.
            if ( SheetCreated != null )
                SheetCreated(sheet);

            m_log.LogFunctionEnd("ApplicationEvents.RaiseEvent_SheetCreated");
            return;
        }

        /// <summary>
        /// Raises event corresponding to the COM event "SheetDeleting"
        /// </summary>
        internal void RaiseEvent_SheetDeleting(Sheet sheet)
        {
            // The count of 1 matches the single LogParameter call for the sheet.
            m_log.LogFunctionStart("ApplicationEvents.RaiseEvent_SheetDeleting", this, 1);

            // The sheet is logged before the handlers run. Unlike BeforeSheetDelete, this raiser
            // gives handlers no cancel flag.
            m_log.LogParameter("In", sheet);
            // Handlers receive the same Sheet reference that was logged.
            if ( SheetDeleting != null )
                SheetDeleting(sheet);

            m_log.LogFunctionEnd("ApplicationEvents.RaiseEvent_SheetDeleting");
            return;
        }

        /// <summary>
        /// Raises event corresponding to the COM event "SheetNameChanged"
        /// </summary>
        internal void RaiseEvent_SheetNameChanged(Sheet sheet, string sheetName)
        {
            // Entry is logged without the sheet or its name.
            m_log.LogFunctionStart("ApplicationEvents.RaiseEvent_SheetNameChanged", this, 0);

            // sheetName is passed alongside the sheet exactly as received.
            if ( SheetNameChanged != null )
                SheetNameChanged(sheet, sheetName);

            m_log.LogFunctionEnd("ApplicationEvents.RaiseEvent_SheetNameChanged");
            return;
        }

        /// <summary>
        /// Raises event corresponding to the COM event "SolverErrorEvent"
        /// </summary>
        internal void RaiseEvent_SolverErrorEvent(ErrorStatusConstants errorStatus, string logFile)
        {
            // Entry is logged with a count of 0; neither the status nor the log file path is
            // logged here.
            m_log.LogFunctionStart("ApplicationEvents.RaiseEvent_SolverErrorEvent", this, 0);

            // errorStatus and logFile are forwarded unchanged; the raiser does not open or read
            // logFile.
            if ( SolverErrorEvent != null )
                SolverErrorEvent(errorStatus, logFile);

            m_log.LogFunctionEnd("ApplicationEvents.RaiseEvent_SolverErrorEvent");
            return;
        }

        /// <summary>
        /// Raises event corresponding to the COM event "StyleAdded"
        /// </summary>
        internal void RaiseEvent_StyleAdded(Document document, string styleName, ObjectType styleType)
        {
            // Entry is logged without the document, the style name or its type.
            m_log.LogFunctionStart("ApplicationEvents.RaiseEvent_StyleAdded", this, 0);

            // styleType is passed as the ObjectType received, with no conversion.
            if ( StyleAdded != null )
                StyleAdded(document, styleName, styleType);

            m_log.LogFunctionEnd("ApplicationEvents.RaiseEvent_StyleAdded");
            return;
        }

        /// <summary>
        /// Raises event corresponding to the COM event "StyleResourcesChanged"
        /// </summary>
        internal void RaiseEvent_StyleResourcesChanged(Document document)
        {
            // Entry is logged with a count of 0.
            m_log.LogFunctionStart("ApplicationEvents.RaiseEvent_StyleResourcesChanged", this, 0);

            // The document is forwarded unchanged; this notification returns nothing.
            if ( StyleResourcesChanged != null )
                StyleResourcesChanged(document);

            m_log.LogFunctionEnd("ApplicationEvents.RaiseEvent_StyleResourcesChanged");
            return;
        }

        /// <summary>
        /// Raises event corresponding to the COM event "ValidateLocatedObject"
        /// </summary>
        internal void RaiseEvent_ValidateLocatedObject(ValidateLocatedObjectConstants vloConstant, object drawingObject, out bool cancel)
        {
            // Entry is logged without the constant, the object or the result.
            m_log.LogFunctionStart("ApplicationEvents.RaiseEvent_ValidateLocatedObject", this, 0);

            // cancel defaults to false, so with no subscribers the located object is not rejected.
            cancel = false;
            // drawingObject arrives as a plain object for handlers to cast themselves. With
            // several handlers, the last one's cancel value is returned.
            if ( ValidateLocatedObject != null )
                ValidateLocatedObject(vloConstant, drawingObject, out cancel);

            m_log.LogFunctionEnd("ApplicationEvents.RaiseEvent_ValidateLocatedObject");
            return;
        }

        /// <summary>
        /// Raises event corresponding to the COM event "VariableTableChanged"
        /// </summary>
        internal void RaiseEvent_VariableTableChanged(Variable oVariable, VariableTableChangedConstants VariableTableChangedType)
        {
            // Entry is logged without the variable or the change type.
            m_log.LogFunctionStart("ApplicationEvents.RaiseEvent_VariableTableChanged", this, 0);

            // Both arguments go to handlers in the order received, with no check on the change
            // type.
            if ( VariableTableChanged != null )
                VariableTableChanged(oVariable, VariableTableChangedType);

            m_log.LogFunctionEnd("ApplicationEvents.RaiseEvent_VariableTableChanged");
            return;
        }

        /// <summary>
        /// Raises event corresponding to the COM event "VariableTableClosed"
        /// </summary>
        internal void RaiseEvent_VariableTableClosed()
        {
            // Entry is logged even though this notification has no arguments.
            m_log.LogFunctionStart("ApplicationEvents.RaiseEvent_VariableTableClosed", this, 0);

            // Handlers take no arguments and return nothing; the raiser only signals that the
            // event happened.
            if ( VariableTableClosed != null )
                VariableTableClosed();

            m_log.LogFunctionEnd("ApplicationEvents.RaiseEvent_VariableTableClosed");
            return;
        }

        /// <summary>
        /// Raises event corresponding to the COM event "VariableTableOpened"
        /// </summary>
        internal void RaiseEvent_VariableTableOpened()
        {
            // Logged in the same way as the closed notification.
            m_log.LogFunctionStart("ApplicationEvents.RaiseEvent_VariableTableOpened", this, 0);

            // The event is invoked only when it has at least one subscriber; otherwise only the
            // two log records are written.
            if ( VariableTableOpened != null )
                VariableTableOpened();

            // Exit is logged after the handlers return, which ends the last raiser in this class.
            m_log.LogFunctionEnd("ApplicationEvents.RaiseEvent_VariableTableOpened");
            return;
        }

        #endregion

        #region "Private attributes" region

        /// <summary>COM'ified object of this ApplicationEvents</summary>
        private Valnovex.RAD2D.Interop.RAD2D.ApplicationEvents m_oComRadApplicationEvents = null;
        
       /// <summary>ApplicationEvents sink for this ApplicationEvents</summary>
        private ApplicationEventsSink m_oApplicationEventsSink = null;

        /// <summary>
        /// Starts false and is set only by Dispose(bool), which is also the only place that reads
        /// it. Once true it is never reset.
        /// </summary>
        private bool m_bDisposed = false;
       #endregion
    }
}
