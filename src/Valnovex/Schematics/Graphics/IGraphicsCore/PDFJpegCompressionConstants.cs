/*
 * Lists the JPEG compression settings taken by IGraphicDocument.SaveAsPDF.
 */
namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    // The values are the engine's (Valnovex.RAD2D.PDFJpegCompressionConstants).
    public enum PDFJpegCompressionConstants
    {
        compress_PDF_No_Jpeg_Compression = 0,
        compress_PDF_Medium_Quality_Jpeg = 3,
        compress_PDF_Good_Quality_Jpeg = 7,
        compress_PDF_High_Quality_Jpeg = 9,
        /// <summary>
        /// Shares the value 0 with compress_PDF_No_Jpeg_Compression, so the two compare equal and
        /// ToString of that value may return either name.
        /// </summary>
        pdfJpegOff = compress_PDF_No_Jpeg_Compression
    }
}
