/*
 * Resolves assemblies the runtime cannot bind by itself, first against assemblies already loaded
 * in the current AppDomain and then from registered search folders. AutomationStartup owns a
 * single shared AppDomainHelper. Startup reads the folder of the registered executable from
 * HKEY_LOCAL_MACHINE and registers that folder and its "bin" folder. The helper's AssemblyResolve
 * handler is attached when the helper is constructed and walks its folder list in insertion order,
 * loading the first matching .dll or .exe.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Linq;

namespace Valnovex.RAD2D
{
    [Guid("479B438D-B050-4F14-B941-CC4C1EA1F4DC")]
    [ProgId("RAD2DCoreDotNetUtils.AppDomainHelper")]
    [ClassInterface(ClassInterfaceType.None)]
    public class AppDomainHelper
    {
        /// <summary>
        /// Holds folders normalised to upper case with a trailing backslash, so the handler can
        /// build a file path by plain concatenation.
        /// </summary>
        private StringCollection m_sRadAppAsemblyPaths = new StringCollection();
        /// <summary>
        /// Each instance hooks AssemblyResolve on the current domain and never unhooks, so the
        /// event keeps the instance alive and every instance adds its own handler.
        /// </summary>
        public AppDomainHelper()
        {
            AppDomain myDomain = AppDomain.CurrentDomain;
            myDomain.AssemblyResolve += new ResolveEventHandler(AppDomain_AssemblyResolve);
        }
        public void AppendAssemblySearchPath(string AssemblyPath)
        {
            // Throws DirectoryNotFoundException for a missing folder, including an empty string.
            if (!Directory.Exists(AssemblyPath))
            {
                throw new DirectoryNotFoundException();
            }
            AssemblyPath = AppendBackslash(AssemblyPath);
            // Case and trailing backslash are normalised before the duplicate check, so "c:\app"
            // and "C:\APP\" both become "C:\APP\" and are stored once.
            if (!m_sRadAppAsemblyPaths.Contains(AssemblyPath.ToUpper()))
            {
                m_sRadAppAsemblyPaths.Add(AssemblyPath.ToUpper());
            }
        }
        private static string AppendBackslash(string AssemblyPath)
        {
            if (!AssemblyPath.EndsWith("\\"))
            { AssemblyPath = AssemblyPath + "\\"; }
            return AssemblyPath;
        }
        internal void RemoveAssemblySearchPath(string AssemblyPath)
        {
            AssemblyPath = AppendBackslash(AssemblyPath);
            // Uses the same normalisation as AppendAssemblySearchPath so the removal matches the
            // stored form; removing an absent folder does nothing.
            m_sRadAppAsemblyPaths.Remove(AssemblyPath.ToUpper());           
        }
        internal ReadOnlyCollection<string> GetAssemblySearchPaths
        {
            get
            {
                // Copies into a fresh array, so the returned list is a snapshot that later
                // additions or removals do not change.
                string[] strs = new string[m_sRadAppAsemblyPaths.Count];
                m_sRadAppAsemblyPaths.CopyTo(strs, 0);
                return Array.AsReadOnly(strs);
            }
        }
        /// <summary>
        /// Scans the domain's loaded assemblies and returns the first match, or null. A display
        /// name is compared to FullName; otherwise the file name at the end of CodeBase is
        /// compared, case-insensitively.
        /// </summary>
        private Assembly GetLoadedAssembly(string sAssemblyName, bool bFullAssemblyName, bool bCompareWithExtension)
        {
            AppDomain myDomain1 = AppDomain.CurrentDomain;
            Assembly[] assemblies = myDomain1.GetAssemblies();
            Assembly returnAssemb = null;
            string sChkName;
            foreach (Assembly oAssemb in assemblies)
            {
                sChkName = "";
                if (!bFullAssemblyName)
                {
                    // CodeBase throws NotSupportedException for dynamic assemblies, so they are
                    // skipped in the file-name comparison.
                    if (oAssemb.IsDynamic)
                        continue;

                    sChkName = oAssemb.CodeBase;
                    int ipos = -1;
                    if (sChkName.Contains("/"))
                    {
                        ipos = sChkName.LastIndexOf("/");
                        ipos++;
                        sChkName = sChkName.Substring(ipos, sChkName.Length - ipos);
                    }

                    // The flag is true when the requested name carried an extension, so the
                    // extension is kept on both sides. Example: request "Foo" against a CodeBase
                    // ending "/Foo.dll" strips it to "Foo" and matches; request "Foo.dll" compares
                    // "foo.dll" with "foo.dll".
                    if (!bCompareWithExtension)
                    {
                        if (sChkName.ToLower().EndsWith(".dll") || sChkName.ToLower().EndsWith(".exe"))
                        { sChkName = sChkName.Remove(sChkName.Length - 4, 4); }
                    }

                    if (sChkName.ToLower() == sAssemblyName.ToLower())
                    {
                        returnAssemb = oAssemb;
                        break;
                    }
                }
                else
                {
                    sChkName = oAssemb.FullName;
                    if (sChkName.ToLower() == sAssemblyName.ToLower())
                    {
                        returnAssemb = oAssemb;
                        break;
                    }
                }
            }
            return returnAssemb;
        }
        /// <summary>
        /// Returns null when nothing is found; every exception is swallowed, so a failed lookup
        /// reaches the runtime only as an unresolved assembly.
        /// </summary>
        private Assembly AppDomain_AssemblyResolve(Object sender, ResolveEventArgs args)
        {
            Assembly myAssembly = null;
            try
            {
                string sAssemblyName = args.Name;
            
                #region Set IgnoreExtension member based on AssemblyName."
                bool IgnoreExtension = false;
                bool bFullAssemblyName = false;
            
                if (sAssemblyName.Contains(","))
                { bFullAssemblyName = true; }
                else
                {
                    if (sAssemblyName.Contains("/"))
                    {
                        sAssemblyName = sAssemblyName.Replace('/', '\\');
                    }
                    if (sAssemblyName.Contains("\\"))
                    {
                        int ipos = sAssemblyName.LastIndexOf("\\");
                        ipos++;
                        sAssemblyName = sAssemblyName.Substring(ipos, sAssemblyName.Length - ipos);
                    }
                    if (sAssemblyName.ToLower().EndsWith(".dll") || sAssemblyName.ToLower().EndsWith(".exe"))
                    { IgnoreExtension = true; }
                }
                #endregion
            
                // Already-loaded assemblies are checked first, so a name the domain already holds
                // never causes a second load from a search folder.
                myAssembly = GetLoadedAssembly(sAssemblyName, bFullAssemblyName, IgnoreExtension);

                if (myAssembly == null)
                {
                    #region Check if It Exist in registered Search Paths
                    string sLoadAssemblName = "";
                    // Folders are tried in registration order; Startup registers the "bin" folder
                    // before the executable's own folder.
                    foreach (string sPath in m_sRadAppAsemblyPaths)
                    {
                        if (!bFullAssemblyName)
                            sLoadAssemblName = sPath + sAssemblyName;
                        else
                        {
                            int icomma = -1;
                            icomma = sAssemblyName.IndexOf(",");
                            // Only the simple name before the first comma forms the file name,
                            // e.g. "Foo.Bar, Version=..." gives "<folder>Foo.Bar".
                            sLoadAssemblName = sPath + sAssemblyName.Substring(0, icomma);
                        }

                        bool bLoadFileWithExtension = true;
                        if (!sLoadAssemblName.ToLower().EndsWith(".dll") && !sLoadAssemblName.ToLower().EndsWith(".exe"))
                        {
                            bool bDLLExist = File.Exists(sLoadAssemblName + ".dll");
                            bool bEXEExist = File.Exists(sLoadAssemblName + ".exe");

                            // When both files exist the .dll is tried first, and a failed load
                            // falls back to the .exe in the same folder.
                            if (bDLLExist && bEXEExist )
                            {
                                try
                                {
                                    myAssembly = Assembly.LoadFrom(sLoadAssemblName + ".dll");
                                    bLoadFileWithExtension = false;
                                    break;
                                }
                                catch
                                {
                                    sLoadAssemblName = sLoadAssemblName + ".exe";
                                }
                            }
                            else if (!bDLLExist && bEXEExist )
                            {
                                sLoadAssemblName = sLoadAssemblName + ".exe";
                            }
                            else
                            {
                                // With neither file present this defaults to .dll; the load below
                                // then fails, is swallowed, and the next folder is tried.
                                sLoadAssemblName = sLoadAssemblName + ".dll";
                            }                                
                        }
                        // False only after the .dll was already loaded in the both-files branch.
                        if (bLoadFileWithExtension)
                        {
                            try
                            {
                                myAssembly = Assembly.LoadFrom(sLoadAssemblName);
                                break;
                            }
                            catch (System.Exception )
                            {
                            }
                        }
                    }
                    #endregion
                }

            }
            catch (System.Exception)
            {
            }
            return myAssembly;
        }
    }

    public static class AutomationStartup
    {
        #region "Private Calling Interface"
        static private AppDomainHelper m_oAppDomainHelper;
        #endregion
        #region "Public Calling Interface"

        /// <summary>
        /// Only the first call that finds no helper registers folders; if AppendAssemblySearchPath
        /// created the helper earlier, this call registers nothing.
        /// </summary>
        public static void Startup(string appProgId)
        {
            //look in the registry

            string strComp = "";

            // The ProgId is joined with exactly one backslash whether or not it already starts
            // with one.
            string clsid = "Software\\Pelrenor\\Applications";
            if (!appProgId.StartsWith(@"\"))
                clsid = clsid + @"\" + appProgId;
            else
                clsid += appProgId;

            RegistryKey clsidPath = null;
            try
            {
                clsidPath = Registry.LocalMachine.OpenSubKey(clsid);

                if (clsidPath != null)
                {
                    RegistryKey sPath = null;
                    try
                    {
                        sPath = clsidPath.OpenSubKey("RADEXE");

                        if (sPath != null)
                        {
                            // The default value of the "RADEXE" subkey is read and used only when
                            // it is a full path ending in ".exe".
                            string sInstallPath = (string)sPath.GetValue("");

                            if (!string.IsNullOrEmpty(sInstallPath) && sInstallPath.ToLower().EndsWith(".exe"))
                            {
                                int ipos = sInstallPath.LastIndexOf('\\'); //this is the ".exe" location.
                                // Drops the file name, e.g. "C:\Prog\App\bin\App.exe" gives
                                // "C:\Prog\App\bin".
                                strComp = sInstallPath.Substring(0, ipos); //Comparison folder test."
                            }
                        }

                    }
                    finally
                    {
                        // Both keys are closed in finally blocks so the registry handles are
                        // released even when a read throws.
                        if (sPath != null)
                        {
                            sPath.Close();
                            sPath = null;
                        }
                    }

                }
            }
            finally
            {
                if (clsidPath != null)
                {
                    clsidPath.Close();
                    clsidPath = null;
                }
            }

            if (m_oAppDomainHelper == null)
            {
                if (!Directory.Exists(strComp))
                {
                    throw new DirectoryNotFoundException();
                }
                m_oAppDomainHelper = new AppDomainHelper();
                // Finds the first "bin" folder name in the path, case-insensitively, and builds the folder
                // that ends there. For "C:\Prog\App\bin\x64" this gives "C:\Prog\App\bin\"; for
                // "C:\Prog\App\bin" both registrations normalise to the same entry and it is
                // stored once.
                int ipos = (strComp.ToLower() + "\\").IndexOf("\\bin\\"); //For Standard RAD2D Setup.
                string sBinPath = null;
                if (ipos >= 0)
                {
                    sBinPath = strComp.Substring(0, ipos + 1);
                    sBinPath = sBinPath + "bin\\";
                    m_oAppDomainHelper.AppendAssemblySearchPath(sBinPath);
                }
                // When the registry gave no folder, the check above throws
                // DirectoryNotFoundException before any helper is stored.
                m_oAppDomainHelper.AppendAssemblySearchPath(strComp);
            }
        }
        public static void AppendAssemblySearchPath(string AssemblyPath)
        {
            // Creates the shared helper on first use, which also attaches the resolve handler.
            if (m_oAppDomainHelper == null)
            {
                m_oAppDomainHelper = new AppDomainHelper();
            }
            m_oAppDomainHelper.AppendAssemblySearchPath(AssemblyPath);
        }
        public static void RemoveAssemblySearchPath(string AssemblyPath)
        {
            // Does nothing before a helper exists.
            if (m_oAppDomainHelper != null)
            {
                m_oAppDomainHelper.RemoveAssemblySearchPath(AssemblyPath);
            }
        }
        public static ReadOnlyCollection<string> GetAssemblySearchPaths
        {
            get
            {
                if (m_oAppDomainHelper != null)
                {
                    return m_oAppDomainHelper.GetAssemblySearchPaths;
                }
                // Null, rather than an empty list, signals that no helper has been created yet.
                return null;
            }
        }
        #endregion
    }

}
