/*
 * Contract between a long-running operation and the progress window. The operation sets the action
 * name, step counts and descriptions, and the view model reads them when PropertyChanged is
 * raised. Cancellation runs both ways: IsCancellable, read when the view model initializes,
 * decides whether the window shows a cancel button, and pressing that button sets
 * IsCancelRequested for the operation to see.
 */
using System.ComponentModel;

namespace Valnovex.Schematics.Common.UI
{
    /// <summary>
    /// Provides progress info data
    /// </summary>
    public interface IProgressInfoModel : IModel, INotifyPropertyChanged
    {
        /// <summary>
        /// Gets or sets the name of the action
        /// </summary>
        string ActionName { get; set; }

        /// <summary>
        /// Gets or sets the progress count of the primary operation
        /// </summary>
        int PrimaryOperationProgressCount { get; set; }

        /// <summary>
        /// Gets or sets the progress index of the primary operation
        /// </summary>
        int PrimaryOperationProgressIndex { get; set; }

        /// <summary>
        /// Gets or sets the description of the primary operation
        /// </summary>
        string PrimaryOperationDescription { get; set; }

        /// <summary>
        /// Gets or sets the description index of the primary operation
        /// </summary>
        int PrimaryOperationDescriptionIndex { get; set; }

        /// <summary>
        /// Gets or sets the description count of the primary operation
        /// </summary>
        int PrimaryOperationDescriptionCount { get; set; }

        /// <summary>
        /// Gets or sets a value determining whether the operation
        /// can be cancelled
        /// </summary>
        bool IsCancellable { get; set; }

        /// <summary>
        /// Gets or sets a value determining whether the operation
        /// was requested for cancellation
        /// </summary>
        bool IsCancelRequested { get; set; }
    }

    /// <summary>
    /// The view model compares PropertyChangedEventArgs.PropertyName against these strings, so
    /// implementers must raise exactly these names or the window does not refresh. No constant
    /// exists for PrimaryOperationProgressCount.
    /// </summary>
    internal static class ProgressInfoModelPropertyNames
    {
        public const string ActionName = "ActionName";

        public const string PrimaryOperationDescription = "PrimaryOperationDescription";

        public const string PrimaryOperationDescriptionIndex = "PrimaryOperationDescriptionIndex";

        public const string PrimaryOperationDescriptionCount = "PrimaryOperationDescriptionCount";

        public const string PrimaryOperationProgressIndex = "PrimaryOperationProgressIndex";

        /// <summary>
        /// In the code here, this name is raised only by the view model for its own IsCancellable
        /// property; the model's handler does not match it.
        /// </summary>
        public const string IsCancellable = "IsCancellable";
    }
}
