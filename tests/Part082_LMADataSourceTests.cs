using System;
using System.IO;
using Microsoft.Win32;
using Valnovex.API.SPEL;
using Valnovex.BELTEVIK.StandIn;
using Xunit;

namespace Spel.Tests
{
    public class Part082_LMADataSourceTests
    {
        private const string ApplicationKey = @"Software\Pelrenor\Applications\spelect.Application";
        private static readonly string PlantFile = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/plants/Plant1.sql"));

        public Part082_LMADataSourceTests()
        {
            SpelHost.ComRuntime.Register();
            Plant.Open(PlantFile);
        }

        [Fact]
        public void OpensThePlantAndStopsAtTheLicenceCheck()
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(ApplicationKey))
                key.SetValue("RADEXE", "spelect");

            var refused = Assert.Throws<Exception>(() => new LMADataSource());
            Assert.Equal("Licence manager doesn't installed", refused.Message);
        }

        [Fact]
        public void StopsAtTheLoaderWhenTheApplicationIsNotRegistered()
        {
            Registry.LocalMachine.DeleteSubKeyTree(ApplicationKey, false);

            var refused = Assert.Throws<Exception>(() => new LMADataSource(@"C:\SiteServer\site.ini", "Plant1"));
            Assert.Equal("Application cannot be initialized", refused.Message);
        }
    }
}
