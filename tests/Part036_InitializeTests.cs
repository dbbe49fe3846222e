using System;
using System.IO;
using Microsoft.Win32;
using Valnovex.RAD2D;
using Valnovex.RAD2D.Initialize;
using Xunit;

namespace Spel.Tests
{
    /// <summary>
    /// The .NET API over the 2D engine stand-in, started once a process as a .NET program starts
    /// it (036's starter, the initializer, 028's manager): its wrappers release the engine's
    /// objects as COM objects when it ends, which the stand-in's managed objects are not, so it
    /// can't be ended and started again in one process. Before the test domain unloads, the COM
    /// objects that the starter and the API keep (loader, initializer, bridge) are released, as
    /// their ends would; Mono fails the unload while they live.
    /// </summary>
    public static class Rad2dEngineApi
    {
        public const string EngineFolder = @"C:\Part036\Program";
        public static readonly WrapperApplication Started = Start();

        private static WrapperApplication Start()
        {
            SpelHost.ComRuntime.Register();
            using (var key = Registry.LocalMachine.CreateSubKey(@"Software\Pelrenor\Applications\Part036Test.Application\RADEXE"))
                key.SetValue("", EngineFolder + @"\Engine.EXE");
            AppDomain.CurrentDomain.DomainUnload += (sender, e) =>
            {
                foreach (var field in new[] { typeof(WrapperApplication).Assembly.GetType("Valnovex.RAD2D.ApplicationStarter").GetField("m_oRadNetAutoBridge", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static),
                    typeof(RADApplicationStarter).GetField("m_oRADInprocInitializer", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static),
                    typeof(RADApplicationStarter).GetField("m_oCloader", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static) })
                {
                    object rcw = field.GetValue(null);
                    if (rcw != null) System.Runtime.InteropServices.Marshal.FinalReleaseComObject(rcw);
                    field.SetValue(null, null);
                }
            };
            string engineClsid = typeof(Valnovex.RAD2D.Interop.RAD2D.StandIns.EngineApplication).GUID.ToString("B");
            return (WrapperApplication)RADApplicationStarter.Instance.InitializeRADApplication(
                "Part036Test", Path.GetTempPath(), "Part036Res.dll", Guid.NewGuid().ToString("B"), engineClsid, "Part036Env");
        }
    }

    public class Part036_InitializeTests
    {
        [Fact]
        public void StartPutsTheRegisteredEngineFolderOnThePathAndGivesTheNetAPIOverTheEngine()
        {
            WrapperApplication api = Rad2dEngineApi.Started;

            Assert.StartsWith(Rad2dEngineApi.EngineFolder + ";", System.Environment.GetEnvironmentVariable("Path"));
            Assert.Equal("RAD2D.Application", api.RADApplication.Name);
            Assert.Same(api, RADApplicationStarter.Instance.InitializeRADApplication("Part036Test", "", "", "", "", ""));
        }
    }
}
