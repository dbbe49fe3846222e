/*
 * Base of the screen models: raises PropertyChanged with the name of the property that changed.
 */
namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    using System.ComponentModel;

    public abstract class PropertyChangeNotifier : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
