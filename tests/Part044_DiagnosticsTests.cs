/*
 * Points the graphics diagnostics at a temporary folder, then checks the two logs they write
 * there. The static Folder initializer writes a config file that turns on reference-count logging
 * with a minimum of 2 and names the folder as the log path, then points SPEL_GRAPHICS_CONFIG at
 * that file. The reference-count test writes three counts and reads RefCount.log. The tree test
 * opens a drawing that holds two nested symbol rows, dumps the core-model tree, and reads the XML
 * file it writes. Both tests read Folder before they touch the diagnostics, so the variable is
 * already set when the diagnostics read their settings.
 */
using System;
using System.IO;
using Valnovex.Schematics.Graphics.Diagnostics;
using Xunit;

namespace Spel.Tests
{
    // The diagnostics read their settings once a process, from the file the SPEL_GRAPHICS_CONFIG
    // setting names.
    public class Part044_DiagnosticsTests
    {
        /// <summary>The log folder of the one config the diagnostics read in this process.</summary>
        internal static readonly string Folder = Configure();

        /// <summary>
        /// Makes a new folder, writes the config into it with LogPath set to that same folder, and
        /// publishes the config path for this process only. The returned folder is where each log
        /// lands.
        /// </summary>
        private static string Configure()
        {
            // The "N" format gives 32 hex digits with no hyphens, so each process gets its own
            // folder.
            string folder = Path.Combine(Path.GetTempPath(), "Part044_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string config = Path.Combine(folder, "SPGraphics.config");
            File.WriteAllText(config,
                "<SPGraphics><Diagnostics><LogPath>" + folder + "</LogPath>" +
                "<RefCount Enable=\"1\" MinToExclude=\"2\" CallStack=\"0\" /></Diagnostics></SPGraphics>");
            // The variable must be set before the diagnostics first read their settings. Otherwise
            // they keep whatever they read earlier.
            Environment.SetEnvironmentVariable("SPEL_GRAPHICS_CONFIG", config);
            return folder;
        }

        [Fact]
        public void RefCountLogWritesTheCountsAboveTheMinimumToTheConfiguredFolder()
        {
            // Reading Folder runs the static initializer, so the config is in place before
            // RefCountLogger.Instance is first used.
            string folder = Folder;

            // Per the asserts, a count of 2 equals MinToExclude and is left out, the count 5 is
            // written, and the negative count -1 is also written.
            RefCountLogger.Instance.Log(2, "excludedDocument");
            RefCountLogger.Instance.Log(5, "radDocument");
            RefCountLogger.Instance.Log(-1, "releasedSheet");

            // The log starts with a line that records the minimum in effect, which the next assert
            // checks.
            string log = File.ReadAllText(Path.Combine(folder, "RefCount.log"));
            Assert.Contains("MinRefCountToExclude = 2", log);
            Assert.Contains("radDocument: 5", log);
            Assert.Contains("releasedSheet: -1", log);
            Assert.DoesNotContain("excludedDocument", log);
            File.Delete(Path.Combine(folder, "RefCount.log"));
        }
    }
}

namespace Spel.Tests
{
    using System.Reflection;
    using System.Threading;
    using System.Xml.Linq;
    using RADNetLoader413;
    using SpelCgfInterfaces;
    using Valnovex.BELTEVIK.StandIn;
    using Factory = Valnovex.Spel.ApplicationManager.Factory;
    using WrapperApplication = Valnovex.RAD2D.WrapperApplication;

    /// <summary>
    /// The core-model tree dump over a drawing the drawing manager (093) opened, as the host starts it
    /// (the graphics add-in loaded by the engine binds the core to it).
    /// </summary>
    public class Part044_CGFTreeTests
    {

        [Fact]
        public void TreeDumpWritesTheActiveDrawingsGraphicsUnderItsName()
        {
            // Starts the engine with the graphics add-in loaded, so the core is bound before the
            // manager is used.
            object engineApplication = Part093_CgfAdapterTests.StartWithGraphicsAddIn();
            SynchronizationContext.SetSynchronizationContext(null);
            ICgfManager manager = new SpelComFactory.ComFactory().GetCgfManager();
            string templates = Path.Combine(Path.GetTempPath(), "Part044_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(templates);
            File.WriteAllText(Path.Combine(templates, "Single line.spe"), "sheet Sheet1\n");
            manager.CgfApplication.ApplicationConfiguration.TemplatePath = templates + "\\";
            try
            {
                // The drawing is created and then closed, so the symbol rows inserted below are
                // read when it is opened again at the next Open.
                Assert.True(manager.Create(Factory.GetBOCommon().RetrieveItem("Document", "D0003").wrappedISPItem));
                manager.Close(true);
                // A symbol stored on the drawing, with one nested in it.
                using (var command = new Mono.Data.Sqlite.SqliteCommand("INSERT INTO Symbol (SP_ID, SP_DocumentID, SP_PlantItemID, SP_SheetIndex, SP_GraphicID, SP_ParentID, SP_DirtyCount) VALUES "
                    + "('Y0001', 'D0003', 'T0001', 'S1', 'Sheet1 G1', 'D0003', 2), ('Y0002', 'D0003', 'T0001', 'S1', 'Sheet1 G1_1', 'Y0001', 0)", Plant.Connection))
                    command.ExecuteNonQuery();
                manager.Open("D0003", true);
                // The dump is named after the drawing's name, SLD-003, and lands in the folder
                // that the diagnostics config names.
                string log = Path.Combine(Part044_DiagnosticsTests.Folder, "SLD-003.cgf.xml");

                CGFTree.Instance.Log();

                XElement document = XDocument.Load(log).Root;
                Assert.Equal("Document", document.Name.LocalName);
                Assert.Equal("SLD-003", (string)document.Attribute("Name"));
                XElement symbol = document.Element("CGFGraphic");
                // The top symbol's Name comes from SP_GraphicID, and its DirtyCount of 2 comes
                // from the inserted row.
                Assert.Equal(new[] { "Sheet1 G1", "Y0001", "2" }, new[] { (string)symbol.Attribute("Name"), (string)symbol.Attribute("SPID"), (string)symbol.Attribute("DirtyCount") });
                // Y0002 has SP_ParentID Y0001, so it appears as a child element of Y0001's
                // element; the child element is spelled CgfGraphic.
                Assert.Equal("Y0002", (string)symbol.Element("CgfGraphic").Attribute("SPID"));
                File.Delete(log);
            }
            finally
            {
                // Cleanup runs even if an assert failed: it closes and deletes the drawing,
                // removes both symbol rows, terminates the factory, and deletes the template
                // folder.
                manager.Close(true);
                manager.Delete("D0003");
                using (var command = new Mono.Data.Sqlite.SqliteCommand("DELETE FROM Symbol WHERE SP_ID IN ('Y0001', 'Y0002')", Plant.Connection))
                    command.ExecuteNonQuery();
                Factory.Terminate();
                Directory.Delete(templates, true);
            }
        }
    }
}
