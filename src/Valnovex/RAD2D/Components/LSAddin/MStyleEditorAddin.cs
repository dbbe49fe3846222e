/*
 * Creates and configures a dockable line-style editor panel in a host drafting application, and
 * supplies the registry and resource lookups it needs. LineStyleEditorAdd creates the bar only if
 * no bar of that name exists yet. It then hosts a managed editor control in the bar and hands that
 * control the application object. Position settings come from GetDefaultPositionValues and can
 * then be overridden by GetSavedRegistryValues from the per-user, per-environment key. Images and
 * strings are served by one shared resource handler, and LoadResourceLibrary must run before
 * GetResPicture or GetResourceString, which throw otherwise.
 */
using System;
using System.Text;
using System.Drawing;

using Valnovex.RAD2D.Components.SPResource;

using Microsoft.Win32;
using Valnovex.RAD2D.Exceptions;

namespace Valnovex.RAD2D.Components.LSAddin
{
    internal static class MStyleEditorAddin
    {
        #region Variables

        /// <summary>
        /// Shared resource handler, created once by LoadResourceLibrary and never reset; null means
        /// the library has not been loaded yet.
        /// </summary>
        private static SPRes m_oSPRes;

        /// <summary>
        /// Docking settings shared by both bar-creation paths, and the location also seeds
        /// GetDefaultPositionValues, so changing one changes every new bar.
        /// </summary>
        private const DockingFlagsConstants LS_DB_DOCKING_FLAGS = (DockingFlagsConstants)12;
        private const DockingLocationConstants LS_DB_DOCKING_LOCATION = DockingLocationConstants.igDockOnRight;
        private const DialogBarStyleConstants LS_DB_DIALOGBAR_STYLE = (DialogBarStyleConstants)39;

        #endregion Variables

        /// <summary>
        /// Returns the folder of the host executable, read from the default value of the RADEXE
        /// subkey under the application's machine-wide key, or an empty string when either key is
        /// missing or the value does not end in .exe.
        /// </summary>
        public static string ApplicationPath(string sAppProgID)
        {
            string sRADExePath = "";

            string sSearchRoot = "Software\\Pelrenor\\Applications";

            // Either form of ProgID gives the same path, for example "X" and "\X" both yield
            // Applications\X.
            if (!sAppProgID.StartsWith("\\"))
            {
                sSearchRoot = sSearchRoot + "\\" + sAppProgID;
            }
            else
            {
                sSearchRoot = sSearchRoot + sAppProgID;
            }

            RegistryKey key = null;
            try
            {
                key = Registry.LocalMachine.OpenSubKey(sSearchRoot);

                if (key != null)
                {
                    RegistryKey appkey = null;
                    try
                    {
                        appkey = key.OpenSubKey("RADEXE");

                        if (appkey != null)
                        {
                            string sExePath = (string)appkey.GetValue("");

                            // The test ignores case, so a value ending in .EXE is accepted too.
                            if (sExePath != null && sExePath.ToLower().EndsWith(".exe"))
                            {
                                // The executable name is cut off to leave its folder; for example
                                // "C:\Apps\bin\debug\RAD.exe" becomes "C:\Apps\bin\debug", and the
                                // next step trims that to "C:\Apps\bin\".
                                int j = sExePath.LastIndexOf('\\');

                                sRADExePath = sExePath.Substring(0, j);

                                // This match is case-sensitive and cuts at the first "debug"
                                // anywhere in the path, dropping everything from there on.
                                j = sRADExePath.IndexOf("debug");

                                if (j >= 0)
                                {
                                    sRADExePath = sRADExePath.Substring(0, j);
                                }
                            }
                        }
                    }
                    finally
                    {
                        if (appkey != null)
                        {
                            appkey.Close();
                            appkey = null;
                        }
                    }
                }
            }
            finally
            {
                if (key != null)
                {
                    key.Close();
                    key = null;
                }
            }

            return sRADExePath;
		}

        /// <summary>
        /// Returns the existing bar of that name unchanged, including its current visibility, or
        /// adds a new floating bar at 200,200 with no help file; a null application gives null.
        /// </summary>
        public static DialogBar CreateLineStyleDialogbar(Application oApp, string sName, bool bVisible)
        {
            DialogBar pDB = null;
            bool bDialogbarVisible = false;

            if (oApp != null)
            {
                pDB = DialogbarExists(oApp, sName, ref bDialogbarVisible);

                if (pDB == null)
                {
                    pDB = oApp.DialogBars.Add(sName, LS_DB_DOCKING_FLAGS,
                                              LS_DB_DOCKING_LOCATION,
                                              LS_DB_DIALOGBAR_STYLE,
                                              200, 200, "");

                    pDB.Visible = bVisible;
                }
            }

            return pDB;
        }

        /// <summary>
        /// Finds the first bar whose name matches ignoring case and reports its visibility through
        /// bVisible, which is reset to false first so it is false whenever null is returned.
        /// </summary>
        public static DialogBar DialogbarExists(Application oRadApp,
                                                string sName,
                                                ref bool bVisible)
        {
            DialogBar pDB = null;
            bVisible = false;

            if (oRadApp == null)
            {
                throw new Exception("Must have application");
            }

            foreach (DialogBar eDB in oRadApp.DialogBars)
            {
                if (String.Compare(eDB.Name, sName, true) == 0)
                {
                    pDB = eDB;
                    bVisible = eDB.Visible;

                    break;
                }
            }

            return pDB;
        }

        /// <summary>
        /// Add-ins are matched by an ID built from file and class, for example file "A.dll" and
        /// class "B" give "%NET%A.dll%B%", compared ignoring case; bInstalled reports the matched
        /// add-in's IsInstalled flag.
        /// </summary>
        public static AddIn AddinExists(Application oRadApp,
                                        string sAddinFilename,
                                        string sAddinClassID,
                                        ref bool bInstalled)
        {
            AddIn pAddin = null;
            bInstalled = false;

            string sAddinID = "";

            if (oRadApp == null)
            {
                throw new Exception("Must have application");
            }

            sAddinID = "%NET%" + sAddinFilename + "%" + sAddinClassID + "%";

            foreach (AddIn eAddin in oRadApp.AddIns)
            {
                if (String.Compare(eAddin.AddInID, sAddinID, true) == 0)
                {
                    pAddin = eAddin;
                    bInstalled = eAddin.IsInstalled;

                    break;
                }
            }

            return pAddin;
        }

        /// <summary>
        /// Adds the editor bar and its hosted control only when no bar with this name exists; with
        /// a null application or an existing bar it does nothing.
        /// </summary>
        public static void LineStyleEditorAdd(Application oApp, string sSEDialogName, bool bVisible, int lLocation, int lFloatingX, int lFloatingY, long lHeight, long lWidth)
        {
            long xWidth = 0, yHeight = 0;
            DialogBar pDB = null;
            DialogbarControl pLSDialogbarControl = null;
            string sHelpFilename = "";

            if (oApp == null)
            {
                return;
            }

            bool bExistingVisible = false;
            if (DialogbarExists(oApp, sSEDialogName, ref bExistingVisible) == null)
            {
                xWidth = lWidth;
                yHeight = lHeight;

                // get help file name from registry
                sHelpFilename = GetHelpFileNameFromRegistry(oApp.ProgID);

                // The caller's docking location and floating position are used here instead of the
                // constant defaults, and the registry help file is attached to the bar.
                pDB = oApp.DialogBars.Add(sSEDialogName,
                                          LS_DB_DOCKING_FLAGS,
                                          (DockingLocationConstants)lLocation,
                                          LS_DB_DIALOGBAR_STYLE,
                                          lFloatingX, lFloatingY, sHelpFilename);

                if (pDB != null)
                {
                    pDB.Visible = bVisible;

                    // A height of zero or less means no size was given, so the height is taken
                    // from the active window; with no active window it stays at its original
                    // value.
                    if (yHeight <= 0)
                    {
                        if (oApp.ActiveWindow != null)
                        {
                            double xwp = 0, ywp = 0;
                            int xdp = 0, ydp = 0;

                            // The usable height is converted from window to model to device
                            // coordinates, and three quarters of it is used, for example 800
                            // device units give a height of 600.
                            oApp.ActiveWindow.WindowToModel(0, oApp.UsableHeight, out xwp, out ywp);
                            oApp.ActiveWindow.ModelToDevice(xwp, ywp, out xdp, out ydp);

                            yHeight = (long)(0.75 * (double)ydp);
                        }
                    }

                    // 266 is the fallback width whenever no positive width was given.
                    if (xWidth <= 0)
                    {
                        xWidth = 266;
                    }

                    // The editor control is loaded by assembly file and full type name, so both
                    // strings must match the deployed control.
                    pLSDialogbarControl = pDB.Controls.AddManaged("Spel.dll",
                                                                  "Valnovex.RAD2D.Components.LSControl.LSEditControl",
                                                                  (short)xWidth,
                                                                  (short)yHeight);

                    try
                    {
                        // The control is reached through late binding, so RADApplication and
                        // LoadTVW are resolved only at run time and any mismatch surfaces as an
                        // exception here.
                        dynamic oDialogbarControlDispatch = pLSDialogbarControl.ControlDispatch;

                        oDialogbarControlDispatch.RADApplication = oApp;

                        // The tree view is loaded only when a document is open.
                        if (oApp.Documents.Count > 0)
                        {
                            oDialogbarControlDispatch.LoadTVW();
                        }
                    }
                    catch (Exception E)
                        {
                        // Any failure is rethrown as Rad2dException carrying the full text of the
                        // original exception.
                        throw new Rad2dException("Error in LineStyleEditorAdd()." +  E.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Creates the resource handler on the first call only and points it at the host executable
        /// folder; later calls keep the first handler even for a different application.
        /// </summary>
        public static void LoadResourceLibrary(Application RADApplication)
        {
            if (m_oSPRes == null)
            {
                m_oSPRes = new SPRes();

                m_oSPRes.AppPath = ApplicationPath(RADApplication.ProgID);
                m_oSPRes.SPCompName = "igrStyleEditor";
            }
        }

        /// <summary>
        /// Returns the bitmap stored under the given ID by the shared handler; throws if
        /// LoadResourceLibrary has not run.
        /// </summary>
        public static Image GetResPicture(int iID)
        {
            Image imgPic = null;

            if (m_oSPRes == null)
            {
                throw new Exception("Resource Handler not initialized");
            }

            imgPic = m_oSPRes.GetBitmapByID(iID);

            return imgPic;
        }

        public static string GetResourceString(int iResourceID)
        {
            if (m_oSPRes == null)
            {
                throw new Exception("Resource Handler not initialized");
            }

            return m_oSPRes.GetString(iResourceID);
        }

        /// <summary>
        /// Removes the current user's key for this application and environment, the parent of the
        /// LineStyleEditor key used by GetSavedRegistryValues, and only when that key can be
        /// opened.
        /// </summary>
        public static void DeleteRegistryKey(Application oRadApp)
        {
            RegistryKey rKey = Registry.CurrentUser;
            string sRegPath = "SOFTWARE\\Pelrenor\\Applications\\" +
                              oRadApp.ProgID + "\\Environments\\" +
                              oRadApp.Environment;

            RegistryKey reg = Registry.CurrentUser.OpenSubKey(sRegPath);

            if (reg != null)
            {
                reg.Close();
                rKey.DeleteSubKey(sRegPath);
            }
        }

        /// <summary>
        /// Fills the position arguments with defaults: hidden, the constant docking location,
        /// floating at 200,200, and zero height and width, which LineStyleEditorAdd later replaces
        /// with computed values.
        /// </summary>
        public static void GetDefaultPositionValues(
                        ref bool bVisible,
                        ref int iLocation,
                        ref int iFloatingX,
                        ref int iFloatingY,
                        ref int iHeight,
                        ref int iWidth)
        {
            bVisible = false;
            iLocation = (int)LS_DB_DOCKING_LOCATION;
            iFloatingX = 200;
            iFloatingY = 200;
            iHeight = 0;
            iWidth  = 0;
        }
	        
        /// <summary>
        /// Values missing from the registry leave the matching ref argument untouched, so callers
        /// fill the arguments from GetDefaultPositionValues first; the result is false on every
        /// return, and failures surface as exceptions instead.
        /// </summary>
        public static bool GetSavedRegistryValues(Application oRADApp,
                                                  ref bool bVisible,
                                                  ref int iLocation,
                                                  ref int iFloatingX,
                                                  ref int iFloatingY,
                                                  ref int iHeight,
                                                  ref int iWidth)
        {
            bool bProductError = false;
            RegistryKey reg = null;
            string registryPath = "";
  
            try
            {
                if (oRADApp == null)
                {
                    return bProductError;
                }

                registryPath = "SOFTWARE\\Pelrenor\\Applications\\" + 
                                oRADApp.ProgID + 
                                "\\Environments\\" +
                                oRADApp.Environment +
                                "\\LineStyleEditor";

                // A missing key is created empty, so the first run returns with every argument
                // unchanged.
                reg = Registry.CurrentUser.OpenSubKey(registryPath);

                if (reg == null)
                {
                    reg = Registry.CurrentUser.CreateSubKey(registryPath);
                    if (reg == null)
                    {
                        return bProductError;
                    }
                }
   
                // Retrieve the values for each subkey
                string[] regKeyValueNames = reg.GetValueNames();
                foreach (string regKeyValueName in regKeyValueNames)
                {
                    Microsoft.Win32.RegistryValueKind regKind = reg.GetValueKind(regKeyValueName);

                    // Every value under the key must be stored as a string, and any other kind
                    // aborts the whole read.
                    if (regKind != Microsoft.Win32.RegistryValueKind.String)
                    {
                        throw new Exception("Registry value should be key");
                    }

                    string regKeyValue = (string)reg.GetValue(regKeyValueName);

                    // Names are matched case-sensitively, unknown names are ignored, and numeric
                    // text that fails to parse throws from Convert.ToInt32.
                    switch (regKeyValueName)
                    {
                        case "LineStyleEditorLocation":
                            iLocation = Convert.ToInt32(regKeyValue);
                            break;
                        case "LineStyleEditorFloatingX":
                            iFloatingX = Convert.ToInt32(regKeyValue);
                            break;
                        case "LineStyleEditorFloatingY":
                            iFloatingY = Convert.ToInt32(regKeyValue);
                            break;
                        case "LineStyleEditorHeight":
                            iHeight = Convert.ToInt32(regKeyValue);
                            break;
                        case "LineStyleEditorWidth":
                            iWidth = Convert.ToInt32(regKeyValue);
                            break;
                        case "LineStyleEditorVisible":
                            // Visibility accepts only "true" or "false" in any case, and any other
                            // text throws.
                            if (String.Compare(regKeyValue.ToLower(), "true") == 0)
                            {
                                bVisible = true;
                            }
                            else if (String.Compare(regKeyValue.ToLower(), "false") == 0)
                            {
                                bVisible = false;
                            }
                            else
                            {
                                throw new Exception("LineStyleEditorVisible has incorrect value");
                            }
                            break;
                    }
           
                }
            }
            finally
            {
                if (reg != null)
                {
                    reg.Close();
                    reg = null;
                }
            }

            return bProductError;
        }

        /// <summary>
        /// Returns the default value of the machine-wide Help\HelpFile key for this ProgID, or an
        /// empty string when the ProgID is blank or the key is missing; the finally block closes
        /// the key on every path.
        /// </summary>
        public static string GetHelpFileNameFromRegistry(string sProgID)
        {
            string sHelpFilename = "";
            RegistryKey reg = null;
            string registryPath = "";

            try
            {
                if (String.IsNullOrWhiteSpace(sProgID) == true)
                {
                    return sHelpFilename;
                }

                registryPath = "SOFTWARE\\Pelrenor\\Applications\\" +
                               sProgID + "\\Help\\HelpFile";

                reg = Registry.LocalMachine.OpenSubKey(registryPath);

                if (reg == null)
                {
                    return sHelpFilename;
                }

                sHelpFilename = (string)reg.GetValue("");
            }
            finally
            {
                if (reg != null)
                {
                    reg.Close();
                    reg = null;
                }
            }

            return sHelpFilename;
        }
    }
}
