using System;
using System.IO;
using System.Linq;
using Valnovex.Schematics.Graphics.GraphicsCore;
using Valnovex.Schematics.Graphics.IGraphicsCore;
using Valnovex.Schematics.Graphics.Localization;
using Valnovex.BELTEVIK.StandIn;
using Valnovex.Spel.Observer;
using Factory = Valnovex.Spel.ApplicationManager.Factory;
using Xunit;

namespace Spel.Tests
{
    public class Part133_SpelCommandsNetTests : IDisposable
    {
        private static readonly string PlantFile = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/plants/Plant1.sql"));
        private readonly string _report = Path.GetTempFileName();
        private readonly string _template = Path.Combine(System.Windows.Forms.Application.StartupPath, "Out_of_Date_Report.xltx");
        private readonly bool _copied;

        /// <summary>Plant1 with drawing D0003's template changed and D0003 selected; the Excel stand-in saves to a temp file.</summary>
        public Part133_SpelCommandsNetTests()
        {
            SpelHost.ComRuntime.Register();
            Plant.Open(PlantFile);
            SubjectFactory.Initialize();
            Factory.Initialize();
            new Mono.Data.Sqlite.SqliteCommand("UPDATE Document SET SP_IsTemplateDirty = 1 WHERE SP_ID = 'D0003'", Plant.Connection).ExecuteNonQuery();
            Factory.GetAppMgr().ShowInPropGridSPID("D0003", "SLDDrawing", false);
            _copied = !File.Exists(_template);
            if (_copied) File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Out_of_Date_Report.xltx"), _template);
            Environment.SetEnvironmentVariable("EXCEL_STANDIN_FILE", _report);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("EXCEL_STANDIN_FILE", null);
            File.Delete(_report);
            if (_copied) File.Delete(_template);
            Factory.Terminate();
        }

        /// <summary>The host's "out-of-date report" command analyses the selected drawing and writes its report.</summary>
        [Fact]
        public void OutOfDateReportCommandWritesTheSelectedDrawingsReport()
        {
            using (var command = new SpelCommandsNet.CreateOutOfDateReport())
                command.Command_Initialize(null);

            Assert.Contains(File.ReadAllLines(_report), l => l.StartsWith("SLD-003\t") && l.Contains("X"));
        }

        /// <summary>Cancelled from the progress window, the command ends silently without a report, and the progress ends.</summary>
        [Fact]
        public void ACancelledReportEndsSilentlyWithoutAReport()
        {
            var actions = new System.Collections.Generic.List<string>();
            OnNotifyDelegate cancel = n => { actions.Add(n.ActionName); if (n.ActionName == "OperationProgress") n.OutData["Canceled"] = true; };
            ISubject subject = new SubjectFactory().GetSubject();
            foreach (string action in new[] { "OperationProgress", "OperationEnded" })
                subject.Register(action, cancel);
            try
            {
                using (var command = new SpelCommandsNet.CreateOutOfDateReport())
                    command.Command_Initialize(null);
            }
            finally
            {
                foreach (string action in new[] { "OperationProgress", "OperationEnded" })
                    subject.UnRegister(action, cancel);
            }

            Assert.Equal(0, new FileInfo(_report).Length);
            Assert.Equal(new[] { "OperationProgress", "OperationEnded" }, actions);
        }
    }

    /// <summary>The host's "find in drawing" command on drawing D0003, opened with the graphics add-in loaded.</summary>
    public class Part133_FindInDrawingTests : IDisposable
    {
        private readonly SpelCgfInterfaces.ICgfManager _manager;
        private readonly IGraphic2D _symbol;

        /// <summary>D0003 open with a symbol placed and associated with transformer T0001 (TR-1).</summary>
        public Part133_FindInDrawingTests()
        {
            Part093_CgfAdapterTests.StartWithGraphicsAddIn();
            _manager = Part093_CgfAdapterTests.OpenedDrawing();
            _symbol = (IGraphic2D)_manager.PlaceSymbol("SLD-003", Part057_SymbolLabelTests.SymbolFile("_Item Type", "Transformer"), 10, 20);
            _manager.AssociateItem(_symbol, "T0001");
            Valnovex.RAD2D.SheetSetup setup = ((Valnovex.RAD2D.Document)((Graphic)_manager.CgfApplication.ActiveDocument).VisualGraphic).ActiveSheet.SheetSetup;
            setup.SheetWidth = setup.SheetHeight = 100;
        }

        /// <summary>The engine's window onto the drawing: at zoom 1 it shows the whole sheet.</summary>
        private Valnovex.RAD2D.SheetWindow _window => ((Valnovex.RAD2D.Application)((radApplication)_manager.CgfApplication).VisualGraphic).ActiveWindow;

        public void Dispose()
        {
            _manager.Close(true);
            Factory.Terminate();
        }

        /// <summary>Runs the command as the host does, with the given plant item selected in the host; the user answers any message box, whose text is given back.</summary>
        private static System.Collections.Generic.List<string> FindInDrawing(string id)
        {
            Factory.GetAppMgr().ShowInPropGridSPID(id, "Transformer", false);
            return Part111_CreateNewItemsTests.AnsweringMessageBoxes(() =>
            {
                using (var command = new SpelCommandsNet.FindInDrawing())
                    command.Command_Initialize(null);
            });
        }

        /// <summary>
        /// With TR-1 selected in the host, the command selects the symbol that shows it, alone, and focuses it: the window
        /// zooms to the symbol's 4 x 2 range (25 on the 100 x 100 sheet), then out tenfold to show its context.
        /// </summary>
        [Fact]
        public void FindInDrawingSelectsAndFocusesTheSelectedItemsSymbol()
        {
            ((IGraphic2D)_manager.PlaceSymbol("SLD-003", Part057_SymbolLabelTests.SymbolFile("_Item Type", "Transformer"), 40, 20)).Select();

            Assert.Empty(FindInDrawing("T0001"));

            Assert.Equal(new IGraphic[] { _symbol }, _manager.CgfApplication.ActiveDocument.SelectSet.Graphics().Cast<IGraphic>());
            Assert.Equal(2.5, (double)_window.Zoom, 6);
        }

        /// <summary>An item that no graphic shows selects nothing: the user is told the selection is empty, and the selection and view stay as they were.</summary>
        [Fact]
        public void AnItemOnNoGraphicSelectsNothing()
        {
            _symbol.Select();

            Assert.Equal(new[] { GraphicsCoreResourceManager.GetString(ResourceConstants.EmptySelectionNotAllowed) }, FindInDrawing("T0002"));

            Assert.Equal(new IGraphic[] { _symbol }, _manager.CgfApplication.ActiveDocument.SelectSet.Graphics().Cast<IGraphic>());
            Assert.Equal(1, _window.Zoom);
        }
    }
}
