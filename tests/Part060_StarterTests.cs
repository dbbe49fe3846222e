/*
 * Starts the application through its starter entry point and checks the services it initializes,
 * the progress notifier and the log of UI-thread exceptions. The single test opens Plant1 first,
 * runs the starter with the Initialize argument, and ends with UnInstall, after which the
 * application manager is a new instance. A final Terminate follows.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Valnovex.BELTEVIK.StandIn;
using Valnovex.Spel.ProgressBar;
using Xunit;
using Factory = Valnovex.Spel.ApplicationManager.Factory;

namespace Spel.Tests
{
    public class Part060_StarterTests
    {
        private static readonly string PlantFile = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/plants/Plant1.sql"));

        [Fact]
        public void TheStartInitializesEveryServiceLogsUIThreadExceptionsAndUnInstallTerminates()
        {
            SpelHost.ComRuntime.Register();
            Plant.Open(PlantFile);
            // The starter's console output goes to TextWriter.Null.
            var starter = (SPELStarter.IStarter)SpelHost.Program.Run("SPELStarter.Starter", new[] { "Initialize" }, TextWriter.Null);

            Valnovex.Spel.ApplicationManager.IAppMgr appMgr = Factory.GetAppMgr();
            Assert.Equal(1, appMgr.ConnectionID);
            Assert.NotNull(Valnovex.Spel.BO.Factory.BOFactory);
            Assert.NotNull(Valnovex.Spel.BO.Factory.PBOFactory);
            var notifier = new OperationNotifier("Start", "Starting services", 0, 1, 0, OperationProgressOptions.None);
            notifier.Start();
            // Start is expected to show a form titled with the notifier's text.
            Assert.Contains(Application.OpenForms.Cast<Form>(), f => f.Text == "Starting services");
            notifier.Finished();

            // A fresh GUID makes the text unique, so an entry left in the log by an earlier run
            // cannot match.
            string message = "UI thread fault " + Guid.NewGuid();
            Application.OnThreadException(new InvalidOperationException(message));
            Assert.Contains(message, File.ReadAllText(Path.Combine(Path.GetTempPath(), "SPELErrorLog.log")));

            starter.UnInstall();
            Assert.NotSame(appMgr, Factory.GetAppMgr());
            Factory.Terminate();
        }
    }
}
