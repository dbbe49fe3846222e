using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using SpelCgfAdapter;
using SpelCgfInterfaces;
using Valnovex.BELTEVIK.StandIn;
using Valnovex.RAD2D;
using Valnovex.Spel.DrawingTemplateManager;
using Factory = Valnovex.Spel.ApplicationManager.Factory;
using Xunit;

namespace Spel.Tests
{
    /// <summary>
    /// 081's template manager as the host calls it on the drawing that the drawing manager (093,
    /// reached through 113's ComFactory) has open.
    /// </summary>
    public class Part081_TemplateManagerTests : IDisposable
    {
        private readonly ICgfManager _manager;

        public Part081_TemplateManagerTests()
        {
            Part093_CgfAdapterTests.StartWithGraphicsAddIn();
            _manager = new SpelComFactory.ComFactory().GetCgfManager();
        }

        public void Dispose()
        {
            if (_manager.StatusValidation.HasActiveDocument())
                _manager.Close(true);
            Factory.Terminate();
        }

        /// <summary>Opens D0003, made from a template whose text is given.</summary>
        private Valnovex.RAD2D.Interop.RAD2D.Document Open(string template)
        {
            SynchronizationContext.SetSynchronizationContext(null);
            string templates = Path.Combine(Path.GetTempPath(), "Part081templates");
            Directory.CreateDirectory(templates);
            File.WriteAllText(Path.Combine(templates, "Single line.spe"), template);
            _manager.CgfApplication.ApplicationConfiguration.TemplatePath = templates + "\\";
            Assert.True(_manager.Create(Factory.GetBOCommon().RetrieveItem("Document", "D0003").wrappedISPItem));
            _manager.Close(true);
            _manager.Open("D0003", true);
            return Factory.GetAppMgr().RADApplication.ActiveDocument;
        }

        private const string TitleBlock = "background Border\nsheet SPElectBack\ntext 0 0 Sheet &sheet.number.1\ntext 0 1 of &SHEET.QUANTITY.1\ntext 0 2 &SHEET.NAME.1\nsection Working\nsheet Sheet1\nsheet Sheet2\n";

        private static string[] Texts(Valnovex.RAD2D.Interop.RAD2D.Document document)
        {
            return document.Sections["Border"].Sheets[1].TextBoxes.Cast<Valnovex.RAD2D.Interop.RAD2D.TextBox>().Select(t => t.Text).ToArray();
        }

        /// <summary>
        /// The host's pagination: the title block's macros on the background sheet get the active
        /// sheet's number, the working section's sheet count and the sheet's name; on the next run,
        /// with another sheet active, the boxes are found by the tag the first run left on them.
        /// </summary>
        [Fact]
        public void PaginationWritesTheActiveSheetIntoTheTitleBlockAndFindsItAgainByItsTag()
        {
            var document = Open(TitleBlock);
            ITemplateManager templateManager = new TemplateManager();

            document.Sheets["Sheet2"].Activate();
            templateManager.UpdateConventionalTitleBlockPagination();
            Assert.Equal(new[] { "2", "2", "Sheet2" }, Texts(document));

            document.Sheets["Sheet1"].Activate();
            templateManager.UpdateConventionalTitleBlockPagination();
            Assert.Equal(new[] { "1", "2", "Sheet1" }, Texts(document));

            // The drawing is still the engine's and the drawing manager's after the run released what it took.
            _manager.Save();
            Assert.Contains("text 0 2 Sheet1", File.ReadAllLines(((Valnovex.Schematics.Graphics.GraphicsCore.GraphicDocument)_manager.CgfApplication.ActiveDocument).GraphicFileObj.FullFileName));
        }

        /// <summary>While the background section itself is active, its title block is left as it is.</summary>
        [Fact]
        public void PaginationLeavesTheTitleBlockWhileTheBackgroundIsActive()
        {
            var document = Open(TitleBlock);
            document.Sheets["SPElectBack"].Activate();

            new TemplateManager().UpdateConventionalTitleBlockPagination();

            Assert.Equal(new[] { "Sheet &sheet.number.1", "of &SHEET.QUANTITY.1", "&SHEET.NAME.1" }, Texts(document));
        }

        private const string Labels = "section Working\nsheet Sheet1\nsheet Sheet2\n"
            + "tagged TaggedTxtData\tdocument\t<label><field stream=\"document\" select=\"/document/Name\"/></label>\n"
            + "tagged TaggedTxtData\tDocument\t<label><field stream=\"Document\" select=\"/Document/SheetOrder\"/></label>\n";

        /// <summary>The drawing's stored tagged text, as saved.</summary>
        private string[] Saved()
        {
            _manager.Save();
            return File.ReadAllLines(((Valnovex.Schematics.Graphics.GraphicsCore.GraphicDocument)_manager.CgfApplication.ActiveDocument).GraphicFileObj.FullFileName).Where(l => l.StartsWith("tagged")).ToArray();
        }

        /// <summary>The enterprise label texts on the background sheet are written into the new drawing's storage.</summary>
        [Fact]
        public void CreateDocumentStorageKeepsTheBackgroundsEnterpriseLabelInTheDrawing()
        {
            Open("background Border\nsheet SPElectBack\ntext 0 0 <?xml version=\"1.0\"?><label><field stream=\"document\" select=\"/document/Name\"/></label>\nsection Working\nsheet Sheet1\n");
            var storage = ((Valnovex.Schematics.Graphics.IGraphicsCore.IDocument)_manager.CgfApplication.ActiveDocument).DocumentStorage;
            Assert.Equal(0, storage.Read().Childs.Count);

            new TemplateManager().CreateDocumentStorage();

            Assert.Equal(1, storage.Read().Childs.Count);
        }

        /// <summary>The enterprise title block of the open drawing with the given id is filled from its item again.</summary>
        [Fact]
        public void ResolveEnterpriseMacroFillsTheTitleBlockFromTheDrawingsItem()
        {
            Open(Labels);
            Scalar("UPDATE Document SET Name = 'Feeders A' WHERE SP_ID = 'D0003'");

            new TemplateManager().ResolveEnterpriseMacro("D0003");

            Assert.Contains("tagged TaggedTxtData\tdocument\t<?xml version=\"1.0\"?><document><Name>Feeders A</Name></document>", Saved());
        }

        /// <summary>The sheet label of the drawing's storage gets the active sheet's order.</summary>
        [Fact]
        public void UpdatePaginationWritesTheActiveSheetsOrderIntoTheSheetLabel()
        {
            var document = Open(Labels);
            document.Sheets["Sheet1"].Activate();

            new TemplateManager().UpdatePagination();

            Assert.Contains("tagged TaggedTxtData\tDocument\t<?xml version=\"1.0\"?><Document><SheetOrder>1</SheetOrder></Document>", Saved());
        }

        private static object Scalar(string sql)
        {
            using (var command = new Mono.Data.Sqlite.SqliteCommand(sql, Plant.Connection))
                return command.ExecuteScalar();
        }
    }
}
