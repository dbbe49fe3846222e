/*
 * Two values a command uses to signal that it continues or terminates.
 */
namespace Valnovex.RAD2D.I2dComndlib
{
    using global::System;

    public enum CommandConstants
    {
        igCommandContinue = 0,
        igCommandTerminate = 1,
    }
}
