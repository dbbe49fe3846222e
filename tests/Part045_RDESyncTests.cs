using System;
using System.IO;
using System.Reflection;
using Valnovex.BELTEVIK;
using Valnovex.BELTEVIK.StandIn;
using Valnovex.Spel.ProgressBar;
using Valnovex.Spel.RDESync;
using Factory = Valnovex.Spel.ApplicationManager.Factory;
using Xunit;

namespace Spel.Tests
{
    public class Part045_RDESyncTests
    {
        // The import as the host starts it (RunImportData opens the plant's business object, then
        // its window, which can't load here) and as the window runs it: the package is opened, its
        // chosen items are seeded, and the import goes through 065 into the plant.
        [Fact]
        public void TheReferenceDataImportBringsAPackagesChosenItemsIntoThePlant()
        {
            SpelHost.ComRuntime.Register();
            string package = Part065_PackagesTests.ExportFromPlant1("RC001");
            Plant.Open(Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/plants/Plant2.sql")));
            Valnovex.Spel.Observer.SubjectFactory.Initialize();
            Factory.Initialize();
            try
            {
                // RunImportData's steps before its window (WPF, which doesn't load here, so the method doesn't either).
                typeof(RDESync).GetProperty("BOCommon").SetValue(null, Valnovex.Spel.BO.Factory.BOFactory.OpenBO("ICommon", Factory.GetAppMgr().ConnectionID));
                new RDESync().GetPBS();
                // The window's package reader (internal to the window's assembly): new Exporter(package, true).
                Type exporterType = typeof(RDESync).Assembly.GetType("Valnovex.Spel.RDESync.SyncBO.Exporter");
                object exporter = Activator.CreateInstance(exporterType, package, true);
                var packageXml = (System.Xml.XmlDocument)exporterType.GetMethod("GetPackageXml").Invoke(exporter, null);
                var progress = new OperationNotifier("Updating Reference Data", "Import", 1, 1, 1, OperationProgressOptions.Cancellable);
                progress.Start();

                int result = new SpelPackages.SyncItems().ImportRefItems(packageXml, package, RDESync.BOCommon.BODataPile, progress);
                progress.Finished();

                Assert.Equal(0, result);
                Assert.Equal("NYY-3x2.5", Part065_PackagesTests.Scalar("SELECT ItemTag FROM RefCable WHERE SP_ID = 'RC001'"));
                Assert.Equal("GL-M20", Part065_PackagesTests.Scalar("SELECT ItemTag FROM RefGland WHERE SP_ID = 'RG001'"));
            }
            finally
            {
                Factory.Terminate();
            }
        }

        // The export window's mandatory check, with the business object RunExportData opens before
        // the window (which can't show here): a reference cable that plant cables name is
        // mandatory, one that none names isn't; each check releases the data pile it read.
        [Fact]
        public void AReferenceItemIsMandatoryWhenPlantItemsNameIt()
        {
            SpelHost.ComRuntime.Register();
            Plant.Open(Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/plants/Plant1.sql")));
            Valnovex.Spel.Observer.SubjectFactory.Initialize();
            Factory.Initialize();
            try
            {
                typeof(RDESync).GetProperty("BOCommon").SetValue(null, Valnovex.Spel.BO.Factory.BOFactory.OpenBO("ICommon", Factory.GetAppMgr().ConnectionID));
                MethodInfo isMandatory = typeof(RDESync).Assembly.GetType("Valnovex.Spel.RDESync.SyncBO.MandatoryFunctionLib").GetMethod("IsMandatoryItem");

                Assert.True((bool)isMandatory.Invoke(null, new object[] { "RC001", "RefCable" }));
                Assert.False((bool)isMandatory.Invoke(null, new object[] { "RC002", "RefCable" }));
            }
            finally
            {
                Factory.Terminate();
            }
        }
    }
}
