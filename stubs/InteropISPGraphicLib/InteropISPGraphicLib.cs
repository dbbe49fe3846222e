/*
 * Stand-in for the graphic library's type library (InteropISPGraphicLib): the symbology properties
 * that the graphic client fills and the document types it takes, with the members the code uses.
 */
namespace InteropISPGraphicLib
{
    public interface ISPSymbologyProperties
    {
        string SymbolPath { get; set; }
    }

    public enum ispDocumentType
    {
        ispDwgSLDDrawing,
        ispDwgWiringDrawing,
        ispDwgLayoutDrawing,
        ispDwgCBDDrawing
    }
}
