/*
 * A command whose owner can tell bound controls to query CanExecute again.
 */
using System.Windows.Input;

namespace Valnovex.Spel.WPF.Infrastructure
{
    public interface ICommand2 : ICommand
    {
        void RaiseCanExecuteChanged();
    }
}
