/*
 * Converts bitmaps to 1-bit black-and-white images and swaps one background colour for another
 * using GDI calls. Both methods work the same way: they get a GDI handle for the managed bitmap,
 * build DIB sections (the 1-bit ones share one two-entry black/white palette), select each into a
 * memory DC, and combine them with BitBlt raster operations. ConvertToMonochrome does a single copy
 * into a 1-bit DIB. ChangeBitmapColor builds a mask and combines it with a rectangle filled in a
 * 32-bit DIB, in a fixed order. Every step is wrapped in logger start/end calls, and any exception
 * goes to Logger.HandleRADError instead of reaching the caller.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using Valnovex.RAD2D.Components.ErrorLogger;

namespace Valnovex.RAD2D.Components
{
    internal static class CBitMap
    {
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
        [DllImport("gdi32.dll")]
        private static extern IntPtr CreatePen(PenStyle nPenStyle, int nWidth, int crColor);
        [DllImport("gdi32.dll")]
        private static extern IntPtr CreateSolidBrush(int crColor);
        [DllImport("gdi32.dll")]
        private static extern int Rectangle(IntPtr hdc, int X1, int Y1, int X2, int Y2);
        [DllImport("gdi32.dll")]
        private static extern int SetBkColor(IntPtr hdc, int crColor);
        /// <summary>
        /// Raster-operation codes passed to BitBlt: SRCCOPY copies the source, NOTSRCCOPY copies it
        /// inverted, SRCAND ANDs it into the destination and SRCPAINT ORs it in.
        /// </summary>
        internal static int SRCCOPY = 0xCC0020, NOTSRCCOPY = 0x330008, SRCAND = 0x8800C6, SRCPAINT = 0xEE0086;
        internal static uint BI_RGB = 0, DIB_RGB_COLORS = 0;

        /// <summary>
        /// A bitmap header followed by a fixed 256-entry colour table marshalled inline; biSize is
        /// set to 40, the size of the header fields alone.
        /// </summary>
        public struct BITMAPINFO
        {
            public uint biSize;
            public int biWidth, biHeight;
            public short biPlanes, biBitCount;
            public uint biCompression, biSizeImage;
            public int biXPelsPerMeter, biYPelsPerMeter;
            public uint biClrUsed, biClrImportant;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public uint[] cols;
        }

        public enum PenStyle
        {
            PS_SOLID, PS_DASH, PS_DOT, PS_DASHDOT, PS_DASHDOTDOT, PS_NULL, PS_INSIDEFRAME, PS_USERSTYLE, PS_ALTERNATE,
            PS_STYLE_MASK = 0x0000000F, PS_ENDCAP_ROUND = 0x00000000, PS_ENDCAP_SQUARE = 0x00000100, PS_ENDCAP_FLAT = 0x00000200,
            PS_ENDCAP_MASK = 0x00000F00, PS_JOIN_ROUND = 0x00000000, PS_JOIN_BEVEL = 0x00001000, PS_JOIN_MITER = 0x00002000,
            PS_JOIN_MASK = 0x0000F000, PS_COSMETIC = 0x00000000, PS_GEOMETRIC = 0x00010000, PS_TYPE_MASK = 0x000F0000
        }

        /// <summary>
        /// Packs blue into the low byte, green into bits 8–15 and red into bits 16–23, the entry
        /// order a DIB colour table uses; each part is masked to 0–255, so MAKERGB(256, 0, 0) gives
        /// 0.
        /// </summary>
        internal static uint MAKERGB(int r, int g, int b)
        {
            return (uint)((b & 0xff) | ((g & 0xff) << 8) | ((r & 0xff) << 16));
        }

        /// <summary>
        /// Returns a 1-bit copy of b, or null if a step fails before the new image is created; b
        /// itself is left untouched.
        /// </summary>
        internal static System.Drawing.Bitmap ConvertToMonochrome(System.Drawing.Bitmap b)
        {
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("CBitMap.ConvertToMonochrome", null, 1);
                Logger.m_log.LogParameter("object", b);
            }
            System.Drawing.Bitmap objRetVal = null;
            try
            {
                int iWidth = 0, iHeight = 0;
                IntPtr hmemdc = (IntPtr)0, hdc = (IntPtr)0, hMemDC2 = (IntPtr)0, bits = (IntPtr)0, hbmOld = (IntPtr)0;
                BITMAPINFO bmi = new BITMAPINFO();
                iWidth = b.Width; iHeight = b.Height;
                // GetHbitmap creates a separate GDI bitmap that the caller owns, which is why it
                // is deleted at the end.
                hmemdc = b.GetHbitmap();
                bmi.biSize = 40; bmi.biWidth = iWidth; bmi.biHeight = iHeight; bmi.biPlanes = 1;
                // Row width is rounded up to a multiple of 8 pixels, then converted from bits to
                // bytes: for width 10 and height 5, (10+7)&~7 = 16, and 16*5/8 = 10 bytes.
                bmi.biBitCount = 1; bmi.biCompression = BI_RGB; bmi.biSizeImage = (uint)(((iWidth + 7L & 0xFFFFFFF8) * iHeight) / 8);
                bmi.biXPelsPerMeter = 1000000; bmi.biYPelsPerMeter = 1000000;
                bmi.biClrUsed = 2; bmi.biClrImportant = 2;
                bmi.cols = new uint[256];
                // Palette index 0 is black and index 1 is white; every pixel of the new DIB is one
                // of these two.
                bmi.cols[0] = MAKERGB(0, 0, 0);
                bmi.cols[1] = MAKERGB(255, 255, 255);
                IntPtr m_hBmp = CreateDIBSection((IntPtr)0, ref bmi, DIB_RGB_COLORS, out bits, (IntPtr)0, 0);
                hdc = GetDC((IntPtr)0);
                hbmOld = CreateCompatibleDC(hdc);
                SelectObject(hbmOld, hmemdc);
                hMemDC2 = CreateCompatibleDC(hdc);
                SelectObject(hMemDC2, m_hBmp);
                // Because the destination is 1-bit, GDI maps each source pixel to one of the two
                // palette colours during the copy.
                BitBlt(hMemDC2, 0, 0, iWidth, iHeight, hbmOld, 0, 0, SRCCOPY);
                // FromHbitmap makes a managed copy, so the GDI objects below can be released after
                // this call.
                try
                {
                    objRetVal = System.Drawing.Image.FromHbitmap(m_hBmp);
                }
                finally
                {
                    DeleteDC(hbmOld);
                    DeleteDC(hMemDC2);
                    ReleaseDC((IntPtr)0, hdc);
                    DeleteObject(hmemdc);
                    DeleteObject(m_hBmp);
                }
            }
            catch (System.Exception ex)
            {
                // The error is logged and swallowed; the method still returns objRetVal, which
                // stays null if the failure came before the image was built.
                Logger.HandleRADError(ex, "Error in CBitMap.ConvertToMonochrome");
            }
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogParameter("Out", objRetVal);
                Logger.m_log.LogFunctionEnd("CBitMap.ConvertToMonochrome");
            }
            return objRetVal;
        }

        /// <summary>
        /// Replaces lOldBkColor with lNewBkColor through three DIBs: 1-bit hBufDC holds where the
        /// source matches the old background, 1-bit hMaskDC holds that mask inverted, and 32-bit
        /// hNewObj holds the fill colour. The three are combined into the DC holding the bitmap's
        /// GDI copy.
        /// </summary>
        internal static void ChangeBitmapColor(ref System.Drawing.Bitmap objBitmap, ref int lOldBkColor, ref int lNewBkColor)
        {
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("CBitMap.ChangeBitmapColor", null, 3);
                Logger.m_log.LogParameter("object", objBitmap);
                Logger.m_log.LogParameter("System.Int32", lOldBkColor);
                Logger.m_log.LogParameter("System.Int32", lNewBkColor);
            }
            try
            {
                int iWidth = 0, iHeight = 0, lTemp = 0;
                IntPtr lPen = (IntPtr)0, lBrush = (IntPtr)0;

                IntPtr hOrigBmp = (IntPtr)0, hSrcDC = (IntPtr)0, hMaskDC = (IntPtr)0, hNewBmp = (IntPtr)0, hNewObj = (IntPtr)0, hBufBmp = (IntPtr)0, hBufDC = (IntPtr)0, m_hBmp = (IntPtr)0, hdc = (IntPtr)0;
                hOrigBmp = objBitmap.GetHbitmap();
                BITMAPINFO bmi = new BITMAPINFO();
                hdc = GetDC((IntPtr)0);
                hSrcDC = CreateCompatibleDC(hdc);
                IntPtr phdc = (IntPtr)0;
                SelectObject(hSrcDC, hOrigBmp);
                hMaskDC = CreateCompatibleDC(hdc);
                iWidth = objBitmap.Width; iHeight = objBitmap.Height;
                bmi.biSize = 40; bmi.biWidth = iWidth; bmi.biHeight = iHeight; bmi.biPlanes = 1;
                bmi.biBitCount = 1; bmi.biCompression = BI_RGB; bmi.biSizeImage = (uint)(((iWidth + 7L & 0xFFFFFFF8) * iHeight) / 8);
                bmi.biXPelsPerMeter = 1000000; bmi.biYPelsPerMeter = 1000000;
                bmi.biClrUsed = 2; bmi.biClrImportant = 2;
                bmi.cols = new uint[256];
                bmi.cols[0] = MAKERGB(0, 0, 0);
                bmi.cols[1] = MAKERGB(255, 255, 255);
                // Both mask DIBs use the same 1-bit size and black/white palette, so the later
                // blits combine them bit for bit; the fill's DIB is 32-bit, so it keeps colour.
                m_hBmp = CreateDIBSection((IntPtr)0, ref bmi, DIB_RGB_COLORS, out phdc, (IntPtr)0, 0);
                SelectObject(hMaskDC, m_hBmp);
                hBufDC = CreateCompatibleDC(hdc);
                BITMAPINFO bmi2 = new BITMAPINFO();
                bmi2.biSize = 40; bmi2.biWidth = iWidth; bmi2.biHeight = iHeight; bmi2.biPlanes = 1;
                bmi2.biBitCount = 1; bmi2.biCompression = BI_RGB; bmi2.biSizeImage = (uint)(((iWidth + 7L & 0xFFFFFFF8) * iHeight) / 8);
                bmi2.biXPelsPerMeter = 1000000; bmi2.biYPelsPerMeter = 1000000;
                bmi2.biClrUsed = 2; bmi2.biClrImportant = 2;
                bmi2.cols = new uint[256];
                bmi2.cols[0] = MAKERGB(0, 0, 0);
                bmi2.cols[1] = MAKERGB(255, 255, 255);
                hBufBmp = CreateDIBSection((IntPtr)0, ref bmi2, DIB_RGB_COLORS, out phdc, (IntPtr)0, 0);
                SelectObject(hBufDC, hBufBmp);
                hNewObj = CreateCompatibleDC(hSrcDC);
                BITMAPINFO bmi3 = new BITMAPINFO();
                bmi3.biSize = 40; bmi3.biWidth = iWidth; bmi3.biHeight = iHeight; bmi3.biPlanes = 1;
                bmi3.biBitCount = 32; bmi3.biCompression = BI_RGB; bmi3.biSizeImage = (uint)(iWidth * iHeight * 4);
                bmi3.biXPelsPerMeter = 1000000; bmi3.biYPelsPerMeter = 1000000;
                bmi3.biClrUsed = 2; bmi3.biClrImportant = 2;
                bmi3.cols = new uint[256];
                bmi3.cols[0] = MAKERGB(0, 0, 0);
                bmi3.cols[1] = MAKERGB(255, 255, 255);
                hNewBmp = CreateDIBSection((IntPtr)0, ref bmi3, DIB_RGB_COLORS, out phdc, (IntPtr)0, 0);
                SelectObject(hNewObj, hNewBmp);
                // A pen and brush of the same colour, so Rectangle fills the whole area with no
                // differently coloured border.
                lPen = CreatePen(PenStyle.PS_SOLID, 0, lNewBkColor);
                lBrush = CreateSolidBrush(lNewBkColor);
                SelectObject(hNewObj, lPen);
                SelectObject(hNewObj, lBrush);
                Rectangle(hNewObj, 0, 0, iWidth, iHeight);
                // When converting colour to 1-bit, GDI makes source pixels equal to the source
                // DC's background colour white and the others black. Setting that colour to
                // lOldBkColor selects which pixels count as background; 0 leaves the DC's current
                // background colour in effect.
                if (lOldBkColor != 0)
                {
                    lTemp = SetBkColor(hSrcDC, lOldBkColor);
                    BitBlt(hBufDC, 0, 0, iWidth, iHeight, hSrcDC, 0, 0, SRCCOPY);
                    // Puts back the previous background colour returned by the first SetBkColor,
                    // so hSrcDC keeps its earlier state.
                    lTemp = SetBkColor(hSrcDC, lTemp);
                }
                else BitBlt(hBufDC, 0, 0, iWidth, iHeight, hSrcDC, 0, 0, SRCCOPY);
                // The inverted mask is black where the old background was and white elsewhere.
                BitBlt(hMaskDC, 0, 0, iWidth, iHeight, hBufDC, 0, 0, NOTSRCCOPY);
                // AND keeps the new fill only where the buffer is white, that is on old-background
                // pixels.
                BitBlt(hNewObj, 0, 0, iWidth, iHeight, hBufDC, 0, 0, SRCAND);
                // This overwrites the source, so the buffer must already be taken from it above;
                // AND with the inverted mask clears the old-background pixels and keeps the rest.
                BitBlt(hSrcDC, 0, 0, iWidth, iHeight, hMaskDC, 0, 0, SRCAND);
                // OR merges the two disjoint parts: new fill on background pixels, original pixels
                // elsewhere.
                BitBlt(hNewObj, 0, 0, iWidth, iHeight, hSrcDC, 0, 0, SRCPAINT);
                BitBlt(hSrcDC, 0, 0, iWidth, iHeight, hNewObj, 0, 0, SRCCOPY);
                DeleteDC(hSrcDC);
                DeleteDC(hMaskDC);
                DeleteDC(hBufDC);
                DeleteDC(hNewObj);
                ReleaseDC((IntPtr)0, hdc);
                try
                {
                    objBitmap = System.Drawing.Image.FromHbitmap(hOrigBmp);
                }
                finally
                {
                    DeleteObject(hOrigBmp);
                    DeleteObject(m_hBmp);
                    DeleteObject(hBufBmp);
                    DeleteObject(hNewBmp);
                    DeleteObject(lPen);
                    DeleteObject(lBrush);
                }
            }
            catch (System.Exception ex)
            {
                Logger.HandleRADError(ex, "Error in CBitMap.ChangeBitmapColor");
            }
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionEnd("CBitMap.ChangeBitmapColor");
            }
        }
    }
}
