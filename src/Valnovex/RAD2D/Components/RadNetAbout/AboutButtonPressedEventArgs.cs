/*
 * Holds an integer button code that is set once in the constructor and only read afterwards.
 */
namespace Valnovex.RAD2D.Components.RadNetAbout
{
    public class AboutButtonPressedEventArgs
    {
        private int intbuttonType;
        public AboutButtonPressedEventArgs(int buttonType)
        {
            intbuttonType = buttonType;
        }

        /// <summary>
        /// There is no setter, so handlers all see the value passed to the constructor.
        /// </summary>
        public int ButtonType
        {
            get { return intbuttonType; }
        }
    }
}
