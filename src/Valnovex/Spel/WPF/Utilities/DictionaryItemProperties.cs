/*
 * Stores an item's values in a non-generic IDictionary keyed by property name. Reads turn both
 * null and DBNull into a caller-supplied default, and every write raises PropertyChanged.
 * Subclasses only add ItemTypeName and typed accessors over these keys.
 */
using System;
using System.Collections;
using System.Diagnostics.CodeAnalysis;

namespace Valnovex.Spel.WPF.Utilities
{
    /// <summary>
    /// This is the base class to use for <see cref="IDictionary"/> objects.
    /// </summary>
    /// <seealso cref="ItemPropertiesBase"/>
    public abstract class DictionaryItemProperties :
        ItemPropertiesBase
    {
        /// <summary>
        /// Gets the dictionary.
        /// </summary>
        public IDictionary Dictionary
        {
            get;
            private set;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DictionaryItemProperties"/> class.
        /// </summary>
        /// <param name="selectListReaderFactory">The <see cref="ISelectListReadersFactory"/> object.</param>
        /// <param name="dictionary">The dictionary.</param>
        public DictionaryItemProperties(ISelectListReadersFactory selectListReaderFactory, IDictionary dictionary)
            : base(selectListReaderFactory)
        {
            // The dictionary is required here so that GetValue and SetValue can index it without
            // further checks.
            if (dictionary==null)
            {
                throw new ArgumentNullException("dictionary","dictionary is null.");
            }

            Dictionary = dictionary;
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
            // Passing null as the default makes a missing, null or DBNull value come back as null.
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
            // The dictionary's own indexer decides what an absent key yields; a null result is
            // then treated like a stored null.
            object val = this.Dictionary[propertyName];
            // DBNull.Value, as used for database nulls, counts as no value, so a cell holding
            // DBNull reads back as defaultValue, for example String.Empty when that is passed.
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
            // The event is raised on every call, even when the new value equals the old one, and
            // assigning through the indexer adds a key that is not yet present.
            this.Dictionary[propertyName] = value;
            OnPropertyChanged(propertyName);
        }
    }
}
