/*
 * Wraps one connection to a plant database and moves the typical cable block diagram drawings
 * between that plant and a zip archive. Connect reads the user's active plant and site server from
 * the configuration store and hands them to Connect(plant, site), which opens the data pile and
 * sets the connected flag. ExportBlobsToFiles and ImportFilesToBlobs both refuse to run until that
 * flag is true, and both get their items from the same view through GetItemsCollection. Both use
 * the zip file's folder as a scratch directory for one .spe file per item, named by the item ID,
 * and both release the COM collection in a finally block.
 */
namespace SPELTypicalCBDutil
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using Valnovex.BELTEVIK;
    using WelleLia;
    using InteropigrConfigInfo412;
    using SPELTypicalCBDutil.CustomExceptions;

    /// <summary>
    /// Represents SmartPlant SmartPlant Manager Application object class.
    /// </summary>
    public class SmartPlantManagerApp
    {
        /// <summary>
        /// If Application object was created this flag will be set to True.
        /// </summary>
        private bool m_isConnected;

        /// <summary>
        /// Current structure name.
        /// </summary>
        private string m_plantStructureName;

        /// <summary>
        /// Points to ISPDataPile
        /// </summary>
        private ISPDataPile m_objDP;

        /// <summary>
        /// Points to igrConfigInfo
        /// </summary>
        private igrConfigInfo m_configObj;

        /// <summary>
        /// Gets current structure name.
        /// </summary>
        public string PlantStructureName
        {
            get { return m_plantStructureName; }
        }

        /// <summary>
        /// Gets or sets IsConnected flag.
        /// </summary>
        public bool IsConnected
        {
            get { return m_isConnected; }
            // The form sets this directly around its call to Connect, so it can change
            // independently of the status check in SetConnection.
            set { this.m_isConnected = value; }
        }

        /// <summary>
        /// Gets ISPDataPile object.
        /// </summary>
        public ISPDataPile DataPile
        {
            get { return m_objDP; }
        }

        /// <summary>
        /// Gets igrConfigInfo object.
        /// </summary>
        public igrConfigInfo ConfigObj
        {
            get { return m_configObj; }
        }

        /// <summary>
        /// Define which config values we need
        /// </summary>
        private ConfigKeyTypes m_configKeyUser = ConfigKeyTypes.IGR_CURRENT_USER_LOCAL_MACHINE;

        /// <summary>
        /// Connects to user default plant and site.
        /// </summary>
        public void Connect()
        {
            // Kept in a field so the form can release it when it closes.
            m_configObj = new igrConfigInfoClass();
            m_configObj.ApplicationName = Constants.ApplicationNames.SMART_PLANT_MANAGER;

            string plantSectionName = Constants.IniFileSectionNames.SMART_PLANT_MANAGER;
            string activePlantKey = Constants.IniFileSectionKeys.ACTIVE_PLANT;
            // The section and key are passed by ref because the COM signature requires it, and
            // constants can't be passed by ref, so local copies are used instead.
            string plantName = m_configObj.GetConfigString(ref m_configKeyUser,
                                                        ref plantSectionName, 
                                                        ref activePlantKey);
            string siteSectionName = Constants.IniFileSectionNames.SMART_PLANT_MANAGER;
            string siteServerKey = Constants.IniFileSectionKeys.SITE_SERVER;
            string site = m_configObj.GetConfigString(  ref m_configKeyUser, 
                                                        ref siteSectionName, 
                                                        ref siteServerKey);

            // If either value is missing, the overload throws ArgumentException, and the form
            // answers that by showing the plant picker.
            Connect(plantName, site);
        }

        /// <summary>
        /// Connects to passed paramaters or shows connection dialog if plant does not exists.
        /// </summary>
        /// <param name="plantStructureName">Plant Structure Name</param>
        /// <param name="site">Site</param>
        public void Connect(string plantStructureName, string site)
        {
            // Both names are checked before any existing connection is touched, so bad input
            // leaves a current connection open.
            if (string.IsNullOrEmpty(plantStructureName))
            {
                throw new ArgumentException("Structure name can not be empty", "plantStructureName");
            }
            if (string.IsNullOrEmpty(site))
            {
                throw new ArgumentException("Site name can not be empty", "site");
            }

            // An open connection is closed first so that reconnecting switches plants. The name is
            // cleared so that a failed reconnect doesn't report the old plant.
            if (m_isConnected)
            {
                m_plantStructureName = string.Empty;
                m_objDP.CloseConnection();
                m_isConnected = false;
            }

            m_objDP = (ISPDataPile)new SPDataPileClass();

            int localeID = 1033;

            // The database name repeats the structure name around an exclamation mark; for
            // example, plant 'P1' gives 'P1!P1'.
            string dbName = plantStructureName + Constants.EXCLAMATION + plantStructureName;
            string userName = "SPEL";
            bool displayError = false;
            string errorMsg = string.Empty;
            // Any nonzero status is a failure. SetConnection records it before the throw, so
            // IsConnected is already false when the caller catches ConnectionException.
            int nStatus = m_objDP.OpenConnection3(dbName, localeID, site, ref userName, ref displayError, ref errorMsg);
            SetConnection(nStatus);

            if (nStatus != 0)
            {
                throw new ConnectionException("Error connecting to plant");
            }

            // Set only on success, so PlantStructureName stays empty after a failed connect, and
            // the form's caption then falls back to its default name.
            m_plantStructureName = plantStructureName;
        }

        /// <summary>
        /// Exports blobs from structure to files and archives all into the zip file.
        /// </summary>
        /// <param name="zipFileFullPath">Full name of the zip file.</param>
        /// <returns>Number of items.></returns>
        public int ExportBlobsToFiles(string zipFileFullPath)
        {
            // Checked first so that no file or zip is touched without a live connection.
            if (!m_isConnected)
            {
                throw new ConnectionException("Error connecting to plant");
            }

            ISPItems itemsCollection = null;
            try
            {
                itemsCollection = GetItemsCollection();
                // With no items the method returns 0 before any file or zip work, and the form
                // then reports that nothing was found.
                if (itemsCollection.Count < 1)
                {
                    return 0;
                }

                string filePath = string.Empty;
                foreach (ISPItem item in itemsCollection)
                {
                    string id = item.ID;
                    // Each file goes into the zip's own folder, named by the item ID. For example,
                    // C:\Out\a.zip and ID 42 give C:\Out\42.spe.
                    filePath = Path.GetDirectoryName(zipFileFullPath) + Constants.BACK_SLACH;
                    string fileFullName = filePath + id + Constants.SPE_FILE_EXTENSION;
                    ISPItem blobItem = item;
                    string blobName = Constants.BLOB_NAME;
                    m_objDP.CopyBLOBToFile(ref fileFullName, ref blobItem, ref blobName);
                }

                // The mask takes every .spe file in that folder, not only the ones just written.
                // ZipUpFiles replaces an existing archive and deletes each file once it is added.
                Utils.ZipUpFiles(zipFileFullPath, filePath + Constants.SPE_FILE_EXTENSION_MASK);
                // Returns the number of items queried, not the number of files zipped.
                return itemsCollection.Count;
            }
            finally
            {
                Utils.ReleaseComObj(itemsCollection);
            }
        }

        /// <summary>
        /// Imports blobs from structure to files and archives all into the zip file.
        /// </summary>
        /// <param name="zipFileFullPath">Full name of the zip file.</param>
        /// <returns>Number of files.></returns>
        public int ImportFilesToBlobs(string zipFileFullPath)
        {
            if (!m_isConnected)
            {
                throw new ConnectionException("Error connecting to plant");
            }

            ISPItems itemsCollection = null;
            try
            {
                itemsCollection = GetItemsCollection();
                if (itemsCollection.Count < 1)
                {
                    return 0;
                }

                // The archive is extracted beside itself, overwriting any .spe files of the same
                // name.
                string path = Path.GetDirectoryName(zipFileFullPath) + Constants.BACK_SLACH;
                Utils.UnZipFiles(zipFileFullPath, Constants.SPE_FILE_EXTENSION_MASK, path);
                // Names are read back from the folder, not from the archive. They are file names
                // without extension, so they can be compared with item IDs.
                List<string> spelNames = this.GetSavedSpelFileNames(zipFileFullPath);

                foreach (ISPItem item in itemsCollection)
                {
                    string id = item.ID;
                    // Only items whose ID has a matching file are written; items without one keep
                    // the drawing they already hold. Contains uses the default case-sensitive
                    // string comparison.
                    if (spelNames.Contains(id))
                    {
                        string fileFullName = path + id + Constants.SPE_FILE_EXTENSION;
                        ISPItem blobItem = item;
                        string blobName = Constants.BLOB_NAME;
                        m_objDP.CopyFileToBLOB(ref fileFullName, ref blobItem, ref blobName);
                    }
                }

                // Removes every .spe file from the folder once the copies into the plant are done.
                Utils.CleanDir(path);

                // Returns the item count, so the result is nonzero even when no file matched any
                // item.
                return itemsCollection.Count;
            }
            finally
            {
                Utils.ReleaseComObj(itemsCollection);
            }
        }

        /// <summary>
        /// Gets items collection for CBD Typical Drawings.
        /// </summary>
        /// <returns>Returns CBD Typical Drawing items.</returns>
        private ISPItems GetItemsCollection()
        {
            ISPNavigation navigationObject = null;
            ISPItems collection = null;
            try
            {
                // The navigation object only carries the view into CreateCollection, so the
                // finally releases it. The returned collection is left for the caller to release.
                navigationObject = (ISPNavigation)new SPNavigationClass();

                object viewName = Constants.REFCBD_DROWING;

                object views = viewName;
                // The view name is boxed into an object so GetViews can take it by ref. GetViews
                // is called with that name before the indexer looks the view up.
                m_objDP.ISPTPViews.GetViews(ref views);
                navigationObject.View = m_objDP.ISPTPViews[viewName];

                string queryWhere = string.Empty;
                bool isSearch = true;
                // No where-clause is passed, so the collection is whatever the view itself
                // selects.
                m_objDP.CreateCollection(ref navigationObject, ref collection, ref queryWhere, ref isSearch);

                return collection;
            }
            finally
            {
                Utils.ReleaseComObj(navigationObject);
            }
        }

        /// <summary>
        /// Gets all saved *.spe files names
        /// </summary>
        /// <param name="zipFileFullPath">Full name of the zip file.</param>
        /// <returns>Collection of *.spe files names.></returns>
        private List<string> GetSavedSpelFileNames(string zipFileFullPath)
        {
            // Lists the zip's folder on disk, not the contents of the zip.
            string[] names = Directory.GetFiles(Path.GetDirectoryName(zipFileFullPath) + Constants.BACK_SLACH, Constants.SPE_FILE_EXTENSION_MASK);
            List<string> spelNames = new List<string>(names.Length);
            for (int i = 0; i < names.Length; i++)
            {
                spelNames.Add(Path.GetFileNameWithoutExtension(names[i]));
            }

            return spelNames;
        }


        /// <summary>
        /// Sets IsConnected flag
        /// </summary>
        private void SetConnection(int nStatus)
        {
            // Zero is the only status treated as success.
            m_isConnected = (nStatus == 0);
        }
    }
}
