/*
 * Holds one set of session settings for the drawing add-in in static fields that live for the
 * whole process. Install fills the fields with defaults, loads the two file-dialog filter indexes
 * from the current user's registry and fetches the default attribute set name from a string
 * resource. UnInstall saves those two indexes back and then clears the application handle and the
 * last folder. Between those two calls, other code reads and changes the settings through static
 * properties that only log the call and store or return the field. Every member reports its own
 * exceptions to the shared error handler rather than throwing, so callers get a default value back
 * when something fails.
 */
using System;
using RAD = Valnovex.RAD2D;
using Microsoft.Win32;
using Valnovex.RAD2D.Components.SPResource;

namespace Valnovex.RAD2D.Components.SessionManager
{
    /// <summary>
    /// Every field and member apart from the constructor is static, so all callers in the process
    /// share one set of settings however many instances exist.
    /// </summary>
    public class CSessionManager : RADObject
    {
        /// <summary>
        /// These are the two shape codes for a detail view. Install uses the circle code as the
        /// default, while the DetailViewShape property stores whatever integer it is given.
        /// </summary>
        const int SHAPE_CIRCLE = 0;
        const int SHAPE_RECTANGLE = 1;

        #region private variables
        /// <summary>
        /// These static fields back the add-in descriptor properties Description, Name, IsInstalled
        /// and Hidden.
        /// </summary>
        private static string m_strDescription;
        private static string m_strName;
        private static bool m_blnIsInstalled;
        private static bool m_blnHidden;

        /// <summary>
        /// The application handle is taken from the wrapper in Install and cleared in UnInstall.
        /// WriteValuesToRegistry does nothing while it is null, and GetRegistryValues builds its
        /// key from its ProgID.
        /// </summary>
        static Application    g_objRadApp;
        
        /// <summary>
        /// These are the detail view settings. Install resets them to a circle, a scale of 2.0 and
        /// the envelope on, and none of them is persisted.
        /// </summary>
        static int    g_intDetailViewShape;
        static double g_dblDetailViewScale;
        static bool   g_blnDetailViewEnvelope;
        
        /// <summary>
        /// These hold the symbol palette state. Install sets visibility to false and both
        /// coordinates to -1, but it never touches the name, which stays null until a caller sets
        /// it.
        /// </summary>
        static bool g_bSymbolBehaviorsPaletteVisible;
        static int  g_intSymbolBehaviorsPaletteLeft;
        static int  g_intSymbolBehaviorsPaletteTop;
        static string g_strSymbolBehaviorsPaletteName;

        /// <summary>
        /// The two filter indexes are the only values read from and written to the registry. Both
        /// start at zero in a new process.
        /// </summary>
        static int  g_iFileSaveFilterIndex;
        static int  g_iFileOpenFilterIndex;

        /// <summary>
        /// This is filled once per Install, from the string resource or the fallback, and is
        /// exposed only through the read-only DefaultAttrSetName.
        /// </summary>
        static string g_sDefaultSetName;
        /// <summary>
        /// The last folder is kept in memory only. UnInstall sets it back to null, so it does not
        /// survive an unload.
        /// </summary>
        static string g_sFileOpenLastDirectory;
        #endregion
        #region constructor/destructor

        //----------------------------------------------------------------------------------------
        // Constructor
        //----------------------------------------------------------------------------------------
        public CSessionManager()
        {

            // Logger Instrumentation
            try
            {
                // The constructor's start log goes through m_bIsLogging and m_log with this
                // instance, while its end log goes through the shared ErrorLogger logger like
                // every other member.
                if (m_bIsLogging == true)
                    m_log.LogFunctionStart("CSessionManager Constructor", this, 1);
                // Because these fields are static, constructing any instance resets the flags for
                // every caller. IsInstalled reads false again until the next Install, and Hidden
                // reads true.
                m_blnIsInstalled = false;
                m_blnHidden = true;

                // These are the default descriptor strings returned by the Name and Description
                // properties until a setter replaces them.
                m_strName = "Session Manager";
                m_strDescription = "Session Manager AddIn";
                // Logger Instrumentation
                if (ErrorLogger.Logger.m_log.IsLogging() == true)
                    ErrorLogger.Logger.m_log.LogFunctionEnd("CSessionManager Constructor");
            }
            catch (Exception ex)
            {
                // A failure here is reported and swallowed, so construction always finishes,
                // though some descriptor fields may keep their previous values.
                ErrorLogger.Logger.HandleRADError(ex, "Error in CSessionManager Constructor");
            }
        }

        ~CSessionManager()
        {        
        }

        #endregion
        #region Property Procedures
 
        //__PROPERTY_PROCEDURE_BEGIN__
        // PROC_GROUP_KEY=Variable Type=String-> "Description" Category=Add-in
        public static string Description
        {
            // The getter copies the static description into a local so that the logger can record
            // the outgoing value before it is returned.
            get
            {
                // Starting from null means that if anything in the try block throws, the caller
                // receives null rather than an exception.
                string returnValue = null;
                try
                {
                    // Logger Instrumentation
                    if (ErrorLogger.Logger.m_log.IsLogging() == true)
                        ErrorLogger.Logger.m_log.LogFunctionStart("CSessionManager.Description");
                    //Main Code

                    returnValue = m_strDescription;

                    // Logger Instrumentation
                    if (ErrorLogger.Logger.m_log.IsLogging() == true)
                    {
                        // The returned value is only logged when logging is on, so turning logging
                        // off does not change what the caller receives.
                        ErrorLogger.Logger.m_log.LogParameter("Out", returnValue);
                        // Logger Instrumentation
                        ErrorLogger.Logger.m_log.LogFunctionEnd("CSessionManager.Description");
                    }
                }
                catch (Exception ex)
                {
                    // Errors go to the shared handler. Execution then falls through to the return
                    // of whatever the local held at that point.
                    ErrorLogger.Logger.HandleRADError(ex, "Error in CSessionManager.Description");
                }
                return returnValue;
            }
            // The setter stores any string, including null or an empty one, with no check.
            set
            {
                try
                {
                    // Logger Instrumentation
                    if (ErrorLogger.Logger.m_log.IsLogging() == true)
                    {
                        ErrorLogger.Logger.m_log.LogFunctionStart("CSessionManager.Description");
                        // The incoming value is logged before it is stored, so the log shows what
                        // was requested even if storing it fails.
                        ErrorLogger.Logger.m_log.LogParameter("In", value);
                    }

                    //Main Code
                    //value of property
                    m_strDescription = value;

                    // Logger Instrumentation
                    if (ErrorLogger.Logger.m_log.IsLogging() == true)
                        ErrorLogger.Logger.m_log.LogFunctionEnd("CSessionManager.Description");
                }
                catch (Exception ex)
                {
                    // An error in the setter is reported and swallowed, so the caller cannot tell
                    // whether the description changed.
                    ErrorLogger.Logger.HandleRADError(ex, "Error in CSessionManager.Description");
                }
            }
        }
        //__PROPERTY_PROCEDURE_END__

        //__PROPERTY_PROCEDURE_BEGIN__
        // PROC_GROUP_KEY=Variable Type=String-> "Name" Category=Add-in
        public static string Name
        {
            // This works like Description but reads the name field. It returns "Session Manager"
            // after construction unless a caller has changed it.
            get
            {
                // Null is what the caller gets if the try block fails before the name is copied.
                string returnValue = null;
                try
                {
                    // Logger Instrumentation
                    if (ErrorLogger.Logger.m_log.IsLogging() == true)
                        ErrorLogger.Logger.m_log.LogFunctionStart("CSessionManager.Name");
                    //Main Code

                    returnValue = m_strName;

                    // Logger Instrumentation
                    if (ErrorLogger.Logger.m_log.IsLogging() == true)
                    {
                        // The outgoing name is logged only inside the logging branch.
                        ErrorLogger.Logger.m_log.LogParameter("Out", returnValue);
                        // Logger Instrumentation
                        ErrorLogger.Logger.m_log.LogFunctionEnd("CSessionManager.Name");
                    }
                }
                catch (Exception ex)
                {
                    // The error is reported and the getter still returns, with null or the value
                    // already copied.
                    ErrorLogger.Logger.HandleRADError(ex, "Error in CSessionManager.Name");
                }
                return returnValue;
            }
            // The setter replaces the shared name for every caller. It does not validate the
            // value.
            set
            {
                try
                {
                    // Logger Instrumentation
                    if (ErrorLogger.Logger.m_log.IsLogging() == true)
                    {
                        ErrorLogger.Logger.m_log.LogFunctionStart("CSessionManager.Name");
                        // The requested name is logged before the assignment.
                        ErrorLogger.Logger.m_log.LogParameter("In", value);
                    }

                    //Main Code
                    //value of property
                    m_strName = value;

                    // Logger Instrumentation
                    if (ErrorLogger.Logger.m_log.IsLogging() == true)
                        ErrorLogger.Logger.m_log.LogFunctionEnd("CSessionManager.Name");
                }
                catch (Exception ex)
                {
                    // An error in the setter is swallowed after it has been reported.
                    ErrorLogger.Logger.HandleRADError(ex, "Error in CSessionManager.Name");
                }
            }
        }
        //__PROPERTY_PROCEDURE_END__

        //__PROPERTY_PROCEDURE_BEGIN__
        // PROC_GROUP_KEY=Variable Type=Boolean-> "IsInstalled" Category=Add-in
        public static bool IsInstalled
        {
            // The getter reports whether Install has run more recently than UnInstall or the
            // constructor. Both Install and UnInstall change the flag through the setter below,
            // not the field.
            get
            {
                // False is returned when the read fails, which makes a failure look the same as
                // not installed.
                bool returnValue = false;
                try
                {
                    // Logger Instrumentation
                    if (ErrorLogger.Logger.m_log.IsLogging() == true)
                        ErrorLogger.Logger.m_log.LogFunctionStart("CSessionManager.IsInstalled");
                    //Main Code
                    //value of property
                    returnValue = m_blnIsInstalled;
                    // Logger Instrumentation
                    if (ErrorLogger.Logger.m_log.IsLogging() == true)
                    {
                        // The flag is logged on its way out only when logging is on.
                        ErrorLogger.Logger.m_log.LogParameter("Out", returnValue);
                        // Logger Instrumentation
                        ErrorLogger.Logger.m_log.LogFunctionEnd("CSessionManager.IsInstalled");
                    }
                }
                catch (Exception ex)
                {
                    // Errors are reported and the getter returns its current local.
                    ErrorLogger.Logger.HandleRADError(ex, "Error in CSessionManager.IsInstalled");
                }
                return returnValue;
            }
            // Install and UnInstall call this setter, so every change of installed state shows up
            // in the log when logging is on.
            set
            {
                try
                {
                    // Logger Instrumentation
                    if (ErrorLogger.Logger.m_log.IsLogging() == true)
                    {
                        ErrorLogger.Logger.m_log.LogFunctionStart("CSessionManager.IsInstalled");
                        // The new state is logged before it is stored.
                        ErrorLogger.Logger.m_log.LogParameter("In", value);
                    }

                    //Main Code
                    //value of property
                    m_blnIsInstalled = value;
                    // Logger Instrumentation
                    if (ErrorLogger.Logger.m_log.IsLogging() == true)
                        ErrorLogger.Logger.m_log.LogFunctionEnd("CSessionManager.IsInstalled");
                }
                catch (Exception ex)
                {
                    // An error is reported and the installed flag may stay unchanged.
                    ErrorLogger.Logger.HandleRADError(ex, "Error in CSessionManager.IsInstalled");
                }
            }
        }
        //__PROPERTY_PROCEDURE_END__

        //__PROPERTY_PROCEDURE_BEGIN__
        // PROC_GROUP_KEY=Variable Type=Boolean-> "Hidden" Category=Add-in
        public static bool Hidden
        {
            // This returns the hidden flag. The constructor sets it to true, and only the setter
            // changes it.
            get
            {
                // False is the fallback when the read throws.
                bool returnValue = false;
                try
                {
                    // Logger Instrumentation
                    if (ErrorLogger.Logger.m_log.IsLogging() == true)
                        ErrorLogger.Logger.m_log.LogFunctionStart("CSessionManager.Hidden");
                    //Main Code
                    //value of property
                    returnValue = m_blnHidden;
                    // Logger Instrumentation
                    if (ErrorLogger.Logger.m_log.IsLogging() == true)
                    {
                        // The value is logged on its way out.
                        ErrorLogger.Logger.m_log.LogParameter("Out", returnValue);
                        // Logger Instrumentation
                        ErrorLogger.Logger.m_log.LogFunctionEnd("CSessionManager.Hidden");
                    }
                }
                catch (Exception ex)
                {
                    // Errors are reported and the getter returns the local.
                    ErrorLogger.Logger.HandleRADError(ex, "Error in CSessionManager.Hidden");
                }
                return returnValue;
            }
            // The setter stores the flag as given, for every caller of this class.
            set
            {
                try
                {
                    // Logger Instrumentation
                    if (ErrorLogger.Logger.m_log.IsLogging() == true)
                    {
                        ErrorLogger.Logger.m_log.LogFunctionStart("CSessionManager.Hidden");
                        // The incoming flag is logged before the assignment.
                        ErrorLogger.Logger.m_log.LogParameter("In", value);
                    }

                    //Main Code
                    //value of property
                    m_blnHidden = value;
                    // Logger Instrumentation
                    if (ErrorLogger.Logger.m_log.IsLogging() == true)
                        ErrorLogger.Logger.m_log.LogFunctionEnd("CSessionManager.Hidden");
                }
                catch (Exception ex)
                {
                    // An error in the setter is swallowed after it has been reported.
                    ErrorLogger.Logger.HandleRADError(ex, "Error in CSessionManager.Hidden");
                }
            }
        }
        //__PROPERTY_PROCEDURE_END__
        #endregion

        #region generated RADNet function stubs

       //----------------------------------------------------------------------------------------
        // Add-in interface event - Called on Addin Install
        //----------------------------------------------------------------------------------------

        //__FUNC_DEF_BEGIN__
        // FUNC_GROUP_KEY=Install Category=Add-in 
        public static void Install(WrapperApplication objApp, Document objDoc)
        {
            // The resource object is declared outside the try block so that the finally block can
            // dispose it, whether the lookup succeeds or throws.
            SPRes objSPR = null;
            try
            {
                // Logger Instrumentation
                if (ErrorLogger.Logger.m_log.IsLogging() == true)
                {
                    // 2 for input parameters
                    ErrorLogger.Logger.m_log.LogFunctionStart("CSessionManager.Install", null, 2);
                    // Both arguments are logged, but only objApp is used further on, and objDoc is
                    // ignored.
                    ErrorLogger.Logger.m_log.LogParameter("In", objApp);
                    ErrorLogger.Logger.m_log.LogParameter("In", objDoc);
                }

                //Main Code
                IsInstalled = true;
                // This handle must be set before GetRegistryValues runs, because that method
                // builds the registry key from its ProgID. A null wrapper or handle throws here
                // and ends the rest of Install.
                g_objRadApp = objApp.RADApplication;
                // The detail view defaults are applied on every Install, so values set in an
                // earlier session are replaced by circle, 2.0 and envelope on.
                g_intDetailViewShape = SHAPE_CIRCLE;
                g_dblDetailViewScale = 2.0;
                g_blnDetailViewEnvelope = true;

                // With the palette hidden and both coordinates at -1, these are the values callers
                // see until they store real ones.
                g_bSymbolBehaviorsPaletteVisible = false;
                g_intSymbolBehaviorsPaletteLeft = -1;
                g_intSymbolBehaviorsPaletteTop = -1;

                // The filter indexes load after the defaults and do not depend on them. If a value
                // is missing from the registry, its index keeps what it held before, which is zero
                // on the first load in a process. For example, a key holding only
                // FileOpenFilterIndex = 3 gives an open index of 3 and leaves the save index at 0.
                GetRegistryValues();


                // A resource reader is created to look up the default attribute set name.
                objSPR = new SPRes();
                if (null != objSPR)
                {
                    // The application path and the component name prefix tell the reader where and
                    // under what name to find its resources. They must be set before GetString is
                    // called.
                    // The engine's folder, where its resource components are (as the other commands read it).
                    objSPR.AppPath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
                    objSPR.SPCompName = "igrSSCResources_";
                    // The result of resource string 1003 becomes DefaultAttrSetName. If GetString
                    // throws, the exception goes to the catch block below and the name keeps its
                    // previous value.
                    g_sDefaultSetName = objSPR.GetString(1003);
                }
                else
                {
                    // "Default" is the fallback name used in the branch where no resource reader
                    // is available.
                    g_sDefaultSetName = "Default";
                }

                // Logger Instrumentation
                if (ErrorLogger.Logger.m_log.IsLogging() == true)
                    ErrorLogger.Logger.m_log.LogFunctionEnd("CSessionManager.Install");
            }
            catch (Exception ex)
            {
                // A failure anywhere in Install is reported and swallowed. Fields assigned before
                // the failing step keep their new values, and later ones keep their old values.
                ErrorLogger.Logger.HandleRADError(ex, "Error in CSessionManager.Install");
            }
            finally
            {
                // The resource reader is disposed on every path, including after an exception,
                // because the finally block runs once the catch block has finished.
                if (objSPR != null)
                {
                    objSPR.Dispose();
                }
            }
        }
        //__FUNC_DEF_END__


        //----------------------------------------------------------------------------------------
        // Add-in interface event - Called on Addin UnInstall
        //----------------------------------------------------------------------------------------

        //__FUNC_DEF_BEGIN__
        // FUNC_GROUP_KEY=UnInstall Category=Add-in 
        public static void UnInstall(WrapperApplication objApp, Document objDoc)
        {
            // The arguments are only logged. UnInstall uses nothing else from them.
            try
            {
                // Logger Instrumentation
                if (ErrorLogger.Logger.m_log.IsLogging() == true)
                {
                    // 2 for input parameters
                    ErrorLogger.Logger.m_log.LogFunctionStart("CSessionManager.UnInstall", null, 2);
                    // Both parameters are written to the log when logging is on.
                    ErrorLogger.Logger.m_log.LogParameter("In", objApp);
                    ErrorLogger.Logger.m_log.LogParameter("In", objDoc);
                }

                //Main Code
                IsInstalled = false;

                // The save has to come before the application handle is cleared below.
                // WriteValuesToRegistry returns without writing when the handle is null, so
                // reversing the order would lose the filter indexes.
                WriteValuesToRegistry();

                // reset static storage
                g_sFileOpenLastDirectory = null;
                // Clearing the handle makes GetRadApplication return null and turns any later
                // WriteValuesToRegistry call into a no-op until Install runs again. The detail
                // view, palette and filter fields stay in memory.
                g_objRadApp = null;

                // Logger Instrumentation
                if (ErrorLogger.Logger.m_log.IsLogging() == true)
                    ErrorLogger.Logger.m_log.LogFunctionEnd("CSessionManager.UnInstall");
            }
            catch (Exception ex)
            {
                // Errors, including any from saving, are reported here. Because UnInstall sets
                // IsInstalled to false before the save, the flag is already false if the save
                // fails.
                ErrorLogger.Logger.HandleRADError(ex, "Error in CSessionManager.UnInstall");
            }
        }       


        //----------------------------------------------------------------------------------------
        // Add-in interface event - Called on Addin Initialliaze
        //----------------------------------------------------------------------------------------
        
        //__FUNC_DEF_BEGIN__
        // FUNC_GROUP_KEY=UIInitialize Category=Add-in 
        public static void UIInitialize(WrapperApplication objApp, Document objDoc)
        {
        }
        //__FUNC_DEF_END__

        //----------------------------------------------------------------------------------------
        // Add-in interface event - Called on Addin Uninitialize
        //----------------------------------------------------------------------------------------

        //__FUNC_DEF_BEGIN__
        // FUNC_GROUP_KEY=UIUnInitialize Category=Add-in 
        public static void UIUnInitialize(WrapperApplication objApp, Document objDoc, bool blnFromApp)
        {
        }
        #endregion

		#region public functions
        //----------------------------------------------------------------------------------------
        // Functions to get and set values
        //----------------------------------------------------------------------------------------

        public static Application GetRADApplication()
        {
            // This returns the handle stored by Install. It is null before the first Install and
            // after UnInstall.
            return g_objRadApp;
        }

        //----------------------------------------------------------------------------------------
        // Functions to read and write registry value
        //----------------------------------------------------------------------------------------

        //__FUNC_DEF_BEGIN__
        public static void WriteValuesToRegistry()
        {
            // The method can be called at any time. It saves the current filter indexes straight
            // away instead of waiting for UnInstall.
            try
            {
                // Start and end are logged only when logging is on. The early return below skips
                // the end log.
                if (ErrorLogger.Logger.m_log.IsLogging() == true)
                    ErrorLogger.Logger.m_log.LogFunctionStart("CSessionManager.WriteValuesToRegistry", null, 0);

                // These locals are reused for both values that get written.
                string sKey = string.Empty;
                string sValueName = string.Empty;
                Int32 iValue = 0;

                // Without an application handle there is no ProgID to build the key from, so the
                // method returns without touching the registry.
                if (null == g_objRadApp)
                {
                    return;
                }

                //Current User
                sKey = "SOFTWARE\\Pelrenor\\Applications\\" + g_objRadApp.ProgID + "\\Environments\\Sketch\\SessionManager";
                // CreateSubKey opens the key under the current user, or creates it and any missing
                // parent keys. This means the first save works even if Install found no key to
                // read.
                RegistryKey keyRoot = Registry.CurrentUser.CreateSubKey(sKey);

                 sValueName = "FileOpenFilterIndex";
                 iValue = g_iFileOpenFilterIndex;
                 // The value is stored as a DWORD so that GetRegistryValues can read it back as an
                 // Int32. For example, an open filter index of 2 is written as DWORD 2.
                 keyRoot.SetValue(sValueName, iValue, RegistryValueKind.DWord);

                 sValueName = "FileSaveFilterIndex";
                 iValue = g_iFileSaveFilterIndex;
                 // The save index is written the same way, under its own value name.
                 keyRoot.SetValue(sValueName, iValue, RegistryValueKind.DWord);

                // The key is closed only when both writes succeed.
                keyRoot.Close();

                if (ErrorLogger.Logger.m_log.IsLogging() == true)
                    ErrorLogger.Logger.m_log.LogFunctionEnd("CSessionManager.WriteValuesToRegistry");
            }
            catch (Exception ex)
            {
                // A registry failure, such as missing write access, is reported here and the
                // in-memory indexes are left unchanged.
                ErrorLogger.Logger.HandleRADError(ex, "Error in CSessionManager.WriteValuesToRegistry");
            }            
        }
        //__FUNC_DEF_END__

        //----------------------------------------------------------------------------------------
        private static void GetRegistryValues()
        {
            // Install calls this only after it has stored the application handle, because the
            // ProgID used to build the key comes from that handle.
            try
            {
                // The start log is inside the try block, so a logging failure is swallowed along
                // with everything else.
                if (ErrorLogger.Logger.m_log.IsLogging() == true)
                    ErrorLogger.Logger.m_log.LogFunctionStart("CSessionManager.GetRegistryValues", null, 0);
                // The key string is built the same way as in WriteValuesToRegistry, so reads and
                // writes use the same key.
                string sKey = string.Empty;

                // If the application handle is null, reading ProgID throws and the empty catch
                // block ends the method with no change to the filter indexes.
                sKey = "SOFTWARE\\Pelrenor\\Applications\\" + g_objRadApp.ProgID + "\\Environments\\Sketch\\SessionManager";
                // OpenSubKey opens the key for reading and returns null if it does not exist, for
                // example before the first save for this ProgID.
                RegistryKey rKeyRoot = Registry.CurrentUser.OpenSubKey(sKey);

                // When there is no key, both filter indexes keep their current values.
                if (rKeyRoot != null)
                {
                    // The loop goes through the value names that actually exist, so a name that is
                    // absent simply leaves its field as it is.
                    string[] valueNames = rKeyRoot.GetValueNames();
                    foreach (string valueName in valueNames)
                    {
                        // Only the two filter index names are recognised. Any other value under
                        // the key is ignored.
                        switch (valueName)
                        {
                            case "FileOpenFilterIndex":
                                // The cast expects a DWORD, which is what WriteValuesToRegistry
                                // stores. A value of any other kind throws here, is caught below,
                                // and ends the loop.
                                g_iFileOpenFilterIndex = (Int32)rKeyRoot.GetValue(valueName);
                                break;

                            case "FileSaveFilterIndex":
                                // The save index is read the same way as the open index.
                                g_iFileSaveFilterIndex = (Int32)rKeyRoot.GetValue(valueName);
                                break;
                        }
                    }

                    // The key is closed once every value has been read.
                    rKeyRoot.Close();

                    // The end log is written only when the key existed.
                    if (ErrorLogger.Logger.m_log.IsLogging() == true)
                        ErrorLogger.Logger.m_log.LogFunctionEnd("CSessionManager.GetRegistryValues");
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region public value calls

        //__PROPERTY_PROCEDURE_BEGIN__
        // PROC_GROUP_KEY=Variable Type=String-> "SymbolBehaviorsPaletteName" Category=Public
        public static string SymbolBehaviorsPaletteName
        {
            // This returns the palette name that a caller set earlier. Install never assigns it,
            // so it is null until a caller sets it.
            get
            {
                // Null is also what the caller gets if the read fails.
                string returnValue = null;
                try
                {
                    // Logger Instrumentation
                    if (ErrorLogger.Logger.m_log.IsLogging() == true)
                        ErrorLogger.Logger.m_log.LogFunctionStart("CSessionManager.SymbolBehaviorsPaletteName");
                    //Main Code
                    //value of property
                    returnValue = g_strSymbolBehaviorsPaletteName;
                    // Logger Instrumentation
                    if (ErrorLogger.Logger.m_log.IsLogging() == true)
                    {
                        // The name is logged on its way out.
                        ErrorLogger.Logger.m_log.LogParameter("Out", returnValue);
                        // Logger Instrumentation
                        ErrorLogger.Logger.m_log.LogFunctionEnd("CSessionManager.SymbolBehaviorsPaletteName");
                    }
                }
                catch (Exception ex)
                {
                    // Errors are reported and the getter returns its local.
                    ErrorLogger.Logger.HandleRADError(ex, "Error in CSessionManager.SymbolBehaviorsPaletteName");
                }
                return returnValue;
            }
            // The setter stores any string, including null, for every caller of the class.
            set
            {
                try
                {
                    // Logger Instrumentation
                    if (ErrorLogger.Logger.m_log.IsLogging() == true)
                    {
                        ErrorLogger.Logger.m_log.LogFunctionStart("CSessionManager.SymbolBehaviorsPaletteName");
                        // The requested name is logged first.
                        ErrorLogger.Logger.m_log.LogParameter("In", value);
                    }

                    //Main Code
                    //value of property
                    g_strSymbolBehaviorsPaletteName = value;
                    // Logger Instrumentation
                    if (ErrorLogger.Logger.m_log.IsLogging() == true)
                        ErrorLogger.Logger.m_log.LogFunctionEnd("CSessionManager.SymbolBehaviorsPaletteName");
                }
                catch (Exception ex)
                {
                    // A setter failure is reported and swallowed.
                    ErrorLogger.Logger.HandleRADError(ex, "Error in CSessionManager.SymbolBehaviorsPaletteName");
                }
            }
        }
        //__PROPERTY_PROCEDURE_END__

        //__PROPERTY_PROCEDURE_BEGIN__
        // PROC_GROUP_KEY=Variable Type=Boolean-> "SymbolBehaviorsPaletteVisible" Category=Public
        public static bool SymbolBehaviorsPaletteVisible
        {
            // This returns the palette visibility flag, which Install sets to false.
            get
            {
                // False is also returned when the read throws.
                bool returnValue = false;
                try
                {
                    // Logger Instrumentation
                    if (ErrorLogger.Logger.m_log.IsLogging() == true)
                        ErrorLogger.Logger.m_log.LogFunctionStart("CSessionManager.SymbolBehaviorsPaletteVisible");
                    //Main Code
                    //value of property
                    returnValue = g_bSymbolBehaviorsPaletteVisible;
                    // Logger Instrumentation
                    if (ErrorLogger.Logger.m_log.IsLogging() == true)
                    {
                        // The flag is logged on its way out.
                        ErrorLogger.Logger.m_log.LogParameter("Out", returnValue);
                        // Logger Instrumentation
                        ErrorLogger.Logger.m_log.LogFunctionEnd("CSessionManager.SymbolBehaviorsPaletteVisible");
                    }
                }
                catch (Exception ex)
                {
                    // Errors are reported and the local is returned.
                    ErrorLogger.Logger.HandleRADError(ex, "Error in CSessionManager.SymbolBehaviorsPaletteVisible");
                }
                return returnValue;
            }
            // The setter changes the flag only in memory. It is not saved to the registry.
            set
            {
                try
                {
                    // Logger Instrumentation
                    if (ErrorLogger.Logger.m_log.IsLogging() == true)
                    {
                        ErrorLogger.Logger.m_log.LogFunctionStart("CSessionManager.SymbolBehaviorsPaletteVisible");
                        // The new flag is logged before it is stored.
                        ErrorLogger.Logger.m_log.LogParameter("In", value);
                    }

                    //Main Code
                    //value of property
                    g_bSymbolBehaviorsPaletteVisible = value;
                    // Logger Instrumentation
                    if (ErrorLogger.Logger.m_log.IsLogging() == true)
                        ErrorLogger.Logger.m_log.LogFunctionEnd("CSessionManager.SymbolBehaviorsPaletteVisible");
                }
                catch (Exception ex)
                {
                    // A setter failure is reported and swallowed.
                    ErrorLogger.Logger.HandleRADError(ex, "Error in CSessionManager.SymbolBehaviorsPaletteVisible");
                }
            }
        }
        //__PROPERTY_PROCEDURE_END__

        //__PROPERTY_PROCEDURE_BEGIN__
        // PROC_GROUP_KEY=Variable Type=Long-> "SymbolBehaviorsPaletteLeft" Category=Public
        public static int SymbolBehaviorsPaletteLeft
        {
            // This returns the palette's left coordinate. Install sets it to -1, and callers get
            // -1 until something stores another value.
            get
            {
                // Zero is the fallback on failure, which is different from the -1 that Install
                // sets.
                int returnValue = 0;
                try
                {
                    // Logger Instrumentation
                    if (ErrorLogger.Logger.m_log.IsLogging() == true)
                        ErrorLogger.Logger.m_log.LogFunctionStart("CSessionManager.SymbolBehaviorsPaletteLeft");
                    //Main Code
                    //value of property
                    returnValue = g_intSymbolBehaviorsPaletteLeft;
                    // Logger Instrumentation
                    if (ErrorLogger.Logger.m_log.IsLogging() == true)
                    {
                        // The coordinate is logged on its way out.
                        ErrorLogger.Logger.m_log.LogParameter("Out", returnValue);
                        // Logger Instrumentation
                        ErrorLogger.Logger.m_log.LogFunctionEnd("CSessionManager.SymbolBehaviorsPaletteLeft");
                    }
                }
                catch (Exception ex)
                {
                    // Errors are reported and the getter returns its local.
                    ErrorLogger.Logger.HandleRADError(ex, "Error in CSessionManager.SymbolBehaviorsPaletteLeft");
                }
                return returnValue;
            }
            // The setter stores any integer, including negative values, with no range check.
            set
            {
                try
                {
                    // Logger Instrumentation
                    if (ErrorLogger.Logger.m_log.IsLogging() == true)
                    {
                        ErrorLogger.Logger.m_log.LogFunctionStart("CSessionManager.SymbolBehaviorsPaletteLeft");
                        // The incoming coordinate is logged first.
                        ErrorLogger.Logger.m_log.LogParameter("In", value);
                    }

                    //Main Code
                    //value of property
                    g_intSymbolBehaviorsPaletteLeft = value;
                    // Logger Instrumentation
                    if (ErrorLogger.Logger.m_log.IsLogging() == true)
                        ErrorLogger.Logger.m_log.LogFunctionEnd("CSessionManager.SymbolBehaviorsPaletteLeft");
                }
                catch (Exception ex)
                {
                    // A setter failure is reported and swallowed.
                    ErrorLogger.Logger.HandleRADError(ex, "Error in CSessionManager.SymbolBehaviorsPaletteLeft");
                }
            }
        }
        //__PROPERTY_PROCEDURE_END__

        //__PROPERTY_PROCEDURE_BEGIN__
        // PROC_GROUP_KEY=Variable Type=Long-> "SymbolBehaviorsPaletteTop" Category=Public
        public static int SymbolBehaviorsPaletteTop
        {
            // This works like the left coordinate: Install sets it to -1, and it is kept only in
            // memory.
            get
            {
                // Zero is returned if the read fails.
                int returnValue = 0;
                try
                {
                    // Logger Instrumentation
                    if (ErrorLogger.Logger.m_log.IsLogging() == true)
                        ErrorLogger.Logger.m_log.LogFunctionStart("CSessionManager.SymbolBehaviorsPaletteTop");
                    //Main Code
                    //value of property
                    returnValue = g_intSymbolBehaviorsPaletteTop;
                    // Logger Instrumentation
                    if (ErrorLogger.Logger.m_log.IsLogging() == true)
                    {
                        // The coordinate is logged on its way out.
                        ErrorLogger.Logger.m_log.LogParameter("Out", returnValue);
                        // Logger Instrumentation
                        ErrorLogger.Logger.m_log.LogFunctionEnd("CSessionManager.SymbolBehaviorsPaletteTop");
                    }
                }
                catch (Exception ex)
                {
                    // Errors are reported and the local is returned.
                    ErrorLogger.Logger.HandleRADError(ex, "Error in CSessionManager.SymbolBehaviorsPaletteTop");
                }
                return returnValue;
            }
            // The setter stores the value without a range check.
            set
            {
                try
                {
                    // Logger Instrumentation
                    if (ErrorLogger.Logger.m_log.IsLogging() == true)
                    {
                        ErrorLogger.Logger.m_log.LogFunctionStart("CSessionManager.SymbolBehaviorsPaletteTop");
                        // The incoming value is logged first.
                        ErrorLogger.Logger.m_log.LogParameter("In", value);
                    }

                    //Main Code
                    //value of property
                    g_intSymbolBehaviorsPaletteTop = value;
                    // Logger Instrumentation
                    if (ErrorLogger.Logger.m_log.IsLogging() == true)
                        ErrorLogger.Logger.m_log.LogFunctionEnd("CSessionManager.SymbolBehaviorsPaletteTop");
                }
                catch (Exception ex)
                {
                    // A setter failure is reported and swallowed.
                    ErrorLogger.Logger.HandleRADError(ex, "Error in CSessionManager.SymbolBehaviorsPaletteTop");
                }
            }
        }
        //__PROPERTY_PROCEDURE_END__

        //__PROPERTY_PROCEDURE_BEGIN__
        // PROC_GROUP_KEY=Variable Type=Long-> "FileOpenFilterIndex" Category=Public
        public static int FileOpenFilterIndex
        {
            // This returns the open-dialog filter index, which was loaded from the registry during
            // Install when that value was present.
            get
            {
                // Zero is the fallback on failure, which matches the index's starting value in a
                // new process.
                int returnValue = 0;
                try
                {
                    // Logger Instrumentation
                    if (ErrorLogger.Logger.m_log.IsLogging() == true)
                        ErrorLogger.Logger.m_log.LogFunctionStart("CSessionManager.FileOpenFilterIndex");
                    //Main Code
                    //value of property
                    returnValue = g_iFileOpenFilterIndex;
                    // Logger Instrumentation
                    if (ErrorLogger.Logger.m_log.IsLogging() == true)
                    {
                        // The index is logged on its way out.
                        ErrorLogger.Logger.m_log.LogParameter("Out", returnValue);
                        // Logger Instrumentation
                        ErrorLogger.Logger.m_log.LogFunctionEnd("CSessionManager.FileOpenFilterIndex");
                    }
                }
                catch (Exception ex)
                {
                    // Errors are reported and the local is returned.
                    ErrorLogger.Logger.HandleRADError(ex, "Error in CSessionManager.FileOpenFilterIndex");
                }
                return returnValue;
            }
            // Setting the index changes memory only. It reaches the registry when UnInstall runs
            // or when WriteValuesToRegistry is called directly.
            set
            {
                try
                {
                    // Logger Instrumentation
                    if (ErrorLogger.Logger.m_log.IsLogging() == true)
                    {
                        ErrorLogger.Logger.m_log.LogFunctionStart("CSessionManager.FileOpenFilterIndex");
                        // The new index is logged before it is stored.
                        ErrorLogger.Logger.m_log.LogParameter("In", value);
                    }

                    //Main Code
                    //value of property
                    g_iFileOpenFilterIndex = value;
                    // Logger Instrumentation
                    if (ErrorLogger.Logger.m_log.IsLogging() == true)
                        ErrorLogger.Logger.m_log.LogFunctionEnd("CSessionManager.FileOpenFilterIndex");
                }
                catch (Exception ex)
                {
                    // A setter failure is reported and swallowed.
                    ErrorLogger.Logger.HandleRADError(ex, "Error in CSessionManager.FileOpenFilterIndex");
                }
            }
        }
        //__PROPERTY_PROCEDURE_END__

        //__PROPERTY_PROCEDURE_BEGIN__
        // PROC_GROUP_KEY=Variable Type=String-> "FileOpenLastDirectory" Category=Public
        public static string FileOpenLastDirectory
        {
            // This returns the last folder a caller stored. It is null at first and again after
            // UnInstall.
            get
            {
                // Null is also the result if the read throws.
                string returnValue = null;
                try
                {
                    // Logger Instrumentation
                    if (ErrorLogger.Logger.m_log.IsLogging() == true)
                        ErrorLogger.Logger.m_log.LogFunctionStart("CSessionManager.FileOpenLastDirectory");
                    //Main Code
                    //value of property
                    returnValue = g_sFileOpenLastDirectory;
                    // Logger Instrumentation
                    if (ErrorLogger.Logger.m_log.IsLogging() == true)
                    {
                        // The folder is logged on its way out.
                        ErrorLogger.Logger.m_log.LogParameter("Out", returnValue);
                        // Logger Instrumentation
                        ErrorLogger.Logger.m_log.LogFunctionEnd("CSessionManager.FileOpenLastDirectory");
                    }
                }
                catch (Exception ex)
                {
                    // Errors are reported and the local is returned.
                    ErrorLogger.Logger.HandleRADError(ex, "Error in CSessionManager.FileOpenLastDirectory");
                }
                return returnValue;
            }
            // The setter stores any path string without checking that the folder exists.
            set
            {
                try
                {
                    // Logger Instrumentation
                    if (ErrorLogger.Logger.m_log.IsLogging() == true)
                    {
                        ErrorLogger.Logger.m_log.LogFunctionStart("CSessionManager.FileOpenLastDirectory");
                        // The requested path is logged first.
                        ErrorLogger.Logger.m_log.LogParameter("In", value);
                    }

                    //Main Code
                    //value of property
                    g_sFileOpenLastDirectory = value;
                    // Logger Instrumentation
                    if (ErrorLogger.Logger.m_log.IsLogging() == true)
                        ErrorLogger.Logger.m_log.LogFunctionEnd("CSessionManager.FileOpenLastDirectory");
                }
                catch (Exception ex)
                {
                    // A setter failure is reported and swallowed.
                    ErrorLogger.Logger.HandleRADError(ex, "Error in CSessionManager.FileOpenLastDirectory");
                }
            }
        }
        //__PROPERTY_PROCEDURE_END__

        //__PROPERTY_PROCEDURE_BEGIN__
        // PROC_GROUP_KEY=Variable Type=Long-> "FileSaveFilterIndex" Category=Public
        public static int FileSaveFilterIndex
        {
            // This returns the save-dialog filter index, which is loaded and saved together with
            // the open index.
            get
            {
                // Zero is returned if the read fails.
                int returnValue = 0;
                try
                {
                    // Logger Instrumentation
                    if (ErrorLogger.Logger.m_log.IsLogging() == true)
                        ErrorLogger.Logger.m_log.LogFunctionStart("CSessionManager.FileSaveFilterIndex");
                    //Main Code
                    //value of property
                    returnValue = g_iFileSaveFilterIndex;
                    // Logger Instrumentation
                    if (ErrorLogger.Logger.m_log.IsLogging() == true)
                    {
                        // The index is logged on its way out.
                        ErrorLogger.Logger.m_log.LogParameter("Out", returnValue);
                        // Logger Instrumentation
                        ErrorLogger.Logger.m_log.LogFunctionEnd("CSessionManager.FileSaveFilterIndex");
                    }
                }
                catch (Exception ex)
                {
                    // Errors are reported and the local is returned.
                    ErrorLogger.Logger.HandleRADError(ex, "Error in CSessionManager.FileSaveFilterIndex");
                }
                return returnValue;
            }
            // Like the open index, this is written to the registry only when UnInstall runs or
            // WriteValuesToRegistry is called.
            set
            {
                try
                {
                    // Logger Instrumentation
                    if (ErrorLogger.Logger.m_log.IsLogging() == true)
                    {
                        ErrorLogger.Logger.m_log.LogFunctionStart("CSessionManager.FileSaveFilterIndex");
                        // The new index is logged before it is stored.
                        ErrorLogger.Logger.m_log.LogParameter("In", value);
                    }

                    //Main Code
                    //value of property
                    g_iFileSaveFilterIndex = value;
                    // Logger Instrumentation
                    if (ErrorLogger.Logger.m_log.IsLogging() == true)
                        ErrorLogger.Logger.m_log.LogFunctionEnd("CSessionManager.FileSaveFilterIndex");
                }
                catch (Exception ex)
                {
                    // A setter failure is reported and swallowed.
                    ErrorLogger.Logger.HandleRADError(ex, "Error in CSessionManager.FileSaveFilterIndex");
                }
            }
        }
        //__PROPERTY_PROCEDURE_END__


        //__PROPERTY_PROCEDURE_BEGIN__
        // PROC_GROUP_KEY=Variable Type=Long-> "DetailViewShape" Category=Public
        public static int DetailViewShape
        {
            // This returns the shape code, which Install resets to the circle code, 0.
            get
            {
                // A failed read returns 0, which is the same as the circle code.
                int returnValue = 0;
                try
                {
                    // Logger Instrumentation
                    if (ErrorLogger.Logger.m_log.IsLogging() == true)
                        ErrorLogger.Logger.m_log.LogFunctionStart("CSessionManager.DetailViewShape");
                    //Main Code
                    //value of property
                    returnValue = g_intDetailViewShape;
                    // Logger Instrumentation
                    if (ErrorLogger.Logger.m_log.IsLogging() == true)
                    {
                        // The code is logged on its way out.
                        ErrorLogger.Logger.m_log.LogParameter("Out", returnValue);
                        // Logger Instrumentation
                        ErrorLogger.Logger.m_log.LogFunctionEnd("CSessionManager.DetailViewShape");
                    }
                }
                catch (Exception ex)
                {
                    // Errors are reported and the local is returned.
                    ErrorLogger.Logger.HandleRADError(ex, "Error in CSessionManager.DetailViewShape");
                }
                return returnValue;
            }
            // The setter stores any integer. It does not check the value against the circle and
            // rectangle codes.
            set
            {
                try
                {
                    // Logger Instrumentation
                    if (ErrorLogger.Logger.m_log.IsLogging() == true)
                    {
                        ErrorLogger.Logger.m_log.LogFunctionStart("CSessionManager.DetailViewShape");
                        // The requested code is logged first.
                        ErrorLogger.Logger.m_log.LogParameter("In", value);
                    }

                    //Main Code
                    //value of property
                    g_intDetailViewShape = value;
                    // Logger Instrumentation
                    if (ErrorLogger.Logger.m_log.IsLogging() == true)
                        ErrorLogger.Logger.m_log.LogFunctionEnd("CSessionManager.DetailViewShape");
                }
                catch (Exception ex)
                {
                    // A setter failure is reported and swallowed.
                    ErrorLogger.Logger.HandleRADError(ex, "Error in CSessionManager.DetailViewShape");
                }
            }
        }
        //__PROPERTY_PROCEDURE_END__

        //__PROPERTY_PROCEDURE_BEGIN__
        // PROC_GROUP_KEY=Variable Type=Boolean-> "DetailViewEnvelope" Category=Public
        public static bool DetailViewEnvelope
        {
            // This returns the envelope flag, which Install sets to true.
            get
            {
                // A failed read returns false, the opposite of the default set by Install.
                bool returnValue = false;
                try
                {
                    // Logger Instrumentation
                    if (ErrorLogger.Logger.m_log.IsLogging() == true)
                        ErrorLogger.Logger.m_log.LogFunctionStart("CSessionManager.DetailViewEnvelope");
                    //Main Code
                    //value of property
                    returnValue = g_blnDetailViewEnvelope;
                    // Logger Instrumentation
                    if (ErrorLogger.Logger.m_log.IsLogging() == true)
                    {
                        // The flag is logged on its way out.
                        ErrorLogger.Logger.m_log.LogParameter("Out", returnValue);
                        // Logger Instrumentation
                        ErrorLogger.Logger.m_log.LogFunctionEnd("CSessionManager.DetailViewEnvelope");
                    }
                }
                catch (Exception ex)
                {
                    // Errors are reported and the local is returned.
                    ErrorLogger.Logger.HandleRADError(ex, "Error in CSessionManager.DetailViewEnvelope");
                }
                return returnValue;
            }
            // The setter changes the flag only in memory. Install sets it back to true each time
            // it runs.
            set
            {
                try
                {
                    // Logger Instrumentation
                    if (ErrorLogger.Logger.m_log.IsLogging() == true)
                    {
                        ErrorLogger.Logger.m_log.LogFunctionStart("CSessionManager.DetailViewEnvelope");
                        // The new flag is logged first.
                        ErrorLogger.Logger.m_log.LogParameter("In", value);
                    }

                    //Main Code
                    //value of property
                    g_blnDetailViewEnvelope = value;
                    // Logger Instrumentation
                    if (ErrorLogger.Logger.m_log.IsLogging() == true)
                        ErrorLogger.Logger.m_log.LogFunctionEnd("CSessionManager.DetailViewEnvelope");
                }
                catch (Exception ex)
                {
                    // A setter failure is reported and swallowed.
                    ErrorLogger.Logger.HandleRADError(ex, "Error in CSessionManager.DetailViewEnvelope");
                }
            }
        }
        //__PROPERTY_PROCEDURE_END__

        //__PROPERTY_PROCEDURE_BEGIN__
        // PROC_GROUP_KEY=Variable Type=Double-> "DetailViewScale" Category=Public
        public static double DetailViewScale
        {
            // This returns the detail view scale, which Install resets to 2.0.
            get
            {
                // A failed read returns 0 rather than the 2.0 default.
                double returnValue = 0;
                try
                {
                    // Logger Instrumentation
                    if (ErrorLogger.Logger.m_log.IsLogging() == true)
                        ErrorLogger.Logger.m_log.LogFunctionStart("CSessionManager.DetailViewScale");
                    //Main Code
                    //value of property
                    returnValue = g_dblDetailViewScale;
                    // Logger Instrumentation
                    if (ErrorLogger.Logger.m_log.IsLogging() == true)
                    {
                        // The scale is logged on its way out.
                        ErrorLogger.Logger.m_log.LogParameter("Out", returnValue);
                        // Logger Instrumentation
                        ErrorLogger.Logger.m_log.LogFunctionEnd("CSessionManager.DetailViewScale");
                    }
                }
                catch (Exception ex)
                {
                    // Errors are reported and the local is returned.
                    ErrorLogger.Logger.HandleRADError(ex, "Error in CSessionManager.DetailViewScale");
                }
                return returnValue;
            }
            // The setter stores any double, including zero, negative values or NaN, without
            // checking.
            set
            {
                try
                {
                    // Logger Instrumentation
                    if (ErrorLogger.Logger.m_log.IsLogging() == true)
                    {
                        ErrorLogger.Logger.m_log.LogFunctionStart("CSessionManager.DetailViewScale");
                        // The requested scale is logged before it is stored.
                        ErrorLogger.Logger.m_log.LogParameter("In", value);
                    }

                    //Main Code
                    //value of property
                    g_dblDetailViewScale = value;
                    // Logger Instrumentation
                    if (ErrorLogger.Logger.m_log.IsLogging() == true)
                        ErrorLogger.Logger.m_log.LogFunctionEnd("CSessionManager.DetailViewScale");
                }
                catch (Exception ex)
                {
                    // A setter failure is reported and swallowed.
                    ErrorLogger.Logger.HandleRADError(ex, "Error in CSessionManager.DetailViewScale");
                }
            }
        }
        //__PROPERTY_PROCEDURE_END__

        //__PROPERTY_PROCEDURE_BEGIN__
        // PROC_GROUP_KEY=Variable Type=String-> "DefaultAttrSetName" Category=Public
        public static string DefaultAttrSetName
        {
            // This is a read-only property. Install sets the name from resource string 1003, or
            // from the "Default" fallback, and it stays null if Install has not run.
            get
            {
                // Null is returned if the read fails.
                string returnValue = null;
                try
                {
                    // Logger Instrumentation
                    if (ErrorLogger.Logger.m_log.IsLogging() == true)
                        ErrorLogger.Logger.m_log.LogFunctionStart("CSessionManager.DefaultAttrSetName");
                    //Main Code
                    //value of property
                    returnValue = g_sDefaultSetName;
                    // Logger Instrumentation
                    if (ErrorLogger.Logger.m_log.IsLogging() == true)
                    {
                        // The name is logged on its way out.
                        ErrorLogger.Logger.m_log.LogParameter("Out", returnValue);
                        // Logger Instrumentation
                        ErrorLogger.Logger.m_log.LogFunctionEnd("CSessionManager.DefaultAttrSetName");
                    }
                }
                catch (Exception ex)
                {
                    // Errors are reported and the getter returns its local.
                    ErrorLogger.Logger.HandleRADError(ex, "Error in CSessionManager.DefaultAttrSetName");
                }
                // Because there is no setter, Install is the only place that can change this name.
                return returnValue;
            }
          
        }
        //__PROPERTY_PROCEDURE_END__

        #endregion

    }
}
