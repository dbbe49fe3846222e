namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    /// <summary>
    /// The category a log entry is written under: its severity.
    /// </summary>
    public static class LogCategory
    {
        public enum Severity
        {
            Error
        }

        public const Severity Error = Severity.Error;
    }
}
