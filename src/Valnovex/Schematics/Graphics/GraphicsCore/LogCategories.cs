/*
 * The categories and levels that the callers pass with a log entry (see Logger); the log writes
 * their names. Only the values that the callers use.
 */
namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    internal enum ErrorLevel
    {
        Medium = 1
    }

    internal enum ErrorHandlingOptions
    {
        LogAndThrow
    }

    internal enum LogLevel
    {
        Critical
    }

    internal enum MessageImportance
    {
        Critical
    }

    internal enum NotificationType
    {
        FailureAudit
    }

    internal enum ModuleDiagnosticInfo
    {
        Graphics
    }

    internal static class SchematicsLibrary
    {
        internal static class SchematicsGraphics
        {
            internal enum Level
            {
                Error
            }
        }
    }
}
