/*
 * Toggle button that opens a ContextMenu beneath itself when clicked. Its checked state is bound
 * to the menu's open state, so it shows pressed while the menu is open and released once the menu
 * closes.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace Valnovex.Spel.WPF.Utilities
{
    public class DropDownButton : ToggleButton
    {
        public static readonly DependencyProperty DropDownProperty = DependencyProperty.Register(
            "DropDown", typeof(ContextMenu), typeof(DropDownButton), new UIPropertyMetadata(null));

        public ContextMenu DropDown
        {
            get { return (ContextMenu)GetValue(DropDownProperty); }
            set { SetValue(DropDownProperty, value); }
        }

        /// <summary>
        /// Initializes a new instance of the DropDownButton class.
        /// </summary>
        public DropDownButton()
        {
            // Bind the ToggleButton.IsChecked property to the drop-down's IsOpen property 
            Binding binding = new Binding("DropDown.IsOpen");
            // The source is the button itself, so the path follows whatever menu DropDown holds,
            // including one assigned later.
            binding.Source = this;
            SetBinding(IsCheckedProperty, binding);
        }

        /// <summary>
        /// Override for the OnClick behavior so we can just the use the right-side of the control like a normal Button
        /// </summary>
        protected override void OnClick()
        {
            // The base toggle behavior is not called, so IsChecked changes only through the
            // binding; with no menu, a click does nothing.
            if (DropDown != null)
            {
                DropDown.PlacementTarget = this;
                DropDown.Placement = PlacementMode.Bottom;

                DropDown.IsOpen = true;
            }
        }
    }
}
