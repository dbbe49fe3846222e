/*
 * Eighteen paper sizes numbered 0 to 17 by position, so igrPAPERSIZEARCHA is the default value.
 * Inserting or reordering a member changes the value of every member after it.
 */
namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public enum PrinterObjectConstants
    {
        igrPAPERSIZEARCHA,
        igrPAPERSIZEARCHB,
        igrPAPERSIZEARCHC,
        igrPAPERSIZEARCHD,
        igrPAPERSIZEARCHE,
        igrPAPERSIZEEXPANDEDARCHE,
        igrPAPERSIZEC,
        igrPAPERSIZED,
        igrPAPERSIZEE,
        igrPAPERSIZE2A0,
        igrPAPERSIZEA0,
        igrPAPERSIZEA1,
        igrPAPERSIZEA2,
        igrPAPERSIZEA3,
        igrPAPERSIZEA4,
        igrPAPERSIZEC5,
        igrPAPERSIZEC6,
        igrPAPERSIZELETTER
    }
}
