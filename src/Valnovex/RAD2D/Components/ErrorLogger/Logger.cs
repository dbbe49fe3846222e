/*
 * The one automation log that the .NET API over the 2D engine and its components share, and the
 * error handler their wrappers send each caught exception to: it writes the caller's message and
 * the exception to that log and returns, so the wrapper goes on with its default result.
 */
using System;
using Valnovex.RAD2D.Logging;

namespace Valnovex.RAD2D.Components.ErrorLogger
{
    public static class Logger
    {
        public static RADAutomationLog m_log = new RADAutomationLog();

        /// <summary>
        /// Passed, as an int, where LogFunctionStart takes its parameter count.
        /// </summary>
        public enum LOGGING_LEVEL
        {
            VERBOSE
        }

        public static void HandleRADError(Exception e, string msgString)
        {
            m_log.LogException(msgString);
            m_log.LogException(e.ToString());
        }
    }
}
