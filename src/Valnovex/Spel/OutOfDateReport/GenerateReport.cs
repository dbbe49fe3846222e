/*
 * Builds an out-of-date drawings report in Excel from a template workbook stored next to the
 * executable. Generate opens the template and has PrintOutOfDateDocuments fill it, then hides the
 * Template sheet, selects the Summary sheet and leaves Excel visible for the user. For each
 * document, PrintOutOfDateCategories puts an "X" in the summary row for every category. It hands
 * the six drawing-level category types to FillDrawingSheet, which creates the document's own sheet
 * on first use and fills one row per graphic. Per-document state lives in _graphics, which is
 * rebuilt for each document, and sheet creation is tracked across documents in
 * _documentsWorksheet.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Valnovex.Spel.WPF.Utilities;
using Valnovex.Spel.OutOfDateUtility;
using Microsoft.Office.Interop.Excel;
using Common = Valnovex.Spel.OutOfDateUtility.Common;

using ProgressBarLogging = Valnovex.Spel.ProgressBar;

#region NAMESPACE
namespace Valnovex.Spel.OutOfDateReport
{
    #region Class

    /// <summary>
    /// Generate Report Class
    /// </summary>
    public partial class GenerateReport
    {
        #region Privates
        // Report Fields
        private readonly Dictionary<string, Document> _documents;
        /// <summary>
        /// Maps a graphic ID to the drawing-sheet row already written for it, so categories sharing
        /// a graphic land on one row; reset at the start of each document.
        /// </summary>
        private Dictionary<string, int> _graphics;
        // Excel Fields
        private static readonly Dictionary<int, string> _summaryWorksheetCategoryColumns = new Dictionary<int, string>{{1, "B"},{2, "C"},{3,"D"},{4, "E"},{5, "F"},{9, "G"},{10, "H"},
{6, "I"}, {7, "K"},{8,"L"}, {11, "M"} };
        private Application _excelApplication;
        /// <summary>
        /// Drawing sheet column for the six category types shown there; its last enumerated value
        /// is also used as the right-hand column for the template copy and the borders.
        /// </summary>
        private static readonly Dictionary<int, string> _documentWorksheetCategoryColumns = new Dictionary<int, string>{ { 4, "B" }, { 5, "C" }, { 9, "D" }, { 10, "E"}, { 6, "F" }, {11,"G"}};
        /// <summary>
        /// Keys of documents whose drawing sheet has already been added, so each sheet is created
        /// only once.
        /// </summary>
        private readonly HashSet<String> _documentsWorksheet = new HashSet<String>();
        private Sheets _excelSheets;
        private readonly ProgressBarLogging.OperationNotifier _progressBar;
        #endregion

        #region Properties
        /// <summary>
        /// Gets the Documents collection
        /// </summary>
        public Dictionary<string, Document> Documents
        {
            get { return _documents; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="GenerateReport"/> class
        /// </summary>
        /// <param name="documents">Collection of out of date documents, with its
        /// respective name as key.</param>
        public GenerateReport(Dictionary<string, Document> documents) : this(documents, null) { }

        /// <summary>
        /// A null progressBar turns off all progress reporting and the cancellation check.
        /// </summary>
        public GenerateReport(Dictionary<string, Document> documents, ProgressBarLogging.OperationNotifier progressBar)
        {
            _documents = documents;
            _progressBar = progressBar;
        }
        #endregion

        #region Members
        /// <summary>
        /// Create an excel report with the out of date documents
        /// </summary>
        public void Generate()
        {
            const string STYLE_PATH = @"\Out_of_Date_Report.xltx";
            string template = System.Windows.Forms.Application.StartupPath + STYLE_PATH;

            const string SUMMARY_WORKSHEET_NAME = "Summary";

            Workbooks workbooks = null;
            Workbook newWorkbook = null;

            try
            {
                // Starts a separate Excel instance; it is made visible at the end rather than
                // closed, so the user receives the finished workbook.
                _excelApplication = new Application();
                workbooks = _excelApplication.Workbooks;
                // Creates a new workbook from the .xltx template; it must contain sheets named "Template" and
                // "Summary", which are looked up by name below.
                newWorkbook = workbooks.Add(template);
                _excelSheets = newWorkbook.Worksheets;

                PrintOutOfDateDocuments();

                ((Worksheet)_excelSheets["Template"]).Visible = XlSheetVisibility.xlSheetHidden;
                ((Worksheet)_excelSheets[SUMMARY_WORKSHEET_NAME]).Activate();
                ((Worksheet)_excelSheets[SUMMARY_WORKSHEET_NAME]).Cells[1, "A"].Select();

                if (_progressBar != null)
                {
                    this._progressBar.Finished();
                }

                _excelApplication.Visible = true;
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch
            {
                if (_excelApplication != null)
                {
                    _excelApplication.DisplayAlerts = false;
                    _excelApplication.Quit();
                }
                throw;
            }
            finally
            {
                // Only the interop references are released here, in the reverse order of
                // acquisition; on success Excel itself keeps running with the workbook open.
                ReleaseObject(_excelSheets);
                ReleaseObject(newWorkbook);
                ReleaseObject(workbooks);
                ReleaseObject(_excelApplication);
            }

        }

        /// <summary>
        /// Prints the out of date categories of a document to the summary and drawing worksheets
        /// </summary>
        /// <param name="document">The document.</param>
        /// <param name="summaryWorksheet">The summary worksheet.</param>
        /// <param name="summaryWorkSheetRowIndex">The row index for summary worksheet.</param>
        private void PrintOutOfDateCategories(KeyValuePair<string, Document> document, Worksheet summaryWorksheet, int summaryWorkSheetRowIndex)
        {
            // Rows 1 to 7 receive the copied template header, so drawing data starts at row 8.
            int drawingWorksheetRowIndex = 8;
            int drawingWorksheetRowIndexMin = drawingWorksheetRowIndex;

            Worksheet worksheet = null;

            // A fresh map per document, so graphic IDs only merge rows within the same drawing.
            _graphics = new Dictionary<string, int>();
            try
            {
                // Sorting by PlantItemTag makes the drawing rows appear in tag order, because each
                // new graphic takes the next row.
                foreach (Category category in document.Value.Categories.OrderBy(key => key.PlantItemTag))
                {
                    // Every category is marked on the summary sheet, whether or not it also
                    // appears on the drawing sheet.
                    summaryWorksheet.Cells[summaryWorkSheetRowIndex, _summaryWorksheetCategoryColumns[(int) category.Type]] = "X";

                    if (category.Type == Common.CategoryType.Pipe || category.Type == Common.CategoryType.HgrNonIso ||
                        category.Type == Common.CategoryType.Hgr || category.Type == Common.CategoryType.HgrIso ||
                        category.Type == Common.CategoryType.CableTray || category.Type == Common.CategoryType.ConduitRun)
                    {
                        // The row index moves on only when a new graphic took the current row; a
                        // graphic already seen writes into its earlier row and returns false.
                        if (FillDrawingSheet(document, drawingWorksheetRowIndex, summaryWorksheet, 
                                             summaryWorkSheetRowIndex, category))
                        {
                            drawingWorksheetRowIndex++;
                        }
                    }
                }

                #region BORDERS
                // A drawing sheet exists only if at least one row was written, so documents
                // without drawing-level categories get no borders and no sheet lookup.
                if (drawingWorksheetRowIndex > drawingWorksheetRowIndexMin)
                {
                    worksheet = _excelSheets[document.Value.DocumentName];
                    String topLeftCorner = "A" + drawingWorksheetRowIndexMin;
                    // Example: three distinct graphics leave the index at 11, giving a border
                    // range from A8 to row 10 in the last mapped column.
                    String bottomRightCorner = _documentWorksheetCategoryColumns.Values.Last()
                                                + (drawingWorksheetRowIndex - 1); //-1 Because it was the last line added
                    PrintBorders(worksheet, topLeftCorner, bottomRightCorner);
                }
                #endregion
            }
            finally
            {
                ReleaseObject(worksheet);
            }
        }

        /// <summary>
        /// Fill Drawing Sheet with Categories OutOfDate
        /// </summary>
        /// <param name="document">The document.</param>
        /// <param name="drawingWorksheetRowIndex">The row index for drawing worksheet.</param>
        /// <param name="summaryWorksheet">The summary worksheet.</param>
        /// <param name="summaryWorksheetRowIndex">The row index for summary worksheet.</param>
        /// <param name="category">The category.</param>
        /// <returns></returns>
        private bool FillDrawingSheet(KeyValuePair<string, Document> document,
                                     int drawingWorksheetRowIndex, Worksheet summaryWorksheet, int summaryWorksheetRowIndex, Category category)
        {
            Worksheet worksheet = null;

            bool result = true;

            try
            {
                // The sheet is created on the first drawing-level category of a document; later
                // calls reuse it by its DocumentName.
                if (!_documentsWorksheet.Contains(document.Key))
                {
                    _documentsWorksheet.Add(document.Key);

                    // Passing Missing for Before and the last sheet for After appends the new
                    // sheet at the end of the workbook.
                    worksheet = ((Worksheet)_excelSheets.Add(System.Type.Missing, _excelSheets[_excelSheets.Count]));
                    worksheet.Name = document.Value.DocumentName;

                    // The summary cell in column A of this document's row becomes a link to the
                    // new sheet.
                    CreateHyperlink(summaryWorksheet, summaryWorksheetRowIndex, worksheet);

                    CopyDrawingTemplate(worksheet);

                    Range range = worksheet.Cells[1, "A"] as Range;

                    if (range != null)
                    {
                        // Appends the document name to the title text copied from the template
                        // into A1; an empty A1 gives a leading space before the name.
                        worksheet.Cells[1, "A"] = ((string)(range.Value))
                                                + " " + document.Value.DocumentName;
                    }

                    worksheet.Cells[1, "A"].Select();
                }
                else{
                    worksheet = _excelSheets[document.Value.DocumentName];
                }

                // A graphic ID already placed on this drawing gets the new type's symbol added to
                // its existing row instead of a new row.
                if (_graphics.ContainsKey(category.GraphicID))
                {
                    worksheet.Cells[_graphics[category.GraphicID],
                        _documentWorksheetCategoryColumns[(int) category.Type]] = category.SymbolName;
                    result = false;
                }
                else
                {
                    // The row is recorded before writing, so later categories with the same
                    // graphic find it.
                    _graphics.Add(category.GraphicID, drawingWorksheetRowIndex);
                    worksheet.Cells[drawingWorksheetRowIndex, "A"] = category.PlantItemTag;
                    worksheet.Cells[drawingWorksheetRowIndex,
                        _documentWorksheetCategoryColumns[(int) category.Type]] = category.SymbolName;
                }

                return result;
            }
            finally
            {
                // Only the COM reference is released; the sheet stays in the workbook.
                ReleaseObject(worksheet);
            }
        }

        private void CopyDrawingTemplate(Worksheet newWorksheet)
        {
            Worksheet worksheet = null;

            try
            {
                worksheet = ((Worksheet)_excelSheets["Template"]);

                // Source and target cover the same block, A1 through row 7 of the last mapped
                // column, so the header layout lines up cell for cell.
                Range cellsToCopy = (Range) worksheet.Range["A1"
                                                            , _documentWorksheetCategoryColumns.Values.Last() +
                                                              "7"];
                Range cellsToPaste = (Range) newWorksheet.Range["A1"
                                                                , _documentWorksheetCategoryColumns.Values.Last() +
                                                                  "7"];

                // Copy with Missing puts the range on the clipboard, which the two PasteSpecial
                // calls below then read.
                cellsToCopy.Copy(Type.Missing);

                // Column widths are pasted first because a plain paste of cells keeps the target's
                // widths; the second paste brings values and formats.
                cellsToPaste.PasteSpecial(XlPasteType.xlPasteColumnWidths,
                                               XlPasteSpecialOperation.xlPasteSpecialOperationNone,
                                               false, false);
                cellsToPaste.PasteSpecial(XlPasteType.xlPasteAll,
                                               XlPasteSpecialOperation.xlPasteSpecialOperationNone, false,
                                               false);
            }
            finally
            {
                ReleaseObject(worksheet);
            }
        }

        /// <summary>
        /// Create an hiperlink that when clicked will navigate to the worksheet in the destinationWorksheet
        /// </summary>
        /// <param name="sourceWorksheet">The source worksheet.</param>
        /// <param name="rowIndex">Index of the row.</param>
        /// <param name="destinationWorksheet">The destination worksheet.</param>
        private void CreateHyperlink(Worksheet sourceWorksheet, int rowIndex, Worksheet destinationWorksheet)
        {
            Range range = sourceWorksheet.Cells[rowIndex, "A"];
            // The sheet name is quoted so names with spaces or punctuation still form a valid
            // in-workbook reference to cell A1.
            String address = "'" + destinationWorksheet.Name + "'!A1";
            // An empty Address with a SubAddress makes an internal link; the displayed text is the
            // destination sheet's name.
            range.Hyperlinks.Add(range, "", address, "", destinationWorksheet.Name);
        }

        /// <summary>
        /// Print borders [Black Color] in the specified worksheet between the specified topLeftCorner and bottomRightCorner
        /// </summary>
        /// <param name="worksheet">The worksheet.</param>
        /// <param name="topLeftCorner">The top left corner.</param>
        /// <param name="bottomRightCorner">The bottom right corner.</param>
        private void PrintBorders(Worksheet worksheet, String topLeftCorner, String bottomRightCorner)
        {
            Range rangeToPaintBorders = worksheet.Range[topLeftCorner, bottomRightCorner];

            const int MIN_ROW_HEIGHT = 17;
            rangeToPaintBorders.Font.Name = "Arial";
            // Gives every bordered row the same fixed height of 17.
            rangeToPaintBorders.RowHeight = MIN_ROW_HEIGHT;
            Borders borders = rangeToPaintBorders.Borders;
            // The chained assignment sets the inside lines and all four edges to continuous in one
            // statement.
            borders[XlBordersIndex.xlInsideVertical].LineStyle =
                borders[XlBordersIndex.xlInsideHorizontal].LineStyle =
                borders[XlBordersIndex.xlEdgeLeft].LineStyle =
                borders[XlBordersIndex.xlEdgeTop].LineStyle =
                borders[XlBordersIndex.xlEdgeBottom].LineStyle =
                borders[XlBordersIndex.xlEdgeRight].LineStyle = XlLineStyle.xlContinuous;
            // Colours all these borders black, then BorderAround draws a thicker medium-weight
            // black outline over the outer edge.
            borders.Color = ColorTranslator.ToOle(Color.Black);
            rangeToPaintBorders.BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlMedium, XlColorIndex.xlColorIndexAutomatic, ColorTranslator.ToOle(Color.Black));
        }


        /// <summary>
        /// Releases the COM object.
        /// </summary>
        /// <param name="comObject">The COM object.</param>
        private void ReleaseObject(Object comObject)
        {
            try
            {
                if (comObject != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(comObject);
                }
            }
            finally
            {
                // Collects on every release, even when the object was null or the release threw,
                // so dropped interop wrappers are reclaimed promptly.
                GC.Collect();
            }
        }

        /// <summary>
        /// Checks the out of date report progress bar status to determine if the
        /// operation has been cancelled. If it has, a OperationCancelException
        /// is raised.
        /// </summary>
        private void CheckProgressBarStatus()
        {
            if (_progressBar != null)
            {
                // On cancellation Excel is closed without save prompts before the exception is
                // thrown, so no hidden instance stays open.
                if (_progressBar.Status == ProgressBarLogging.OperationStatus.Cancelling)
                {
                    _excelApplication.DisplayAlerts = false;
                    _excelApplication.Quit();
                    throw new OperationCanceledException();
                }

                // When not cancelled, reports the localized status message with a progress value
                // of 0.
                _progressBar.Progress(Localizer.GetResource("SPELForms", 1364, "Looking up for next out of date graphic"), 0);
            }
        }

        #endregion
    }
    #endregion
    #endregion
}
