/*
 * Marks drawing D0003 in the Plant1 database as out of date and selects it in the host. It then
 * runs the out-of-date analysis and writes the report, checking the found categories and a row of
 * the written report. The constructor registers the COM runtime, opens the plant, and initializes
 * the observer subject and the application factory, in that order. xUnit builds a new instance for
 * each test, so this setup runs before every test, and Dispose terminates the factory after it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Valnovex.BELTEVIK.StandIn;
using Valnovex.Spel.OutOfDateReport;
using Valnovex.Spel.OutOfDateUtility;
using Valnovex.Spel.OutOfDateUtility.Common;
using Factory = Valnovex.Spel.ApplicationManager.Factory;
using Xunit;

namespace Spel.Tests
{
    public class Part126_OutOfDateUtilityTests : IDisposable
    {
        /// <summary>
        /// Resolved from the test output directory, four levels up, into the stubs plants folder.
        /// </summary>
        private static readonly string PlantFile = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/plants/Plant1.sql"));

        public Part126_OutOfDateUtilityTests()
        {
            SpelHost.ComRuntime.Register();
            Plant.Open(PlantFile);
            Valnovex.Spel.Observer.SubjectFactory.Initialize();
            Factory.Initialize();
        }

        public void Dispose() => Factory.Terminate();

        // 133's CreateOutOfDateReport: the selected drawing is analysed, the data pile released at
        // the end, and the report written (the Excel stand-in saves it to EXCEL_STANDIN_FILE).
        [Fact]
        public void AnalyzeFindsTheSelectedDrawingsChangesAndTheReportListsThem()
        {
            // Sets the dirty template flag and two differing versions ('1' and '2') on D0003 only.
            // The asserts below expect exactly a template category and a select-list category from
            // these.
            new Mono.Data.Sqlite.SqliteCommand("UPDATE Document SET SP_IsTemplateDirty = 1, SP_SelectListVersion = '1', SP_FormatVersion = '2' WHERE SP_ID = 'D0003'", Plant.Connection).ExecuteNonQuery();
            // Selecting D0003 in the host is what Analyze works from, so Assert.Single expects
            // exactly one analysed document.
            Factory.GetAppMgr().ShowInPropGridSPID("D0003", "SLDDrawing", false);

            Dictionary<string, Document> documents = new OutOfDateAnalyzer().Analyze();

            Document drawing = Assert.Single(documents.Values);
            Assert.Equal("D0003", drawing.DocumentID);
            // The category order is part of the assertion: the template change comes before the
            // select-list change.
            Assert.Equal(new[] { CategoryType.ChangeInOrReplaceTemplate, CategoryType.ChangeInSelectList }, drawing.Categories.ConvertAll(c => c.Type).ToArray());
            // Released by Analyze, the data pile is handed out again.
            Assert.Equal("2", Factory.GetBOCommon().BODataPile.CodelistVersion);

            string file = Path.GetTempFileName();
            string template = Path.Combine(System.Windows.Forms.Application.StartupPath, "Out_of_Date_Report.xltx");
            // Records whether the template was absent, so the finally block deletes only a
            // template this test copied in.
            bool copied = !File.Exists(template);
            if (copied) File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Out_of_Date_Report.xltx"), template);
            Environment.SetEnvironmentVariable("EXCEL_STANDIN_FILE", file);
            try
            {
                new GenerateReport(documents).Generate();
                Assert.Contains(File.ReadAllLines(file), l => l.StartsWith(drawing.DocumentName + "\t") && l.Contains("X"));
            }
            finally
            {
                // Clears the variable so later tests do not write into this test's deleted temp
                // file.
                Environment.SetEnvironmentVariable("EXCEL_STANDIN_FILE", null);
                File.Delete(file);
                if (copied) File.Delete(template);
            }
        }
    }
}
