/*
 * Exercises the .NET API manager over the 2D engine. It keeps assembly search paths and refuses
 * calls made without an application. It draws and reads back a document through the API, releases
 * the API in a child process, and refuses a second engine application.
 */
using System;
using System.IO;
using Valnovex.RAD2D;
using Valnovex.RAD2D.RADNetAPIMgr;
using Xunit;

namespace Spel.Tests
{
    public class Part028_RADNetAPIMgrTests
    {
        [Fact]
        public void SearchPathsGoToTheStartupAssemblyLoadedByName()
        {
            string folder = Path.Combine(Path.GetTempPath(), "part028paths");
            Directory.CreateDirectory(folder);
            // The manager keeps a path upper-cased with a trailing backslash, so that form is what
            // the list is checked for.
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

            // Both calls need a COM application: InitializeNetAPI refuses null, and
            // GetNetAPIObject has none on a manager that was never initialized.
            Assert.Equal("Cannot initialize RAD Net without COM object", Assert.Throws<Exception>(() => manager.InitializeNetAPI(null)).Message);
            Assert.Equal("Cannot create Net application without COM application", Assert.Throws<Exception>(() => manager.GetNetAPIObject()).Message);
        }

        [Fact]
        public void TheNetAPIOverTheEngineDrawsReadsBackSelectsSavesAndReopensADocument()
        {
            Valnovex.RAD2D.Application app = Rad2dEngineApi.Started.RADApplication;
            string file = Path.Combine(Path.GetTempPath(), "part028.r2d");
            // Taking the count before adding lets the test check that closing removes exactly its
            // own document.
            int documents = app.Documents.Count;

            Document document = app.Documents.Add();
            Sheet sheet = document.Sheets.Add("Piping");
            // A line from 0,0 to 3,4 has length 5, and a circle of radius 2 has diameter 4, as
            // asserted below.
            sheet.Lines2d.AddBy2Points(0, 0, 3, 4);
            sheet.Circles2d.AddByCenterRadius(1, 1, 2);
            TextBox text = sheet.TextBoxes.Add(1, 2, null);
            text.Text = "P-101";
            // Two sheets: the one the new document starts with, plus Piping.
            Assert.Equal(2, document.Sheets.Count);
            Assert.Equal(5, sheet.Lines2d[0].Length);
            Assert.Equal(4, sheet.Circles2d[0].Diameter);
            Assert.Equal("P-101", sheet.TextBoxes[0].Text);
            sheet.Lines2d[0].Select();
            sheet.TextBoxes[0].Select();
            // The selection is read through the COM document's SelectSet, whose items start at 1
            // and come in the order they were selected.
            var selected = ((Valnovex.RAD2D.Interop.RAD2D.Document)InteropUtils.NetWrapperToCOM(document)).SelectSet;
            Assert.Equal(new[] { InteropUtils.NetWrapperToCOM(sheet.Lines2d[0]), InteropUtils.NetWrapperToCOM(sheet.TextBoxes[0]) }, new[] { selected[1], selected[2] });
            document.SaveAs(file);
            document.Close(false);
            Assert.Equal(documents, app.Documents.Count);

            Document reopened = app.Documents.Open(file);
            // Sheets is zero-based, so index 1 is the Piping sheet added after the first.
            Sheet piping = reopened.Sheets[1];
            Assert.Equal("Piping", piping.Name);
            Assert.Equal(5, piping.Lines2d[0].Length);
            Assert.Equal(2, piping.Circles2d[0].Radius);
            Assert.Equal("P-101", piping.TextBoxes[0].Text);
            reopened.Close(false);
        }

        [Fact]
        public void ReleaseNetAPIReleasesTheEngineApplicationAndTheHostExitsCleanly()
        {
            string host = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/SpelHost/bin/Debug/net48/SpelHost.exe"));
            // Releasing the API ends the engine, which can't start again in this process, so the
            // release runs in a separate SpelHost under Mono.
            var start = new System.Diagnostics.ProcessStartInfo("mono", "\"" + host + "\" Valnovex.RAD2D.RADNetAPIMgr.RADNetIFace InitializeNetAPI=@engine GetNetAPIObject ReleaseNetAPI")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            using (var run = System.Diagnostics.Process.Start(start))
            {
                string output = run.StandardOutput.ReadToEnd();
                // Standard error is redirected too, so it is read out before waiting for exit.
                run.StandardError.ReadToEnd();
                run.WaitForExit();

                Assert.Contains("ReleaseNetAPI -> (nothing)", output);
                Assert.Equal(0, run.ExitCode);
            }
        }

        [Fact]
        public void ASecondEngineApplicationIsRefused()
        {
            // Reading Started makes sure the engine application already exists, so the one created
            // below is the second.
            Assert.NotNull(Rad2dEngineApi.Started);

            Assert.Equal("Failed to initialize .Net application", Assert.Throws<Exception>(
                () => new RADNetIFace().InitializeNetAPI(new Valnovex.RAD2D.Interop.RAD2D.StandIns.EngineApplication())).Message);
        }
    }
}
