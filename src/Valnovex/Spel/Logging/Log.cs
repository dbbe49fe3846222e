/*
 * Wraps two COM logging components: Log holds one per-operation log file identified by an
 * SPELLogType and a connection ID, and QuickLog sends text or exceptions straight to the general
 * error log. A Log is constructed, opened either by the three-argument constructor or by Open,
 * optionally tagged with ItemTag and ItemType, written to, and then closed. Openned tracks whether
 * Close still needs to call CloseLog. QuickLog creates a fresh error-log object on each call and
 * lowers its reporting level only for the duration of that call.
 */
using System;
using System.Reflection;

namespace Valnovex.Spel.Logging
{
    public class Log
    {
        /// <summary>
        /// The COM log object created in the constructor; every other member forwards its work to
        /// it.
        /// </summary>
        private InteropSPELLog.LogFile _logFile;

        private bool m_bOpenned;

        public bool Openned
        {
            get { return m_bOpenned; }
            private set { m_bOpenned = value; }
        }

        private SPELLogType m_eLogType;

        public SPELLogType LogType
        {
            get { return m_eLogType; }
            private set { m_eLogType = value; }
        }

        private int m_iConnectionID;

        public int ConnectionID
        {
            get { return m_iConnectionID; }
            private set { m_iConnectionID = value; }
        }

        /// <summary>
        /// Reads and writes go straight to the COM object, and no copy of the tag is kept in this
        /// class.
        /// </summary>
        public string ItemTag
        {
            get { return _logFile.ItemTag; }
            set { _logFile.ItemTag = value; }
        }

        public string ItemType
        {
            get { return _logFile.ItemTypeName; }
            set { _logFile.ItemTypeName = value; }
        }

        public void Close()
        {
            // Any exception from the COM close is discarded, and when that happens Openned is left
            // true.
            try
            {
                if (Openned)
                {
                    // The cast converts by numeric value, so each SPELLogType member must carry
                    // the same number as the matching interop log type.
                    InteropSPELLog.SPELLogType logType = (InteropSPELLog.SPELLogType)LogType;

                    _logFile.CloseLog(ref logType);

                    Openned = false;
                }
            }
            catch
            { }
        }

        public void Open()
        {
            // Openned is set only after OpenLog returns, so an open that throws leaves the Log
            // marked as not open.
            _logFile.OpenLog((InteropSPELLog.SPELLogType)LogType, ConnectionID);

            Openned = true;
        }

        public Log(SPELLogType logType, int connectionID)
        {
            LogType = logType;

            ConnectionID = connectionID;

            _logFile = new InteropSPELLog.LogFileClass();
        }

        public Log(SPELLogType logType, int connectionID, bool open)
            : this(logType, connectionID)
        {
            if (open)
                Open();
        }

        public void WriteToLog(string text)
        {
            // Missing.Value fills the five trailing optional COM arguments, and empty strings and
            // 0 stand in for the property, layout and error ID.
            Missing mVal = Missing.Value;

            _logFile.WriteToLog(string.Empty, text, string.Empty, 0, mVal, mVal, mVal, mVal, mVal);
        }

        public void WriteToLog(
            string propertyFailed, string reasonOfFaliure, string layoutName, int errorID)
        {
            Missing mVal = Missing.Value;

            _logFile.WriteToLog(propertyFailed, reasonOfFaliure, layoutName, errorID, mVal, mVal, mVal, mVal, mVal);
        }
    }

    public static class QuickLog
    {
        public static void Write(System.Exception ex)
        {
            // For a Message of "Boom" this yields "Boom", a newline, a space, the stack trace and
            // a final newline.
            string text = string.Format("{0}{1} {2}{1}", ex.Message, System.Environment.NewLine, ex.StackTrace);

            Write(text);
        }

        public static void Write(string text)
        {
            InteropigrErrorLog412.ErrorLog log = new InteropigrErrorLog412.ErrorLogClass();

            // Turn off any displaying
            log.ReportingLevel = InteropigrErrorLog412.igReportingLevelConstants.igErrorLogRunLimited;

            // The finally block restores reporting even if LogError throws, and it always sets
            // Full rather than the level in effect before.
            try
            {
                // These locals exist because LogError takes these arguments by reference.
                string firstNothing = null;
                int firstZero = 0;
                int secondZero = 0;
                string secondNothing = null;
                int messageOnly = 48;
                int thirdZero = 0;
                bool handled = false;

                log.LogError(string.Empty, text, ref firstNothing, ref firstZero, ref secondZero, ref secondNothing, ref messageOnly, ref thirdZero, ref handled);
            }
            finally
            {
                log.ReportingLevel = InteropigrErrorLog412.igReportingLevelConstants.igErrorLogRunFull;
            }
        }
    }

    public enum SPELLogType
    {
        ApplyLookupTable = 1,
        ApplyControlStation = 2,
        ApplyTypicalCircuit = 3,
        ApplyProfile = 4,
        ApplySchematics = 5,
        TabularEditor = 6,
        PropertyGrid = 7,
        SchematicsGeneration = 8,
        CableSizing = 9,
        CableReplacing = 10,
        BatchLoad = 11,
        BatchDelete = 12,
        AllErrors = 13,
        ApplySignalGroup = 14,
        General = 15,
        CableRouting = 16,
        CableDrum = 17,
        AsBuilt = 18,
        BatchWiring = 19,
        NecTrayValidation = 20,
        RetrieveFromETAP= 21,
        ApplyTypicalCBD= 22,
        BatchCreateMultipleItems=23,
        CompositeDrawingConversion=24,
        // The name 111's new multiple items uses for its log.
        Event = BatchCreateMultipleItems,
        // The name 078's drawing conversion logs its faulty items under.
        ERROR = CompositeDrawingConversion
    }
}
