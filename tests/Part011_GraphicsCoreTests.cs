using System;
using System.IO;
using System.Reflection;
using Valnovex.Schematics.Graphics.GraphicsCore;
using Valnovex.Schematics.Graphics.IGraphicsCore;
using Xunit;

namespace Spel.Tests
{
    // The graphics core as 093 and 124 start it: GraphicsServer creates the one application,
    // Initialize opens its log, and actions are registered by class and assembly name.
    public class Part011_GraphicsCoreTests
    {
        /// <summary>
        /// Each call makes a new server, yet the application it gives back is the same object each
        /// time, as CreateApplicationGivesTheOneRadApplication asserts.
        /// </summary>
        private static IApplication CreateApplication()
        {
            IGraphicsServer server = new GraphicsServer();
            server.CreateApplication(IApplicationTypes.AppTypeR2D);
            return server.Application;
        }

        // Bound as 124's add-in binds it, to the engine stand-in's application.
        private static IApplication CreateBoundApplication()
        {
            IApplication application = CreateApplication();
            // A null VisualGraphic marks an application not yet bound, so only the first caller
            // binds and later callers reuse the binding.
            if (application.VisualGraphic == null)
            {
                application.Bind(Rad2dEngineApi.Started.RADApplication);
            }
            return application;
        }

        [Fact]
        public void CreateApplicationGivesTheOneRadApplication()
        {
            IApplication application = CreateApplication();

            Assert.IsType<radApplication>(application);
            // The application was asked for as R2D, but it reports its type as Rad.
            Assert.Equal(IApplicationTypes.Rad, application.Type);
            Assert.Same(application, CreateApplication());
        }

        [Fact]
        public void InitializeOpensTheLogThatTheCoreWritesTo()
        {
            IApplication application = CreateApplication();
            // The name is unique on each run. The test then reads the log from the temp folder
            // under that bare name.
            string logFileName = "Part011_" + Guid.NewGuid().ToString("N") + ".log";
            string logFile = Path.Combine(Path.GetTempPath(), logFileName);
            ((ApplicationConfiguration)application.ApplicationConfiguration).LogFileName = logFileName;
            try
            {
                // Initialize has to follow the name change, because the test expects it to open
                // the log under the new name.
                application.Initialize();
                // An empty command ID is only logged, as information.
                Assert.Null(application.CommandManager.GetCommand(string.Empty));
                // An empty ID passed to AddCommand throws, and the log also records the throw as
                // an EXCEPTION entry.
                Assert.Throws<ArgumentNullException>(() => application.CommandManager.AddCommand(string.Empty, GraphicCommandTypes.ViewCommand));

                string[] entries = File.ReadAllLines(logFile);
                // Entries are tab-separated, and the test matches the level together with the
                // field after it.
                Assert.Contains(entries, e => e.Contains("\tINFO\t1\tcommandID is null/ empty"));
                Assert.Contains(entries, e => e.Contains("\tEXCEPTION\t1\tSystem.ArgumentNullException"));
            }
            finally
            {
                ((ApplicationConfiguration)application.ApplicationConfiguration).LogFileName = null;
                // Initializing again with a null name resets the shared application's log before
                // its file is deleted.
                application.Initialize();
                File.Delete(logFile);
            }
        }

        [Fact]
        public void LogAndRaiseEventHandsTheErrorToListenersWithoutThrowing()
        {
            // Logger, its event and LogAndRaiseEvent are static and not public, so reflection
            // reaches them with a null target.
            Type logger = typeof(GraphicsServer).Assembly.GetType("Valnovex.Schematics.Graphics.GraphicsCore.Logger");
            EventInfo errorRaised = logger.GetEvent("ErrorRaised");
            Exception raised = null;
            EventHandler<UnhandledExceptionEventArgs> listener = (s, e) => raised = (Exception)e.ExceptionObject;
            var error = new InvalidOperationException("listener failed");
            errorRaised.AddEventHandler(null, listener);
            try
            {
                // If LogAndRaiseEvent threw, Invoke would wrap the throw in a
                // TargetInvocationException and the test would fail.
                logger.GetMethod("LogAndRaiseEvent").Invoke(null, new object[] { error });
            }
            finally
            {
                errorRaised.RemoveEventHandler(null, listener);
            }

            // The listener gets the very exception passed in, as the event's ExceptionObject.
            Assert.Same(error, raised);
        }

        // ActionFactory is internal: 093 reaches it through the action manager's Register* members.
        private static object Factory(string method, params object[] arguments)
        {
            // An overload is picked by its name, its parameter count and the exact runtime type of
            // the first argument. For example, GetRegisteredAction(ActionNames.RefreshFromDb)
            // matches the one-parameter overload whose parameter type equals that argument's type.
            Type factory = typeof(GraphicsServer).Assembly.GetType("Valnovex.Schematics.Graphics.GraphicsCore.ActionFactory");
            foreach (MethodInfo candidate in factory.GetMethods(BindingFlags.Static | BindingFlags.Public))
            {
                ParameterInfo[] parameters = candidate.GetParameters();
                if (candidate.Name == method && parameters.Length == arguments.Length && parameters[0].ParameterType == arguments[0].GetType())
                {
                    return candidate.Invoke(null, arguments);
                }
            }
            // When nothing matches, the test fails here instead of calling some other method.
            throw new MissingMethodException(method);
        }

        [Fact]
        public void ActionIsBuiltFromItsRegisteredClassAndAssemblyName()
        {
            CreateBoundApplication();
            string assemblyName = typeof(ActionRefresh).Assembly.GetName().Name;
            try
            {
                // A registration holds the class's full name and the assembly's simple name, and
                // the action is built from these two.
                Factory("RegisterAction", ActionNames.RefreshFromDb, typeof(ActionRefresh).FullName, assemblyName);
                Assert.IsType<ActionRefresh>(Factory("GetRegisteredAction", ActionNames.RefreshFromDb));

                // A registration whose class can't be found gives no action, not the built-in one.
                Factory("RegisterAction", ActionNames.Refresh, "Valnovex.Schematics.Graphics.GraphicsCore.NoSuchAction", assemblyName);
                Assert.Null(Factory("GetRegisteredAction", ActionNames.Refresh));
            }
            finally
            {
                Factory("UnRegisterAction", ActionNames.RefreshFromDb);
                Factory("UnRegisterAction", ActionNames.Refresh);
            }
            // Once the failing registration is removed, Refresh gives the built-in ActionRefresh
            // again.
            Assert.IsType<ActionRefresh>(Factory("GetRegisteredAction", ActionNames.Refresh));
        }
        // An action of the host's own, as 093 registers its actions: it records that it ran and
        // listens to the application's events, answering BeforeApplicationExit with Cancel.
        public class RecordingAction : BaseAction, IApplicationEvents
        {
            /// <summary>
            /// The count is static because the manager builds its own instance from the
            /// registration. The test only compares this count before and after the start.
            /// </summary>
            public static int Executed;
            public int ExitsAsked;

            public RecordingAction()
            {
                // The constructor sets the ID, which ties every instance to RefreshFromDb.
                ID = ActionNames.RefreshFromDb;
            }

            public override void Execute()
            {
                Executed++;
            }

            void IApplicationEvents.BeforeApplicationExit(IGraphics Documents, out bool Cancel)
            {
                ExitsAsked++;
                // Answering Cancel is what keeps the engine's documents open in
                // EngineEventsReachTheBoundApplicationsListeners.
                Cancel = true;
            }
        }

        private static Valnovex.RAD2D.Interop.RAD2D.StandIns.EngineRADApplication Engine()
        {
            return (Valnovex.RAD2D.Interop.RAD2D.StandIns.EngineRADApplication)Valnovex.RAD2D.InteropUtils.NetWrapperToCOM(Rad2dEngineApi.Started.RADApplication);
        }

        [Fact]
        public void EngineEventsReachTheBoundApplicationsListeners()
        {
            IApplication application = CreateBoundApplication();
            var listener = new RecordingAction();
            var engine = Engine();
            // The document count is taken before Quit, so an unchanged count afterwards shows that
            // the quit was cancelled.
            int documents = engine.Documents.Count;
            application.AddCompositeEventListener(listener);
            try
            {
                // The engine asks before it quits; the listener's Cancel keeps its documents open.
                engine.Quit();
            }
            finally
            {
                application.RemoveEventListner(listener);
            }

            // The assertion needs the exit question to reach the listener at least once.
            Assert.True(listener.ExitsAsked > 0);
            Assert.Equal(documents, engine.Documents.Count);
        }

        [Fact]
        public void StartActionRunsTheRegisteredAction()
        {
            IApplication application = CreateBoundApplication();
            // The static count is read before the start, so the runs of earlier tests do not
            // affect the check.
            int executed = RecordingAction.Executed;
            application.ActionManager.RegisterAction(ActionNames.RefreshFromDb, typeof(RecordingAction).FullName, typeof(RecordingAction).Assembly.GetName().Name);
            try
            {
                application.ActionManager.StartAction(ActionNames.RefreshFromDb);
            }
            finally
            {
                // The registration is removed through the factory, and the shared application
                // keeps no RefreshFromDb action afterwards.
                Factory("UnRegisterAction", ActionNames.RefreshFromDb);
            }

            Assert.Equal(executed + 1, RecordingAction.Executed);
        }

        // As a placement does: keep the engine's snapping aids, switch them off, put them back.
        [Fact]
        public void SettingsSwitchSmartSketchOffAndRestoreThePreservedHints()
        {
            CreateBoundApplication();
            var engine = Engine();
            // End point on and tangent off are two different values, and the restore has to bring
            // each of them back.
            engine.ConstraintShowEndPoint = true;
            engine.ConstraintShowTangent = false;
            IApplicationSettings settings = ApplicationSettingsFactory.ApplicationSettingsInstance;

            // Preserve must come before the switches, because RestorePreserved puts back only what
            // it recorded.
            settings.Preserve();
            settings.GridSnapEnabled = ApplicationSettingsConstants.Disabled;
            settings.SmartSketchEnabled = ApplicationSettingsConstants.Disabled;
            // Disabling SmartSketch switches off the engine's end-point hint.
            Assert.False(engine.ConstraintShowEndPoint);

            settings.RestorePreserved();
            Assert.True(engine.ConstraintShowEndPoint);
            // Tangent stays false: the restore brings back the preserved values rather than
            // switching every hint on.
            Assert.False(engine.ConstraintShowTangent);
        }

        // As a placement does with grid snap: the drawing's window keeps it, the settings switch it
        // and put the preserved value back.
        [Fact]
        public void GridSnapIsSwitchedOnTheActiveDrawingsWindowAndRestored()
        {
            CreateBoundApplication();
            var engine = Engine();
            IApplicationSettings settings = ApplicationSettingsFactory.ApplicationSettingsInstance;
            // Grid snap is kept on the active window's backdrop, so a drawing is added to give the
            // engine an active window.
            var drawing = engine.Documents.Add(null, null, null);
            try
            {
                settings.Preserve();
                settings.GridSnapEnabled = ApplicationSettingsConstants.SettingEnable;
                Assert.True(((Valnovex.RAD2D.Interop.RAD2D.SheetWindow)engine.ActiveWindow).Backdrop.GridSnapTo);

                settings.RestorePreserved();
                // The preserved value on this window is off, and the restore turns snapping off
                // again.
                Assert.False(((Valnovex.RAD2D.Interop.RAD2D.SheetWindow)engine.ActiveWindow).Backdrop.GridSnapTo);
            }
            finally
            {
                // The added drawing is closed without saving, so the engine is left with its
                // earlier documents.
                drawing.Close(false);
            }
        }
    }
}
