/*
 * Opens and holds the connection to the plant data service, and builds transactions, item-type
 * listing, code lists and license handling on top of it. Construction checks that the application
 * is installed and initializes its loader. It then either attaches to a connection already running
 * or opens a new one through the lazily created data pile, optionally for an explicit site server
 * file and plant. Site and plant default to values read from the configuration registry. Dispose
 * releases the license and the COM helpers; subclasses supply application-specific pieces such as
 * the name, ProgID and license calls.
 */
using Valnovex.API.Utils;
using Valnovex.RAD2D.Interop.RADRedir;
using Valnovex.BELTEVIK;

using WelleLia;
using InteropigrConfigInfo412;

using Microsoft.Win32;

using System;
using System.Collections.Generic;

namespace Valnovex.API
{
    public abstract partial class LMADataSourceBase : ILMADataSource
    {
        private const string PROGID_IGR_USERRIGHTS = "igruserrights412.userrights";
        private const string SMART_PLANT_MANAGER = "SmartplantManager";  
        private const string SMART_PLANT_MANAGER_SECTION = "SmartPlant Manager";
        private const string EXCLAMATION = "!";

        private bool m_appInstalled;
        private ISPDataPile m_DataPile;
        private SPUserRightsValue m_right;
        private string m_SiteServerINI;
        private string m_ActivePlantName;
        private Int32 m_Locale;
        private igrConfigInfo m_configInfo;
        private ICLoader m_radLoader;
        private LMAEnumAttListsBase m_objLMAEnumAttLists;
        /// <summary>
        /// Checked by CheckLicense after the license step: any message containing a hyphen is
        /// raised as an exception.
        /// </summary>
        protected string m_licenseErrorMsg;
        private bool m_isLicenseTaken = false;

        /// <summary>
        /// Created on first use of DataFactory and then shared by every later call.
        /// </summary>
        private Lazy<ISPFactory> m_SPClientDataFactory = new Lazy<ISPFactory>(() => { return (ISPFactory)new SPFactoryClass(); });

        private List<string> m_itemTypes = new List<string>();

        #region abstract members
        public abstract void DeleteItems(string typeName, IEnumerable<string> iDs);

        public abstract void DeleteItems(ILMAItems items);
        /// <summary>
        /// This property must indicate if entering application app is installed or not.
        /// Most commonly used expression why need this is ProgIDFromCLSID function
        /// which operats within system registry
        /// </summary>
        protected abstract bool IsAppInstalled();

        /// <summary>
        /// Must be able to returns active connection if any.
        /// Must not apply CoInitialize or similar function inside
        /// </summary>
        /// <returns>Could obtain active or non-active connection</returns>
        protected abstract ISPDataPile GetActiveConnection();

        protected abstract string ApplicationName { get; }

        protected abstract List<string> LicenseFreeProcesses { get; }

        protected abstract int GetLicense();
        protected abstract int ReleaseLicense();

        protected abstract LMAItemsBase CreateConcreteItems(ISPItems items, string typeName);
        protected abstract LMAEnumAttListsBase CreateConcreteEnumAttLists(LMADataSourceBase ds);
        protected abstract bool ConnectedFromOpenedApplication { get; }
        protected abstract string ApplicationProgId { get; }
        #endregion

        #region Constructor
        public LMADataSourceBase()
        {
            InitLMADataSourceBase();           
        }

        /// <summary>
        /// Order matters: the loader is initialized before any connection work, and a failed
        /// initialization throws before a connection is tried. The license check and the assignment
        /// of m_DataPile happen only when a running connection was found. A newly opened connection
        /// is already held in m_DataPile by the DataPile property used in OpenConnection.
        /// </summary>
        private void InitLMADataSourceBase()
        {
            m_appInstalled = IsAppInstalled();

            if (m_appInstalled)
            {
                CreateRadRedir();

                var ISPdataPile = GetActiveConnection();
                var connectionOpened = ISPdataPile != null;

                //need to open new connection if we can't use opened
                if (!connectionOpened)
                {
                    connectionOpened = OpenConnection();
                }

                if (!connectionOpened)
                    throw new Exception("Cannot open connection");

                if (ISPdataPile != null)
                {
                    CheckLicense();
                    m_DataPile = ISPdataPile;
                }
            }
            else
            {
                throw new Exception("Application doesn't installed");
            }
        }

        /// <summary>
        /// Site and plant are set before the shared initialization, so the connection opens with
        /// them instead of the registry values. A plant name without "!" is doubled around one, so
        /// "Demo" becomes "Demo!Demo". A null plant name throws at Contains.
        /// </summary>
        public LMADataSourceBase(string siteServerINI, string plantName)
        {
            SiteServerINI = siteServerINI;
            // For straight ASConnect, we don't need to specify user name and password
            if (!plantName.Contains(EXCLAMATION))
                plantName = plantName + EXCLAMATION + plantName;

            ActivePlantName = plantName;

            InitLMADataSourceBase();
        }
        #endregion

        public bool AppInstalled
        {
            get { return m_appInstalled; }
            set { m_appInstalled = value; }
        }

        public SPUserRightsValue UserRights
        {
            get { return m_right; }
            set { m_right = value; }
        }

        public string SiteServerINI
        {
            // A null backing value triggers a registry read. Since that read gives null on
            // failure, null is stored again and the read is repeated on each later access.
            get { return m_SiteServerINI ?? (m_SiteServerINI = GetNodeValue("SiteServer")); }
            set { m_SiteServerINI = value; }
        }

        public string ActivePlantName
        {
            get { return m_ActivePlantName ?? (m_ActivePlantName = GetNodeValue("ActivePlant")); }
            set { m_ActivePlantName = value; }
        }

        public int Locale
        {
            get { return m_Locale; }
            set { m_Locale = value; }
        }

        public bool IsLicenseTaken
        {
            get { return m_isLicenseTaken; }
        }

        /// <summary>
        /// Each read clears and refills the same list instance from the view names for
        /// ApplicationName, so a list obtained earlier changes too. m_DataPile must be set, or the
        /// read throws.
        /// </summary>
        public List<string> ItemTypes
        {
            get
            {
                m_itemTypes.Clear();

                foreach (var viewName in m_DataPile.ISPTPViews.GetViewNames(0, ApplicationName))
                {
                    m_itemTypes.Add(viewName.ToString());
                }

                return m_itemTypes;
            }
            private set { m_itemTypes = value; }
        }

        /// <summary>
        /// With no data pile this does nothing. A failure from the data pile is rethrown as a new
        /// Exception carrying only the original message, prefixed with the method name. Commit and
        /// rollback follow the same pattern.
        /// </summary>
        public void BeginTransaction()
        {
            try
            {
                if (m_DataPile != null)
                {
                    m_DataPile.BeginTrans();
                }
            }
            catch (Exception ex)
            {
                throw new Exception("LMADataSource::BeginTransaction(), " + ex.Message);
            }
        }

        public void CommitTransaction()
        {
            try
            {
                if (m_DataPile != null)
                {
                    m_DataPile.CommitTrans();
                }
            }
            catch (Exception ex)
            {
                throw new Exception("LMADataSource::CommitTransaction(), " + ex.Message);
            }
        }

        public void RollbackTransaction()
        {
            try
            {
                if (m_DataPile != null)
                {
                    m_DataPile.RollbackTrans();
                }
            }
            catch (Exception ex)
            {
                throw new Exception("LMADataSource::RollbackTransaction(), " + ex.Message);
            }
        }

        /// <summary>
        /// Reports false when no data pile exists.
        /// </summary>
        public virtual Boolean TransactionInProgress
        {
            get
            {
                bool result = false;

                try
                {
                    if (m_DataPile != null)
                    {
                        result = m_DataPile.TransactionInProgress;
                    }
                    return result;
                }
                catch (Exception ex)
                {
                    throw new Exception("LMADataSource::Get TransactionInProgress, " + ex.Message);
                }
            }
        }

        /// <summary>
        /// This base version creates nothing: newItem is null and the result is -1; subclasses
        /// override it.
        /// </summary>
        public virtual int CreateItem(string itemTypeName, out ILMAItem newItem)
        {
            newItem = null;
            return -1;
        }

        public virtual int CreateItem(ILMAItem templateItem, out ILMAItem newItem)
        {
            newItem = null;
            return -1;
        }

        public virtual ILMAItems Collect(string typeName)
        {
            return Collect(typeName, null);
        }

        ILMAItems ILMADataSource.Collect(string typeName, ILMAFilter filter)
        {
            return Collect(typeName, filter);
        }

        public void Dispose()
        {
            OnApplicationExit();
        }

        /// <summary>
        /// CodeLists is read once and kept, so later calls index the same list collection with
        /// vKey.
        /// </summary>
        public LMAEnumAttListBase GetCodeList(object vKey)
        {
            LMAEnumAttListBase objLMAEnumAttList = null;

            if (null == m_objLMAEnumAttLists)
            {
                m_objLMAEnumAttLists = CodeLists;
            }

            objLMAEnumAttList = m_objLMAEnumAttLists[vKey];
            return objLMAEnumAttList;
        }

        /// <summary>
        /// Chooses the call by SiteServerINI: the plant is opened without a site file only when
        /// that value is still null after the registry fallback. A status of 0 means success; any
        /// other status gives false, and the constructor then throws. Reading DataPile here creates
        /// m_DataPile if needed.
        /// </summary>
        private bool OpenConnection()
        {
            Int32 iStatus;
            string appName = ApplicationName;

            if (SiteServerINI == null)
            {
                string plant = ActivePlantName;
                bool isOpenedInServer = false;
                string workingDirectory = "";
                iStatus = DataPile.OpenConnection(plant, Locale, ref appName, ref isOpenedInServer, ref workingDirectory);
            }
            else
            {
                string plant = ActivePlantName;
                string siteINI = SiteServerINI;
                bool isOpenedInServer = false;
                string workingDirectory = "";
                iStatus = DataPile.OpenConnection3(plant, Locale, siteINI, ref appName, ref isOpenedInServer, ref workingDirectory);
            }

            if (iStatus == 0)
                return true;

            return false;
        }

        /// <summary>
        /// Reading this creates the data pile from the factory when none is held, and keeps it for
        /// later calls.
        /// </summary>
        internal ISPDataPile DataPile
        {
            get
            {
                if (null == m_DataPile)
                {
                    m_DataPile = DataFactory.CreateSPDataPile;
                }

                return m_DataPile;
            }
            set { m_DataPile = value; }
        }

        private ISPFactory DataFactory
        {
            get { return m_SPClientDataFactory.Value; }
        }

        /// <summary>
        /// Reads a string from the registry section of the configuration helper, which is created
        /// once and kept in m_configInfo; any exception yields null.
        /// </summary>
        private string GetNodeValue(string p_NodeName)
        {
            string result;

            try
            {
                if (null == m_configInfo)
                {
                    m_configInfo = new igrConfigInfoClass();
                    m_configInfo.ApplicationName = SMART_PLANT_MANAGER;
                }

                result = m_configInfo.GetConfigString(ConfigKeyTypes.enuKeyTypeRegistry,
                    SMART_PLANT_MANAGER_SECTION,
                    p_NodeName);
            }
            catch (Exception ex)
            {
                result = null;
            }

            return result;
        }

        /// <summary>
        /// Throws when the license manager is not installed, when a license is needed and
        /// GetLicense returns anything but 1, or when m_licenseErrorMsg contains a hyphen.
        /// m_isLicenseTaken is set only on a successful GetLicense.
        /// </summary>
        private void CheckLicense()
        {
            if (!DoesPDLiceExist())
                throw new Exception("Licence manager doesn't installed");

            if (NeedLicense())
            {
                var result = GetLicense();

                if (result != 1)
                    throw new Exception("Your SPLM license is invalid.\nContact your product System Administrator.");
                else
                    m_isLicenseTaken = true;
            }

            if (m_licenseErrorMsg != null && m_licenseErrorMsg.Contains("-"))
            {
                throw new Exception(m_licenseErrorMsg);
            }
        }

        /// <summary>
        /// A license is needed only when no instance of the application is registered as running.
        /// If GetActiveObject succeeds, the application is open, and its reference is released at
        /// once. A COMException from the lookup leaves the result true.
        /// </summary>
        protected bool NeedLicense()
        {
            bool result = true;

            try
            {
                object activeApplication = System.Runtime.InteropServices.Marshal.GetActiveObject(ApplicationProgId);
                result = false;
                System.Runtime.InteropServices.Marshal.ReleaseComObject(activeApplication);
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                
            }
            return result;
        }

        /// <summary>
        /// Registry.GetValue gives null when the key is missing and the empty-string default when
        /// the value is missing; both count as not installed.
        /// </summary>
        private bool DoesPDLiceExist()
        {
            var key = (string)Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Pelrenor\\PD_LICE\\CurrentVersion", "Version", string.Empty);

            if (key != null)
            {
                return !key.Equals(string.Empty);
            }
            
            return false;
        }

        /// <summary>
        /// Returns the cached view if present; otherwise asks the view collection to load it by
        /// name and reads it again. The result can still be null.
        /// </summary>
        private ISPTPView View(string p_ViewName)
        {
            try
            {
                ISPTPView result = m_DataPile.ISPTPViews[p_ViewName];

                if (null == result)
                {
                    m_DataPile.ISPTPViews.GetViews(p_ViewName);
                    result = m_DataPile.ISPTPViews[p_ViewName];
                }

                return result;
            }
            catch (SystemException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// ReleaseLicense is called whether or not a license was taken; the two COM helpers are
        /// released afterwards.
        /// </summary>
        private void OnApplicationExit()
        {
            ReleaseLicense();

            CommonUtils.ReleaseComObj(m_configInfo);
            CommonUtils.ReleaseComObj(m_radLoader);
        }

        /// <summary>
        /// A non-zero status from InitializeApplication aborts construction.
        /// </summary>
        private void CreateRadRedir()
        {
            m_radLoader = new CLoaderClass();
            Int32 iStatus = m_radLoader.InitializeApplication(ApplicationProgId);

            if (iStatus != 0)
                throw new Exception("Application cannot be initialized");
        }
    }
}
