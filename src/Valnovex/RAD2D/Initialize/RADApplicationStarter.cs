/*
 * Starts an in-process drawing application and returns its automation object, using one shared set
 * of static fields. The application's executable folder is read from the machine registry and put
 * at the front of the process PATH, so its libraries can be found. A loader and an initializer are
 * then created once and cached, and the initializer yields the automation object. Later calls
 * return the cached object. ExitRADApplication shuts the initializer down and releases it, so the
 * application can be started again.
 */
using System;
using Valnovex.RAD2D.Interop.RADInitializeDraft;
using System.Windows.Forms;
using Microsoft.Win32;
using Valnovex.RAD2D.Interop.RADRedir;

namespace Valnovex.RAD2D.Initialize
{
    public sealed class RADApplicationStarter
    {
        /// <summary>
        /// The constructor is private, so Instance is the only object; all state lives in static
        /// fields, so it is shared anyway.
        /// </summary>
        private RADApplicationStarter()
        {
        }

        public static RADApplicationStarter Instance
        {
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// Retrieves path of RADEXE of appName The Path is added to <c>EnvironmentVariable 'PATH'</c>
        /// This method has no return values
        /// </summary>
        /// <param name="appName"><c>appname</c> will be used to Derive RADEXE's path, <c> EnvironmentVariable PATH</c> </param>
        private static void AddPathToEnvironmentVariable(String appName)
        {
            String oRADEXESetting = "";
            // Because oAppName always starts with appName, the else branch runs only when appName
            // itself starts with a backslash; for "Draft" the key becomes
            // Software\Pelrenor\Applications\Draft.Application.
            String oAppName = appName + ".Application";
            String oPelrenorApplicationSetting = "Software\\Pelrenor\\Applications";

            if (!oAppName.StartsWith("\\"))
            {
                oPelrenorApplicationSetting = oPelrenorApplicationSetting + "\\" + oAppName;
            }
            else
            {
                oPelrenorApplicationSetting = oPelrenorApplicationSetting + oAppName;
            }
            RegistryKey oRegistryKey = null;

            try
            {
                // If the key or its RADEXE subkey is missing, oRADEXESetting keeps its initial
                // value.
                oRegistryKey = Registry.LocalMachine.OpenSubKey(oPelrenorApplicationSetting);
                if (oRegistryKey != null)
                {
                    RegistryKey oSubKey = null;

                    try
                    {
                        oSubKey = oRegistryKey.OpenSubKey("RADEXE");
                        if (oSubKey != null)
                        {
                            // Reads the default (unnamed) value of the RADEXE subkey, which holds
                            // the executable's full path.
                            String oRADEXEValue = (String)oSubKey.GetValue("", "");
                            if (oRADEXEValue.ToLower().EndsWith(".exe"))
                            {
                                // Keeps everything before the last backslash, so a value such as
                                // X:\App\bin\app.exe yields the folder X:\App\bin.
                                int lastIndexOfDirectoryMarker = oRADEXEValue.LastIndexOf('\\');
                                oRADEXESetting = oRADEXEValue.Substring(0, lastIndexOfDirectoryMarker);
                            }
                        }
                    }
                    finally
                    {
                        // Runs even if reading the value throws, so the subkey handle is always
                        // closed.
                        if (oSubKey != null)
                        {
                            oSubKey.Close();
                            oSubKey = null;
                        }
                    }
                }
            }

            finally
            {
                if (oRegistryKey != null)
                {
                    oRegistryKey.Close();
                    oRegistryKey = null;
                }
            }


            //adding oRADEXESetting to PATH
            bool rADEXESetExists = false;
            String oPath = System.Environment.GetEnvironmentVariable("PATH");
            // Each PATH entry is compared as an exact, case-sensitive string, with no trimming of
            // trailing separators.
            foreach (String path in oPath.Split(';'))
            {
                if (path == oRADEXESetting)
                {
                    rADEXESetExists = true;
                }
            }
            if (!rADEXESetExists)
            {
                // Windows treats environment variable names without regard to case, so "Path" is
                // the same variable as "PATH". The folder is prepended so it is searched first.
                // The change applies only to this process.
                String oPathModified = System.Environment.GetEnvironmentVariable("Path");
                String oPathModification = oRADEXESetting + ";" + oPathModified;

                System.Environment.SetEnvironmentVariable("Path", oPathModification);
            }
        }

        /// <summary>
        /// This Methods starts the RAD Application using InProc RAD 
        /// </summary>
        /// <param name="appName">Name of Application</param>
        /// <param name="appPath">Path of application</param>
        /// <param name="appResourceName">Resource name of the application</param>
        /// <param name="appStartupDllClsid">CLSID of StartuPDll</param>
        /// <param name="appDispatchObjectClsid">CLSID of DispatchObject</param>
        /// <param name="appEnvironmentName">Name of the environment</param>
        public Object InitializeRADApplication(String appName, String appPath, String appResourceName, String appStartupDllClsid, String appDispatchObjectClsid, String appEnvironmentName)
        {
            try
            {
                // Runs on every call, before the loader and initializer are created, so the
                // application's libraries resolve when they load.
                AddPathToEnvironmentVariable(appName);
                // Each component is created only while its field is null, so repeated calls reuse
                // the first instances.
                if (m_oCloader == null)
                {
                    m_oCloader = new CLoader();
                    m_oCloader.InitializeApplication(appName + ".Application");
                }
                if (m_oRADInprocInitializer == null)
                {
                    m_oRADInprocInitializer = new RADInitializerClass();
                }
                if (m_oDraftApplication == null)
                {
                    Object oNetAPIMgr = m_oRADInprocInitializer.InitializeRAD(
                        appName,
                        appResourceName,
                        appPath,
                        appStartupDllClsid,
                        appDispatchObjectClsid,
                        (int)RADInitializer_enumTaskId.RADInitializer_TASK_LOADPHYSICALMODEL,
                        true,
                        appEnvironmentName
                        );
                    // The object from InitializeRAD is cast to the API manager interface; a failed
                    // cast is caught below like any other failure.
                    Valnovex.RAD2D.RADNetAPIMgr.INetAPIMgr oAPIMgr = (Valnovex.RAD2D.RADNetAPIMgr.INetAPIMgr)oNetAPIMgr;
                    m_oDraftApplication = oAPIMgr.GetNetAPIObject();
                    oAPIMgr = null;
                }
            }
            catch
            {
                // Every failure reaches the caller as this one exception with a fixed message.
                throw new Exception("Rad Application could not be started");
            }
            return m_oDraftApplication;
        }

        /// <summary>
        /// This Method Disconnects the Inproc RAD Application
        /// </summary>
        public void ExitRADApplication()
        {
            // Throws if the application was never started or has already been stopped.
            if (m_oRADInprocInitializer == null)
            {
                throw new Exception("InprocRADApplication is already stopped.");
            }
            if(m_oDraftApplication != null)
            {
                m_oDraftApplication = null;
            }
            // The application is told to exit before the COM wrapper is released, while the object
            // is still usable.
            m_oRADInprocInitializer.ExitRAD();
            // Drops the runtime wrapper's reference count to zero, so the COM object is released
            // now rather than at garbage collection.
            System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_oRADInprocInitializer);
            m_oRADInprocInitializer = null;
        }

        private static RADInitializerClass m_oRADInprocInitializer = null;
        private static Object m_oDraftApplication = null;
        /// <summary>
        /// Exit does not reset this field, so a later restart skips InitializeApplication.
        /// </summary>
        private static CLoader m_oCloader = null;
        
        /// <summary>
        /// Created when the class is initialized, so Instance never returns null.
        /// </summary>
        private static readonly RADApplicationStarter instance = new RADApplicationStarter();
    }
}
