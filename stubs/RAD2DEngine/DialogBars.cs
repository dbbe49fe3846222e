/*
 * Stand-in for the native 2D drawing engine: its dialog bars (the dockable panels of its main
 * window), kept in memory by the application. A bar holds its controls; a managed control is
 * hosted as the engine does, in the .NET loader's dialog-bar panel (043's RadDialogBarLoader),
 * which is the control's dispatch. No window is shown here. Also the application's list of the
 * commands added to its menus: none are added here, so it is empty. A managed macro runs through the
 * .NET loader's command.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using RADNetLoader413;

namespace Valnovex.RAD2D.Interop.RAD2D.StandIns
{
    public partial class EngineRADApplication
    {
        private EngineDialogBars m_oDialogBars;

        public DialogBars DialogBars { get { return m_oDialogBars ?? (m_oDialogBars = new EngineDialogBars(this)); } }
        public Commands Commands { get { return new EngineCommands(this); } }

        /// <summary>
        /// Runs a managed macro as the engine does, through the .NET loader's command (043's RadCommandLoader):
        /// the named class of the named assembly is created and handed the engine's command (a plain object here,
        /// as no native command exists), while the macro runs; its argument list is not read here.
        /// </summary>
        public void RunManagedMacro(string FileName, string ClassName, string ArgList)
        {
            var loader = new RadCommandLoader();
            if (!loader.InitializeAssembly(FileName, ClassName))
            {
                throw new System.Runtime.InteropServices.COMException("The macro " + ClassName + " of " + FileName + " can't be loaded.", unchecked((int)0x80004005));
            }
            object command = new object();
            loader.Command_Initialize(ref command);
        }
    }

    /// <summary>The commands added to the application's menus, counted from 1.</summary>
    public partial class EngineCommands : EngineObject, Commands
    {
        internal List<Command> Items { get; } = new List<Command>();

        internal EngineCommands(EngineRADApplication app)
        {
            App = app;
        }

        public object Application { get { return App; } set { throw Unused(); } }
        public object Parent { get { return App; } set { throw Unused(); } }
        public int Count { get { return Items.Count; } set { throw Unused(); } }
        Command Commands.this[object index] { get { return get_Item(index); } }
        public Command get_Item(object index) { return Items[Convert.ToInt32(index) - 1]; }

        public IEnumerator GetEnumerator()
        {
            return Items.GetEnumerator();
        }
    }

    /// <summary>The application's dialog bars, counted from 1, or by name.</summary>
    public partial class EngineDialogBars : EngineObject, DialogBars, IEnumerable
    {
        internal List<EngineDialogBar> Items { get; } = new List<EngineDialogBar>();

        internal EngineDialogBars(EngineRADApplication app)
        {
            App = app;
        }

        public object Application { get { return App; } }
        public object Parent { get { return App; } }
        public int Count { get { return Items.Count; } }

        public DialogBar get__Item(object index)
        {
            return index is string ? Items.First(b => b.Name == (string)index) : Items[Convert.ToInt32(index) - 1];
        }

        public IEnumerator GetEnumerator()
        {
            return Items.ToList().GetEnumerator();
        }

        /// <summary>A new, empty bar, docked where asked (or floating at the point given).</summary>
        public DialogBar Add(string Name, DockingFlagsConstants dockingFlags, DockingLocationConstants dockingLocation, DialogBarStyleConstants DialogBarStyle, int floatX, int floatY, object HelpFile, object HelpContextID)
        {
            EngineDialogBar bar = new EngineDialogBar(this) { Name = Name, Caption = Name, DockedLocation = dockingLocation, x = floatX, y = floatY };
            Items.Add(bar);
            return bar;
        }
    }

    public partial class EngineDialogBar : EngineObject, DialogBar
    {
        private readonly EngineDialogBars m_oBars;
        internal List<EngineDialogbarControl> ControlItems { get; } = new List<EngineDialogbarControl>();

        internal EngineDialogBar(EngineDialogBars bars)
        {
            App = bars.App;
            m_oBars = bars;
        }

        public object Application { get { return App; } }
        public object Parent { get { return m_oBars; } }
        public ObjectType Type { get { return ObjectType.igDialogBar; } }
        public string Name { get; set; }
        public string Caption { get; set; }
        /// <summary>A new collection object over the bar's controls at each read (each caller releases its own).</summary>
        public DialogbarControls Controls { get { return new EngineDialogbarControls(this); } }
        public DockingLocationConstants DockedLocation { get; internal set; }
        public bool IsFloating { get { return DockedLocation == 0; } }
        public bool Visible { get; set; }
        public bool Hide { get { return !Visible; } set { Visible = !value; } }
        public bool Resizeable { get; set; }
        public bool StretchToFitHorizontal { get; set; }
        public bool StretchToFitVertical { get; set; }
        public int x { get; internal set; }
        public int y { get; internal set; }
        /// <summary>The bar is as wide as its widest control and as high as its controls together.</summary>
        public int Width { get { return ControlItems.Select(c => c.Width).DefaultIfEmpty().Max(); } }
        public int Height { get { return ControlItems.Sum(c => c.Height); } }

        /// <summary>Deletes the bar's controls, then the bar.</summary>
        public void Delete()
        {
            foreach (EngineDialogbarControl control in ControlItems.ToList())
            {
                control.Delete();
            }
            m_oBars.Items.Remove(this);
        }
    }

    public partial class EngineDialogbarControls : EngineObject, DialogbarControls
    {
        internal List<EngineDialogbarControl> Items { get; }
        private readonly EngineDialogBar m_oBar;

        internal EngineDialogbarControls(EngineDialogBar bar)
        {
            App = bar.App;
            m_oBar = bar;
            Items = bar.ControlItems;
        }

        public object Application { get { return App; } set { throw Unused(); } }
        public DialogBar Parent { get { return m_oBar; } set { throw Unused(); } }
        public int Count { get { return Items.Count; } set { throw Unused(); } }
        public DialogbarControl this[int index] { get { return Items[index - 1]; } }
        public DialogbarControl get_Item(short index) { return this[index]; }

        public IEnumerator GetEnumerator()
        {
            return Items.ToList().GetEnumerator();
        }

        /// <summary>
        /// Hosts the managed control (the class in the assembly named) in the .NET loader's panel,
        /// hands it the bar and lays it out at the size asked; null when the loader can't load it.
        /// </summary>
        public DialogbarControl AddManaged(string fileName, string className, short Width, short Height)
        {
            RadDialogBarLoader loader = new RadDialogBarLoader();
            if (!loader.InitializeAssembly(fileName, className))
            {
                loader.Dispose();
                return null;
            }
            object bar = m_oBar;
            loader.SetDialogBarControl(ref bar);
            int width = Width, height = Height;
            loader.ResizeLayout(ref width, ref height);
            EngineDialogbarControl control = new EngineDialogbarControl(this, loader) { Width = Width, Height = Height };
            Items.Add(control);
            return control;
        }
    }

    public partial class EngineDialogbarControl : EngineObject, DialogbarControl
    {
        private readonly EngineDialogbarControls m_oControls;
        private readonly RadDialogBarLoader m_oLoader;

        internal EngineDialogbarControl(EngineDialogbarControls controls, RadDialogBarLoader loader)
        {
            App = controls.App;
            m_oControls = controls;
            m_oLoader = loader;
        }

        public object Application { get { return App; } }
        public object Parent { get { return m_oControls.Parent; } }
        public int Width { get; set; }
        public int Height { get; set; }
        /// <summary>The loader's panel, which hands out the hosted control (GetManagedServer).</summary>
        public object ControlDispatch { get { return m_oLoader; } }

        /// <summary>Unloads the hosted control and drops it from its bar.</summary>
        public void Delete()
        {
            m_oLoader.UnloadAssembly();
            m_oControls.Items.Remove(this);
        }
    }

    // The members that no job calls: each throws NotImplementedException (as in Unused.cs).
    public partial class EngineDialogbarControls
    {
        public object _NewEnum { get { throw Unused(); } set { throw Unused(); } }
        public DialogbarControl Add(string Name, short Width, short Height) { throw Unused(); }
    }

    public partial class EngineCommands
    {
        public object _NewEnum { get { throw Unused(); } set { throw Unused(); } }
        public Command AddStandardCommand(int CmdID, CommandActiveTypeConstants CmdType, string CmdCLSID, bool IsActiveInPlace, CommandTypeConstants UIActiveType, string argList, string DLLName, object HelpFile) { throw Unused(); }
        public Command AddMacroCommand(int CmdID, CommandActiveTypeConstants CmdType, string ProgID, object HelpFile, object IsActiveInPlace) { throw Unused(); }
    }
}
