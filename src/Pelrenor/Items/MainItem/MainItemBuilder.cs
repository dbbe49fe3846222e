/*
 * Builds a set of main items from the data pile and writes every item it knows to XML. AddMainItem
 * takes an item by ID and type name, or as a wrapper, and reuses an existing ItemInfo when the
 * same key is already known. It switches that ItemInfo to a main item implementor if needed, reads
 * its relations, and records it in both MainItems and AllItems. Plant is created from the same
 * data pile on first access, and an ItemsRepository is created in the constructor with the chosen
 * build mode. Dispose releases the plant, the repository and the data pile, and ToXml emits one
 * Item element for each entry of AllItems.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Xml;
using Pelrenor.Items.MainItem.PlantNavigation;
using Pelrenor.Items.MainItem.ItemsRelations;
using Valnovex.BELTEVIK;
using InteropigrClientData3V412;
using WelleLia;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace Pelrenor.Items.MainItem
{
    public class MainItemBuilder : IDisposable
    {
        /// <summary>
        /// A flag indicating if this object's Dispose() method has been called.
        /// </summary>
        protected bool disposed = false;

        /// <summary>
        /// A holder of all Dispose related information (who, when, where, why).
        /// </summary>
        private string m_sDisposeInfo = null;
        private Plant _Plant;
        /// <summary>
        /// Every item info created through this builder, keyed by ItemInfoCollection.GetKey; the
        /// main items are a subset of these.
        /// </summary>
        private ItemInfoCollection m_colAllItemsInfo = new ItemInfoCollection();
        /// <summary>
        /// Only items added as main items; each of them is also held in m_colAllItemsInfo.
        /// </summary>
        private ItemInfoCollection m_colMainItems = new ItemInfoCollection();

        /// <summary>
        /// Passed to both the Plant and the ItemsRepository; released here on Dispose after they
        /// are disposed.
        /// </summary>
        private SPDataPile _DataPile;

        #region IDisposable pattern implementation

        /// <summary>
        /// Class Destructor: Called by the garbage collector.
        /// </summary>
        ~MainItemBuilder()
        {
            // Finalizer path: managed members are left alone, but the data pile is still released.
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
        /// Returns the dispose information, or <b>null</b> if the object hasn't
        /// been disposed.
        /// </summary>
        /// <returns>
        /// A string representing all the gory details about who, when, where,
        /// and why an object was disposed. A <b>null</b> will be returned if
        /// the component has never been disposed.
        /// </returns>
        public string DisposeInfo
        {
            get
            {
                return m_sDisposeInfo;
            }
        }

        /// <summary>
        /// Saves all the nasty details about who/where/when this component was disposed.
        /// </summary>
        private void FillDisposeInfo()
        {
            m_sDisposeInfo = "Disposer Thread ID = " + Thread.CurrentThread.ManagedThreadId +
                Environment.NewLine +
                "Disposer Thread Name = " + Thread.CurrentThread.Name +
                Environment.NewLine +
                "Disposer Time = " + DateTime.Now.ToString() +
                Environment.NewLine +
                "Disposer Stack Trace = " + Environment.StackTrace;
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

                throw new ObjectDisposedException("MainItemBuilder", sDisposeMsg);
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
        /// a parameter thatses whether it was called directly from Dispose()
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
                // Runs only on the first dispose, so the first record is kept.
                FillDisposeInfo();

                // If disposing equals true, dispose all managed
                // and unmanaged resources.
                if (disposing)
                {
                    // Dispose managed resources.
                    if (Plant != null)
                    {
                        // The check reads the Plant property, which creates a plant if none exists
                        // yet, so a plant is always disposed here; its Dispose releases the same
                        // data pile.
                        _Plant.Dispose();
                    }
                    if (ItemsRepository != null)
                    {
                        ItemsRepository.Dispose();
                    }
                }

                // Runs even when disposing is false, so the finalizer also frees the COM data
                // pile.
                if (!object.ReferenceEquals(_DataPile, null))
                {
                    Marshal.FinalReleaseComObject(_DataPile);
                    _DataPile = null;
                }
            }

            // Set outside the check so that later calls do nothing.
            disposed = true;
        }

        #endregion

        public Plant Plant
        {
            get
            {
                // Created on first access from the builder's data pile and reused afterwards.
                if (_Plant == null)
                {
                    _Plant = new Plant(DataPile);
                }
                return _Plant;
            }
        }

        public static string GetKey(ISPItemWrapper item)
        {
            // Uses the same key form as AddMainItem, so callers can look the item up in AllItems
            // or MainItems.
            return ItemInfoCollection.GetKey(item.ID, item.ItemTypeName);
        }

        public SPDataPile DataPile
        {
            get { return _DataPile; }
            private set { _DataPile = value; }
        }

        public ItemInfoCollection AllItems
        {
            get { return m_colAllItemsInfo; }
        }

        public ItemInfoCollection MainItems
        {
            get { return m_colMainItems; }
        }

        public BuildItemMode ItemMode { get; set; }

        /// <summary>
        /// Uses BuildItemMode.Full.
        /// </summary>
        public MainItemBuilder(SPDataPile dataPile)
            : this(dataPile, BuildItemMode.Full) 
        {
        }

        public MainItemBuilder(SPDataPile dataPile, BuildItemMode itemMode)
        {
            DataPile = dataPile;
            ItemMode = itemMode;
            
            // The repository receives the same data pile and the mode by value, so changing
            // ItemMode later does not change the repository.
            ItemsRepository = new ItemsRepository(DataPile, itemMode);
        }

        public virtual ItemInfo AddMainItem(string SP_ID, string itemTypeName)
        {
            string key = ItemInfoCollection.GetKey(SP_ID, itemTypeName);

            // Checked before the lookup so an already added main item costs no call into the data
            // pile.
            if (m_colMainItems.ContainsKey(key))
            {
                return m_colMainItems[key];
            }
            // Navigation.GetItemByID loads the item from the data pile; the wrapper overload then
            // repeats the key check.
            ISPItemWrapper item = Navigation.GetItemByID(SP_ID, itemTypeName, (ISPDataPile)DataPile, true);

            return AddMainItem(item);
        }

        public virtual ItemInfo AddMainItem(ISPItemWrapper item)
        {
            ItemInfo itemInfo = null;
            string key = ItemInfoCollection.GetKey(item.ID, item.ItemTypeName);

            if (m_colMainItems.ContainsKey(key))
            {
                return m_colMainItems[key];
            }

            // An item first known as a related item is reused and switched to a main item
            // implementor, so each key keeps a single ItemInfo.
            if (m_colAllItemsInfo.ContainsKey(key))
            {
                ItemInfo currItemInfo = m_colAllItemsInfo[key];
                if (currItemInfo.ImplementorType != ImplementorType.MainItem)
                {
                    currItemInfo.ChangeImplementor(
                        new MainItemInfoImplementor()
                        );
                }
                itemInfo = currItemInfo;
            }
            else
            {
                itemInfo = new ItemInfo(this, new MainItemInfoImplementor(), item);
                m_colAllItemsInfo.Add(itemInfo);
            }

            // Relations are read only when none are loaded yet, so an item that already has
            // relations is not read again.
            if (itemInfo.Relations.Count == 0)
            {
                itemInfo.ReadRelations();
            }
            // The earlier check ensures the key is absent here; the item is added only after its
            // relations are read.
            m_colMainItems.Add(itemInfo);
            return itemInfo;
        }

        /// <summary>
        /// Created in the constructor and disposed together with the builder.
        /// </summary>
        public ItemsRepository ItemsRepository { get; private set; }

        /// <summary>
        /// Writes every item in AllItems, related ones included, not just MainItems;
        /// includeRelations and includeRelationsTypes are passed on to each ItemInfo.
        /// </summary>
        public virtual void ToXml(XmlNode node, bool includeRelations, bool includeRelationsTypes)
        {
            foreach (ItemInfo itemInfo in AllItems.Values)
            {
                // node must belong to a document, because its OwnerDocument creates the element.
                XmlNode itemNode = node.OwnerDocument.CreateElement("Item");

                node.AppendChild(itemNode);

                itemInfo.ToXml(itemNode, includeRelations, includeRelationsTypes);
            }
        }
    }
}
