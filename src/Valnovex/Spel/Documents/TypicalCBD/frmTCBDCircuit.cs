/*
 * Holds two data types the grid uses for each cell: event data that points back at the cell whose
 * selection changed, and CellItem. CellItem bundles an item's instance ID, tag and type so that
 * they sit in a combo box as one object. CellItem shows its tag as its display text, can be wiped
 * in place, and copies itself shallowly, so a cell can keep an instance separate from the one in
 * the list.
 */
using System;
using System.Windows.Forms;
using SpelUtilities;
using SPELFindNET;
namespace Valnovex.Spel.Documents.TypicalCBD
{
    /// <summary>
    /// Passes the cell itself rather than copies of its values, so handlers read CellItem and Value
    /// straight from the cell.
    /// </summary>
    class TextBoxItemUpdatedEventArgs : EventArgs
    {
        public TextBoxItemUpdatedEventArgs(CustomDataGridTextBoxCell customDataGridTextBoxCell)
        {
            cell = customDataGridTextBoxCell;
        }
        public CustomDataGridTextBoxCell cell { get; private set; }
    }

    /// <summary>
    /// CellItem object, which stores the user data for each cell, combo box value field attched in Data grid view is not suffiecient to store necessary information
    /// combo box is sorted based on the value field, user data saved makes sorting difficult
    /// data grid view combo box has no mechanism to attach user data
    /// </summary>
    class CellItem : ICloneable
    {
        public string strSP_ID { get; set; }
        public string strItemTag { get; set; }
        public string strItemType { get; set; }
        /// <summary>
        /// Defaulat Constructor
        /// </summary>
        public CellItem()
        {
        }

        /// <summary>
        /// Overloaded Constructore
        /// </summary>
        /// <param name="SP_ID">Instance ID if the document oe Inbuilt object</param>
        /// <param name="ItemTag">Item Tag of the item</param>
        /// <param name="ItemType">Item Type of the item</param>
        public CellItem(string SP_ID, string ItemTag, string ItemType = null)
        {
            strSP_ID = SP_ID;
            strItemTag = ItemTag;
            strItemType = ItemType;
        }

        /// <summary>
        /// Overloaded ToString method
        /// </summary>
        /// <returns>Item Tag string</returns>
        public override string ToString()
        {
            // A combo box that holds a CellItem displays it by this tag.
            return strItemTag;
        }

        /// <summary>
        /// Clears the values stored in the item
        /// </summary>
        public void Clear()
        {
            strSP_ID = null;
            strItemTag = null;
            strItemType = null;
        }

        #region ICloneable Members
        /// <summary>
        /// Clones the CellItem
        /// </summary>
        /// <returns></returns>
        public CellItem Clone()
        {
            // Makes a shallow copy, but all three fields are immutable strings, so the copy shares
            // no state that can change with the source.
            return MemberwiseClone() as CellItem;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion
    }
}
