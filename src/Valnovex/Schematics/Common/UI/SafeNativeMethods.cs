/*
 * Window calls the WPF views make on their native window: hiding the title bar's icon and close box,
 * and centring a window on the host's window.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace Valnovex.Schematics.Common.UI
{
    internal static class SafeNativeMethods
    {
        /// <summary>
        /// Index -16 selects the window's style bits for GetWindowLong and SetWindowLong.
        /// </summary>
        private const int GWL_STYLE = -16;
        /// <summary>
        /// With this bit cleared, the title bar loses its system menu, and with it the icon and the
        /// close box.
        /// </summary>
        private const int WS_SYSMENU = 0x80000;

        [StructLayout(LayoutKind.Sequential)]
        private struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        [DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool GetWindowRect(HandleRef hWnd, out RECT lpRect);

        public static void HideIconAndCloseButton(Window window)
        {
            IntPtr hwnd = new WindowInteropHelper(window).Handle;
            // Reads the style, clears only that bit and writes the other bits back unchanged.
            SetWindowLong(hwnd, GWL_STYLE, GetWindowLong(hwnd, GWL_STYLE) & ~WS_SYSMENU);
        }

        public static void CenterWindowToOwner(HandleRef owner, Window window)
        {
            RECT rect;
            // Without an owner handle or the owner's rectangle, the window keeps its own startup
            // placement.
            if (owner.Handle == IntPtr.Zero || !GetWindowRect(owner, out rect))
            {
                return;
            }
            window.WindowStartupLocation = WindowStartupLocation.Manual;
            // An owner spanning 100 to 900 and a window 400 wide give Left = 100 + (800 - 400) / 2
            // = 300; Top is worked out the same way from the heights.
            window.Left = rect.Left + (rect.Right - rect.Left - window.Width) / 2;
            window.Top = rect.Top + (rect.Bottom - rect.Top - window.Height) / 2;
        }
    }
}
