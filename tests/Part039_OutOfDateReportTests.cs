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
        // The template lies next to the executable, here the test host.
        // The report is written on the template's Summary sheet and shown (the Excel stand-in saves it
        // to EXCEL_STANDIN_FILE); then Generate releases its interop references with
        // Marshal.ReleaseComObject, which refuses the stand-in's managed objects under Mono.
        [Fact]
        public void GenerateMarksEachDocumentsCategoriesOnTheSummaryAndHidesTheTemplate()
        {
            var first = new Document { DocumentID = "7", DocumentName = "CBD-01" };
            first.Categories = new List<Category>();
            first.AddCategory(CategoryType.ChangeOfPropertyOrDeletePlantItem, false, "10", "M-101");
            first.AddCategory(CategoryType.ChangeInUoM, false, "10", "M-101");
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
                var error = Assert.Throws<ArgumentException>(() => report.Generate());
                Assert.Contains("Com object", error.Message);

                string[] lines = File.ReadAllLines(file);
                Assert.Equal("[Summary]", lines[0]);
                // Columns A to M: the document, then B property or item, D template, L unit of measure.
                Assert.Equal("CBD-01\tX\t\t\t\t\t\t\t\t\t\tX\t", lines[8]);
                Assert.Equal("CBD-02\t\t\tX\t\t\t\t\t\t\t\t\t", lines[9]);
                Assert.Equal("[Template] hidden", lines[10]);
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
