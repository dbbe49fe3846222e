/*
 * Checks that a log writes the file for its type in the temp SPELLog folder, and that QuickLog
 * appends exceptions to the error log.
 */
using System;
using System.IO;
using Valnovex.Spel.Logging;
using Xunit;

namespace Spel.Tests
{
    public class Part029_LoggingTests
    {
        [Fact]
        public void LogOpensWritesAndClosesTheLogFileOfItsType()
        {
            string path = Path.Combine(Path.GetTempPath(), "SPELLog", "CableSizing.log");
            var log = new Log(SPELLogType.CableSizing, 7, true);
            log.ItemTag = "C-101";
            log.ItemType = "Cable";
            // Each entry is the tag, the type and the four arguments, tab-separated. The
            // one-argument form puts its text in the second text field, leaves the other two empty
            // and writes 0 for the number.
            log.WriteToLog("Length", "no route", "Layout1", 12);
            log.WriteToLog("done");
            Assert.True(log.Openned);
            log.Close();
            Assert.False(log.Openned);

            string[] lines = File.ReadAllLines(path);
            Assert.Contains("connection 7", lines[0]);
            Assert.Equal("C-101\tCable\tLength\tno route\tLayout1\t12", lines[1]);
            Assert.Equal("C-101\tCable\t\tdone\t\t0", lines[2]);
            Assert.StartsWith("closed", lines[3]);
        }

        [Fact]
        public void CloseOfALogNeverOpenedDoesNothing()
        {
            // Never written to, this log is not open, and Close leaves it closed without failing.
            var log = new Log(SPELLogType.BatchLoad, 7);
            log.Close();
            Assert.False(log.Openned);
        }

        [Fact]
        public void QuickLogAppendsTheExceptionToTheErrorLog()
        {
            string path = Path.Combine(Path.GetTempPath(), "SPELErrorLog.log");
            string message = "Boom " + Guid.NewGuid();
            try { throw new InvalidOperationException(message); }
            catch (Exception ex) { QuickLog.Write(ex); }

            string text = File.ReadAllText(path);
            // The file is appended across runs, so the method name is searched for only after this
            // run's unique message, within its stack trace.
            int at = text.IndexOf(message, StringComparison.Ordinal);
            Assert.True(at >= 0);
            Assert.Contains(nameof(QuickLogAppendsTheExceptionToTheErrorLog), text.Substring(at));
        }
    }
}
