/*
 * Shared helpers for the package export and import: small XmlNode builders used by the item
 * serializers, a reflection-based property copier, a pass-through to the ErrorLog error log, and
 * appending to two text logs in the temp folder. The log folder is resolved once and cached in
 * LOG_FILE_LOCATION. Every log call then resolves the file for its mode and creates the file if
 * needed before appending. IMPORT_MODE picks the import log and any other value picks the export
 * log. StartLogging writes a banner and the start time, AddLog prefixes the time of day, and
 * AddLine writes the text as is.
 */
using System;
using System.Xml;
using System.IO;
using System.Reflection;
using InteropigrClientData3V412;
using WelleLia;
using InteropSPELUtil;
using Pelrenor.Items.MainItem.ItemsRelations;
using Pelrenor.Items.MainItem.PlantNavigation;

namespace Pelrenor.Items.MainItem
{
    /// <summary>
    /// Handles generic tasks that developer sees fit to maintain a reusable code
    /// </summary>
    public static class General
    {
        #region Private Variables
        /// <summary>
        /// These file names are joined to the cached temp folder, and which one is used depends
        /// only on whether the mode equals IMPORT_MODE.
        /// </summary>
        private const string EXPORT_LOG_FILE_NAME = "CreateReferenceDataPackage.log";
        private const string IMPORT_LOG_FILE_NAME = "UpdateReferenceDataFromPackage.log";
        #endregion
        #region Private Static Variables
        /// <summary>
        /// Empty until the first GetLogFilePath call fills it with the temp path ending in a
        /// backslash; nothing here resets it afterwards.
        /// </summary>
        private static string LOG_FILE_LOCATION = "";
        #endregion
        #region Public Constants
        /// <summary>
        /// Numeric result codes, ordered from full success (0) through partial success (1) to
        /// failure (2).
        /// </summary>
        public static class ErrorCode
        {
            public static int ERR_SUCCESS = 0;
            public static int ERR_PARTIAL_SUCCESS = 1;
            public static int ERR_FAILURE = 2;
        }
        /// <summary>
        /// Mode values passed to the log methods; only IMPORT_MODE is tested, so any value other
        /// than 2 selects the export log.
        /// </summary>
        public static int EXPORT_MODE = 1;
        public static int IMPORT_MODE = 2;
        #endregion

        #region Public Methods
        /// <summary>
        /// Adds an attribute to an XmlNode
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="name">The name.</param>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        public static XmlAttribute AddAttribute(XmlNode node, string name, string value)
        {
            // The attribute is created through the node's owning document, so the node must
            // already belong to an XmlDocument; Append replaces an existing attribute of the same
            // name.
            XmlDocument doc = node.OwnerDocument;
            XmlAttribute attr = doc.CreateAttribute(name);
            attr.Value = value;
            node.Attributes.Append(attr);
            return attr;
        }
        /// <summary>
        /// Adds a node to an XmlNode
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="name">The name.</param>
        /// <returns></returns>
        public static XmlNode AddNode(XmlNode node, string name)
        {
            XmlDocument doc = node.OwnerDocument;
            // Creates an element with an empty namespace URI, appends it as the last child and
            // returns it so callers can nest further nodes under it.
            XmlNode newNode = doc.CreateNode(XmlNodeType.Element, name, "");
            node.AppendChild(newNode);
            return newNode;
        }
        /// <summary>
        /// Copies all of the properties of the source object to the target object
        /// </summary>
        /// <param name="source"></param>
        /// <param name="target"></param>
        public static void CopyProperties(object source, object target)
        {
            // A null source or a null target makes the call do nothing.
            if (source == null)
                return;
            if (target == null)
                return;
            Type sourceType = source.GetType();
            Type targetType = target.GetType();
            foreach (PropertyInfo sourceProp in sourceType.GetProperties())
            {
                // Only readable, non-indexed properties are read from the source.
                if (sourceProp.CanRead && sourceProp.GetIndexParameters().Length == 0)//no indexed property are allowed
                {
                    PropertyInfo targetProp = targetType.GetProperty(sourceProp.Name);
                    // A value is copied only when the target has a writable, non-indexed property
                    // of the same name and exactly the same type; a property whose type merely
                    // converts, such as int to long, is skipped.
                    if (targetProp != null && targetProp.CanWrite && targetProp.GetIndexParameters().Length == 0 && sourceProp.PropertyType.Equals(targetProp.PropertyType))
                    {
                        object value = sourceProp.GetValue(source, null);
                        // The value is assigned as is, so a reference-type property ends up
                        // pointing to the same object on both source and target.
                        targetProp.SetValue(target, value, null);
                    }
                }
            }
        }
        /// <summary>
        /// Logs an error using Data Exchange's error log
        /// </summary>
        /// <param name="strMessage"></param>
        public static void LogError(string strMessage)
        {
            ErrorLog objErrorLog = new ErrorLog();
            objErrorLog.SPELLogError(strMessage);
        }
        /// <summary>
        /// Gets the log file path
        /// </summary>
        /// <returns></returns>
        public static string GetLogFilePath(int nMode)
        {
            string strLogFilePath = "";

            // On the first call, caches the temp folder and adds a trailing backslash so file
            // names can be appended by plain concatenation.
            if (LOG_FILE_LOCATION == "")
            {
                LOG_FILE_LOCATION = Path.GetTempPath();

                if (!(LOG_FILE_LOCATION.EndsWith("\\")))
                {
                    LOG_FILE_LOCATION += "\\";
                }
            }

            if (nMode == IMPORT_MODE)            
                strLogFilePath = LOG_FILE_LOCATION + IMPORT_LOG_FILE_NAME;            
            else
                strLogFilePath = LOG_FILE_LOCATION + EXPORT_LOG_FILE_NAME;            

            // Create log file if it does not exist
            try
            {
                // Creates an empty file on first use; if creating it throws, the method returns an
                // empty path instead of throwing.
                if (!File.Exists(strLogFilePath))
                {
                    StreamWriter fp_logw = System.IO.File.CreateText(strLogFilePath);
                    fp_logw.Close();
                }
            }
            catch (Exception )
            {
                strLogFilePath = "";
            }
            return strLogFilePath;
        }
        /// <summary>
        /// Starts logging.
        /// </summary>
        public static void StartLogging(int nMode)
        {
            string strLogFilePath = GetLogFilePath(nMode);
            // Every append opens and closes the file again, and GetLogFilePath runs first so the
            // file exists.
            File.AppendAllText(strLogFilePath, "***********************************************************************" + Environment.NewLine);
            // The format string starts with a space, so two spaces separate the text from the
            // month name.
            File.AppendAllText(strLogFilePath, string.Format("Starting date and time {0: MMMM d, yyyy HH:mm:ss}", DateTime.Now) + Environment.NewLine);
        }
        /// <summary>
        /// Finishes logging.
        /// </summary>
        public static void FinishLogging()
        {
        }
        /// <summary>
        /// Adds a log. Inserts current timestamp.
        /// </summary>
        /// <param name="strMessage">The message.</param>
        public static void AddLog(string strMessage)
        {
            // The mode is fixed, so this overload always writes to the export log.
            AddLog(strMessage, EXPORT_MODE);
        }
        /// <summary>
        /// Adds a log. Inserts current timestamp.
        /// </summary>
        /// <param name="strMessage">The message.</param>
        /// <param name="nMode">The mode.</param>
        public static void AddLog(string strMessage, int nMode)
        {
            string strLogFilePath = GetLogFilePath(nMode);
            // Only the time of day is stamped, and a colon joins it to the message, e.g.
            // "14:03:09:Done".
            string strCurrentTime = DateTime.Now.ToString("HH:mm:ss");
            File.AppendAllText(strLogFilePath, string.Format("{0}:{1}", strCurrentTime, strMessage) + Environment.NewLine);
        }
        /// <summary>
        /// Adds a Line. Doesn't insert current timestamp.
        /// </summary>
        /// <param name="strMessage">The message.</param>
        /// <param name="nMode">The mode.</param>
        public static void AddLine(string strMessage, int nMode)
        {
            string strLogFilePath = GetLogFilePath(nMode);
            File.AppendAllText(strLogFilePath, strMessage + Environment.NewLine);
        }
        /// <summary>
        /// Adds a Line. Doesn't insert current timestamp.
        /// </summary>
        /// <param name="strMessage">The message.</param>
        public static void AddLine(string strMessage)
        {
            // The mode is fixed, so this overload always writes to the export log.
            AddLine(strMessage, EXPORT_MODE);
        }
        #endregion
    }
}
