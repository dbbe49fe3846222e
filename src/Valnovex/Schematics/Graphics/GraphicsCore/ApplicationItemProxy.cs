/*
 * Stands in for an application item known by its SPID, fetching the real item lazily from the
 * application's persistent factory. SPID, Name, Type and Description can be set directly. Name and
 * Type trigger a fetch when empty, as do GetProperty and GetProperties when no item is held.
 * Retrieve is the shared loading step: it refetches when no item is held or the held item's SPID
 * differs from SPID, and then overwrites the cached name, type and description. Assigning
 * ApplicationItem copies the item's four fields into the proxy. Delegating members log failures
 * and rethrow them.
 */
using Valnovex.Schematics.Common.UI;
using Valnovex.Schematics.Graphics.IGraphicsCore;
using System;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    internal class ApplicationItemProxy : IApplicationItem
    {
        /// <summary>
        /// variable for <see cref="IPersistentFactory"/>
        /// </summary>
        private IPersistentFactory persistentFactory;
        /// <summary>
        /// variable for <see cref="IApplication"/>
        /// </summary>
        private IApplication application;
        /// <summary>
        /// variable for <see cref="IApplicationItem"/>
        /// </summary>
        private IApplicationItem applicationItem;
        /// <summary>
        /// variable for type
        /// </summary>
        private string _type;
        /// <summary>
        /// variable for name
        /// </summary>
        private string _name;

        /// <summary>
        /// The application is captured once here, and Retrieve uses this instance. The static
        /// GetApplicationItem reads the singleton again on each call.
        /// </summary>
        public ApplicationItemProxy()
        {
            application = GraphicsSingleton.GetInstance().Application;
        }

        /// <summary>
        /// 
        /// Gets / sets SPID
        /// </summary>
        public string SPID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets and Sets Name
        /// </summary>
        /// <value>
        /// Returns the value of <see cref="_name"/>
        /// </value>
        public string Name
        {
            // An empty name triggers Retrieve. With SPID empty, this throws
            // PropertyNotExistException, which is logged and rethrown. Retrieve does nothing when
            // the held item already has the same SPID or the factory is null, so an empty name can
            // still come back.
            get
            {
                try
                {
                    if (string.IsNullOrEmpty(_name))
                    {
                        Retrieve();
                    }
                    return _name;
                }
                catch (Exception ex)
                {
                    Logger.Log(ex);
                    throw;
                }
            }
            set
            {
                _name = value;
            }
        }

        /// <summary>
        /// 
        /// Gets / sets Description
        /// </summary>
        public string Description
        {
            get;
            set;
        }
        
        /// <summary>
        /// Gets and Sets Type
        /// </summary>
        /// <value>
        /// Returns <see cref="Type"/> of the Persistent object
        /// </value>
        public string Type
        {
            // Loads the same way as Name. Either getter may fill both _name and _type, because
            // Retrieve sets them together.
            get
            {
                try
                {
                    if (string.IsNullOrEmpty(_type))
                    {
                        Retrieve();
                    }
                    return _type;
                }
                catch (Exception ex)
                {
                    Logger.Log(ex);
                    throw;
                }
            }
            set
            {
                _type = value;
            }
        }

        /// <summary>
        /// Gets and Sets <see cref="IApplicationItem"/>
        /// </summary>
        /// <value>
        /// Returns <see cref="IApplicationItem"/>
        /// </value>
        /// <remarks>
        /// Sets all other properties of <see cref="IApplicationItem"/>
        /// </remarks>
        public IApplicationItem ApplicationItem
        {
            get { return applicationItem; }
            // The fields are copied through the property setters, which only assign, so no
            // retrieval happens here. Assigning null clears the held item but leaves the previous
            // SPID, Name, Description and Type in place.
            set
            {
                try
                {
                    applicationItem = value;
                    if (applicationItem != null)
                    {
                        SPID = applicationItem.SPID;
                        Name = applicationItem.Name;
                        Description = applicationItem.Description;
                        Type = applicationItem.Type;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(ex);
                    throw;
                }
            }
        }
        /// <summary>
        /// Method to retrieve <see cref="IApplicationItem"/>
        /// </summary>
        /// <param name="spid"><see cref="SPID"/> is the spid of the <see cref="IApplicationItem"/></param>
        /// <returns><see cref="IApplicationItem"/></returns>
        public static IApplicationItem GetApplicationItem(string spid)
        {
            // An empty SPID is logged as an error and gives null instead of an exception. A null
            // factory also gives null.
            if(string.IsNullOrEmpty(spid))
            {
                Logger.Log(MessageType.ERROR, "spid is null");
                return null;
            }
            IPersistentFactory persistentFactory = GraphicsSingleton.GetInstance().Application.PersistentFactory;
            if (persistentFactory != null)
            {
                return persistentFactory.GetApplicationItem(spid);
            }
            return null;
        }

        /// <summary>
        /// Method to get Property of an object inheriting <see cref="IApplicationItem"/>
        /// </summary>
        /// <param name="AttributeID">AttributeID is the attribute of the property to retrieve</param>
        /// <param name="ItemID">itemID is the item name of the property to retrieve</param>
        /// <param name="RelationID">relationid is the relation of the property to retrieve</param>
        /// <returns>value of the <see cref="IPersistent"/> property with the above arguments</returns>
        public string GetProperty(string AttributeID, string ItemID, string RelationID)
        {
            // Retrieve runs before the arguments are checked. A call with an empty ID can
            // therefore still reach the factory or throw for a missing SPID before it returns
            // null.
            try
            {
                if (applicationItem == null)
                {
                    Retrieve();
                }
                if (string.IsNullOrEmpty(AttributeID) || string.IsNullOrEmpty(ItemID) || string.IsNullOrEmpty(RelationID))
                {
                    return null;
                }
                return ApplicationItem.GetProperty(AttributeID, ItemID, RelationID);
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                throw;
            }
        }

        /// <summary>
        /// Method to retrieve properties of <see cref="IGraphic"/>
        /// </summary>
        /// <param name="graphic"></param>
        /// <param name="fullRetrieve"></param>
        public void GetProperties(IGraphic graphic, bool fullRetrieve)
        {
            // If Retrieve leaves no item, for example because the factory is null, calling
            // GetProperties on the null item throws; the exception is logged and rethrown.
            try
            {
                if (applicationItem == null)
                {
                    Retrieve();
                }
                this.ApplicationItem.GetProperties(graphic, fullRetrieve);
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                throw;
            }
        }

        /// <summary>
        /// Does not call Retrieve. The held item must already be set or retrieved, otherwise the
        /// call throws and the exception is logged and rethrown.
        /// </summary>
        public bool IsAssociated()
        {
            try
            {
                return this.ApplicationItem.IsAssociated();
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                throw;
            }
        }

        public bool IsAssociated(bool InAnydocument)
        {
            try
            {
                return this.ApplicationItem.IsAssociated(InAnydocument);
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                throw;
            }
        }

        /// <summary>
        /// Loads the item only when none is held or SPID no longer matches the held item's SPID, so
        /// changing SPID forces a reload on the next call.
        /// </summary>
        public void Retrieve()
        {
            if (ApplicationItem == null || SPID != ApplicationItem.SPID)
            {
                persistentFactory = application.PersistentFactory;
                if (persistentFactory != null)
                {
                    if (!string.IsNullOrEmpty(SPID))
                    {
                        // The backing fields are tested rather than the properties, because the
                        // property getters call Retrieve themselves. Once both fields are
                        // non-empty, reading Name and Type cannot re-enter this method.
                        if (!string.IsNullOrEmpty(_name) && !string.IsNullOrEmpty(_type))
                        {
                            applicationItem = persistentFactory.GetApplicationItem(SPID, Name, Type);
                        }
                        else
                        {
                            applicationItem = persistentFactory.GetApplicationItem(SPID);
                        }
                        // The cached fields are overwritten from the fetched item; a null result
                        // from the factory makes these reads throw.
                        Name = applicationItem.Name;
                        Type = applicationItem.Type;
                        Description = applicationItem.Description;
                    }
                    else
                    {
                        throw new PropertyNotExistException("SPID");
                    }
                }
            }
        }
    }
}
