/*
 * Numbered 0 to 3 in order; Default is 3, while the type's default value 0 is MouseCursorMove.
 */
namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public enum MouseCursorContants
    {
        MouseCursorMove,
        MouseCursorBalloon,
        Create,
        Default
    }
}
