using Microsoft.Win32;
using Valnovex.RAD2D;
using Valnovex.RAD2D.Components.SessionManager;
using Xunit;

namespace Spel.Tests
{
    public class Part086_SessionManagerTests
    {
        /// <summary>The session add-in, installed into the engine, reads the file dialogs' filter
        /// indexes kept under the engine's ProgID, and UnInstall keeps the ones set meanwhile for
        /// the next session.</summary>
        [Fact]
        public void InstallReadsTheKeptSettingsAndUnInstallKeepsTheNewOnes()
        {
            WrapperApplication api = Rad2dEngineApi.Started;
            const string sKey = @"SOFTWARE\Pelrenor\Applications\RAD2D.Application\Environments\Sketch\SessionManager";
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(sKey))
            {
                key.SetValue("FileOpenFilterIndex", 3, RegistryValueKind.DWord);
                key.SetValue("FileSaveFilterIndex", 2, RegistryValueKind.DWord);
            }

            CSessionManager.Install(api, null);
            Assert.True(CSessionManager.IsInstalled);
            Assert.Equal(3, CSessionManager.FileOpenFilterIndex);
            Assert.Equal(2, CSessionManager.FileSaveFilterIndex);

            CSessionManager.FileSaveFilterIndex = 5;
            CSessionManager.UnInstall(api, null);
            Assert.False(CSessionManager.IsInstalled);
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(sKey))
                Assert.Equal(5, key.GetValue("FileSaveFilterIndex"));

            CSessionManager.FileSaveFilterIndex = 1;
            CSessionManager.Install(api, null);
            Assert.Equal(5, CSessionManager.FileSaveFilterIndex);
            CSessionManager.UnInstall(api, null);
        }

        /// <summary>The application the installed add-in keeps is the one another component
        /// (114's fit command) asks for its help file.</summary>
        [Fact]
        public void TheFitCommandFindsItsHelpFileThroughTheApplicationTheAddInKeeps()
        {
            WrapperApplication api = Rad2dEngineApi.Started;
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\Pelrenor\Applications\" + api.RADApplication.ProgID + @"\Help\HelpFile"))
                key.SetValue("", "Sketch.chm");
            var fit = new Valnovex.RAD2D.Components.RADNetFit.CFit();
            Assert.Null(fit.HelpFileName);

            CSessionManager.Install(api, null);
            Assert.Equal("Sketch.chm", fit.HelpFileName);
            // A name without an extension is the .chm of that name.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\Pelrenor\Applications\" + api.RADApplication.ProgID + @"\Help\HelpFile"))
                key.SetValue("", "Sketch");
            Assert.Equal("Sketch.chm", fit.HelpFileName);
            CSessionManager.UnInstall(api, null);
        }
    }
}
