using System;
using System.Collections.Generic;
using System.Linq;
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

        private static long SymbolRowsOf(string plantItemId)
        {
            return (long)Part093_CgfAdapterTests.Scalar("SELECT COUNT(*) FROM Symbol WHERE SP_DocumentID = 'D0003' AND SP_PlantItemID = '" + plantItemId + "'");
        }

        /// <summary>
        /// Runs the command as the host does; each dialog it opens is answered with the button given
        /// (a finder's first row picked first), or closed when there is no such button. Gives each
        /// dialog's title, with a finder's rows.
        /// </summary>
        private static List<string> Run(BaseCommand command, string button)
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
                using (command)
                    command.Command_Initialize(null);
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

            Assert.Empty(Run(new CompositeDocumentCommands.UngroupCommand(), null));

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

            Assert.Single(Run(new CompositeDocumentCommands.DissociateCommand(), "Yes"));

            Assert.False(symbol.IsAssociated);
            Assert.Equal(0, SymbolRowsOf("T0001"));
        }

        [Fact]
        public void DissociateAnsweredNoKeepsThePlantItem()
        {
            IGraphic2D symbol = Placed(10);
            m_oManager.AssociateItem(symbol, "T0001");
            m_oManager.Save();
            symbol.Select();

            Run(new CompositeDocumentCommands.DissociateCommand(), "No");

            Assert.Equal("T0001", symbol.ApplicationItem.SPID);
            Assert.Equal(1, SymbolRowsOf("T0001"));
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

            Assert.Equal(new[] { "Find: TR-1 TR-2 TR-3 TR-4" }, Run(new CompositeDocumentCommands.AssociateByFindCommand(), "OK"));

            Assert.Equal("T0001", second.ApplicationItem.SPID);
            Assert.False(first.IsAssociated);
            Assert.Equal(1, SymbolRowsOf("T0001"));
        }

        [Fact]
        public void AssociateByFindWithTheFinderClosedLeavesTheSymbolUnassociated()
        {
            IGraphic2D symbol = Placed(10);
            symbol.Select();

            Assert.Single(Run(new CompositeDocumentCommands.AssociateByFindCommand(), null));

            Assert.False(symbol.IsAssociated);
        }

        /// <summary>What a cut takes off comes back selected on paste, so the next cut takes it off again.</summary>
        [Fact]
        public void PasteAfterCutSelectsThePastedSymbolForTheNextCut()
        {
            Placed(10).Select();
            Valnovex.RAD2D.Symbols2d symbols = Rad2dEngineApi.Started.RADApplication.ActiveDocument.ActiveSheet.Symbols;

            Run(new CompositeDocumentCommands.Cut(), null);
            Run(new CompositeDocumentCommands.Paste(), null);
            Assert.Equal(1, symbols.Count);
            Run(new CompositeDocumentCommands.Cut(), null);

            Assert.Equal(0, symbols.Count);
        }
    }
}
