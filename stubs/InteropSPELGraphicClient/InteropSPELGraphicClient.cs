/*
 * Stand-in for the product's graphic client (type library InteropSPELGraphicClient: GraphicClientClass,
 * SPELSymbologyPropsClass). GetItemSymbol answers which symbol an item takes on a drawing type from the
 * plant's symbol assignments: a row (ItemTypeName, DocumentType, SymbolPath) of the ItemTypeSymbol
 * table, DocumentType being the ispDocumentType's name; no row gives an empty path.
 */
using System;
using InteropISPGraphicLib;
using Valnovex.BELTEVIK.StandIn;

namespace InteropSPELGraphicClient
{
    public class SPELSymbologyPropsClass : ISPSymbologyProperties
    {
        public string SymbolPath { get; set; }
    }

    public class GraphicClientClass
    {
        public void GetItemSymbol(ref ISPSymbologyProperties symbology, ispDocumentType documentType, ref object itemId, string itemTypeName, string arg1, string arg2)
        {
            object path = Plant.Command("SELECT SymbolPath FROM ItemTypeSymbol WHERE ItemTypeName = @p0 AND DocumentType = @p1", itemTypeName, documentType.ToString()).ExecuteScalar();
            symbology.SymbolPath = Convert.ToString(path);
        }
    }
}
