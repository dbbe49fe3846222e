/*
 * Exports chosen columns of a ListView to a new Excel workbook and shows it: the column headers in
 * the first row, bold on a grey fill, then one row a list item, in the list's order.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;

namespace SpelUtilities.Controls.ListViews
{
    public static partial class Assistant
    {
        /// <summary>
        /// Eksportuje kolumny <paramref name="ColumnIndexes"/> listy <paramref name="lvExportedList"/> do Excela,
        /// w kolejności kolumn listy.
        /// </summary>
        /// <returns>True w razie sukcesu, false w razie porażki</returns>
        public static bool ExportListViewToExcel(ListView lvExportedList, int[] ColumnIndexes)
        {
            try
            {
                _Application xlApp = new Microsoft.Office.Interop.Excel.Application();
                xlApp.Workbooks.Add(Type.Missing);
                _Worksheet xlSheet = (_Worksheet)xlApp.Worksheets[1];
                int iCol = 0;
                for (int i = 0; i < lvExportedList.Columns.Count; i++)
                {
                    if (!ArrContainsValue(ColumnIndexes, i)) { continue; }
                    iCol++;
                    xlSheet.Cells[1, iCol] = lvExportedList.Columns[i].Text;
                    int iRow = 1;
                    foreach (ListViewItem lvItem in lvExportedList.Items)
                    {
                        iRow++;
                        // An item with fewer subitems leaves its cell empty.
                        if (i < lvItem.SubItems.Count) { xlSheet.Cells[iRow, iCol] = lvItem.SubItems[i].Text; }
                    }
                }
                Range xlHeader = xlSheet.Cells.get_Range(xlSheet.Cells[1, 1], xlSheet.Cells[1, Math.Max(iCol, 1)]);
                xlHeader.Font.Bold = true;
                xlHeader.Interior.Color = RGB(192, 192, 192);
                xlSheet.Columns.AutoFit();
                xlApp.Visible = true;
                xlApp.WindowState = XlWindowState.xlMaximized;
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
