/*
 * Tests that export the typical CBD drawings of one plant to a zip and import them into another
 * plant, and the form that hosts this. The first test stores the site and active plant under the
 * current user's registry before each parameterless Connect, and removes that key when done.
 * Storage reads a drawing's stored bytes back through the plant's open connection so the tests can
 * see what the import wrote. Each test gets its own temporary folder, made in the constructor and
 * deleted with its contents in Dispose.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using SPELTypicalCBDutil;
using SPELTypicalCBDutil.CustomExceptions;
using Valnovex.BELTEVIK.StandIn;
using Xunit;

namespace Spel.Tests
{
    public class Part063_TypicalCBDutilTests : IDisposable
    {
        /// <summary>
        /// Climbs four levels from the test binaries into the plants folder; for example, "Plant1"
        /// resolves to .../stubs/plants/Plant1.sql, and its directory serves as the site.
        /// </summary>
        private static string PlantFile(string name) => Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/plants/" + name + ".sql"));

        /// <summary>
        /// xUnit makes a new instance for every test, so each test gets a fresh folder with a
        /// unique name and no files are shared between tests.
        /// </summary>
        private readonly string m_folder = Path.Combine(Path.GetTempPath(), "Part063_" + Guid.NewGuid().ToString("N"));

        public Part063_TypicalCBDutilTests() => Directory.CreateDirectory(m_folder);

        public void Dispose() => Directory.Delete(m_folder, true);

        private static byte[] Storage(string id)
        {
            // ExecuteScalar gives null when no row matches, and the `as byte[]` cast also turns a
            // database null into null, so a drawing with no storage reads as null.
            using (var command = new Mono.Data.Sqlite.SqliteCommand("SELECT SP_DocStorage FROM RefCBDDrawing WHERE SP_ID = @p0", Plant.Connection))
            {
                command.Parameters.AddWithValue("@p0", id);
                return command.ExecuteScalar() as byte[];
            }
        }

        [Fact]
        public void ConnectsToTheUsersPlantAtItsSiteAndMovesTheTypicalDrawingsBetweenPlants()
        {
            string zip = Path.Combine(m_folder, "cbd.zip");
            string site = Path.GetDirectoryName(PlantFile("Plant1"));
            var app = new SmartPlantManagerApp();
            using (var settings = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\Pelrenor\SmartPlantManager\SmartPlant Manager"))
            {
                settings.SetValue("SiteServer", site);
                settings.SetValue("ActivePlant", "Plant1");
                app.Connect();

                // The export reports two drawings, and the zip must hold exactly their two files;
                // no loose .spe files may be left in the folder beside it.
                Assert.Equal(2, app.ExportBlobsToFiles(zip));
                using (ZipArchive archive = ZipFile.OpenRead(zip))
                    Assert.Equal(new[] { "CBD01.spe", "CBD02.spe" }, archive.Entries.Select(e => e.Name).OrderBy(n => n));
                Assert.Empty(Directory.GetFiles(m_folder, "*.spe"));

                // Switching the active plant and connecting again moves the app to the second
                // plant while keeping the zip for import.
                settings.SetValue("ActivePlant", "Plant2");
                app.Connect();
            }
            // The whole key tree is removed once both connections are made, so these settings
            // don't carry over into other tests.
            Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(@"Software\Pelrenor\SmartPlantManager");
            Assert.Equal("Plant2", Plant.DataPile.Name);
            // Before the import, the target plant has no stored drawing for this ID.
            Assert.Null(Storage("CBD01"));

            Assert.Equal(2, app.ImportFilesToBlobs(zip));
            Assert.Equal("SPE1", System.Text.Encoding.ASCII.GetString(Storage("CBD01")));
            Assert.Equal("SPE2", System.Text.Encoding.ASCII.GetString(Storage("CBD02")));
            Assert.Empty(Directory.GetFiles(m_folder, "*.spe"));
        }

        [Fact]
        public void NoExportWithoutAConnectionAndNoConnectionToAPlantThatIsNotThere()
        {
            Plant.Open(PlantFile("Plant1"));
            var app = new SmartPlantManagerApp();
            // Exporting before any connection is refused, and no zip is created.
            Assert.Throws<ConnectionException>(() => app.ExportBlobsToFiles(Path.Combine(m_folder, "cbd.zip")));
            // An empty plant name is rejected as a bad argument, while a plant name that doesn't
            // exist fails as a connection error and leaves the app unconnected.
            Assert.Throws<ArgumentException>(() => app.Connect("", "site"));

            Assert.Throws<ConnectionException>(() => app.Connect("Plant9", "site"));
            Assert.False(app.IsConnected);
            Assert.False(File.Exists(Path.Combine(m_folder, "cbd.zip")));
        }

        // The form reads its icon (and the plant picker's saved state, left out: AxHost takes none)
        // from its resources; a failure in its constructor shows its stack in a message box. The
        // application it readies is registered first, as the README asks.
        [Fact]
        public void TheMainFormIsBuiltFromItsResources()
        {
            // Creates the application's machine-wide key before the form is built; Close only
            // releases the handle.
            Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"Software\Pelrenor\Applications\spelect.Application").Close();
            frmMain form = null;
            Assert.Empty(Part111_CreateNewItemsTests.AnsweringMessageBoxes(() => form = new frmMain()));
            Assert.NotNull(form.Icon);
            form.Dispose();
        }
    }
}
