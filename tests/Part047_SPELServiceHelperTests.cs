/*
 * Starts SpelServiceHelper.exe under mono as a child process, passing one semicolon-separated
 * request, and captures its output, error stream and exit code. A five-field request fails: it
 * prints nothing, exits with a nonzero code and reports an IndexOutOfRangeException. A six-field
 * request for an item or plant that doesn't exist prints a single empty line and exits with 0.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Spel.Tests
{
    public class Part047_SPELServiceHelperTests
    {
        private static readonly string Site = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/plants"));

        private static string Run(string request, out int exitCode, out string errors)
        {
            // The quotes keep the whole request one argument even when the site path holds spaces.
            var start = new ProcessStartInfo("mono", "SpelServiceHelper.exe \"" + request + "\"")
                { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory };
            using (Process helper = Process.Start(start))
            {
                string output = helper.StandardOutput.ReadToEnd();
                errors = helper.StandardError.ReadToEnd();
                helper.WaitForExit();
                exitCode = helper.ExitCode;
                return output;
            }
        }

        [Fact]
        public void ARequestWithFewerThanSixFieldsFails()
        {
            int exitCode;
            string errors;
            // Five fields: the site, plant, item type, item id and R1, with no sixth field.
            Assert.Equal("", Run(Site + ";Plant1;Motor;M0001;R1", out exitCode, out errors));
            Assert.NotEqual(0, exitCode);
            Assert.Contains("IndexOutOfRangeException", errors);
        }

        [Fact]
        public void AReportTheAgentCannotMakePrintsAnEmptyLine()
        {
            int exitCode;
            string errors;
            // A well-formed request whose item id, M9999, or plant name, NoPlant, can't be found
            // still succeeds, with empty output.
            Assert.Equal(Environment.NewLine, Run(Site + ";Plant1;Motor;M9999;R1;Datasheet", out exitCode, out errors));
            Assert.Equal(Environment.NewLine, Run(Site + ";NoPlant;Motor;M0001;R1;Datasheet", out exitCode, out errors));
            // exitCode is overwritten by each run, so this checks only the NoPlant request.
            Assert.Equal(0, exitCode);
        }
    }
}
