/*
 * Shows a right-aligned bar of OK, Cancel, Apply and Help buttons, and exposes each button's
 * command and visibility as a bindable dependency property. The constructor first binds each
 * property to the matching button's Command or Visibility, so the property starts out with the
 * button's value. When a property later changes, one of two shared static callbacks finds the
 * button through GetButtonByPropertyName, using the registered property name, and copies the new
 * value onto that button. The buttons hold the real state and the properties only relay to them,
 * so InitializeComponent must run before anything touches the button fields.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace Valnovex.Spel.WPF.Utilities
{
    /// <summary>
    /// This is the view class for generic buttons for OK, Cancel, Apply and Help.
    /// </summary>
    public partial class WindowButtons : UserControl
    {
        /// <summary>
        /// A XAML dependency property backing the OK command. This can be bound to.
        /// </summary>
        public static readonly DependencyProperty OKCommandProperty =
            DependencyProperty.Register("OKCommand", typeof(ICommand),
            typeof(WindowButtons), new UIPropertyMetadata(null, CommandChangedCallBack));

        /// <summary>
        /// A XAML dependency property backing the cancel command. This can be bound to.
        /// </summary>
        public static readonly DependencyProperty CancelCommandProperty =
            DependencyProperty.Register("CancelCommand", typeof(ICommand),
            typeof(WindowButtons), new UIPropertyMetadata(null, CommandChangedCallBack));

        /// <summary>
        /// A XAML dependency property backing the apply command. This can be bound to.
        /// </summary>
        public static readonly DependencyProperty ApplyCommandProperty =
            DependencyProperty.Register("ApplyCommand", typeof(ICommand),
            typeof(WindowButtons), new UIPropertyMetadata(null, CommandChangedCallBack));

        /// <summary>
        /// A XAML dependency property backing the help command. This can be bound to.
        /// </summary>
        public static readonly DependencyProperty HelpCommandProperty =
            DependencyProperty.Register("HelpCommand", typeof(ICommand),
            typeof(WindowButtons), new UIPropertyMetadata(null, CommandChangedCallBack));

        /// <summary>
        /// A XAML dependency property backing the OK button's <see cref="Visibility"/> property. This can be bound to.
        /// </summary>
        public static readonly DependencyProperty OKVisibilityProperty =
            DependencyProperty.Register("OKVisibility", typeof(Visibility),
            typeof(WindowButtons), new UIPropertyMetadata(Visibility.Visible, VisibilityChangedCallBack));

        /// <summary>
        /// A XAML dependency property backing the cancel button's <see cref="Visibility"/> property. This can be bound to.
        /// </summary>
        public static readonly DependencyProperty CancelVisibilityProperty =
            DependencyProperty.Register("CancelVisibility", typeof(Visibility),
            typeof(WindowButtons), new UIPropertyMetadata(Visibility.Visible, VisibilityChangedCallBack));

        /// <summary>
        /// A XAML dependency property backing the apply button's <see cref="Visibility"/> property. This can be bound to.
        /// </summary>
        public static readonly DependencyProperty ApplyVisibilityProperty =
            DependencyProperty.Register("ApplyVisibility", typeof(Visibility),
            typeof(WindowButtons), new UIPropertyMetadata(Visibility.Visible, VisibilityChangedCallBack));

        /// <summary>
        /// A XAML dependency property backing the help button's <see cref="Visibility"/> property. This can be bound to.
        /// </summary>
        public static readonly DependencyProperty HelpVisiblityProperty =
            DependencyProperty.Register("HelpVisibility", typeof(Visibility),
            typeof(WindowButtons), new UIPropertyMetadata(Visibility.Visible, VisibilityChangedCallBack));
        
        /// <summary>
        /// Initializes a new instance of the <see cref="WindowButtons"/> class.
        /// </summary>
        public WindowButtons()
        { 
            // InitializeComponent must come first because it creates btnOK, btnCancel, btnApply
            // and btnHelp from the markup, and the bindings below use those fields as their
            // sources; running them earlier would bind to null sources.
            InitializeComponent();
            // Each binding has no explicit mode, so it runs one way from the button into this
            // control's property and gives the property the button's current value. A binding or
            // local value set on the property later, for instance from a consuming window's XAML,
            // replaces this binding, and CommandChangedCallBack then pushes the new value onto the
            // button.
            Binding binding = new Binding("Command");
            binding.Source = btnOK;
            SetBinding(OKCommandProperty, binding);
            binding = new Binding("Command");
            binding.Source = btnCancel;
            SetBinding(CancelCommandProperty, binding);
            binding = new Binding("Command");
            binding.Source = btnApply;
            SetBinding(ApplyCommandProperty, binding);
            binding = new Binding("Command");
            binding.Source = btnHelp;
            SetBinding(HelpCommandProperty, binding);
            // The four Visibility properties are wired the same way. Their metadata default is
            // Visible, which matches a button's own default, so on start-up these bindings
            // normally produce no change and no callback.
            binding = new Binding("Visibility");
            binding.Source = btnOK;
            SetBinding(OKVisibilityProperty, binding);
            binding = new Binding("Visibility");
            binding.Source = btnCancel;
            SetBinding(CancelVisibilityProperty, binding);
            binding = new Binding("Visibility");
            binding.Source = btnApply;
            SetBinding(ApplyVisibilityProperty, binding);
            binding = new Binding("Visibility");
            binding.Source = btnHelp;
            SetBinding(HelpVisiblityProperty, binding);
        }

        /// <summary>
        /// Gets or sets the OK command.
        /// </summary>
        /// <value>The OK command.</value>
        public ICommand OKCommand
        {
            // These wrappers only call GetValue and SetValue. XAML bindings go to the dependency
            // property directly, so any logic added to these accessors would be bypassed.
            get { return (ICommand)GetValue(OKCommandProperty); }
            set { SetValue(OKCommandProperty, value); }
        }

        /// <summary>
        /// Gets or sets the cancel command.
        /// </summary>
        /// <value>The cancel command.</value>
        public ICommand CancelCommand
        {
            get { return (ICommand)GetValue(CancelCommandProperty); }
            set { SetValue(CancelCommandProperty, value); }
        }

        /// <summary>
        /// Gets or sets the apply command.
        /// </summary>
        /// <value>The apply command.</value>
        public ICommand ApplyCommand
        {
            get { return (ICommand)GetValue(ApplyCommandProperty); }
            set { SetValue(ApplyCommandProperty, value); }
        }

        /// <summary>
        /// Gets or sets the help command.
        /// </summary>
        /// <value>The help command.</value>
        public ICommand HelpCommand
        {
            get { return (ICommand)GetValue(HelpCommandProperty); }
            set { SetValue(HelpCommandProperty, value); }
        }

        /// <summary>
        /// Callback method that gets called whenever one of the command dependency properties changes.
        /// </summary>
        /// <param name="obj">The obj.</param>
        /// <param name="args">The <see cref="DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
        private static void CommandChangedCallBack(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            // Shared by all four command properties; the cast holds because they are registered
            // with WindowButtons as the owner type.
            WindowButtons window = (WindowButtons)obj;
            string propName = args.Property.Name;
            // The lookup uses args.Property.Name, which is the name passed to
            // DependencyProperty.Register and not the C# field name, so the switch keys must keep
            // matching the registered names.
            Button button = GetButtonByPropertyName(window, propName);

            // A null button means the name matched no case in GetButtonByPropertyName, and the
            // change is then dropped instead of throwing.
            if (!object.ReferenceEquals(button, null))
            {
                // Copying the value onto the button is what makes a command assigned to one of the
                // four command properties run on a click; a null new value detaches the button's
                // command.
                button.Command = (ICommand)args.NewValue;
            }
        }

        /// <summary>
        /// Gets or sets the visibility of the OK button.
        /// </summary>
        /// <value>The visibility of the OK button.</value>
        public Visibility OKVisibility
        {
            get { return (Visibility)GetValue(OKVisibilityProperty); }
            set { SetValue(OKVisibilityProperty, value); }
        }

        /// <summary>
        /// Gets or sets the visibility of the cancel button.
        /// </summary>
        /// <value>The visibility of the cancel button.</value>
        public Visibility CancelVisibility
        {
            get { return (Visibility)GetValue(CancelVisibilityProperty); }
            set { SetValue(CancelVisibilityProperty, value); }
        }

        /// <summary>
        /// Gets or sets the visibility of the apply button.
        /// </summary>
        /// <value>The visibility of the apply button.</value>
        public Visibility ApplyVisibility
        {
            get { return (Visibility)GetValue(ApplyVisibilityProperty); }
            set { SetValue(ApplyVisibilityProperty, value); }
        }

        /// <summary>
        /// Gets or sets the visibility of the help button.
        /// </summary>
        /// <value>The visibility of the help button.</value>
        public Visibility HelpVisibility
        {
            get { return (Visibility)GetValue(HelpVisiblityProperty); }
            set { SetValue(HelpVisiblityProperty, value); }
        }

        /// <summary>
        /// Callback method that gets called whenever one of the visibility dependency properties changes.
        /// </summary>
        /// <param name="obj">The obj.</param>
        /// <param name="args">The <see cref="DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
        private static void VisibilityChangedCallBack(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            WindowButtons window = (WindowButtons)obj;
            string propName = args.Property.Name;
            // The field HelpVisiblityProperty is registered as "HelpVisibility", and that
            // registered name is what reaches the "HelpVisibility" case of the switch.
            Button button = GetButtonByPropertyName(window, propName);

            if (!object.ReferenceEquals(button, null))
            {
                // Collapsed removes the button from the right-aligned StackPanel and shifts the
                // others, while Hidden keeps its space empty.
                button.Visibility = (Visibility)args.NewValue;
            }
        }

        /// <summary>
        /// Gets the <see cref="Button"/> that is connected to the specified property name.
        /// </summary>
        /// <param name="window">The window.</param>
        /// <param name="propName">Name of the property.</param>
        /// <returns>A <see cref="Button"/> instance.</returns>
        private static Button GetButtonByPropertyName(WindowButtons window, string propName)
        {
            // Starts as null, so a name that matches no case falls through the switch and comes
            // back null; both callbacks check for that.
            Button button = null;

            // Each button has two cases, one for its command property and one for its visibility
            // property, so a single lookup serves both callbacks.
            switch (propName)
            {
                case "OKVisibility":
                case "OKCommand":
                    button = window.btnOK;
                    break;

                case "CancelVisibility":
                case "CancelCommand":
                    button = window.btnCancel;
                    break;

                case "ApplyVisibility":
                case "ApplyCommand":
                    button = window.btnApply;
                    break;

                case "HelpVisibility":
                case "HelpCommand":
                    button = window.btnHelp;
                    break;
            }

            return (button);
        }
    }
}
