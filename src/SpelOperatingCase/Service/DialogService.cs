/*
 * Shows view models as dialogs: the window type comes from the window-view model mappings, the
 * owner is the open window whose DataContext is the owner view model.
 */
namespace SpelOperatingCase.Service
{
    using System;
    using System.Linq;
    using System.Windows;
    using SpelOperatingCase.PresentationLayer.WindowViewModelMapping;

    public class DialogService : IDialogService
    {
        public bool? ShowDialog(object ownerViewModel, object viewModel)
        {
            Type windowType = ServiceLocator.Resolve<IWindowViewModelMappings>().GetWindowTypeFromViewModelType(viewModel.GetType());
            Window dialog = (Window)Activator.CreateInstance(windowType);
            dialog.Owner = Application.Current == null ? null :
                Application.Current.Windows.Cast<Window>().FirstOrDefault(window => window.DataContext == ownerViewModel);
            dialog.DataContext = viewModel;
            return dialog.ShowDialog();
        }
    }
}
