/*
 * PRESENT is 2, so the default value 0 has no name here.
 */
namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public enum LabelType
    {
        PRESENT = 2
    }
}
