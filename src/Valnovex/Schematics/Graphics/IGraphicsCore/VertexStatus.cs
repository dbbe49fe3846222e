/*
 * Normal is the single member, value 0, and so the default value.
 */
namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public enum VertexStatus
    {
        Normal
    }
}
