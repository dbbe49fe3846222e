/*
 * Common base for objects that expose an item's stored values by property name and raise
 * PropertyChanged when a value is set. Subclasses supply the storage through the abstract GetValue
 * and SetValue overloads and name their item type through ItemTypeName. GetSelectListEntry
 * combines the two: it asks the factory for the reader of that type and turns the stored number
 * into a select-list entry. The PropertyChanged event keeps its handlers in one private delegate
 * field, which add and remove update without a lock.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using System.ComponentModel;

namespace Valnovex.Spel.WPF.Utilities
{
    /// <summary>
    /// This is the base class for item property classes.
    /// </summary>
    public abstract class ItemPropertiesBase :
        INotifyPropertyChanged
    {
        /// <summary>
        /// The event handler.
        /// </summary>
        private PropertyChangedEventHandler _PropertyChangedHandler;

        /// <summary>
        /// Gets the name of the item type.
        /// </summary>
        /// <value>The name of the item type.</value>
        public abstract string ItemTypeName { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ItemPropertiesBase"/> class.
        /// </summary>
        /// <param name="selectListReaderFactory">The select list reader factory.</param>
        public ItemPropertiesBase(ISelectListReadersFactory selectListReaderFactory)
        {
            // Not checked for null. RefCableReader passes null, and GetSelectListEntry on such an
            // object fails when it dereferences the factory.
            SelectListReadersFactory = selectListReaderFactory;
        }

        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>The value in this property.</returns>
        public abstract object GetValue(string propertyName);

        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="defaultValue">The default value.</param>
        /// <returns>The value in this property.</returns>
        public abstract object GetValue(string propertyName, object defaultValue);

        /// <summary>
        /// Sets the value.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="value">The value.</param>
        public abstract void SetValue(string propertyName, object value);

        /// <summary>
        /// Gets the select list readers factory.
        /// </summary>
        public ISelectListReadersFactory SelectListReadersFactory { get; private set; }

        /// <summary>
        /// Gets the SelectListEntry for a property.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>a <see cref="SelectListEntry"/> object.</returns>
        public SelectListEntry GetSelectListEntry(string propertyName)
        {
            if(String.IsNullOrEmpty(propertyName))
            {
                throw new ArgumentException("propertyName is null or empty.", "propertyName");
            }

            // ItemTypeName picks the reader, so a CableItem asks for the "Cable" lists and a
            // RefCableItem for the "RefCable" lists.
            ISelectListReader reader = this.SelectListReadersFactory.GetReader(this.ItemTypeName);
            object propertyValue = GetValue(propertyName);
            // The stored value must hold a select-list index as a whole number. A stored 3 or "3"
            // both become the string "3", parse to 3 and look up entry 3 of that property's list.
            // A missing value comes back null from the shown GetValue implementations and throws
            // on ToString, and non-numeric text makes Int32.Parse throw a FormatException.
            SelectListEntry entry = reader.GetEntry(propertyName, Int32.Parse(propertyValue.ToString()));

            return (entry);
        }

        /// <summary>
        /// Gets the SP_ID of the item.
        /// </summary>
        public string SP_ID
        {
            // Because of the direct string cast, a stored non-string value throws
            // InvalidCastException, while a missing value yields null.
            get{ return ((string)GetValue("SP_ID"));}
        }

        #region INotifyPropertyChanged Members
        /// <summary>
        /// raises the <see cref="INotifyPropertyChanged.PropertyChanged"/> event.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (String.IsNullOrEmpty(propertyName))
            {
                throw new ArgumentException("propertyName is null or empty.",
                  "propertyName");
            }
            // The field is copied to a local first, so a handler removed on another thread between
            // the null check and the call cannot leave a null delegate to invoke.
            PropertyChangedEventHandler handler = this._PropertyChangedHandler;

            if (!object.ReferenceEquals(handler, null))
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Occurs when a value has changed. 
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // Lock-free add: read the current delegate, build a combined one, and store it
                // only if the field still holds what was read. CompareExchange returns the value
                // it found, and a mismatch means another thread changed the field, so the loop
                // retries from that value.
                PropertyChangedEventHandler handler = this._PropertyChangedHandler;
                PropertyChangedEventHandler curHandler;

                do
                {
                    curHandler = handler;
                    PropertyChangedEventHandler newHandler = (PropertyChangedEventHandler)Delegate.Combine(curHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this._PropertyChangedHandler, newHandler, curHandler);
                } while (!Object.ReferenceEquals(handler, curHandler));
            }
            remove
            {
                PropertyChangedEventHandler handler = this._PropertyChangedHandler;
                PropertyChangedEventHandler curHandler;

                do
                {
                    curHandler = handler;
                    // Removal mirrors the add loop. Delegate.Remove returns null when the last
                    // handler goes, so the field returns to null and OnPropertyChanged then raises
                    // nothing.
                    PropertyChangedEventHandler newHandler = (PropertyChangedEventHandler)Delegate.Remove(curHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this._PropertyChangedHandler, newHandler, curHandler);
                } while (!Object.ReferenceEquals(handler, curHandler));
            }
        }
        #endregion
    }
}
