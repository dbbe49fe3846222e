/*
 * Checks that a plant option setting written through PlantSetting reads back, after the same host,
 * plant and application-manager setup as the other plant tests.
 */
using System;
using System.IO;
using Valnovex.BELTEVIK.StandIn;
using Valnovex.Spel.PlantSettings;
using Xunit;

namespace Spel.Tests
{
    public class Part102_PlantSettingsTests : IDisposable
    {
        private static readonly string PlantFile = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/plants/Plant1.sql"));

        public Part102_PlantSettingsTests()
        {
            SpelHost.ComRuntime.Register();
            Plant.Open(PlantFile);
            Valnovex.Spel.Observer.SubjectFactory.Initialize();
            Valnovex.Spel.ApplicationManager.Factory.Initialize();
        }

        public void Dispose()
        {
            Valnovex.Spel.ApplicationManager.Factory.Terminate();
        }

        [Fact]
        public void APlantSettingWrittenIsReadBack()
        {
            // SetOptionSettings returns 0 on success. A setting that was never written reads back
            // as an empty string, not null.
            Assert.Equal(0L, PlantSetting.SetOptionSettings(@"\\server\reports", OptionSettings.DefaultReportTemplatePath));
            Assert.Equal(@"\\server\reports", PlantSetting.GetOptionSettings(OptionSettings.DefaultReportTemplatePath));
            Assert.Equal("", PlantSetting.GetOptionSettings(OptionSettings.CatalogExplorerRootPath));
        }
    }
}
