using System;
using System.IO;
using Valnovex.RAD2D.Components.DataServer;
using Xunit;

namespace Spel.Tests
{
    public class Part048_XMLDataServerTests
    {
        private const string LookupTable =
            "<xml xmlns:s='uuid:BDC6E3F0-6DA3-11d1-A2A3-00AA00C14882' xmlns:rs='urn:schemas-microsoft-com:rowset' xmlns:z='#RowsetSchema'>" +
            "<s:Schema id='RowsetSchema'><s:ElementType name='row'>" +
            "<s:AttributeType name='Size'/><s:AttributeType name='Width'/><s:AttributeType name='Rating'/></s:ElementType></s:Schema>" +
            "<rs:data><z:row Size='S1' Width='2.5' Rating='10A'/><z:row Size='S2' Width='4.0' Rating='16A'/></rs:data>" +
            "<Map><MapEntry columnName='Width' drivenName='W' drivenType='P'/>" +
            "<MapEntry columnName='Size' drivenName='SizeAttr' drivenType='A' Key='1'/>" +
            "<MapEntry columnName='Rating' drivenName='RatingAttr' drivenType='A'/></Map></xml>";

        private static CXMLDataServer Open()
        {
            string file = Path.Combine(Path.GetTempPath(), "Part048_" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(file, LookupTable);
            var server = new CXMLDataServer();
            server.Initialize(file, "Part048.Application");
            return server;
        }

        /// <summary>The lookup a symbol update runs: the key column and its place, the row of a key
        /// value, and where each of that row's cells goes (a parameter or an attribute).</summary>
        [Fact]
        public void FindsTheRowOfAKeyAndWhereEachCellIsDriven()
        {
            CXMLDataServer server = Open();
            string keyColumn = null, attribute = null, parameter = null;
            server.GetKeys(ref keyColumn, ref attribute, ref parameter);
            Assert.Equal(new[] { "Size", "SizeAttr", null }, new[] { keyColumn, attribute, parameter });
            int keyIndex = server.GetKeyIndex(keyColumn);
            Assert.Equal(0, keyIndex);
            Assert.Equal("Width", server.GetColumnName(1));
            Assert.Equal("4.0", server.GetRows()[1].Attributes[1].Value);

            server.GetDriven("Width", ref attribute, ref parameter);
            Assert.Equal(new[] { null, "W" }, new[] { attribute, parameter });
            server.GetDriven("Rating", ref attribute, ref parameter);
            Assert.Equal(new[] { "RatingAttr", null }, new[] { attribute, parameter });
        }

        [Fact]
        public void DataTableHoldsTheRowsOfTheTable()
        {
            var table = Open().GetDataTable();
            Assert.Equal(2, table.Rows.Count);
            Assert.Equal("16A", table.Rows[1]["Rating"]);
        }

        // A placed symbol with a parameter W and the standard attributes SizeAttr and RatingAttr,
        // its behaviors read from its file.
        static Valnovex.RAD2D.Symbol2d SymbolWithSizeAndRating(Valnovex.RAD2D.Application app)
        {
            string file = Part057_SymbolLabelTests.SymbolFileWith("parameter W 0.0025\n", "SizeAttr", "-", "RatingAttr", "-");
            Valnovex.RAD2D.Symbol2d symbol = Part057_SymbolLabelTests.PlacedSymbol(file, 0, 0);
            var behaviors = new Valnovex.RAD2D.Components.CSymbolBehaviors();
            behaviors.Initialize(app);
            behaviors.ReadSymbolProperties(file, symbol);
            behaviors.WriteUserProperties(symbol);
            return symbol;
        }

        /// <summary>A symbol's update from the table: the row of the key value gives its cells to
        /// the symbol's parameters and standard attributes that the map names.</summary>
        [Fact]
        public void UpdateWritesTheRowsCellsIntoTheSymbolsAttributes()
        {
            Valnovex.RAD2D.Application app = Rad2dEngineApi.Started.RADApplication;
            Valnovex.RAD2D.Symbol2d symbol = SymbolWithSizeAndRating(app);

            const string saved = @"SOFTWARE\Pelrenor\Applications\Part048.Application\Environments\Sketch\ContentExplorer";
            Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(saved, false);

            Open().UpdateSymbolWithLookupTableValue("S2", symbol, app);

            Valnovex.RAD2D.AttributeSet standard = symbol.AttributeSets["StandardAttributeSet"];
            Assert.Equal("S2", standard["SizeAttr"].GetValue());
            Assert.Equal("16A", standard["RatingAttr"].GetValue());
            // the width, typed in millimetres, in the symbol's parameter W, in metres;
            Assert.Equal(0.004, symbol.Symbol2dParameters["W"].Value, 9);
            // and the chosen row's key is kept in the registry.
            Assert.Equal("S2", Microsoft.Win32.Registry.CurrentUser.OpenSubKey(saved).GetValue("AttributeViewerKeyValue"));
        }

        /// <summary>A row that leaves out a null cell, as rowset files do, still gives each of its
        /// cells to what its own column drives.</summary>
        [Fact]
        public void UpdateTakesEachCellByItsColumnWhenARowLeavesOneOut()
        {
            Valnovex.RAD2D.Application app = Rad2dEngineApi.Started.RADApplication;
            Valnovex.RAD2D.Symbol2d symbol = SymbolWithSizeAndRating(app);
            string table = Path.Combine(Path.GetTempPath(), "Part048_" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(table, LookupTable.Replace("</rs:data>", "<z:row Size='S3' Rating='25A'/></rs:data>"));
            var server = new CXMLDataServer();
            server.Initialize(table, "Part048.Application");

            server.UpdateSymbolWithLookupTableValue("S3", symbol, app);

            Assert.Equal("25A", symbol.AttributeSets["StandardAttributeSet"]["RatingAttr"].GetValue());
            Assert.Equal(0.0025, symbol.Symbol2dParameters["W"].Value, 9);
        }
    }
}
