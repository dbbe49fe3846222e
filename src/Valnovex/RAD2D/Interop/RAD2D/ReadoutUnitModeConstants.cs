/*
 * Selects decimal (0) or fractional (1) display mode for readout values.
 */
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public enum ReadoutUnitModeConstants
    {
        igunitDecimalMode = 0,
        igunitFractionalMode = 1,
    }
}
