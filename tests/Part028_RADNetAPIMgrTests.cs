using System;
using System.IO;
using Valnovex.RAD2D.RADNetAPIMgr;
using Xunit;

namespace Spel.Tests
{
    // Starting the .NET API needs the engine's application object, which is not here.
    public class Part028_RADNetAPIMgrTests
    {
        [Fact]
        public void SearchPathsGoToTheStartupAssemblyLoadedByName()
        {
            string folder = Path.Combine(Path.GetTempPath(), "part028paths");
            Directory.CreateDirectory(folder);
            string stored = folder.ToUpper() + "\\";
            var manager = new RADNetIFace();

            manager.AppendAssemblySearchPath(folder);
            Assert.Contains(stored, manager.GetAssemblySearchPaths());

            manager.RemoveAssemblySearchPath(folder);
            Assert.DoesNotContain(stored, manager.GetAssemblySearchPaths());
        }

        [Fact]
        public void InitializeNetAPIRefusesAMissingApplicationAndGetNetAPIObjectNeedsOne()
        {
            var manager = new RADNetIFace();

            Assert.Equal("Cannot initialize RAD Net without COM object", Assert.Throws<Exception>(() => manager.InitializeNetAPI(null)).Message);
            Assert.Equal("Cannot create Net application without COM application", Assert.Throws<Exception>(() => manager.GetNetAPIObject()).Message);
        }
    }
}
