/*
 * Holds the double passed with one ValueChanged notification. RaiseOnValueChanged hands this
 * object unchanged to every handler, and because newValue is a public field, a handler can
 * overwrite it for later handlers.
 */
namespace Valnovex.RAD2D.MacroControls.JControls
{
    /// <summary>
    ///Support class for the AxigrUnitComboBox ValueChanged event
    ///</summary>
    public class _AlraraUnitComboBoxEvents_ValueChangedEvent
    {
        /// <summary>
        /// newValue field
        /// </summary>
        public double newValue;

        /// <summary>
        /// Create event with a double
        /// </summary>
        /// <param name="newValue">double containing new value</param>
        public _AlraraUnitComboBoxEvents_ValueChangedEvent(double newValue)
        {
            this.newValue = newValue;
        }
    }//class
}//namespace
