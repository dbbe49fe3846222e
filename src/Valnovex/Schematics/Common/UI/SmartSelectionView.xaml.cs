/*
 * Code-behind for the selection window: the tree shows the hierarchy model's entities; the entity
 * under the tree's selection is highlighted in the drawing, and a double click selects it there and
 * closes the window.
 */
using System.Windows;
using System.Windows.Input;

namespace Valnovex.Schematics.Common.UI
{
    public partial class SmartSelectionView : Window, IView
    {
        private IViewModel _viewModel;

        public IViewModel ViewModel
        {
            get
            {
                return _viewModel;
            }
            set
            {
                _viewModel = value;
                this.DataContext = value;
            }
        }

        public SmartSelectionView()
        {
            InitializeComponent();
            Closed += (s, e) => (_viewModel as SmartSelectionViewModel).Highlight(null);
        }

        private void EntitiesTreeView_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            (_viewModel as SmartSelectionViewModel).Highlight(e.NewValue as IDrawingEntity);
        }

        private void EntitiesTreeView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            IDrawingEntity drawingEntity = entitiesTreeView.SelectedItem as IDrawingEntity;
            if (drawingEntity != null)
            {
                (_viewModel as SmartSelectionViewModel).Select(drawingEntity);
                Close();
            }
        }
    }
}
