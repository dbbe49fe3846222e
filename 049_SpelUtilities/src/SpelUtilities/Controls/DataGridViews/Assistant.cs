/*
 * Shows a given control over a cell of the current row, sized to a given width and aligned to the
 * cell's right edge; any failure is shown to the user in a message box.
 */
using System;
using System.Windows.Forms;

namespace SpelUtilities.Controls.DataGridViews
{
    public class Assistant
    {
        /// <summary>
        /// Umieszcza zadany kontrol na kolumnie o zadanym indeksie bieżącego wiersza.
        /// </summary>
        /// <param name="dataGridView">Tabelka.</param>
        /// <param name="cellIndex">Indeks kolumny.</param>
        /// <param name="control">Umieszczany kontrol.</param>
        /// <param name="width">Szerokość kontrolu.</param>
        public static void PlaceControlOnCell(DataGridView dataGridView, int cellIndex, Control control, int width)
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
    }
}
