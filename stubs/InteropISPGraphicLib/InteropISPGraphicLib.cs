/*
 * Stand-in for the graphic library's type library (InteropISPGraphicLib): the symbology properties
 * that the graphic client fills (symbol file, line style, colour, width and pattern) and the
 * document types it takes, with the members the code uses.
 */
namespace InteropISPGraphicLib
{
    public interface ISPSymbologyProperties
    {
        string SymbolPath { get; set; }
        ispSymbologyType SymbologyType { get; set; }
        string Style { get; set; }
        int Color { get; set; }
        double Width { get; set; }
        string LinearPattern { get; set; }
    }

    public enum ispDocumentType
    {
        ispDwgSLDDrawing,
        ispDwgWiringDrawing,
        ispDwgLayoutDrawing,
        ispDwgCBDDrawing,
        ispCmptDocument_SLD,
        ispCmptDocument_WD,
        ispCmptDocument_CableDrawing,
        ispCmptDocument_PDBLayout
    }

    /// <summary>The kind of symbology an item takes; the code names no member.</summary>
    public enum ispSymbologyType
    {
    }
}
