/*
 * Receives the unit combo box's events for AxigrUnitComboBox (its CreateSink advises it) and raises
 * them on the wrapper with their arguments.
 */
namespace Valnovex.RAD2D.MacroControls.JControls
{
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
public class AxigrUnitComboBoxEventMulticaster : Valnovex.RAD2D.Interop.MacroControls.JControls._AlraraUnitComboBoxEvents
{
	private AxigrUnitComboBox parent;

	public AxigrUnitComboBoxEventMulticaster(AxigrUnitComboBox parent)
	{
		this.parent = parent;
	}

	public virtual void ValueChanged(double newValue)
	{
		_AlraraUnitComboBoxEvents_ValueChangedEvent e = new _AlraraUnitComboBoxEvents_ValueChangedEvent(newValue);
		parent.RaiseOnValueChanged(parent, e);
	}

	public virtual void ValueCleared()
	{
		System.EventArgs e = new System.EventArgs();
		parent.RaiseOnValueCleared(parent, e);
	}

	public virtual void Command(string newValue)
	{
		_AlraraUnitComboBoxEvents_CommandEvent e = new _AlraraUnitComboBoxEvents_CommandEvent(newValue);
		parent.RaiseOnCommand(parent, e);
	}

}
}
