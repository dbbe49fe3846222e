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
        [Fact]
        public void RefCountLogWritesTheCountsAboveTheMinimumToTheConfiguredFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "Part044_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string config = Path.Combine(folder, "SPGraphics.config");
            File.WriteAllText(config,
                "<SPGraphics><Diagnostics><LogPath>" + folder + "</LogPath>" +
                "<RefCount Enable=\"1\" MinToExclude=\"2\" CallStack=\"0\" /></Diagnostics></SPGraphics>");
            Environment.SetEnvironmentVariable("SPEL_GRAPHICS_CONFIG", config);

            RefCountLogger.Instance.Log(2, "excludedDocument");
            RefCountLogger.Instance.Log(5, "radDocument");
            RefCountLogger.Instance.Log(-1, "releasedSheet");

            string log = File.ReadAllText(Path.Combine(folder, "RefCount.log"));
            Assert.Contains("MinRefCountToExclude = 2", log);
            Assert.Contains("radDocument: 5", log);
            Assert.Contains("releasedSheet: -1", log);
            Assert.DoesNotContain("excludedDocument", log);
            Directory.Delete(folder, true);
        }
    }
}
