using System;
using System.IO;
using System.Reflection;
using Valnovex.BELTEVIK.StandIn;
using Valnovex.Spel.RDESync;
using Factory = Valnovex.Spel.ApplicationManager.Factory;
using Xunit;

namespace Spel.Tests
{
    public class Part045_RDESyncTests : IDisposable
    {
        private static readonly string PlantFile = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/plants/Plant1.sql"));

        public Part045_RDESyncTests()
        {
            SpelHost.ComRuntime.Register();
            Plant.Open(PlantFile);
            Valnovex.Spel.Observer.SubjectFactory.Initialize();
            Factory.Initialize();
        }

        public void Dispose() => Factory.Terminate();

        // The export window's mandatory check, with the business object RunExportData opens before
        // the window (which can't show here): a reference cable that plant cables name is
        // mandatory, one that none names isn't; each check releases the data pile it read.
        [Fact]
        public void AReferenceItemIsMandatoryWhenPlantItemsNameIt()
        {
            typeof(RDESync).GetProperty("BOCommon").SetValue(null, Valnovex.Spel.BO.Factory.BOFactory.OpenBO("ICommon", Factory.GetAppMgr().ConnectionID));
            MethodInfo isMandatory = typeof(RDESync).Assembly.GetType("Valnovex.Spel.RDESync.SyncBO.MandatoryFunctionLib").GetMethod("IsMandatoryItem");

            Assert.True((bool)isMandatory.Invoke(null, new object[] { "RC001", "RefCable" }));
            Assert.False((bool)isMandatory.Invoke(null, new object[] { "RC002", "RefCable" }));
        }
    }
}
