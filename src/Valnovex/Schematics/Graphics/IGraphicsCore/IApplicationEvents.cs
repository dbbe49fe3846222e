/*
 * Callbacks raised around application, document, sheet and graphic operations, mostly as Before
 * and After pairs. Each Before method hands back a cancel flag through an out parameter, so every
 * implementation must assign it on every return path, as C# requires.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public interface IApplicationEvents
    {
        void ActionEnded(IBaseAction action);
        void AfterApplyTemplate(IGraphicDocument document);
        void AfterDocumentClose(IGraphicDocument document);
        /// <summary>
        /// Sheet events identify a sheet only by its name string, not by an object.
        /// </summary>
        void BeforeSheetDelete(string sheetName, out bool cancel);
        void AfterSheetDeleted(string sheetName);
        void ActiveSheetChanged(string sheetName);
        void SheetNameChanged(string sheetName);
        void SheetsReordered();
        void AfterDrawingObjectsDeselected(IGraphicDocument Document);
        void BeforeApplicationExit(IGraphics Documents, out bool Cancel);
        void BeforeApplyTemplate(IGraphicDocument document, out bool cancel);
        void BeforeDocumentClose(IGraphicDocument GraphicDocument, out bool Cancel);
        void BeforeDocumentDeleted(IGraphicDocument Graphic, out bool Cancel);
        void BeforeDocumentOpen(IGraphicDocument Document, out bool Cancel);
        void BeforeDocumentPrint(IGraphicDocument Document, out bool Cancel);
        void BeforeDocumentSave(IGraphicDocument GraphicDocument, out bool Cancel);
        void BeforeDocumentSaveAs(IGraphicDocument Document, out bool Cancel);
        void BeforeDrawingObjectsDeselected(IGraphicDocument Document);
        void BeforeDrawingObjectsSelected(IGraphicDocument Document);
        /// <summary>
        /// Graphics events take the affected graphics together as one IGraphics collection.
        /// </summary>
        void BeforeGraphicsAssoicated(IGraphics Graphics, out bool Cancel);
        void BeforeGraphicsDissociated(IGraphics Graphics, out bool Cancel);
        void BeforeGraphicsRefresh(IGraphics Graphics, out bool Cancel);
        /// <summary>
        /// Unlike its siblings, this pair carries no argument besides the cancel flag, and
        /// AfterGraphicsDifferentiated takes none.
        /// </summary>
        void BeforeGraphicsDifferentiated(out bool cancel);
        void DocumentActivated(IGraphicDocument DocumentActivated);
        void DocumentDeactivated(IGraphicDocument DocumentDeactivated);
        void DocumentDeleted(IGraphicDocument Graphics);
        void DocumentOpened(IGraphicDocument Document);
        void DocumentPrinted(IGraphicDocument Document);
        void DocumentSaved(IGraphicDocument GraphicDocument);
        void GraphicsAssociated(IGraphics Graphics);
        void GraphicsDissociated(IGraphics Graphics);
        void GraphicsRefreshed(IGraphics graphic);
        /// <summary>
        /// Failures arrive as System.IO.ErrorEventArgs, whose GetException returns the exception
        /// that was raised.
        /// </summary>
        void HandlingGraphicEngineEventFailed(ErrorEventArgs e);
        void LoggingFailed(ErrorEventArgs e);
        void BeforeSheetSaveAs(string sheetName, out bool cancel);
        void BeforeSheetPrint(string sheetName, out bool cancel);
        void AfterSheetSaveAs(string sheetName);
        void AfterSheetPrint(string sheetName);
        void AfterGraphicsDifferentiated();
    }
}
