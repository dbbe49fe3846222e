/*
 * Command states; DISABLED is the sole member, value 0, so it is also the default.
 */
namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public enum GraphicCommandState
    {
        DISABLED
    }
}
