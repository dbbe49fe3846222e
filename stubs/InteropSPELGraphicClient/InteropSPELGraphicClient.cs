/*
 * Stand-in for the product's graphic client (type library InteropSPELGraphicClient: GraphicClientClass,
 * SPELSymbologyPropsClass). GetItemSymbol answers which symbol and line style an item takes on a
 * drawing type from the plant's symbol assignments: a row (ItemTypeName, DocumentType, SymbolPath,
 * Style, Color, Width, LinearPattern) of the ItemTypeSymbol table, DocumentType being the
 * ispDocumentType's name; no row gives an empty path and the colour -1.
 */
using System;
using InteropISPGraphicLib;
using Valnovex.BELTEVIK.StandIn;

namespace InteropSPELGraphicClient
{
    public class SPELSymbologyPropsClass : ISPSymbologyProperties
    {
        public string SymbolPath { get; set; }
        public ispSymbologyType SymbologyType { get; set; }
        public string Style { get; set; }
        public int Color { get; set; }
        public double Width { get; set; }
        public string LinearPattern { get; set; }
    }

    public class GraphicClientClass
    {
        public void GetItemSymbol(ref ISPSymbologyProperties symbology, ispDocumentType documentType, ref object itemId, string itemTypeName, string arg1, string arg2)
        {
            using (var reader = Plant.Command("SELECT SymbolPath, Style, Color, Width, LinearPattern FROM ItemTypeSymbol WHERE ItemTypeName = @p0 AND DocumentType = @p1", itemTypeName, documentType.ToString()).ExecuteReader())
            {
                bool found = reader.Read();
                symbology.SymbolPath = found ? Convert.ToString(reader[0]) : string.Empty;
                symbology.Style = found ? Convert.ToString(reader[1]) : string.Empty;
                symbology.Color = found && !(reader[2] is DBNull) ? Convert.ToInt32(reader[2]) : -1;
                symbology.Width = found && !(reader[3] is DBNull) ? Convert.ToDouble(reader[3]) : 0;
                symbology.LinearPattern = found ? Convert.ToString(reader[4]) : string.Empty;
            }
        }
    }
}
