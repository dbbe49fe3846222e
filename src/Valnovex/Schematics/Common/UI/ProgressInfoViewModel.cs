/*
 * Adapts an IProgressInfoModel for the progress window. Init copies the model's cancel flag,
 * action name and step text into bindable properties, and Model_PropertyChanged refreshes them as
 * the model changes. Each setter raises PropertyChanged so the bound window updates. The shown
 * step text joins the description, an optional "(index/count)" suffix and a resource string, and
 * the bar turns indeterminate when the model reports no step count. Once cancellation is
 * requested, step updates are ignored, so the cancel message stays on screen.
 */
using System.Windows.Input;

using Valnovex.Schematics.Graphics.Localization;

namespace Valnovex.Schematics.Common.UI
{
    internal class ProgressInfoViewModel
        : BaseViewModel
    {
        private string _actionName;
        private string _currentOperation;
        private int _primaryOperationProgressCount;
        private int _minimum;
        private int _primaryOperationProgressIndex;
        private bool _isIndeterminate;
        private bool _isCancellable;

        public ProgressInfoViewModel()
        {
            _minimum = 0;
            // The index starts at 1 only until Init copies in the model's value.
            _primaryOperationProgressIndex = 1;
        }

        public string ActionName
        {
            get
            {
                return _actionName;
            }
            set
            {
                _actionName = value;
                // The constant's text equals this property's name, so bindings to ActionName
                // refresh.
                NotifyPropertyChanged(ProgressInfoModelPropertyNames.ActionName);
            }
        }

        public string CurrentOperation
        {
            get
            {
                return _currentOperation;
            }
            set
            {
                _currentOperation = value;
                NotifyPropertyChanged("CurrentOperation");
            }
        }

        public int PrimaryOperationProgressCount
        {
            get
            {
                return _primaryOperationProgressCount;
            }
            set
            {
                _primaryOperationProgressCount = value;
                NotifyPropertyChanged("PrimaryOperationProgressCount");
            }
        }

        public int Minimum
        {
            get
            {
                return _minimum;
            }
            set
            {
                _minimum = value;
                NotifyPropertyChanged("Minimum");
            }
        }

        public int PrimaryOperationProgressIndex
        {
            get
            {
                return _primaryOperationProgressIndex;
            }
            set
            {
                _primaryOperationProgressIndex = value;
                NotifyPropertyChanged(ProgressInfoModelPropertyNames.PrimaryOperationProgressIndex);
            }
        }

        public bool IsIndeterminate
        {
            get
            {
                return _isIndeterminate;
            }
            set
            {
                _isIndeterminate = value;
                NotifyPropertyChanged("IsIndeterminate");
            }
        }

        public bool IsCancellable
        {
            get
            {
                return _isCancellable;
            }
            set
            {
                _isCancellable = value;
                NotifyPropertyChanged(ProgressInfoModelPropertyNames.IsCancellable);
            }
        }

        public ICommand CancelCommand
        {
            get
            {
                IProgressInfoModel progressInfoModel = Model as IProgressInfoModel;
                // A new command is built on each read; CanExecute reads the model's IsCancellable
                // live. Execute shows resource text 1003 and sets the model's IsCancelRequested.
                // It stops nothing itself, and because of that flag, later step updates leave this
                // text in place.
                return new RelayCommand(
                    () =>
                    {
                        return progressInfoModel.IsCancellable;
                    },
                    () =>
                    {
                        CurrentOperation = CommonUIResourceManager.GetString(1003);
                        progressInfoModel.IsCancelRequested = true;
                    });
            }
        }

        protected override void Init()
        {
            IProgressInfoModel progressInfoModel = Model as IProgressInfoModel;
            // Only Init reads IsCancellable; later changes to it are not forwarded.
            UpdateForCancellation(progressInfoModel);
            UpdateActionName(progressInfoModel);
            UpdateCurrentOperation(progressInfoModel);
        }

        protected override void Model_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e == null)
            {
                return;
            }

            IProgressInfoModel progressInfoModel = Model as IProgressInfoModel;
            // Only these names refresh the view. A change to PrimaryOperationProgressCount alone
            // is picked up on the next description or index change, and IsCancellable changes are
            // ignored.
            switch (e.PropertyName)
            {
                case (ProgressInfoModelPropertyNames.ActionName):
                    {
                        UpdateActionName(progressInfoModel);
                        break;
                    }
                case (ProgressInfoModelPropertyNames.PrimaryOperationDescription):
                case (ProgressInfoModelPropertyNames.PrimaryOperationDescriptionIndex):
                case (ProgressInfoModelPropertyNames.PrimaryOperationDescriptionCount):
                case (ProgressInfoModelPropertyNames.PrimaryOperationProgressIndex):
                    {
                        UpdateCurrentOperation(progressInfoModel);
                        break;
                    }
            }
        }

        private void UpdateActionName(IProgressInfoModel progressInfoModel)
        {
            this.ActionName = progressInfoModel.ActionName;
        }

        private void UpdateCurrentOperation(IProgressInfoModel progressInfoModel)
        {
            // During cancellation, the text and the bar freeze at their last values.
            if ((Model as IProgressInfoModel).IsCancelRequested)
            {
                // the current operation cannot be updated,
                // we are cancelling
                return;
            }

            string indexText = string.Empty;

            this.PrimaryOperationProgressCount = progressInfoModel.PrimaryOperationProgressCount;
            this.PrimaryOperationProgressIndex = progressInfoModel.PrimaryOperationProgressIndex;
            // A count of 0 means the total is unknown, so the bar animates instead of filling.
            this.IsIndeterminate = progressInfoModel.PrimaryOperationProgressCount == 0;

            // For example, index 2 and count 5 give " (2/5)"; if either value is 0 or less, no
            // suffix is added.
            if (progressInfoModel.PrimaryOperationDescriptionIndex > 0 && progressInfoModel.PrimaryOperationDescriptionCount > 0)
            {
                indexText = string.Format(" ({0}/{1})", progressInfoModel.PrimaryOperationDescriptionIndex, progressInfoModel.PrimaryOperationDescriptionCount);
            }

            // For example, "Drawing" with index 2 of 5 becomes "Drawing (2/5). " followed by
            // resource string 1001 and a final period; a null description adds nothing.
            CurrentOperation = progressInfoModel.PrimaryOperationDescription + indexText + ". " + CommonUIResourceManager.GetString(1001) + ".";
        }

        private void UpdateForCancellation(IProgressInfoModel progressInfoModel)
        {
            // Read once at Init; the window's layout depends on this value at the moment its
            // ViewModel is assigned.
            IsCancellable = progressInfoModel.IsCancellable;
        }
    }
}
