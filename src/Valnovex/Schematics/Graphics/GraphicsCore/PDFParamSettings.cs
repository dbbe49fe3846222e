/*
 * Holds process-wide PDF export options in static properties. DefaultValues sets no bookmarks,
 * high resolution, monochrome and no JPEG compression on its first call only, so later calls keep
 * any values changed since then.
 */
using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    public static class PDFParamSettings
    {
        private static bool _isInitialized = false;
        public static bool Bookmarks { get; set; }
        public static PDFResolutionConstants Resolution { get; set; }
        public static PDFColorModeConstants ColorMode { get; set; }
        public static PDFJpegCompressionConstants JpegCompression { get; set; }

        public static void DefaultValues()
        {
            if (!_isInitialized)
            {
                Bookmarks = false;
                Resolution = PDFResolutionConstants.pdfHighResolution;
                ColorMode = PDFColorModeConstants.pdfMonochrome;
                JpegCompression = PDFJpegCompressionConstants.pdfJpegOff;
                _isInitialized = true;
            }
        }
    }
}
