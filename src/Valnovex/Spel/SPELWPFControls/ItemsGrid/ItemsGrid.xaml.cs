/*
 * Shows its model's DataSource: one list row per data row, one column per visible column (a check
 * box for an IsBool column), and raises CheckBoxClicked, with the clicked check box as sender, when
 * a row's check box is clicked. A row whose cell holds a column's ForRowDisable value has its check
 * box disabled, and so is one that ListViewExtension.EnableSetter, when set, refuses.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using Valnovex.Spel.SPELWPFControls.DataWrapper;

namespace Valnovex.Spel.SPELWPFControls.ItemsGrid
{
    public partial class ItemsGrid : UserControl, IDisposable
    {
        /// <summary>
        /// Each control owns one model and makes it its DataContext; setting the model's DataSource
        /// is what rebuilds the grid.
        /// </summary>
        private readonly ItemsGridModel _model = new ItemsGridModel();

        public ItemsGrid()
        {
            InitializeComponent();
            DataContext = _model;
            _model.PropertyChanged += Model_PropertyChanged;
        }

        public event RoutedEventHandler CheckBoxClicked;

        /// <summary>
        /// Any PropertyChanged rebuilds the grid from scratch without checking the property name.
        /// Columns and items are cleared first, so a null DataSource or null Columns leaves an
        /// empty grid.
        /// </summary>
        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            DataMatrix data = _model.DataSource;
            gridView.Columns.Clear();
            LstItems.ItemsSource = null;
            if (data == null || data.Columns == null)
                return;
            // Indices count every column, hidden ones too, so a hidden column can still disable
            // rows. Example: a disabling column at index 2 with Value "Y" disables each row whose
            // row[2] converts by Convert.ToString to exactly "Y".
            var disabling = data.Columns.Select((c, i) => new { c.ForRowDisableStructInst, i }).Where(d => d.ForRowDisableStructInst.IsForRowDisable).ToList();
            for (int i = 0; i < data.Columns.Count; i++)
            {
                MatrixColumn column = data.Columns[i];
                if (!column.IsVisible)
                    continue;
                var gridColumn = new GridViewColumn { Header = column.Name };
                // Only Width is applied; a ranged column's MinWidth, MaxWidth and Resizable are
                // not used here, and other columns keep the default width.
                if (column.IsFixedColumn)
                    gridColumn.Width = column.FixedColumnD.Width;
                else if (column.IsRangedColumn)
                    gridColumn.Width = column.RangedColumnD.Width;
                // Path "[3]" binds to element 3 of the row's object[], its position in Columns, so
                // each row must also hold a cell for every hidden column.
                var binding = new Binding("[" + i + "]");
                if (column.IsBool)
                {
                    var checkBox = new FrameworkElementFactory(typeof(CheckBox));
                    checkBox.SetBinding(ToggleButton.IsCheckedProperty, binding);
                    checkBox.AddHandler(ButtonBase.ClickEvent, new RoutedEventHandler(CheckBox_Click));
                    // Enablement is computed when the check box loads, reading EnableSetter at
                    // that moment. A row that is not an object[] stays enabled.
                    checkBox.AddHandler(FrameworkElement.LoadedEvent, new RoutedEventHandler((s, e2) =>
                    {
                        var row = ((FrameworkElement)s).DataContext as object[];
                        ((UIElement)s).IsEnabled = row == null || (!disabling.Any(d => Equals(Convert.ToString(row[d.i]), d.ForRowDisableStructInst.Value))
                            && (ListViewExtension.EnableSetter == null || ListViewExtension.EnableSetter(row)));
                    }));
                    gridColumn.CellTemplate = new DataTemplate { VisualTree = checkBox };
                }
                else
                {
                    gridColumn.DisplayMemberBinding = binding;
                }
                gridView.Columns.Add(gridColumn);
            }
            // Rows are attached only after all the columns exist.
            LstItems.ItemsSource = data.Rows;
        }

        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            CheckBoxClicked?.Invoke(sender, e);
        }

        public void Dispose()
        {
            // Detaching stops later model changes from rebuilding this control.
            _model.PropertyChanged -= Model_PropertyChanged;
            LstItems.ItemsSource = null;
        }
    }
}
