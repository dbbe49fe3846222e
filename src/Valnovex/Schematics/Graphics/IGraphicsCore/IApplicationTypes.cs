/*
 * Application kinds: Undefined is 0 and the default, and every other name is an alias for Rad, 1.
 */
namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public enum IApplicationTypes
    {
        Undefined,
        Rad,
        AppTypeR2D = Rad,
        RAD = Rad,
        RAD2D = Rad,
        RadGraphics = Rad,
        DefaultApplicationType = Rad,
        Desktop = Rad,
        Draw = Rad,
        Schematic = Rad
    }
}
