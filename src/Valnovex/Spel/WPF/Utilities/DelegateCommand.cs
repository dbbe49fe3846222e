/*
 * ICommand implementation that forwards Execute and CanExecute to delegates given at construction.
 * WindowViewModel uses it for its dialog buttons. RaiseCanExecuteChanged lets a view model ask
 * bound controls to query CanExecute again.
 */
using System;
using System.Windows.Input;

namespace Valnovex.Spel.WPF.Utilities
{
    public class DelegateCommand : ICommand2
    {
        #region Private Fields

        private readonly Predicate<object> _canExecute;

        private readonly Action<object> _execute;

        public event EventHandler CanExecuteChanged;
        #endregion // Private Fields

        #region Constructors
        public DelegateCommand(Action<object> execute)
            : this(execute, null)
        {
        }

        public DelegateCommand(Action<object> execute, Predicate<object> canExecute)
        {
            if (execute == null)
                throw new ArgumentNullException("execute", "execute is null.");

            _execute = execute;
            _canExecute = canExecute;
        }
        #endregion // Constructors

        #region ICommand Members
        public bool CanExecute(object parameter)
        {
            // Without a predicate the command is always enabled.
            return _canExecute == null ? true : _canExecute(parameter);
        }

        public void Execute(object parameter)
        {
            _execute(parameter);
        }

        /// <summary>
        /// Bound controls query CanExecute again only when this event fires, so call this after any
        /// state the predicate reads has changed.
        /// </summary>
        public void RaiseCanExecuteChanged()
        {
            if (this.CanExecuteChanged != null)
            {
                this.CanExecuteChanged(this, EventArgs.Empty);
            }
        } 
        #endregion // ICommand Members
    }
}
