/*
 * Baseline is 0, the default value, and IDynamicDisplayHelper's text Add takes this type.
 */
namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public enum VerticalJustification
    {
        Baseline = 0
    }
}
