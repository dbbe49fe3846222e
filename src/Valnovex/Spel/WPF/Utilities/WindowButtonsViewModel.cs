namespace Valnovex.Spel.WPF.Utilities
{
    /// <summary>
    /// This is the view model class for a <see cref="WindowButtons"/> view.
    /// </summary>
    /// <seealso cref="ViewModelBase"/>
    public class WindowButtonsViewModel : ViewModelBase
    {
        /// <summary>
        /// Gets or sets the OK command.
        /// </summary>
        /// <value>The OK command.</value>
        public ICommand2 OKCommand { get; set; }

        /// <summary>
        /// Gets or sets the cancel command.
        /// </summary>
        /// <value>The cancel command.</value>
        public ICommand2 CancelCommand { get; set; }

        /// <summary>
        /// Gets or sets the apply command.
        /// </summary>
        /// <value>The apply command.</value>
        public ICommand2 ApplyCommand { get; set; }

        /// <summary>
        /// Gets or sets the help command.
        /// </summary>
        /// <value>The help command.</value>
        public ICommand2 HelpCommand { get; set; }
    }
}
