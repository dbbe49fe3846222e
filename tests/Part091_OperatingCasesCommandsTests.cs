using System;
using System.IO;
using System.Linq;
using SpelSelectCaseRegisteredReports.PresentationLayer.ViewModels;
using Valnovex.BELTEVIK.StandIn;
using Factory = Valnovex.Spel.ApplicationManager.Factory;
using Xunit;

namespace Spel.Tests
{
    public class Part091_OperatingCasesCommandsTests : IDisposable
    {
        private static readonly string PlantFile = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/plants/Plant2.sql"));

        public Part091_OperatingCasesCommandsTests()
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
        public void OkHandsBackTheTickedCasesAndThePlantsActiveCase()
        {
            var viewModel = new SelectCaseRegReportViewModel(Factory.GetAppMgr().ConnectionID);
            Assert.Equal(new[] { "Normal", "Startup", "Shutdown" }, viewModel.OperatingCasesCollection.Select(c => c.CaseName));
            Assert.False(viewModel.OnOkBtnClickCommand.CanExecute(null));

            viewModel.OperatingCasesCollection[1].IsSelected = true;
            viewModel.OperatingCasesCollection[2].IsSelected = true;
            viewModel.OnOkBtnClickCommand.Execute(null);

            Assert.True(viewModel.IsClose);
            Assert.True(viewModel.Result.IsOkBtnPressed);
            Assert.Equal("Startup", viewModel.Result.SelectedOperatingCases["OC002"]);
            Assert.Equal("Shutdown", viewModel.Result.SelectedOperatingCases["OC003"]);
            Assert.Equal(2, viewModel.Result.SelectedOperatingCases.Count);
            Assert.Equal("OC001", viewModel.Result.ActiveOperatingCasesId);
        }

        [Fact]
        public void CancelHandsBackNoCase()
        {
            var viewModel = new SelectCaseRegReportViewModel(Factory.GetAppMgr().ConnectionID);
            viewModel.OperatingCasesCollection[0].IsSelected = true;
            viewModel.OnCancelBtnClickCommand.Execute(null);

            Assert.True(viewModel.IsClose);
            Assert.False(viewModel.Result.IsOkBtnPressed);
            Assert.Empty(viewModel.Result.SelectedOperatingCases);
        }
    }
}
