namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    // The values are the engine's (Valnovex.RAD2D.PDFResolutionConstants): dots per inch.
    public enum PDFResolutionConstants
    {
        compress_PDF_72 = 72,
        compress_PDF_150 = 150,
        compress_PDF_300 = 300,
        compress_PDF_600 = 600,
        compress_PDF_1200 = 1200,
        pdfHighResolution = compress_PDF_300
    }
}
