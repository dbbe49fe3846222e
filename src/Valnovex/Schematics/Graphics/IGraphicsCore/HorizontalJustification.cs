/*
 * Horizontal alignment; Left, explicitly 0, is the only member and the default.
 */
namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public enum HorizontalJustification
    {
        Left = 0
    }
}
