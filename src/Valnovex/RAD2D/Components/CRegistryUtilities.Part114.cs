/*
 * Reads and writes product settings kept in the Windows registry under per-application keys named
 * by a program ID, and uses a fixed default application key when no ID is given. The path getters
 * build a subkey path from the ID and pass it to GetRegistryValueString, which opens that subkey
 * under HKEY_LOCAL_MACHINE and returns one string value. GetDevResourceDirFromRegistry then
 * rewrites that value into a resource folder path. SaveLookupTableDataToRegistry writes or deletes
 * three lookup selection values under HKEY_CURRENT_USER, and the Long pair reads and writes DWORD
 * values under any key the caller passes. Every method except SaveLookupTableDataToRegistry logs
 * entry, parameters and result when logging is on, and catches exceptions and passes them to
 * Logger.HandleRADError.
 */
namespace Valnovex.RAD2D.Components
{
    using System;
    using System.Linq;
    using Valnovex.RAD2D.Components.ErrorLogger;
    using Microsoft.Win32;
    using System.Runtime.InteropServices;
    using Valnovex.RAD2D.Components.SessionManager;

    /// <summary>
    /// Static and internal, so it keeps no state between calls; each call opens its own subkey
    /// handle.
    /// </summary>
    internal static class CRegistryUtilities
    {
        /// <summary>
        /// Names of the three registry values that SaveLookupTableDataToRegistry writes or deletes
        /// under the ContentExplorer key. Constnts holds the same text in static fields, so the two
        /// sets must stay equal for code using either set to reach the same values.
        /// </summary>
        public const string STR_AttributeViewerDrivenParameterName = "AttributeViewerDrivenParameterName";
        public const string STR_AttributeViewerDrivenAttributeName = "AttributeViewerDrivenAttributeName";
        public const string STR_AttributeViewerKeyValue = "AttributeViewerKeyValue";

        /// This function retrieves the value of a symbol from the registry; if the item cannot be found,
        /// then the function just returns an empty string.
        /// HKEY containing subkey
        /// Name of subkey
        /// Name of desired value
        /// Desired value or empty string
        internal static string GetRegistryValueString(RegistryKey myName, string sSubKey, string sValueName = null)
        {
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("CRegistryUtilities.GetRegistryValueString", null, 3);
                Logger.m_log.LogParameter("System.String", myName);
                Logger.m_log.LogParameter("System.String", sSubKey);
                Logger.m_log.LogParameter("System.String", sValueName);
            }

            // The result is "" when the subkey does not exist or when an exception is thrown
            // before the assignment. When the subkey exists but lacks the value, GetValue returns
            // null and the cast passes null through, so a missing setting can come back as either
            // "" or null.
            string sRetVal = "";

            try
            {
                // OpenSubKey with one argument opens the key read-only and returns null rather
                // than throwing when the subkey is missing. A null myName throws here and is
                // handled by the catch.
                RegistryKey hKey = myName.OpenSubKey(sSubKey);

                if (hKey != null)
                {
                    // A null or empty sValueName reads the key's unnamed default value, which is
                    // how the path getters read their setting. A value stored as a non-string
                    // kind, such as a DWORD, makes the cast throw, which leaves sRetVal as "".
                    try
                    {
                        sRetVal = (string)hKey.GetValue(sValueName);
                    }
                    finally
                    {
                        hKey.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.HandleRADError(ex, "Error in CRegistryUtilities.GetRegistryValueString");
            }

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogParameter("Out", sRetVal);
                Logger.m_log.LogFunctionEnd("CRegistryUtilities.GetRegistryValueString");
            }

            return sRetVal;
        }

        /// This function retrieves the Help File from the registry.
        /// If there is an error or no value can be found, a null will be returned.
        /// App Product ID
        /// Name and path of help file to be used or null if the help file
        /// cound not be determined from the registry
        public static string GetHelpFileNameFromRegistry(string strprogID = null)
        {
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("CRegistryUtilities.GetHelpFileNameFromRegistry", null, 1);
                Logger.m_log.LogParameter("System.String", strprogID);
            }

            // Stays null only if something throws before the registry read assigns it; otherwise
            // it holds whatever GetRegistryValueString returned.
            string strTmp = null;

            try
            {
                string strPath = null;

                // Only null selects the default application key. An empty string is concatenated
                // as it is, which gives a path with an empty segment.
                if (strprogID == null)
                {
                    strPath = $@"Software\Pelrenor\Applications\SmartSketch.Application\Help\HelpFile";
                }
                else
                {
                    // For example, a program ID of My.App gives
                    // ...\Applications\My.App\Help\HelpFile, and the default value of that key is
                    // read.
                    strPath = @"Software\Pelrenor\Applications\" + strprogID + @"\Help\HelpFile";
                }

                // The value name is null, so the help file name comes from the key's default
                // value.
                strTmp = GetRegistryValueString(Registry.LocalMachine, strPath, null);

                if (!string.IsNullOrEmpty(strTmp) && strTmp.IndexOf(".") < 0)
                {
                    strTmp = strTmp + ".chm";
                }
            }
            catch (Exception ex)
            {
                Logger.HandleRADError(ex, "Error in CRegistryUtilities.GetHelpFileNameFromRegistry");
            }

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogParameter("Out", strTmp);
                Logger.m_log.LogFunctionEnd("CRegistryUtilities.GetHelpFileNameFromRegistry");
            }

            return strTmp;
        }

        /// This function retrieves the Lookup Tables path from the registry.
        /// If there is an error or no value can be found, a null will be returned.
        /// App Product ID
        /// Path of lookup tables path to be used or null if the path was not
        /// determined from the registry
        public static string GetLookupTablesPathFromRegistry(string strprogID = null)
        {
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("CRegistryUtilities.GetLookupTablesPathFromRegistry", null, 1);
                Logger.m_log.LogParameter("System.String", strprogID);
            }

            string strTmp = null;

            try
            {
                string strPath = null;

                // As in the help file lookup, only null picks the default application. The result
                // is the default value of the LookupTablesPath subkey, or "" when that subkey is
                // missing, because GetRegistryValueString catches its own failures.
                if (strprogID == null)
                {
                    strPath = $@"Software\Pelrenor\Applications\SmartSketch.Application\LookupTablesPath";
                }
                else
                {
                    strPath = @"Software\Pelrenor\Applications\" + strprogID + @"\LookupTablesPath";
                }

                strTmp = GetRegistryValueString(Registry.LocalMachine, strPath, null);
            }
            catch (Exception ex)
            {
                Logger.HandleRADError(ex, "Error in CRegistryUtilities.GetLookupTablesPathFromRegistry");
            }

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogParameter("Out", strTmp);
                Logger.m_log.LogFunctionEnd("CRegistryUtilities.GetLookupTablesPathFromRegistry");
            }

            return strTmp;
        }

        /// This function retrieves the Drawings path from the registry.
        /// App Product ID
        /// Drawings path
        public static string GetDrawingsPathFromRegistry(string strProgID)
        {
            // strTmp starts as "", so an exception before the read yields "" rather than null.
            string strPath = "";
            string strTmp = "";

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("CRegistryUtilities.GetDrawingsPathFromRegistry", null, 1);
                Logger.m_log.LogParameter("System.String", strProgID);
            }

            try
            {
                // The parameter has no default argument, but a null value still selects the
                // default application key.
                if (strProgID == null)
                {
                    strPath = $@"Software\Pelrenor\Applications\SmartSketch.Application\DrawingsPath";
                }
                else
                {
                    strPath = @"Software\Pelrenor\Applications\" + strProgID + @"\DrawingsPath";
                }

                strTmp = GetRegistryValueString(Registry.LocalMachine, strPath, null);
            }
            catch (Exception ex)
            {
                Logger.HandleRADError(ex, "Error in CRegistryUtilities.GetDrawingsPathFromRegistry");
            }

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogParameter("System.String", strTmp);
                Logger.m_log.LogFunctionEnd("CRegistryUtilities.GetDrawingsPathFromRegistry");
            }

            return strTmp;
        }

        /// This method Saves the Driven Attrib Name, Driven Param, and KeyValue to the Registry.
        /// Sketch Environment Driven Attribute name to this Symbol at Runtime.
        /// Sketch Environment Driven parameter name to this Symbol at Runtime
        /// Parameter value of the KeyValue field.
        public static void SaveLookupTableDataToRegistry(string strDrivenAttributeName, string strDrivenParameterName, string strKeyValue, string strProgID)
        {
            Microsoft.Win32.RegistryKey hkResult = Registry.CurrentUser;

            //Create a SubKey if not found
            string strSubKey = "SOFTWARE\\Pelrenor\\Applications\\" + strProgID + "\\Environments\\Sketch\\ContentExplorer";
            // Opens the ContentExplorer key for writing (the second argument is true) under
            // HKEY_CURRENT_USER; null means the key does not exist yet. The program ID is inserted
            // directly, so My.App gives
            // ...\Applications\My.App\Environments\Sketch\ContentExplorer. This method has no
            // try/catch, so registry or permission failures propagate to the caller.
            hkResult = Registry.CurrentUser.OpenSubKey(strSubKey, true);

            if (hkResult == null)
            {
                if (!string.IsNullOrEmpty(strSubKey))
                {
                    // CreateSubKey creates every missing level of the path and returns the key
                    // open for writing.
                    hkResult = Registry.CurrentUser.CreateSubKey(strSubKey);
                }
            }

            if (null != hkResult)
            {
                // All three values follow the same rule. A non-empty argument is written as
                // REG_SZ, while null or empty removes the value, so a blank selection leaves no
                // value behind rather than an empty string.
                if (false == String.IsNullOrEmpty(strDrivenAttributeName)) // Set only If Not null Or Empty
                {
                    hkResult.SetValue(CRegistryUtilities.STR_AttributeViewerDrivenAttributeName, strDrivenAttributeName, RegistryValueKind.String);
                }
                else  // Else it should be blank, So delete the registry Key Value
                {
                    // Passing false makes DeleteValue do nothing when the value is already absent,
                    // so repeatedly saving a blank field does not throw.
                    hkResult.DeleteValue(CRegistryUtilities.STR_AttributeViewerDrivenAttributeName, false);
                }


                if (false == String.IsNullOrEmpty(strDrivenParameterName)) // Set only If Not null Or Empty
                {
                    hkResult.SetValue(CRegistryUtilities.STR_AttributeViewerDrivenParameterName, strDrivenParameterName, RegistryValueKind.String);
                }
                else  // Else it should be blank, So delete the registry Key Value
                {
                    hkResult.DeleteValue(CRegistryUtilities.STR_AttributeViewerDrivenParameterName, false);
                }

                if (false == String.IsNullOrEmpty(strKeyValue)) // Set only If Not null Or Empty
                {
                    hkResult.SetValue(CRegistryUtilities.STR_AttributeViewerKeyValue, strKeyValue, RegistryValueKind.String);
                }
                else  // Else it should be blank, So delete the registry Key Value
                {
                    hkResult.DeleteValue(CRegistryUtilities.STR_AttributeViewerKeyValue, false);
                }

                hkResult.Close();
            }
        }

        /// <summary>
        /// Writes lValue as a DWORD under hKey\strSubKey. With bCreateKey true the subkey is
        /// created, or opened for writing if it already exists. With false it is only opened for
        /// read-write, and a missing subkey means nothing is written and nothing is logged. Because
        /// a DWORD holds 32 signed bits, SetValue must convert the long: 2147483647 fits, but
        /// 2147483648 cannot be converted, so SetValue throws and the catch logs it without writing
        /// anything.
        /// </summary>
        public static void SetRegistryValueLong(RegistryKey hKey, string strSubKey, string strValueName, long lValue, bool bCreateKey = true)
        {
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("CRegistryUtilities.SetRegistryValueLong", null, 5);
                Logger.m_log.LogParameter("object", hKey);
                Logger.m_log.LogParameter("System.String", strSubKey);
                Logger.m_log.LogParameter("System.String", strValueName);
                Logger.m_log.LogParameter("System.Int32", lValue);
                Logger.m_log.LogParameter("System.Boolean", bCreateKey);
            }

            try
            {
                RegistryKey hKeyChild;

                //Create a SubKey if not found                
                if (bCreateKey)
                {
                    hKeyChild = hKey.CreateSubKey(strSubKey);
                }
                else
                {
                    hKeyChild = hKey.OpenSubKey(strSubKey, RegistryKeyPermissionCheck.ReadWriteSubTree);
                }

                if (hKeyChild != null)
                {
                    try
                    {
                        hKeyChild.SetValue(strValueName, lValue, RegistryValueKind.DWord);
                    }
                    finally
                    {
                        hKeyChild.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.HandleRADError(ex, "Error in CRegistryUtilities.SetRegistryValueLong");
            }
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionEnd("CRegistryUtilities.SetRegistryValueLong");
            }
        }

        /// <summary>
        /// Opens the subkey read-only and converts the value with Convert.ToInt64. A missing subkey
        /// leaves 0, and a missing value makes GetValue return null, which also converts to 0. A
        /// DWORD or QWORD converts directly, a string such as "12" parses to 12, and a non-numeric
        /// string throws FormatException, which is logged and leaves 0. A stored 0 therefore looks
        /// the same as a missing setting.
        /// </summary>
        public static long GetRegistryValueLong(RegistryKey hKey, string strSubKey, string strValueName)
        {
            RegistryKey hKeyChild;
            long lValue = 0;

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("CRegistryUtilities.GetRegistryValueLong", null, 3);
                Logger.m_log.LogParameter("object", hKey);
                Logger.m_log.LogParameter("System.String", strSubKey);
                Logger.m_log.LogParameter("System.String", strValueName);
            }

            try
            {
                hKeyChild = hKey.OpenSubKey(strSubKey, RegistryKeyPermissionCheck.ReadSubTree);
                if (hKeyChild != null)
                {
                    try
                    {
                        lValue = Convert.ToInt64(hKeyChild.GetValue(strValueName));
                    }
                    finally
                    {
                        hKeyChild.Close();
                    }
                }
            }
            catch (Exception ex)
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

        /// This function retrieves the Resource Help Dir path from the registry.
        /// If there is an error or no value can be found, a null will be returned.
        /// App Product ID
        /// Name and path of help file to be used or null if the help file
        /// cound not be determined from the registry
        public static string GetResourceDirFromRegistry(string progID = null)
        {
            string strPath = null;
            string strTmp = null;

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("CRegistryUtilities.GetResourceDirFromRegistry", null, 1);
                Logger.m_log.LogParameter("System.String", progID);
            }

            try
            {
                // Unlike the getters above, an empty program ID also selects the default
                // application here. This default key differs from the one the help, lookup and
                // drawing getters use.
                if (string.IsNullOrEmpty(progID))
                {
                    strPath = $@"Software\Pelrenor\Applications\Imagineer.Application\Setup";
                }
                else
                {
                    strPath = @"Software\Pelrenor\Applications\" + progID + @"\Setup";
                }

                // Reads the named value HelpDir from the Setup subkey rather than the key's
                // default value.
                strTmp = GetRegistryValueString(Registry.LocalMachine, strPath, "HelpDir");
            }
            catch (Exception ex)
            {
                Logger.HandleRADError(ex, "Error in CRegistryUtilities.GetResourceDirFromRegistry");
            }

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogParameter("System.String", strTmp);
                Logger.m_log.LogFunctionEnd("CRegistryUtilities.GetResourceDirFromRegistry");
            }

            return strTmp;
        }

        /// This function retrieves the Dev Resource Dir path from the registry.
        /// If there is an error or no value can be found, a null will be returned.
        /// App Product ID
        /// Resource directory path or null if it
        /// cound not be determined from the registry
        public static string GetDevResourceDirFromRegistry(string progID = null)
        {
            string strPath = null;
            string strTmp = null;

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("CRegistryUtilities.GetDevResourceDirFromRegistry", null, 1);
                Logger.m_log.LogParameter("System.String", progID);
            }

            try
            {
                if (string.IsNullOrEmpty(progID))
                {
                    strPath = $@"Software\Pelrenor\Applications\Imagineer.Application\RADEXE";
                }
                else
                {
                    strPath = @"Software\Pelrenor\Applications\" + progID + @"\RADEXE";
                }

                // An empty value name reads the RADEXE key's default value, which the steps below
                // treat as a path to DRAFT.EXE.
                strTmp = GetRegistryValueString(Registry.LocalMachine, strPath, "");

                if (!string.IsNullOrEmpty(strTmp))
                {
                    // The path is upper-cased first so that the case-sensitive Contains and
                    // Replace calls match any casing. The inserted resdlls\0009 stays lower case,
                    // so the result mixes cases.
                    strTmp = strTmp.ToUpper();

                    // A path under BIN\DEBUG also loses the DEBUG folder:
                    // C:\SRC\BIN\DEBUG\DRAFT.EXE becomes C:\SRC\BIN\resdlls\0009.
                    var retVal = strTmp.Contains(@"BIN\DEBUG\DRAFT.EXE");
                    if (retVal)
                    {
                        strTmp = strTmp.Replace(@"DEBUG\DRAFT.EXE", @"resdlls\0009");
                    }
                    else
                    {
                        // Otherwise only the file name is swapped: C:\APP\DRAFT.EXE becomes
                        // C:\APP\resdlls\0009. A path without DRAFT.EXE is returned unchanged
                        // apart from upper-casing.
                        retVal = strTmp.Contains(@"DRAFT.EXE");
                        strTmp = strTmp.Replace(@"DRAFT.EXE", @"resdlls\0009");
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.HandleRADError(ex, "Error in CRegistryUtilities.GetDevResourceDirFromRegistry");
            }

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogParameter("System.String", strTmp);
                Logger.m_log.LogFunctionEnd("CRegistryUtilities.GetDevResourceDirFromRegistry");
            }

            return strTmp;
        }
    }
}
