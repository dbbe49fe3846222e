/*
 * Handler type for the unit combo box's Command event, receiving the new value as a
 * BSTR-marshalled string and kept hidden from COM.
 */
namespace Valnovex.RAD2D.Interop.MacroControls.JControls {
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [ComVisible(false)]
    public delegate void _AlraraUnitComboBoxEvents_CommandEventHandler([MarshalAs(UnmanagedType.BStr)] string newValue);
}
