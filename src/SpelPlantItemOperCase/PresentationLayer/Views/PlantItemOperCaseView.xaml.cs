/*
 * The window of one equipment item's loads per operating case. InitalizeView builds the view
 * model for the connection and item and shows the dialog if loading succeeded. Once loaded, it
 * shows the view model's message box requests, logs and rethrows its exceptions and closes when
 * the view model sets IsClose; closing by the window's own button goes through the view model's
 * Close, which offers to save. F1 and Escape map to help and close.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using SpelPlantItemOperCase.PresentationLayer.ViewModels;
using Valnovex.BELTEVIK;
using Valnovex.Spel.Logging;
using Valnovex.Spel.WPF.Utilities;

namespace SpelPlantItemOperCase.PresentationLayer.Views
{
    public partial class PlantItemOperCaseView : Window
    {
        /// <summary>True while the window's own closing asks the view model.</summary>
        private bool _closing;

        public PlantItemOperCaseView()
        {
            InitializeComponent();
            Loaded += PlantItemOperCaseView_Loaded;
        }

        public void InitalizeView(int connectionId, ISPItem item)
        {
            PlantItemOperViewModel viewModel = new PlantItemOperViewModel(connectionId, item);
            DataContext = viewModel;
            if (viewModel.BoolOpenWindow)
            {
                ShowDialog();
            }
        }

        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            Helpers.RemoveIcon(this);
        }

        private void PlantItemOperCaseView_Loaded(object sender, RoutedEventArgs e)
        {
            PlantItemOperViewModel vm = (PlantItemOperViewModel)DataContext;
            vm.ExceptionOccured += vm_ExceptionOccured;
            vm.MessageBoxViewModelRequest += (s, args) => args.Show();
            DependencyPropertyDescriptor.FromProperty(PlantItemOperViewModel.IsCloseProperty, typeof(PlantItemOperViewModel))
                .AddValueChanged(vm, (s, args) => { if (vm.IsClose && !_closing) Close(); });
        }

        private void OnWindowClosing(object sender, CancelEventArgs e)
        {
            PlantItemOperViewModel vm = (PlantItemOperViewModel)DataContext;
            if (!vm.IsClose)
            {
                _closing = true;
                vm.Close(null);
                _closing = false;
                e.Cancel = !vm.IsClose;
            }
        }

        private void OnWindowKeyDown(object sender, KeyEventArgs e)
        {
            PlantItemOperViewModel vm = (PlantItemOperViewModel)DataContext;
            if (e.Key == Key.F1)
            {
                vm.Help(null);
            }
            if (e.Key == Key.Escape)
            {
                vm.Close(null);
            }
        }

        private void vm_ExceptionOccured(object sender, ViewModelExceptionEventArgs e)
        {
            QuickLog.Write(e.Exception);
            throw e.Exception;
        }
    }
}
