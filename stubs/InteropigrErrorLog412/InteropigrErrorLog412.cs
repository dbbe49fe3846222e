/*
 * Stand-in for the native error log component's type library InteropigrErrorLog412 (ErrorLog,
 * ErrorLogClass, igReportingLevelConstants), with the members 029's QuickLog calls. ErrorLogClass
 * appends each error to <temp>/SPELErrorLog.log (time, source, description); it shows nothing,
 * whatever the reporting level.
 */
using System;
using System.IO;

namespace InteropigrErrorLog412
{
    public enum igReportingLevelConstants
    {
        igErrorLogRunFull = 0,
        igErrorLogRunLimited = 1
    }

    public interface ErrorLog
    {
        igReportingLevelConstants ReportingLevel { get; set; }
        void LogError(string Source, string Description, ref string Arg3, ref int Arg4, ref int Arg5,
            ref string Arg6, ref int Arg7, ref int Arg8, ref bool Handled);
    }

    public class ErrorLogClass : ErrorLog
    {
        private static readonly string ErrorLogPath = Path.Combine(Path.GetTempPath(), "SPELErrorLog.log");

        public igReportingLevelConstants ReportingLevel { get; set; }

        public void LogError(string Source, string Description, ref string Arg3, ref int Arg4, ref int Arg5,
            ref string Arg6, ref int Arg7, ref int Arg8, ref bool Handled)
        {
            File.AppendAllText(ErrorLogPath, string.Format("{0:s}\t{1}\t{2}{3}", DateTime.Now, Source, Description, Environment.NewLine));
        }
    }
}
