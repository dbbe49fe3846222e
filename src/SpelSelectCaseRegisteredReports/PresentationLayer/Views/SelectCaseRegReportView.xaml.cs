/*
 * The modal operating case selection of the registered reports: InitalizeView shows it for a
 * connection and returns what the user chose; it closes when the view model sets IsClose.
 */
using System;
using System.ComponentModel;
using System.Windows;
using SpelSelectCaseRegisteredReports.PresentationLayer.ViewModels;
using Valnovex.Spel.WPF.Utilities;

namespace SpelSelectCaseRegisteredReports.PresentationLayer.Views
{
    public partial class SelectCaseRegReportView : Window
    {
        public SelectCaseRegReportView()
        {
            InitializeComponent();
        }

        public DialogResult InitalizeView(int connectionId)
        {
            SelectCaseRegReportViewModel viewModel = new SelectCaseRegReportViewModel(connectionId);
            DataContext = viewModel;
            DependencyPropertyDescriptor.FromProperty(SelectCaseRegReportViewModel.IsCloseProperty, typeof(SelectCaseRegReportViewModel))
                .AddValueChanged(viewModel, (s, args) => { if (viewModel.IsClose) Close(); });
            ShowDialog();
            return viewModel.Result;
        }

        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            Helpers.RemoveIcon(this);
        }
    }
}
