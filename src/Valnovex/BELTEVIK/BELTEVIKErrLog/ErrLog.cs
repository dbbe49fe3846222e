/*
 * The shared error log that the graphics core (011) and the common UI (104) report caught errors
 * to: each entry goes to the product's error log component (igrErrorLog) with the exception's
 * source, and its message, stack trace and inner exceptions as the two flags ask.
 */
using System;
using System.Text;
using InteropigrErrorLog412;

namespace Valnovex.BELTEVIK.BELTEVIKErrLog
{
    public static class ErrLog
    {
        public static void logError(string message)
        {
            Write(string.Empty, message);
        }

        public static void logError(Exception exception, bool includeStackTrace, bool includeInnerExceptions)
        {
            StringBuilder text = new StringBuilder(exception.GetType().FullName + ": " + exception.Message);
            if (includeStackTrace && exception.StackTrace != null)
            {
                text.AppendLine().Append(exception.StackTrace);
            }
            for (Exception inner = exception.InnerException; includeInnerExceptions && inner != null; inner = inner.InnerException)
            {
                text.AppendLine().Append(inner.GetType().FullName + ": " + inner.Message);
            }
            Write(exception.Source ?? string.Empty, text.ToString());
        }

        private static void Write(string source, string description)
        {
            string noText = null;
            int zero = 0;
            bool handled = false;
            ErrorLog errorLog = new ErrorLogClass();
            errorLog.LogError(source, description, ref noText, ref zero, ref zero, ref noText, ref zero, ref zero, ref handled);
        }
    }
}
