/*
 * Error kinds; Error is the only member, value 0, so it is also the default.
 */
namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public enum ErrorType
    {
        Error
    }
}
