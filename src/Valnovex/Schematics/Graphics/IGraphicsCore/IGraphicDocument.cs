/*
 * Extends IGraphic into a multi-sheet document. It declares opening, closing, renaming, saving,
 * PDF export and printing, plus sheet queries that return string arrays. It also exposes a
 * selection set, caches of graphics and application items, a document storage and the backing
 * IGraphicFile. LocateAt, Paste and GetAssociatedGraphics return IGraphics collections.
 */
using System;
using System.Collections.Generic;

namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public interface IGraphicDocument : IGraphic
    {
        /// <summary>
        /// Read-only; ISelectSet holds the operations on the current selection.
        /// </summary>
        ISelectSet SelectSet { get; }
        /// <summary>
        /// All three sheet queries return string arrays, and these arrays are the values the
        /// sheet-taking SaveAs and SaveAsPDF overloads accept.
        /// </summary>
        string[] GetSheets();
        string[] GetWorkingSheets();
        string[] GetSelectedSheets();
        void SaveAsPDF(string Filename, bool Bookmarks, PDFResolutionConstants Resolution, PDFColorModeConstants ColorMode, PDFJpegCompressionConstants JpegCompression);
        /// <summary>
        /// Same as the five-argument SaveAsPDF, with a string array of sheets added at the end.
        /// </summary>
        void SaveAsPDF(string Filename, bool Bookmarks, PDFResolutionConstants Resolution, PDFColorModeConstants ColorMode, PDFJpegCompressionConstants JpegCompression, string[] Sheets);
        void SaveAs(string Filename);
        /// <summary>
        /// SaveAs takes a file name and, optionally, a string array of sheets.
        /// </summary>
        void SaveAs(string Filename, string[] Sheets);
        void Activate();
        void DeleteSelectedSheets();
        IGraphics LocateAt(double x, double y);
        void Print();
        /// <summary>
        /// Print comes in a no-argument form and a form with a refresh flag.
        /// </summary>
        void Print(bool refresh);
        bool DisplayPrintPropertiesDialog();
        bool DisplayPrintSettingsDialog();
        void LoadPrintParams();
        IGraphicFile GraphicFileObj { get; set; }
        /// <summary>
        /// Both caches are settable, so a caller can swap in a different IGraphics or
        /// IApplicationItems instance.
        /// </summary>
        IGraphics GraphicsCache { get; set; }
        string FullFileName { get; }
        IApplicationItems ApplicationItemsCache { get; set; }
        bool IsSaving { get; }
        string Name { get; set; }
        bool IsOpen { get; }
        int SheetsCount { get; set; }
        bool IsValid { get; }
        DateTime LastModified { get; }
        IDocumentStorage DocumentStorage { get; }
        bool IsDifferentiateOn { get; }
        int UnManagedGraphicsCount { get; }
        bool IsApplicationItemExists(string SPID);
        IGraphics Paste();
        void Differentiate();
        void Open();
        void Open(bool IsVisible);
        /// <summary>
        /// Open overloads add IsVisible and then Refresh, one flag at a time.
        /// </summary>
        void Open(bool IsVisible, bool Refresh);
        void Close();
        /// <summary>
        /// Close takes an optional IsSilentMode flag.
        /// </summary>
        void Close(bool IsSilentMode);
        void Rename(string Name);
        void ApplyTemplate();
        void WaitOnSave();
        void UpdateSheetInformation(string sheetName);
        IGraphics GetAssociatedGraphics(string applicationItemId);
        /// <summary>
        /// Looks up a child by string and returns an IGraphic.
        /// </summary>
        IGraphic GetChild(string ID);
        void UpdateDocumentStorage();
        int SelectedAssociatedCount();
        void ShowLayer(string layerName);
    }
}
