/*
 * The items grid's model: the grid shows its DataSource, and redraws when it is set.
 */
using System.ComponentModel;
using Valnovex.Spel.SPELWPFControls.DataWrapper;

namespace Valnovex.Spel.SPELWPFControls.ItemsGrid
{
    public class ItemsGridModel : INotifyPropertyChanged
    {
        private DataMatrix _dataSource;

        public DataMatrix DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("DataSource"));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
