/*
 * Stand-in for the native 2D drawing engine: the application's enabling and disabling of its
 * commands by ID (a read-only drawing disables the modify commands). It keeps the IDs disabled.
 */
using System.Collections.Generic;

namespace Valnovex.RAD2D.Interop.RAD2D.StandIns
{
    public partial class EngineRADApplication
    {
        public HashSet<int> DisabledCommands { get; } = new HashSet<int>();

        public void EnableCommand(int CmdID, bool EnableFlag)
        {
            if (EnableFlag) DisabledCommands.Remove(CmdID);
            else DisabledCommands.Add(CmdID);
        }
    }
}
