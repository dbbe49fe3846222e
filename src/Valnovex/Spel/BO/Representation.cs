/*
 * Wraps one data store connection, chosen by ConnectionID, and offers basic item operations on top
 * of it: retrieving filtered collections, creating new or copied items, committing, cascading
 * deletes, relating two items, and reading dirty counts and version strings. Every operation goes
 * through DataPile, which looks up the connection in a pool created lazily on first use. Queries
 * written as NavigationXML are first turned into the store's navigation object by
 * Helper.NavigationConvert. Derived classes such as DocumentBo build their queries on
 * RetrieveItems.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Valnovex.BELTEVIK;
using Valnovex.Spel.BO.Common;
using SpelUtilities;
using Valnovex.Spel.ApplicationManager;

namespace Valnovex.Spel.BO
{
    /// <summary>
    /// Class that concentrate all the methods that manipulate a general spel item.
    /// </summary>
    public class Representation
    {
        #region Attributes
        /// <summary>
        /// Left null until ConnectionPool is first read, then reused for the life of this instance.
        /// </summary>
        private InteropSPELCOInf.IConnectionPool _connectionPool;
        #endregion

        #region Properties
        /// <summary>
        /// Connection ID.
        /// </summary>
        public int ConnectionID { get; set; }

        /// <summary>
        /// Gets the DataPile from the current connection.
        /// </summary>
        public ISPDataPile DataPile
        {
            get
            {
                // The pool is indexed again on every access, so changing ConnectionID makes later
                // calls use a different connection.
                return this.ConnectionPool[ConnectionID].DataPile;
            }
        }

        /// <summary>
        /// ConnectionPool from interaction component.
        /// </summary>
        protected InteropSPELCOInf.IConnectionPool ConnectionPool
        {
            get
            {
                // The pool object is created only once per instance, on the first read.
                if (_connectionPool == null)
                    _connectionPool = new InteropSPELCO.ConnectionPoolClass();
                return _connectionPool;
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="connectionId">Connection ID.</param>
        public Representation(int connectionId)
        {
            ConnectionID = connectionId;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Retrieve collection of filtered items.
        /// </summary>
        /// <param name="navigation">Navigation XML.</param>
        /// <returns>ISPItems navigated.</returns>
        public virtual ISPItems RetrieveItems(NavigationXML navigation)
        {
            ISPItems items = null;
            ISPNavigation navigation2 = Helper.NavigationConvert(navigation);
            string inString = string.Empty;
            bool b = false;
            // The empty string and false are passed unchanged. The collection comes back through
            // the items ref parameter, which starts as null.
            this.DataPile.CreateCollection(ref navigation2, ref items, ref inString, ref b);
            return items;
        }

        /// <summary>
        /// Save the item on dpile.
        /// </summary>
        /// <param name="item">ISPItem.</param>
        public virtual void SaveItem(ISPItem item)
        {
            // A null item is ignored, so nothing is committed and no error is raised.
            if (item != null)
                item.Commit();
        }

        /// <summary>
        /// Create an item.
        /// </summary>
        /// <param name="type">Item type.</param>
        /// <returns>ISPItem created.</returns>
        public virtual ISPItem CreateItem(string type)
        {
            ISPItem retItem = null;
            bool copy = false;
            ISPItem baseItem = null;
            ISPAttributes attributes = null;
            // With copy false and no base item, the factory builds a new item of the named type.
            // The new item is returned through retItem and is not committed here, so callers must
            // call SaveItem.
            this.DataPile.ItemFactory(ref copy, ref type, ref retItem, ref baseItem, ref attributes);
            return retItem;
        }

        /// <summary>
        /// Creates an item from an existent item.
        /// </summary>
        /// <param name="item">ISPItem that will be used to create the item.</param>
        /// <returns>ISPItem created.</returns>
        public virtual ISPItem CreateItem(ISPItem item)
        {
            ISPItem retItem = null;
            // For a null source the method returns null without calling the data pile.
            if (item != null)
            {
                string typeName = item.ItemType.Name;
                bool copy = true;
                ISPAttributes attributes = null;
                // With copy true, the source item is passed as the base, and its own type name is
                // used so the copy has the same type.
                this.DataPile.ItemFactory(ref copy, ref typeName, ref retItem, ref item, ref attributes);
            }
            return retItem;
        }

        /// <summary>
        /// Delete all items in the collection.
        /// </summary>
        /// <param name="navigation">Navigation XML.</param>
        public virtual void DeleteItems(NavigationXML navigation)
        {
            ISPItems itens = this.RetrieveItems(navigation);
            foreach (ISPItem item in itens)
            {
                // A foreach variable cannot be passed by ref, so it is copied into a local for the
                // by-ref Delete call.
                ISPItem current = item;
                bool cascade = true;
                // Each item is deleted with cascade set to true.
                current.Delete(ref cascade);
            }
        }

        /// <summary>
        /// Relates two items.
        /// </summary>
        /// <param name="leftItem">Left side item.</param>
        /// <param name="rightItem">Right side item.</param>
        /// <param name="relationName">Relation name.</param>
        public virtual void Relate(ISPItem leftItem, ISPItem rightItem, string relationName)
        {
            // The relationship definition is looked up by its name. The two items and this
            // definition are then passed by ref to RelateISPItems.
            ISPItemRelationship relationship = this.DataPile.Relationships[relationName];
            this.DataPile.RelateISPItems(ref leftItem, ref rightItem, ref relationship);
        }

        /// <summary>
        /// Retrieve the dirty count for the items selected.
        /// </summary>
        /// <param name="ids">List of item id's selected.</param>
        /// <param name="type">Item type.</param>
        /// <returns>Items selected with information asked. In this case, the DirtyCount.</returns>
        public virtual ISPItems RetrieveDirtyCount(List<string> ids, string type)
        {
            ISPItems items = null;
            ISPNavigation nav = new WelleLia.SPNavigationClass();
            object viewType = type;
            // The views for the type must be loaded before the ISPTPViews indexer on the next line
            // reads them. The type name is boxed into an object only because GetViews takes it by
            // ref.
            this.DataPile.ISPTPViews.GetViews(ref viewType);
            nav.View = this.DataPile.ISPTPViews[type];
            // A new layout is created only when the navigation has none, so an existing layout
            // keeps its attributes.
            if (nav.Layout == null)
                nav.Layout = new WelleLia.SPTPLayoutClass();
            ISPTPAttribute attribute = new WelleLia.SPTPAttributeClass();
            attribute.Name = "SP_DirtyCount";
            // The attribute ID comes from the chosen view's attribution, so the view must already
            // be set.
            attribute.AttributeID = nav.View.Attribution["SP_DirtyCount"].DBUniqueID;
            nav.Layout.Attributes.Add(ref attribute);

            // Each id is quoted and any single quote in it is doubled. For example, ids A1 and O'B
            // give 'A1','O''B'. A null id gives '', and an empty list gives an empty string.
            string filterItems = string.Join(",", ids.Select(id => string.Format("'{0}'", id == null ? null : id.Replace("'", "''"))));

            bool b = false;
            this.DataPile.CreateCollection(ref nav, ref items, ref filterItems, ref b);
            return items;
        }

        /// <summary>
        /// Get format version attribute from datapile.
        /// </summary>
        /// <returns>Format version value.</returns>
        public string GetFormatVersion()
        {
            return DataPile.FormatVersion;
        }

        /// <summary>
        /// Get code list version attribute from datapile.
        /// </summary>
        /// <returns>Code list version value.</returns>
        public string GetCodeListVersion()
        {
            return DataPile.CodelistVersion;
        }
        #endregion
    }
}
