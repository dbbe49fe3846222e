using System;
using System.Collections.Generic;
using System.IO;
using Valnovex.Spel.OutOfDateReport;
using Valnovex.Spel.OutOfDateUtility;
using Valnovex.Spel.OutOfDateUtility.Common;
using Xunit;

namespace Spel.Tests
{
    public class Part039_OutOfDateReportTests
    {
        // The template lies next to the executable, here the test host. The report is shown at the
        // end, which the Excel stand-in does by saving it to EXCEL_STANDIN_FILE.
        [Fact]
        public void GenerateMarksTheSummaryAndListsDrawingLevelChangesOnEachDrawingsSheet()
        {
            var first = new Document { DocumentID = "7", DocumentName = "CBD-01" };
            first.Categories = new List<Category>();
            first.AddCategory(CategoryType.ChangeOfPropertyOrDeletePlantItem, false, "10", "M-101");
            first.AddCategory(CategoryType.ChangeInUoM, false, "10", "M-101");
            first.AddCategory(CategoryType.ModificationOfSymbols, true, "M0001", "M-101", "Motor.sym", "G1");
            first.AddCategory(CategoryType.MissingLabels, true, "M0001", "M-101", "Tag.lbl", "G1");
            first.AddCategory(CategoryType.MissingSymbols, true, "C0001", "C-101", "Cable.sym", "G2");
            var second = new Document { DocumentID = "8", DocumentName = "CBD-02" };
            second.Categories = new List<Category>();
            second.AddCategory(CategoryType.ChangeInOrReplaceTemplate, false);
            string file = Path.GetTempFileName();
            string template = Path.Combine(System.Windows.Forms.Application.StartupPath, "Out_of_Date_Report.xltx");
            bool copied = !File.Exists(template);
            if (copied) { File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Out_of_Date_Report.xltx"), template); }
            Environment.SetEnvironmentVariable("EXCEL_STANDIN_FILE", file);
            try
            {
                var report = new GenerateReport(new Dictionary<string, Document> { { "7", first }, { "8", second } });
                report.Generate();

                string[] lines = File.ReadAllLines(file);
                Assert.Equal("[Summary]", lines[0]);
                // Columns A to M: the document, then B property or item, D template, E and F symbols,
                // H labels, L unit of measure.
                Assert.Equal("CBD-01\tX\t\t\tX\tX\t\tX\t\t\t\tX\t", lines[8]);
                Assert.Equal("CBD-02\t\t\tX\t\t\t\t\t\t\t\t\t", lines[9]);
                Assert.Equal("[Template] hidden", lines[10]);
                // CBD-01's own sheet: the template's header under its title, then a row a graphic,
                // in tag order, with its symbols in the columns of their categories.
                Assert.Equal("[CBD-01]", lines[18]);
                Assert.Equal("Out of date drawing: CBD-01\t\t\t\t\t\t", lines[19]);
                Assert.Equal("Item tag\tModified symbols\tMissing symbols\tModified labels\tMissing labels\tCustom symbol\tSymbology", lines[25]);
                Assert.Equal("C-101\t\tCable.sym\t\t\t\t", lines[26]);
                Assert.Equal("M-101\tMotor.sym\t\t\tTag.lbl\t\t", lines[27]);
                Assert.Equal(28, lines.Length);
            }
            finally
            {
                Environment.SetEnvironmentVariable("EXCEL_STANDIN_FILE", null);
                File.Delete(file);
                if (copied) { File.Delete(template); }
            }
        }
    }
}
