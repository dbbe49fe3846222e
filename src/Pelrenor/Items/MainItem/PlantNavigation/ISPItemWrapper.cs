/*
 * Wraps one COM ISPItem and reads its attributes by name, its ID and its item type name.
 * ItemTypeName prefers a non-empty ItemTypeName attribute and falls back to the item type's own
 * name, and ToString appends the ItemTag value when one is present. Dispose, or the finalizer,
 * releases the wrapped COM item with Marshal.FinalReleaseComObject and sets it to null. After that
 * every accessor that reaches the item throws NullReferenceException.
 */
using System;
using System.Linq;
using Valnovex.BELTEVIK;
using System.Runtime.InteropServices;

namespace Pelrenor.Items.MainItem.PlantNavigation
{
    public class ISPItemWrapper : IDisposable
    {
        /// <summary>
        /// A holder of all Dispose related information (who, when, where, why).
        /// </summary>
        private string m_sDisposeInfo = string.Empty;

        /// <summary>
        /// Owned by this wrapper and released on Dispose.
        /// </summary>
        private ISPItem _ISPItem;

        public ISPItem WrappedISPItem 
        {
            get { return _ISPItem; }
            private set { _ISPItem = value; }
        }

        /// <summary>
        /// A flag indicating if this object's Dispose() method has been called.
        /// </summary>
        protected bool disposed = false;
        
        /// <summary>
        /// Takes over the COM item, which is released when this wrapper is disposed or finalized.
        /// </summary>
        public ISPItemWrapper(ISPItem wrappedISPItem)
        {
            WrappedISPItem = wrappedISPItem;
        }

        #region IDisposable pattern implementation

        /// <summary>
        /// Class Destructor: Called by the garbage collector.
        /// </summary>
        ~ISPItemWrapper()
        {
            // Runs on the finalizer thread and still releases the COM item.
            Dispose(false);
        }

        /// <summary>
        /// Determines whether the component has been disposed. This property
        /// is <em>read-only</em>.
        /// </summary>
        /// <returns>
        /// <b>true</b> the component has been disposed,
        /// <b>false</b> if not.
        /// </returns>
        public bool Disposed
        {
            get
            {
                return disposed;
            }
        }

        /// <summary>
        /// Returns the dispose information.
        /// </summary>
        public string DisposeInfo
        {
            get
            {
                return m_sDisposeInfo;
            }
        }

        /// <summary>
        /// Helper method to determine if the this instance has been disposed.
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">
        /// If the component has been disposed this exception will be thrown.
        /// </exception>
        /// <seealso cref="DisposeInfo"/>
        protected void CheckIfDisposed()
        {
            if ( Disposed )
            {
                String sDisposeMsg = "Cannot access a disposed object." +
                    Environment.NewLine + m_sDisposeInfo;

                throw new ObjectDisposedException("ISPItemWrapper", sDisposeMsg);
            }
        }

        /// <summary>
        /// A helper method so clients can call this method through an typed
        /// IDisposable interface pointer variable.
        /// This method should not be overridden in child classes.
        /// </summary>
        void IDisposable.Dispose()
        {
            Dispose();
        }

        /// <overloads>
        /// There are two method overloads that should be implemented in an
        /// IDisposable component: Dispose() and Dispose(bool).
        /// <p>The first method (Method overload 1) is normally called
        /// directly by other objects and is used to dispose the object.</p>
        /// The second method is the meat of the Dispose logic. It takes
        /// a parameter that ses whether it was called directly from Dispose()
        /// and gets called automatically by the garbage collector.<p/>
        /// <p>The parameterized method takes a boolean parameter called
        /// <b>disposing</b> that signels whether the method is being called
        /// from Dispose() (disposing = <b>true</b>). If it was called from Dispose()
        /// two things that basically get done are that all the member variable that are
        /// also IDisposable object get Dispose() called on them, and that the finalizer
        /// is turn off since its resource has been freeded.</p>
        /// </overloads>
        /// <summary>
        /// Disposes of the object by cleaning up any helper member variables and calls
        /// the parameterized Dispose() method to get rid of the unmanaged resources, also
        /// sets a flag that shows that the object has been disposed.
        /// It also suppresses the garbage collector from calling the object's destructor
        /// via the GC.SuppressFinalize() method.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Parameterized method that actually does the disposing of the object and
        /// cleaning the members of this object.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // If not disposed already
            if (!disposed)
            {
                // Released whether disposing is true or false; FinalReleaseComObject drops every
                // reference the runtime wrapper holds, so other .NET references to the same item
                // stop working.
                if (!object.ReferenceEquals(_ISPItem, null))
                {
                    Marshal.FinalReleaseComObject(_ISPItem);
                    _ISPItem = null;
                }
            }

            // Note disposing has been done.
            disposed = true;
        }

        #endregion

        public string ItemTypeName
        {
            get
            {
                // Each call reads the attribute through the COM collection again, up to two
                // times; an item whose ItemTypeName attribute is empty or null falls back to
                // ItemType.Name.
                if (ContainsAttribute("ItemTypeName"))
                {
                    object typeName = GetAttributeValue("ItemTypeName");
                    if (!object.ReferenceEquals(typeName, null) && typeName.ToString().Length != 0)
                    {
                        return typeName.ToString();
                    }
                }
                
                return WrappedISPItem.ItemType.Name;
            }
        }

        public ISPAttribute GetAttribute(string attName)
        {
            // The COM indexer takes an object, so the name is passed as object to select by name
            // rather than by position.
            object indexOrName = (object)attName;
            var wrappedAttribute = WrappedISPItem.Attributes[indexOrName];
            return wrappedAttribute;
        }

        public object GetAttributeValue(string attName)
        {
            // If the indexer returns null for a missing name, as ContainsAttribute expects, this
            // throws NullReferenceException; call ContainsAttribute first.
            return GetAttribute(attName).Value;
        }

        public int GetAttributeIndex(string attName)
        {
            return GetAttribute(attName).Index;
        }

        public double GetAttributeSIValue(string attName)
        {
            return GetAttribute(attName).SIValue;
        }

        public bool ContainsAttribute(string attName)
        {
            // Treats a null result from the attributes indexer as an unknown name.
            return !object.ReferenceEquals(GetAttribute(attName), null);
        }

        public string ID
        {
            get { return WrappedISPItem.ID; }
        }

        public override string ToString()
        {
            string sText = ItemTypeName;
            // For example, type Instrument with ItemTag 101 gives "Instrument.101"; a null tag
            // leaves just the type name.
            if (ContainsAttribute("ItemTag"))
            {
                object val = GetAttributeValue("ItemTag");
                if (!object.ReferenceEquals(val, null))
                {
                    sText += "." + val.ToString();
                }
            }

            return sText;
        }
    }
}
