/*
 * Reads the engine's executable path from the machine registry key named by a program id. It
 * registers that folder, plus a "bin" folder above it when the path contains one, as search
 * folders of one shared AppDomainHelper. The other methods forward to the same helper and create
 * it on the first append, while remove and the path listing do nothing or return null until it
 * exists. Startup only adds folders when it is the one that creates the helper, so an earlier
 * append call leaves the registry folders unregistered.
 */
using System;
using System.Collections.ObjectModel;
using Microsoft.Win32;

namespace Valnovex.RAD2D
{
    public static class AutomationStartup
    {
        // AppDomain helper member.
        private static AppDomainHelper m_oAppDomainHelper = null;

        /// <summary>
        /// Adds the .Net implementation to the AppDomain. Should be called prior to
        /// loading the .Net RAD application.
        /// </summary>
        public static void Startup(String appProgId)
        {
            // Get the data path from the registry.
            string dataPath = "";
            string subKeyName = "Software\\Pelrenor\\Applications";
            // The program id is joined with exactly one backslash whether or not it starts with
            // one, so "App.1" and "\App.1" open the same subkey.
            if (!appProgId.StartsWith("\\"))
            {
                subKeyName = subKeyName + "\\" + appProgId;
            }
            else
            {
                subKeyName += appProgId;
            }

            RegistryKey subKey = null;
            try
            {
                subKey = Registry.LocalMachine.OpenSubKey(subKeyName);
                if (subKey != null)
                {
                    RegistryKey radExeSubKey = null;
                    try
                    {
                        radExeSubKey = subKey.OpenSubKey("RADEXE");
                        if (radExeSubKey != null)
                        {
                            // Reads the default value of the RADEXE subkey and uses it only if it
                            // is non-empty and ends in .exe; the folder is the text before the
                            // last backslash, e.g. "C:\Prog\bin\x.exe" gives "C:\Prog\bin".
                            string radExePath = (string)radExeSubKey.GetValue("");
                            if (!string.IsNullOrEmpty(radExePath) && radExePath.ToLower().EndsWith(".exe"))
                            {
                                int LastIndexOf = radExePath.LastIndexOf('\\');
                                dataPath = radExePath.Substring(0, LastIndexOf);
                            }
                        }
                    }
                    finally
                    {
                        if (radExeSubKey != null)
                        {
                            radExeSubKey.Close();
                            radExeSubKey = null;
                        }
                    }
                }
            }
            finally
            {
                // Both keys are closed in finally blocks, so their handles are released even when
                // opening or reading throws.
                if (subKey != null)
                {
                    subKey.Close();
                    subKey = null;
                }
            }

            if (m_oAppDomainHelper == null)
            {
                m_oAppDomainHelper = new AppDomainHelper();

                //this will take care in case application is loaded directly from debug
                int index = (dataPath.ToLower() + "\\").IndexOf("\\bin\\");
                                
                String strTemp = null;
                if (index >= 0)
                {
                    strTemp = dataPath.Substring(0,index + 1);
                
                    strTemp += "bin\\";

                    m_oAppDomainHelper.AppendAssemblySearchPath(strTemp);
                }

                // If the registry gave no folder, dataPath stays empty, the helper's existence
                // check fails and DirectoryNotFoundException propagates to the caller.
                m_oAppDomainHelper.AppendAssemblySearchPath(dataPath);
            }
        }

        /// <summary>
        /// Adds the supplied AssemblyPath into the AppDomain list.
        /// AssemblyPath cannot be null. If the AssemblyPath does not exist 
        /// an DirectorNotFound exception is raised.
        /// </summary>
        public static void AppendAssemblySearchPath(string AssemblyPath)
        {
            if (m_oAppDomainHelper == null)
            {
                m_oAppDomainHelper = new AppDomainHelper();
            }

            m_oAppDomainHelper.AppendAssemblySearchPath(AssemblyPath);
        }

        /// <summary>
        /// Removes the supplied AssemblyPath from the AppDomain list.
        /// AssemblyPath cannot be null. 
        /// </summary>
        public static void RemoveAssemblySearchPath(string AssemblyPath)
        {
            if (m_oAppDomainHelper != null)
            {
                m_oAppDomainHelper.RemoveAssemblySearchPath(AssemblyPath);
            }
        }

        /// <summary>
        /// Returns a readonly copy of the current list of paths stored to search
        /// assemblies.
        /// Changes made to the returned value are not reflected
        /// </summary>
        public static ReadOnlyCollection<string> GetAssemblySearchPaths
        {
            get
            {
                if (m_oAppDomainHelper != null)
                {
                    return m_oAppDomainHelper.GetAssemblySearchPaths;
                }

                // Null, not an empty collection, is returned until some call has created the
                // helper.
                return null;
            }
        }
    }
}
