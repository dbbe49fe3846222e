/*
 * A grid text cell that owns a combo box of candidate items and copies the combo's selection into
 * its own Value and CellItem. Selection flows from the combo box's ItemUpdated callback into
 * ComboBoxUpdated, which updates the cell and then calls every handler registered on the cell's
 * ItemUpdated event. The cell can also be set directly from a search result, an XML element or a
 * CellItem. Clear empties the list and notifies handlers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using SPELFindNET;

namespace Valnovex.Spel.Documents.TypicalCBD
{
    class CustomDataGridTextBoxCell : DataGridViewTextBoxCell
    {
        #region EventHandlers
        /// <summary>
        /// These custom accessors keep handlers in _List and ignore a second add of the same
        /// delegate, so each subscriber runs at most once per update.
        /// </summary>
        public event EventHandler<TextBoxItemUpdatedEventArgs> ItemUpdated
        {
            add
            {
                if (_List.Contains(value))
                    return;
                _List.Add(value);
            }
            remove
            {
                if (_List.Contains(value))
                    _List.Remove(value);
            }
        }
        #endregion

        #region Class Variables
        /// <summary>
        /// EventListener Containers
        /// </summary>
        private List<EventHandler<TextBoxItemUpdatedEventArgs>> _List = new List<EventHandler<TextBoxItemUpdatedEventArgs>>();
        /// <summary>
        /// Item object contains Intrnal ID, Item Tag, Combo box value associated with the cell
        /// </summary>
        public CellItem CellItem = new CellItem();
        /// <summary>
        /// Combo box assiciated with the text box cell, combo box value associated with the GridTextBoxCell is sorted
        /// a datacontainer is used to acquire user data for the same, Internal instance ID is used to tetrieve the user data 
        /// corresponding to the item
        /// </summary>
        internal CustomComboBox comboBox = new CustomComboBox();
        /// <summary>
        /// List of incomers.
        /// </summary>
        public List<string> Incomer = new List<string>();
        /// <summary>
        /// DataContainer objet, contains the items added to the cell
        /// </summary>
        private List<CellItem> cellItems = new List<CellItem>();
        #endregion

        #region ClassMethods
        #region Constructor
        /// <summary>
        /// Intial Constructor
        /// </summary>
        public CustomDataGridTextBoxCell()
        {
            comboBox.ItemUpdated = ComboBoxUpdated;
        }

        /// <summary>
        /// Delefate method for subscribing and Calling listerner hooked to CustometGridTextBoxCell
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="comboBoxUpdateEventArgs"></param>
        private void ComboBoxUpdated(object sender, ComboBoxUpdateEventArgs comboBoxUpdateEventArgs)
        {
            // A null item means a plain string was chosen, so the current CellItem is cleared in
            // place and no stale ID or type stays with free text.
            CellItem item = comboBoxUpdateEventArgs.CellItem;
            if (item != null)
            {
                CellItem = item;
            }
            else
            {
                CellItem.Clear();
            }
            // Value is set before the handlers run, so they see the new text, and they are called
            // in subscription order.
            Value = comboBoxUpdateEventArgs.selectedValue;
            TextBoxItemUpdatedEventArgs eventArgs = new TextBoxItemUpdatedEventArgs(this);
            foreach (EventHandler<TextBoxItemUpdatedEventArgs> eventHandler in _List)
            {
                eventHandler(this, eventArgs);
            }
        }
        #endregion

        #region Public
        /// <summary>
        /// Method to Retrieve Item from ComboBox
        /// </summary>
        /// <param name="strSP_ID">Internal instance ID of the item</param>

        public CellItem GetItem(string strSP_ID)
        {
            foreach (Object obj in comboBox.Items)
            {
                if (obj is CellItem)
                {
                    CellItem cellItem = (CellItem)obj;
                    // Plain string entries are skipped, and the list's own instance is returned
                    // rather than a copy, or null when no entry matches.
                    if (cellItem.strSP_ID.CompareTo(strSP_ID) == 0)
                        return cellItem;
                }
            }
            return null;
        }

        /// <summary>
        /// Method to Add Item to ComboBox
        /// </summary>
        /// <param name="strItemTag">Item Tag of Item to be added</param>
        /// <param name="strSP_ID">Internal instance ID (only for items which exist in the project)</param>
        /// <param name="strItemType">Item Type of the item</param>
        public void AddItem(string strItemTag, string strSP_ID, string strItemType = null)
        {
            CellItem item = new CellItem(strSP_ID, strItemTag, strItemType);
            // cellItems records every CellItem added, while plain strings from the other overload
            // go only to the combo box.
            cellItems.Add(item);
            comboBox.AddItem(item);
        }

        /// <summary>
        /// OverLoaded Method to Add Item to ComboBox
        /// </summary>
        /// <param name="value">Value to be disspalyed</param>
        public void AddItem(string value)
        {
            comboBox.AddItem(value);
        }

        /// <summary>
        /// Method to Select and updtate cell item to att item based on item tag
        /// </summary>
        /// <param name="item"></param>

        public void SelectItem(SelectedItem item)
        {
            // Writes into the existing CellItem instead of replacing it, and neither changes the
            // combo box selection nor calls the ItemUpdated handlers.
            CellItem.strItemTag = item.ItemTag;
            CellItem.strSP_ID = item.Id;
            CellItem.strItemType = item.ItemTypeName;
            Value = item.ItemTag;
        }

        /// <summary>
        /// Method to Select and updtate cell item to att item based on item tag
        /// </summary>
        /// <param name="item"></param>

        public void SelectItem(XmlElement item)
        {
            // Expects the Name, ID and Type attributes on the element, and, like the SelectedItem
            // overload, updates the cell without notifying handlers.
            CellItem.strItemTag = item.Attributes["Name"].Value;
            CellItem.strSP_ID = item.Attributes["ID"].Value;
            CellItem.strItemType = item.Attributes["Type"].Value;
            Value = CellItem.strItemTag;
        }

        /// <summary>
        /// Method to Select and updtate cell item to att item based on CellItem object
        /// </summary>
        /// <param name="item"></param>

        public void SelectItem(CellItem item)
        {
            // The cell takes its own copy of the item, and if setting the combo selection changes
            // its index, ComboBoxUpdated then swaps CellItem for a clone and notifies handlers.
            CellItem = new CellItem(item.strSP_ID, item.strItemTag, item.strItemType);
            Value = item.strItemTag;
            comboBox.SelectedItem = item;
        }

        /// <summary>
        /// Method to Select and updtate cell item to att index based
        /// </summary>
        /// <param name="index"></param>

        public void SelectIndex(int index)
        {
            // Indexes out of range are ignored; for example, index 3 with three items does
            // nothing, while a valid new index takes the normal update path.
            if (index >= 0 && comboBox.Items.Count > index)
                comboBox.SelectedIndex = index;
        }

        /// <summary>
        /// Mehtod to clear the item
        /// </summary>
        public void Clear()
        {
            // Handlers are notified directly here, even when the cell was already empty.
            comboBox.Items.Clear();
            comboBox.Text = null;
            CellItem.Clear();
            Value = null;
            TextBoxItemUpdatedEventArgs eventArgs = new TextBoxItemUpdatedEventArgs(this);
            foreach (EventHandler<TextBoxItemUpdatedEventArgs> eventHandler in _List)
                eventHandler(this, eventArgs);
        }
        #endregion

        #region Public variables
        /// <summary>
        /// ComboBpx Accesor
        /// </summary>
        public System.Windows.Forms.Control ComboBox
        {
            get
            {
                return comboBox;
            }
        }
        #endregion
        #endregion
    }
}
namespace SpelUtilities.Controls.DataGridViews
{
    class CustomDataGridTextBoxColumn : DataGridViewColumn
    {
        /// <summary>
        /// The cell passed to the base constructor is the template the grid copies for new rows.
        /// </summary>
        public CustomDataGridTextBoxColumn() : base(new Valnovex.Spel.Documents.TypicalCBD.CustomDataGridTextBoxCell())
        {
            SortMode = DataGridViewColumnSortMode.Automatic;
        }
    }
}
