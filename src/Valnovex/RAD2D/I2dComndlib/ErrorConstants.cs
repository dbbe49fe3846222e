/*
 * Command error codes numbered from 1000 upward, one code per named failure.
 */
namespace Valnovex.RAD2D.I2dComndlib
{
    using global::System;

    public enum ErrorConstants
    {
        igCommandInternalFailure = 1000,
        igCommandNotSet = 1001,
        igCommandOneShot = 1002,
    }
}
