/*
 * The names 048's lookup-table server logs with: CRADLog's directions of a logged parameter (the
 * "In" and "Out" the other wrappers pass as they are), and the timing levels of RADLog that it
 * hands LogFunctionStart.
 */
namespace Valnovex.RAD2D.Components.ErrorLogger
{
    public static class CRADLog
    {
        public const string INPUT = "In";
        public const string OUTPUT = "Out";
    }
}

namespace Valnovex.RAD2D.logger
{
    public static class RADLog
    {
        public enum TIMING_LEVEL
        {
            TIMING_AREA,
            TIMING_ALL
        }
    }
}
