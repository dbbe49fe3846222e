/*
 * The two interfaces the type-library import writes beside igCommandClass: the coclass interface
 * igCommand and _DCommandEvents_Event, the .NET events over the _DCommandEvents source interface
 * with the delegates of _DCommandEvents.cs.
 */
namespace Valnovex.RAD2D.I2dComndlib
{
    using System.Runtime.InteropServices;
    using Valnovex.RAD2D.Interop.MacroControls.I2dcmctl;

    [ComImport]
    [Guid("2FE1FD41-76FD-11D1-9F64-080036944303")]
    [CoClass(typeof(igCommandClass))]
    public interface igCommand : _DCommand, _DCommandEvents_Event
    {
    }

    [ComVisible(false)]
    public interface _DCommandEvents_Event
    {
        event _DCommandEvents_ActivateEventHandler Activate;
        event _DCommandEvents_DeactivateEventHandler Deactivate;
        event _DCommandEvents_TerminateEventHandler Terminate;
        event _DCommandEvents_KeyDownEventHandler KeyDown;
        event _DCommandEvents_KeyPressEventHandler KeyPress;
        event _DCommandEvents_KeyUpEventHandler KeyUp;
        event _DCommandEvents_IdleEventHandler Idle;
        event _DCommandEvents_InitializeEventHandler Initialize;
    }
}
