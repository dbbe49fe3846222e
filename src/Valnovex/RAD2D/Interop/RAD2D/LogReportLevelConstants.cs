/*
 * Report levels for LogService, ordered from igNoLog at -1 to igTrace at 3.
 */
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public enum LogReportLevelConstants
    {
        igNoLog = -1,
        igError = 0,
        igWarning = 1,
        igInformation = 2,
        igTrace = 3
    }
}
