/*
 * Wraps one COM item as an ISPELItem and keeps a static list of weak references to every wrapper
 * it makes, so asking again for the same COM object returns the same wrapper while that wrapper is
 * alive. Construction goes through GetSPELItemRef or the implicit conversion, which scan that list
 * by reference identity before building a new instance. The attribute collection is created lazily
 * on first use and kept for the item's lifetime. After disposal, every member that calls
 * CheckIfDisposed throws ObjectDisposedException.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Valnovex.BELTEVIK;
using WelleLia;
using Pelrenor.Debugging.Controls;

namespace Valnovex.Spel.SpelItems
{
    public class SPELItem : ISPELItem
    {
        private string m_sDisposeInfo = string.Empty;

        //*** Fix for memory leaks
        /// <summary>
        /// Protected Destructor 
        /// Because of WaekRefrence issue, so implementing Dispose Pattern based on http://msdn.microsoft.com/en-us/library/b1yfkh5e(v=VS.110).aspx
        /// </summary>
        ~SPELItem()
        {
            // Passing false signals that the call comes from finalization rather than from an
            // explicit dispose.
            Dispose(false);
        }
        
        /// <summary>
        /// Gets the disposed sate of this object
        /// </summary>
        public bool Disposed { get { return disposed; } }
        
        /// <summary>
        /// Protected state field. Determines if Dispose has already been called
        /// </summary>
        protected bool disposed;
        
        /// <summary>
        /// Gets the dispose info
        /// </summary>
        public string DisposeInfo { get { return m_sDisposeInfo; } }
        
        /// <summary>
        /// Checks if this object is already disposed. 
        /// Throws an exception if Disposed field set to true
        /// </summary>
        protected void CheckIfDisposed()
        {
            // Every guarded getter and setter calls this first, and m_sDisposeInfo is appended to
            // the exception message.
            if (this.Disposed)
            {
                // Throw the exception.
                string objectName = "SPELItem";
                string message = "Cannot access a disposed object." + Environment.NewLine + m_sDisposeInfo;
                throw new System.ObjectDisposedException(objectName, message);
            }
        }
        
        /// <summary>
        /// Standard Dispose pattern method. It is doing the real disposing.
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // Is true if this object not disposed
            if (!this.disposed)
            {
                // if set not to nothing, dispose the actual RCW managed by P2D 
                // and SPELItem instance
                if (!ReferenceEquals(_WrappedISPItem, null))
                {
                    // ReleaseComObject decrements the runtime callable wrapper's reference count,
                    // so other managed code holding the same COM object can lose access to it once
                    // the count reaches zero.
                    Marshal.ReleaseComObject(_WrappedISPItem);

                    // Cleared so that a repeated call skips the release.
                    this._WrappedISPItem = null;
                }
                
                // Mark this object disposed
                this.disposed = true;
                
                // Since this was disposed now, can remove finalizer. 
                System.GC.SuppressFinalize(this);
            }
        }

        //*** Object creation logging support ***
        
        #region Object creation log support

        public static event ObjectCreatedEventHandler<ISPELItem> ObjectCreated;
        

        protected virtual void OnObjectCreated(ObjectCreatedEventArgs<ISPELItem> e)
        {
            if (ObjectCreated != null)
            {
                foreach (ObjectCreatedEventHandler<ISPELItem> item in ObjectCreated.GetInvocationList())
                {
                    // BeginInvoke runs each handler on a thread pool thread and its result is
                    // never collected, so handlers can finish after the constructor returns and
                    // their exceptions do not reach the creator.
                    item.BeginInvoke(this, e, null, null);
                }
            }
        }

        #endregion
        // ************************************
        
        /// <summary>
        /// Gets the string presentation of this SPELItem
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            CheckIfDisposed();

            string ItemTag = String.Empty;
            string itemName = wrappedISPItem.ItemType.Name;
            if (this.Attributes.IsAttributeExist("ItemTag"))
            {
                // The attribute wrapper's ToString yields name=value, so an item of type Cable
                // tagged C-101 gives "Cable.ItemTag=C-101". Without an ItemTag attribute only the
                // type name is returned.
                ItemTag = "." + this.Attributes["ItemTag"].ToString();
            }
            
            return itemName + ItemTag;
        }
        
        /// <summary>
        /// Checks if the specific attribute exists
        /// </summary>
        /// <param name="attributeName"></param>
        /// <returns></returns>
        public bool IsAttributeExist(string attributeName)
        {
            return Attributes.IsAttributeExist(attributeName);
        }
        
        /// <summary>
        /// Gets all wrapped SpelItems
        /// Unwrapped object will removed for memory efficiency
        /// </summary>
        private static List<WeakReference> m_refInstancesOfThisClass = new List<WeakReference>();
        
        /// <summary>
        /// Gets or sets the ID
        /// </summary>
        public string ID
        {
            // get the ID of this item
            get { CheckIfDisposed(); return wrappedISPItem.ID; }
            // set the ID of this item
            set { wrappedISPItem.ID = value; }
        }

        // property Attributes
        private ISPELAttributesCollection _Attributes = null;
        /// <summary>
        /// Gets all attributes
        /// Lazy Initialization
        /// </summary>
        public ISPELAttributesCollection Attributes
        {
            get
            {
                CheckIfDisposed();
                // Created on first access and then reused, so the per-name attribute wrapper cache
                // lasts as long as this item.
                if (this._Attributes == null)
                {
                    this._Attributes = Factory.CreateSpelAttsCollection(this);
                }
                
                return _Attributes;
            }
        }

        // Field for wrapped Text object
        private ISPItem _WrappedISPItem;
        /// <summary>
        /// Gets the wrapped P2D Item
        /// </summary>
        public ISPItem wrappedISPItem
        {
            // Every read of the wrapped item checks disposal first, which also guards the ID
            // setter, since that setter goes through this getter without checking itself.
            get { CheckIfDisposed(); return _WrappedISPItem; }
            private set
            {
                CheckIfDisposed();
                _WrappedISPItem = value;
            }
        }

        // field for itemTypeName
        private string _itemTypeName;
        /// <summary>
        /// Gets the item type name
        /// </summary>
        public string ItemTypeName
        {
            // Set once in the constructor and not guarded by the disposal check, so it can still
            // be read after disposal.
            get { return _itemTypeName; }
            private set { _itemTypeName = value; }
        }

        private SPELItem() // default Constructor
        {
            // The event is raised here, before the other constructor assigns the wrapped item and
            // the type name.
            OnObjectCreated(new ObjectCreatedEventArgs<ISPELItem>(this));
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="objItem"></param>
        private SPELItem(ISPItem objItem) // Constructor 1
            : this() // call default Constructor
        {
            // Switches ExpandAttributes on before any attribute is read; this changes the COM item
            // itself, not just this wrapper.
            if (!objItem.ExpandAttributes)
            { // ExpandAttributes are the Performance Boosters
                objItem.ExpandAttributes = true;
            }
            
            // set the objItem
            this.wrappedISPItem = objItem;

            // Takes the ItemTypeName attribute value when the item has one, otherwise the item
            // type's name; a DBNull value converts to an empty string here.
            this.ItemTypeName = (objItem.Attributes["ItemTypeName"] != null) ?
            objItem.Attributes["ItemTypeName"].Value.ToString() : objItem.ItemType.Name;

            // add current instance to the list
            m_refInstancesOfThisClass.Add(new WeakReference(this));
        }
        
        //***************************************************************************
        // Methods
        //***************************************************************************
        /// <summary>
        /// Gets the SPELItem Reference of the current ISPItem
        /// if doesn't exists then creates new one
        /// </summary>
        /// <param name="objItem">ISPItem to be wrapped</param>
        /// <returns>new/cached SPELItem</returns>
        public static SPELItem GetSPELItemRef(ISPItem objItem)
        {
            // Each lookup also prunes dead references from the static list. The scan is linear,
            // and a match means the same COM object reference, not an equal ID.
            foreach (SPELItem item in Factory.GetInstances<SPELItem>(m_refInstancesOfThisClass))
            {
                if (ReferenceEquals(item.wrappedISPItem, objItem))
                {
                    return item;
                }
            }

            // Reached only when no live wrapper holds objItem; the new instance registers itself
            // in the static list.
            return new SPELItem(objItem);
        }
        /// <summary>
        /// Operator to get SPELItem from SPItem
        /// </summary>
        /// <param name="objItem"></param>
        /// <returns>new/cached SPELItem</returns>
        public static implicit operator SPELItem(SPItemClass objItem)
        {
            // Uses the same lookup as GetSPELItemRef and applies when a SPItemClass is assigned or
            // passed where a SPELItem is expected.
            foreach (SPELItem item in Factory.GetInstances<SPELItem>(m_refInstancesOfThisClass))
            {
                if (ReferenceEquals(item.wrappedISPItem, objItem))
                {
                    return item;
                }
            }

            return new SPELItem((ISPItem)objItem);
        }
    }
}
