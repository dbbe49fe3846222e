/*
 * The single member is 1, so the default value 0 has no name here.
 */
namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public enum OffsetSource
    {
        LABELOFFSET_SOURCE = 1
    }
}
