/*
 * Connects the synchronize window to its SyncCablesViewModel: errors are shown and logged, a
 * successful sync shows a resource message, and the view model can close the window. The window is
 * owned by the host application's window, and F1 opens help.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Valnovex.Spel.Logging;
using Valnovex.Spel.WPF.Utilities;
using SpelUtilities;

namespace Valnovex.Spel.Cables.Glands.Synchronize
{
    /// <summary>
    /// Interaction logic for SyncGlands.xaml
    /// </summary>
    partial class SyncGlands
    {
        public SyncGlands()
        {
            InitializeComponent();
            Loaded += SyncGlands_Loaded;
        }

        /// <summary>
        /// DataContext must already be a SyncCablesViewModel when Loaded fires, or the cast throws.
        /// </summary>
        private void SyncGlands_Loaded(object sender, RoutedEventArgs e)
        {
            var vm = ((SyncCablesViewModel) DataContext);
            vm.ExceptionOccured += vm_ExceptionOccured;
            vm.RequestClose += vm_RequestClose;
            vm.SyncCompleted += vm_SyncCompleted;
            vm.BeginProcess += vm_BeginProcess;
        }

        private void vm_BeginProcess(object sender, EventArgs e)
        {
        }

        private void vm_SyncCompleted(object sender, EventArgs e)
        {
            var mesg = SpelUtilities.Resource.GetResource(ResourcesCompNames.CablesSpel).GetString(319);
            MessageBox.Show(mesg, Title,MessageBoxButton.OK, MessageBoxImage.Information);
        }

        private void vm_RequestClose(object sender, EventArgs e)
        {
            Close();
        }

        private void vm_ExceptionOccured(object sender, ViewModelExceptionEventArgs e)
        {
            // The error message is shown to the user and the full exception is also written to
            // QuickLog.
            MessageBox.Show(e.Exception.Message, Title, MessageBoxButton.OK, MessageBoxImage.Error);
            QuickLog.Write(e.Exception);
        }

        /// <summary>
        /// Removing the icon waits until the native window exists, which is the point when
        /// OnSourceInitialized runs.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            Helpers.RemoveIcon(this);
        }

        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F1)
            {
                var vm = (SyncCablesViewModel)DataContext;
                vm.HelpExecute(null);
            }
        }

        /// <summary>
        /// The wheel event is marked handled so the ListView's own scrolling doesn't consume it. It
        /// is then raised again as a bubbling MouseWheel event starting at the ListView, so an
        /// enclosing scroll container receives it.
        /// </summary>
        private void ListView_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            e.Handled = true;
            var eventArg = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta);
            eventArg.RoutedEvent = MouseWheelEvent;
            ((ListView)sender).RaiseEvent(eventArg);
        }

        /// <summary>
        /// Setting the native owner to the host application's window handle ties this WPF window to
        /// that window, keeping it above its owner.
        /// </summary>
        private void Window_Initialized(object sender, EventArgs e)
        {
            var owner = new System.Windows.Interop.WindowInteropHelper(this);
            owner.Owner = new IntPtr(GlandSync.ApplicationMgr.RADApplication.HWnd);
        }
    }
}
