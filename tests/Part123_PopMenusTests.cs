/*
 * Drives pop-up menu commands that are loaded by class name from their assembly. Create builds a
 * command's hidden form without its constructor and sets the form's two control fields. The
 * command control is joined through CommandControlFake, and the menu control's ocx field is
 * pointed at a MenuControl proxy. The form's Activate handler is then wired by hand. Each test
 * opens a document with a selection and builds a menu with item IDs and a pick. It then calls
 * Initialize and the activate action, and checks the calls the proxy recorded and the commands the
 * engine recorded as run. The document is closed in a finally.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Valnovex.RAD2D;
using Valnovex.RAD2D.Interop.RAD2D.StandIns;
using Valnovex.RAD2D.MacroControls.CmdCtrl;
using Valnovex.RAD2D.MacroControls.MenuCtrl;
using Xunit;

namespace Spel.Tests
{
    // The engine creates a pop-up menu command and hands it its command object, then raises the
    // command control's Activate. The command and pop-up menu ActiveX controls can't be created
    // here: the command control is a CommandControlFake, and the menu control a proxy that stands
    // for the menu loaded from the engine's 2d.drx (its items' command IDs) and for the user's pick.
    public class Part123_PopMenusTests
    {
        /// <summary>
        /// Answers five menu methods itself from ItemIds and Picked, and hands every other call to
        /// the base proxy.
        /// </summary>
        private class MenuControl : Part053_JControlsTests.ControlProxy
        {
            /// <summary>
            /// Item IDs in menu order. RemoveMenu deletes by position, so later items move up.
            /// </summary>
            public int[] ItemIds = new int[0];
            /// <summary>
            /// Returned by ShowPopUpMenu as the user's choice. The geometry test gives 0 and
            /// expects no command run.
            /// </summary>
            public int Picked;

            public MenuControl(Type iface) : base(iface)
            {
                Properties["IsResourceAttached"] = true;
            }

            public override IMessage Invoke(IMessage msg)
            {
                // Calls made on the transparent proxy arrive as method-call messages, and the
                // method name selects the answer.
                var call = (IMethodCallMessage)msg;
                object result;
                switch (call.MethodName)
                {
                    case "LoadMenu": result = 1; break;
                    case "GetMenuItemCount": result = ItemIds.Length; break;
                    // Looks up by position, so an index past the end throws
                    // IndexOutOfRangeException.
                    case "GetMenuItemID": result = ItemIds[(int)call.Args[0]]; break;
                    case "ShowPopUpMenu": result = Picked; break;
                    // The indexed Where keeps every item except the given position. For example,
                    // {10101, 0, 10103, 10104} with RemoveMenu(3) leaves {10101, 0, 10103}, which
                    // the symbol menu test expects.
                    case "RemoveMenu": ItemIds = ItemIds.Where((id, i) => i != (int)call.Args[0]).ToArray(); result = 1; break;
                    default: return base.Invoke(msg);
                }
                // Only the calls answered here are recorded at this point. string.Join writes a
                // null argument as empty text, which leaves the trailing comma seen in expected
                // strings such as "LoadMenu(8002,1024,8,)".
                Calls.Add(call.MethodName + "(" + string.Join(",", call.Args) + ")");
                Type returns = ((MethodInfo)call.MethodBase).ReturnType;
                // The int answer is converted to whatever return type the interface method
                // declares, and a void method gets null.
                result = returns == typeof(void) ? null : Convert.ChangeType(result, returns);
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }

        /// <summary>
        /// Reads a private instance field by name. If the type has no such field, GetField gives
        /// null and the GetValue call throws.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>
        /// Turns the started API's RADApplication back into the engine object, whose CommandsRun
        /// and DisabledCommands the tests read and change.
        /// </summary>
        private static EngineRADApplication Engine
        {
            get { return (EngineRADApplication)InteropUtils.NetWrapperToCOM(Rad2dEngineApi.Started.RADApplication); }
        }

        /// <summary>
        /// The command as the engine creates it by name, with its hidden form and the form's two
        /// controls. Here the form's constructor can't run (the pop-up menu control's EndInit calls
        /// AxHost.DoVerb, which Mono leaves out), so the form is made without it and given its
        /// controls, with fakes behind them; the wrapper is given that form.
        /// </summary>
        private static Started Create(string name, MenuControl menu, out CommandControlFake control, out System.Action activate)
        {
            Assembly assembly = Assembly.Load("Valnovex.RAD2D.Commands.PopMenus");
            Type wrapperType = assembly.GetType("Valnovex.RAD2D.Commands.PopMenus." + name);
            // Single() requires the wrapper to have exactly one private instance field, its form,
            // and throws otherwise.
            FieldInfo formField = wrapperType.GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Single();
            // GetUninitializedObject gives an object whose fields are all null or zero and runs no
            // constructor.
            object form = FormatterServices.GetUninitializedObject(formField.FieldType);
            // Keeps the finalizer from later running on the half-built form.
            GC.SuppressFinalize(form);
            var igCommand1 = new IgCommand();
            var igPopUpMenu1 = new IgPopUpMenu();
            // The fields are set by the names the form's designer code uses, so the form's own
            // handlers find the controls there.
            formField.FieldType.GetField("igCommand1", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, igCommand1);
            formField.FieldType.GetField("igPopUpMenu1", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, igPopUpMenu1);
            // Joins igCommand1 to the started API. It returns the sink that activate raises
            // through, and the control whose Done the tests check.
            var sink = CommandControlFake.Attach(igCommand1, Rad2dEngineApi.Started, out control);
            // With the proxy in ocx, calls on igPopUpMenu1 reach MenuControl.Invoke.
            typeof(AxigPopUpMenu).GetField("ocx", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(igPopUpMenu1, menu.GetTransparentProxy());
            // The form's handler, as InitializeComponent joins it to the command control's Activate.
            igCommand1.Activate += (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), form, "igCommand1_Activate");
            // Interactive is cleared before each activation. The symbol menu test then expects it
            // to be true again, so the command restores it.
            activate = () => { Rad2dEngineApi.Started.RADApplication.Interactive = false; sink.Activate(); };
            // The wrapper is also built without its constructor, and only its form field is set.
            object command = FormatterServices.GetUninitializedObject(wrapperType);
            formField.SetValue(command, form);
            return new Started(command, igCommand1, igPopUpMenu1);
        }

        /// <summary>Disposes the controls (the uninitialized form can't be disposed).</summary>
        private class Started : IDisposable
        {
            /// <summary>
            /// Command is an object typed only at run time, so Initialize reaches
            /// Command_Initialize by reflection and passes it a plain object.
            /// </summary>
            public readonly object Command;
            private readonly Control[] m_controls;
            public Started(object command, params Control[] controls) { Command = command; m_controls = controls; }
            public void Initialize() { Command.GetType().GetMethod("Command_Initialize").Invoke(Command, new object[] { new object() }); }
            public void Dispose() { foreach (Control c in m_controls) c.Dispose(); }
        }

        /// <summary>
        /// The proxy is built for the ocx field's declared type, so its transparent proxy can be
        /// stored in that field.
        /// </summary>
        private static MenuControl NewMenu(int picked, params int[] itemIds)
        {
            FieldInfo ocx = typeof(AxigPopUpMenu).GetField("ocx", BindingFlags.Instance | BindingFlags.NonPublic);
            return new MenuControl(ocx.FieldType) { Picked = picked, ItemIds = itemIds };
        }

        /// <summary>
        /// SpelHost, run from its own folder, finds a menu command by its class name beside it: creating it
        /// stops at the pop-up menu control (ActiveX, which Mono leaves out), not at a class it can't find.
        /// </summary>
        [Fact]
        public void SpelHostFromItsFolderFindsTheMenuCommandsByName()
        {
            // Goes four folders up from the test output folder to the SpelHost build folder.
            string folder = System.IO.Path.GetFullPath(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/SpelHost/bin/Debug/net48"));
            var start = new System.Diagnostics.ProcessStartInfo("mono", "SpelHost.exe Valnovex.RAD2D.Commands.PopMenus.SymbolMenu")
            {
                WorkingDirectory = folder,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            using (var run = System.Diagnostics.Process.Start(start))
            {
                // Standard output is drained and discarded; only standard error is checked.
                run.StandardOutput.ReadToEnd();
                string errors = run.StandardError.ReadToEnd();
                run.WaitForExit();

                // This error shows that the class was found by name and creation went on until the
                // ActiveX control.
                Assert.Contains("System.NotImplementedException: COM/ActiveX support is not implemented", errors);
            }
        }

        [Fact]
        public void SymbolMenuFitsTheMenuToTheSelectedSymbolAndRunsThePickedCommand()
        {
            Document document = Rad2dEngineApi.Started.RADApplication.Documents.Add();
            EngineRADApplication engine = Engine;
            // The engine is shared between tests, so the recorded commands are cleared and only
            // this test's runs are counted.
            engine.CommandsRun.Clear();
            // Marks 10103 inactive so the menu should grey it. The finally removes the mark so
            // later tests see it active again.
            engine.DisabledCommands.Add(10103);
            try
            {
                Symbol2d symbol = document.ActiveSheet.Symbols.Add(OLEInsertionTypeConstant.igOLELinked, Part057_SymbolLabelTests.SymbolFile(), 1, 2, false);
                symbol.ScaleFactor = 2;
                document.SelectSet.Add(symbol);
                // The user picks 10101 from four items, the last of which the scaled symbol should
                // lose.
                MenuControl menu = NewMenu(10101, 10101, 0, 10103, 10104);

                CommandControlFake control;
                System.Action activate;
                using (Started command = Create("SymbolMenu", menu, out control, out activate))
                {
                    // Initialize comes first, as the engine hands the command its object before
                    // raising Activate.
                    command.Initialize();
                    activate();

                    Assert.Equal("2d.drx", menu.Properties["resourceFile"]);
                    Assert.Contains("LoadMenu(8002,1024,8,)", menu.Calls);
                    // A scaled symbol loses the menu's last item; the inactive command is greyed.
                    Assert.Equal(new[] { 10101, 0, 10103 }, menu.ItemIds);
                    // EnableMenuItem must be called exactly once, and only for the inactive 10103.
                    Assert.Single(menu.Calls, c => c.StartsWith("EnableMenuItem(10103,"));
                    Assert.Equal(new[] { 10101 }, engine.CommandsRun.Select(c => (int)c));
                    Assert.True(control.Done);
                    Assert.True(Rad2dEngineApi.Started.RADApplication.Interactive);

                    // Activated again without a new start, it only ends the macro.
                    menu.Picked = 10104;
                    activate();
                    // Only 10101 stays recorded, so the pick of 10104 was not run.
                    Assert.Single(engine.CommandsRun);
                }
            }
            finally
            {
                engine.DisabledCommands.Remove(10103);
                document.Close(false);
            }
        }

        [Fact]
        public void GeometryMenuForSeveralObjectsIsTheFirstAndADismissedMenuRunsNothing()
        {
            Document document = Rad2dEngineApi.Started.RADApplication.Documents.Add();
            EngineRADApplication engine = Engine;
            engine.CommandsRun.Clear();
            try
            {
                document.SelectSet.Add(document.ActiveSheet.Lines2d.AddBy2Points(0, 0, 3, 4));
                document.SelectSet.Add(document.ActiveSheet.Lines2d.AddBy2Points(1, 1, 2, 2));
                MenuControl menu = NewMenu(0, 10101);
                CommandControlFake control;
                System.Action activate;
                using (Started command = Create("GeomMenu", menu, out control, out activate))
                {
                    command.Initialize();
                    activate();
                    // The third LoadMenu argument here is 0, where the scaled symbol menu gave 8.
                    Assert.Contains("LoadMenu(8002,1024,0,)", menu.Calls);
                    Assert.Empty(engine.CommandsRun);
                    Assert.True(control.Done);

                    // Not run yet, so the next activation shows the menu again; a line alone
                    // (none of the ten typed menus) gets the first too.
                    document.SelectSet.Remove(2);
                    menu.Picked = 10101;
                    menu.Calls.Clear();
                    activate();
                    Assert.Contains("LoadMenu(8002,1024,0,)", menu.Calls);
                    Assert.Equal(new[] { 10101 }, engine.CommandsRun.Select(c => (int)c));
                }
            }
            finally
            {
                document.Close(false);
            }
        }

        [Fact]
        public void DimensionMenuForAnOtherObjectLoadsTheElementMenuAndRunsThePick()
        {
            Document document = Rad2dEngineApi.Started.RADApplication.Documents.Add();
            EngineRADApplication engine = Engine;
            engine.CommandsRun.Clear();
            try
            {
                document.SelectSet.Add(document.ActiveSheet.Lines2d.AddBy2Points(0, 0, 3, 4));
                // A single line is selected, and the user picks the menu's only item.
                MenuControl menu = NewMenu(10101, 10101);
                CommandControlFake control;
                System.Action activate;
                using (Started command = Create("AdimMenu", menu, out control, out activate))
                {
                    command.Initialize();
                    activate();
                    Assert.Contains("LoadMenu(9112,1024,0,)", menu.Calls);
                    // Unlike the view menu, this menu ticks no items.
                    Assert.DoesNotContain(menu.Calls, c => c.StartsWith("CheckMenuItem"));
                    Assert.Equal(new[] { 10101 }, engine.CommandsRun.Select(c => (int)c));
                }
            }
            finally
            {
                document.Close(false);
            }
        }

        [Fact]
        public void ViewMenuTicksTheWindowsGridSettings()
        {
            Document document = Rad2dEngineApi.Started.RADApplication.Documents.Add();
            EngineRADApplication engine = Engine;
            engine.CommandsRun.Clear();
            try
            {
                Backdrop backdrop = Rad2dEngineApi.Started.RADApplication.ActiveWindow.Backdrop;
                // Grid display is set on and snapping off, so the two expected CheckMenuItem calls
                // should differ in their second argument.
                backdrop.GridDisplay = true;
                backdrop.GridSnapTo = false;
                MenuControl menu = NewMenu(10205, 10205, 10206);
                CommandControlFake control;
                System.Action activate;
                using (Started command = Create("ViewMenu", menu, out control, out activate))
                {
                    command.Initialize();
                    activate();
                    Assert.Contains("LoadMenu(8001,1024,0,)", menu.Calls);
                    Assert.Contains("CheckMenuItem(10205,8)", menu.Calls);
                    Assert.Contains("CheckMenuItem(10206,0)", menu.Calls);
                    Assert.Equal(new[] { 10205 }, engine.CommandsRun.Select(c => (int)c));
                }
            }
            finally
            {
                document.Close(false);
            }
        }

        [Fact]
        public void SheetTabMenuRunsTheApplicationsCommandForItsOwnItems()
        {
            Document document = Rad2dEngineApi.Started.RADApplication.Documents.Add();
            EngineRADApplication engine = Engine;
            engine.CommandsRun.Clear();
            try
            {
                // The first pick is the sheet menu's own item 136, for which the test expects the
                // engine to record 10400.
                MenuControl menu = NewMenu(136, 136);
                CommandControlFake control;
                System.Action activate;
                using (Started command = Create("SheetMenu", menu, out control, out activate))
                {
                    command.Initialize();
                    activate();
                    // Initialize runs again before the second activation, because an activation
                    // without a new start only ends the macro.
                    command.Initialize();
                    menu.Picked = 10101;
                    activate();
                    Assert.Contains("LoadMenu(9229,1024,0,)", menu.Calls);
                    // One run is recorded per started activation, in order: 10400 for item 136,
                    // then the picked 10101 as it is.
                    Assert.Equal(new[] { 10400, 10101 }, engine.CommandsRun.Select(c => (int)c));
                }
            }
            finally
            {
                document.Close(false);
            }
        }

        // FrmAdimMenu.cs opens with AdimMenu, but the form reads its resources under its own name.
        [Fact]
        public void TheDimensionMenuFormFindsItsResources()
        {
            // Looks up resources under the FrmAdimMenu type's name. GetResourceSet with
            // createIfNotExists true and tryParents false gives null when none are found for the
            // invariant culture.
            Assert.NotNull(new System.ComponentModel.ComponentResourceManager(Assembly.Load("Valnovex.RAD2D.Commands.PopMenus").GetType("Valnovex.RAD2D.Commands.PopMenus.FrmAdimMenu")).GetResourceSet(System.Globalization.CultureInfo.InvariantCulture, true, false));
        }
    }
}
