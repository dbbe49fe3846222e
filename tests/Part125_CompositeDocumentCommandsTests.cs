using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SpelCgfInterfaces;
using Valnovex.Schematics.Graphics.IGraphicsCore;
using Valnovex.Spel.Commands;
using Factory = Valnovex.Spel.ApplicationManager.Factory;
using Xunit;

namespace Spel.Tests
{
    /// <summary>
    /// 125's drawing commands on a selection of symbols placed on the open drawing (093's manager over
    /// 011's graphics core and the engine), each run as the host runs it (022's BaseCommand), with the
    /// dialogs it opens answered as a user would.
    /// </summary>
    public class Part125_CompositeDocumentCommandsTests : IDisposable
    {
        private readonly ICgfManager m_oManager;
        private readonly string m_sSymbolFile = Part057_SymbolLabelTests.SymbolFile("_Item Type", "Transformer");

        public Part125_CompositeDocumentCommandsTests()
        {
            Part093_CgfAdapterTests.StartWithGraphicsAddIn();
            m_oManager = Part093_CgfAdapterTests.OpenedDrawing();
        }

        public void Dispose()
        {
            m_oManager.Close(true);
            // The graphics core's clipboard lives as long as the process: what was copied here isn't pasted by another test.
            m_oManager.CgfApplication.Clipboard.Clear();
            Factory.Terminate();
        }

        private IGraphic2D Placed(double x)
        {
            return (IGraphic2D)m_oManager.PlaceSymbol("SLD-003", m_sSymbolFile, x, 20);
        }

        private ISelectSet Selection
        {
            get { return m_oManager.CgfApplication.ActiveDocument.SelectSet; }
        }

        /// <summary>The drawing's symbol rows in the plant that show TR-1.</summary>
        private static long SymbolRowsOfTR1
        {
            get { return (long)Part093_CgfAdapterTests.Scalar("SELECT COUNT(*) FROM Symbol WHERE SP_DocumentID = 'D0003' AND SP_PlantItemID = 'T0001'"); }
        }

        /// <summary>The command run as the host runs it.</summary>
        private static Action Command(BaseCommand command)
        {
            return () =>
            {
                using (command)
                    command.Command_Initialize(null);
            };
        }

        /// <summary>
        /// Runs; each dialog opened is answered with the button given (a finder's first row picked
        /// first), or closed when there is no such button. Gives each dialog's title, with a finder's rows.
        /// </summary>
        private static List<string> Run(Action run, string button, Action<Form> fill = null)
        {
            var shown = new List<string>();
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray())
                {
                    ListView found = form.Controls.OfType<ListView>().FirstOrDefault();
                    shown.Add(form.Text + (found == null ? "" : ": " + string.Join(" ", found.Items.Cast<ListViewItem>().Select(i => i.Text))));
                    if (found != null && found.Items.Count > 0)
                        found.Items[0].Selected = true;
                    fill?.Invoke(form);
                    Button answer = form.Controls.OfType<Button>().FirstOrDefault(b => b.Text == button);
                    if (answer == null)
                        form.Close();
                    else
                        answer.PerformClick();
                }
            };
            timer.Start();
            try
            {
                run();
            }
            finally
            {
                timer.Dispose();
            }
            return shown;
        }

        [Fact]
        public void UngroupLeavesTheSelectedGroupsMembersOnTheDrawing()
        {
            IGraphic2D first = Placed(10), second = Placed(40);
            first.Select();
            second.Select();
            m_oManager.GroupSelectedItems();

            Assert.Empty(Run(Command(new CompositeDocumentCommands.UngroupCommand()), null));

            Assert.Equal(new IGraphic[] { first, second }, m_oManager.CgfApplication.ActiveDocument.Childs.Cast<IGraphic>());
            Assert.Equal(0, Selection.GraphicsCount);
        }

        [Fact]
        public void DissociateLeavesTheSymbolWithoutItsPlantItemOnceConfirmed()
        {
            IGraphic2D symbol = Placed(10);
            m_oManager.AssociateItem(symbol, "T0001");
            m_oManager.Save();
            symbol.Select();

            Assert.Single(Run(Command(new CompositeDocumentCommands.DissociateCommand()), "Yes"));

            Assert.False(symbol.IsAssociated);
            Assert.Equal(0, SymbolRowsOfTR1);
        }

        [Fact]
        public void DissociateWithInternalsLeavesTheSelectedGroupsSymbolWithoutItsPlantItem()
        {
            IGraphic2D associated = Placed(10), other = Placed(40);
            m_oManager.AssociateItem(associated, "T0001");
            associated.Select();
            other.Select();
            m_oManager.GroupSelectedItems();

            Assert.Single(Run(Command(new CompositeDocumentCommands.DissociateWithInternals()), "Yes"));

            Assert.False(associated.IsAssociated);
        }

        [Fact]
        public void DissociateAnsweredNoKeepsThePlantItem()
        {
            IGraphic2D symbol = Placed(10);
            m_oManager.AssociateItem(symbol, "T0001");
            m_oManager.Save();
            symbol.Select();

            Run(Command(new CompositeDocumentCommands.DissociateCommand()), "No");

            Assert.Equal("T0001", symbol.ApplicationItem.SPID);
            Assert.Equal(1, SymbolRowsOfTR1);
        }

        /// <summary>
        /// The symbol selected last, alone, is associated with the item picked in the finder, which
        /// lists the plant's items of the symbol's item type.
        /// </summary>
        [Fact]
        public void AssociateByFindAssociatesTheSelectedSymbolWithTheItemPicked()
        {
            IGraphic2D first = Placed(10), second = Placed(40);
            first.Select();
            Selection.Clear();
            second.Select();

            Assert.Equal(new[] { "Find: TR-1 TR-2 TR-3 TR-4" }, Run(Command(new CompositeDocumentCommands.AssociateByFindCommand()), "OK"));

            Assert.Equal("T0001", second.ApplicationItem.SPID);
            Assert.False(first.IsAssociated);
            Assert.Equal(1, SymbolRowsOfTR1);
        }

        [Fact]
        public void AssociateByFindWithTheFinderClosedLeavesTheSymbolUnassociated()
        {
            IGraphic2D symbol = Placed(10);
            symbol.Select();

            Assert.Single(Run(Command(new CompositeDocumentCommands.AssociateByFindCommand()), null));

            Assert.False(symbol.IsAssociated);
        }

        /// <summary>
        /// A pasted copy is selected in place of the copied symbol, so a delete removes it and leaves the
        /// copied one, which a delete removes once it is selected again.
        /// </summary>
        [Fact]
        public void DeleteAfterCopyAndPasteRemovesThePastedSymbolThenTheCopiedOne()
        {
            IGraphic2D copied = Placed(10);
            copied.Select();
            Valnovex.RAD2D.Symbols2d symbols = Rad2dEngineApi.Started.RADApplication.ActiveDocument.ActiveSheet.Symbols;
            Action delete = () => m_oManager.CgfApplication.ActionManager.StartAction(ActionNames.Delete);

            Run(Command(new CompositeDocumentCommands.Copy()), null);
            Run(Command(new CompositeDocumentCommands.Paste()), null);
            Run(delete, "Yes");
            Assert.Equal(new IGraphic[] { copied }, m_oManager.CgfApplication.ActiveDocument.Childs.Cast<IGraphic>());
            copied.Select();
            Run(delete, "Yes");

            Assert.Equal(0, symbols.Count);
        }
    
        /// <summary>Answers the save-as or print dialog: the folder given, then OK.</summary>
        private static Action<Form> OkInFolder(string folder)
        {
            return form =>
            {
                var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                var path = form.GetType().GetField("FilePathTextBox", flags);
                if (path != null)
                    ((TextBox)path.GetValue(form)).Text = folder;
                ((Button)form.GetType().GetField("OkButton", flags).GetValue(form)).PerformClick();
            };
        }

        /// <summary>A folder of its own, and the engine's printer printing to a file there.</summary>
        private static string PrintingToAFileIn(string name)
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), name)).FullName;
            foreach (string file in Directory.GetFiles(folder))
                File.Delete(file);
            Valnovex.RAD2D.Printer printer = Rad2dEngineApi.Started.RADApplication.ActiveDocument.Printer;
            printer.PrintToFile = true;
            printer.PrintToFileName = Path.Combine(folder, "print.prn");
            printer.SaveSettings();
            return folder;
        }

        /// <summary>
        /// 125's save-as, batch save-as and batch print commands, the host's refresh and 093's differentiation run 011's actions
        /// on the open drawing (batch ones on the drawing selected in the host), each to its result.
        /// </summary>
        [Fact]
        public void EachDrawingCommandStartsItsActionOnTheOpenDrawing()
        {
            string folder = PrintingToAFileIn("commands"), saved = Path.Combine(folder, "SLD-003.dgn");
            IGraphic2D symbol = Placed(10);
            m_oManager.AssociateItem(symbol, "T0001");

            Assert.Equal(new[] { "Save As" }, Run(Command(new CompositeDocumentCommands.SaveAs()), null, OkInFolder(folder)));
            Assert.StartsWith("sheet Sheet1", File.ReadAllText(saved));
            File.Delete(saved);
            Factory.GetAppMgr().ShowInPropGridSPID("D0003", "SLDDrawing", false);
            Run(Command(new CompositeDocumentCommands.BatchSaveAs()), null, OkInFolder(folder));
            Assert.True(File.Exists(saved));
            Assert.Equal(new[] { "Print" }, Run(Command(new CompositeDocumentCommands.BatchPrint()), null, OkInFolder(folder)));
            Assert.Equal("page Sheet1", File.ReadLines(Path.Combine(folder, "print.prn")).First());

            Part093_CgfAdapterTests.Scalar("UPDATE Transformer SET ItemTag = 'TR-9' WHERE SP_ID = 'T0001'");
            Part093_CgfAdapterTests.Notify(m_oManager, "ApplicationManager_OnSpelSystemMessage", new Valnovex.Spel.ComponentModel.MessageEventArgs { StrMsgID = "RefreshData" });
            Assert.Equal("TR-9", symbol.ApplicationItem.Name);

            Valnovex.RAD2D.Sheet sheet = Rad2dEngineApi.Started.RADApplication.ActiveDocument.ActiveSheet;
            Valnovex.RAD2D.Line2d line = sheet.Lines2d.AddBy2Points(0, 0, 0.1, 0);
            Part093_CgfAdapterTests.Scalar("INSERT INTO ItemTypeSymbol VALUES ('DumbGraphic', 'ispCmptDocument_CableDrawing', '', '', 255, 0.5, 'Dash')");
            m_oManager.DifferentiateGraphics();
            Valnovex.RAD2D.Layer layer = sheet.Layers[line.Layer];
            Assert.NotEqual("Default", line.Layer);
            Assert.Equal(new object[] { "Default", System.Drawing.Color.Red.ToArgb(), 0.5, "Dash" },
                new object[] { sheet.Symbols[0].Layer, layer.DisplayColor.ToArgb(), layer.DisplayWidth, layer.DisplayLineStyle });
            m_oManager.DifferentiateGraphics();
            Assert.Equal(new object[] { "Default", 1 }, new object[] { line.Layer, sheet.Layers.Count });
        }

        /// <summary>The hidden form of the command the engine runs for 042's ActionCommandClass.</summary>
        private static Valnovex.Schematics.Graphics.GraphicsCore.ActionCommandForm CommandForm()
        {
            object command = typeof(Valnovex.Schematics.Graphics.GraphicsCore.ActionCommandClass).GetField("singleCommand", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            return (Valnovex.Schematics.Graphics.GraphicsCore.ActionCommandForm)command.GetType().GetField("m_GraphicsCommandForm", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(command);
        }

        /// <summary>Raises a click through the mouse control's event sink, as the control would.</summary>
        private static void Click(Valnovex.RAD2D.MacroControls.MouseCtrl.IgMouse mouse, short button, double x, double y)
        {
            typeof(AxHost).GetMethod("CreateSink", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(mouse, null);
            object sink = typeof(Valnovex.RAD2D.MacroControls.MouseCtrl.AxigMouse).GetField("eventMulticaster", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(mouse);
            sink.GetType().GetMethod("MouseClick").Invoke(sink, new object[] { button, (short)0, x, y, 0.0, null, 0, null });
        }

        /// <summary>
        /// The host's multi-placement of a symbol file starts 011's placement of the symbol, which waits for the
        /// engine's mouse (its command control can't take the command here: the loader's message is closed, and the
        /// control is faked); each left click places the symbol there, and a right click ends the placement.
        /// </summary>
        [Fact]
        public void MultiplePlacementPlacesTheSymbolAtEachLeftClick()
        {
            bool started = false;
            Run(() => started = m_oManager.SymbolMultiplePlacement(m_sSymbolFile), null);
            var form = CommandForm();
            CommandControlFake control;
            CommandControlFake.Attach(form.igCommand, Rad2dEngineApi.Started, out control);

            Click(form.igMouse, 1, 0.05, 0.02);
            Click(form.igMouse, 1, 0.1, 0.04);
            Click(form.igMouse, 2, 0.2, 0.2);
            Click(form.igMouse, 1, 0.3, 0.3);

            Assert.True(started);
            Assert.True(control.Done);
            Assert.False(Valnovex.Schematics.Graphics.GraphicsCore.ActionCommandClass.IsCommandStarted);
            Assert.Equal(new[] { "0.05 0.02", "0.1 0.04" }, m_oManager.CgfApplication.ActiveDocument.Childs.OfType<ISymbol>().Select(symbol =>
            {
                double x, y;
                ((Valnovex.RAD2D.Symbol2d)symbol.VisualGraphic).GetOrigin(out x, out y);
                return x + " " + y;
            }));
        }

        /// <summary>
        /// A click while the placement is suspended is left to it (the click returns and places nothing); once
        /// it resumes, a click places the symbol again.
        /// </summary>
        [Fact]
        public void AClickWhileThePlacementIsSuspendedReturnsAndPlacesNothing()
        {
            Run(() => m_oManager.SymbolMultiplePlacement(m_sSymbolFile), null);
            var form = CommandForm();
            CommandControlFake control;
            CommandControlFake.Attach(form.igCommand, Rad2dEngineApi.Started, out control);
            IBaseAction placement = m_oManager.CgfApplication.ActionManager.RepetitiveAction;

            placement.Suspend();
            var click = System.Threading.Tasks.Task.Run(() => Click(form.igMouse, 1, 0.05, 0.02));
            Assert.True(click.Wait(20000));
            Assert.Empty(m_oManager.CgfApplication.ActiveDocument.Childs.OfType<ISymbol>());
            placement.Resume();
            Click(form.igMouse, 1, 0.1, 0.04);
            Click(form.igMouse, 2, 0.2, 0.2);

            Assert.Single(m_oManager.CgfApplication.ActiveDocument.Childs.OfType<ISymbol>());
        }

        [Fact]
        public void PrintOfTheActiveDocumentWritesItsSheetsToThePrintFile()
        {
            string folder = PrintingToAFileIn("print");

            Run(() => m_oManager.CgfApplication.ActionManager.StartAction(ActionNames.PrintActiveDocument), null, OkInFolder(folder));

            Assert.Equal(new[] { "page Sheet1" }, File.ReadAllLines(Path.Combine(folder, "print.prn")));
        }

        /// <summary>125's cut command, and the host's cut through 093's manager, take the selected symbol off the drawing.</summary>
        [Fact]
        public void CutTakesTheSelectedSymbolOffTheDrawing()
        {
            Valnovex.RAD2D.Symbols2d symbols = Rad2dEngineApi.Started.RADApplication.ActiveDocument.ActiveSheet.Symbols;
            IGraphic2D first = Placed(10), second = Placed(40);
            first.Select();
            Run(Command(new CompositeDocumentCommands.Cut()), null);
            Assert.Equal(1, symbols.Count);
            second.Select();
            m_oManager.CutSelectSet();
            Assert.Equal(0, symbols.Count);
        }
    }
}
