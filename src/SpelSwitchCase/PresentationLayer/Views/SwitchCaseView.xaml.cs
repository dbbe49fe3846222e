/*
 * Code-behind for the modal switch-case window: InitalizeView builds the view model for a
 * connection, sets it as DataContext and shows the dialog only if loading succeeded. Once the
 * window has loaded, it routes the view model's message box requests and exceptions to the UI.
 * Keyboard shortcuts map F1, Escape and Enter to help, close and switch.
 */
using SpelSwitchCase.PresentationLayer.ViewModels;
using System;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Input;
using SpelWPFNetUtil;
using SpelUtilities;
using Valnovex.Spel.Logging;
using Valnovex.Spel.WPF.Utilities;

namespace SpelSwitchCase.PresentationLayer.Views
{
    public partial class SwitchCaseView
    {
        private const int GWL_STYLE = -16;
        private const int WS_MAXIMIZEBOX = 0x10000;
        private const int WS_MINIMIZEBOX = 0x20000;

        public SwitchCaseView()
        {
            // Sets the Telerik theme for the whole application before the controls are created.
            Telerik.Windows.Controls.StyleManager.ApplicationTheme = new Telerik.Windows.Controls.Windows7Theme();
            InitializeComponent();

            SourceInitialized += (x, y) =>
            {
             
                // Needs the native window handle, which exists only once the source is
                // initialized.
                HideMinimizeAndMaximizeButtons();
            };
            
            Loaded += PlantItemOperCaseView_Loaded;
        }

        public void InitalizeView(int connectionId)
        {
            try
            {
                SwitchCaseViewModel viewModel = new SwitchCaseViewModel(connectionId);
                DataContext = viewModel;
                if (viewModel.BoolOpenWindow)
                {
                    ShowDialog();
                }
            }
            catch
            {
                var message = Resource.GetResource(ResourcesCompNames.DLLSPDocMgr).GetString(4);
                MessageBox.Show(message, Title, MessageBoxButton.OK, MessageBoxImage.Hand);
                this.Close();
            }
        }

        private void HideMinimizeAndMaximizeButtons()
        {
            IntPtr hwnd = new WindowInteropHelper(this).Handle;
            var currentStyle = WinApiUtils.GetWindowLong(hwnd, GWL_STYLE);
            // Clears both caption-button bits from the Win32 window style and leaves the other
            // style bits intact.
            WinApiUtils.SetWindowLong(hwnd, GWL_STYLE, (int)(currentStyle & ~WS_MAXIMIZEBOX & ~WS_MINIMIZEBOX));
        }

        private void OnWindowKeyDown(object sender, KeyEventArgs e)
        {
            var view = (SwitchCaseViewModel)DataContext;
            if (e.Key == Key.F1)
            {
                view.Help(null);
            }
            if (e.Key == Key.Escape)
            {
                Close();
            }
            if (e.Key == Key.Enter)
            {
                // Enter switches only when a different case is checked, matching the Switch
                // button's enabled state.
                if(view.CanSwitch(null))
                view.Switch(null);
            }
        }

        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            Helpers.RemoveIcon(this);
        }

        private void PlantItemOperCaseView_Loaded(object sender, RoutedEventArgs e)
        {
            var view = (SwitchCaseViewModel)DataContext;
            // Handlers attach only when the window loads, after the view model has been
            // constructed.
            view.ExceptionOccured += view_ExceptionOccured;
            view.MessageBoxViewModelRequest += view_MessageBoxRequest;
            System.ComponentModel.DependencyPropertyDescriptor.FromProperty(SwitchCaseViewModel.IsCloseProperty, typeof(SwitchCaseViewModel))
                .AddValueChanged(view, (s, args) => { if (view.IsClose) Close(); });
        }

        private void view_MessageBoxRequest(object sender, MessageBoxEventArgs e)
        {
            e.Show();
        }

        private void view_ExceptionOccured(object sender, ViewModelExceptionEventArgs e)
        {
            var exc = e.Exception;
            QuickLog.Write(exc);
            // Logs the exception and rethrows it to the code that raised the event.
            throw exc;
        }
    }
}
