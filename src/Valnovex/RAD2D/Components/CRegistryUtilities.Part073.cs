/*
 * Reads and writes registry values for the application. A core reader opens a subkey, fetches one
 * value and closes it. Path helpers build a per-program key path and call that reader under
 * HKEY_LOCAL_MACHINE; when no ProgID is given they fall back to a fixed default program key.
 * Lookup-table settings and long values are written rather than read, and the lookup-table
 * settings go under HKEY_CURRENT_USER. Apart from the lookup-table writer, every method wraps its
 * work in a try/catch that passes failures to the error logger and returns a default. Each of
 * those methods also brackets its work with optional function-start and function-end logging.
 */
using System;
using System.Linq;
using Microsoft.Win32;

namespace Valnovex.RAD2D.Components
{
    /// <summary>
    /// Stateless: every member is static, and each call opens and closes its own subkey handle.
    /// </summary>
    internal static class CRegistryUtilities
    {
        #region Constants

        /// <summary>
        /// These are the registry value names that SaveLookupTableDataToRegistry writes or deletes
        /// under the ContentExplorer key; each constant's text is the value name itself.
        /// </summary>
        public const string STR_AttributeViewerDrivenParameterName = "AttributeViewerDrivenParameterName";
        public const string STR_AttributeViewerDrivenAttributeName = "AttributeViewerDrivenAttributeName";
        public const string STR_AttributeViewerKeyValue = "AttributeViewerKeyValue";

        #endregion

        #region Methods

        /// <summary>
        /// Opens sSubKey read-only under myName and returns the named value cast to String; a null
        /// or empty sValueName reads the key's default (unnamed) value. The result is the empty
        /// string when the subkey does not exist, and null when the subkey exists but the value
        /// does not. A value that is not a string makes the cast throw; the catch logs it and the
        /// caller gets the empty string.
        /// </summary>
        internal static String GetRegistryValueString(RegistryKey myName, String sSubKey, String sValueName = null)
        {

            if (ErrorLogger.Logger.m_log.IsLogging())
            {
                ErrorLogger.Logger.m_log.LogFunctionStart("CRegistryUtilities.GetRegistryValueString", null, 3);
                ErrorLogger.Logger.m_log.LogParameter("System.String", myName);
                ErrorLogger.Logger.m_log.LogParameter("System.String", sSubKey);
                ErrorLogger.Logger.m_log.LogParameter("System.String", sValueName);
                
            }

            // Starts as empty, so a missing subkey or a caught exception yields the empty string
            // rather than null.
            String sRetVal = "";
          
            try
            {
                RegistryKey hSubKey = myName.OpenSubKey(sSubKey);

                if (hSubKey != null)
                {
                    try
                    {
                        sRetVal = (String)hSubKey.GetValue(sValueName);
                    }
                    finally
                    {
                        hSubKey.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.Logger.HandleRADError(ex, "Error in CRegistryUtilities.GetRegistryValueString");

            }
            
            if (ErrorLogger.Logger.m_log.IsLogging())
            {
                ErrorLogger.Logger.m_log.LogParameter("Out", sRetVal);
                ErrorLogger.Logger.m_log.LogFunctionEnd("CRegistryUtilities.GetRegistryValueString");
            }
            return sRetVal;
        }

        /// <summary>
        /// Returns the help filename stored in the Smartsketch key in the registry.
        /// </summary>
        /// <param name="strprogID">progID of the application.</param>
        /// <returns></returns>
        public static String GetHelpFileNameFromRegistry(String strprogID = null)
        {

            if (ErrorLogger.Logger.m_log.IsLogging())
            {
                ErrorLogger.Logger.m_log.LogFunctionStart("CRegistryUtilities.GetHelpFileNameFromRegistry", null, 1);
                ErrorLogger.Logger.m_log.LogParameter("System.String", strprogID);
                
            }
            String sRetVal = null;

            try
            {
                String sSubkey = null;
                // A null ProgID reads the fixed default program key. Any other value, even an
                // empty one, is inserted as one path segment, e.g. "Draft.Application" gives
                // ...\Applications\Draft.Application\Help\HelpFile.
                if (strprogID == null)
                {
                    sSubkey = @"Software\Pelrenor\Applications\SmartSketch.Application\Help\HelpFile";
                }
                else
                {
                    sSubkey = @"Software\Pelrenor\Applications\" + strprogID + @"\Help\HelpFile";
                }
                // Passing null reads the default value of the HelpFile key itself, not a named
                // value under it.
                sRetVal = GetRegistryValueString(Registry.LocalMachine, sSubkey, null) ?? "";

                // Appends .chm only to a bare name with no dot anywhere: "UserGuide" becomes
                // "UserGuide.chm", while "UserGuide.htm" is returned unchanged. An empty result
                // stays empty.
                if (sRetVal.Length > 0 && sRetVal.IndexOf(".") < 0)
                {
                    sRetVal = sRetVal + ".chm";
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.Logger.HandleRADError(ex, "Error in CRegistryUtilities.GetHelpFileNameFromRegistry");
            }

            if (ErrorLogger.Logger.m_log.IsLogging())
            {
                ErrorLogger.Logger.m_log.LogParameter("Out", sRetVal);
                ErrorLogger.Logger.m_log.LogFunctionEnd("CRegistryUtilities.GetHelpFileNameFromRegistry");
            }
            return sRetVal;
        }

        /// <summary>
        /// Returns the lookuptablespath stored in the Smartsketch key in the registry.
        /// </summary>
        /// <param name="strprogID">progID of the application.</param>
        /// <returns></returns>
        public static String GetLookupTablesPathFromRegistry(String strprogID = null)
        {

            if (ErrorLogger.Logger.m_log.IsLogging())
            {
                ErrorLogger.Logger.m_log.LogFunctionStart("CRegistryUtilities.GetLookupTablesPathFromRegistry", null, 1);
                ErrorLogger.Logger.m_log.LogParameter("System.String", strprogID);

            }
            String sRetVal = null;

            try
            {
                String sSubkey = null;
                // Uses the same key layout as the help-file lookup but ends at LookupTablesPath.
                // The key's default value is returned unchanged, so an absent key yields the empty
                // string.
                if (strprogID == null)
                {
                    sSubkey = @"Software\Pelrenor\Applications\SmartSketch.Application\LookupTablesPath";
                }
                else
                {
                    sSubkey = @"Software\Pelrenor\Applications\" + strprogID + @"\LookupTablesPath";
                }
                sRetVal = GetRegistryValueString(Registry.LocalMachine, sSubkey, null);
            }
            catch (Exception ex)
            {
                ErrorLogger.Logger.HandleRADError(ex, "Error in CRegistryUtilities.GetLookupTablesPathFromRegistry");
            }

            if (ErrorLogger.Logger.m_log.IsLogging())
            {
                ErrorLogger.Logger.m_log.LogParameter("Out", sRetVal);
                ErrorLogger.Logger.m_log.LogFunctionEnd("CRegistryUtilities.GetLookupTablesPathFromRegistry");
            }
            return sRetVal;
        }

        /// <summary>
        /// Reads the default value of the DrawingsPath key for strProgID, or for the fixed default
        /// program key when strProgID is null. Unlike the two lookups above, the parameter has no
        /// default, so callers must pass it explicitly.
        /// </summary>
        public static String GetDrawingsPathFromRegistry(String strProgID)
        {
            String sRegPath = "";
            String sRetVal = "";

            if (ErrorLogger.Logger.m_log.IsLogging())
            {
                ErrorLogger.Logger.m_log.LogFunctionStart("CRegistryUtilities.GetDrawingsPathFromRegistry", null, 1);
                ErrorLogger.Logger.m_log.LogParameter("System.String", strProgID);

            }

            try
            {
                if (strProgID == null)
                {
                    sRegPath = "Software\\Pelrenor\\Applications\\SmartSketch.Application\\DrawingsPath";
                }
                else
                {
                    sRegPath = "Software\\Pelrenor\\Applications\\" + strProgID + "\\DrawingsPath";
                }

                sRetVal = GetRegistryValueString(Registry.LocalMachine, sRegPath, null);
            }
            catch (Exception ex)
            {
                ErrorLogger.Logger.HandleRADError(ex, "Error in CRegistryUtilities.GetDrawingsPathFromRegistry");

            }

            if (ErrorLogger.Logger.m_log.IsLogging())
            {
                ErrorLogger.Logger.m_log.LogParameter("System.String", sRetVal);
                ErrorLogger.Logger.m_log.LogFunctionEnd("CRegistryUtilities.GetDrawingsPathFromRegistry");
            }
            return sRetVal;
        }

        /// <summary>
        /// Writes the three lookup-table settings under the current user's ContentExplorer key for
        /// strProgID, creating the key if it is missing. Each setting is written as a string when
        /// non-empty and deleted when empty, so an empty argument clears a previously stored
        /// setting. This method has no try/catch or logging, so registry exceptions reach the
        /// caller.
        /// </summary>
        public static void SaveLookupTableDataToRegistry(String strDrivenAttributeName, String strDrivenParameterName, String strKeyValue, String strProgID)
        {
            //Default setup should store data in CUrrent User
            RegistryKey myKey = Registry.CurrentUser;
            String strRegistryPath = @"SOFTWARE\Pelrenor\Applications\" + strProgID + @"\Environments\Sketch\ContentExplorer";
            // Opened writable because values are set and deleted below. OpenSubKey returns null
            // when the key is missing, which triggers the create step.
            myKey = Registry.CurrentUser.OpenSubKey(strRegistryPath, true);
            if (myKey == null && !String.IsNullOrEmpty(strRegistryPath))
            {
                myKey = Registry.CurrentUser.CreateSubKey(strRegistryPath);
            }

            if (myKey != null)
            {
                if (!String.IsNullOrEmpty(strDrivenAttributeName))
                {
                    myKey.SetValue(STR_AttributeViewerDrivenAttributeName, strDrivenAttributeName, RegistryValueKind.String);
                }
                else
                {
                    // The false argument makes DeleteValue do nothing when the value is already
                    // absent, so clearing a setting that was never stored does not throw.
                    myKey.DeleteValue(STR_AttributeViewerDrivenAttributeName, false);
                }
                if (!String.IsNullOrEmpty(strDrivenParameterName))
                {
                    myKey.SetValue(STR_AttributeViewerDrivenParameterName, strDrivenParameterName, RegistryValueKind.String);
                }
                else
                {
                    myKey.DeleteValue(STR_AttributeViewerDrivenParameterName, false);
                }
                if (!String.IsNullOrEmpty(strKeyValue))
                {
                    myKey.SetValue(STR_AttributeViewerKeyValue, strKeyValue, RegistryValueKind.String);
                }
                else
                {
                    myKey.DeleteValue(STR_AttributeViewerKeyValue, false);
                }
                myKey.Close();
            }
        }

        /// <summary>
        /// Sets the long value of a key in the registry to the passed long value
        /// </summary>
        /// <param name="hKey">The registry key to search in</param>
        /// <param name="strSubKey">The subkey within the registry key to search in</param>
        /// <param name="strValueName">The name of the key receiving the value</param>
        /// <param name="lValue">The long value to write</param>
        /// <param name="bCreateKey">Create the specified registry key</param>
        public static void SetRegistryValueLong(RegistryKey hKey, String strSubKey, String strValueName, long lValue, bool bCreateKey = true )
        {
            if (ErrorLogger.Logger.m_log.IsLogging())
            {
                ErrorLogger.Logger.m_log.LogFunctionStart("CRegistryUtilities.SetRegistryValueLong", null, 5);
                ErrorLogger.Logger.m_log.LogParameter("object", hKey);
                ErrorLogger.Logger.m_log.LogParameter("System.String", strSubKey);
                ErrorLogger.Logger.m_log.LogParameter("System.String", strValueName);
                ErrorLogger.Logger.m_log.LogParameter("System.Int32", lValue);
                ErrorLogger.Logger.m_log.LogParameter("System.Boolean", bCreateKey);
              
            }

            try
            {
                RegistryKey hSubKey;
                // With bCreateKey true, CreateSubKey opens the key for writing, creating it if
                // needed. With false, a missing key returns null and nothing is written.
                if (bCreateKey)
                    hSubKey = hKey.CreateSubKey(strSubKey);
                else
                    hSubKey = hKey.OpenSubKey(strSubKey, RegistryKeyPermissionCheck.ReadWriteSubTree);
                if (hSubKey != null)
                {
                    // Stored as a 32-bit DWORD despite the long parameter. A value outside the
                    // Int32 range makes SetValue throw; the catch logs it and nothing is written.
                    try
                    {
                        hSubKey.SetValue(strValueName, lValue, RegistryValueKind.DWord);
                    }
                    finally
                    {
                        hSubKey.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.Logger.HandleRADError(ex, "Error in CRegistryUtilities.SetRegistryValueLong");
            }

            if (ErrorLogger.Logger.m_log.IsLogging())
            {
                ErrorLogger.Logger.m_log.LogFunctionEnd("CRegistryUtilities.SetRegistryValueLong");
            }
        }

        /// <summary>
        /// Returns the long value of a key in the registry
        /// </summary>
        /// <param name="hKey">The registry key to search in</param>
        /// <param name="strSubKey">The subkey within the registry key to search in</param>
        /// <param name="strValueName">The name of the key to search for</param>
        /// <returns>The long value of the key</returns>
        public static long GetRegistryValueLong(RegistryKey hKey, String strSubKey, String strValueName)
        {
            RegistryKey hSubKey;
            
            // Stays 0 when the subkey or value is missing or the read fails.
            long lRetVal = 0;

            if (ErrorLogger.Logger.m_log.IsLogging())
            {
                ErrorLogger.Logger.m_log.LogFunctionStart("CRegistryUtilities.GetRegistryValueLong", null, 3);
                ErrorLogger.Logger.m_log.LogParameter("object", hKey);
                ErrorLogger.Logger.m_log.LogParameter("System.String", strSubKey);
                ErrorLogger.Logger.m_log.LogParameter("System.String", strValueName);

            }

            try
            {
                hSubKey = hKey.OpenSubKey(strSubKey, RegistryKeyPermissionCheck.ReadSubTree);
                if (hSubKey != null)
                {
                    // Convert.ToInt64 turns a missing (null) value into 0 and accepts DWORD, QWORD
                    // or numeric-string data. A non-numeric string throws, and the catch leaves
                    // the result at 0.
                    try
                    {
                        lRetVal = Convert.ToInt64(hSubKey.GetValue(strValueName));
                    }
                    finally
                    {
                        hSubKey.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.Logger.HandleRADError(ex, "Error in CRegistryUtilities.GetRegistryValueLong");
            }

            if (ErrorLogger.Logger.m_log.IsLogging())
            {
                ErrorLogger.Logger.m_log.LogParameter("Out", lRetVal);
                ErrorLogger.Logger.m_log.LogFunctionEnd("CRegistryUtilities.GetRegistryValueLong");
            }

            return lRetVal;
        }

        /// <summary>
        /// Returns the location of the resource dll directories from the registry
        /// </summary>
        /// <param name="progID">The progID to use for exe based products</param>
        /// <returns>The resource dll directory</returns>
        public static String GetResourceDirFromRegistry(String progID = null)
        {
            String sHelpDir = null;
            String strSubKey = null;

            if (ErrorLogger.Logger.m_log.IsLogging())
            {
                ErrorLogger.Logger.m_log.LogFunctionStart("CRegistryUtilities.GetResourceDirFromRegistry", null, 1);
                ErrorLogger.Logger.m_log.LogParameter("System.String", progID);

            }

            try
            {
                // Uses IsNullOrEmpty, so an empty progID falls back to the default program's Setup
                // key just as null does. The directory returned is the key's HelpDir value, which
                // is null when that value is absent.
                if (String.IsNullOrEmpty(progID))
                    strSubKey = @"Software\Pelrenor\Applications\Imagineer.Application\Setup";
                else
                    strSubKey = @"Software\Pelrenor\Applications\" + progID + @"\Setup";

                sHelpDir = GetRegistryValueString(Registry.LocalMachine, strSubKey, "HelpDir");

            }
            catch (Exception ex)
            {
                ErrorLogger.Logger.HandleRADError(ex, "Error in CRegistryUtilities.GetResourceDirFromRegistry");
            }

            if (ErrorLogger.Logger.m_log.IsLogging())
            {
                ErrorLogger.Logger.m_log.LogParameter("System.String", sHelpDir);
                ErrorLogger.Logger.m_log.LogFunctionEnd("CRegistryUtilities.GetResourceDirFromRegistry");
            }
            return sHelpDir;
        }

        public static String GetDevResourceDirFromRegistry(String progID = null)
        {
            String sHelpDir = null;
            String strSubKey = null;

            if (ErrorLogger.Logger.m_log.IsLogging())
            {
                ErrorLogger.Logger.m_log.LogFunctionStart("CRegistryUtilities.GetDevResourceDirFromRegistry", null, 1);
                ErrorLogger.Logger.m_log.LogParameter("System.String", progID);

            }

            try
            {
                if (String.IsNullOrEmpty(progID))
                    strSubKey = @"Software\Pelrenor\Applications\Imagineer.Application\RADEXE";
                else
                    strSubKey = @"Software\Pelrenor\Applications\" + progID + @"\RADEXE";

                // An empty value name reads the default value of the RADEXE key, which the code
                // below treats as a path that may end in DRAFT.EXE.
                sHelpDir = GetRegistryValueString(Registry.LocalMachine, strSubKey, "");
                if (!String.IsNullOrEmpty(sHelpDir))
                {
                    // The whole path is upper-cased first so the searches below ignore case. The
                    // returned path is therefore in upper case, except for the inserted
                    // resdlls\0009 segment.
                    sHelpDir = sHelpDir.ToUpper();
                    bool bFoundStr = sHelpDir.Contains(@"BIN\DEBUG\DRAFT.EXE");
                    // A debug-build path also drops the DEBUG folder: C:\SRC\BIN\DEBUG\DRAFT.EXE
                    // becomes C:\SRC\BIN\resdlls\0009. Otherwise only the executable name is
                    // replaced, so C:\APP\DRAFT.EXE becomes C:\APP\resdlls\0009. A path without
                    // DRAFT.EXE comes back upper-cased but otherwise unchanged.
                    if (bFoundStr == true)
                        sHelpDir = sHelpDir.Replace(@"DEBUG\DRAFT.EXE", @"resdlls\0009");
                    else
                    {
                        bFoundStr = sHelpDir.Contains(@"DRAFT.EXE");
                        sHelpDir = sHelpDir.Replace(@"DRAFT.EXE", @"resdlls\0009");

                    }
                }

            }
            catch (Exception ex)
            {
                ErrorLogger.Logger.HandleRADError(ex, "Error in CRegistryUtilities.GetDevResourceDirFromRegistry");
            }

            if (ErrorLogger.Logger.m_log.IsLogging())
            {
                ErrorLogger.Logger.m_log.LogParameter("System.String", sHelpDir);
                ErrorLogger.Logger.m_log.LogFunctionEnd("CRegistryUtilities.GetDevResourceDirFromRegistry");
            }
            return sHelpDir;
        }
        #endregion

    }
}
