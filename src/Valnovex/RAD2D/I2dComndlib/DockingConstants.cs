/*
 * Dock state values: left, top, right, bottom and any each take a distinct power-of-two bit.
 */
namespace Valnovex.RAD2D.I2dComndlib
{
    using global::System;

    public enum DockingConstants
    {
        igDockStateNone = 0,
        igDockStateLeft = 1,
        igDockStateTop = 2,
        igDockStateRight = 4,
        igDockStateBottom = 8,
        igDockStateAny = 16,
    }
}
