/*
 * Shows the drawing-item selection window as a modal dialog owned by the host application window.
 * The view is built in the constructor. ShowView blocks until the dialog closes, and CloseView
 * closes the view if it is still there and clears it.
 */
using System.Windows.Interop;

namespace Valnovex.Schematics.Common.UI
{
    internal class SmartSelectionViewManager
        : BaseViewManager
    {
        public SmartSelectionViewManager(IHierarchyModel model)
            : base(model)
        {
            View = this.Create<SmartSelectionView, SmartSelectionViewModel, IHierarchyModel>(model);
        }

        public override void ShowView()
        {
            if (View != null)
            {
                SmartSelectionView window = View as SmartSelectionView;
                WindowInteropHelper helper = new WindowInteropHelper(window);
                // The owner is given as a native window handle through WindowInteropHelper, so the
                // dialog stays above the host window while ShowDialog blocks.
                helper.Owner = View.ViewModel.ApplicationHWnd.Handle;
                window.ShowDialog();
            }
        }

        public override void CloseView()
        {
            if (View != null)
            {
                View.Close();
            }
            View = null;
        }
    }
}
