/*
 * Passes a file name and dump type straight to the application's COM DumpFile call, with no
 * logging, checks or error handling.
 */
namespace Valnovex.RAD2D.Internal
{
  /// <summary>
  /// This is an internal class to support DumpRAD
  /// </summary>
    public static class DumpRADFile
    {
      public static void DumpRADObject(Valnovex.RAD2D.Application m_oActiveApplication,string RADFileName, int DumpType)
      {
          m_oActiveApplication.ComRadObject.DumpFile(RADFileName, DumpType);
      }
    }
}
