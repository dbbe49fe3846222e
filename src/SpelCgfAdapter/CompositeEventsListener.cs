/*
 * Listens to the graphics application's events for the drawing manager: associations and
 * dissociations of plant items go out as the manager's observer notifications, the differentiate
 * button follows the differentiate mode, and the host's CancelApplicationExit vetoes an exit. The
 * other events pass, without veto.
 */
using System.IO;
using CgfEntity;
using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace SpelCgfAdapter
{
    /// <summary>
    /// The listener CgfManager adds to its application.
    /// </summary>
    public class CompositeEventsListener : IApplicationEvents
    {
        /// <summary>
        /// Associations act on the active drawing, whose item id the notifications carry.
        /// </summary>
        private static string DocumentId(IGraphic graphic)
        {
            // Reads the application's active drawing, not the drawing the graphic sits on, so the
            // id matches only when the graphic is on the active drawing; with no active drawing
            // the id is an empty string.
            IGraphic document = graphic.Application.ActiveDocument;
            return document == null ? string.Empty : document.SPID;
        }

        /// <summary>
        /// Handlers with empty bodies, here and below, meet IApplicationEvents and take no action
        /// on the event.
        /// </summary>
        public void ActionEnded(IBaseAction action)
        {
        }

        public void AfterApplyTemplate(IGraphicDocument document)
        {
        }

        public void AfterDocumentClose(IGraphicDocument document)
        {
        }

        public void BeforeSheetDelete(string sheetName, out bool cancel)
        {
            // An out parameter must be assigned on every path; false, here and in the other Before
            // handlers that only set it, lets the operation go ahead.
            cancel = false;
        }

        public void AfterSheetDeleted(string sheetName)
        {
        }

        public void ActiveSheetChanged(string sheetName)
        {
        }

        public void SheetNameChanged(string sheetName)
        {
        }

        public void SheetsReordered()
        {
        }

        public void AfterDrawingObjectsDeselected(IGraphicDocument Document)
        {
        }

        /// <summary>
        /// The flag is read from the manager at each exit attempt, so a value set at any time
        /// before the exit takes effect.
        /// </summary>
        public void BeforeApplicationExit(IGraphics Documents, out bool Cancel)
        {
            // The host sets CancelApplicationExit while it must keep the drawings open.
            Cancel = CgfManager.Manager.CancelApplicationExit;
        }

        public void BeforeApplyTemplate(IGraphicDocument document, out bool cancel)
        {
            cancel = false;
        }

        public void BeforeDocumentClose(IGraphicDocument GraphicDocument, out bool Cancel)
        {
            Cancel = false;
        }

        public void BeforeDocumentDeleted(IGraphicDocument Graphic, out bool Cancel)
        {
            Cancel = false;
        }

        public void BeforeDocumentOpen(IGraphicDocument Document, out bool Cancel)
        {
            Cancel = false;
        }

        public void BeforeDocumentPrint(IGraphicDocument Document, out bool Cancel)
        {
            Cancel = false;
        }

        public void BeforeDocumentSave(IGraphicDocument GraphicDocument, out bool Cancel)
        {
            Cancel = false;
        }

        public void BeforeDocumentSaveAs(IGraphicDocument Document, out bool Cancel)
        {
            Cancel = false;
        }

        public void BeforeDrawingObjectsDeselected(IGraphicDocument Document)
        {
        }

        public void BeforeDrawingObjectsSelected(IGraphicDocument Document)
        {
        }

        /// <summary>
        /// Nothing is captured before association: GraphicsAssociated reads each graphic's item
        /// itself.
        /// </summary>
        public void BeforeGraphicsAssoicated(IGraphics Graphics, out bool Cancel)
        {
            Cancel = false;
        }

        /// <summary>
        /// The items of the graphics being dissociated, with their drawings, taken before the
        /// graphics drop them.
        /// </summary>
        private System.Collections.Generic.List<System.Tuple<SpelCgfInterfaces.ICompositeItem, string>> _dissociating;

        /// <summary>
        /// Must run before GraphicsDissociated, which sends what is gathered here; each call starts
        /// a new list, so an earlier list that was never sent is dropped.
        /// </summary>
        public void BeforeGraphicsDissociated(IGraphics Graphics, out bool Cancel)
        {
            Cancel = false;
            _dissociating = new System.Collections.Generic.List<System.Tuple<SpelCgfInterfaces.ICompositeItem, string>>();
            foreach (IGraphic graphic in Graphics)
            {
                // One pair per graphic in enumeration order: for three graphics being dissociated
                // there are three pairs, each holding the active drawing's id at this moment.
                _dissociating.Add(System.Tuple.Create(CompositeItem.ConvertToCompositeItem(graphic.ApplicationItem), DocumentId(graphic)));
            }
        }

        public void BeforeGraphicsRefresh(IGraphics Graphics, out bool Cancel)
        {
            Cancel = false;
        }

        public void BeforeGraphicsDifferentiated(out bool cancel)
        {
            cancel = false;
        }

        public void DocumentActivated(IGraphicDocument DocumentActivated)
        {
        }

        public void DocumentDeactivated(IGraphicDocument DocumentDeactivated)
        {
        }

        public void DocumentDeleted(IGraphicDocument Graphics)
        {
        }

        public void DocumentOpened(IGraphicDocument Document)
        {
        }

        public void DocumentPrinted(IGraphicDocument Document)
        {
        }

        public void DocumentSaved(IGraphicDocument GraphicDocument)
        {
        }

        public void GraphicsAssociated(IGraphics Graphics)
        {
            // Sends one ItemAssociatedNotify per graphic, in enumeration order, with the item
            // converted from the graphic's application item.
            foreach (IGraphic graphic in Graphics)
            {
                CgfManager.Manager.ItemAssociatedNotify(CompositeItem.ConvertToCompositeItem(graphic.ApplicationItem), DocumentId(graphic));
            }
        }

        public void GraphicsDissociated(IGraphics Graphics)
        {
            // With no preceding BeforeGraphicsDissociated the list is null, and the empty fallback
            // sends nothing; the graphics passed in are not read, since the items come from the
            // captured list.
            foreach (var item in _dissociating ?? new System.Collections.Generic.List<System.Tuple<SpelCgfInterfaces.ICompositeItem, string>>())
            {
                CgfManager.Manager.ItemDissociatedNotify(item.Item1, item.Item2);
            }
            // Clearing the list means a second GraphicsDissociated without a new Before call sends
            // nothing, rather than repeating the last notifications.
            _dissociating = null;
        }

        public void GraphicsRefreshed(IGraphics graphic)
        {
        }

        public void HandlingGraphicEngineEventFailed(ErrorEventArgs e)
        {
        }

        public void LoggingFailed(ErrorEventArgs e)
        {
        }

        public void BeforeSheetSaveAs(string sheetName, out bool cancel)
        {
            cancel = false;
        }

        public void BeforeSheetPrint(string sheetName, out bool cancel)
        {
            cancel = false;
        }

        public void AfterSheetSaveAs(string sheetName)
        {
        }

        public void AfterSheetPrint(string sheetName)
        {
        }

        public void AfterGraphicsDifferentiated()
        {
            // Runs after each completed differentiate; BeforeGraphicsDifferentiated never vetoes,
            // so no differentiate is skipped here.
            CgfManager.Manager.ToggleDifferentiateButton();
        }
    }
}
