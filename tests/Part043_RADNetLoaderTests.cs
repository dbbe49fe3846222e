/*
 * Drives the managed loaders by handing them an assembly name (with or without ".dll") and a class
 * name, as the engine does. Each test checks what the loaded object exposes: add-in properties, a
 * command's tooltip, a ribbon's or panel's preferred layout. It then unloads and checks that the
 * server is gone and a hosted control is disposed. A wrong class name makes InitializeAssembly
 * return false after showing a titled message box.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RADNetLoader413;
using Xunit;

namespace Spel.Tests
{
    // The loaders load extensions of this build (assembly "Spel") by name, as the engine hands them.
    public class Part043_RADNetLoaderTests
    {
        [Fact]
        public void AddInLoaderReadsTheSessionManagerAddInAndUnloadsIt()
        {
            var loader = new RadAddInLoader();
            // The add-in's name, hidden flag and startup flag are read through the loader once the
            // class is created.
            Assert.True(loader.InitializeAssembly("Spel.dll", "Valnovex.RAD2D.Components.SessionManager.CSessionManager"));
            Assert.Equal("Session Manager", loader.Name);
            Assert.True(loader.Hidden);
            Assert.True(loader.IsAutomaticallyInstalledOnStartUp);
            Assert.Equal("CSessionManager", loader.GetManagedServer().GetType().Name);

            // After unloading, the loader no longer hands out the server or its name.
            loader.UnloadAssembly();
            Assert.Null(loader.GetManagedServer());
            Assert.Null(loader.Name);
        }

        [Fact]
        public void CommandLoaderHandsTheCommandObjectToThePlaceLabelCommandAndUnloadsIt()
        {
            var loader = new RadCommandLoader();
            Assert.True(loader.InitializeAssembly("Spel", "Valnovex.RAD2D.Components.PlaceLabelCmd.clsPlaceLabelCmd"));
            // The tooltip starts as the loader's default before any command is initialized.
            Assert.Equal("Macro from RADloader", loader.GetToolTip());
            object command = new object();
            loader.Command_Initialize(ref command);
            // The command has no GetTooltip: the default stays.
            Assert.Equal("Macro from RADloader", loader.GetToolTip());
            // Unloading leaves the default tooltip in place as well.
            loader.UnloadAssembly();
            Assert.Equal("Macro from RADloader", loader.GetToolTip());
        }

        [Fact]
        public void RibbonLoaderHostsThePlaceLabelRibbonWithItsPreferredLayout()
        {
            // The ribbon needs the COM runtime registered before it can be created.
            SpelHost.ComRuntime.Register();
            using (var loader = new RadRibbonLoader())
            {
                Assert.True(loader.InitializeAssembly("Spel", "Valnovex.RAD2D.Components.PlaceLabel.PlaceLabel"));
                var ribbon = (Control)loader.GetManagedServer();
                // The loader is itself the control that hosts the ribbon, so the ribbon's parent
                // is the loader.
                Assert.Same(loader, ribbon.Parent);
                // The preferred width and height are the ribbon's own values, passed through the
                // loader.
                Assert.Equal(1099, loader.PreferredWidth);
                Assert.Equal(67, loader.PreferredHeight);
                // The ribbon's dock state (its own enum) comes through by its number.
                Assert.Equal((int)Valnovex.RAD2D.Components.PlaceLabel.PlaceLabel.DockingConstants.igDockStateTop, (int)loader.PreferredDockState);
                Assert.Equal("", loader.HelpFileName);
                loader.UnloadAssembly();
                Assert.Null(loader.GetManagedServer());
                // Unloading disposes the hosted ribbon as well as dropping the reference.
                Assert.True(ribbon.IsDisposed);
            }
        }

        [Fact]
        public void DialogBarLoaderHostsTheStyleEditorPanelAndPassesTheBarOn()
        {
            using (var loader = new RadDialogBarLoader())
            {
                Assert.True(loader.InitializeAssembly("Spel", "Valnovex.RAD2D.Components.LSControl.LSEditControl"));
                var panel = (Control)loader.GetManagedServer();
                Assert.Equal("LSEditControl", panel.GetType().Name);
                // The panel has no preferred layout of its own: the loader's defaults.
                Assert.Equal(0, loader.PreferredWidth);
                // With no preferred dock state from the panel, the loader reports full-window
                // docking on the left.
                Assert.Equal(Valnovex.RAD2D.MacroControls.CmdCtrl.DockingConstants.dckLeftFullWindow, loader.PreferredDockState);
                // Any object can be passed as the bar; here a string is enough for the loader to
                // accept it by ref.
                object bar = "bar";
                loader.SetDialogBarControl(ref bar);
                int x = 300, y = 500;
                loader.ResizeLayout(ref x, ref y);
                // After the layout is resized, the hosted panel matches the loader's own size.
                Assert.Equal(panel.Size, loader.Size);
                loader.UnloadAssembly();
                Assert.Null(loader.GetManagedServer());
                Assert.True(panel.IsDisposed);
            }
        }

        // The host's window is made again (docked or re-parented elsewhere): the loader keeps its
        // control. A second load into the same host replaces the first control, which is released.
        [Fact]
        public void DialogBarLoaderKeepsItsPanelWhenItsWindowIsRemadeAndReplacesItOnANewLoad()
        {
            using (var loader = new RadDialogBarLoader())
            {
                Assert.True(loader.InitializeAssembly("Spel", "Valnovex.RAD2D.Components.LSControl.LSEditControl"));
                var panel = (Control)loader.GetManagedServer();
                // A handle must exist before it can be recreated, so the control is created first.
                loader.CreateControl();
                // RecreateHandle is protected, so it is invoked by reflection to simulate the
                // window being made again.
                typeof(Control).GetMethod("RecreateHandle", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(loader, null);
                Assert.Same(panel, loader.GetManagedServer());
                Assert.False(panel.IsDisposed);

                // Loading the same class again into the same loader replaces the first panel and
                // disposes it.
                Assert.True(loader.InitializeAssembly("Spel", "Valnovex.RAD2D.Components.LSControl.LSEditControl"));
                Assert.True(panel.IsDisposed);
                // Only the new panel remains among the loader's child controls.
                Assert.Same(loader.GetManagedServer(), loader.Controls.Cast<Control>().Single());
                loader.UnloadAssembly();
            }
        }

        [Fact]
        public void AWrongClassNameShowsItsMessageAndFails()
        {
            string caption = null, message = null;
            // Polls every 300 ms for the loader's message box, captures its caption and text, and
            // closes it so InitializeAssembly can return.
            var timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "RADNetLoader");
                if (box == null) return;
                timer.Stop();
                caption = box.Text;
                // Mono's message box draws its text itself; it keeps it in this field.
                message = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                box.Close();
            };
            timer.Start();

            var loader = new RadAddInLoader();
            // The class does not exist, so loading fails and the error message is shown.
            Assert.False(loader.InitializeAssembly("Spel", "Valnovex.RAD2D.Components.SessionManager.NoSuchAddIn"));
            Assert.Equal("RADNetLoader", caption);
            // The message starts with the null-reference text, and no server is left on the
            // loader.
            Assert.StartsWith("Object reference not set", message);
            Assert.Null(loader.GetManagedServer());
        }
    }
}
