/*
 * Finds the loopback port on which a process serves .NET Remoting, for ClientHelper when the
 * named pipe gives no port: the first IPv4 TCP port in the listening state that the process owns,
 * read from the system's TCP table (iphlpapi's GetExtendedTcpTable). 0 when the process owns no
 * listening port or the table can't be read.
 */
using System;
using System.Runtime.InteropServices;

namespace Valnovex
{
    internal static class TCP
    {
        private const int AF_INET = 2;
        private const int TCP_TABLE_OWNER_PID_LISTENER = 3;
        // MIB_TCPROW_OWNER_PID: state, local address, local port, remote address, remote port, pid.
        private const int ROW_SIZE = 24;

        [DllImport("iphlpapi.dll", SetLastError = true)]
        private static extern uint GetExtendedTcpTable(IntPtr pTcpTable, ref int dwOutBufLen, bool sort, int ipVersion, int tblClass, uint reserved);

        internal static int GetPortIDFromPID(uint pid)
        {
            int iSize = 0;
            GetExtendedTcpTable(IntPtr.Zero, ref iSize, true, AF_INET, TCP_TABLE_OWNER_PID_LISTENER, 0);
            IntPtr pTable = Marshal.AllocHGlobal(iSize);
            try
            {
                if (GetExtendedTcpTable(pTable, ref iSize, true, AF_INET, TCP_TABLE_OWNER_PID_LISTENER, 0) != 0)
                {
                    return 0;
                }
                int iCount = Marshal.ReadInt32(pTable);
                for (int i = 0; i < iCount; i++)
                {
                    IntPtr pRow = new IntPtr(pTable.ToInt64() + 4 + i * ROW_SIZE);
                    if ((uint)Marshal.ReadInt32(pRow, 20) == pid)
                    {
                        // The port is held in network byte order in the low 16 bits.
                        int iPort = Marshal.ReadInt32(pRow, 8);
                        return ((iPort & 0xFF) << 8) | ((iPort >> 8) & 0xFF);
                    }
                }
                return 0;
            }
            finally
            {
                Marshal.FreeHGlobal(pTable);
            }
        }
    }
}
