/*
 * Bitmap anchor positions; only 5 and 9 are named, so an unset value of 0 matches neither.
 */
namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public enum BitmapJustification
    {
        MidCenter = 5,
        BottomRight = 9
    }
}
