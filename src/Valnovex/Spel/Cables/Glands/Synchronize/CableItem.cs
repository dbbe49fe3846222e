/*
 * Represents a cable row that links to its reference cable object and carries a selection flag,
 * and both raise PropertyChanged only when they really change. RefCable and IsSelected live in
 * fields outside the dictionary, while the connection-side tags and the reference ID are read from
 * dictionary keys.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;

using Valnovex.Spel.BO.Common;
using Valnovex.Spel.SpelItems;
using Valnovex.Spel.WPF.Utilities;
using Microsoft.Win32;

namespace Valnovex.Spel.Cables.Glands.Synchronize
{
    /// <summary>
    /// This is the item class for a cable.
    /// </summary>
    /// <seealso cref="BaseCableItem"/>
    internal class CableItem :
        BaseCableItem
    {
        /// <summary>
        /// The reference cable of this cable.
        /// </summary>
        RefCableItem _RefCable;

        /// <summary>
        /// True if object is selected for command.
        /// </summary>
        private bool _IsSelected;

        /// <summary>
        /// Gets or sets the reference cable.
        /// </summary>
        public RefCableItem RefCable
        {
            get { return (_RefCable); }
            set
            {
                // The comparison is by reference, so assigning a different RefCableItem built from
                // the same data still counts as a change and notifies.
                if (!Object.ReferenceEquals(_RefCable, value))
                {
                    _RefCable = value;
                    OnPropertyChanged("RefCable");
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CableItem"/> class.
        /// </summary>
        /// <param name="dictionary">An <see cref="IDictionary"/> object.</param>
        /// <param name="selectListReaderFactory">A <see cref="ISelectListReadersFactory"/> object.</param>
        /// <param name="refCable">A <see cref="RefCableItem"/> object.</param>
        public CableItem(IDictionary dictionary, ISelectListReadersFactory selectListReaderFactory, RefCableItem refCable)
            : base(dictionary, selectListReaderFactory)
        {
            // The constructor sets the field directly, so no PropertyChanged is raised for the
            // initial reference cable, and null is accepted.
            _RefCable = refCable;
        }

        /// <summary>
        /// Gets the connection side 1 item tag.
        /// </summary>
        public string ConnectionSide1ItemTag
        {
            get { return ((string)GetValue("ConnectionSide1PlantItem.ItemTag")); }
        }


        /// <summary>
        /// Gets the connection side 2 item tag.
        /// </summary>
        public string ConnectionSide2ItemTag
        {
            get { return ((string)GetValue("ConnectionSide2PlantItem.ItemTag")); }
        }

        /// <summary>
        /// Gets the SPID of the RefCable.
        /// </summary>
        public string RefCableID
        {
            // Reads the reference cable's SP_ID from the "SP_RefEquipmentID" key of this cable's
            // own dictionary, whether or not RefCable is set.
            get { return ((string)GetValue("SP_RefEquipmentID")); }
        }


        /// <summary>
        /// Gets or sets a value indicating whether this item is selected.
        /// </summary>
        public bool IsSelected
        {
            get { return (_IsSelected); }
            set
            {
                // The guard raises IsSelected only on an actual change of the flag.
                if (_IsSelected != value)
                {
                    _IsSelected = value;
                    OnPropertyChanged("IsSelected");
                }
            }
        }

        /// <summary>
        /// Gets the name of the item type.
        /// </summary>
        /// <value>The name of the item type.</value>
        public override string ItemTypeName
        {
            // Makes GetSelectListEntry, and so CableSpecification, use the reader for "Cable".
            get { return ("Cable"); }
        }
    }
}
