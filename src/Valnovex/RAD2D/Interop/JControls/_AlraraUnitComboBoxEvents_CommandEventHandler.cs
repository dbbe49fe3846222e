/*
 * Handler for the Command callback; the BSTR argument reaches it as a managed string.
 */
using Valnovex.RAD2D.Interop.JControls;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Valnovex.RAD2D.Interop.JControls
{
    [ComVisible(false)]
    public delegate void _AlraraUnitComboBoxEvents_CommandEventHandler([MarshalAs(UnmanagedType.BStr)] string newValue);
}
