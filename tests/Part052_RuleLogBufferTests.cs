/*
 * Runs the rule log through its COM class against a plant opened from a SQL file. It checks the
 * returned status, the error count handed back by reference, and the tab-separated log written
 * under the temp folder's SPELLog directory.
 */
using System;
using System.IO;
using InteropSPELLogViewer;
using Valnovex.BELTEVIK.StandIn;
using Xunit;

namespace Spel.Tests
{
    public class Part052_RuleLogBufferTests
    {
        private static readonly string PlantFile = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/plants/Plant2.sql"));

        [Fact]
        public void RuleLogLogsTheConnectionsRuleRunAndFailsOnAnError()
        {
            SpelHost.ComRuntime.Register();
            Plant.Open(PlantFile);
            int connectionId = 1, errorsAndWarnings = 0;

            // As 120's CheckRuleLog calls it.
            RuleLogBuffer ruleLog = new RuleLogBufferClass();
            // Two findings give status 1 and a count of 2. Each asserted log row holds a tag, item
            // type, property, message, an empty column and a final numeric column.
            int status = ruleLog.RuleLog(ref connectionId, ref errorsAndWarnings, false, 0);

            Assert.Equal(1, status);
            Assert.Equal(2, errorsAndWarnings);
            string[] log = File.ReadAllLines(Path.Combine(Path.GetTempPath(), "SPELLog", "General.log"));
            Assert.Equal(new[] { "M-101\tMotor\tRatedPower\tRated power is above the feeder rating\t\t0", "M-102\tMotor\tRatedVoltage\tRated voltage differs from the bus voltage\t\t1001" },
                new[] { log[1], log[2] });
            Assert.StartsWith("General log, connection 1", log[0]);
            // A second run on the same connection returns 0 and sets the count back to 0.
            Assert.Equal(0, ruleLog.RuleLog(ref connectionId, ref errorsAndWarnings, false, 0));
            Assert.Equal(0, errorsAndWarnings);
        }
    }
}
