/*
 * Reads and writes application settings in the Windows registry through
 * Microsoft.Win32.RegistryKey. Most readers build a subkey path under the Applications key from a
 * program ID, using a fixed default ID when none is given. They pass it with Registry.LocalMachine
 * to GetRegistryValueString, which every string lookup goes through. SaveLookupTableDataToRegistry
 * writes or removes three named values under the current user's ContentExplorer key, and the Long
 * pair stores and reads DWORD values. Every method except SaveLookupTableDataToRegistry catches
 * exceptions, logs them through Logger.HandleRADError and returns its default or partial result.
 */
using System;
using Microsoft.Win32;
using Valnovex.RAD2D.Components;


namespace Valnovex.RAD2D.Components
{
    using ErrorLogger;

    internal static class CRegistryUtilities
    {
        #region Get and Set Data from Registry
        /// <summary>
        /// Opens sSubKey read-only under myName and reads sValueName; a null or empty name reads
        /// the key's default value. Returns "" when the subkey is missing or an error occurs, and
        /// null when the key exists but the value does not. A non-string value fails the cast, and
        /// the catch leaves the result at "".
        /// </summary>
        internal static string GetRegistryValueString(RegistryKey myName, string sSubKey, string sValueName = null)
        {
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("CRegistryUtilities.GetRegistryValueString", null, 3);
                Logger.m_log.LogParameter("System.String", myName);
                Logger.m_log.LogParameter("System.String", sSubKey);
                Logger.m_log.LogParameter("System.String", sValueName);
            }

            string strReturnValue = "";
            try
            {
                RegistryKey hKey = myName.OpenSubKey(sSubKey);
                if (hKey != null)
                {
                    try
                    {
                        strReturnValue = (string)hKey.GetValue(sValueName);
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
                Logger.m_log.LogParameter("Out", strReturnValue);
                Logger.m_log.LogFunctionEnd("CRegistryUtilities.GetRegistryValueString");
            }
            return strReturnValue;
        }


        /// <summary>
        /// Reads the default value of the HelpFile key. A name without any dot gets ".chm"
        /// appended, so "Manual" becomes "Manual.chm" while "Manual.hlp" stays as it is. A dot
        /// anywhere counts, including in a folder name. A missing key yields "", which becomes
        /// ".chm".
        /// </summary>
        public static string GetHelpFileNameFromRegistry(string strprogID=null)
        {
  
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("CRegistryUtilities.GetHelpFileNameFromRegistry", null, 1);
                Logger.m_log.LogParameter("System.String",strprogID);
            }

            string strHelpFileName = null;
            try
            {
                string strSubKey = null;
                if(strprogID==null)
                {
                    strSubKey = @"Software\Pelrenor\Applications\SmartSketch.Application\Help\HelpFile";
                }
                else
                {
                    strSubKey = @"Software\Pelrenor\Applications\" + strprogID + @"\Help\HelpFile";
                }
                strHelpFileName = GetRegistryValueString(Registry.LocalMachine, strSubKey) ?? "";
                if (strHelpFileName.IndexOf(".") < 0)
                {
                    strHelpFileName += ".chm";
                }
            }
            catch (Exception ex)
            {
 
                Logger.HandleRADError(ex, "Error in CRegistryUtilities.GetHelpFileNameFromRegistry");
            }
            
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogParameter("Out", strHelpFileName);
                Logger.m_log.LogFunctionEnd("CRegistryUtilities.GetHelpFileNameFromRegistry");

            }

            return strHelpFileName;
        }


        /// <summary>
        /// Reads the default value of the LookupTablesPath key and returns it unchanged, or "" when
        /// the key is missing.
        /// </summary>
        public static string GetLookupTablesPathFromRegistry(string strprogID=null)
        {

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("CRegistryUtilities.GetLookupTablesPathFromRegistry", null, 1);
                Logger.m_log.LogParameter("System.String", strprogID);
            }

            string straLookupPath = null;
            try
            {
                string strSubKey = null;
                if(strprogID==null)
                {
                    strSubKey = @"Software\Pelrenor\Applications\SmartSketch.Application\LookupTablesPath";
                }
                else
                {
                    strSubKey = @"Software\Pelrenor\Applications\" + strprogID + @"\LookupTablesPath";
                }

                straLookupPath = GetRegistryValueString(Registry.LocalMachine, strSubKey);
            }
            catch (Exception ex)
            {
                Logger.HandleRADError(ex, "Error in CRegistryUtilities.GetLookupTablesPathFromRegistry");
            }
            
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogParameter("Out", straLookupPath);
                Logger.m_log.LogFunctionEnd("CRegistryUtilities.GetLookupTablesPathFromRegistry");
            }
            return straLookupPath;
        }


        /// <summary>
        /// strProgID has no default value, but null still selects the fixed default ID. An empty
        /// string does not, and builds a path with an empty ID segment.
        /// </summary>
        public static string GetDrawingsPathFromRegistry(string strProgID)
        {
            string strSubKey = "";
            string strResult = "";

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("CRegistryUtilities.GetDrawingsPathFromRegistry", null, 1);
                Logger.m_log.LogParameter("System.String", strProgID);
            }
            try
            {
                if (strProgID == null)
                {
                    strSubKey = @"Software\Pelrenor\Applications\SmartSketch.Application\DrawingsPath";
                }
                else
                {
                    strSubKey = @"Software\Pelrenor\Applications\" + strProgID + @"\DrawingsPath";
                }

                strResult = GetRegistryValueString(Registry.LocalMachine, strSubKey);
            }
            catch (Exception ex)
            {
                Logger.HandleRADError(ex, "Error in CRegistryUtilities.GetDrawingsPathFromRegistry");
            }
            
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogParameter("System.String", strResult);
                Logger.m_log.LogFunctionEnd("CRegistryUtilities.GetDrawingsPathFromRegistry");
            }

            return strResult;
        }


        /// <summary>
        /// Value names written under the ContentExplorer key by SaveLookupTableDataToRegistry.
        /// </summary>
        public const string STR_AttributeViewerDrivenParameterName = "AttributeViewerDrivenParameterName";
        public const string STR_AttributeViewerDrivenAttributeName = "AttributeViewerDrivenAttributeName";
        public const string STR_AttributeViewerKeyValue = "AttributeViewerKeyValue";

        /// <summary>
        /// Writes to the current user's hive, not the machine-wide one the readers use. It has no
        /// try/catch, so registry errors propagate to the caller. So does a null strKeyValue, which
        /// is tested by Length unlike the other two.
        /// </summary>
        public static void SaveLookupTableDataToRegistry(string strDrivenAttributeName, string strDrivenParameterName, string strKeyValue,string strProgID)
        {
            RegistryKey hLookupAppDataKey = Registry.CurrentUser;
            string strsubkey = @"SOFTWARE\Pelrenor\Applications\" + strProgID +
                               @"\Environments\Sketch\ContentExplorer";
            // Opened writable so values can be set or deleted; if the key is absent, CreateSubKey
            // below creates it, and that also yields a writable key.
            hLookupAppDataKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(strsubkey, true);

            if (hLookupAppDataKey == null && (!string.IsNullOrEmpty(strsubkey)))
            {
                hLookupAppDataKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(strsubkey);
            }
            if (hLookupAppDataKey != null)
            {
                if (!string.IsNullOrEmpty(strDrivenAttributeName))
                {
                    hLookupAppDataKey.SetValue(STR_AttributeViewerDrivenAttributeName, strDrivenAttributeName, RegistryValueKind.String);
                }
                else
                {
                    // Empty or null input deletes the value. Passing false for throwOnMissingValue
                    // makes an absent value no error, so repeated saves of empty data succeed.
                    hLookupAppDataKey.DeleteValue(STR_AttributeViewerDrivenAttributeName, false);

                }
                if (!string.IsNullOrEmpty(strDrivenParameterName))
                {
                    hLookupAppDataKey.SetValue(STR_AttributeViewerDrivenParameterName, strDrivenParameterName, RegistryValueKind.String);
                }
                else
                {
                    hLookupAppDataKey.DeleteValue(STR_AttributeViewerDrivenParameterName, false);
                }
                if (!string.IsNullOrEmpty(strKeyValue))
                {
                    hLookupAppDataKey.SetValue(STR_AttributeViewerKeyValue, strKeyValue, RegistryValueKind.String);
                }
                else
                {
                    hLookupAppDataKey.DeleteValue(STR_AttributeViewerKeyValue, false);
                }
                hLookupAppDataKey.Close();
            }
        }

        /// <summary>
        /// With bCreateKey true, CreateSubKey opens or creates the subkey for writing. With false,
        /// only an existing subkey is opened, and nothing is written if it is missing. The value is
        /// stored as a DWORD, so lValue must fit in 32 bits; a larger value makes SetValue throw,
        /// which is logged and swallowed.
        /// </summary>
        public static void SetRegistryValueLong(RegistryKey hKey, string strSubKey, string strValueName, long lValue, bool bCreateKey=true)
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
                RegistryKey hWriteKey;
                if (bCreateKey)
                {
                    hWriteKey = hKey.CreateSubKey(strSubKey);
                }
                else
                {
                    hWriteKey = hKey.OpenSubKey(strSubKey, RegistryKeyPermissionCheck.ReadWriteSubTree);
                }
                if (hWriteKey != null)
                {
                    hWriteKey.SetValue(strValueName, lValue, RegistryValueKind.DWord);
                    hWriteKey.Close();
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
        /// Returns 0 when the subkey or value is missing, since Convert.ToInt64(null) is 0. It also
        /// returns 0, through the catch, when the stored value cannot be converted. Example: a
        /// DWORD 42 reads as 42L, and a string "12" reads as 12.
        /// </summary>
        public static long GetRegistryValueLong(RegistryKey hKey, string strSubKey, string strValueName)
        {

            RegistryKey hReadKey;
            long nvalue = 0;

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("CRegistryUtilities.GetRegistryValueLong", null, 3);
                Logger.m_log.LogParameter("object", hKey);
                Logger.m_log.LogParameter("System.String", strSubKey);
                Logger.m_log.LogParameter("System.String", strValueName);
            }

            try
            {
                hReadKey = hKey.OpenSubKey(strSubKey, RegistryKeyPermissionCheck.ReadSubTree);

                if (hReadKey != null)
                {
                    try
                    {
                        nvalue = Convert.ToInt64(hReadKey.GetValue(strValueName));
                    }
                    finally
                    {
                        hReadKey.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.HandleRADError(ex, "Error in CRegistryUtilities.GetRegistryValueLong");
            }
            
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogParameter("Out", nvalue);
                Logger.m_log.LogFunctionEnd("CRegistryUtilities.GetRegistryValueLong");
            }

            return nvalue;
        }

        /// <summary>
        /// Unlike the readers above, an empty progID also selects the default, and that default is
        /// a different fixed program ID. The named value HelpDir is read from the Setup subkey and
        /// returned as stored.
        /// </summary>
        public static string GetResourceDirFromRegistry(string progID = null)
        {
           
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("CRegistryUtilities.GetResourceDirFromRegistry", null, 1);
                Logger.m_log.LogParameter("System.String",progID);
            }

            string strSubKey = null;
            string strResourceDir = null;
            try
            {
                if(string.IsNullOrEmpty(progID))
                {
                    strSubKey = @"Software\Pelrenor\Applications\Imagineer.Application\Setup";
                }
                else
                {
                    strSubKey = @"Software\Pelrenor\Applications\" + progID + @"\Setup";
                }

                strResourceDir = GetRegistryValueString(Registry.LocalMachine, strSubKey, "HelpDir");
            }
            catch (Exception ex)
            {
                Logger.HandleRADError(ex, "Error in CRegistryUtilities.GetResourceDirFromRegistry");
            }

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogParameter("System.String", strResourceDir);
                Logger.m_log.LogFunctionEnd("CRegistryUtilities.GetResourceDirFromRegistry");
            }

            return strResourceDir;

        }

        public static string GetDevResourceDirFromRegistry(string progID = null)
        {

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("CRegistryUtilities.GetDevResourceDirFromRegistry", null, 1);
                Logger.m_log.LogParameter("System.String", progID);
            }
            string strSubKey = null;
            string strResourceDir = null;
            try
            {
                if (string.IsNullOrEmpty(progID))
                {
                    strSubKey = @"Software\Pelrenor\Applications\Imagineer.Application\RADEXE";

                }
                else
                {
                    strSubKey = @"Software\Pelrenor\Applications\" + progID + @"\RADEXE";
                }
                // An empty value name reads the RADEXE key's default value; a missing key gives
                // "", which skips the rewrite below.
                strResourceDir = GetRegistryValueString(Registry.LocalMachine, strSubKey, "");
                if (!string.IsNullOrEmpty(strResourceDir))
                {
                    // Upper-casing first makes the Contains and Replace tests independent of case;
                    // the inserted resdlls text keeps its lower case.
                    strResourceDir = strResourceDir.ToUpper();
                    bool bIsDebug = strResourceDir.Contains(@"BIN\DEBUG\DRAFT.EXE");
                    if (bIsDebug)
                    {
                        // C:\SRC\BIN\DEBUG\DRAFT.EXE becomes C:\SRC\BIN\resdlls\0009, keeping BIN.
                        // In the branch below, C:\APP\DRAFT.EXE becomes C:\APP\resdlls\0009, and a
                        // path without DRAFT.EXE comes back upper-cased but otherwise unchanged.
                        strResourceDir = strResourceDir.Replace(@"DEBUG\DRAFT.EXE", @"resdlls\0009");
                    }
                    else
                    {
                        bIsDebug = strResourceDir.Contains(@"DRAFT.EXE");
                        strResourceDir = strResourceDir.Replace(@"DRAFT.EXE", @"resdlls\0009");
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.HandleRADError(ex, "Error in CRegistryUtilities.GetDevResourceDirFromRegistry");
            }
            
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogParameter("System.String", strResourceDir);
                Logger.m_log.LogFunctionEnd("CRegistryUtilities.GetDevResourceDirFromRegistry");
            }
            return strResourceDir;
        }
        #endregion
    }
}
