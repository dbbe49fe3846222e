/*
 * Base class for the dialog view models. It raises PropertyChanged for bindings and keeps an
 * IsWorking busy flag, which the begin and finish process notifications set and clear. It also
 * exposes an exception event for the view. Helpers.ShowWindowDialog calls Initialize once before
 * binding, and derived classes can override it to prepare their state.
 */
using System;
using System.ComponentModel;

namespace Valnovex.Spel.WPF.Utilities
{
    public class ViewModelBase : INotifyPropertyChanged
    {
        #region Private Fields
        /// <summary>
        /// Backing field for IsWorking; it is written only through the setter, so a change
        /// notification is never skipped.
        /// </summary>
        private bool _IsWorking;
        #endregion // Private Fields

        #region Public Properties
        /// <summary>
        /// Gets or sets if the viewmodel is working (its busy).
        /// </summary>
        public bool IsWorking
        {
            get
            {
                return this._IsWorking;
            }
            set
            {
                // PropertyChanged fires only on an actual change, so setting the same value again
                // does not refresh bindings.
                if (this._IsWorking != value)
                {
                    this._IsWorking = value;
                    OnPropertyChanged("IsWorking");
                }
            }
        }

        #endregion // Public Properties

        #region Public Methods
        /// <summary>
        /// Initializes the viewmodel
        /// </summary>
        public virtual void Initialize()
        {

        }

        #endregion // Public Methods

        #region Events

        #region INotifyPropertyChanged Members
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the PropertyChanged event.
        /// </summary>
        /// <param name="propertyName">The property name of the property that changed.</param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // An empty name is rejected, which rules out using the empty-name form that refreshes
            // all properties.
            if (string.IsNullOrEmpty(propertyName))
                throw new ArgumentException("propertyName is null or empty.", "propertyName");

            // Copying the delegate to a local means a handler removed on another thread, between
            // the null check and the call, cannot cause a null reference.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion // INotifyPropertyChanged Members

        /// <summary>
        /// Event occurs when an exception is occurred.
        /// </summary>
        public event EventHandler<ViewModelExceptionEventArgs> ExceptionOccured;

        /// <summary>
        /// Raise ExceptionOccured event.
        /// </summary>
        /// <param name="e">Argument of the Exception</param>
        protected virtual void OnExceptionOccured(ViewModelExceptionEventArgs e)
        {
            // With no subscriber the exception is not reported anywhere.
            var handler = this.ExceptionOccured;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Event occurs when the viewmodel begins to process
        /// </summary>
        public event EventHandler BeginProcess;

        /// <summary>
        /// Raise the BeginProcess event.
        /// </summary>
        /// <param name="e">EventArgs used by the viewmodel.</param>
        protected virtual void OnBeginProcess(EventArgs e)
        {
            // IsWorking is set before subscribers run, so handlers and bindings already see the
            // busy state; OnFinishProcess clears it the same way before its own handlers.
            this.IsWorking = true;
            var handler = this.BeginProcess;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Event occurs when the viewmodel finishes to process
        /// </summary>
        public event EventHandler FinishProcess;

        /// <summary>
        /// Raise the FinishProcess event.
        /// </summary>
        /// <param name="e">EventArgs used by the viewmodel.</param>
        protected virtual void OnFinishProcess(EventArgs e)
        {
            this.IsWorking = false;
            EventHandler handler = this.FinishProcess;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        #endregion // Events
    }
}
