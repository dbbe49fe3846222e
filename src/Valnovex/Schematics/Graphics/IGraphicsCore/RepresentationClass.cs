/*
 * Two members numbered 0 and 1 by position.
 */
namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public enum RepresentationClass
    {
        ONE_TBD,
        TWO_HIERARCHICAL
    }
}
