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
    }
}
