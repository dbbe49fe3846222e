/*
 * Tests RADAutomationLog against the LogService settings kept under each application's key in
 * HKLM, namely ReportLevel as a DWORD and LogPath as a string. Those settings are written either
 * directly by the Settings helper or by running LogReportUtilityDialog with command-line switches.
 * NewFolder and Settings are also used by the exception tests. Each test then creates a log named
 * after an application and checks whether it logs and what lands in its file.
 */
using System;
using System.IO;
using LogReportUtility;
using Microsoft.Win32;
using Valnovex.RAD2D.Components.ErrorLogger;
using Valnovex.RAD2D.Logging;
using Xunit;

namespace Spel.Tests
{
    public class Part143_RADAutomationLogTests
    {
        private const string Applications = @"SOFTWARE\Pelrenor\Applications\";

        internal static string NewFolder()
        {
            // The GUID gives every call a new empty folder, so a test can assert on the only file
            // there or on there being none.
            string folder = Path.Combine(Path.GetTempPath(), "Part143-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        internal static void Settings(string app, int level, string path)
        {
            // Registry.SetValue creates the key if it does not exist, so no earlier setup is
            // needed.
            string key = @"HKEY_LOCAL_MACHINE\" + Applications + app + @"\LogService";
            Registry.SetValue(key, "ReportLevel", level, RegistryValueKind.DWord);
            Registry.SetValue(key, "LogPath", path, RegistryValueKind.String);
        }

        [Fact]
        public void TheLogWritesTheCallsIntoTheFolderTheLogReportUtilitySaved()
        {
            // The application's key exists before the dialog runs, and the log is named with the
            // .Application suffix while -a is given the bare name.
            Registry.LocalMachine.CreateSubKey(Applications + "Part143Trace.Application").Close();
            string folder = NewFolder();
            // The dialog is built from the switches and disposed at once, and the settings it
            // saves are what the log reads.
            using (new LogReportUtilityDialog(new[] { "-a", "Part143Trace", "-r", "Trace", "-p", folder, "-m", "-s" })) { }

            var log = new RADAutomationLog { ApplicationName = "Part143Trace.Application" };
            Assert.True(log.IsLogging());
            log.LogFunctionStart("Layers.Add", this, 1);
            log.LogParameter("In", "System.String", "Layer 2");
            log.LogParameter<double>("In", new[] { 1.5, 2.0 });
            log.LogFunctionEnd("Layers.Add");

            // At Trace level the file shows the call start as "In : name", then each parameter
            // tab-indented with its type, then "Out : name". Array values are joined by commas, so
            // 2.0 prints as 2.
            string[] lines = File.ReadAllLines(Path.Combine(folder, "Part143Trace.Application.log"));
            Assert.Equal("In : Layers.Add", lines[0]);
            Assert.Equal("\tIn : System.String Layer 2", lines[1]);
            Assert.Equal("\tIn : System.Double[] 1.5, 2", lines[2]);
            Assert.Equal("\tOut : Layers.Add", lines[3]);
        }

        /// <summary>The engine's log: its name (spaces as dots) is an application the log report
        /// utility offers, and what the utility saves for it switches its log on.</summary>
        [Fact]
        public void TheEnginesLogIsSwitchedOnFromTheLogReportUtilityAndWritten()
        {
            // Spaces become dots, so the engine's application name matches the name the utility
            // offers.
            string name = Rad2dEngineApi.Started.RADApplication.Name.Replace(' ', '.');
            string folder = NewFolder();
            try
            {
                using (new LogReportUtilityDialog(new[] { "-a", name, "-r", "Information", "-p", folder, "-s" })) { }
                var log = new RADAutomationLog { ApplicationName = name };
                log.LogToFile("Sheet added");
                Assert.Equal(new[] { "Sheet added" }, File.ReadAllLines(Path.Combine(folder, name + ".log")));
            }
            finally
            {
                // Only the LogService settings the dialog saved are removed, and the application
                // key is left in place.
                Registry.LocalMachine.DeleteSubKeyTree(Applications + name + @"\LogService", false);
            }
        }

        [Fact]
        public void TheReportLevelDecidesWhatIsWrittenAndAnEmptyPathMeansTheTempFolder()
        {
            string folder = NewFolder();
            // Level -1 switches logging off, so neither an exception nor information is written
            // and the folder stays empty.
            Settings("Part143Off.Application", -1, folder);
            var off = new RADAutomationLog { ApplicationName = "Part143Off.Application" };
            Assert.False(off.IsLogging());
            off.LogException("lost");
            off.LogToFile("lost");
            Assert.Empty(Directory.GetFiles(folder));

            // With level 0 and an empty path, only exceptions are written, and they go to the temp
            // folder. The fixed file name there is deleted first so no earlier run's lines remain.
            Settings("Part143Error.Application", 0, "");
            string file = Path.Combine(Path.GetTempPath(), "Part143Error.Application.log");
            File.Delete(file);
            var errors = new RADAutomationLog { ApplicationName = "Part143Error.Application" };
            Assert.True(errors.IsLogging());
            errors.LogFunctionStart("Sheet.Name", this, 1);
            errors.LogToFile("information only");
            errors.LogException("COM call failed");
            Assert.Equal(new[] { "COM call failed" }, File.ReadAllLines(file));

            // A log with no ApplicationName finds no settings and reports that it is not logging.
            var unnamed = new RADAutomationLog();
            Assert.False(unnamed.IsLogging());
        }

        [Fact]
        public void HandleRADErrorWritesTheMessageAndTheExceptionToTheSharedLogAndReturns()
        {
            string folder = NewFolder();
            Settings("Part143Handler.Application", 0, folder);
            // Logger.m_log is shared and static, so its name is swapped here and restored in the
            // finally block.
            string engine = Logger.m_log.ApplicationName;
            Logger.m_log.ApplicationName = "Part143Handler.Application";
            try
            {
                Logger.HandleRADError(new InvalidOperationException("engine refused"), "Error in Layers.Add");
            }
            finally
            {
                // The shared log outlives the test: the engine's wrappers made later read its level.
                Logger.m_log.ApplicationName = engine;
            }

            // The whole text is read because it spans several lines, with the message first and
            // then the exception's type and message.
            string text = File.ReadAllText(Path.Combine(folder, "Part143Handler.Application.log"));
            Assert.StartsWith("Error in Layers.Add", text);
            Assert.Contains("System.InvalidOperationException: engine refused", text);
        }
    }
}
