/*
 * INDEPENDENT is 1, so a default LabelBehavior of 0 has no name here.
 */
namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public enum LabelBehavior
    {
        INDEPENDENT = 1
    }
}
