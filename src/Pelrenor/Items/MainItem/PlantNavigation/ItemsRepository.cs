/*
 * Caches plant items fetched from one data pile so that each item is wrapped and kept only once
 * per repository. GetItems runs a filtered navigation query on the view named by the item type and
 * can swap each result for its concrete item. It then looks each result up in a buffer keyed by ID
 * plus item type: a buffered wrapper is returned in place of the fresh one, and an unseen one is
 * stored. GetItem checks the buffer first and queries only on a miss. Disposing the repository
 * disposes every buffered wrapper, including the ones already handed out to callers.
 */
namespace Pelrenor.Items.MainItem.PlantNavigation
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Valnovex.BELTEVIK;

    /// <summary>
    /// Represents a bunch of ISPItems nested by SPIDs.
    /// Every SPItem is created and stored only once.
    /// This method is used to increase the performance.
    /// </summary>
   public class ItemsRepository : IDisposable
   {
       /// <summary>
       /// Constructor
       /// </summary>
        /// <param name="dataPile"></param>
        public ItemsRepository(WelleLia.SPDataPile dataPile)
            : this(dataPile, BuildItemMode.Full)
        {
        }

        #region IDisposable Members

        /// <summary>
        /// Returns true if disposed
        /// </summary>
        public bool Disposed
        {
            get
            {
                return this.disposed;
            }
        }

        /// <summary>
        /// Contains the dispose information
        /// </summary>
        public string DisposeInfo
        {
            // Null until the first Dispose call fills it in.
            get
            {
                return m_sDisposeInfo;
            }
        }

        /// <summary>
        /// Forms the string containning the dispose info
        /// </summary>
        private void FillDisposeInfo()
        {
            // Records the disposing thread's ID and name, the local time and the stack trace, so
            // that a later access to the disposed object can report where the disposal happened.
            this.m_sDisposeInfo = "Disposer Thread ID = " +
                System.Threading.Thread.CurrentThread.ManagedThreadId + System.Environment.NewLine +
                "Disposer Thread Name = " + System.Threading.Thread.CurrentThread.Name + System.Environment.NewLine +
                "Disposer Time = " + DateTime.Now.ToString() + System.Environment.NewLine +
                "Disposer Stack Trace = " + System.Environment.StackTrace;
        }

        /// <summary>
        /// Check if this object is disposed and throws
        /// </summary>
        protected void CheckIfDisposed()
        {
            // The thrown message appends the recorded dispose details to the standard text, which
            // tells the caller which thread disposed the repository and when.
            if (this.Disposed)
            {
                string sMsg = "Cannot access a disposed object." + System.Environment.NewLine + m_sDisposeInfo;
                throw new ObjectDisposedException("ItemsRepository", sMsg);
            }
        }

        /// <summary>
        /// The explicit interface member only forwards to the public Dispose, so a using block and
        /// a direct call run the same cleanup.
        /// </summary>
        void IDisposable.Dispose()
        {
            this.Dispose();
        }


        /// <summary>
        /// Disposes the current object
        /// </summary>
        public void Dispose()
        {
            // Call to Dispose(true) to free managed and unmanaged resources.
            this.Dispose(true);
            // Because object is already destroyed in the previous statement, SupressFinalize stops the finalization
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The finalizer passes false, so Dispose(bool) leaves the buffered wrappers to their own
        /// finalization on this path.
        /// </summary>
        ~ItemsRepository()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// Implements the disposing of the toplevel classes
        /// </summary>
        /// <param name="disposing">If true the managed resources are also destroyed</param>
        protected virtual void Dispose(bool disposing)
        {
            // Only the first call records the dispose info and disposes the buffered wrappers. The
            // flag is set outside this check, so repeated calls change nothing more.
            if (!this.disposed)
            { // If you need thread safety, use a lock around these
              // operations, as well as in your methods that use the resource.
                this.FillDisposeInfo();

                ///
                /// Dispose all items from item collection
                /// 
                if (disposing && _ItemsBuffer != null)
                {
                    // Each buffered wrapper is disposed, but the buffer itself is not cleared.
                    foreach (KeyValuePair<string, ISPItemWrapper> item in _ItemsBuffer)
                    {
                        item.Value.Dispose();
                    }
                }
            }
            this.disposed = true;
        }
        // Track whether Dispose has been called.
        protected bool disposed;

        /// <summary>
        /// Filled by FillDisposeInfo on the first disposal and read by CheckIfDisposed and
        /// DisposeInfo.
        /// </summary>
        private string m_sDisposeInfo;
        #endregion
        
        /// <summary>
        /// Data pile
        /// </summary>
        public WelleLia.SPDataPile DataPile { get; set; }


        /// <summary>
        /// Holds one wrapper per ID and type pair across all GetItems calls on this repository.
        /// Keys come from GetKey, and values are only ever added here, never replaced.
        /// </summary>
        private ISPItemWrapperCollection _ItemsBuffer = new ISPItemWrapperCollection();

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dataPile"></param>
        /// <param name="itemMode"></param>
        public ItemsRepository(WelleLia.SPDataPile dataPile, BuildItemMode itemMode)
        {
            // The pile is stored as given; GetItems casts it to ISPDataPile on every call.
            this.DataPile = dataPile;
            this.ItemMode = itemMode;
        }


        private ISPItemWrapperCollection IspItems
        {
            get { return this._ItemsBuffer; }
            set { this._ItemsBuffer = value; }
        }

        /// <summary>
        /// Item build mode
        /// </summary>
        public BuildItemMode ItemMode { get; set; }

        
        /// <summary>
        /// Gets a buch of items from a buch of spids
        /// </summary>
        /// <param name="itemTypeName">item type name</param>
        /// <param name="attName">attName</param>
        /// <param name="attValue">attValue</param>
        /// <param name="getConcreteItems">GetConcreteItems</param>
        /// <returns>List(of ISPItemWrapper)</returns>
        public ISPItemWrapperCollection GetItems(string itemTypeName, string attName, object attValue, bool getConcreteItems)
        {
            ///
            /// Items collection to be retrived from the database
            /// 
            ISPItemWrapperCollection objItems = new ISPItemWrapperCollection();

            ///
            ///  Output list of items
            /// 
            var lstItemsOut = new ISPItemWrapperCollection();

            ISPItemWrapperCollection objItemsInit;

            ISPItemWrapper objConcreteItem;
            
            string sKey;
            
            // Navigation expects the ISPDataPile interface, so a pile that does not implement it
            // makes this cast throw InvalidCastException before any query runs.
            ISPDataPile objDataPile = (ISPDataPile)this.DataPile;
            
            // The item type name doubles as the view name. The navigation, with its COM object, is
            // released when the block ends, after the collection has been created.
            using (Navigation objNav = new Navigation(itemTypeName, objDataPile))
            {
                // The criterion compares the attribute to the text of attValue, so a null attValue
                // throws NullReferenceException here.
                objNav.AddCriterion(attName, "=", attValue.ToString(), NavigationConjunctions.And);
                // In Partial mode the layout is limited to SP_ID and ItemTypeName. The two named
                // item types are queried without any layout, the same as in Full mode.
                if (this.ItemMode == BuildItemMode.Partial && itemTypeName != "RefCableDrumType" && itemTypeName != "RefPlantItemProfileJoin")
                {
                    objNav.AddLayouts("SP_ID", "ItemTypeName");
                }
                
                objItemsInit = objNav.CreateCollection();
            }

            // With getConcreteItems set, each result is passed through Navigation.GetConcreteItem,
            // so the buffer and the output hold whatever that method returns rather than the raw
            // query result.
            if (getConcreteItems)
            {
                foreach (ISPItemWrapper item in objItemsInit.Values)
                {
                   
                    objConcreteItem = Navigation.GetConcreteItem(item, objDataPile);
                    objItems.Add(objConcreteItem);
                }
            }
            else
            {
                // Without concrete resolution, the query's own collection is used as it is.
                objItems = objItemsInit;
            }

            /// ===================================================================
            /// Check if objItem exists in buffer
            /// ===================================================================
            foreach (ISPItemWrapper objItem in objItems.Values)
            {
                // The buffer's indexer returns null on a miss rather than throwing, so a new item
                // simply falls through to the store branch.
                ISPItemWrapper objItmInCollection = this.GetIspItemFromCollection(objItem.ItemTypeName, objItem.ID);
                if ((objItmInCollection != null))
                {
                    // A buffered wrapper takes precedence over the freshly fetched one, so
                    // repeated GetItems calls return the same instance for the same ID and type.
                    objConcreteItem = objItmInCollection;
                }
                else
                {
                    objConcreteItem = objItem;
                    // ========================================================
                    // Add item to the ISPItems collection
                    // ========================================================
                    sKey = GetKey(objConcreteItem);
                    // Stored under the ID plus type key built by GetKey, which
                    // GetIspItemFromCollection later rebuilds to find it.
                    this._ItemsBuffer.Add(sKey, objConcreteItem);
                }
                // ========================================================
                // Add item to the output collection
                // ========================================================
                sKey = objConcreteItem.ID;
                // The output is keyed by ID alone, so two results that share an ID but differ in
                // type make this Add throw ArgumentException.
                lstItemsOut.Add(sKey, objConcreteItem);
            }

            // ===================================================================
            // Return
            // ===================================================================
            return lstItemsOut;
        }

        /// <summary>
        /// Two nulls count as equal, and a null with a non-null counts as unequal. Otherwise the
        /// values are compared through ToString, so 5 and "5" count as equal.
        /// </summary>
        private static bool IsEqual(object attValue, object value)
        {
            bool IsEqualRet = false;
            if (!object.ReferenceEquals(value, null))
            {
                if (ReferenceEquals(attValue, null))
                {
                    IsEqualRet = false;
                }
                else
                {
                    IsEqualRet = value.ToString() == attValue.ToString();
                }
            }
            else
            {
                 IsEqualRet = object.ReferenceEquals(attValue, null);
            }

            return IsEqualRet;
        }

        /// <summary>
        /// Finds the specific item in collection (ISPItems) by ItemTypeName and SP_ID
        /// </summary>
        /// <param name="itemTypeName"></param>
        /// <param name="SP_ID"></param>
        /// <returns></returns>
        private ISPItemWrapper GetIspItemFromCollection(string itemTypeName, string SP_ID)
        {

            // The key is built in the same ID-then-type order that GetItems uses when storing.
            string sKey = GetKey(SP_ID, itemTypeName);
            ISPItemWrapper objItem = this._ItemsBuffer[sKey] as ISPItemWrapper; ;
            return objItem;
        }


        /// <summary>
        /// Gets the specific item by ItemTypeName and SP_ID
        /// </summary>
        /// <param name="itemTypeName">ItemTypeName</param>
        /// <param name="SP_ID">SP_ID</param>
        /// <param name="getConcreteItem">GetConcreteItem</param>
        /// <returns></returns>
        public virtual ISPItemWrapper GetItem(string itemTypeName, string SP_ID, bool getConcreteItem)
        {
            // A buffer hit returns at once without a query.
            ISPItemWrapper objItem = this.GetIspItemFromCollection(itemTypeName, SP_ID);

            if (objItem == null)
            {
                // The returned collection is keyed by ID, so the item is found there even when it
                // was buffered under its concrete type name.
                objItem = this.GetItems(itemTypeName, "SP_ID", SP_ID, getConcreteItem)[SP_ID] as ISPItemWrapper;
            }

            return objItem;
        }

        /// <summary>
        /// Creates unique string for relation
        /// </summary>
        /// <param name="SP_ID"></param>
        /// <param name="itemTypeName"></param>
        /// <returns></returns>
        private static string GetKey(string SP_ID, string itemTypeName)
        {
            // The ID and type are concatenated with no separator: for example, ID "A1" with type
            // "Pipe" gives the key "A1Pipe".
            return SP_ID + itemTypeName;
        }

        /// <summary>
        /// Get Item Key
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private static string GetKey(ISPItemWrapper item)
        {
            return GetKey(item.ID, item.ItemTypeName);
        }
    }
}
