using Valnovex.RAD2D.Components;
using Valnovex.RAD2D.Components.DocProperties;
using Xunit;

namespace Spel.Tests
{
    public class Part135_UserPropsTests
    {
        /// <summary>A user property read from a symbol file without a key of its own gets the next
        /// numeric key that is free, so one stored under a given key is not replaced.</summary>
        [Fact]
        public void PropertyWithoutKeyTakesTheNextFreeNumber()
        {
            var props = new CUserProps();
            props.Add("Maker", "Acme", PropertyTypeConstants.igPropertyString, "1");
            CUserProp rating = props.Add("Rating", 16, PropertyTypeConstants.igPropertyTypeInteger);
            Assert.Same(rating, props.Item(2));
            Assert.Equal("Acme", props.Item("1").Value);
        }

        /// <summary>Behaviours read from a placed symbol's file are written onto the symbol (those
        /// that differ from the defaults; its description stays in the file) and read back from it
        /// by another reader; its user properties go into its standard attribute set.</summary>
        [Fact]
        public void BehavioursAndUserPropertiesAreWrittenOnAPlacedSymbolAndReadBack()
        {
            Valnovex.RAD2D.Application app = Rad2dEngineApi.Started.RADApplication;
            string file = Part057_SymbolLabelTests.SymbolFile("_RotateStep", 15.0, "_CanMirror", false, "_Description", "Gate valve", "Maker", "Acme");
            Valnovex.RAD2D.Symbol2d symbol = Part057_SymbolLabelTests.PlacedSymbol(file, 0, 0);
            var writer = new CSymbolBehaviors();
            writer.Initialize(app);

            Assert.True(writer.ReadSymbolProperties(file, symbol));
            writer.WriteBehaviors(symbol);
            writer.WriteUserProperties(symbol);
            var reader = new CSymbolBehaviors();
            reader.Initialize(app);
            reader.ReadBehaviors(symbol);

            Assert.Equal(15.0, reader.RotateStep);
            Assert.False(reader.CanMirror);
            Assert.Equal("Gate valve", writer.Description);
            Assert.True(reader.ScaleHandles);
            Assert.Equal("Acme", symbol.AttributeSets["StandardAttributeSet"]["Maker"].GetValue());
            Assert.False(symbol.IsAttributeSetPresent("SymbolAttr"));
        }
    }
}
