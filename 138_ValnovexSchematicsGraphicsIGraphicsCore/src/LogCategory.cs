namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public enum LogCategory
    {
        Severity,
        Error
    }
}
