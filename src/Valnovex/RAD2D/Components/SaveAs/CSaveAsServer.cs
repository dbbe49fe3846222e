/*
 * Handles a save-as request for the active drawing. SaveAs forwards to SaveAsEx, which stores the
 * host application in the shared MSaveAs.m_objRADApp and decides whether the document is native.
 * It then loads settings through GetSavedRegistryValues and, if a plug-in is configured, loads it
 * by reflection and calls BeforeSaveAs. It skips or rejects some extension pairs, picks a save
 * mode, and saves directly or through MSaveAs.SaveForeignAttachments, each save gated by
 * PreprocessFile. Afterwards it reactivates the captured window, calls AfterSaveAs and clears the
 * shared application reference; errors are logged, never rethrown.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;

using Valnovex.RAD2D.Components.RadNetSaveAsInf;
using Valnovex.RAD2D.Exceptions;
using Valnovex.RAD2D.Components.ErrorLogger;
using System.Reflection;

namespace Valnovex.RAD2D.Components.SaveAs
{
    #region public classes, enums and structs
    /// <summary>
    /// Per-call state is kept in instance fields (target name, save mode, plug-in, original
    /// window). The application object, native flag, document extension and brother-app list live
    /// in static members of MSaveAs.
    /// </summary>
    public class CSaveAsServer
    {

        #region Constants
        private const string STR_ModuleName = "CSaveAsServer";
        //constants for registry keys
        private const String STR_ForeignDataServer = "PELRENOR 2D FOREIGN DATA SERVER";
        #endregion

        #region Instance Variables
        /// <summary>
        /// Set by GetSavedRegistryValues when the Behavior value is ORIGINAL in any letter case.
        /// When true, any extension that gets past the earlier checks is saved directly by the
        /// document, never through SaveForeignAttachments.
        /// </summary>
        private bool m_bBehaviorIsOriginal;
        private String m_strOldVersionString;
        private int m_lHelpContext;
        private String m_strOldVersion;
        private String m_strDefaultType;
        private String m_strProgID;
        /// <summary>
        /// The plug-in created from the SaveAsInterfaceProgID setting; PreprocessFile consults it
        /// only while it is non-null.
        /// </summary>
        private CSaveAsInf m_objSaveAsInf;
        /// <summary>
        /// Reset to normal at the start of each SaveAsEx call and then set from the target
        /// extension; PreprocessFile passes it to the plug-in as an int.
        /// </summary>
        private MSaveAs.igSaveToMode m_enuSaveToMode;
        private bool m_bDisplayErrors;
        /// <summary>
        /// A copy of the target name, passed to SaveForeignAttachments alongside the by-reference
        /// argument.
        /// </summary>
        private String m_strNewName;
        /// <summary>
        /// Cached once in the constructor, so a logging switch changed later does not affect an
        /// existing instance.
        /// </summary>
        private bool m_bIsLogging;
        /// <summary>
        /// The window that was active when PreprocessFile ran the plug-in. SaveAsEx reactivates and
        /// clears it after the save, so focus returns there even if the plug-in switched windows.
        /// </summary>
        private SheetWindow m_objOrigWindow;

        #endregion

        /// <summary>
        /// Initialization constructor for the class which caches whether logging is enabled
        /// </summary>
        public CSaveAsServer()
        {
            m_bIsLogging = Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.IsLogging();
        }


        /// <summary>
        /// Plain entry point that saves with SaveAsFilterType.RADNormal. SaveAsEx catches its own
        /// errors, so a failed save is not rethrown to the caller.
        /// </summary>
        public void SaveAs(ref System.Object objApp, ref System.String strNewName)
        {
            if (m_bIsLogging)
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionStart("CSaveAsServer.SaveAs", this, 2);
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("In", objApp.ToString());
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("In", "System.String", strNewName);
            }
            try
            {
                SaveAsEx(ref objApp, ref strNewName, SaveAsFilterType.RADNormal);
            }
            catch (Exception ex)
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(ex, "Error in CSaveAsServer.SaveAs method");
            }
            if (m_bIsLogging)
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionEnd("CSaveAsServer.SaveAs");
            }
        }

        /// <summary>
        /// This function is called by RAD to save the current document with a specific name based on the current settings in RAD.
        /// </summary>
        /// <param name="objApp"></param>
        /// <param name="strNewName"></param>
        public void SaveAsEx(ref System.Object objApp, ref System.String strNewName, SaveAsFilterType lSaveVersionType)
        {
            if (m_bIsLogging)
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionStart("CSaveAsServer.SaveAs", this, 2);
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("In", objApp.ToString());
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("In", "System.String", strNewName);
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("In", lSaveVersionType.ToString());
            }

            String strNewExt = null;
            bool bShape = false;
            String strProductName = null;

            try
            {
                try
                {

                    // objApp must be a WrapperApplication. Null is turned into an exception and
                    // any other type fails the cast; both are caught by the inner handler, and
                    // nothing is saved.
                    if (objApp == null)
                        throw new Exception("Application object is null");
                    else
                        MSaveAs.m_objRADApp = ((WrapperApplication)objApp).RADApplication;


                    // Set our RAD object if we were passed an object to use.
                    m_strNewName = strNewName;
                    // Each call starts in normal mode with error display off; the mode changes
                    // only if the extension checks further down are reached.
                    m_enuSaveToMode = MSaveAs.igSaveToMode.igSaveAsNormal;
                    m_bDisplayErrors = false;

                    //******************************************************************************************
                    //******************************************************************************************
                    //******************* BEGIN - Build array of brother apps from registry ********************
                    //******************************************************************************************
                    //******************************************************************************************
                    strProductName = MSaveAs.m_objRADApp.ProgID.Substring(0, MSaveAs.m_objRADApp.ProgID.IndexOf("."));
                    // Full path of the active document, used below to test whether the source is a
                    // .SYM file.
                    String FileName = MSaveAs.m_objRADApp.ActiveDocument.FullName;
                    MSaveAs.m_bNative = true;

                    // strProductName, set above, is the ProgID text before its first dot, e.g.
                    // "Draft.Application" gives "Draft".
                    String szTempFileName = MSaveAs.m_objRADApp.ActiveDocument.Name;
                    // For the two product names tested, a document name that contains a dot is
                    // native only when its last four characters are .SHA, .SYM or .IGR in any
                    // case; plan.dwg, for example, is not native. A name with no dot counts as
                    // native, and every other product keeps the native default set above.
                    if (strProductName.ToUpper() == "SHAPE2DSERVER")
                    {
                        if ((szTempFileName.IndexOf(".") + 1) > 0)
                        {
                            if ((szTempFileName.Substring(szTempFileName.Length - 4)).ToUpper() == ".SHA" ||
                                (szTempFileName.Substring(szTempFileName.Length - 4)).ToUpper() == ".SYM" ||
                                (szTempFileName.Substring(szTempFileName.Length - 4)).ToUpper() == ".IGR")
                            {
                                MSaveAs.m_bNative = true;
                            }
                            else
                            {
                                MSaveAs.m_bNative = false;
                            }
                        }
                        else
                        {
                            MSaveAs.m_bNative = true;
                        }
                    }
                    else if (strProductName.ToUpper() == "SMARTSKETCH")
                    {
                        if ((szTempFileName.IndexOf(".") + 1) > 0)
                        {
                            if (szTempFileName.Substring(szTempFileName.Length - 4).ToUpper() == ".IGR" ||
                                (szTempFileName.Substring(szTempFileName.Length - 4)).ToUpper() == ".SYM" ||
                                (szTempFileName.Substring(szTempFileName.Length - 4)).ToUpper() == ".SHA")
                            {
                                MSaveAs.m_bNative = true;
                            }
                            else
                            {
                                MSaveAs.m_bNative = false;
                            }
                        }
                        else
                        {
                            MSaveAs.m_bNative = true;
                        }
                    }

                    // Must run after MSaveAs.m_objRADApp is assigned, because the registry path is
                    // built from its ProgID. It fills in the document extension, behavior flag and
                    // plug-in setting used from here on.
                    GetSavedRegistryValues();

                    if (m_strProgID != null)
                    {
                        // The setting has the form "AssemblyName,TypeName": "SaveHelper,Ns.Helper"
                        // loads SaveHelper.dll and creates Ns.Helper. A setting without a comma, a
                        // missing file, or a type that is not a CSaveAsInf throws; the error is
                        // logged and the save stops.
                        string[] astrSaveAsProgIDInfo = m_strProgID.Split(',');
                        astrSaveAsProgIDInfo[0] = astrSaveAsProgIDInfo[0] + ".dll";

                        Assembly objAssm = Assembly.LoadFrom(astrSaveAsProgIDInfo[0]);
                        Type objType = objAssm.GetType(astrSaveAsProgIDInfo[1]);
                        m_objSaveAsInf = (CSaveAsInf)Activator.CreateInstance(objType);
                        if (m_objSaveAsInf != null)
                        {
                            m_bDisplayErrors = false;
                            // BeforeSaveAs runs once per call, before any preprocessing.
                            // AfterSaveAs is called only if the save-type block below is entered.
                            m_objSaveAsInf.BeforeSaveAs();
                        }
                    }
                    //******************************************************************************************
                    //******************************************************************************************
                    //**********************  END - Build array of brother apps from registry ******************
                    //******************************************************************************************
                    //******************************************************************************************


                    if (FileName.Substring(FileName.Length - 4).ToUpper() == ".SYM")
                    {
                        // bShape marks a .SYM source and feeds the skip test below.
                        bShape = true;
                    }
                    else
                    {
                        bShape = false;
                    }

                    // Takes the last three characters of the target name, e.g. "out.dwg" gives
                    // "dwg", so a three-letter extension is assumed.
                    strNewExt = strNewName.Substring(strNewName.Length - 3);

                    // A non-native source may only be saved under the configured document
                    // extension. Any other target ends the call with a logged error and no file
                    // written.
                    if (!MSaveAs.m_bNative)
                    {
                        if (strNewExt.ToUpper() != MSaveAs.m_strDocExtension.Substring(MSaveAs.m_strDocExtension.Length - 3).ToUpper())
                        {
                            throw new Exception("CSaveAsServer.SaveAsEx Unable to save to non-native format");
                        }
                    }
                    //******************************************************************************************
                    //******************************************************************************************
                    //**********************  END - Error Checking *********************************************
                    //******************************************************************************************
                    //******************************************************************************************

                    //******************************************************************************************
                    //******************************************************************************************
                    //**************** BEGIN - Determine which type of saveas is required **********************
                    //******************************************************************************************
                    //******************************************************************************************
                    if (
                        !(
                        (!bShape & strNewName.Substring(strNewName.Length - 4).ToUpper() == ".SYM") |
                        (bShape & strNewName.Substring(strNewName.Length - 4).ToUpper() == MSaveAs.m_strDocExtension.ToUpper()) |
                        (FileName.Substring(FileName.Length - 4).ToUpper() == ".SYM" & strNewExt.ToUpper() != "SYM"))
                       )
                    {
                        // This block is reached only when none of three skip cases holds: a
                        // non-.SYM source saved as .SYM; a .SYM source whose target's last four
                        // characters match m_strDocExtension; or a .SYM source whose target
                        // extension is not SYM in any case. A skipped request writes nothing, reports
                        // no error and does not call AfterSaveAs. Within the block, the extension
                        // first picks the mode that is passed to the plug-in.
                        switch (strNewExt.ToUpper())
                        {
                            case "DGN":
                                {
                                    m_enuSaveToMode = MSaveAs.igSaveToMode.igSaveAsDGN;
                                    break;
                                }
                            case "DWG":
                                {
                                    m_enuSaveToMode = MSaveAs.igSaveToMode.igSaveAsDWG;
                                    break;
                                }
                            case "DXF":
                                {
                                    m_enuSaveToMode = MSaveAs.igSaveToMode.igSaveAsDXF;
                                    break;
                                }
                            default:
                                {
                                    m_enuSaveToMode = MSaveAs.igSaveToMode.igSaveAsNormal;
                                    break;
                                }
                        }

                        // The configured extension overrides the switch: if the target matches its
                        // last three characters (e.g. "igr" from ".igr"), the document is saved
                        // natively in normal mode.
                        if (strNewExt.ToUpper() == MSaveAs.m_strDocExtension.Substring(MSaveAs.m_strDocExtension.Length - 3).ToUpper())
                        {
                            m_enuSaveToMode = MSaveAs.igSaveToMode.igSaveAsNormal;
                            //******** save in the normal RAD format ************
                            if (PreprocessFile(ref MSaveAs.m_objRADApp, MSaveAs.m_objRADApp.ActiveDocument))
                            {
                                MSaveAs.m_objRADApp.ActiveDocument.SaveAsEx(strNewName, lSaveVersionType);
                            }
                        }
                        else if (m_bBehaviorIsOriginal)
                        {
                            // With the original behavior, every other extension is also saved
                            // directly by the document.
                            if (PreprocessFile(ref MSaveAs.m_objRADApp, MSaveAs.m_objRADApp.ActiveDocument))
                            {
                                MSaveAs.m_objRADApp.ActiveDocument.SaveAsEx(strNewName, lSaveVersionType);
                            }
                        }
                        else if (MSaveAs.m_objRADApp.ActiveDocument.ActiveSheet.SmartFrames2d.Count <= 0)
                        {
                            // With no SmartFrames2d on the active sheet, the document is saved
                            // directly; only sheets with frames can reach SaveForeignAttachments.
                            if (PreprocessFile(ref MSaveAs.m_objRADApp, MSaveAs.m_objRADApp.ActiveDocument))
                            {
                                MSaveAs.m_objRADApp.ActiveDocument.SaveAsEx(strNewName, lSaveVersionType);
                            }
                        }
                        else if ((strNewExt.Length > 0) &
                                (strNewExt.ToUpper() == "DGN" | strNewExt.ToUpper() == "DWG" | strNewExt.ToUpper() == "DXF" |
                                 strNewExt.ToUpper() == MSaveAs.m_strDocExtension.ToUpper()))
                        {
                            // When frames are present and the target is DGN, DWG, DXF or the
                            // document extension, the save goes through
                            // MSaveAs.SaveForeignAttachments, which receives the extension and the
                            // filter type by reference.
                            if (PreprocessFile(ref MSaveAs.m_objRADApp, MSaveAs.m_objRADApp.ActiveDocument))
                            {
                                MSaveAs.SaveForeignAttachments(ref MSaveAs.m_objRADApp, strNewName, ref strNewExt, m_strNewName, ref lSaveVersionType);
                            }
                        }
                        else
                        {
                            // Frames present with any other extension: plain document save.
                            if (PreprocessFile(ref MSaveAs.m_objRADApp, MSaveAs.m_objRADApp.ActiveDocument))
                            {
                                MSaveAs.m_objRADApp.ActiveDocument.SaveAsEx(strNewName, lSaveVersionType);
                            }
                        }
                        //******************************************************************************************
                        //******************************************************************************************
                        //**************** END - Determine which type of saveas is required ************************
                        //******************************************************************************************
                        //******************************************************************************************
                        //**********************  BEGIN - Cleanup for SaveAs ***************************************
                        //******************************************************************************************
                        //******************************************************************************************

                        if (m_objOrigWindow != null)
                        {
                            // Returns focus to the window that PreprocessFile captured when it
                            // consulted the plug-in.
                            m_objOrigWindow.Activate();
                            m_objOrigWindow = null;
                        }
                        if (m_objSaveAsInf != null)
                        {
                            // Called whether or not PreprocessFile allowed the save.
                            m_objSaveAsInf.AfterSaveAs();
                        }

                        // The next call creates a new plug-in instance from the setting, if one is
                        // configured.
                        m_objSaveAsInf = null;
                    }
                    MSaveAs.m_objRADApp = null;
                }
                catch (Exception ex)
                {
                    // Swallows every failure after logging it, so callers of SaveAs and SaveAsEx
                    // never receive an exception from the save itself.
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(ex, "Error in CSaveAsServer.SaveAsEx method");
                }
            }
            //**********************  END - Cleanup for SaveAs ***************************************
            //******************************************************************************************
            //******************************************************************************************
            finally
            {
                // Cleared in finally as well, so a failed save never leaves the shared application
                // reference set.
                MSaveAs.m_objRADApp = null;
            }
            if (m_bIsLogging)
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionEnd("CSaveAsServer.SaveAsEx");
            }


        }

        /// <summary>
        /// Gets environment settings for save as that have been stored in the registry
        /// </summary>
        private void GetSavedRegistryValues()
        {
            if (m_bIsLogging)
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionStart("CSaveAsServer.GetSavedRegistryValues", this, 0);
            }

            String strKeyPath = null;
            String strProgID = null;
            String strValue = null;
            String strProcDV = null;

            try
            {
                //Open the save as behavior key of the application
                strKeyPath = "SOFTWARE\\Pelrenor\\Applications\\" + MSaveAs.m_objRADApp.ProgID + "\\Environments\\Sketch\\SaveAsBehavior";
                // Opens ...\<ProgID>\Environments\Sketch\SaveAsBehavior read-only under
                // HKEY_LOCAL_MACHINE. A missing key throws; the catch logs it, every setting keeps
                // its earlier value, and the brother-app list is not read.
                RegistryKey myKey = Registry.LocalMachine.OpenSubKey(strKeyPath);
                if (myKey == null)
                {
                    throw new Rad2dExpectedObjectIsNullException("CSaveAsServer.GetSavedRegistryValues: Unable to retrieve the registry key. Could not call method GetValueNames.");
                }
                //Get an array of the value names of the key
                String[] astrValueName = myKey.GetValueNames();
                //Check for the standard option values, set the configuarion settings, and
                //close the registry
                for (int i = 0; i < myKey.ValueCount; i++)
                {
                    switch (astrValueName[i])
                    {
                        case "Behavior":
                            strProgID = (String)myKey.GetValue(astrValueName[i]);
                            if (strProgID.ToUpper() == "ORIGINAL")
                            {
                                m_bBehaviorIsOriginal = true;
                            }
                            else
                            {
                                m_bBehaviorIsOriginal = false;
                            }
                            break;
                        case "OldVersionString":
                            m_strOldVersionString = (String)myKey.GetValue(astrValueName[i]);
                            break;
                        case "ProcessDetailViews":
                            strProcDV = (String)myKey.GetValue(astrValueName[i]);
                            // Only the exact string "1" turns detail-view processing on; "0",
                            // "true" or an empty string turn it off.
                            if (strProcDV == "1")
                            {
                                MSaveAs.m_bProcessDetailViews = true;
                            }
                            else
                            {
                                MSaveAs.m_bProcessDetailViews = false;
                            }
                            break;
                        case "DocumentExtension":
                            MSaveAs.m_strDocExtension = (String)myKey.GetValue(astrValueName[i]);
                            break;
                        case "HelpContext":
                            strValue = (String)myKey.GetValue(astrValueName[i]);
                            // HelpContext is stored as text and parsed; non-numeric text throws
                            // and ends the scan.
                            m_lHelpContext = Convert.ToInt32(strValue);
                            break;
                        case "OldVersion":
                            m_strOldVersion = (String)myKey.GetValue(astrValueName[i]);
                            break;
                        case "ObjectType":
                            MSaveAs.m_strObjectType = (String)myKey.GetValue(astrValueName[i]);
                            break;
                        case "DefaultType":
                            m_strDefaultType = (String)myKey.GetValue(astrValueName[i]);
                            break;
                        // Expected in the "AssemblyName,TypeName" form that SaveAsEx splits.
                        case "SaveAsInterfaceProgID":
                            m_strProgID = (String)myKey.GetValue(astrValueName[i]);
                            break;

                    }
                }
                myKey.Close();

                //Read the brother apps listed below the save as behavior key
                strKeyPath = "SOFTWARE\\Pelrenor\\Applications\\" + MSaveAs.m_objRADApp.ProgID + "\\Environments\\Sketch\\SaveAsBehavior\\BrotherApps";
                // The optional BrotherApps subkey lists ProgIDs as values of any name; if the
                // subkey is absent, nothing is added.
                myKey = Registry.LocalMachine.OpenSubKey(strKeyPath);
                if (myKey != null)
                {
                    //Get an array of the value names of the key
                    astrValueName = myKey.GetValueNames();
                    for (int i = 0; i < myKey.ValueCount; i++)
                    {
                        strProgID = (String)myKey.GetValue(astrValueName[i]);
                        // Empty entries are skipped; each non-empty one is appended to the shared
                        // MSaveAs.m_strBrotherApps.
                        if (strProgID.Length > 0)
                        {
                            MSaveAs.m_strBrotherApps.Add(strProgID);
                        }
                    }
                    myKey.Close();
                }
            }
            catch (Exception ex)
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(ex, "Error in CSaveAsServer.GetSavedRegistryValues method");
            }
            if (m_bIsLogging)
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionEnd("CSaveAsServer.GetSavedRegistryValues");
            }
        }



        /// <summary>
        /// Calls the preprocessfiletosave method for the calling apps save as dll, if registered
        /// </summary>
        /// <param name="objApp">The current instance of the RAD Application Object</param>
        /// <param name="objDoc">The current instance of the RAD Document</param>
        /// <returns>returns true if the saveas should proceed based on the preprocess function</returns>
        private bool PreprocessFile(ref Application objApp, Document objDoc)
        {

            if (m_bIsLogging)
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionStart("CSaveAsServer.PreprocessFile", this, 2);
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("In", objApp);
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("In", objDoc);

            }

            // Defaults to true, so the save proceeds when no plug-in is loaded, when either
            // argument is null, or when the plug-in throws. In the last case the exception is
            // logged and the plug-in's answer is never read.
            bool bRetVal = true;

            try
            {
                if ((m_objSaveAsInf != null) && (objApp != null) && (objDoc != null))
                {
                    // The window is captured before the plug-in runs so that SaveAsEx can
                    // reactivate it afterwards.
                    m_objOrigWindow = MSaveAs.m_objRADApp.ActiveWindow;

                    // The plug-in is first told the mode, then prepares the document, then answers
                    // whether to continue. If ContinueSaveAs returns false, the caller skips its
                    // save.
                    m_objSaveAsInf.SaveAsMode((int)m_enuSaveToMode);
                    m_objSaveAsInf.PreprocessFileToSave(objApp, objDoc);
                    bRetVal = m_objSaveAsInf.ContinueSaveAs();
                }

            }
            catch (Exception ex)
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(ex, "Error in CSaveAsServer.PreprocessFile method");
            }

            if (m_bIsLogging)
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("Out", "System.Boolean", bRetVal.ToString());
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionEnd("CSaveAsServer.PreprocessFile");
            }
            return bRetVal;
        }
    }
    #endregion
}
