/*
 * Provides ListView helpers for exporting all columns, grouping items by one column's text with a
 * member count per group, and sorting on column clicks. GroupBy makes one group per distinct key
 * and counts members in a first pass. A second pass computes each key the same way and assigns the
 * item to its group. ItemComparer hooks ColumnClick, remembers the clicked column and a direction
 * factor, and compares items as numbers, dates or text depending on the column header's Tag.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Security.Permissions;

namespace SpelUtilities.Controls.ListViews
{
    /// <summary>
    /// Operacje na kontrolkach
    /// </summary>
    public static partial class Assistant
    {
        /// <summary>
        /// Eksportuje listę list <paramref name="lvExportedList"/> do pliku Excela.
        /// </summary>
        /// <param name="lvExportedList">Eksportowana lista</param>
        /// <returns>True w razie sukcesu, false w razie porażki</returns>
        public static bool ExportListViewToExcel(ListView lvExportedList)
        {
            // Builds the index list 0..n-1 so every column is exported, e.g. three columns give
            // {0, 1, 2}.
            int[] ColumnIndexes = new int[lvExportedList.Columns.Count];
            for (int i = 0; i < ColumnIndexes.Length; i++) { ColumnIndexes[i] = i; }
            return ExportListViewToExcel(lvExportedList, ColumnIndexes);
        }

        /// <summary>
        /// Linear scan returning on the first match; an empty array always yields false.
        /// </summary>
        private static bool ArrContainsValue(int[] ColumnIndexes, int i)
        {
            foreach (int j in ColumnIndexes)
            {
                if (j == i) { return true; }
            }
            return false;
        }

        /// <summary>
        /// Information.RGB packs red into the lowest byte, then green, then blue, e.g. RGB(1, 2, 3)
        /// = 1 + 2*256 + 3*65536 = 197121; the result is returned boxed.
        /// </summary>
        private static object RGB(byte iRed, byte iGreen, byte iBlue)
        {
            return Information.RGB(iRed, iGreen, iBlue);
        }

        /// <summary>
        /// A replacement for the VBA function.
        /// </summary>
        /// <param name="p">a replacement for the VBA function.</param>
        /// <returns>A replacement for the VBA function.</returns>
        private static string Chr(int p)
        {
            // Casts the code to a single UTF-16 character, e.g. 65 gives "A".
            return ((Char)p).ToString();
        }

        /// <summary>
        /// Grupuje elementy listy wg zadanej kolumny
        /// </summary>
        /// <param name="LV">ListView z elementami do pogrupowania.</param>
        /// <param name="iGroupByColumn">Index kolumny wg której zachodzi grupowanie.</param>
        /// <param name="iSubStringLen">Jeśli parametr wywołania ma wartość większą od 0, 
        /// to tylko <paramref name="iSubStringLen"/> pierwszych znaków wartości z kolumny 
        /// <paramref name="iGroupByColumn"/> jest brane pod uwagę.</param>
        public static void GroupBy(ListView LV, int iGroupByColumn, int iSubStringLen)
        {
            // Groups need visual styles; without themes the method returns and leaves the list
            // unchanged.
            if (!OSFeature.Feature.IsPresent(OSFeature.Themes))
                return;    // Grouping not supported

            try
            {
                LV.BeginUpdate();

                // Both dictionaries are keyed by the possibly shortened cell text; each group's
                // Name equals that key, which the header pass relies on.
                Dictionary<string, ListViewGroup> Groups = new Dictionary<string, ListViewGroup>();
                Dictionary<string, int> GroupItemCount = new Dictionary<string, int>();

                String GroupHeader = LV.Columns[iGroupByColumn].Text;
                LV.Groups.Clear();

                // Create a collection of all the distinct values for the chosen grouping column.
                string sGrpValue;
                foreach (ListViewItem LVItem in LV.Items)
                {
                    sGrpValue = LVItem.SubItems[iGroupByColumn].Text;
                    // Keys are cut to at most iSubStringLen characters, e.g. length 3 turns
                    // "ABCDE" into "ABC" while "AB" stays "AB"; zero or a negative length keeps
                    // the full text.
                    if (iSubStringLen > 0) { sGrpValue = sGrpValue.Substring(0, Math.Min(iSubStringLen, sGrpValue.Length)); }
                    if (!Groups.ContainsKey(sGrpValue))
                    {
                        Groups.Add(sGrpValue, new ListViewGroup(sGrpValue, GroupHeader + ": " + sGrpValue));
                        GroupItemCount.Add(sGrpValue, 0);
                    }
                    // Increment the total item count for that group membership set and add item to collection
                    int i = GroupItemCount[sGrpValue];
                    GroupItemCount.Remove(sGrpValue);
                    GroupItemCount.Add(sGrpValue, ++i);
                }

                // Switch to displaying the count of items in the group and not
                // just the column value itself.
                foreach (ListViewGroup LVGroup in Groups.Values)
                {
                    // Appends the member count, e.g. column "Type" with four items keyed "ABC"
                    // gets the header "Type: ABC (4)".
                    LVGroup.Header = LVGroup.Header + " (" + GroupItemCount[LVGroup.Name].ToString() + ")";
                }

                ListViewGroup[] NewGroupsBuffer = new ListViewGroup[Groups.Count];
                Groups.Values.CopyTo(NewGroupsBuffer, 0);
                // Batch add the new groups
                LV.Groups.AddRange(NewGroupsBuffer);

                // Assign items to each group to display them in the new display format.
                foreach (ListViewItem LVItem in LV.Items)
                {
                    sGrpValue = LVItem.SubItems[iGroupByColumn].Text;
                    if (iSubStringLen > 0) { sGrpValue = sGrpValue.Substring(0, Math.Min(iSubStringLen, sGrpValue.Length)); }
                    // The key is computed exactly as in the first pass, so every item finds the
                    // group made for it.
                    LVItem.Group = Groups[sGrpValue];
                }
            }
            catch {; }
            finally
            {
                LV.EndUpdate();
            }
        }
    }

    public class ItemComparer : IComparer
    {
        private ColumnHeader m_col;
        private ListView LV;
        /// <summary>
        /// Starts at -1; the first click on any column flips it to 1, which keeps String.Compare's
        /// sign, and every later click flips it again whichever column is clicked.
        /// </summary>
        private int m_iSortOrderFactor = -1;    //-1= ASC, 1=DESC)

        public ItemComparer(ListView lv)
        {
            LV = lv;
            // The comparer subscribes itself; the ListView must also use it as its item sorter for
            // LV.Sort to call Compare.
            lv.ColumnClick += new ColumnClickEventHandler(lv_ColumnClick);
        }

        private void lv_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            m_col = LV.Columns[e.Column];
            m_iSortOrderFactor *= -1;
            LV.Sort();
        }

        public int Compare(object x, object y)
        {
            try
            {
                // Before any column click there is no column, so all items compare equal.
                if (ReferenceEquals(m_col, null)) { return 0; }
                int iRet = 0;
                string tstX = ((ListViewItem)x).SubItems[m_col.Index].Text;
                ListViewItem.ListViewSubItemCollection sic = ((ListViewItem)y).SubItems;
                // A y item with fewer subitems than the column index compares equal; a short x
                // item throws and is caught below, also giving 0.
                if (sic.Count <= m_col.Index) { return 0; }
                string tstY = ((ListViewItem)y).SubItems[m_col.Index].Text;

                bool bDoDefault = false;
                if (!ReferenceEquals(m_col.Tag, null))
                {
                    // Header Tag "N" in any case sorts numerically, "D" by date, and any other Tag
                    // or none sorts as text.
                    switch (m_col.Tag.ToString().ToUpper())
                    {
                        case "N":
                            {
                                // Empty cells are placed by the factor: with factor 1, an empty x
                                // gives -1 and an empty y gives 1; when both are empty, y's
                                // assignment wins.
                                if (tstX == "") { iRet = m_iSortOrderFactor * -1; }
                                if (tstY == "") { iRet = m_iSortOrderFactor; }
                                double dTstX;
                                double dTstY;
                                // If either value does not parse, iRet keeps what the empty checks
                                // set, or 0 for non-empty text.
                                if (!((double.TryParse(tstX, out dTstX) && double.TryParse(tstY, out dTstY))))
                                { break; }
                                // Equal values return 0; otherwise the factor sets the sign.
                                if (dTstX == dTstY) { break; }
                                if (dTstX > dTstY) 
                                {
                                    iRet = m_iSortOrderFactor; 
                                } 
                                else 
                                { 
                                    iRet = m_iSortOrderFactor * -1; 
                                }
                                break;
                            }
                        case "D":
                            {
                                if (tstX == "") { iRet = m_iSortOrderFactor * -1; }
                                if (tstY == "") { iRet = m_iSortOrderFactor; }
                                DateTime dtTstX;
                                DateTime dtTstY;
                                if (!((DateTime.TryParse(tstX, out dtTstX) && DateTime.TryParse(tstY, out dtTstY))))
                                { break; }
                                if (dtTstX == dtTstY) { break; }
                                if (dtTstX > dtTstY) 
                                { 
                                    iRet = m_iSortOrderFactor; 
                                } 
                                else 
                                { 
                                    iRet = m_iSortOrderFactor * -1;  
                                }
                                break;
                            }
                        default:
                            {
                                bDoDefault = true;
                                break;
                            }
                    }
                }
                else
                {
                    bDoDefault = true;
                }
                // Text compare, e.g. with factor 1, "a" against "b" gives a negative result;
                // factor -1 flips the sign.
                if (bDoDefault) { iRet = m_iSortOrderFactor * (String.Compare(tstX, tstY)); }
                return (iRet);
            }
            catch
            {
                return 0;
            }
        }
    }
}
