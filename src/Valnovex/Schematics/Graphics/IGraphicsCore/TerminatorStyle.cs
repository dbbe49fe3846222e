/*
 * TERMINATOR_NONE is 0 and is the default value.
 */
namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public enum TerminatorStyle
    {
        TERMINATOR_NONE = 0,
        Line = 1
    }
}
