/*
 * Base of the view models. Setting Model moves the PropertyChanged subscription from the old model
 * to the new one and then lets the derived class copy the model's state in Init.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Valnovex.Schematics.Common.UI
{
    public abstract class BaseViewModel : IViewModel
    {
        private IModel _model;

        public event PropertyChangedEventHandler PropertyChanged;

        public IModel Model
        {
            get
            {
                return _model;
            }
            set
            {
                if (_model != null)
                {
                    _model.PropertyChanged -= Model_PropertyChanged;
                }
                _model = value;
                if (_model != null)
                {
                    _model.PropertyChanged += Model_PropertyChanged;
                    Init();
                }
            }
        }

        public HandleRef ApplicationHWnd
        {
            get
            {
                return _model == null ? new HandleRef() : _model.ApplicationHWnd;
            }
        }

        protected virtual void Init()
        {
        }

        protected virtual void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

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
