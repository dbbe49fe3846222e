/*
 * Stand-in for the native 2D drawing engine: what its pop-up menu commands and the style bar ask
 * of the application: whether it takes input from the user (a macro turns that off while it
 * runs), whether a command is active (all but those disabled by ID, see CommandStates.cs),
 * running a command by its ID (the stand-in has no commands of its own to run: it keeps the IDs
 * run, in order), and the look of the toolbar buttons, which the style bar copies.
 */
using System.Collections.Generic;

namespace Valnovex.RAD2D.Interop.RAD2D.StandIns
{
    public partial class EngineRADApplication
    {
        private EngineToolBars m_oToolBars;

        public bool Interactive { get; set; } = true;
        public List<CommandConstants> CommandsRun { get; } = new List<CommandConstants>();
        public ToolBars ToolBars { get { return m_oToolBars ?? (m_oToolBars = new EngineToolBars(this)); } }

        public bool IsCommandActive(int CmdID)
        {
            return !DisabledCommands.Contains(CmdID);
        }

        public void RunCommand(CommandConstants comCommand)
        {
            CommandsRun.Add(comCommand);
        }
    }

    /// <summary>The toolbars' shared settings; the stand-in has no toolbars of its own.</summary>
    public partial class EngineToolBars : EngineObject, ToolBars
    {
        internal EngineToolBars(EngineRADApplication app)
        {
            App = app;
        }

        public object Application { get { return App; } }
        public object Parent { get { return App; } }
        public int Count { get { return 0; } }
        public bool ClassicIcons { get; set; }
        public bool ColorButtons { get; set; } = true;
        public bool DisplayToolTips { get; set; } = true;
        public bool FlatButtons { get; set; } = true;
        public bool GripperBar { get; set; } = true;
        public bool LargeButtons { get; set; }
        public int TransparentColor { get; set; }

        public ToolBar Add(string name, DockingFlagsConstants arg2, DockingLocationConstants arg3, int floatX, int floatY, bool defaultToolbar, object cmdIDs) { throw Unused(); }
        public ToolBar get__Item(object index) { throw Unused(); }
    }
}
