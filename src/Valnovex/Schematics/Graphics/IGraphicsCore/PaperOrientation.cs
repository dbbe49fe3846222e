/*
 * Portrait is 1 and LandScape 2, so the default value 0 has no name here.
 */
namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public enum PaperOrientation
    {
        Portrait = 1,
        LandScape = 2
    }
}
