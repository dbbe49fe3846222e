/*
 * Holds progress state for a long-running action: its name, a description with an index and count,
 * a progress index and count, and cancel flags. Every setter except IsCancelRequested raises
 * PropertyChanged with the property's name, so bound views refresh as values are written.
 * Notifications are raised even when the new value equals the old one.
 */
using Valnovex.Schematics.Common.UI;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    public class ProgressInfoModel : BaseModel, IProgressInfoModel
    {
        #region Private Members

        private string _actionName;
        private string _primaryOperationDescription;
        private int _primaryOperationDescriptionIndex;
        private int _primaryOperationDescriptionCount;
        private bool _isCancellable;
        private bool _isCancelRequested;
        private int _primaryOperationProgressCount;
        private int _primaryOperationProgressIndex;

        #endregion

        #region IProgressInfoModel Implementation

        public string ActionName
        {
            get { return _actionName; }
            set
            {
                _actionName = value;
                // The notification string must match the property name exactly. If the property is
                // renamed and the string is not, bound views stop updating without any error.
                NotifyPropertyChanged("ActionName");
            }
        }

        public string PrimaryOperationDescription
        {
            get { return _primaryOperationDescription; }
            set
            {
                _primaryOperationDescription = value;
                NotifyPropertyChanged("PrimaryOperationDescription");
            }
        }
        public int PrimaryOperationDescriptionIndex
        {
            get { return _primaryOperationDescriptionIndex; }
            set
            {
                _primaryOperationDescriptionIndex = value;
                NotifyPropertyChanged("PrimaryOperationDescriptionIndex");
            }
        }

        public int PrimaryOperationDescriptionCount
        {
            get { return _primaryOperationDescriptionCount; }
            set
            {
                _primaryOperationDescriptionCount = value;
                NotifyPropertyChanged("PrimaryOperationDescriptionCount");
            }
        }

        public int PrimaryOperationProgressIndex
        {
            get { return _primaryOperationProgressIndex; }
            set
            {
                _primaryOperationProgressIndex = value;
                NotifyPropertyChanged("PrimaryOperationProgressIndex");
            }
        }

        public int PrimaryOperationProgressCount
        {
            get { return _primaryOperationProgressCount; }
            set
            {
                _primaryOperationProgressCount = value;
                NotifyPropertyChanged("PrimaryOperationProgressCount");
            }
        }

        /// <summary>
        /// This setter raises no notification, so nothing bound to it refreshes. Code must read the
        /// flag directly.
        /// </summary>
        public bool IsCancelRequested
        {
            get { return _isCancelRequested; }
            set { _isCancelRequested = value; }
        }

        public bool IsCancellable
        {
            get { return _isCancellable; }
            set
            {
                // Raising the notification lets a bound view enable or disable its cancel control
                // as this value changes.
                _isCancellable = value;
                NotifyPropertyChanged("IsCancellable");
            }
        }

        #endregion
    }
}
