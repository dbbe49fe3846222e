/*
 * Makes black-and-white copies of bitmaps through GDI calls made over platform invoke. Both
 * conversion methods follow the same steps. They copy the managed Bitmap to a GDI handle with
 * GetHbitmap, then build DIB sections, mostly 1-bit-per-pixel, from a BITMAPINFO whose two-entry black and
 * white colour table is filled by MAKERGB. Each surface is selected into its own memory DC, made
 * compatible with the screen DC, and pixels move between them with BitBlt using the
 * raster-operation constants. ChangeBitmapColor chains several such blits to build a mask and
 * merge a fill colour into the background. Failures are passed to Logger.HandleRADError instead of
 * being thrown.
 */
using System;
using Valnovex.RAD2D.Components.ErrorLogger;
using System.Runtime.InteropServices;
using System.Drawing;

namespace Valnovex.RAD2D.Components
{
    internal static class CBitMap
    {
        #region External Functions

        /// <summary>
        /// The GDI and user32 entry points below use default marshalling. BITMAPINFO is passed by
        /// reference so its inline colour table travels with the header.
        /// </summary>
        [DllImport("gdi32.dll")]
        private static extern IntPtr CreateDIBSection(IntPtr hdc, ref BITMAPINFO bmi, uint Usage, out IntPtr bits, IntPtr hSection, uint dwOffset);

        [DllImport("user32.dll")]
        private static extern IntPtr GetDC(IntPtr hwnd);

        [DllImport("gdi32.dll")]
        private static extern IntPtr CreateCompatibleDC(IntPtr hdc);

        [DllImport("gdi32.dll")]
        private static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);

        [DllImport("gdi32.dll")]
        private static extern int BitBlt(IntPtr hdcDst, int xDst, int yDst, int w, int h, IntPtr hdcSrc, int xSrc, int ySrc, int rop);

        [DllImport("user32.dll")]
        private static extern int ReleaseDC(IntPtr hwnd, IntPtr hdc);

        [DllImport("gdi32.dll")]
        private static extern int DeleteDC(IntPtr hdc);

        [DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// crColor here and in CreateSolidBrush and SetBkColor is a Win32 COLORREF int, which
        /// ChangeBitmapColor takes straight from its int parameters.
        /// </summary>
        [DllImport("gdi32.dll")]
        private static extern IntPtr CreatePen(PenStyle nPenStyle, int nWidth, int crColor);

        [DllImport("gdi32.dll")]
        private static extern IntPtr CreateSolidBrush(int crColor);


        [DllImport("gdi32.dll")]
        private static extern int Rectangle(IntPtr hdc, int X1, int Y1, int X2, int Y2);


        [DllImport("gdi32.dll")]
        private static extern int SetBkColor(IntPtr hdc, int crColor);


        #endregion
        #region Constants
        /// <summary>
        /// Ternary raster-operation codes passed as BitBlt's rop argument, named after the GDI
        /// constants of the same names.
        /// </summary>
        internal static int SRCCOPY = 13369376;
        /// <summary>
        /// BI_RGB marks the DIB as uncompressed, and DIB_RGB_COLORS tells CreateDIBSection that
        /// cols holds literal RGB entries rather than palette indices.
        /// </summary>
        internal static uint BI_RGB = 0;
        internal static uint DIB_RGB_COLORS = 0;
        internal static int NOTSRCCOPY = 3342344;
        internal static int SRCAND = 8913094;
        internal static int SRCPAINT = 15597702;
        #endregion
        #region Structures And Enums

        /// <summary>
        /// BITMAPINFOHEADER fields followed by the colour table, in declaration order so the whole
        /// block marshals at once. biSize is set to 40, the header's size without the table.
        /// </summary>
        public struct BITMAPINFO
        {
            public uint biSize;
            public int biWidth, biHeight;
            public short biPlanes, biBitCount;
            public uint biCompression, biSizeImage;
            public int biXPelsPerMeter, biYPelsPerMeter;
            public uint biClrUsed, biClrImportant;
            /// <summary>
            /// Marshalled inline as 256 entries; every caller here allocates all 256 and fills only
            /// entries 0 and 1, matching biClrUsed of 2.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public uint[] cols;
        }
        #region enum structured
        /// <summary>
        /// Mirrors the GDI pen style flags. The style, end-cap, join and type groups each have a
        /// mask, and several members share 0, so values are meant to combine with bitwise OR. Only
        /// PS_SOLID is used here.
        /// </summary>
        public enum PenStyle
        {
            PS_SOLID = 0,
            PS_DASH = 1,
            PS_DOT = 2,
            PS_DASHDOT = 3,
            PS_DASHDOTDOT = 4,
            PS_NULL = 5,
            PS_INSIDEFRAME = 6,
            PS_USERSTYLE = 7,
            PS_ALTERNATE = 8,
            PS_STYLE_MASK = 0x0000000F,

            PS_ENDCAP_ROUND = 0x00000000,
            PS_ENDCAP_SQUARE = 0x00000100,
            PS_ENDCAP_FLAT = 0x00000200,
            PS_ENDCAP_MASK = 0x00000F00,

            PS_JOIN_ROUND = 0x00000000,
            PS_JOIN_BEVEL = 0x00001000,
            PS_JOIN_MITER = 0x00002000,
            PS_JOIN_MASK = 0x0000F000,

            PS_COSMETIC = 0x00000000,
            PS_GEOMETRIC = 0x00010000,
            PS_TYPE_MASK = 0x000F0000
        }
        #endregion
        #endregion
        #region Methods

        /// <summary>
        /// Builds a colour value from its red, green and blue components.
        /// </summary>
        /// <param name="r">Red</param>
        /// <param name="g">Green</param>
        /// <param name="b">Blue</param>
        /// <returns></returns>
        internal static uint MAKERGB(int r, int g, int b)
        {
            // Packs blue into the low byte, green into the next and red into bits 16 to 23, the
            // layout of a colour-table entry; each part is masked to 0-255 first. Example:
            // MAKERGB(1, 2, 3) = 3 | 2<<8 | 1<<16 = 66051, and a part of 256 wraps to 0.
            return (uint)((b & 255) | ((g & 255) << 8) | ((r & 255) << 16));
        }


        /// <summary> 
        /// This method converts the image to a black and white (1 bit per pixel) bitmap
        /// </summary>
        /// <param name="b"></param>
        internal static Bitmap ConvertToMonochrome(Bitmap b)
        {

            // The last LogFunctionStart argument matches the number of LogParameter calls that
            // follow, here one.
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("CBitMap.ConvertToMonochrome", null, 1);
                Logger.m_log.LogParameter("object", b);
            }

            // Stays null if anything throws before FromHbitmap, so callers must allow a null
            // result; exceptions are logged, not rethrown.
            Bitmap newBitmap = null;
            try
            {
                int cx = b.Width;
                int cy = b.Height;

                // GetHbitmap yields a GDI bitmap handle that this method deletes at the end.
                IntPtr hBitmap = b.GetHbitmap();

                BITMAPINFO bmi = new BITMAPINFO();

                bmi.biSize = 40;
                bmi.biWidth = cx;
                bmi.biHeight = cy;
                bmi.biPlanes = 1;
                bmi.biBitCount = 1;
                bmi.biCompression = BI_RGB;
                // Rounds the width up to a multiple of 8 pixels so each row fills whole bytes,
                // then counts bytes. For cx = 10 and cy = 4: (17 & ~7) = 16, 16 * 4 = 64 bits, 64
                // / 8 = 8 bytes.
                bmi.biSizeImage = (uint)((((cx + 7) & ~7) * cy) / 8);
                bmi.biXPelsPerMeter = 1000000;
                bmi.biYPelsPerMeter = 1000000;

                // Two colours used and both important, matching the two table entries: index 0
                // black, index 1 white.
                uint colr = 2;
                bmi.biClrUsed = colr;
                bmi.biClrImportant = colr;

                bmi.cols = new uint[256];
                bmi.cols[0] = MAKERGB(0, 0, 0);
                bmi.cols[1] = MAKERGB(255, 255, 255);


                IntPtr bits0;
                // hdc receives the handle of the new 1-bit DIB section; it is selected into
                // hdcTemp and later passed to FromHbitmap, while bits0 is not read.
                IntPtr hdc = CreateDIBSection(IntPtr.Zero, ref bmi, DIB_RGB_COLORS, out bits0, IntPtr.Zero, 0);
                // The screen DC serves only as the template for the two memory DCs and is released
                // at the end.
                IntPtr sdc = GetDC(IntPtr.Zero);
                IntPtr hdcScreen = CreateCompatibleDC(sdc);
                SelectObject(hdcScreen, hBitmap);

                IntPtr hdcTemp = CreateCompatibleDC(sdc);
                // With the DIB selected, hdcTemp is the blit target. Copying colour pixels into a
                // 1-bit surface makes GDI turn pixels equal to the source DC's background colour
                // white and all others black.
                SelectObject(hdcTemp, hdc);
                // Perform the final BitBlt

                BitBlt(hdcTemp, 0, 0, cx, cy, hdcScreen, 0, 0, SRCCOPY);


                // The managed result is built from the 1-bit DIB before its handle is deleted
                // below.
                try
                {
                    newBitmap = Image.FromHbitmap(hdc);
                }
                finally
                {
                    // The DCs are deleted first so neither bitmap is still selected into a DC
                    // when DeleteObject runs.
                    DeleteDC(hdcScreen);
                    DeleteDC(hdcTemp);
                    ReleaseDC(IntPtr.Zero, sdc);
                    DeleteObject(hBitmap);
                    DeleteObject(hdc);
                }
            }
            catch (Exception ex)
            {
                Logger.HandleRADError(ex, "Error in CBitMap.ConvertToMonochrome");
            }
            
            // The result is logged even when it is null after a failure.
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogParameter("Out", newBitmap);
                Logger.m_log.LogFunctionEnd("CBitMap.ConvertToMonochrome");
            }
            return newBitmap;
        } 
        /// <summary> 
        /// This method changes background color of the image
        /// Used for transparency effect
        /// </summary>
        /// <param name="objBitmap"></param>
        /// <param name="lOldBkColor"></param>
        /// <param name="lNewBkColor"></param>
        internal static void ChangeBitmapColor(ref Bitmap objBitmap, ref int lOldBkColor, ref int lNewBkColor)
        {

            if (Logger.m_log.IsLogging())
            {
                // Three parameters logged, matching the count passed here.
                Logger.m_log.LogFunctionStart("CBitMap.ChangeBitmapColor", null, 3);
                Logger.m_log.LogParameter("object", objBitmap);
                Logger.m_log.LogParameter("System.Int32",lOldBkColor);
                Logger.m_log.LogParameter("System.Int32", lNewBkColor);
            }

            int cx = 0;
            int cy = 0;
            int TransparentColor = 0;
            try
            {
                cx = objBitmap.Width;
                cy = objBitmap.Height;

                // LhdcTemp holds the colour copy. Three DIBs follow: 1-bit hbmTrans in LhdcScreen
                // for the raw mask, 1-bit Lhbm_Mask in Lhdcm for its inverse, and 32-bit
                // Lhbm_Image in Lhdci for the fill colour.
                IntPtr hBitmap = objBitmap.GetHbitmap();

                IntPtr LhdcTemp;
                IntPtr LhdcScreen;
                IntPtr Lhdcm;
                IntPtr Lhdci;
                IntPtr Lhdca;

                IntPtr sdc = GetDC(IntPtr.Zero);

                LhdcTemp = CreateCompatibleDC(sdc);
                SelectObject(LhdcTemp, hBitmap);

                LhdcScreen = CreateCompatibleDC(sdc);

                // tbmi and bmi are filled identically and sbmi differs only in its 32-bit depth,
                // so all three DIBs share the source's width and height.
                BITMAPINFO tbmi = new BITMAPINFO();

                tbmi.biSize = 40;
                tbmi.biWidth = cx;
                tbmi.biHeight = cy;
                tbmi.biPlanes = 1;
                tbmi.biBitCount = 1;
                tbmi.biCompression = BI_RGB;
                tbmi.biSizeImage = (uint)((((cx + 7) & ~7) * cy) / 8);
                tbmi.biXPelsPerMeter = 1000000;
                tbmi.biYPelsPerMeter = 1000000;

                uint colr = 2;
                tbmi.biClrUsed = colr;
                tbmi.biClrImportant = colr;

                tbmi.cols = new uint[256];
                tbmi.cols[0] = MAKERGB(0, 0, 0);
                tbmi.cols[1] = MAKERGB(255, 255, 255);

                IntPtr bits0;
                IntPtr hbmTrans = CreateDIBSection(IntPtr.Zero, ref tbmi, DIB_RGB_COLORS, out bits0, IntPtr.Zero, 0);


                SelectObject(LhdcScreen, hbmTrans);


                Lhdcm = CreateCompatibleDC(sdc);

                BITMAPINFO bmi = new BITMAPINFO();

                bmi.biSize = 40;
                bmi.biWidth = cx;
                bmi.biHeight = cy;
                bmi.biPlanes = 1;
                bmi.biBitCount = 1;
                bmi.biCompression = BI_RGB;
                bmi.biSizeImage = (uint)((((cx + 7) & ~7) * cy) / 8);
                bmi.biXPelsPerMeter = 1000000;
                bmi.biYPelsPerMeter = 1000000;

                colr = 2;
                bmi.biClrUsed = colr;
                bmi.biClrImportant = colr;

                bmi.cols = new uint[256];
                bmi.cols[0] = MAKERGB(0, 0, 0);
                bmi.cols[1] = MAKERGB(255, 255, 255);

                IntPtr Lhbm_Mask = CreateDIBSection(IntPtr.Zero, ref bmi, DIB_RGB_COLORS, out bits0, IntPtr.Zero, 0);
                SelectObject(Lhdcm, Lhbm_Mask);

                // Unlike the others, Lhdci is made compatible with LhdcTemp rather than with the
                // screen DC.
                Lhdci = CreateCompatibleDC(LhdcTemp);

                BITMAPINFO sbmi = new BITMAPINFO();

                sbmi.biSize = 40;
                sbmi.biWidth = cx;
                sbmi.biHeight = cy;
                sbmi.biPlanes = 1;
                sbmi.biBitCount = 32;
                sbmi.biCompression = BI_RGB;
                sbmi.biSizeImage = (uint)(cx * cy * 4);
                sbmi.biXPelsPerMeter = 1000000;
                sbmi.biYPelsPerMeter = 1000000;

                uint colr1 = 2;
                sbmi.biClrUsed = colr1;
                sbmi.biClrImportant = colr1;

                sbmi.cols = new uint[256];
                sbmi.cols[0] = MAKERGB(0, 0, 0);
                sbmi.cols[1] = MAKERGB(255, 255, 255);

                IntPtr Lhbm_Image = CreateDIBSection(IntPtr.Zero, ref sbmi, DIB_RGB_COLORS, out bits0, IntPtr.Zero, 0);
                SelectObject(Lhdci, Lhbm_Image);

                // Pen and brush both use lNewBkColor, so Rectangle outlines and fills the whole
                // 0,0 to cx,cy area of Lhbm_Image with it. That DIB is 32 bits per pixel, so the
                // colour is kept.
                Lhdca = CreatePen(PenStyle.PS_SOLID, 0, lNewBkColor);
                IntPtr LhBrushOld = CreateSolidBrush(lNewBkColor);
                SelectObject(Lhdci, Lhdca);
                SelectObject(Lhdci, LhBrushOld);

                Rectangle(Lhdci, 0, 0, cx, cy);

                // A non-zero lOldBkColor becomes the source DC's background colour for one blit,
                // so only pixels of that colour turn white in the mask. SetBkColor returns the
                // previous colour, which the second call restores. With 0, the DC's existing
                // background colour decides instead.
                if (lOldBkColor != 0)
                {
                    TransparentColor = SetBkColor(LhdcTemp, lOldBkColor);
                    // Build mask based on transparent color
                    BitBlt(LhdcScreen, 0, 0, cx, cy, LhdcTemp, 0, 0, SRCCOPY);
                    TransparentColor = SetBkColor(LhdcTemp, TransparentColor);
                }
                else
                {
                    // Build mask based on transparent color
                    BitBlt(LhdcScreen, 0, 0, cx, cy, LhdcTemp, 0, 0, SRCCOPY);
                }

                // NOTSRCCOPY writes the inverted mask into Lhdcm: background pixels become black
                // and all others white.
                BitBlt(Lhdcm, 0, 0, cx, cy, LhdcScreen, 0, 0, NOTSRCCOPY);
                // SRCAND keeps the fill in Lhdci only where the mask is white, the background, and
                // clears the rest to black.
                BitBlt(Lhdci, 0, 0, cx, cy, LhdcScreen, 0, 0, SRCAND);
                // ANDing the colour bitmap with the inverted mask blackens its background pixels
                // and leaves the rest unchanged.
                BitBlt(LhdcTemp, 0, 0, cx, cy, Lhdcm, 0, 0, SRCAND);
                // SRCPAINT ORs the two halves: fill on the background and original pixels
                // elsewhere, each half black where the other has content.
                BitBlt(Lhdci, 0, 0, cx, cy, LhdcTemp, 0, 0, SRCPAINT);
                // Copies the merged result back into the bitmap selected in LhdcTemp. The five
                // blits must run in this order, because each reads an earlier one's output.
                BitBlt(LhdcTemp, 0, 0, cx, cy, Lhdci, 0, 0, SRCCOPY);
                DeleteDC(LhdcTemp);
                DeleteDC(LhdcScreen);
                DeleteDC(Lhdcm);
                DeleteDC(Lhdci);
                ReleaseDC(IntPtr.Zero, sdc);
                try
                {
                    objBitmap = Image.FromHbitmap(hBitmap);
                }
                finally
                {
                    DeleteObject(hBitmap);
                    DeleteObject(hbmTrans);
                    DeleteObject(Lhbm_Mask);
                    DeleteObject(Lhbm_Image);
                    DeleteObject(Lhdca);
                    DeleteObject(LhBrushOld);
                }
            }

            catch (Exception ex)
            {
                Logger.HandleRADError(ex, "Error in CBitMap.ChangeBitmapColor");
            }
            
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionEnd("CBitMap.ChangeBitmapColor");
            }

        }
        #endregion

    }
}
