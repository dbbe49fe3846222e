/*
 * The automation log of the .NET API over the 2D engine. Setting ApplicationName (the engine's name
 * with dots for spaces, as its key under HKLM\SOFTWARE\Pelrenor\Applications is named) reads that
 * application's LogService settings, which the log report utility edits: ReportLevel (NoLogging -1,
 * Error 0, Warning 1, Information 2, Trace 3), LogPath (empty: the user's temp folder) and
 * ReportMemory. An application with no settings logs nothing. Entries are appended to
 * <ApplicationName>.log in that folder: exceptions from Error on, plain messages and the start and
 * end of the in-process API from Information on, function starts, ends and parameters at Trace.
 * With ReportMemory on, each function start also shows the process's working set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32;

namespace Valnovex.RAD2D.Logging
{
    public class RADAutomationLog
    {
        private const int NoLogging = -1;
        private const int Error = 0;
        private const int Information = 2;
        private const int Trace = 3;

        private string m_sApplicationName;
        private int m_iReportLevel = NoLogging;
        private bool m_bReportMemory;
        private string m_sLogFile;
        private string m_sInprocName;

        public string ApplicationName
        {
            get { return m_sApplicationName; }
            set
            {
                m_sApplicationName = value;
                string sKeyPath = "HKEY_LOCAL_MACHINE\\SOFTWARE\\Pelrenor\\Applications\\" + value + "\\LogService";
                m_iReportLevel = Convert.ToInt32(Registry.GetValue(sKeyPath, "ReportLevel", NoLogging) ?? NoLogging);
                m_bReportMemory = Convert.ToInt32(Registry.GetValue(sKeyPath, "ReportMemory", 1) ?? 1) != 0;
                string sLogPath = Convert.ToString(Registry.GetValue(sKeyPath, "LogPath", ""));
                if (sLogPath.Length == 0)
                {
                    sLogPath = Path.GetTempPath();
                }
                m_sLogFile = Path.Combine(sLogPath, value + ".log");
            }
        }

        /// <summary>
        /// True unless the report level is NoLogging; callers check it before they build entries.
        /// </summary>
        public bool IsLogging()
        {
            return m_iReportLevel > NoLogging;
        }

        /// <summary>
        /// The last argument is how many parameter entries follow, or a group or level value
        /// some callers give instead; the entries that follow show what it counts.
        /// </summary>
        public void LogFunctionStart(string functionName, object obj = null, object nParams = null)
        {
            Write(Trace, "In : " + functionName + (m_bReportMemory ? "\tMemory : " + System.Diagnostics.Process.GetCurrentProcess().WorkingSet64 : ""));
        }

        public void LogFunctionEnd(string functionName)
        {
            Write(Trace, "\tOut : " + functionName);
        }

        public void LogFunctionEndToFile(string functionName)
        {
            LogFunctionEnd(functionName);
        }

        public void LogParameter(string direction, string type, string value)
        {
            Write(Trace, "\t" + direction + " : " + type + " " + value);
        }

        public void LogParameter(string direction, object value)
        {
            LogParameter(direction, value == null ? "null" : value.GetType().FullName, value?.ToString());
        }

        /// <summary>
        /// Logs a sequence's items; a string is logged whole, as the other overload does.
        /// </summary>
        public void LogParameter<T>(string direction, IEnumerable<T> values)
        {
            if (values == null || values is string)
            {
                LogParameter(direction, (object)values);
                return;
            }
            LogParameter(direction, values.GetType().FullName, string.Join(", ", values));
        }

        public void LogImageParameter(string direction, System.Drawing.Image image)
        {
            LogParameter(direction, image == null ? "null" : image.GetType().FullName, image?.Size.ToString());
        }

        public void LogException(string message)
        {
            Write(Error, message);
        }

        public void LogToFile(string message)
        {
            Write(Information, message);
        }

        public void LogInprocStartToFile(string version, string name)
        {
            m_sInprocName = name;
            Write(Information, "In : " + name + " " + version);
        }

        public void LogInprocEndToFile()
        {
            Write(Information, "Out : " + m_sInprocName);
        }

        private void Write(int level, string text)
        {
            if (m_iReportLevel < level)
            {
                return;
            }
            lock (this)
            {
                File.AppendAllText(m_sLogFile, text + System.Environment.NewLine);
            }
        }
    }
}
