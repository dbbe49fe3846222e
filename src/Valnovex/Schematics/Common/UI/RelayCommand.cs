using System;
using System.Windows.Input;

namespace Valnovex.Schematics.Common.UI
{
    /// <summary>
    /// A command whose CanExecute and Execute are the given delegates; WPF asks CanExecute again
    /// whenever it re-queries its commands.
    /// </summary>
    internal class RelayCommand : ICommand
    {
        private readonly Func<bool> _canExecute;
        private readonly Action _execute;

        public RelayCommand(Func<bool> canExecute, Action execute)
        {
            _canExecute = canExecute;
            _execute = execute;
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            return _canExecute == null || _canExecute();
        }

        public void Execute(object parameter)
        {
            _execute();
        }
    }
}
