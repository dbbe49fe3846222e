/*
 * Static WPF helpers for hosting the dialogs. ShowWindowDialog initializes a view model, binds it
 * and shows the window modally with keyboard interop for a Windows Forms host. TryFindParent and
 * GetParentObject walk up the logical and visual trees, which Localizer uses to find an inherited
 * resource name. RemoveIcon strips the title-bar icon through Win32 calls.
 */
using System;
using System.Windows;
using System.Windows.Forms.Integration;
using System.Windows.Interop;
using Valnovex.Spel.ApplicationManager;
using Valnovex.Spel.BO.Common;
using SpelUtilities;

namespace Valnovex.Spel.WPF.Utilities
{
    public static class Helpers
    {
        public static void ShowWindowDialog(Window window, ViewModelBase vm)
        {
            if (window == null)
                throw new ArgumentNullException("window", "window is null.");

            if (vm == null)
                throw new ArgumentNullException("vm", "vm is null.");

            // Initialize runs before the view model becomes the DataContext, so the first binding
            // pass already reads initialized state.
            vm.Initialize();

            window.DataContext = vm;

            // Enables keyboard input for a WPF window running under a Windows Forms message loop;
            // ShowDialog then blocks until the window closes.
            ElementHost.EnableModelessKeyboardInterop(window);
            window.ShowDialog();
        }

        /// <summary>
        /// Recurses upward through GetParentObject until an ancestor of type T is found, and
        /// returns null at the top of the tree. Every element is a DependencyObject, so with T =
        /// DependencyObject this returns the immediate parent.
        /// </summary>
        public static T TryFindParent<T>(this DependencyObject child) where T : DependencyObject
        {
            DependencyObject parentObject = child.GetParentObject();

            if (parentObject == null)
                return null;

            T parent = parentObject as T;
            if (parent != null)
                return parent;

            return TryFindParent<T>(parentObject);
        }

        public static DependencyObject GetParentObject(this DependencyObject child)
        {
            if (child == null)
                return null;

            // Content elements are not Visuals, so their parent comes from ContentOperations, with
            // the logical Parent as a fallback.
            ContentElement contentElement = child as ContentElement;
            if (contentElement != null)
            {
                var parentContentElement = ContentOperations.GetParent(contentElement);
                if (parentContentElement != null)
                {
                    return parentContentElement;
                }

                var fce = contentElement as FrameworkContentElement;
                return fce != null ? fce.Parent : null;
            }

            var frameworkElement = child as FrameworkElement;
            if (frameworkElement != null)
            {
                var parent = frameworkElement.Parent;
                if (parent != null)
                {
                    return parent;
                }
            }

            // Reached when a FrameworkElement has no logical parent, such as a template part; the
            // visual parent is used instead.
            var visual = child as System.Windows.Media.Visual;
            if (visual != null)
                return System.Windows.Media.VisualTreeHelper.GetParent(child);

            return null;
        }

        /// <summary>
        /// Remove the icon from a window.
        /// </summary>
        /// <param name="window">The window for which to remove the icon.</param>
        public static void RemoveIcon(Window window)
        {
            RemoveIcon((new WindowInteropHelper(window)).Handle);
        }

        /// <summary>
        /// Remove the icon from the window with this handle (101 passes its window's handle).
        /// </summary>
        public static void RemoveIcon(IntPtr hwnd)
        {

            const int GWL_EXSTYLE = (-20);
            const int WS_EX_DLGMODALFRAME = 1;
            const int SWP_NOSIZE = 0x0001;
            const int SWP_NOMOVE = 0x0002;
            const int SWP_NOZORDER = 0x0004;
            const int SWP_FRAMECHANGED = 0x0020;
            const uint WM_SETICON = 0x0080;

            // Change the extended window style to not show an icon in the title bar
            int exStyle = WinApiUtils.GetWindowLong(hwnd, GWL_EXSTYLE);
            WinApiUtils.SetWindowLong(hwnd, GWL_EXSTYLE, exStyle | WS_EX_DLGMODALFRAME);

            // Update the window's non-client area to reflect the changes
            WinApiUtils.SetWindowPos(hwnd, IntPtr.Zero, 0, 0, 0, 0,
                SWP_NOMOVE | SWP_NOSIZE | SWP_NOZORDER | SWP_FRAMECHANGED);

            // Hide the icon
            WinApiUtils.SendMessage(hwnd, WM_SETICON, IntPtr.Zero, IntPtr.Zero);
        }
    }
}
