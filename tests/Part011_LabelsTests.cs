using System;
using System.IO;
using System.Linq;
using System.Text;
using OpenMcdf;
using SpelCgfInterfaces;
using Valnovex.Schematics.Graphics.GraphicsCore;
using Valnovex.Schematics.Graphics.IGraphicsCore;
using Factory = Valnovex.Spel.ApplicationManager.Factory;
using Xunit;

namespace Spel.Tests
{
    /// <summary>
    /// Labels on placed symbols, as 093's manager places and associates them on an open drawing:
    /// the smart texts of a symbol's file become a label of the placed symbol, whose fields the
    /// plant item fills once the symbol is associated.
    /// </summary>
    public class Part011_LabelsTests : IDisposable
    {
        public Part011_LabelsTests()
        {
            Part093_CgfAdapterTests.StartWithGraphicsAddIn();
        }

        public void Dispose()
        {
            Factory.Terminate();
        }

        /// <summary>A transformer symbol file whose graphics end with the given lines (text boxes and their attributes).</summary>
        internal static string SymbolFileWith(params string[] lines)
        {
            string file = Part057_SymbolLabelTests.SymbolFile("_Item Type", "Transformer");
            using (RootStorage root = RootStorage.Open(file, FileMode.Open, FileAccess.ReadWrite))
            using (CfbStream stream = root.OpenStream("Graphics"))
            {
                byte[] graphics = Encoding.UTF8.GetBytes(string.Join("\n", lines) + "\n");
                stream.Seek(0, SeekOrigin.End);
                stream.Write(graphics, 0, graphics.Length);
            }
            return file;
        }

        /// <summary>A smart text showing the tag of the labelled transformer: its format string and its one field.</summary>
        internal static readonly string[] TagText = { "text 0 -3 NULL", "attribute _SmartText FormatString <F>ItemTag=4</F>",
            "attribute Tag AttributeName ItemTag", "attribute Tag ItemName Transformer" };

        internal static string TextOf(IGraphic smartText)
        {
            return ((Valnovex.RAD2D.TextBox)((Graphic)smartText).VisualGraphic).Text;
        }

        /// <summary>
        /// Placing a symbol whose file holds a smart text gives the placed symbol a label: the
        /// smart text, bound to the text box on the drawing, shows the label's default value
        /// until an item fills it.
        /// </summary>
        [Fact]
        public void ASymbolsSmartTextBecomesALabelOfThePlacedSymbol()
        {
            ICgfManager manager = Part093_CgfAdapterTests.OpenedDrawing();
            try
            {
                IGraphic symbol = manager.PlaceSymbol("SLD-003", SymbolFileWith(TagText), 10, 20);

                ILabel label = symbol.Childs.OfType<ILabel>().Single();
                var smartText = (AbsSmartText)label.Childs.Cast<IGraphic>().Single();
                Assert.Equal(new[] { "ItemTag Transformer" }, smartText.Cast<ILabelProperty>().Select(p => p.AttributeName + " " + p.ItemName));
                Assert.Equal("<F>ItemTag=1</F>", smartText.FormatString);
                Assert.Equal(" ", TextOf(smartText));
            }
            finally
            {
                manager.Close(true);
            }
        }

        /// <summary>A drawing with a labelled symbol answers what stands at a point: the symbol.</summary>
        [Fact]
        public void ADrawingWithALabelAnswersTheGraphicsAtAPoint()
        {
            ICgfManager manager = Part093_CgfAdapterTests.OpenedDrawing();
            try
            {
                IGraphic symbol = manager.PlaceSymbol("SLD-003", SymbolFileWith(TagText), 10, 20);

                Assert.Contains(symbol, manager.CgfApplication.ActiveDocument.LocateAt(10, 22).Cast<IGraphic>());
            }
            finally
            {
                manager.Close(true);
            }
        }

        /// <summary>Only the file's smart texts make the label: a plain text box of the symbol file is dropped from the drawing.</summary>
        [Fact]
        public void APlainTextOfTheSymbolFileIsNoPartOfTheLabel()
        {
            ICgfManager manager = Part093_CgfAdapterTests.OpenedDrawing();
            try
            {
                IGraphic symbol = manager.PlaceSymbol("SLD-003", SymbolFileWith(TagText.Concat(new[] { "text 0 3 Transformer" }).ToArray()), 10, 20);

                Assert.Single(symbol.Childs.OfType<ILabel>().Single().Childs.Cast<IGraphic>());
                Assert.DoesNotContain(Sheet(manager).TextBoxes.Cast<Valnovex.RAD2D.Interop.RAD2D.TextBox>(), t => t.Text == "Transformer");
            }
            finally
            {
                manager.Close(true);
            }
        }

        private static Valnovex.RAD2D.Interop.RAD2D.Sheet Sheet(ICgfManager manager)
        {
            var document = (Valnovex.RAD2D.Document)((GraphicDocument)manager.CgfApplication.ActiveDocument).VisualGraphic;
            return (Valnovex.RAD2D.Interop.RAD2D.Sheet)Valnovex.RAD2D.InteropUtils.NetWrapperToCOM(document.ActiveSheet);
        }

        /// <summary>
        /// A connector placed between two symbols takes the smart texts of its symbol file as its
        /// label, placed at its first vertex (the graphics core extracts them from the file).
        /// </summary>
        [Fact]
        public void AConnectorsSmartTextBecomesItsLabel()
        {
            ICgfManager manager = Part093_CgfAdapterTests.OpenedDrawing();
            string symbolFile = Part057_SymbolLabelTests.SymbolFile("_Item Type", "Transformer");
            IGraphic first = manager.PlaceSymbol("SLD-003", symbolFile, 10, 20), second = manager.PlaceSymbol("SLD-003", symbolFile, 40, 20);
            try
            {
                IConnector connector = Part093_CgfAdapterTests.PlaceConnector(manager, SymbolFileWith(TagText), first, second);

                var smartText = (AbsSmartText)connector.Childs.OfType<ILabel>().Single().Childs.Cast<IGraphic>().Single();
                Assert.Equal("<F>ItemTag=1</F>", smartText.FormatString);
                double x, y, z;
                ((Valnovex.RAD2D.TextBox)((Graphic)smartText).VisualGraphic).GetOrigin(out x, out y, out z);
                Assert.Equal(new[] { 10.0, 17 }, new[] { x, y });
            }
            finally
            {
                manager.Close(true);
            }
        }

        /// <summary>A placed symbol's label and its smart text, with its field, are saved with the drawing and come back on reopening.</summary>
        [Fact]
        public void ASymbolsLabelIsSavedAndReopenedWithTheDrawing()
        {
            ICgfManager manager = Part093_CgfAdapterTests.OpenedDrawing();
            IGraphic symbol = manager.PlaceSymbol("SLD-003", SymbolFileWith(TagText), 10, 20);
            manager.AssociateItem(symbol, "T0001");
            manager.Save();
            manager.Close(true);

            manager.Open("D0003", true);
            try
            {
                ISymbol reopened = manager.CgfApplication.ActiveDocument.Childs.OfType<ISymbol>().Single();
                var smartText = (AbsSmartText)reopened.Childs.OfType<ILabel>().Single().Childs.Cast<IGraphic>().Single();
                Assert.Equal(new[] { "ItemTag Transformer" }, smartText.Cast<ILabelProperty>().Select(p => p.AttributeName + " " + p.ItemName));
                Assert.Equal("<F>ItemTag=4</F>", smartText.FormatString);
            }
            finally
            {
                manager.Close(true);
            }
        }
    }
}
