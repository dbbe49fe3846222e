using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Valnovex.RAD2D;
using Valnovex.RAD2D.Components.LSAddin;
using Valnovex.RAD2D.Components.LSControl;
using Xunit;

namespace Spel.Tests
{
    public class Part040_LSAddinTests
    {
        // The add-in loader calls Install with the wrapper application; the add-in adds its dialog
        // bar, the engine hosts the style editor panel there through the .NET loader, and the
        // panel gets the application. UIUnInitialize deletes the bar again.
        [Fact]
        public void InstallPutsTheStyleEditorPanelInItsDialogBar()
        {
            WrapperApplication app = Rad2dEngineApi.Started;
            Document document = app.RADApplication.Documents.Add();
            var addin = new LineStyleEditorAddin();
            try
            {
                addin.Install(app, document);

                Assert.True(addin.IsInstalled);
                DialogBar bar = app.RADApplication.DialogBars.Single();
                var panel = (LSEditControl)bar.Controls.Cast<DialogbarControl>().Single().ControlDispatch;
                Assert.Same(app.RADApplication, typeof(LSEditControl).GetField("m_oRADApplication", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(panel));
                addin.UIUnInitialize(app, document, false);
                Assert.Equal(0, app.RADApplication.DialogBars.Count);
                Assert.True(panel.IsDisposed);
                TakePanelOffApplicationEvents(app, panel);
            }
            finally
            {
                document.Close(false);
                ReleaseResources();
            }
        }

        // The style editor command, its command control's Initialize raised as the engine raises
        // it, with no bar there yet: the engine adds the style editor add-in by assembly and class
        // (loading it through 043's loader), the command installs it and initializes its user
        // interface, and the add-in's bar, docked on the right, hosts the style editor panel.
        [Fact]
        public void StyleEditorCommandInstallsTheStyleEditorAddInThroughTheEnginesAddIns()
        {
            WrapperApplication app = Rad2dEngineApi.Started;
            Document document = app.RADApplication.Documents.Add();
            var loader = new RADNetLoader413.RadCommandLoader();
            try
            {
                Assert.True(loader.InitializeAssembly("Spel.dll", "Valnovex.RAD2D.Components.LSAddin.CLoadStyleEditor"));
                object command = typeof(RADNetLoader413.RadCommandLoader).GetField("cls", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(loader);
                var form = (FLoadStyleEditor)typeof(CLoadStyleEditor).GetField("m_FLoadStyleEditor", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(command);
                CommandControlFake control;
                var sink = CommandControlFake.Attach(form.igCommand1, app, out control);
                object basicCommand = new object();

                loader.Command_Initialize(ref basicCommand);
                sink.Initialize();

                Assert.True(control.Done);
                AddIn addIn = app.RADApplication.AddIns.Single();
                Assert.Equal("%NET%Spel.dll%Valnovex.RAD2D.Components.LSAddin.LineStyleEditorAddin%", addIn.AddInID);
                Assert.True(addIn.IsInstalled);
                DialogBar bar = app.RADApplication.DialogBars.Single();
                Assert.Equal(DockingLocationConstants.igDockOnRight, bar.DockedLocation);
                var panel = (LSEditControl)bar.Controls.Cast<DialogbarControl>().Single().ControlDispatch;
                ((LineStyleEditorAddin)addIn.ServerObject).UIUnInitialize(app, document, false);
                TakePanelOffApplicationEvents(app, panel);
            }
            finally
            {
                loader.UnloadAssembly();
                document.Close(false);
                ReleaseResources();
            }
        }

        /// <summary>The panel stays on the application's events (until the application exits): taken off.</summary>
        private static void TakePanelOffApplicationEvents(WrapperApplication app, LSEditControl panel)
        {
            ApplicationEvents events = app.RADApplication.EventObject;
            foreach (EventInfo e in typeof(ApplicationEvents).GetEvents())
            {
                MethodInfo handler = typeof(LSEditControl).GetMethod("m_oApplicationEvents_" + e.Name.Replace("Resources", "Resource"), BindingFlags.Instance | BindingFlags.NonPublic);
                if (handler != null)
                    e.RemoveEventHandler(events, System.Delegate.CreateDelegate(e.EventHandlerType, panel, handler));
            }
        }

        /// <summary>
        /// The add-in's resource reader is static: released here, not by its finalizer at unload,
        /// when the COM runtime stand-in is gone.
        /// </summary>
        private static void ReleaseResources()
        {
            FieldInfo resources = typeof(LineStyleEditorAddin).Assembly.GetType("Valnovex.RAD2D.Components.LSAddin.MStyleEditorAddin").GetField("m_oSPRes", BindingFlags.Static | BindingFlags.NonPublic);
            ((System.IDisposable)resources.GetValue(null))?.Dispose();
            resources.SetValue(null, null);
        }

        // Defining a point style's graphic: the command duplicates the selected elements and groups
        // the copies on the active sheet; the group becomes the style's graphic. (The command form's
        // command control can't be created here: its command is started as Initialize does, past
        // the control's checks.)
        [Fact]
        public void DefinePointStyleGroupsCopiesOfTheSelection()
        {
            WrapperApplication app = Rad2dEngineApi.Started;
            Document document = app.RADApplication.Documents.Add();
            var form = new FDefinePointStyle();
            try
            {
                Sheet sheet = document.ActiveSheet;
                Group dot = sheet.Groups.AddByObjects(new System.Collections.ObjectModel.Collection<DrawingObjectBase> { sheet.Circles2d.AddByCenterRadius(0, 0, 0.1) }, false);
                PointStyle style = document.PointStyles.Add("Dot", dot);
                sheet.Lines2d.AddBy2Points(0, 0, 2, 0).Select();
                sheet.Circles2d.AddByCenterRadius(1, 1, 0.5).Select();
                typeof(FDefinePointStyle).GetField("m_oApp", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, app.RADApplication);
                typeof(FDefinePointStyle).GetField("m_oPointStyle", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, style);

                typeof(FDefinePointStyle).GetMethod("CreateAndTestNewGraphic", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);

                // The new graphic waits for the user's click; the style keeps its graphic until then.
                var group = (Group)typeof(FDefinePointStyle).GetField("m_oNewGraphic", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                Assert.Equal(new[] { "igLine2d", "igCircle2d" }, group.Select(member => member.Type.ToString()));
                Assert.Equal(new[] { "igGroup", "igLine2d", "igCircle2d", "igGroup" }, sheet.DrawingObjects.Cast<DrawingObjectBase>().Select(o => o.Type.ToString()));
                Assert.Equal(dot.Name(false), ((Group)style.Graphic).Name(false));
                // The copies are also kept, in order, for the command to delete when it ends.
                var copies = (DrawingObjectBase[])typeof(FDefinePointStyle).GetField("m_aNewGraphics", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                Assert.Equal(new[] { "igLine2d", "igCircle2d" }, copies.Select(copy => copy?.Type.ToString()));
            }
            finally
            {
                form.Dispose();
                document.Close(false);
            }
        }

        // A selection of a line and then an element the command can't use (a point): the command
        // warns, naming the element's type on a line of its own, ends, and leaves no copy behind.
        [Fact]
        public void DefinePointStyleWarnsOfAnUnsupportedElementAndLeavesNoCopies()
        {
            WrapperApplication app = Rad2dEngineApi.Started;
            Document document = app.RADApplication.Documents.Add();
            var form = new FDefinePointStyle();
            string message = null;
            var timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                Form box = System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box == null) return;
                timer.Stop();
                message = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                box.Close();
            };
            try
            {
                typeof(LineStyleEditorAddin).Assembly.GetType("Valnovex.RAD2D.Components.LSAddin.MStyleEditorAddin").GetMethod("LoadResourceLibrary").Invoke(null, new object[] { app.RADApplication });
                Sheet sheet = document.ActiveSheet;
                Group dot = sheet.Groups.AddByObjects(new System.Collections.ObjectModel.Collection<DrawingObjectBase> { sheet.Circles2d.AddByCenterRadius(0, 0, 0.1) }, false);
                PointStyle style = document.PointStyles.Add("Dot", dot);
                sheet.Lines2d.AddBy2Points(0, 0, 2, 0).Select();
                sheet.Points2d.Add(1, 1).Select();
                typeof(FDefinePointStyle).GetField("m_oApp", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, app.RADApplication);
                typeof(FDefinePointStyle).GetField("m_oPointStyle", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, style);
                CommandControlFake control;
                CommandControlFake.Attach(form.igCommand1, app, out control);
                timer.Start();

                typeof(FDefinePointStyle).GetMethod("CreateAndTestNewGraphic", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);

                Assert.True(control.Done);
                Assert.Contains(System.Environment.NewLine, message);
                Assert.EndsWith("Point2d.", message);
                Assert.Single(sheet.DrawingObjects.Cast<DrawingObjectBase>(), o => o.Type == ObjectType.igLine2d);
            }
            finally
            {
                timer.Dispose();
                form.Dispose();
                document.Close(false);
                ReleaseResources();
            }
        }

        // The style editor command adds its add-in by this assembly and class name; the engine
        // loads a managed add-in through 043's loader.
        [Fact]
        public void TheAddInLoaderLoadsTheStyleEditorAddInTheCommandNames()
        {
            var loader = new RADNetLoader413.RadAddInLoader();
            Assert.True(loader.InitializeAssembly("Spel.dll", "Valnovex.RAD2D.Components.LSAddin.LineStyleEditorAddin"));
            Assert.IsType<LineStyleEditorAddin>(loader.GetManagedServer());
            loader.UnloadAssembly();
        }

        // The panel's place-graphics button runs this command with the point style's name; the
        // style's graphic is copied to the active sheet and the command ends.
        [Fact]
        public void PlacePointStyleGraphicsCopiesTheStylesGraphicToTheActiveSheet()
        {
            WrapperApplication app = Rad2dEngineApi.Started;
            Document document = app.RADApplication.Documents.Add();
            var loader = new RADNetLoader413.RadCommandLoader();
            try
            {
                Sheet sheet = document.ActiveSheet;
                Group dot = sheet.Groups.AddByObjects(new System.Collections.ObjectModel.Collection<DrawingObjectBase> { sheet.Circles2d.AddByCenterRadius(0, 0, 0.1) }, false);
                document.PointStyles.Add("Dot", dot);
                Assert.True(loader.InitializeAssembly("Spel.dll", "Valnovex.RAD2D.Components.LSAddin.CPlacePointStyleGraphics"));
                object command = typeof(RADNetLoader413.RadCommandLoader).GetField("cls", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(loader);
                var form = (FPlacePointStyleGraphics)typeof(CPlacePointStyleGraphics).GetField("m_frmFPlacePointStyleGraphics", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(command);
                CommandControlFake control;
                var sink = CommandControlFake.Attach(form.igCommand1, app, out control);
                control.CmdLineArgs = "Dot";
                object basicCommand = new object();

                loader.Command_Initialize(ref basicCommand);
                sink.Initialize();

                Assert.True(control.Done);
                Assert.Equal(new[] { "igGroup", "igGroup" }, sheet.DrawingObjects.Cast<DrawingObjectBase>().Select(o => o.Type.ToString()));
                var copy = (Group)sheet.DrawingObjects.Cast<DrawingObjectBase>().Last();
                Assert.Equal(new[] { "igCircle2d" }, copy.Select(member => member.Type.ToString()));
            }
            finally
            {
                loader.UnloadAssembly();
                document.Close(false);
            }
        }
    }
}
