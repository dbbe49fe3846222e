/*
 * Resolves assemblies that the runtime cannot find on its own by handling the current AppDomain's
 * AssemblyResolve event. A list of search folders is built through the append and remove methods,
 * and each entry is stored upper-cased with a trailing backslash. On each request the handler
 * first looks for a matching assembly already loaded in the domain, and then tries each search
 * folder in insertion order with Assembly.LoadFrom. A request may be a full display name (any text
 * containing a comma) or a file name or path, and the two are matched differently.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Valnovex.RAD2D
{
    class AppDomainHelper
    {
        /// <summary>
        /// Each search folder is upper-cased and ends in a backslash, so the Contains check treats
        /// differently cased spellings of the same folder as one entry.
        /// </summary>
        private StringCollection m_sRadAppAsemblyPaths = new StringCollection();

        /// <summary>
        /// The resolve handler is subscribed as soon as the helper exists and is never unsubscribed
        /// here, so each constructed helper adds one more handler to the domain.
        /// </summary>
        internal AppDomainHelper()
        {
            AppDomain oAppDomain = AppDomain.CurrentDomain;

            // Attach a custom handler to the AppDomain.AssemblyResolve event.
            oAppDomain.AssemblyResolve += AppDomain_AssemblyResolve;
        }

      

        internal void AppendAssemblySearchPath(string AssemblyPath)
        {
            // Only folders that exist at the time of the call are accepted; a missing folder
            // throws instead of being recorded.
            if (!Directory.Exists(AssemblyPath))
            {
                throw new DirectoryNotFoundException();
            }

            AssemblyPath = AppendBackslash(AssemblyPath);
            // Duplicates are ignored, so "c:\app" and "C:\APP\" both end up as the single entry
            // "C:\APP\".
            if (!m_sRadAppAsemblyPaths.Contains(AssemblyPath.ToUpper()))
            {
                m_sRadAppAsemblyPaths.Add(AssemblyPath.ToUpper());
            }
        }

        /// <summary>
        /// A trailing backslash lets a file name be concatenated directly, e.g. "C:\Tools" becomes
        /// "C:\Tools\" while "C:\Tools\" is returned unchanged.
        /// </summary>
        private static string AppendBackslash(string AssemblyPath)
        {
            if (!AssemblyPath.EndsWith("\\"))
            {
                AssemblyPath += "\\";
            }

            return AssemblyPath;
        }

        internal void RemoveAssemblySearchPath(string AssemblyPath)
        {
            // Uses the same normalization as appending, so removal matches regardless of case or
            // trailing backslash; removing a folder that is not listed does nothing.
            AssemblyPath = AppendBackslash(AssemblyPath);
            m_sRadAppAsemblyPaths.Remove(AssemblyPath.ToUpper());
        }

        /// <summary>
        /// Returns a readonly copy of the current list
        /// Changes made to the returned value are not reflected
        /// </summary>
        internal ReadOnlyCollection<string> GetAssemblySearchPaths
        {
            get
            {
                // The new array is separate from the StringCollection, so later appends or
                // removals do not affect the wrapper handed out.
                string[] sAsemblyPaths = new string[m_sRadAppAsemblyPaths.Count];
                m_sRadAppAsemblyPaths.CopyTo(sAsemblyPaths, 0);
                return Array.AsReadOnly(sAsemblyPaths);
            }
        }

        /// <summary>
        /// Returns an assembly if already loaded in the current appdomain.
        /// If not, this will return null.
        /// Second parameter indicates if the given assemblyName represents FullName of the assembly 
        /// or just the name.
        /// </summary>
        /// <param name="sAssemblyName">Full name() of the assembly or just name of the assembly</param>
        /// <param name="bFullAssemblyName">indicates if the provided assemblyName is FullName</param>
        /// <param name="bCompareWithExtension">indicates if the extension needs to be considered</param>
        private Assembly GetLoadedAssembly(string sAssemblyName, bool bFullAssemblyName,
            bool bCompareWithExtension)
        {
            AppDomain curr = AppDomain.CurrentDomain;
            Assembly[] as_ = curr.GetAssemblies();

            Assembly toReturn = null;

            string sCurrLoadedAssname = "";
            // Scans every loaded assembly and returns the first match, or null when none matches;
            // both modes ignore case.
            foreach (Assembly asm in as_)
            {
                sCurrLoadedAssname = "";
                if (!bFullAssemblyName)
                {
                    // If, assembly is an in-memory generated one (for e.g., regular expressions generate in-memory assemblies)
                    // we need to ignore this as the assembly Location is an empty string and will cause
                    // an exception while the application is built.
                    if (asm.IsDynamic)
                        continue;

                    sCurrLoadedAssname = asm.CodeBase;

                    int indexOfSeperator = -1;

                    if (sCurrLoadedAssname.Contains("/"))
                    {
                        indexOfSeperator = sCurrLoadedAssname.LastIndexOf("/");
                        indexOfSeperator++;
                        sCurrLoadedAssname = sCurrLoadedAssname.Substring(indexOfSeperator, sCurrLoadedAssname.Length - indexOfSeperator);
                    }

                    // When the request had no extension, a loaded name's .dll or .exe is stripped,
                    // so "Lib.dll" equals a request of "Lib"; otherwise both sides keep their
                    // extension.
                    if (!bCompareWithExtension)
                    {
                        if (sCurrLoadedAssname.ToLower().EndsWith(".dll") || sCurrLoadedAssname.ToLower().EndsWith(".exe"))
                        {
                            sCurrLoadedAssname = sCurrLoadedAssname.Remove(sCurrLoadedAssname.Length - 4, 4);
                        }
                    }

                    if (sCurrLoadedAssname.ToLower() == sAssemblyName.ToLower())
                    {
                        toReturn = asm;
                        break;
                    }
                }
                else
                {
                    // Full-name mode needs the whole display name, including version, culture and
                    // public key token, to match as text.
                    sCurrLoadedAssname = asm.FullName;
                    if (sCurrLoadedAssname.ToLower() == sAssemblyName.ToLower())
                    {
                        toReturn = asm;
                        break;
                    }
                }
            }
            return toReturn;

        }

        /// <summary>
        /// AssemblyResolve event handler implementation.
        /// </summary>
        private Assembly AppDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            Assembly oRetVal = null;

            try
            {
                String strFileName = args.Name;
                bool bShortName = false;
                bool bFullAssemblyName = false;

                //if args.Name is a file path, remove everything and keep only the file (strShortName)
                // also, strip off the extension if present
                if (strFileName.Contains(","))
                {
                    bFullAssemblyName = true;
                }
                else
                {
                    if (strFileName.Contains("/"))
                    {
                        // Forward slashes become backslashes so that a single separator search
                        // reduces both "C:/x/Lib.dll" and "C:\x\Lib.dll" to "Lib.dll".
                        strFileName = strFileName.Replace('/', '\\');
                    }
                    if (strFileName.Contains(@"\"))
                    {
                        int i = 0;
                        i = strFileName.LastIndexOf(@"\");
                        i++;
                        strFileName = strFileName.Substring(i, strFileName.Length - i);
                    }
                    if (strFileName.ToLower().EndsWith(".dll") || strFileName.ToLower().EndsWith(".exe"))
                    {
                        // bShortName records whether the request carries an extension; it is
                        // passed as the compare-with-extension flag, so loaded names keep their
                        // extension only when the request does.
                        bShortName = true;
                    }
                }

                //first, check if the assembly is loaded in the appdomain
                oRetVal = GetLoadedAssembly(strFileName, bFullAssemblyName, bShortName);
                if (oRetVal == null)
                {
                    String strPath = "";

                    // Folders are tried in the order they were appended, and the first successful
                    // LoadFrom below is returned.
                    foreach (String sPath in m_sRadAppAsemblyPaths)
                    {
                        if (!bFullAssemblyName)
                        {
                            strPath = sPath + strFileName;
                        }
                        else
                        {
                            int i = -1;
                            i = strFileName.IndexOf(",");
                            // For a display name only the simple name before the first comma is
                            // used, e.g. "Lib, Version=..." in folder "C:\APP\" gives
                            // "C:\APP\Lib".
                            strPath = sPath + strFileName.Substring(0, i);
                        }

                        bool bTryRetVal = true;

                        // Without an extension, the file system decides the choice: .dll when only
                        // it exists or neither exists, and .exe when only the .exe exists.
                        if (!(strPath.ToLower().EndsWith(".dll") || strPath.ToLower().EndsWith(".exe")))
                        {
                            bool bDllExists = File.Exists(strPath + ".dll");
                            bool bExeExists = File.Exists(strPath + ".exe");

                            // When both files exist the .dll is tried first, and if it throws the
                            // .exe is tried below; after a successful .dll load, that assembly is
                            // returned at once.
                            if (bDllExists && bExeExists)
                            {
                                try
                                {
                                    oRetVal = Assembly.LoadFrom(strPath + ".dll");
                                    bTryRetVal = false;
                                    return oRetVal;

                                }
                                catch
                                {
                                    strPath += ".exe";
                                }
                            }
                            else if (!(bDllExists) && bExeExists)
                            {
                                strPath += ".exe";
                            }
                            else
                            {
                                strPath += ".dll";
                            }
                        }                        

                        if (bTryRetVal)
                        {
                            try
                            {
                                // Load failures such as a missing file or a bad image are ignored,
                                // so the next folder still gets a chance.
                                oRetVal = Assembly.LoadFrom(strPath);
                                return oRetVal;
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            // Null is returned when nothing matched or when the handler threw, and the runtime
            // then reports its usual load failure.
            return oRetVal;
        }
    }
}
