/*
 * Forwards drawing-engine events to the editor's own document objects and to every registered
 * IApplicationEvents listener. Each handler raises a matching ApplicationEventsStatus flag while
 * it works and clears it in finally, so other code can tell which event is in progress; most
 * handlers return early while a template is being applied. An editor document is found by
 * comparing its GID ordinally with the engine document's name, or by file name once the engine
 * document is closed. The selection handlers keep the editor SelectSet in step, and the
 * nested-selection flag set by MoveOverQuickPickControl decides which identifier GetGID returns.
 * Cancel results from listeners are OR-ed together, and a cancelled close is carried into the next
 * exit request through CancelExiting.
 */
using System;
using Valnovex.RAD2D;
using System.Linq;
using Valnovex.Schematics.Graphics.IGraphicsCore;
using System.Diagnostics.CodeAnalysis;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    /// <summary>
    /// Every public handler catches its own exceptions and passes them to Logger.LogAndRaiseEvent,
    /// so a failing listener or lookup never reaches the engine's event source; DragDropEvent is
    /// the one exception, for a missing action manager.
    /// </summary>
    public class RadEventHandler
    {
        /// <summary>
        /// CommandAborted compares incoming command ids against this value; only this id leads to a
        /// sheet refresh and a SheetsReordered notification.
        /// </summary>
        private const int ReorderSheetsCommandId = 57087;

        /// <summary>
        /// Resolved through the singleton on every access and never stored in a field, so each
        /// handler sees whatever application the singleton holds at that moment.
        /// </summary>
        public IApplication Application
        {
            get
            {
                return GraphicsSingleton.GetInstance().Application;
            }
        }

        /// <summary>
        /// Adds each newly selected engine object to the active document's SelectSet under its GID,
        /// then tells every listener. The collection is disposed in finally on every path inside
        /// the try, including the early returns.
        /// </summary>
        public void BeforeDrawingObjectsSelected(ObjectCollection objectCollection)
        {
            try
            {
                // This return sits inside the try, so the finally still clears the flag and
                // disposes the collection.
                if (ApplicationEventsStatus.ApplyingTemplate)
                {
                    return;
                }
                // If the active document is not a GraphicDocument, the cast throws
                // InvalidCastException, which is caught and logged below.
                GraphicDocument activeDocument = (GraphicDocument)Application.ActiveDocument;
                // The flag is raised before the null checks; the finally clears it whichever path
                // is taken.
                ApplicationEventsStatus.BeforeDrawingObjectsSelected = true;
                if (activeDocument==null||objectCollection==null)
                {
                    return;
                }
                // A null item or an empty GID throws partway through the loop. Items already added
                // stay in the select set, and no listener is notified for that selection.
                foreach (DrawingObjectBase item in objectCollection)
                {
                    if (item == null)
                    {
                        throw new NullValueException("item");
                    }
                    // The collection size is passed so that a selection of exactly one object
                    // resolves to its nested GID.
                    string itemName = GetGID(item, objectCollection.Count);
                    if (string.IsNullOrEmpty(itemName))
                    {
                        throw new NullValueException("itemName");
                    }
                    SelectSet selectSet = activeDocument.SelectSet as SelectSet;
                    if (selectSet != null)
                    {
                        selectSet.AddToSelectSet(item, itemName);
                    }
                }
                foreach (IApplicationEvents item in Application.ApplicationEventsListners)
                {
                    item.BeforeDrawingObjectsSelected(activeDocument);
                }
            }
            catch (Exception ex)
            {
                Logger.LogAndRaiseEvent(ex);
            }
            finally
            {
                ApplicationEventsStatus.BeforeDrawingObjectsSelected = false;
                RadServices.Dispose(objectCollection);
            }
        }

        /// <summary>
        /// Starts from the plain name and swaps in a nested GID when nested selection is intended
        /// or exactly one object is involved. A Symbol or Symbol3D uses its parent's nested GID,
        /// and keeps the plain name if it has no parent. For example, selecting three objects
        /// without the quick-pick control yields three plain names, while selecting one non-symbol
        /// object yields its nested GID. Because item is dynamic, these calls are bound at run
        /// time.
        /// </summary>
        private static string GetGID(dynamic item, int objectCollectionCount)
        {
            dynamic gid = GraphicServices.GetName(item);
            // Either condition alone is enough. IsIntendedToSelectNested is set by
            // MoveOverQuickPickControl and cleared when a deselection empties the select set.
            if (EventsStatus.IsIntendedToSelectNested || (objectCollectionCount == 1))
            {
                if ((GraphicFactory.GetGraphic2DType(item) == Graphic2DType.Symbol)
                    || (GraphicFactory.GetGraphic2DType(item) == Graphic2DType.Symbol3D))
                {
                    dynamic parent = GraphicServices.GetParent(item);
                    if (parent != null)
                    {
                        gid = GraphicServices.GetNestedGidByObject(parent);
                    }
                }
                else
                {
                    gid = GraphicServices.GetNestedGidByObject(item);
                }
            }

            return gid;
        }

        /// <summary>
        /// Listeners get BeforeDrawingObjectsDeselected before any object is removed and
        /// AfterDrawingObjectsDeselected after all removals, so the before handler still sees the
        /// old selection.
        /// </summary>
        public void BeforeDrawingObjectsDeselected(ObjectCollection objectCollection)
        {
            // Deselection is ignored entirely while a template is applied or graphics are being
            // deleted.
            if (ApplicationEventsStatus.ApplyingTemplate|| ApplicationEventsStatus.DeleteGraphics)
            {
                return;
            }
            SelectSet selectSet = null;
            try
            {
                GraphicDocument activeDocument = (GraphicDocument)Application.ActiveDocument;
                ApplicationEventsStatus.BeforeDrawingObjectsDeselected = true;

                if (activeDocument == null)
                {
                    return;
                }
                selectSet = activeDocument.SelectSet as SelectSet;
                if (selectSet == null)
                {
                    return;
                }
                foreach (IApplicationEvents item in Application.ApplicationEventsListners)
                {
                    item.BeforeDrawingObjectsDeselected(activeDocument);
                }
                // With no collection, listeners receive only the before notification and nothing
                // is removed.
                if (activeDocument.SelectSet == null || objectCollection == null)
                {
                    return;
                }
                foreach (DrawingObjectBase item in objectCollection)
                {
                    // Uses the same GetGID rule as selection, so an object is removed under the
                    // same key it was added with, as long as the nested flag and the collection
                    // size lead to the same choice.
                    string itemName = GetGID(item, objectCollection.Count);
                    selectSet.RemoveFromSelectSet(item, itemName);
                }
                foreach (IApplicationEvents item in Application.ApplicationEventsListners)
                {
                    item.AfterDrawingObjectsDeselected(activeDocument);
                }
            }
            catch (Exception ex)
            {
                Logger.LogAndRaiseEvent(ex);
            }
            finally
            {
                // Once the select set is empty, nested selection is switched off, so later
                // multi-object selections fall back to plain names until the quick-pick control
                // sets the flag again.
                if (selectSet != null && selectSet.GraphicsCount == 0)
                {
                    EventsStatus.IsIntendedToSelectNested = false;
                }

                ApplicationEventsStatus.BeforeDrawingObjectsDeselected = false;
                RadServices.Dispose(objectCollection);
            }
        }

        /// <summary>
        /// Cancel starts as false and stays false on every early return and after any exception.
        /// The handler acts only for composite active documents, and it skips template application,
        /// non-persistent saves and saves made while a save-as is in progress.
        /// </summary>
        public void BeforeDocumentSave(Document Document, out bool Cancel, bool SaveAs)
        {
            GraphicDocument objDocument = null;
            Cancel = false;
            try
            {
                if (ApplicationEventsStatus.ApplyingTemplate)
                {
                    return;
                }
                if (ApplicationEventsStatus.SaveNotPersistent)
                {
                    return;
                }
                if (EventsStatus.BeforeDocumentSaveAs)
                {
                    return;
                }
                ApplicationEventsStatus.BeforeDocumentSave = true;
                radApplication app = Application as radApplication;
                if (app == null || !app.IsActiveDocumentComposite)
                {
                    return;
                }
                // Matches on Document.Name read directly from the engine document, ordinal and
                // case-sensitive.
                objDocument = Application.Childs.Cast<GraphicDocument>().FirstOrDefault(objDoc => string.Compare(objDoc.GID, Document.Name, StringComparison.Ordinal) == 0);
                if (objDocument != null)
                {
                    // Differentiation is switched off before listeners see the document.
                    // DocumentSaved calls Differentiate_ON afterwards if IsDifferentiateOn then
                    // reports true.
                    if (objDocument.IsDifferentiateOn)
                    {
                        objDocument.Differentiate_OFF();
                    }
                    bool cancelFromEvent;
                    // All listeners are called even after one cancels, and any single cancel wins:
                    // listeners answering false, true, false leave Cancel true.
                    foreach (IApplicationEvents item in Application.ApplicationEventsListners)
                    {
                        item.BeforeDocumentSave(objDocument, out cancelFromEvent);
                        if (cancelFromEvent == true)
                        {
                            Cancel = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogAndRaiseEvent(ex);
            }
            finally
            {
                ApplicationEventsStatus.BeforeDocumentSave = false;
            }
        }

        /// <summary>
        /// Runs after the engine has saved. It saves the matching editor document as well, then
        /// restores differentiation in finally even when Save throws.
        /// </summary>
        public void DocumentSaved(Document document)
        {
            GraphicDocument objDocument = null;
            try
            {
                if (ApplicationEventsStatus.ApplyingTemplate)
                {
                    return;
                }
                if (ApplicationEventsStatus.SaveNotPersistent)
                {
                    return;
                }
                ApplicationEventsStatus.DocumentSaved = true;
                // Unlike BeforeDocumentSave, the document name here comes from
                // GraphicServices.GetName.
                objDocument = Application.Childs.Cast<GraphicDocument>().FirstOrDefault(objDoc => string.Compare(objDoc.GID, GraphicServices.GetName(document), StringComparison.Ordinal) == 0);

                if (objDocument != null)
                {
                    objDocument.Save();
                }
            }
            catch(DocumentReadOnlyException)
            {
                var xx = objDocument.IsDifferentiateOn;
            }
            catch (Exception ex)
            {
                Logger.LogAndRaiseEvent(ex);
            }
            finally
            {
                if (objDocument != null)
                {
                    if (objDocument.IsDifferentiateOn)
                    {
                        objDocument.Differentiate_ON();
                    }
                }

                ApplicationEventsStatus.DocumentSaved = false;
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "2#")]
        public void BeforeDocumentClose(Document document, bool toBeSaved, out bool cancel)
        {
            cancel = false;
            try
            {
                if (document != null)
                {
                    GraphicDocument objDocument = null;
                    string DocumentName = GraphicServices.GetName(document);
                    AbsApplication absApp = Application as AbsApplication;
                    radApplication app = Application as radApplication;
                    ApplicationEventsStatus.BeforeDocumentClose = true;
                    if (app != null && app.IsActiveDocumentComposite)
                    {
                        objDocument = Application.Childs.Cast<GraphicDocument>().FirstOrDefault(objDoc => string.Compare(objDoc.GID, DocumentName, StringComparison.Ordinal) == 0);
                        if (objDocument != null)
                        {
                            if (absApp.SaveInBackground)
                            {
                                // The background save completes before listeners inspect the
                                // document.
                                objDocument.WaitOnSave();
                            }
                            if (!ApplicationEventsStatus.DocumentPrinting && !ApplicationEventsStatus.DocumentSavingAs && !ApplicationEventsStatus.ApplyingTemplate)
                            {
                                bool cancelFromEvent;
                                // CancelExiting is reset before asking listeners, so a close
                                // cancelled earlier cannot block this one. It is set again if any
                                // listener cancels, and BeforeApplicationExit then refuses the
                                // exit without consulting listeners.
                                app.CancelExiting = false;
                                foreach (IApplicationEvents item in Application.ApplicationEventsListners)
                                {
                                    item.BeforeDocumentClose(objDocument, out cancelFromEvent);
                                    if (cancelFromEvent == true)
                                    {
                                        cancel = true;
                                        app.CancelExiting = true;
                                    }
                                }
                            }
                            // UnBind runs before Close. The document is removed from Childs later,
                            // in AfterDocumentClosed.
                            if (!cancel)
                            {
                                if (absApp.SaveInBackground)
                                {
                                    objDocument.WaitOnSave();
                                }
                                objDocument.UnBind();
                                objDocument.Close();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogAndRaiseEvent(ex);
            }
            finally
            {
                ApplicationEventsStatus.BeforeDocumentClose = false;
            }
        }
        /// <summary>
        /// When the activated engine document has an editor counterpart, the handler marks the
        /// active document as composite, disables graphics commands for a read-only document, and
        /// notifies listeners. DocumentDeactivated re-enables the commands.
        /// </summary>
        public void DocumentActivated(Document DocumentActivated)
        {
            try
            {
                if (ApplicationEventsStatus.ApplyingTemplate)
                {
                    return;
                }
                ApplicationEventsStatus.DocumentActivated = true;
                radApplication app = Application as radApplication;
                if (app != null)
                {
                    GraphicDocument objDocument = Application.Childs.Cast<GraphicDocument>().FirstOrDefault(doc => string.Compare(doc.GID, GraphicServices.GetName(DocumentActivated), StringComparison.Ordinal) == 0);
                    if (objDocument != null)
                    {
                        if (objDocument.IsReadOnly)
                        {
                            Application.CommandManager.EnableGraphicsCommands(false);
                        }
                        app.IsActiveDocumentComposite = true;
                        // During save-as, the composite flag and command state are still updated,
                        // but listeners are not told about the activation.
                        if (ApplicationEventsStatus.DocumentSavingAs)
                        {
                            return;
                        }
                        foreach (IApplicationEvents item in Application.ApplicationEventsListners)
                        {
                            item.DocumentActivated(objDocument);
                        }
                    }
                    else
                    {
                        // While IsOpeningDocument is true, the composite flag is left unchanged
                        // even though no editor document matches.
                        if (!app.IsOpeningDocument)
                        {
                            app.IsActiveDocumentComposite = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogAndRaiseEvent(ex);
            }
            finally
            {
                ApplicationEventsStatus.DocumentActivated = false;
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "0#")]
        public void BeforeApplicationExit(out bool Cancel)
        {
            Cancel = false;
            try
            {
                ApplicationEventsStatus.BeforeApplicationExit = true;
                radApplication app = Application as radApplication;
                if (app != null)
                {
                    if (!app.CancelExiting)
                    {
                        bool cancelFromEvent;
                        foreach (IApplicationEvents item in Application.ApplicationEventsListners)
                        {
                            item.BeforeApplicationExit(Application.Childs, out cancelFromEvent);
                            if (cancelFromEvent == true)
                            {
                                Cancel = true;
                            }
                        }
                    }
                    else
                    {
                        Cancel = true;
                    }
                    // Reset on both paths, so a cancelled close affects only the first exit
                    // attempt that follows it.
                    app.CancelExiting = false;
                }
            }
            catch (Exception ex)
            {
                Logger.LogAndRaiseEvent(ex);
            }
            finally
            {
                ApplicationEventsStatus.BeforeApplicationExit = false;
            }
        }

        /// <summary>
        /// For a composite active document, re-enables graphics commands if the document is
        /// read-only and notifies listeners. It then clears the composite flag unless a document is
        /// opening, even when no editor document matched.
        /// </summary>
        public void DocumentDeactivated(Document DocumentDeactivated)
        {
            try
            {
                if (ApplicationEventsStatus.ApplyingTemplate)
                {
                    return;
                }
                ApplicationEventsStatus.DocumentDeactivated = true;
                radApplication app = Application as radApplication;
                if (app != null && app.IsActiveDocumentComposite)
                {
                    GraphicDocument objDocument = Application.Childs.Cast<GraphicDocument>().FirstOrDefault(doc => string.Compare(doc.GID, GraphicServices.GetName(DocumentDeactivated), StringComparison.Ordinal) == 0);
                    if (objDocument != null)
                    {
                        if (objDocument.IsReadOnly)
                        {
                            Application.CommandManager.EnableGraphicsCommands(true);
                        }
                        foreach (IApplicationEvents item in Application.ApplicationEventsListners)
                        {
                            item.DocumentDeactivated(objDocument);
                        }
                    }
                }
                if (app != null && !app.IsOpeningDocument)
                {
                    app.IsActiveDocumentComposite = false;
                }
            }
            catch (Exception ex)
            {
                Logger.LogAndRaiseEvent(ex);
            }
            finally
            {
                ApplicationEventsStatus.DocumentDeactivated = false;
            }
        }

        /// <summary>
        /// A missing action manager throws to the caller, outside the logging try. Otherwise the
        /// drop is delegated, and bCancel stays false unless RadDragDropEvent sets it.
        /// </summary>
        internal void DragDropEvent(DragDropEventConstants rc, RADDataObjectFiles dataFiles, double ptX, double ptY, KeyStateConstants k, out bool bCancel)
        {
            RadActionManager actionManager = Application.ActionManager as RadActionManager;
            if (actionManager == null)
            {
                throw new InvalidOperationException("action manager is null");
            }
            bCancel = false;
            try
            {
                actionManager.RadDragDropEvent(rc, dataFiles, ptX, ptY, k, out bCancel);
            }
            catch (Exception ex)
            {
                Logger.LogAndRaiseEvent(ex);
            }
        }

        /// <summary>
        /// Validation is delegated only for a composite active document. Because of the as cast, an
        /// object that is not a DrawingObjectBase reaches the action manager as null. Cancel stays
        /// false on every other path.
        /// </summary>
        internal void ValidateLocatedObject(ValidateLocatedObjectConstants vloConstant, object DrawingObject, out bool Cancel)
        {
            Cancel = false;
            try
            {
                radApplication app = Application as radApplication;
                if (app != null && app.IsActiveDocumentComposite)
                {
                    RadActionManager SampleActionManager = Application.ActionManager as RadActionManager;
                    if (SampleActionManager != null)
                    {
                        SampleActionManager.RadValidateLocatedObject(vloConstant, DrawingObject as DrawingObjectBase, out Cancel);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogAndRaiseEvent(ex);
            }
        }
        /// <summary>
        /// The engine document is already gone, so the editor document is matched by its file name
        /// rather than by GID.
        /// </summary>
        public void AfterDocumentClosed(string fileName)
        {
            IApplication rad2cApp = null;
            GraphicDocument objDocument = null;
            try
            {
                ApplicationEventsStatus.AfterDocumentClose = true;
                rad2cApp = GraphicsSingleton.GetInstance().Application;
                objDocument = rad2cApp.Childs.Cast<GraphicDocument>().FirstOrDefault(doc => string.Compare(doc.GraphicFileObj.FileName, fileName, StringComparison.Ordinal) == 0);
                // While a cancelled close is pending in CancelExiting, the editor document is left
                // in Childs and no listener is notified.
                if (objDocument != null && !rad2cApp.CancelExiting)
                {
                    Application.Childs.Delete(objDocument.ID);

                    // During template application the document is still removed from Childs, but
                    // listeners are not told.
                    if (ApplicationEventsStatus.ApplyingTemplate)
                        return;

                    foreach (IApplicationEvents item in rad2cApp.ApplicationEventsListners)
                    {
                        item.AfterDocumentClose(objDocument);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogAndRaiseEvent(ex);
            }
            finally
            {
                ApplicationEventsStatus.AfterDocumentClose = false;
            }
        }

        /// <summary>
        /// The arguments are ignored. Hovering the quick-pick control only turns on nested
        /// selection, which makes the next GetGID calls return nested identifiers.
        /// </summary>
        public void MoveOverQuickPickControl(object Object, int index, int Top, int Left, int bottom, int right)
        {
            EventsStatus.IsIntendedToSelectNested = true;
        }

        /// <summary>
        /// For a composite active document, stores the new sheet name on the matching editor
        /// document and passes it to listeners. A null sheet or an unmatched document does nothing.
        /// </summary>
        public void ActiveSheetChanged(Sheet CurrentSheet)
        {
            try
            {
                IApplication rad2cApp = GraphicsSingleton.GetInstance().Application;
                radApplication radApp = rad2cApp as radApplication;
                if (radApp != null && radApp.IsActiveDocumentComposite && CurrentSheet != null)
                {
                    Document radDocument = CurrentSheet.Document;
                    GraphicDocument graphicDocument = rad2cApp.Childs.Cast<GraphicDocument>().FirstOrDefault(doc => string.Compare(doc.GID, radDocument.Name, StringComparison.Ordinal) == 0);
                    if (graphicDocument != null)
                    {
                        UpdateSheetInformation(graphicDocument, CurrentSheet.Name);

                        foreach (IApplicationEvents item in Application.ApplicationEventsListners)
                        {
                            item.ActiveSheetChanged(CurrentSheet.Name);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogAndRaiseEvent(ex);
            }
        }

        /// <summary>
        /// Only RadDocument implementations keep sheet information; any other IGraphicDocument is
        /// skipped without error.
        /// </summary>
        private void UpdateSheetInformation(IGraphicDocument graphicDocument, string sheetName)
        {
            RadDocument radGraphicDocument = graphicDocument as RadDocument;
            if (radGraphicDocument != null)
            {
                radGraphicDocument.UpdateSheetInformation(sheetName);
            }
        }

        /// <summary>
        /// Reads the active sheet name through the active document's VisualGraphic, for use when no
        /// Sheet object arrives with the event.
        /// </summary>
        private void UpdateSheetInformationForActiveDocument()
        {
            IApplication rad2cApp = GraphicsSingleton.GetInstance().Application;
            radApplication radApp = rad2cApp as radApplication;
            if (radApp != null && radApp.IsActiveDocumentComposite)
            {
                RadDocument radgraphicDocument = radApp.ActiveDocument as RadDocument;

                if (radgraphicDocument != null)
                {
                    Document document = radgraphicDocument.VisualGraphic;
                    Sheet activeSheet = document.ActiveSheet;
                    string sheetName = activeSheet.Name;
                    radgraphicDocument.UpdateSheetInformation(sheetName);
                }

            }
        }

        /// <summary>
        /// The stored sheet information uses the sheetName argument, while listeners receive
        /// Sheet.Name read from the sheet object.
        /// </summary>
        public void SheetNameChanged(Sheet Sheet, string sheetName)
        {
            try
            {
                IApplication rad2cApp = GraphicsSingleton.GetInstance().Application;
                radApplication radApp = rad2cApp as radApplication;
                if (radApp != null && radApp.IsActiveDocumentComposite && Sheet != null)
                {
                    Document radDocument = Sheet.Document;
                    GraphicDocument graphicDocument = rad2cApp.Childs.Cast<GraphicDocument>().FirstOrDefault(doc => string.Compare(doc.GID, radDocument.Name, StringComparison.Ordinal) == 0);
                    if (graphicDocument != null)
                    {
                        UpdateSheetInformation(graphicDocument, sheetName);

                        foreach (IApplicationEvents item in Application.ApplicationEventsListners)
                        {
                            item.SheetNameChanged(Sheet.Name);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogAndRaiseEvent(ex);
            }
        }

        /// <summary>
        /// Every command id other than ReorderSheetsCommandId is ignored. For that id, the stored
        /// sheet name is refreshed first, then listeners are told the sheets were reordered.
        /// </summary>
        public void CommandAborted(int CommandID)
        {
            try
            {
                if (CommandID == ReorderSheetsCommandId)
                {
                    UpdateSheetInformationForActiveDocument();
                    RaiseSheetsReorderedEvent();
                }
            }
            catch (Exception ex)
            {
                Logger.LogAndRaiseEvent(ex);
            }
        }

        /// <summary>
        /// There is no composite check here, so every listener is notified whenever CommandAborted
        /// reaches this call.
        /// </summary>
        private void RaiseSheetsReorderedEvent()
        {
            foreach (IApplicationEvents item in Application.ApplicationEventsListners)
            {
                item.SheetsReordered();
            }
        }
    }
}
