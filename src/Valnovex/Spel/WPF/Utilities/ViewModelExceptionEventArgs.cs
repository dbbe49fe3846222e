/*
 * Event data for ViewModelBase.ExceptionOccured, carrying the exception that occurred and an
 * optional Context object set by whoever raises the event.
 */
using System;

namespace Valnovex.Spel.WPF.Utilities
{
    public class ViewModelExceptionEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets the exception associated with this instance.
        /// </summary>
        public Exception Exception { get; set; }
        /// <summary>
        /// Gets or sets the context associated with this instance.
        /// </summary>
        public object Context { get; set; }

        /// <summary>
        /// Initializes a new instance of the ViewModelExceptionEventArgs class.
        /// </summary>
        /// <param name="ex">The exception associated with this instance</param>
        public ViewModelExceptionEventArgs(Exception ex)
        {
            // A null exception is rejected at construction; Context is optional and stays null
            // unless it is set.
            if (ex == null)
                throw new ArgumentNullException("ex", "ex is null.");

            this.Exception = ex;
        }
    }

}
