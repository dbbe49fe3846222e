/*
 * Opens the window that shows a view model, as a dialog owned by the window of another view model.
 */
namespace SpelOperatingCase.Service
{
    public interface IDialogService
    {
        /// <summary>
        /// Shows the window mapped to viewModel's type, owned by the window whose DataContext is
        /// ownerViewModel, and returns its dialog result.
        /// </summary>
        bool? ShowDialog(object ownerViewModel, object viewModel);
    }
}
