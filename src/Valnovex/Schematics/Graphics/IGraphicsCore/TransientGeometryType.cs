/*
 * Numbered 0 and 1; IDynamicDisplayHelper.Add takes one of these.
 */
namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public enum TransientGeometryType
    {
        Line,
        LineString
    }
}
