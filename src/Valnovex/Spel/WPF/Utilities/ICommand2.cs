using System.Windows.Input;

namespace Valnovex.Spel.WPF.Utilities
{
    /// <summary>
    /// Defines a command for implementing in MVVM scenario.
    /// </summary>
    public interface ICommand2 : ICommand
    {
        /// <summary>
        /// Raises the <see cref="ICommand.CanExecuteChanged" /> event.
        /// </summary>
        void RaiseCanExecuteChanged();
    }

}
