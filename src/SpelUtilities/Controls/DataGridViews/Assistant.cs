/*
 * Shows a given control over a cell of the current row, sized to a given width and aligned to the
 * cell's right edge; any failure is shown to the user in a message box. Exports a grid's visible
 * columns to a new Excel workbook, as ListViews.Assistant does for a list.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;

namespace SpelUtilities.Controls.DataGridViews
{
    public static class Assistant
    {
        /// <summary>
        /// Umieszcza zadany kontrol na kolumnie o zadanym indeksie bieżącego wiersza.
        /// </summary>
        /// <param name="dataGridView">Tabelka.</param>
        /// <param name="cellIndex">Indeks kolumny.</param>
        /// <param name="control">Umieszczany kontrol.</param>
        /// <param name="width">Szerokość kontrolu.</param>
        public static void PlaceControlOnCell(this DataGridView dataGridView, int cellIndex, Control control, int width)
        {
            try
            {
                Control ctrl = control;
                ctrl.Visible = true;
                dataGridView.Controls.Add(ctrl);
                ctrl.Location = dataGridView.GetCellDisplayRectangle(cellIndex, dataGridView.CurrentCell.RowIndex, true).Location;
                ctrl.Width = width;
                if (cellIndex > -1)
                {
                    // Shifting by column width minus control width right-aligns it, e.g. width 100
                    // and control 20 moves it 80 pixels right; index -1, the row header, skips
                    // this.
                    ctrl.Left += dataGridView.Columns[cellIndex].Width - ctrl.Width;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Exports the visible columns of the grid to Excel: the headers in the first row, bold, then
        /// one row a grid row, in the grid's order.
        /// </summary>
        /// <returns>True on success, false on failure.</returns>
        public static bool ExportToExcel(DataGridView dataGridView)
        {
            try
            {
                _Application xlApp = new Microsoft.Office.Interop.Excel.Application();
                xlApp.Workbooks.Add(Type.Missing);
                _Worksheet xlSheet = (_Worksheet)xlApp.Worksheets[1];
                int iCol = 0;
                foreach (DataGridViewColumn column in dataGridView.Columns)
                {
                    if (!column.Visible) { continue; }
                    iCol++;
                    xlSheet.Cells[1, iCol] = column.HeaderText;
                    for (int iRow = 0; iRow < dataGridView.Rows.Count; iRow++)
                    {
                        xlSheet.Cells[iRow + 2, iCol] = Convert.ToString(dataGridView.Rows[iRow].Cells[column.Index].Value);
                    }
                }
                xlSheet.Cells.get_Range(xlSheet.Cells[1, 1], xlSheet.Cells[1, Math.Max(iCol, 1)]).Font.Bold = true;
                xlSheet.Columns.AutoFit();
                xlApp.Visible = true;
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
