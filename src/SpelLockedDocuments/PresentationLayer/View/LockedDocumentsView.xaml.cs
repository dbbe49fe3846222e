/*
 * Hosts the dialog as a COM-visible WPF window that an external caller opens with a connection, an
 * owner window handle and the user's rights. Open builds the view model, stores the rights on it,
 * binds it as DataContext and shows the window modally. Native window setup waits for
 * SourceInitialized, when a handle exists, to strip the title-bar icon and the minimize and
 * maximize buttons. Loaded then subscribes to the view model's error event, so DataContext must
 * already be set by the time the window loads. Key handling maps F1 to the view model's help and
 * Escape to closing.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Runtime.InteropServices;
using Valnovex.BELTEVIK;
using Valnovex.Spel.BO.Common;
using Valnovex.Spel.Logging;
using Valnovex.Spel.WPF.Utilities;
using SpelUtilities;
using SpelLockedDocuments.PresentationLayer.ViewModel;

namespace SpelLockedDocuments.PresentationLayer.View
{
    [ComSourceInterfaces(typeof(ILockedDocumentsView))]
    [ComVisible(true)]
    [Guid("00963C1C-A01F-4C3F-8751-011A7F5E8800")]
    [ClassInterface(ClassInterfaceType.None)]
    /// <summary>
    /// Interaction logic for LockedDocumentsView.xaml
    /// </summary>
    public partial class LockedDocumentsView: Window, ILockedDocumentsView
    {
        /// <summary>
        /// Index of the window style in the window data.
        /// </summary>
        private const int GWL_STYLE = -16;

        /// <summary>
        /// Window style of the minimize button.
        /// </summary>
        private const int WS_MINIMIZEBOX = 0x20000;

        /// <summary>
        /// Window style of the maximize button.
        /// </summary>
        private const int WS_MAXIMIZEBOX = 0x10000;

        /// <summary>
        /// Initializes a new instance of the LockedDocumentsView class.
        /// </summary>
        public LockedDocumentsView()
        {
            InitializeComponent();
            // The native handle only exists from SourceInitialized onward, so the style bits can't
            // be changed here in the constructor.
            SourceInitialized += (x, y) =>
            {
                HideMinimizeAndMaximizeButtons();
            };
            // Loaded fires inside ShowDialog, after Open has assigned DataContext, so the cast in
            // the handler finds the view model.
            Loaded += LockedDocumentsView_Loaded;
        }

        /// <summary>
        /// Opens Locked Documents dialog box.
        /// </summary>
        /// <param name="connectionId">The connection ID.</param>
        /// <param name="owner">
        /// A handle to the owner window of the dialog box to be created.</param>
        /// <param name="userRights">The user rights.</param>
        public void Open(int connectionId, IntPtr owner, SPUserRightsValue userRights)
        {
            try
            {
                // Setting the owner through the interop helper before ShowDialog ties this window
                // to the native host window, which WindowStartupLocation=CenterOwner uses for
                // centering.
                WindowInteropHelper helper = new WindowInteropHelper(this);
                helper.Owner = owner;
                //get bo factory
                IBOFactory factory = Valnovex.Spel.BO.Factory.BOFactory;

                //create view model instance
                LockedDocumentViewModel viewModel = new LockedDocumentViewModel(factory, connectionId);
                //Set user rights
                LockedDocumentViewModel.UserRights = userRights;

                //set view model
                DataContext = viewModel;

				//show dialog
				ShowDialog();		

			}
			catch (Exception)
            {
                // Any failure while opening the BO, loading the list or showing the dialog ends
                // here. The user sees a message read from a resource string, and the exception
                // object itself is discarded.
                string message = Resource.GetResource(ResourcesCompNames.spelPropertyManager).GetString(1362);
                MessageBox.Show(message, Title, MessageBoxButton.OK, MessageBoxImage.Hand);
                
            }
        }

        /// <summary>
        /// Raises the System.Windows.Window.SourceInitialized event.
        /// </summary>
        /// <param name="e">A System.EventArgs that contains the event data.</param>
        protected override void OnSourceInitialized(EventArgs e)
        {
            // The base call raises SourceInitialized, so the constructor's handler hides the
            // buttons before the icon is removed.
            base.OnSourceInitialized(e);
            RemoveIcon();
        }


        /// <summary>
        /// Removes the icon from the title bar.
        /// </summary>
        private void RemoveIcon()
        {
            IntPtr hwnd = (new WindowInteropHelper(this)).Handle;
            Valnovex.Spel.WPF.Utilities.Helpers.RemoveIcon(hwnd);
        }

        /// <summary>
        /// Invokes Help when F1 key is pressed and Window is closed when Escape is pressed.
        /// </summary>
        /// <param name="sender">Object which sends the event.</param>
        /// <param name="e">KeyEventArgs </param>
        private void OnWindowKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F1)
            {
                // The cast assumes DataContext is the view model set in Open; Help ignores its
                // argument, so null is passed.
                LockedDocumentViewModel viewModel = (LockedDocumentViewModel)this.DataContext;
                viewModel.Help(null);
            }

            if (e.Key == Key.Escape)
            {
                // Escape closes the window directly here, without going through the Close button's
                // command.
                this.Close();
            }
        }

        /// <summary>
        /// Hides minimize and maximize buttons.
        /// </summary>
        private void HideMinimizeAndMaximizeButtons()
        {
            IntPtr hwnd = (new WindowInteropHelper(this)).Handle;
            // Reads the current style bits and clears only the two button flags with a mask before
            // writing the style back. For example, a style holding both 0x20000 and 0x10000 loses
            // exactly those bits and keeps every other bit.
            var value = WinApiUtils.GetWindowLong(hwnd, GWL_STYLE);
            WinApiUtils.SetWindowLong(hwnd, GWL_STYLE, (int)(value & ~WS_MINIMIZEBOX & ~WS_MAXIMIZEBOX));
        }

        /// <summary>
        /// Event handler of loaded event of Locked Documents dialog
        /// </summary>
        /// <param name="sender">Object which sends the event.</param>
        /// <param name="e">RoutedEventArgs</param>
        private void LockedDocumentsView_Loaded(object sender, RoutedEventArgs e)
        {
            // Subscribing here rather than in the constructor is needed because DataContext is
            // only set later, in Open.
            LockedDocumentViewModel viewModel = (LockedDocumentViewModel)this.DataContext;
            viewModel.ExceptionOccured += vm_ExceptionOccured;
        }

        /// <summary>
        /// Handles the ExceptionOccured event of the error.
        /// </summary>
        /// <param name="sender">Object which sends the event.</param>
        /// <param name="e">ViewModelExceptionEventArgs</param>
        private void vm_ExceptionOccured(object sender, ViewModelExceptionEventArgs e)
        {
            Exception ex = e.Exception;
            // Writes the exception to the log and then throws it onward from this handler, so a
            // failure the view model reports through the event does not stop here.
            QuickLog.Write(ex);
            throw ex;
        }

    }
}
