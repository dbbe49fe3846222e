/*
 * Hosts the operating case grid as a modal window. InitalizeView creates the view model, sets it
 * as DataContext and shows the dialog. Loaded then subscribes to the view model's exception and
 * message box events. Keyboard handlers map F1 to help, Escape to close and Delete to the remove
 * command. Win32 style bits are cleared to hide the minimize and maximize buttons.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using SpelOperatingCase.Service;
using SpelOperatingCase.PresentationLayer.WindowViewModelMapping;
using SpelOperatingCase.PresentationLayer.ViewModels;
using SpelOperatingCase.PresentationLayer.Models;
using Telerik.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Input;
using Valnovex.Spel.WPF.Utilities;
using SpelUtilities;
using Valnovex.Spel.Logging;

namespace SpelOperatingCase.PresentationLayer.Views
{
    public partial class OperatingCaseGridView : Window
    {
        /// <summary>
        /// Win32 index and style bits passed to GetWindowLong and SetWindowLong.
        /// </summary>
        private const int GWL_STYLE = -16;
        private const int WS_MAXIMIZEBOX = 0x10000;
        private const int WS_MINIMIZEBOX = 0x20000;

        #region CTOR
        public OperatingCaseGridView()
        {
            // Registered before InitalizeView resolves IDialogService for the view model.
            ServiceLocator.RegisterSingleton<IDialogService, DialogService>();
            ServiceLocator.RegisterSingleton<IWindowViewModelMappings, WindowViewModelMappings>();

            // Set before InitializeComponent so that the Telerik controls are created with this
            // theme.
            StyleManager.ApplicationTheme = new Windows7Theme();
            InitializeComponent();

            // The window handle exists only once the source is initialized, so the style change
            // waits for this event.
            SourceInitialized += (x, y) =>
                {
                    HideMinimizeAndMaximizeButtons();
                };
            Loaded += OperatingCaseGridView_Loaded;
        }
        #endregion
        #region Public Method
        public void InitalizeView(int connectionID)
        {
            try
            {
                // Any exception from the constructor, such as a failed as-built connection, or
                // from the open dialog ends in the error box below.
                OperatingCaseViewModel operatingCaseViewModel =  new OperatingCaseViewModel(connectionID, ServiceLocator.Resolve<IDialogService>());
                DataContext = operatingCaseViewModel;
                // Blocks until the window closes; Loaded fires in the meantime, after DataContext
                // has already been set.
                ShowDialog();
            }
            catch (Exception)
            {
                string msg = Resource.GetResource(ResourcesCompNames.SpelOperatingCaseResources).GetString(1361);
                MessageBox.Show(msg, this.Title, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
        #endregion

        void OperatingCaseGridView_Loaded(object sender, RoutedEventArgs e)
        {
            OperatingCaseViewModel vm = (OperatingCaseViewModel)DataContext;
            vm.ExceptionOccured += vm_ExceptionOccured;
            vm.MessageBoxOperatingCaseViewModelRequest += OperatingCaseGridView_MessageBoxRequest;
            // The rows chosen in the grid are the ones Edit and Remove work on.
            radGridView.SelectionChanged += (s, args) =>
            {
                vm.SelectedItems.Clear();
                foreach (OperatingCaseModel item in radGridView.SelectedItems)
                    vm.SelectedItems.Add(item);
            };
            System.ComponentModel.DependencyPropertyDescriptor.FromProperty(OperatingCaseViewModel.IsCloseProperty, typeof(OperatingCaseViewModel))
                .AddValueChanged(vm, (s, args) => { if (vm.IsClose) Close(); });
        }

        void OperatingCaseGridView_MessageBoxRequest(object sender, SpelWPFNetUtil.MessageBoxEventArgs e)
        {
            // Shows the box described by the event arguments; the answer reaches the view model
            // through the callback they carry.
            e.Show();            
        }

        protected override void OnSourceInitialized(EventArgs e)
        {
            // The base call raises SourceInitialized, so the buttons are hidden before the icon is
            // removed.
            base.OnSourceInitialized(e);

            // Remove the icon for the window
            Valnovex.Spel.WPF.Utilities.Helpers.RemoveIcon(this);
        }
        private void HideMinimizeAndMaximizeButtons()
        {
            IntPtr hwnd = new WindowInteropHelper(this).Handle;
            var currentStyle = SpelUtilities.WinApiUtils.GetWindowLong(hwnd, GWL_STYLE);

            // Clears only the two button bits and keeps every other style flag.
            SpelUtilities.WinApiUtils.SetWindowLong(hwnd, GWL_STYLE, (int)(currentStyle & ~WS_MAXIMIZEBOX & ~WS_MINIMIZEBOX));
        }
        /// <summary>
        /// run help command on clicking f1 key
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnWindowKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F1)
            {
                OperatingCaseViewModel vm = (OperatingCaseViewModel)DataContext;
                vm.Help(null);
            }

            if (e.Key == Key.Escape)
            {
                this.Close();
            }
        }

        private void OperatingCaseGridView_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Handled in PreviewKeyDown so the grid doesn't consume Delete first. It runs Remove
            // only when CanRemove allows, just like the button.
            if (e.Key == Key.Delete)
            {
                OperatingCaseViewModel vm = (OperatingCaseViewModel)DataContext;
                if (vm.CanRemove(null))
                {
                    vm.Remove(null);
                }
            }
        }

        /// <summary>
        /// Used to log exceptions which occur in the view model, exception raised by this method
        /// lead to a crash.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void vm_ExceptionOccured(object sender, ViewModelExceptionEventArgs e)
        {
            Exception exception = e.Exception;

            // Logs first, then rethrows the exception back into the view model code that raised
            // the event.
            QuickLog.Write(exception);

            throw exception;
        }
    }
}
