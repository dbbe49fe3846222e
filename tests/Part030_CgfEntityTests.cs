using System;
using System.Linq;
using SpelCgfInterfaces;
using Valnovex.Schematics.Graphics.IGraphicsCore;
using Valnovex.Spel.PlantSettings;
using Factory = Valnovex.Spel.ApplicationManager.Factory;
using Xunit;

namespace Spel.Tests
{
    /// <summary>
    /// 030's plant item behind a graphic fills the fields of the graphic's labels from the plant,
    /// as the graphics core asks it when 093's manager associates a placed symbol with an item.
    /// </summary>
    public class Part030_CgfEntityTests : IDisposable
    {
        public Part030_CgfEntityTests()
        {
            Part093_CgfAdapterTests.StartWithGraphicsAddIn();
        }

        public void Dispose()
        {
            Factory.Terminate();
        }

        /// <summary>The text of the label on a symbol with the given smart-text lines, once the symbol is associated with T0001.</summary>
        private static string LabelTextOfT0001(params string[] smartText)
        {
            ICgfManager manager = Part093_CgfAdapterTests.OpenedDrawing();
            try
            {
                IGraphic symbol = manager.PlaceSymbol("SLD-003", Part011_LabelsTests.SymbolFileWith(smartText), 10, 20);
                manager.AssociateItem(symbol, "T0001");
                return Part011_LabelsTests.TextOf(symbol.Childs.OfType<ILabel>().Single().Childs.Cast<IGraphic>().Single());
            }
            finally
            {
                manager.Close(true);
            }
        }

        private static void Sql(string sql)
        {
            using (var command = new Mono.Data.Sqlite.SqliteCommand(sql, Valnovex.BELTEVIK.StandIn.Plant.Connection))
                command.ExecuteNonQuery();
        }

        [Fact]
        public void ALabelFieldShowsTheAssociatedItemsProperty()
        {
            Assert.Equal("TR-1", LabelTextOfT0001(Part011_LabelsTests.TagText));
        }

        /// <summary>A field of another item type is the property of the item of that type up the item's plant groups.</summary>
        [Fact]
        public void AFieldOfAnotherItemTypeComesFromThePlantHierarchy()
        {
            Sql("UPDATE Transformer SET SP_PlantGroupID = 'PL001' WHERE SP_ID = 'T0001'");

            Assert.Equal("Plant1", LabelTextOfT0001("text 0 -3 NULL", "attribute _SmartText FormatString <F>Name=4</F>",
                "attribute Plant AttributeName Name", "attribute Plant ItemName Plant"));
        }

        /// <summary>With the item tag separator option at 2, the tag shows without its spaces.</summary>
        [Fact]
        public void TheTagLosesItsSpacesWhenTheSeparatorOptionSaysSo()
        {
            Sql("UPDATE Transformer SET ItemTag = 'TR 1' WHERE SP_ID = 'T0001'");
            PlantSetting.SetOptionSettings("2", OptionSettings.ItemTagSeparator);

            Assert.Equal("TR1", LabelTextOfT0001(Part011_LabelsTests.TagText));
        }

        /// <summary>A blank value shows the plant's no-value text when temporary IDs are on, and nothing otherwise.</summary>
        [Fact]
        public void ABlankValueShowsTheNoValueTextOnlyWithTemporaryIds()
        {
            Sql("UPDATE Transformer SET ItemTag = NULL WHERE SP_ID = 'T0001'");
            PlantSetting.SetOptionSettings("???", OptionSettings.NoValue);
            Assert.Equal(" ", LabelTextOfT0001(Part011_LabelsTests.TagText));

            PlantSetting.SetOptionSettings("2", OptionSettings.EnableTempId);
            Assert.Equal("???", LabelTextOfT0001(Part011_LabelsTests.TagText));
        }
    }
}
