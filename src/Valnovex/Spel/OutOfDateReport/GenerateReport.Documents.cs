/*
 * The summary half of GenerateReport: one row of the template's Summary sheet a document, under
 * its header, with the document's name in column A and its categories marked by
 * PrintOutOfDateCategories.
 */
using System.Collections.Generic;
using Valnovex.Spel.OutOfDateUtility;
using Microsoft.Office.Interop.Excel;

namespace Valnovex.Spel.OutOfDateReport
{
    public partial class GenerateReport
    {
        /// <summary>
        /// Prints each out of date document to the summary worksheet, from the row under the
        /// template's seven header rows.
        /// </summary>
        private void PrintOutOfDateDocuments()
        {
            const int SUMMARY_FIRST_ROW = 8;
            Worksheet summaryWorksheet = (Worksheet)_excelSheets["Summary"];
            int summaryWorkSheetRowIndex = SUMMARY_FIRST_ROW;

            foreach (KeyValuePair<string, Document> document in _documents)
            {
                CheckProgressBarStatus();
                summaryWorksheet.Cells[summaryWorkSheetRowIndex, "A"] = document.Value.DocumentName;
                PrintOutOfDateCategories(document, summaryWorksheet, summaryWorkSheetRowIndex);
                summaryWorkSheetRowIndex++;
            }
        }
    }
}
