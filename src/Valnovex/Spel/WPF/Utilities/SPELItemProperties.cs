/*
 * Reads and writes an item's values through the attribute collection of an ISPELItem instead of a
 * dictionary. It handles null and DBNull and raises change notifications the same way as the
 * dictionary-based variant. Each access indexes Attributes by property name and uses that
 * attribute's Value.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using Valnovex.Spel.SpelItems;

namespace Valnovex.Spel.WPF.Utilities
{
    /// <summary>
    /// This is the base class for <see cref="ISPELItem"/> objects.
    /// </summary>
    /// <seealso cref="ItemPropertiesBase"/>
    public abstract class SPELItemProperties :
        ItemPropertiesBase
    {
        /// <summary>
        /// Gets the item.
        /// </summary>
        public ISPELItem Item
        {
            get;
            private set;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="SPELItemProperties"/> class.
        /// </summary>
        /// <param name="selectListReaderFactory">The SelectList Reader Factory.</param>
        /// <param name="item">The <see cref="ISPELItem"/> object.</param>
        public SPELItemProperties(ISelectListReadersFactory selectListReaderFactory, ISPELItem item)
            : base(selectListReaderFactory)
        {
            // The item is required, since every GetValue and SetValue call goes through its
            // Attributes collection.
            if (item == null)
            {
                throw new ArgumentNullException("item", "item is null.");
            }

            this.Item = item;
        }

        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>The value in this property.</returns>
        public override object GetValue(string propertyName)
        {
            if (String.IsNullOrEmpty(propertyName))
            {
                throw new ArgumentException("propertyName is null or empty.", "propertyName");
            }
            return (GetValue(propertyName, null));
        }

        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="defaultValue">The default value.</param>
        /// <returns>The value in this property.</returns>
        public override object GetValue(string propertyName, object defaultValue)
        {
            if (String.IsNullOrEmpty(propertyName))
            {
                throw new ArgumentException("propertyName is null or empty.", "propertyName");
            }

            // The Attributes collection decides how an unknown name behaves; only a null or DBNull
            // Value falls back to the default.
            object val = this.Item.Attributes[propertyName].Value;
            // For example, a DBNull attribute value returns the given default, so
            // GetValue("CableFormation", String.Empty) yields an empty string rather than DBNull.
            if (val == null || val == DBNull.Value)
            {
                return (defaultValue);
            }

            return (val);
        }

        /// <summary>
        /// Sets the value.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="value">The value.</param>
        public override void SetValue(string propertyName, object value)
        {
            if (String.IsNullOrEmpty(propertyName))
            {
                throw new ArgumentException("propertyName is null or empty.", "propertyName");
            }

            // Changes the item's attribute in place, then always raises PropertyChanged for that
            // name.
            this.Item.Attributes[propertyName].Value = value;
            OnPropertyChanged(propertyName);
        }
    }
}
