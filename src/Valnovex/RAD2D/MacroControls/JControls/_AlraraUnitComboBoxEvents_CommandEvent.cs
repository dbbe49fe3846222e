/*
 * Holds the string passed with one Command notification. RaiseOnCommand gives this same object to
 * each handler in turn, so a change to the public newValue field is seen by later handlers.
 */
namespace Valnovex.RAD2D.MacroControls.JControls
{
    /// <summary>
    ///Support class for the AxigrUnitComboBox Command event
    ///</summary>
    public class _AlraraUnitComboBoxEvents_CommandEvent
    {
        /// <summary>
        /// newValue field
        /// </summary>
        public string newValue;

        /// <summary>
        /// Create event with a string
        /// </summary>
        /// <param name="newValue">string containing new value</param>
        public _AlraraUnitComboBoxEvents_CommandEvent(string newValue)
        {
            this.newValue = newValue;
        }
    }//class
}//namespace
