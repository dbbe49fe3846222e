/*
 * Writes reference-count entries to a log file, each tagged with the method that triggered it and
 * optionally with a trimmed call stack. The log location and filters come from the diagnostic
 * configuration. The single instance reads the configuration once when created and, if ref-count
 * logging is enabled, starts a fresh file with a header listing the settings. Each Log call walks
 * the current stack past a frame whose name contains the configured method to the next frame in
 * the application's namespace. It then appends one formatted line and, when configured, the stack
 * from that frame outward.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;

namespace Valnovex.Schematics.Graphics.Diagnostics
{
    public class RefCountLogger
    {
        #region Private constant
        private const string REFCOUNT_LOG_NAME = "RefCount.log";
        private const string PREFIX = "RefCount >> ";
        /// <summary>
        /// Caller left-aligned in 40 characters, variable name right-aligned in 18, then the count.
        /// </summary>
        private const string LOG_ENTRY_FORMAT = "{0, -40}  {1, 18}: {2}";
        #endregion Private constant

        private static RefCountLogger s_refCountLogger;
        private AbsDiagnosticConfig _diagnosticConfig;

        public static RefCountLogger Instance
        {
            get
            {
                if (s_refCountLogger == null)
                {
                    s_refCountLogger = new RefCountLogger();
                }
                return s_refCountLogger;
            }
        }

        private string RefCountFilePath
        {
            get
            {
                return System.IO.Path.Combine(_diagnosticConfig.LogPath, REFCOUNT_LOG_NAME);
            }
        }

        /// <summary>
        /// The log is created here with append off, which overwrites any file left by an earlier
        /// run, so each process starts a new log.
        /// </summary>
        RefCountLogger()
        {
            _diagnosticConfig = DiagnosticConfig.Instance;
            if (_diagnosticConfig.NeedRefCount)
            {
                InitializeLogFile(RefCountFilePath);
            }
        }

        public void Log(int referenceCount, string variableName)
        {
            // The caller lookup runs on every call, even when file logging is off.
            string callerOfReleaseComObject = CompileCallerInfo(_diagnosticConfig.RefCountCallStackTruncationMethod);

            LogToOutputWindow(callerOfReleaseComObject, referenceCount, variableName);

            // Check if we need to log to the file...
            if (_diagnosticConfig.NeedRefCount)
            {
                LogToFile(callerOfReleaseComObject, referenceCount, variableName);
            }
        }

        private void InitializeLogFile(string logFile)
        {
            using (System.IO.StreamWriter textWriter = new System.IO.StreamWriter(logFile, false))
            {
                textWriter.WriteLine(@"----- REFCOUNT -----------------------------------");
                textWriter.WriteLine("Local Time: {0}", System.DateTime.Now.ToString("F"));
                textWriter.WriteLine();

                textWriter.WriteLine("Diagnostics Settings: ");
                textWriter.WriteLine(">  MinRefCountToExclude = {0}", _diagnosticConfig.MinRefCountToExclude);
                textWriter.WriteLine(">  CallStack            = {0}", _diagnosticConfig.NeedRefCountCallStack);
                textWriter.WriteLine(">  Call Stack of Method = {0}", _diagnosticConfig.RefCountCallStackTruncationMethod);

                textWriter.WriteLine(@"--------------------------------------------------");
                textWriter.WriteLine();
                textWriter.WriteLine();
            }
        }

        private static void LogToOutputWindow(string callerOfReleaseComObject, int referenceCount, string variableName)
        {
        }

        private void LogToFile(string callerOfReleaseComObject, int referenceCount, string variableName)
        {
            // Counts from 0 up to the minimum are skipped and negative counts are always logged.
            // Example: with 20, a count of 5 is skipped while 21 and -1 are written; with the
            // default -1 the range is empty and nothing is skipped.
            if (referenceCount >= 0 && referenceCount <= _diagnosticConfig.MinRefCountToExclude)
            {
                return;
            }

            // The file is reopened in append mode for each entry, so lines stay in call order and
            // the file is closed between calls.
            using (System.IO.StreamWriter textWriter = new System.IO.StreamWriter(RefCountFilePath, true))
            {
                // Log the relavent entry as one line.
                textWriter.WriteLine(LOG_ENTRY_FORMAT, callerOfReleaseComObject, variableName, referenceCount);

                // Check if the Callstack configuration is there...
                if (_diagnosticConfig.NeedRefCountCallStack)
                {
                    textWriter.WriteLine(StackTrace(_diagnosticConfig.RefCountCallStackTruncationMethod));
                    textWriter.WriteLine();
                }
            }
        }

        private string StackTrace(string skipToMethod)
        {
            StackTrace stackTrace = new StackTrace();
            // Search maxStackFrameIndex from the bottom of stack frame
            int startFrameIndex = FrameIndex(stackTrace.GetFrames(), skipToMethod);

            // Both traces are taken inside this method, so their frame indexes line up and
            // skipping startFrameIndex frames starts the output at the frame FrameIndex chose;
            // true adds file and line numbers where symbols allow.
            return new StackTrace(startFrameIndex, true).ToString();
        }

        /// <summary>
        /// Example: frames CompileCallerInfo, Log, X.ReleaseComObject, Y.Draw, with Y in the tested
        /// namespace, give "Y::Draw()"; a method with no declaring type gives just its name.
        /// </summary>
        private static string CompileCallerInfo(string calledMethod)
        {
            string callerString = string.Empty;
            StackTrace stackTrace = new StackTrace();
            StackFrame[] stackFrames = stackTrace.GetFrames();
            MethodBase MethodBase = Caller(stackFrames, calledMethod);
            if (MethodBase != null)
            {
                Type type = MethodBase.DeclaringType;
                if (type != null)
                {
                    callerString = MethodBase.DeclaringType.Name + "::" + MethodBase.Name + "()";
                }
                else
                {
                    // This is a global, not in any class so log only as method...
                    callerString = MethodBase.Name + "()";
                }
            }
            return callerString;
        }

        private static MethodBase Caller(IList<StackFrame> stackFrames, string calledMethod)
        {
            StackFrame sf = stackFrames[FrameIndex(stackFrames, calledMethod)];
            return sf.GetMethod();
        }

        /// <summary>
        /// Returns the Frame Index of the last Frame in the call stack before first calling the called method. (if any).
        /// It will return the last frame if no Frame found after calling <code>calledMethod</code>
        /// </summary>
        /// <returns></returns>
        private static int FrameIndex(IList<StackFrame> stackFrames, string calledMethod)
        {
            // Scans frames from the innermost outward. The first method whose name contains
            // calledMethod, by case-sensitive substring, starts the search, and the index of the
            // next frame whose type's namespace contains the fixed prefix is returned. Frames
            // without a method or declaring type are skipped. If nothing matches or an exception
            // is raised, such as for a type with no namespace, the outermost frame's index is
            // returned.
            try
            {
                bool startLogging = false;
                foreach (StackFrame stackFrame in stackFrames)
                {
                    MethodBase MethodBase = stackFrame.GetMethod();
                    if (MethodBase == null)
                    {
                        continue;
                    }

                    Type type = MethodBase.DeclaringType;
                    if (type == null)
                    {
                        continue;
                    }

                    if (!startLogging && MethodBase.Name.Contains(calledMethod))
                    {
                        startLogging = true;
                    }
                    else if (startLogging && type.Namespace.Contains("Valnovex.Schematics"))
                    {
                        return stackFrames.ToList().IndexOf(stackFrame);
                    }
                }
            }
            catch { }
            return stackFrames.ToList().IndexOf(stackFrames.Last());
        }

    }
}
