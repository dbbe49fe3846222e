/*
 * The add/edit case dialog, shown by the dialog service for a CaseManageViewModel (its
 * DataContext). It shows the view model's message box requests, logs and rethrows its exceptions,
 * closes when the view model sets IsClose, and maps F1 and Escape to help and close.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using SpelOperatingCase.PresentationLayer.ViewModels;
using Valnovex.Spel.Logging;
using Valnovex.Spel.WPF.Utilities;

namespace SpelOperatingCase.PresentationLayer.Views
{
    public partial class CaseManageView : Window
    {
        public CaseManageView()
        {
            InitializeComponent();
            Loaded += CaseManageView_Loaded;
        }

        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            Helpers.RemoveIcon(this);
        }

        private void CaseManageView_Loaded(object sender, RoutedEventArgs e)
        {
            CaseManageViewModel vm = (CaseManageViewModel)DataContext;
            vm.ExceptionOccured += vm_ExceptionOccured;
            vm.MessageBoxCaseManageViewModelRequest += (s, args) => args.Show();
            DependencyPropertyDescriptor.FromProperty(CaseManageViewModel.IsCloseProperty, typeof(CaseManageViewModel))
                .AddValueChanged(vm, (s, args) => { if (vm.IsClose) Close(); });
        }

        private void OnWindowKeyDown(object sender, KeyEventArgs e)
        {
            CaseManageViewModel vm = (CaseManageViewModel)DataContext;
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
