namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    // The values are the engine's (Valnovex.RAD2D.PDFColorModeConstants).
    public enum PDFColorModeConstants
    {
        compress_PDF_Color = 0,
        compress_PDF_Gray = 1,
        compress_PDF_BlackWhite = 2,
        pdfMonochrome = compress_PDF_BlackWhite
    }
}
