/*
 * Reads and writes per-application settings in the registry, logging the entry, parameters and
 * result of each call when the logger is active, and sending every caught exception to
 * HandleRADError. The path getters build a subkey from a program ID, or from a default
 * application's subkey when none is given. All of them read through GetRegistryValueString, which
 * opens the key read-only, reads one value and closes it. SaveLookupTableDataToRegistry writes or
 * removes the three attribute viewer values under the current user, and the Long pair stores and
 * reads DWord values. The getters return an empty string, null or zero when a key or value is
 * absent or a read fails.
 */
using Microsoft.Win32;
using Valnovex.RAD2D.Components.ErrorLogger;

namespace Valnovex.RAD2D.Components
{
    /// <summary>
    /// Holds no state; each method opens its own key and closes it on the normal path, so callers
    /// never receive a registry handle.
    /// </summary>
    static internal class CRegistryUtilities
    {
        //Registry Key names for RADAPPS2.
        public const string STR_AttributeViewerDrivenParameterName = "AttributeViewerDrivenParameterName";
        public const string STR_AttributeViewerDrivenAttributeName = "AttributeViewerDrivenAttributeName";
        public const string STR_AttributeViewerKeyValue = "AttributeViewerKeyValue";
  
        //- Use this one to get any value
        internal static string GetRegistryValueString(RegistryKey myName, string sSubKey, string sValueName = null)
        {
            if (Logger.m_log.IsLogging())
            {
                // The last argument equals the number of LogParameter calls that follow, here
                // three.
                Logger.m_log.LogFunctionStart("CRegistryUtilities.GetRegistryValueString", null, 3);
                Logger.m_log.LogParameter("System.String", myName);
                Logger.m_log.LogParameter<char>("System.String", sSubKey);
                Logger.m_log.LogParameter<char>("System.String", sValueName);
            }
            string strValueString = "";
            try
            {
                //- First try to read the registry value for the given computer
                RegistryKey srkRegistryKey = myName.OpenSubKey(sSubKey);
                if (srkRegistryKey != null)
                {
                    try
                    {
                        strValueString = (string)srkRegistryKey.GetValue(sValueName);
                    }
                    finally
                    {
                        srkRegistryKey.Close();
                    }
                }
            }
            catch (System.Exception ex)
            {
                Logger.HandleRADError(ex, "Error in CRegistryUtilities.GetRegistryValueString");
            }
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogParameter<char>("Out", strValueString);
                Logger.m_log.LogFunctionEnd("CRegistryUtilities.GetRegistryValueString");
            }
            return strValueString;
        }
        /// <summary>
        /// Reads the default value of the Help\HelpFile subkey for strprogID, or for the default
        /// application when strprogID is null. The result can be null when the key exists but has
        /// no default value.
        /// </summary>
        public static string GetHelpFileNameFromRegistry(string strprogID = null)
        {
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("CRegistryUtilities.GetHelpFileNameFromRegistry", null, 1);
                Logger.m_log.LogParameter<char>("System.String", strprogID);
            }
            string strValueString = null;
            string strRegistryKeyValue = null;
            try
            {
                if (strprogID == null)
                {
                    strRegistryKeyValue = "Software\\Pelrenor\\Applications\\SmartSketch.Application\\Help\\HelpFile";
                }
                else
                {
                    strRegistryKeyValue = "Software\\Pelrenor\\Applications\\" + strprogID + "\\Help\\HelpFile";
                }
                strValueString = CRegistryUtilities.GetRegistryValueString(Registry.LocalMachine, strRegistryKeyValue);
                // An empty result is returned unchanged; a name without any dot gets the suffix,
                // e.g. "x" becomes "x.chm".
                if (!string.IsNullOrEmpty(strValueString) && strValueString.IndexOf(".") < 0)  //no "." in the name
                    strValueString += ".chm";
            }
            catch (System.Exception ex)
            {
                Logger.HandleRADError(ex, "Error in CRegistryUtilities.GetHelpFileNameFromRegistry");
            }
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogParameter<char>("Out", strValueString);
                Logger.m_log.LogFunctionEnd("CRegistryUtilities.GetHelpFileNameFromRegistry");
            }
            return strValueString;
        }
        /// <summary>
        /// Same lookup as the help file, but on the default value of the LookupTablesPath subkey,
        /// and no suffix is added.
        /// </summary>
        public static string GetLookupTablesPathFromRegistry(string strprogID = null)
        {
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("CRegistryUtilities.GetLookupTablesPathFromRegistry", null, 1);
                Logger.m_log.LogParameter<char>("System.String", strprogID);
            }
            string strValueString = null;
            string strRegistryKeyValue = null;
            try
            {
                if (strprogID == null)
                {
                    strRegistryKeyValue = "Software\\Pelrenor\\Applications\\SmartSketch.Application\\LookupTablesPath";
                }
                else
                {
                    strRegistryKeyValue = "Software\\Pelrenor\\Applications\\" + strprogID + "\\LookupTablesPath";
                }

                strValueString = CRegistryUtilities.GetRegistryValueString(Registry.LocalMachine, strRegistryKeyValue);
            }
            catch (System.Exception ex)
            {
                Logger.HandleRADError(ex, "Error in CRegistryUtilities.GetLookupTablesPathFromRegistry");
            }
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogParameter<char>("Out", strValueString);
                Logger.m_log.LogFunctionEnd("CRegistryUtilities.GetLookupTablesPathFromRegistry");
            }
            return strValueString;
        }
        /// <summary>
        /// Unlike the two getters above, strProgID has no default value, but null still selects the
        /// default application's DrawingsPath subkey. An empty strProgID is not treated like null
        /// and produces a subkey path with an empty segment.
        /// </summary>
        public static string GetDrawingsPathFromRegistry(string strProgID)
        {
            string strRegistryKeyValue = "";
            string strValueString = "";
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("CRegistryUtilities.GetDrawingsPathFromRegistry", null, 1);
                Logger.m_log.LogParameter<char>("System.String", strProgID);
            }
            try
            {
                if (strProgID == null)
                {
                    strRegistryKeyValue = "Software\\Pelrenor\\Applications\\SmartSketch.Application\\DrawingsPath";
                }
                else
                {
                    strRegistryKeyValue = "Software\\Pelrenor\\Applications\\" + strProgID + "\\DrawingsPath";
                }
                strValueString = CRegistryUtilities.GetRegistryValueString(Registry.LocalMachine, strRegistryKeyValue);
            }
            catch (System.Exception ex)
            {
                Logger.HandleRADError(ex, "Error in CRegistryUtilities.GetDrawingsPathFromRegistry");
            }

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogParameter<char>("System.String", strValueString);
                Logger.m_log.LogFunctionEnd("CRegistryUtilities.GetDrawingsPathFromRegistry");
            }
            return strValueString;
        }
        /// <summary>
        /// Stores the attribute viewer's driven attribute, driven parameter and key value for
        /// strProgID under the current user's ContentExplorer subkey, and creates that subkey when
        /// it is missing. Each non-empty argument is written as a string value and each empty one
        /// removes its value, so clearing a selection leaves no stale entry behind. strKeyValue
        /// must not be null, because its Length is read.
        /// </summary>
        public static void SaveLookupTableDataToRegistry(string strDrivenAttributeName,string strDrivenParameterName, string strKeyValue, string strProgID)
        {
            RegistryKey srkRegistryKey = Registry.CurrentUser;
            const string strContentExplorerCUSubKey = @"SOFTWARE\Pelrenor\Applications\{0}\Environments\Sketch\ContentExplorer";
            string sContentExplorerRegistrySubKeyCU = string.Format(strContentExplorerCUSubKey, strProgID);

            // The key is opened writable so that SetValue and DeleteValue below are allowed; null
            // here means the subkey does not exist.
            srkRegistryKey = Registry.CurrentUser.OpenSubKey(sContentExplorerRegistrySubKeyCU, true);
            // The formatted path always contains the fixed text, so the emptiness test always
            // passes and a missing subkey is always created.
            if (srkRegistryKey == null && !string.IsNullOrEmpty(sContentExplorerRegistrySubKeyCU))
            {
                srkRegistryKey = Registry.CurrentUser.CreateSubKey(sContentExplorerRegistrySubKeyCU);
            }
            if (srkRegistryKey != null)
            {
                try
                {
                if(!string.IsNullOrEmpty(strDrivenAttributeName))
                {
                    srkRegistryKey.SetValue(STR_AttributeViewerDrivenAttributeName, strDrivenAttributeName,
                                            RegistryValueKind.String);
                }
                else
                {
                    // Passing false makes DeleteValue do nothing when the value is already absent,
                    // instead of throwing.
                    srkRegistryKey.DeleteValue(STR_AttributeViewerDrivenAttributeName, false);
                }

                if (!string.IsNullOrEmpty(strDrivenParameterName))
                {
                    srkRegistryKey.SetValue(STR_AttributeViewerDrivenParameterName, strDrivenParameterName,
                                            RegistryValueKind.String);
                }
                else
                {
                    srkRegistryKey.DeleteValue(STR_AttributeViewerDrivenParameterName, false);
                }

                if (!string.IsNullOrEmpty(strKeyValue))
                {
                    srkRegistryKey.SetValue(STR_AttributeViewerKeyValue, strKeyValue, RegistryValueKind.String);
                }
                else
                {
                    srkRegistryKey.DeleteValue(STR_AttributeViewerKeyValue, false);
                }
                }
                finally
                {
                    srkRegistryKey.Close();
                }
            }
        }

        /// <summary>
        /// Writes lValue as a DWord named strValueName under strSubKey of hKey. With bCreateKey
        /// true the subkey is opened or created writable. With false, an absent subkey makes
        /// OpenSubKey return null and nothing is written. A DWord holds 32 bits, so a value outside
        /// the Int32 range makes SetValue throw, and HandleRADError receives the exception.
        /// </summary>
        public static void SetRegistryValueLong(RegistryKey hKey, string strSubKey, string strValueName, long lValue, bool bCreateKey = true)
        {
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("CRegistryUtilities.SetRegistryValueLong", null, 5);
                Logger.m_log.LogParameter("object", hKey);
                Logger.m_log.LogParameter<char>("System.String", strSubKey);
                Logger.m_log.LogParameter<char>("System.String", strValueName);
                Logger.m_log.LogParameter("System.Int32", lValue);
                Logger.m_log.LogParameter("System.Boolean", bCreateKey);
            }
            try
            {
                RegistryKey srkRegistryKey;
                if (bCreateKey)
                {
                    srkRegistryKey = hKey.CreateSubKey(strSubKey);
                }
                else
                {
                    srkRegistryKey = hKey.OpenSubKey(strSubKey, RegistryKeyPermissionCheck.ReadWriteSubTree);
                }
                if (srkRegistryKey != null)
                {
                    try
                    {
                        srkRegistryKey.SetValue(strValueName, lValue, RegistryValueKind.DWord);
                    }
                    finally
                    {
                        srkRegistryKey.Close();
                    }
                }
            }
            catch (System.Exception ex)
            {
                Logger.HandleRADError(ex, "Error in CRegistryUtilities.SetRegistryValueLong");
            }
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionEnd("CRegistryUtilities.SetRegistryValueLong");
            }
        }
        /// <summary>
        /// Reads strValueName under strSubKey read-only and converts it with Convert.ToInt64. A
        /// missing subkey leaves 0. A missing value makes GetValue return null, which
        /// Convert.ToInt64 also turns into 0. A stored string such as "12" becomes 12, while
        /// non-numeric text throws, is logged, and leaves the result at 0.
        /// </summary>
        public static long GetRegistryValueLong(RegistryKey hKey, string strSubKey, string strValueName)
        {
            RegistryKey hkey;
            long lValue = 0;
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("CRegistryUtilities.GetRegistryValueLong", null, 3);
                Logger.m_log.LogParameter("object", hKey);
                Logger.m_log.LogParameter<char>("System.String", strSubKey);
                Logger.m_log.LogParameter<char>("System.String", strValueName);
            }
            try
            {
                hkey = hKey.OpenSubKey(strSubKey, RegistryKeyPermissionCheck.ReadSubTree);
                if (hkey != null)
                {
                    try
                    {
                        lValue = System.Convert.ToInt64(hkey.GetValue(strValueName));
                    }
                    finally
                    {
                        hkey.Close();
                    }
                }
            }
            catch (System.Exception ex)
            {
                Logger.HandleRADError(ex, "Error in CRegistryUtilities.GetRegistryValueLong");
            }
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogParameter("Out", lValue);
                Logger.m_log.LogFunctionEnd("CRegistryUtilities.GetRegistryValueLong");
            }
            return lValue;
        }
        /// <summary>
        /// Returns the HelpDir value of the Setup subkey for progID. Unlike the getters above, an
        /// empty progID falls back to the default application just as null does.
        /// </summary>
        public static string GetResourceDirFromRegistry(string progID = null)
        {
            string strRegistryKeyValue = null;
            string strValueString = null;
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("CRegistryUtilities.GetResourceDirFromRegistry", null, 1);
                Logger.m_log.LogParameter<char>("System.String", progID);
            }
            try
            {
                if (!string.IsNullOrEmpty(progID))
                {
                    strRegistryKeyValue = "Software\\Pelrenor\\Applications\\" + progID + "\\Setup";
                }
                else
                {
                    strRegistryKeyValue = "Software\\Pelrenor\\Applications\\Imagineer.Application\\Setup";
                }
                strValueString = CRegistryUtilities.GetRegistryValueString(Registry.LocalMachine, strRegistryKeyValue, "HelpDir");
            }
            catch (System.Exception ex)
            {
                Logger.HandleRADError(ex, "Error in CRegistryUtilities.GetResourceDirFromRegistry");
            }

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogParameter<char>("System.String", strValueString);
                Logger.m_log.LogFunctionEnd("CRegistryUtilities.GetResourceDirFromRegistry");
            }
            return strValueString;
        }
        /// <summary>
        /// Reads the default value of the RADEXE subkey, which holds an executable path, and turns
        /// it into a resource folder path by replacing the file name. A null or empty progID
        /// selects the default application.
        /// </summary>
        public static string GetDevResourceDirFromRegistry(string progID = null)
        {
            string strRegistryKeyValue = null;
            string strValueString = null;
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("CRegistryUtilities.GetDevResourceDirFromRegistry", null, 1);
                Logger.m_log.LogParameter<char>("System.String", progID);
            }
            try
            {
                if (!string.IsNullOrEmpty(progID))
                {
                    strRegistryKeyValue = "Software\\Pelrenor\\Applications\\" + progID + "\\RADEXE";
                }
                else
                {
                    strRegistryKeyValue = "Software\\Pelrenor\\Applications\\Imagineer.Application\\RADEXE";
                }
                // The empty value name selects the key's default value.
                strValueString = CRegistryUtilities.GetRegistryValueString(Registry.LocalMachine, strRegistryKeyValue, "");
                if (!string.IsNullOrEmpty(strValueString))
                {
                    // Uppercasing first makes the matches below independent of the stored path's
                    // case, while the inserted text keeps its own case.
                    strValueString = strValueString.ToUpper();
                    const string debugRes = @"DEBUG\DRAFT.EXE";
                    const string exeRes = @"DRAFT.EXE";
                    const string sixRes = @"resdlls\0009";
                    // Example: C:\APP\BIN\DEBUG\DRAFT.EXE contains the debug pattern, and
                    // replacing DEBUG\DRAFT.EXE gives C:\APP\BIN\resdlls\0009, so the debug folder
                    // is dropped along with the file name.
                    bool flag = strValueString.Contains(@"BIN\DEBUG\DRAFT.EXE");
                    if (flag)
                    {
                        strValueString = strValueString.Replace(debugRes, sixRes);
                    }
                    else
                    {
                        // Otherwise only the file name is swapped, e.g. C:\APP\DRAFT.EXE becomes
                        // C:\APP\resdlls\0009. A path without DRAFT.EXE is returned uppercased and
                        // otherwise unchanged.
                        flag = strValueString.Contains(exeRes);
                        strValueString = strValueString.Replace(exeRes, sixRes);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Logger.HandleRADError(ex, "Error in CRegistryUtilities.GetDevResourceDirFromRegistry");
            }

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogParameter<char>("System.String", strValueString);
                Logger.m_log.LogFunctionEnd("CRegistryUtilities.GetDevResourceDirFromRegistry");
            }
            return strValueString;
        }
    }
}
