// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// the outgoing event interfaces of the engine's application and of its sheet windows, with the
// methods that 056's event sinks (Internal/ApplicationEventsSink.cs, Internal/ViewEventsSink.cs)
// implement, in their signatures.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface DIApplicationEventsEvents
    {
        void ActiveSheetChanged(Sheet CurrentSheet);
        void AfterAttributeValueChanged(object HostObject, string sAttributeSetName, string sAttributeName);
        void AfterDocumentClosed(string fileName);
        void AfterDocumentPrinted(Document Document);
        void ApplicationExit();
        void BeforeActiveWindowChanged(object WindowToBeActive);
        void BeforeApplicationExit(out bool Cancel);
        void BeforeAttributeValueChanged(object HostObject, string sAttributeSetName, string sAttributeName, out bool Cancel);
        void BeforeDocumentClose(Document Document, bool ToBeSaved, out bool Cancel);
        void BeforeDocumentPrinted(Document Document, int hPrinterDC);
        void BeforeDocumentSave(Document Document, out bool Cancel, bool SaveAs);
        void BeforeDrawingObjectsDeselected(ObjectCollection ObjectCollection);
        void BeforeDrawingObjectsSelected(ObjectCollection ObjectCollection);
        void BeforeSheetDelete(Sheet Sheet, out bool Cancel);
        void BeforeWindowClose(object Window, out bool Cancel);
        void BeginTransactionRedo(Document Document);
        void BeginTransactionUndo(Document Document);
        void ClearTransactions(Document Document);
        void CommandAborted(int CommandID);
        void CompleteTransactionRedo(Document Document);
        void CompleteTransactionUndo(Document Document);
        void DocumentActivated(Document DocumentActivated);
        void DocumentDeactivated(Document DocumentDeactivated);
        void DocumentOpened(Document Document, DocumentOpenActionConstants DocumentType, DocumentTypeConstants NativeDocument);
        void DocumentSaved(Document Document);
        void DocumentSavedAs(Document Document, string fileName);
        void DocumentSavedAsExtended(Document Document, string fileName, int HrResult, string MessageString);
        void DocumentSavedExtended(Document Document, int HrResult, string MessageString);
        void DragDrop(DragDropEventConstants DragDrop, RADDataObjectFiles DataObject, double PointX, double PointY, KeyStateConstants Keystate, out bool Cancel);
        void EmbeddedDocumentSave(Document Document);
        void EndTransaction(int combineWithPrevious, Document Document);
        void Help(int Data, int nCmd);
        void InIdle(object Application);
        void IsDropDenied(DragDropEventConstants DragDrop, RADDataObjectFiles DataObject, double PointX, double PointY, KeyStateConstants Keystate, out bool DropDenied);
        void MoveOverQuickPickControl(object Object, int index, int Top, int Left, int bottom, int right);
        void NotifyDelete(ModifiedObjects ObjectCollection);
        void NotifyModify(ModifiedObjects ObjectCollection);
        void PinPointOriginChanged(double PointX, double PointY);
        void PinPointRibbonKeyIns(double Angle, double step, double distanceX, double distanceY);
        void RunMacroTerminated(string ProgID);
        void SelectToolModifiedElements(bool ElementsCopied);
        void SheetCreated(Sheet Sheet);
        void SheetDeleting(Sheet Sheet);
        void SheetNameChanged(Sheet Sheet, string sheetName);
        void SolverErrorEvent(ErrorStatusConstants ErrorStatus, string Logfile);
        void StyleAdded(Document Document, string StyleName, ObjectType StyleType);
        void StyleResourcesChanged(Document Document);
        void ValidateLocatedObject(ValidateLocatedObjectConstants vloConstant, object DrawingObject, out bool Cancel);
        void VariableTableChanged(Variable oComVariable, out VariableTableChangedConstants cVariableTableType);
        void VariableTableClosed();
        void VariableTableOpened();
    }

    public partial interface DIViewEventsEvents
    {
        void PaperToModelScaleChanged(SheetWindow view);
        void ViewPanned(SheetWindow view);
        void ViewScaleChanged(SheetWindow view);
        void WindowSizeChanged(object Window);
    }
}
