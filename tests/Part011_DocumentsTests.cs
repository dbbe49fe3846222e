using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using RADNetLoader413;
using SpelCgfAdapter;
using SpelCgfInterfaces;
using Valnovex.BELTEVIK.StandIn;
using Valnovex.Schematics.Graphics.IGraphicsCore;
using Factory = Valnovex.Spel.ApplicationManager.Factory;
using WrapperApplication = Valnovex.RAD2D.WrapperApplication;
using Xunit;

namespace Spel.Tests
{
    /// <summary>
    /// The graphics core's documents as the program joins them: the engine has loaded the graphics
    /// add-in, which binds the core to the engine, and the drawing manager (093) gives the core its
    /// persistence; a drawing made from a template with two working sheets and a background sheet.
    /// </summary>
    public class Part011_DocumentsTests : IDisposable
    {
        private readonly string m_sFolder = Path.Combine(Path.GetTempPath(), "Part011_" + Guid.NewGuid().ToString("N"));
        private readonly ICgfManager m_oManager;
        private readonly IGraphicDocument m_oDrawing;

        public Part011_DocumentsTests()
        {
            object engineApplication = Part093_CgfAdapterTests.StartWithGraphicsAddIn();

            SynchronizationContext.SetSynchronizationContext(null);
            Directory.CreateDirectory(m_sFolder);
            m_oManager = new SpelComFactory.ComFactory().GetCgfManager();
            m_oManager.CgfApplication.ApplicationConfiguration.TemplatePath = Template("sheet Sheet1\nsheet Sheet2\nbackground Backgrounds\nsheet Electrical Background\n");
            Assert.True(m_oManager.Create(Factory.GetBOCommon().RetrieveItem("Document", "D0003").wrappedISPItem));
            m_oManager.Close(true);
            m_oManager.Open("D0003", true);
            m_oDrawing = m_oManager.CgfApplication.ActiveDocument;
        }

        public void Dispose()
        {
            m_oManager.Close(true);
            m_oManager.Delete("D0003");
            Factory.Terminate();
            Directory.Delete(m_sFolder, true);
        }

        /// <summary>The template folder, with the drawing's template "Single line.spe" written in it.</summary>
        private string Template(string sheets)
        {
            string templates = Path.Combine(m_sFolder, "templates");
            Directory.CreateDirectory(templates);
            File.WriteAllText(Path.Combine(templates, "Single line.spe"), sheets);
            return templates + "\\";
        }

        private string InFolder(string fileName)
        {
            return Path.Combine(m_sFolder, fileName);
        }

        /// <summary>The drawing's template lists its background sheet after the working ones: it opens on its first working sheet, which takes a placed symbol.</summary>
        [Fact]
        public void TheDrawingOpensOnItsFirstWorkingSheetWhichTakesAPlacedSymbol()
        {
            Valnovex.RAD2D.Document engineDrawing = Rad2dEngineApi.Started.RADApplication.ActiveDocument;
            Assert.Equal("Sheet1", engineDrawing.ActiveSheet.Name);

            m_oManager.PlaceSymbol("SLD-003", Part057_SymbolLabelTests.SymbolFile("_Item Type", "Transformer"), 10, 20);

            Assert.Equal(1, engineDrawing.Sheets["Sheet1"].Symbols.Count);
        }

        [Fact]
        public void SaveAsWritesTheDrawingToAFileOrEachSheetToItsOwnFile()
        {
            m_oDrawing.SaveAs(InFolder("copy.spe"));
            Assert.Equal("sheet Sheet1\nsheet Sheet2\nbackground Backgrounds\nsheet Electrical Background\n", File.ReadAllText(InFolder("copy.spe")));

            // Formats that hold one sheet get a file per sheet asked for, named after it.
            m_oDrawing.SaveAs(InFolder("plan.dwg"), new[] { "Sheet2" });
            Assert.True(File.Exists(InFolder("plan_Sheet2.dwg")));
            Assert.False(File.Exists(InFolder("plan_Sheet1.dwg")));

            // Only working sheets can be asked for.
            Assert.Throws<InvalidOperationException>(() => m_oDrawing.SaveAs(InFolder("back.dwg"), new[] { "Electrical Background" }));
        }

        [Fact]
        public void SaveAsPdfWritesTheWorkingSheetsWithTheSettingsAsked()
        {
            m_oDrawing.SaveAsPDF(InFolder("plan.pdf"), true, PDFResolutionConstants.compress_PDF_600, PDFColorModeConstants.compress_PDF_Gray, PDFJpegCompressionConstants.compress_PDF_Medium_Quality_Jpeg);

            Assert.Equal(new[] { "%PDF resolution 600 colormode 1 jpegcompression 3 bookmarks True", "page Sheet1", "page Sheet2" }, File.ReadAllLines(InFolder("plan.pdf")));
        }

        [Fact]
        public void PrintSendsTheActiveSheetToThePrintFileCollatedOrNot()
        {
            IPrintParams print = m_oManager.CgfApplication.PrintParams;
            string device = print.DeviceName, file = print.PrintToFileName;
            PrintSelection selection = print.PrintSelection;
            // A device as the print dialog gives one, first, as it reloads the device's settings (056's printer logs the name it is given when its log is on).
            print.DeviceName = "Printer";
            print.PrintToFile = true;
            print.PrintToFileName = InFolder("print.prn");
            print.PrintSelection = PrintSelection.ActiveSheet;
            print.Copies = 2;
            try
            {
                print.Collate = true;
                m_oDrawing.Print();
                Assert.Equal(new[] { "page Sheet1", "page Sheet1" }, File.ReadAllLines(print.PrintToFileName));

                File.Delete(print.PrintToFileName);
                print.Collate = false;
                m_oDrawing.Print();
                Assert.Equal(new[] { "page Sheet1", "page Sheet1" }, File.ReadAllLines(print.PrintToFileName));
            }
            finally
            {
                // The application's print parameters outlive the test: the later print dialogs start from them.
                print.DeviceName = device;
                print.PrintToFile = false;
                print.PrintToFileName = file;
                print.PrintSelection = selection;
                print.Copies = 1;
                print.Collate = false;
            }
        }

        // An application event listener that cancels every sheet deletion.
        public class SheetDeleteCanceller : Valnovex.Schematics.Graphics.GraphicsCore.BaseAction, IApplicationEvents
        {
            void IApplicationEvents.BeforeSheetDelete(string sheetName, out bool Cancel)
            {
                Cancel = true;
            }
        }

        [Fact]
        public void DeleteSelectedSheetsDeletesTheSheetsSelectedInTheWindowUnlessAListenerCancels()
        {
            var engine = (Valnovex.RAD2D.Interop.RAD2D.Application)Valnovex.RAD2D.InteropUtils.NetWrapperToCOM(Rad2dEngineApi.Started.RADApplication);
            var window = (Valnovex.RAD2D.Interop.RAD2D.SheetWindow)engine.ActiveWindow;
            window.SelectSheet(engine.ActiveDocument.Sheets["Sheet2"], true);
            var canceller = new SheetDeleteCanceller();
            m_oManager.CgfApplication.AddCompositeEventListener(canceller);
            try
            {
                m_oDrawing.DeleteSelectedSheets();
            }
            finally
            {
                m_oManager.CgfApplication.RemoveEventListner(canceller);
            }
            Assert.Equal(new[] { "Sheet1", "Sheet2" }, m_oDrawing.GetSheets());

            m_oDrawing.DeleteSelectedSheets();
            Assert.Equal(new[] { "Sheet1" }, m_oDrawing.GetSheets());
        }

        private static void Sql(string sql)
        {
            using (var command = new Mono.Data.Sqlite.SqliteCommand(sql, Plant.Connection))
                command.ExecuteNonQuery();
        }

        // Records the template events the drawing raises.
        public class TemplateListener : Valnovex.Schematics.Graphics.GraphicsCore.BaseAction, IApplicationEvents
        {
            public string Events = "";
            void IApplicationEvents.BeforeApplyTemplate(IGraphicDocument document, out bool Cancel) { Events += "before "; Cancel = false; }
            void IApplicationEvents.AfterApplyTemplate(IGraphicDocument document) { Events += "after"; }
        }

        /// <summary>
        /// A drawing whose template changed since (the plant counts it template-dirty) gets the new
        /// template on open: its working sheets take the template's sheets in order, with their
        /// elements; sheets beyond the template's are added.
        /// </summary>
        [Fact]
        public void OpenAppliesAChangedTemplateKeepingTheSheetsElements()
        {
            m_oManager.Close(true);
            Sql("UPDATE Document SET SP_IsTemplateDirty = 1, SP_DocStorage = CAST('sheet Sheet1\nline 0 0 3 4\nsheet Sheet2\ncircle 1 1 2\n' AS BLOB) WHERE SP_ID = 'D0003'");
            Template("sheet Overview\nbackground Backgrounds\nsheet Electrical Background\n");
            var listener = new TemplateListener();
            m_oManager.CgfApplication.AddCompositeEventListener(listener);
            try
            {
                m_oManager.Open("D0003", true);
            }
            finally
            {
                m_oManager.CgfApplication.RemoveEventListner(listener);
            }

            IGraphicDocument drawing = m_oManager.CgfApplication.ActiveDocument;
            Assert.Equal("before after", listener.Events);
            Assert.Equal(new[] { "Overview", "Sheet2" }, drawing.GetSheets());
            Assert.Equal("sheet Overview\nline 0 0 3 4\nbackground Backgrounds\nsheet Electrical Background\nsection Working\nsheet Sheet2\ncircle 1 1 2\n",
                File.ReadAllText(((Valnovex.Schematics.Graphics.GraphicsCore.GraphicDocument)drawing).GraphicFileObj.FullFileName));
        }

        /// <summary>
        /// Paste, as the drawing commands start it: what the engine copied (here a line drawn through
        /// 056 and copied with the engine's own select set) is placed on the active sheet and selected.
        /// </summary>
        [Fact]
        public void PasteActionPlacesTheCopiedElementsOnTheActiveSheet()
        {
            Valnovex.RAD2D.Document engineDrawing = Rad2dEngineApi.Started.RADApplication.ActiveDocument;
            Valnovex.RAD2D.Sheet sheet1 = engineDrawing.Sheets[0];
            sheet1.Lines2d.AddBy2Points(0, 0, 3, 4);
            var copied = (Valnovex.RAD2D.Interop.RAD2D.SelectSet)Valnovex.RAD2D.InteropUtils.NetWrapperToCOM(engineDrawing.SelectSet);
            sheet1.Activate();
            copied.AddAll();
            copied.Copy();
            copied.RemoveAll();
            Valnovex.RAD2D.Sheet sheet2 = engineDrawing.Sheets[1];
            sheet2.Activate();

            m_oManager.CgfApplication.ActionManager.StartAction(ActionNames.Paste);

            Assert.Equal(1, sheet2.Lines2d.Count);
            Assert.Equal(1, engineDrawing.SelectSet.Count);
        }

        /// <summary>
        /// Copy, cut and delete, as the drawing commands start them, on symbols placed and selected on
        /// the open drawing: copy then paste gives a second symbol, delete removes the pasted one once
        /// its confirmation is answered Yes, and cut takes the selected symbols off until pasted back.
        /// </summary>
        [Fact]
        public void CopyCutAndDeleteActionsWorkOnTheSelectedSymbols()
        {
            IGraphic placed = m_oManager.PlaceSymbol("SLD-003", Part057_SymbolLabelTests.SymbolFile("_Item Type", "Transformer"), 10, 20);
            Valnovex.RAD2D.Symbols2d symbols = Rad2dEngineApi.Started.RADApplication.ActiveDocument.ActiveSheet.Symbols;
            m_oDrawing.SelectSet.Add((IGraphic2D)placed);
            IActionManager actions = m_oManager.CgfApplication.ActionManager;

            actions.StartAction(ActionNames.Copy);
            actions.StartAction(ActionNames.Paste);
            Assert.Equal(2, symbols.Count);

            string message = null;
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (System.Windows.Forms.Form form in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().ToArray())
                {
                    message = form.Text;
                    form.Controls.OfType<System.Windows.Forms.Button>().First(b => b.Text == "Yes").PerformClick();
                }
            };
            timer.Start();
            try
            {
                actions.StartAction(ActionNames.Delete);
            }
            finally
            {
                timer.Dispose();
            }
            Assert.NotNull(message);
            Assert.Equal(1, symbols.Count);

            actions.StartAction(ActionNames.Paste);
            ((Valnovex.RAD2D.Interop.RAD2D.SelectSet)Valnovex.RAD2D.InteropUtils.NetWrapperToCOM(Rad2dEngineApi.Started.RADApplication.ActiveDocument.SelectSet)).AddAll();
            actions.StartAction(ActionNames.Cut);
            Assert.Equal(0, symbols.Count);
            actions.StartAction(ActionNames.Paste);
            Assert.Equal(2, symbols.Count);
        }

        /// <summary>
        /// A changed template whose file is gone can't be applied on open; the drawing opened after
        /// that still takes what is selected in the engine into its select set.
        /// </summary>
        [Fact]
        public void ATemplateThatFailsToApplyLeavesTheSelectionWorking()
        {
            m_oManager.Close(true);
            Sql("UPDATE Document SET SP_IsTemplateDirty = 1 WHERE SP_ID = 'D0003'");
            File.Delete(Path.Combine(m_sFolder, "templates", "Single line.spe"));
            m_oManager.Open("D0003", true);

            Sql("UPDATE Document SET SP_IsTemplateDirty = 0 WHERE SP_ID = 'D0003'");
            Template("sheet Sheet1\nsheet Sheet2\nbackground Backgrounds\nsheet Electrical Background\n");
            m_oManager.Open("D0003", true);
            m_oManager.PlaceSymbol("SLD-003", Part057_SymbolLabelTests.SymbolFile("_Item Type", "Transformer"), 10, 20);
            ((Valnovex.RAD2D.Interop.RAD2D.SelectSet)Valnovex.RAD2D.InteropUtils.NetWrapperToCOM(Rad2dEngineApi.Started.RADApplication.ActiveDocument.SelectSet)).AddAll();

            Assert.Equal(1, m_oManager.CgfApplication.ActiveDocument.SelectSet.GraphicsCount);
        }

        /// <summary>The print dialog's printer properties on a closed drawing open it first.</summary>
        [Fact]
        public void PrinterPropertiesOfAClosedDrawingOpenItFirst()
        {
            m_oManager.Close(true);

            m_oDrawing.DisplayPrintPropertiesDialog();

            Assert.True(m_oDrawing.IsOpen);
        }

        // A tooltip action of the host's own, registered under ToolTip, that is suspended as it
        // starts, with its hovered-graphic parameter current.
        public class SuspendedToolTipAction : Valnovex.Schematics.Graphics.GraphicsCore.BaseAction
        {
            public SuspendedToolTipAction()
            {
                ID = ActionNames.ToolTip;
            }

            public override void Initialize()
            {
                var hovered = new Valnovex.Schematics.Graphics.GraphicsCore.ActionParameterHoveredGraphic();
                ActionParameters.Add(hovered);
                ActualParameter = hovered;
                Suspend();
            }
        }

        // Another action of the host's own, suspended as it starts in the same way.
        public class SuspendedFindAction : SuspendedToolTipAction
        {
            public SuspendedFindAction()
            {
                ID = ActionNames.FindInDrawing;
            }
        }

        /// <summary>Hovering a symbol while another action runs shows nothing and returns, with no tooltip action registered or with it suspended.</summary>
        [Fact]
        public void HoverWithTheToolTipActionMissingOrSuspendedReturns()
        {
            IGraphic placed = m_oManager.PlaceSymbol("SLD-003", Part057_SymbolLabelTests.SymbolFile("_Item Type", "Transformer"), 10, 20);
            IActionManager actions = m_oManager.CgfApplication.ActionManager;
            MethodInfo displayToolTip = typeof(Valnovex.Schematics.Graphics.GraphicsCore.ActionManager).GetMethod("DisplayToolTip", BindingFlags.NonPublic | BindingFlags.Instance);
            var hover = new Thread(() => displayToolTip.Invoke(actions, new object[] { placed }));
            hover.IsBackground = true;
            try
            {
                actions.RegisterAction(ActionNames.FindInDrawing, typeof(SuspendedFindAction).FullName, typeof(SuspendedFindAction).Assembly.GetName().Name);
                actions.StartAction(ActionNames.FindInDrawing);
                displayToolTip.Invoke(actions, new object[] { placed });

                actions.RegisterAction(ActionNames.ToolTip, typeof(SuspendedToolTipAction).FullName, typeof(SuspendedToolTipAction).Assembly.GetName().Name);
                hover.Start();
                Assert.True(hover.Join(10000));
            }
            finally
            {
                actions.StopAction(ActionNames.FindInDrawing);
                actions.UnRegisterAction(ActionNames.FindInDrawing);
                actions.StopAction(ActionNames.ToolTip);
                actions.UnRegisterAction(ActionNames.ToolTip);
            }
        }
    }
}
