using System;
using System.IO;
using Microsoft.Win32;
using Valnovex.RAD2D.Initialize;
using Xunit;

namespace Spel.Tests
{
    // The engine (its application object and the bridge the .NET API attaches to) is not here: the
    // initializer finds no application under the dispatch CLSID, so the start stops there.
    public class Part036_InitializeTests
    {
        [Fact]
        public void StartPutsTheRegisteredEngineFolderOnThePathAndExitEndsTheInitializer()
        {
            SpelHost.ComRuntime.Register();
            using (var key = Registry.LocalMachine.CreateSubKey(@"Software\Pelrenor\Applications\Part036Test.Application\RADEXE"))
                key.SetValue("", @"C:\Part036\Program\Engine.EXE");
            string noEngine = Guid.NewGuid().ToString("B");

            var e = Assert.Throws<Exception>(() => RADApplicationStarter.Instance.InitializeRADApplication(
                "Part036Test", Path.GetTempPath(), "Part036Res.dll", Guid.NewGuid().ToString("B"), noEngine, "Part036Env"));

            Assert.Equal("Rad Application could not be started", e.Message);
            Assert.StartsWith(@"C:\Part036\Program;", Environment.GetEnvironmentVariable("Path"));
            RADApplicationStarter.Instance.ExitRADApplication();
            Assert.Equal("InprocRADApplication is already stopped.",
                Assert.Throws<Exception>(() => RADApplicationStarter.Instance.ExitRADApplication()).Message);
        }
    }
}
