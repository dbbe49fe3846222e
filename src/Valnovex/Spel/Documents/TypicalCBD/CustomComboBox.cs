/*
 * A combo box that allows picking only from its list and turns every selection change into an
 * ItemUpdated callback. The callback carries a copy of the chosen CellItem and the text to show.
 * The combo box hides itself when it loses focus.
 */
using System;
using System.Windows.Forms;
namespace Valnovex.Spel.Documents.TypicalCBD
{
    class CustomComboBox : ComboBox
    {
        #region Class Methods
        /// <summary>
        /// This is a public field, not an event, so assigning it replaces any earlier handler.
        /// </summary>
        public EventHandler<ComboBoxUpdateEventArgs> ItemUpdated;

        public CustomComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public void AddItem(CellItem item)
        {
            Items.Add(item);
        }

        public void AddItem(string value)
        {
            Items.Add(value);
        }
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            CellItem item = null;
            string selectedValue = "";
            // Plain string entries send their text and a null item, so listeners can tell free
            // text apart from a project item.
            if (SelectedItem is CellItem)
            {
                item = (CellItem)SelectedItem;
                selectedValue = item.strItemTag;
            }
            else
            { selectedValue = Text; }

            // Cloning stops the listener from holding the instance stored in Items, so later
            // in-place edits to the listener's copy leave the list entry unchanged.
            item = (item == null) ? item : item.Clone();
            ComboBoxUpdateEventArgs eventArgs = new ComboBoxUpdateEventArgs(item, selectedValue);
            OnItemUpdated(eventArgs);
        }

        protected virtual void OnItemUpdated(ComboBoxUpdateEventArgs eventArgs)
        {
            EventHandler<ComboBoxUpdateEventArgs> itemUpdated = ItemUpdated;
            if (itemUpdated != null)
                itemUpdated(this, eventArgs);
        }
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            this.Visible = false;
        }
        #endregion Class Methods
    }
}
