/*
 * Takes buttons off a WPF window's title bar once it has its handle: the minimize and maximize
 * boxes, or the whole system menu (with the close box), through the window's Win32 style.
 */
using System.Windows;
using System.Windows.Interop;
using SpelUtilities;

namespace Valnovex.Spel.SPELWPFControls
{
    public static class WpfWindowHelper
    {
        private const int GWL_STYLE = -16;
        private const int WS_MAXIMIZEBOX = 0x10000;
        private const int WS_MINIMIZEBOX = 0x20000;
        private const int WS_SYSMENU = 0x80000;

        public static void HideMinimizeAndMaximizeBoxes(Window window)
        {
            RemoveStyle(window, WS_MINIMIZEBOX | WS_MAXIMIZEBOX);
        }

        public static void HideSysMenu(Window window)
        {
            RemoveStyle(window, WS_SYSMENU);
        }

        private static void RemoveStyle(Window window, int style)
        {
            var hwnd = new WindowInteropHelper(window).Handle;
            WinApiUtils.SetWindowLong(hwnd, GWL_STYLE, WinApiUtils.GetWindowLong(hwnd, GWL_STYLE) & ~style);
        }
    }
}
