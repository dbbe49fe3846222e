/*
 * The graphics core's log. AbsApplication.Initialize opens it on ApplicationConfiguration's
 * LogFileName (a relative name lies in the temp folder); until then, or without a name, entries
 * go to the trace listeners. Each entry is one line: time, message type, category or level, and
 * the text or exception. Log only writes: the callers rethrow where they mean to.
 * LogAndRaiseEvent also raises ErrorRaised, for the handlers that must not let an error reach the
 * engine's event source.
 */
namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    using System;
    using System.Diagnostics;
    using System.IO;

    internal static class Logger
    {
        private static readonly object s_lock = new object();
        private static string s_logFilePath;
        private static string s_source;
        private static string s_module;

        /// <summary>
        /// Raised by LogAndRaiseEvent once the exception is logged.
        /// </summary>
        public static event EventHandler<UnhandledExceptionEventArgs> ErrorRaised;

        public static void Initialize(string logFileName, string source, string module)
        {
            lock (s_lock)
            {
                s_logFilePath = string.IsNullOrEmpty(logFileName) ? null : Path.Combine(Path.GetTempPath(), logFileName);
                s_source = source;
                s_module = module;
            }
        }

        public static void Log(Exception exception)
        {
            Write(MessageType.EXCEPTION, null, exception.ToString());
        }

        public static void Log(Exception exception, object category)
        {
            Write(MessageType.EXCEPTION, category, exception.ToString());
        }

        public static void Log(Exception exception, string message)
        {
            Write(MessageType.EXCEPTION, null, message + Environment.NewLine + exception);
        }

        public static void Log(MessageType messageType, string message)
        {
            Write(messageType, null, message);
        }

        public static void Log(MessageType messageType, string message, object category)
        {
            Write(messageType, category, message);
        }

        public static void LogAndRaiseEvent(Exception exception)
        {
            Log(exception);
            EventHandler<UnhandledExceptionEventArgs> handler = ErrorRaised;
            if (handler != null)
            {
                handler(null, new UnhandledExceptionEventArgs(exception, false));
            }
        }

        private static void Write(MessageType messageType, object category, string text)
        {
            string entry = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff}\t{1}\t{2}\t{3}{4}{5}",
                DateTime.Now, messageType, category, string.IsNullOrEmpty(s_source) ? string.Empty : s_source + ": ",
                string.IsNullOrEmpty(s_module) ? string.Empty : s_module + ": ", text);
            lock (s_lock)
            {
                if (s_logFilePath == null)
                {
                    Trace.WriteLine(entry);
                    return;
                }
                File.AppendAllText(s_logFilePath, entry + Environment.NewLine);
            }
        }
    }
}
