/*
 * Wraps one retrieved item as a grid row. It reads the tag, description and lock attribute from
 * the item's attributes and adds a checkbox selection flag that the item itself does not hold. The
 * lock attribute is split once, at construction, into user and machine names, while SP_LockedBy
 * reads and writes the live attribute. Clearing the lock therefore leaves the displayed names
 * unchanged. A selection change raises SelectedChanged, which the view model uses to keep the
 * header checkbox in step, and then PropertyChanged for the grid.
 */
using System;
using System.Linq;
using Valnovex.Spel.SpelItems;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace SpelLockedDocuments.PresentationLayer.Model
{
    /// <summary>
    /// Represents the document
    /// </summary>
    public class SpelDocument : INotifyPropertyChanged
    {
        #region constants

        /// <summary>
        /// Item tag attribute
        /// </summary>
        private const string ITEM_TAG = "ItemTag";
        
        /// <summary>
        /// Description Attribute
        /// </summary>
        private const string DESCRIPTION = "Description";
        #endregion

        #region Events
        /// <summary>
        /// The PropertyChanged event occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The event is triggered when IsSelected property value has changed.
        /// </summary>
        public event EventHandler SelectedChanged;
        #endregion

        /// <summary>
        /// Holds the spel item
        /// </summary>
        private readonly SPELItem _item;

        /// <summary>
        /// Is the listed item is selected to be released from locked.
        /// </summary>
        private bool _isSelected;

        /// <summary>
        /// Both default to empty, so a missing or null lock attribute shows blank cells; they are
        /// set only in the constructor.
        /// </summary>
        private readonly string _lockedByUserName = string.Empty;
        private readonly string _lockedByMachineName = string.Empty;

        /// <summary>
        /// Initializes a new instance of the SpelDocument class.
        /// </summary>
        /// <param name="item">The item.</param>
        public SpelDocument(SPELItem item)
        {
            _item = item;
            if (_item.IsAttributeExist(Constants.SP_LOCKED_BY))
            {
                if (_item.Attributes[Constants.SP_LOCKED_BY].Value != null)
                {
                    // Splits on spaces: a value "u1 m1" gives user "u1" and machine "m1", a value
                    // without a space fills only the user, and parts after the second are ignored.
                    // Split always returns at least one element, so the first length check always
                    // passes.
                    string[] lockedByAttribute = _item.Attributes[Constants.SP_LOCKED_BY].Value.ToString().Split(new char[] {' '});
                    if(lockedByAttribute.Length > 0)
                        _lockedByUserName = lockedByAttribute[0];
                    if(lockedByAttribute.Length > 1)
                        _lockedByMachineName = lockedByAttribute[1];
                }
            }
        }

        /// <summary>
        /// Gets the spel item.
        /// </summary>
        public SPELItem SpelItem
        {
            get { return _item; }
        }

        /// <summary>
        /// Gets or sets the SP_LockedBy Attribute
        /// </summary>
        public string SP_LockedBy
        {
            get
            {
                // Returns empty both when the attribute is missing and when its value is null, so
                // callers can't tell these two cases apart.
                if(_item.IsAttributeExist(Constants.SP_LOCKED_BY))
                {
                    if (_item.Attributes[Constants.SP_LOCKED_BY].Value == null)
                        return string.Empty;

                    return _item.Attributes[Constants.SP_LOCKED_BY].Value.ToString();
                }
                return string.Empty;
            }
            set
            {
                // Writes only when the attribute exists; otherwise the assignment is ignored. A
                // new value here does not update LockedByUserName or LockedByMachineName.
                if(_item.IsAttributeExist(Constants.SP_LOCKED_BY))
                {
                    _item.Attributes[Constants.SP_LOCKED_BY].Value = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is selected.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is selected; otherwise, <c>false</c>.
        /// </value>
        public bool IsSelected
        {
            get { return _isSelected; }
            set {
                // Only a real change raises anything, which keeps the header and row checkboxes
                // from looping. SelectedChanged fires before PropertyChanged, so the view model's
                // header update runs before the grid hears about the row.
                if (_isSelected != value)
                {
                    _isSelected = value;
                    // handle event subscription
                    if (SelectedChanged != null)
                    {
                        SelectedChanged(this, new EventArgs());
                    }
                    OnPropertyChanged("IsSelected");
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is subscribed.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is subscribed; otherwise, <c>false</c>.
        /// </value>
        public bool IsSubscribed
        {
            // True when any handler is attached; the view model relies on this to attach its own
            // handler at most once per row.
            get { return SelectedChanged != null; }
        }

        public string LockedByUserName
        {
            get { return _lockedByUserName; }
        }

        public string LockedByMachineName
        {
            get { return _lockedByMachineName; }
        }

        /// <summary>
        /// Gets item tag
        /// </summary>
        public string ItemTag
        {
            get
            {
                // Returns empty when the item has no tag attribute; the grid binds to this one-way
                // and read-only.
                if (_item.IsAttributeExist(ITEM_TAG))
                {
                    return _item.Attributes[ITEM_TAG].Value.ToString();
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Gets Description
        /// </summary>
        public string Description
        {
            get
            {
                // Follows the same rule as ItemTag, returning empty when the item has no
                // description attribute.
                if (_item.IsAttributeExist(DESCRIPTION) && _item.Attributes[DESCRIPTION].Value != null)
                {
                    return _item.Attributes[DESCRIPTION].Value.ToString();
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Called when [property changed].
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        public void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            // Row changes reach the grid through this event; the header checkbox is updated
            // through SelectedChanged instead.
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
