using System;
using System.IO;
using Valnovex.BELTEVIK.StandIn;
using Valnovex.Spel.EI.ViewModels;
using Factory = Valnovex.Spel.ApplicationManager.Factory;
using Xunit;

namespace Spel.Tests
{
    public class Part111_CreateNewItemsTests : IDisposable
    {
        private static readonly string PlantFile = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/plants/Plant1.sql"));

        public Part111_CreateNewItemsTests()
        {
            SpelHost.ComRuntime.Register();
            Plant.Open(PlantFile);
            Valnovex.Spel.Observer.SubjectFactory.Initialize();
            Factory.Initialize();
        }

        public void Dispose()
        {
            Factory.Terminate();
        }

        [Fact]
        public void TheViewModelReadsTheLogPreferenceOverThePlantAndOffersAReferenceOnlyWhereOneExists()
        {
            var model = new CreateNewItemsViewModel(Factory.GetAppMgr()) { RealTargetItemTypeName = "Cable" };

            Assert.True(model.FindRefCableCommand.CanExecute(null));
            model.RealTargetItemTypeName = "CableWay";
            Assert.False(model.FindRefCableCommand.CanExecute(null));
        }
    }
}
