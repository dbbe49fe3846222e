/*
 * Keeps one process-wide link to the running drawing application in static fields: a bridge
 * object, the top-level wrapper application and a wrapper cache. GetApplication must run first,
 * because it creates the bridge. Until then, the other internal lookups throw or return defaults.
 * Lookups pass raw COM objects to the bridge, and application and sheet results are turned into
 * wrappers through the shared cache. ExitRadApplication reverses the setup: it logs the end,
 * detaches, disposes the wrapper and cache, releases the bridge and forces a collection, after
 * which GetApplication can build everything again.
 */
using Valnovex.RAD2D.Components.ErrorLogger;
using Valnovex.RAD2D.Interop.RAD2D;
using Valnovex.RAD2D.Interop.RADNetBridge;
using Valnovex.RAD2D.Internal;
using Valnovex.RAD2D.Logging;
using System;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// Provides the ability to start the RAD inproc. ie, create a top level RAD2D application from a C# program
    /// </summary>
    /// <remarks>
    /// Class is now obsolete as the InprocRADApplication is started by a utility that loads the app into memory and calls back into ApplicationStarter. Use a method below this one to get the "Top Level" application.
    /// </remarks> 
    public static class ApplicationStarter
    {
        /// <summary>
        /// Created only in GetApplication and cleared only by ExitRadApplication; every lookup
        /// below depends on it being non-null.
        /// </summary>
        private static RADNetAutoBridgeClass m_oRadNetAutoBridge = null;
        /// <summary>
        /// Once set, GetApplication returns this same wrapper on every later call instead of
        /// building a new one.
        /// </summary>
        private static WrapperApplication m_oWrapperApplication = null;
        /// <summary>
        /// Backing field for the lazily created WrapperCacheManager property; it stays null until
        /// that property is first read.
        /// </summary>
        private static WrapperCacheManager m_oWrapperCacheManager = null;
        /// <summary>
        /// Taken from Logger when this class is initialized; the application name, start, end and
        /// exception entries are written through it.
        /// </summary>
        private static RADAutomationLog m_log = Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log;

        /// <summary>
        /// Builds the bridge and the wrapper only on the first call, or after Dispose has cleared
        /// the wrapper. Every call then checks that the given COM object is the one the cached
        /// wrapper holds and writes a start entry to the log.
        /// </summary>
        internal static object GetApplication(object oComApplication)
        {

            if (m_oWrapperApplication == null)
            {
                //Called for the first time from the pipe for the tol application
                if (oComApplication == null)
                {
                    throw new Exception("Cannot create Application without a COM application");
                }

                // Dispose clears the wrapper but keeps the bridge, so this check reuses an
                // existing bridge rather than creating a second one.
                if (m_oRadNetAutoBridge == null)
                {
                    m_oRadNetAutoBridge = new RADNetAutoBridgeClass();
                    m_oRadNetAutoBridge.SetBridgeOnDraft(); //draft is what we pretend
                    // Holding the bridge again through its event interface keeps that interface
                    // reachable from a static field while the bridge lives.
                    m_IBridgeNetPrivateEvent = m_oRadNetAutoBridge;

                    //Create an entry in the new InprocRADInternalEvents to handle firing Events at the right time
                    RADInternalEvents.InitializeMethods();

                }

                // If reading the name fails, the error is logged and the wrapper is still created
                // below.
                try
                {

                    Valnovex.RAD2D.Interop.RAD2D.Application cApplication = 
                        (Valnovex.RAD2D.Interop.RAD2D.Application)m_oRadNetAutoBridge.GetRADApplication(oComApplication);

                    string cName = cApplication._Name;

                    // Spaces become dots, so an application named "My App" is logged as "My.App".
                    m_log.ApplicationName = cName.Replace(' ', '.');

                }
                catch (Exception ex)
                {
                    Logger.HandleRADError(ex, "COM error when getting the RAD application name.");
                }

                // Goes through the property, so the cache is created on demand if this is its
                // first use.
                m_oWrapperApplication = WrapperCacheManager.GetWrapperApplication(oComApplication);

            }

            if (m_oWrapperApplication != null)
            {
                // Compares against the wrapped COM object, so a second, different application
                // object causes an exception instead of replacing the cached one.
                if (!m_oWrapperApplication.EqualsInnerComObject(oComApplication))
                {
                    throw new System.Exception("Check this!!! RADApplication obtained from an object is not the same top level application object.");
                }
            }

            string cVersion = m_oWrapperApplication.RADApplication.Version;
            string cName2 = m_oWrapperApplication.RADApplication.Name;

            m_log.LogInprocStartToFile(cVersion, cName2);

            return m_oWrapperApplication;
        }

        /// <summary>
        /// Releases the wrapper and the cache but, unlike ExitRadApplication, leaves the bridge
        /// attached and alive, so a later GetApplication can rebuild the wrapper on the same
        /// bridge.
        /// </summary>
        internal static void Dispose()
        {
            if (m_oWrapperApplication != null)
            {
                m_oWrapperApplication.Dispose();
                m_oWrapperApplication = null;
            }

            if (m_oWrapperCacheManager != null)
            {
                m_oWrapperCacheManager.Dispose();
                m_oWrapperCacheManager = null;
            }

            // Forces a collection so the wrappers dropped above can be reclaimed now.
            System.GC.Collect();
        }

        /// <summary>
        /// Unlike GetApplication, this resolves the application through the bridge on every call
        /// and returns the cached wrapper registered under ApplicationObject.
        /// </summary>
        internal static Application GetRADApplication(object oApplicationWrapper)
        {
            if (m_oRadNetAutoBridge == null)
            {
                throw new Exception("InprocRADApplication is not started. RadNetAutoBridge is NULL.");
            }

            if (m_oWrapperApplication != null)
            {
                if (!m_oWrapperApplication.EqualsInnerComObject(oApplicationWrapper))
                {
                    throw new System.Exception("Check this!!! RADApplication obtained from an object is not the same top level application object.");
                }
            }

            Valnovex.RAD2D.Interop.RAD2D.Application cApplicationCom = 
                (Valnovex.RAD2D.Interop.RAD2D.Application)m_oRadNetAutoBridge.GetRADApplication(
                oApplicationWrapper);

            if (cApplicationCom == null)
            {
                throw new Exception("Failed to get RADApplication.");
            }

            Application cApplication = (Application)WrapperCacheManager.GetWrappedObject(cApplicationCom,
                Interop.RAD2D.ObjectType.igApplication);

            return cApplication;
        }

        /// <summary>
        /// Returns 0 instead of throwing when the argument is not a Document COM object, for
        /// example null or a sheet.
        /// </summary>
        internal static int GetRADDocumentStoragePointerValue(object comRadDocument)
        {
            if (m_oRadNetAutoBridge == null)
            {
                throw new System.Exception("Cannot get RAD DocumentStorage pointer value. RAD NET AutoBridge is NULL.");
            }

            int iPointer = 0;

            Valnovex.RAD2D.Interop.RAD2D.Document comRadDocument2 = comRadDocument as Valnovex.RAD2D.Interop.RAD2D.Document;
            if (comRadDocument2 != null)
            {
                iPointer = m_oRadNetAutoBridge.GetDocumentStorageAsLong(comRadDocument2);
            }

            return iPointer;
        }

        internal static Valnovex.RAD2D.Interop.RAD2D.ObjectType GetRADObjectType(object oComRadObject)
        {
            if (m_oRadNetAutoBridge == null)
            {
                throw new Exception("Cannot get RAD ObjectType. RAD NET AutoBridge is NULL.");
            }

            // The bridge's raw result is cast directly to the ObjectType enum.
            Valnovex.RAD2D.Interop.RAD2D.ObjectType rObjectType = (Valnovex.RAD2D.Interop.RAD2D.ObjectType)m_oRadNetAutoBridge.GetRadType(oComRadObject);

            return rObjectType;
        }

        /// <summary>
        /// Asks the bridge for the sheet at the top of the object's hierarchy and wraps it as a
        /// SheetObject through the cache.
        /// </summary>
        internal static Sheet GetTopLevelSheet(object oComRadObject)
        {
            Sheet oSheet = null;

            Valnovex.RAD2D.Interop.RAD2D.Sheet sheet = (Valnovex.RAD2D.Interop.RAD2D.Sheet)m_oRadNetAutoBridge.GetTopSheet(oComRadObject);

            if (sheet == null)
            {
                throw new Exception("Failed to get top level sheet.");
            }

            oSheet = (Sheet)m_oWrapperCacheManager.GetWrappedObject(sheet, Valnovex.RAD2D.Interop.RAD2D.ObjectType.igSheet);

            return oSheet;
        }

        /// <summary>
        /// After Dispose or an exit sets the field to null, the next read builds a fresh, empty
        /// cache.
        /// </summary>
        internal static WrapperCacheManager WrapperCacheManager
        {
            get
            {
                if (m_oWrapperCacheManager == null)
                {
                    m_oWrapperCacheManager = new WrapperCacheManager();
                }
                return m_oWrapperCacheManager;
            }
        }

        /// <summary>
        /// Short form for callers that only need the key and the flag; the document object and
        /// storage pointer returned by the bridge are discarded.
        /// </summary>
        internal static void GetUniqueKey(object oComRadObject, out string sUniqueKey, out bool bMembassy)
        {
            if (m_oRadNetAutoBridge == null)
            {
                throw new Exception("Cannot get RAD ObjectType. RAD NET AutoBridge is NULL.");
            }

            object oComRadDocumentObject = null;
            int iComRadDocumentStoragePointerValue = 0;

            m_oRadNetAutoBridge.GetUniqueKey(oComRadObject, out sUniqueKey, out bMembassy,
                out iComRadDocumentStoragePointerValue, out oComRadDocumentObject);

        }

        /// <summary>
        /// Same bridge call as the short form, but also hands back the owning document object and
        /// its storage pointer value.
        /// </summary>
        internal static void GetUniqueKey(object oComRadObject, out string sUniqueKey, out bool bMembassy,
            out object oComRadDocumentObject, out int iComRadDocumentStoragePointerValue)
        {
            if (m_oRadNetAutoBridge == null)
            {
                throw new Exception("Cannot get RAD ObjectType. RAD NET AutoBridge is NULL.");
            }

            m_oRadNetAutoBridge.GetUniqueKey(oComRadObject, out sUniqueKey, out bMembassy,
                out iComRadDocumentStoragePointerValue, out oComRadDocumentObject);
        }

        /// <summary>
        /// Passes through from the bridge the attribute's own key, its parent's key, ID and type,
        /// and the owning document.
        /// </summary>
        internal static void GetAttributeUniqueKey(object comRadObject, out string uniqueKey, out string parentUniqueKey,
            out int parentObjectID, out object comRadDocumentObject, out int parentType)
        {
            if (m_oRadNetAutoBridge == null)
            {
                throw new Exception("Cannot get RAD AttributeUniqueKey. RAD NET AutoBridge is NULL.");
            }

            m_oRadNetAutoBridge.GetAttributeUniqueKey(comRadObject, out uniqueKey, out parentUniqueKey,
                out parentObjectID, out comRadDocumentObject, out parentType);
        }

        /// <summary>
        /// Returns null instead of throwing when the bridge is gone, the document is null or the
        /// key is 0. It also returns null when the bridge call fails, after logging the key with
        /// the exception text.
        /// </summary>
        internal static object GetComObject(int key, Document oDocument)
        {
            object com = null;

            if (m_oRadNetAutoBridge == null || oDocument == null || key == 0)
                return com;

            try
            {
                Valnovex.RAD2D.Interop.RAD2D.Document comDoc = oDocument.GetInternalComDocument();
                com = m_oRadNetAutoBridge.GetObjectFromKey(key, comDoc);
            }
            catch (Exception ex)
            {
                string err = String.Format("GetComObject for {0} failed. Error is {1}", key, ex.ToString());
                m_log.LogException(err);
            }

            return com;
        }


        /// <summary>
        /// This function will no longer work as the only thing required to create a Top Level Application is the oRadNetAutoBridge which is only available in the inproc object. Any attempt to create the underlying RADNetAutoBridge while the app is running and raising events between threads will cause the app to die a horrible death.
        /// </summary>
        public static Application GetInprocNetRadApplication(string appName, string appPath,
            string appResourceName, string appStartupDllClsid, string appDispatchObjectClsid,
            string appEnvironmentName)
        {
            throw new Exception("No longer supported");
        }

        /// <summary>
        /// Throws just like the overload above; the out parameter is never assigned because the
        /// exception leaves first.
        /// </summary>
        public static Application GetInprocNetRadApplication(string appName, string appPath,
            string appResourceName, string appStartupDllClsid, string appDispatchObjectClsid,
            string appEnvironmentName, out object oComApplication)
        {
            throw new Exception("No longer supported");
        }

        /// <summary>
        /// Does nothing if no application wrapper exists; otherwise the bridge must still be alive.
        /// The end entry is logged before detaching, and the bridge is released only after the
        /// wrapper and cache are disposed.
        /// </summary>
        public static void ExitRadApplication()
        {
            if (m_oWrapperApplication == null)
            {
                return;
            }

            if (m_oRadNetAutoBridge == null)
            {
                throw new Exception("InprocRADApplication is already stopped.");
            }

            m_log.LogInprocEndToFile();

            m_oRadNetAutoBridge.DetachRADApplication();

            if (m_oWrapperApplication != null)
            {
                m_oWrapperApplication.Dispose();
                m_oWrapperApplication = null;
            }

            WrapperCacheManager.Dispose();
            m_oWrapperCacheManager = null;

            // FinalReleaseComObject drops every runtime wrapper reference to the bridge at once,
            // so the field is set to null right after.
            int iRef = System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_oRadNetAutoBridge);

            m_oRadNetAutoBridge = null;

            System.GC.Collect();

        }

        /// <summary>
        /// Unlike the parameterless overload, this throws on a null argument and whenever the
        /// bridge is already stopped, and it closes any open documents before detaching.
        /// </summary>
        public static void ExitRadApplication(ref Application radApplication)
        {
            if (radApplication == null)
            {
                throw new System.ArgumentNullException("radApplication");
            }

            if (m_oRadNetAutoBridge == null)
            {
                throw new Exception("InprocRADApplication is already stopped.");
            }

            if (radApplication.Documents.Count > 0)
            {
                radApplication.Documents.Close();            
            }

            m_log.LogInprocEndToFile();

            m_oRadNetAutoBridge.DetachRADApplication();

            if (m_oWrapperApplication != null)
            {
                // The cached wrapper is disposed only when it wraps this very application object,
                // compared by reference; otherwise the wrapper stays cached while the cache and
                // bridge below are still torn down.
                if ((object)m_oWrapperApplication.RADApplication == (object)radApplication)
                {//clean ours
                    m_oWrapperApplication.Dispose();
                    m_oWrapperApplication = null;
                }
            }

            WrapperCacheManager.Dispose();
            m_oWrapperCacheManager = null;

            int iRef = System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_oRadNetAutoBridge);

            m_oRadNetAutoBridge = null;

            System.GC.Collect();
        }

        // Member field required because there is a duty-cycle in the pipe 
        internal static _IBridgeNetPrivateEvents_Event m_IBridgeNetPrivateEvent = null;

    }
}
