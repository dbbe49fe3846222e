/*
 * Stand-in for the native log component's type library InteropSPELLog (LogFile, LogFileClass,
 * SPELLogType), with the members 029's Log calls. LogFileClass writes a plain text log file per log
 * type, <temp>/SPELLog/<type>.log: OpenLog starts it anew with a header line, WriteToLog appends one
 * tab-separated line (item tag, item type, property, reason, layout, error ID), written through to
 * the file at once, CloseLog ends it.
 */
using System;
using System.IO;

namespace InteropSPELLog
{
    public enum SPELLogType
    {
        ApplyLookupTable = 1, ApplyControlStation = 2, ApplyTypicalCircuit = 3, ApplyProfile = 4,
        ApplySchematics = 5, TabularEditor = 6, PropertyGrid = 7, SchematicsGeneration = 8,
        CableSizing = 9, CableReplacing = 10, BatchLoad = 11, BatchDelete = 12, AllErrors = 13,
        ApplySignalGroup = 14, General = 15, CableRouting = 16, CableDrum = 17, AsBuilt = 18,
        BatchWiring = 19, NecTrayValidation = 20, RetrieveFromETAP = 21, ApplyTypicalCBD = 22,
        BatchCreateMultipleItems = 23, CompositeDrawingConversion = 24
    }

    public interface LogFile
    {
        string ItemTag { get; set; }
        string ItemTypeName { get; set; }
        void OpenLog(SPELLogType LogType, int ConnectionID);
        void CloseLog(ref SPELLogType LogType);
        void WriteToLog(string PropertyFailed, string Reason, string LayoutName, int ErrorID,
            object Arg5, object Arg6, object Arg7, object Arg8, object Arg9);
    }

    public class LogFileClass : LogFile
    {
        private StreamWriter m_writer;

        public string ItemTag { get; set; }
        public string ItemTypeName { get; set; }

        public void OpenLog(SPELLogType LogType, int ConnectionID)
        {
            string path = Path.Combine(Path.GetTempPath(), "SPELLog", LogType + ".log");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            m_writer = new StreamWriter(path, false) { AutoFlush = true };
            m_writer.WriteLine("{0} log, connection {1}, opened {2:s}", LogType, ConnectionID, DateTime.Now);
        }

        public void WriteToLog(string PropertyFailed, string Reason, string LayoutName, int ErrorID,
            object Arg5, object Arg6, object Arg7, object Arg8, object Arg9)
        {
            m_writer.WriteLine(string.Join("\t", ItemTag, ItemTypeName, PropertyFailed, Reason, LayoutName, ErrorID));
        }

        public void CloseLog(ref SPELLogType LogType)
        {
            m_writer.WriteLine("closed {0:s}", DateTime.Now);
            m_writer.Dispose();
            m_writer = null;
        }
    }
}
