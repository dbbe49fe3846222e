/*
 * Stand-in for the native pisogen server's Isogen coclass (CLSID 7F6608F5-...), which drives
 * ISOGEN, the isometric drawing engine: the engine is not here. Execute before Load answers a load
 * failure; after it, the handshake with the engine, which this stand-in always refuses, fails.
 */
using System.Runtime.InteropServices;

namespace QuareVo.StandIns
{
    [ComVisible(true)]
    [Guid("7F6608F5-277F-41F9-8668-8244A41BF5B7")]
    [ClassInterface(ClassInterfaceType.None)]
    public class IsogenServer : IIsogen
    {
        private bool m_loaded;

        public void Load() { m_loaded = true; }

        public int Execute()
        {
            return (int)(m_loaded ? Status.eStatusISOGEN_HANDSHAKE_FAILED : Status.eStatusISOGEN_LOAD_FAILURE);
        }

        public void Unload() { m_loaded = false; }

        public int GetHandshakeTime(ref int lDay, ref int lMonth, ref int lYear, ref int lHour, ref int lMinute)
        {
            return (int)Status.eStatusISOGEN_HANDSHAKE_FAILED;
        }
    }
}
