namespace Valnovex.RAD2D.I2dComndlib
{
using Valnovex.RAD2D.Interop.MacroControls.I2dcmctl;
/// <summary>
/// This class helps to maintain the sink for the _DCommandEvents_Event interface events.
/// </summary>
[global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
[global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
public sealed class _DCommandEvents_SinkHelper : _DCommandEvents
{
    /// <summary>
    /// The event handler to be invoked when Activate event gets fired.
    /// </summary>
    public _DCommandEvents_ActivateEventHandler m_ActivateDelegate = null;
    /// <summary>
    /// The event handler to be invoked when Deactivate event gets fired.
    /// </summary>
    public _DCommandEvents_DeactivateEventHandler m_DeactivateDelegate = null;
    /// <summary>
    /// The event handler to be invoked when Terminate event gets fired.
    /// </summary>
    public _DCommandEvents_TerminateEventHandler m_TerminateDelegate = null;
    /// <summary>
    /// The event handler to be invoked when KeyDown event gets fired.
    /// </summary>
    public _DCommandEvents_KeyDownEventHandler m_KeyDownDelegate = null;
    /// <summary>
    /// The event handler to be invoked when KeyPress event gets fired.
    /// </summary>
    public _DCommandEvents_KeyPressEventHandler m_KeyPressDelegate = null;
    /// <summary>
    /// The event handler to be invoked when KeyUp event gets fired.
    /// </summary>
    public _DCommandEvents_KeyUpEventHandler m_KeyUpDelegate = null;
    /// <summary>
    /// The event handler to be invoked when Idle event gets fired.
    /// </summary>
    public _DCommandEvents_IdleEventHandler m_IdleDelegate = null;
    /// <summary>
    /// The event handler to be invoked when Initialize event gets fired.
    /// </summary>
    public _DCommandEvents_InitializeEventHandler m_InitializeDelegate = null;

    /// <summary>
    /// Cookie member to maintain the connection point cookie when the event is hooked up by the event receiver.
    /// </summary>
    public int m_dwCookie = 0;

    /// <summary>
    /// Internal, so only this assembly creates sinks. Every handler field starts null and the
    /// cookie starts at 0 until the code that hooks the events sets them.
    /// </summary>
    internal _DCommandEvents_SinkHelper()
    {
    }

    /// <summary>
    /// This method is called by the eventing mechanism of the parent object. This method in-turn invokes the corresponding method on event receiver.
    /// </summary>
    public void Activate()
    {
        // With no handler attached, the event is ignored, so the control can fire it before anyone
        // subscribes. An exception thrown by a handler propagates out of this method back to the
        // caller.
        if (m_ActivateDelegate != null)
        {
            m_ActivateDelegate();
        }

        return;
    }

    /// <summary>
    /// This method is called by the eventing mechanism of the parent object. This method in-turn invokes the corresponding method on event receiver.
    /// </summary>
    public void Deactivate()
    {
        if (m_DeactivateDelegate != null)
        {
            m_DeactivateDelegate();
        }

        return;
    }

    /// <summary>
    /// This method is called by the eventing mechanism of the parent object. This method in-turn invokes the corresponding method on event receiver.
    /// </summary>
    public void Terminate()
    {
        if (m_TerminateDelegate != null)
        {
            m_TerminateDelegate();
        }

        return;
    }

    /// <summary>
    /// This method is called by the eventing mechanism of the parent object. This method in-turn invokes the corresponding method on event receiver.
    /// </summary>
    /// <param name="KeyCode">Depends on the event params of the corresponding event method.</param>
    /// <param name="Shift">Depends on the event params of the corresponding event method.</param>
    public void KeyDown(ref short KeyCode, short Shift)
    {
        // KeyCode is passed by reference, so a value the handler writes is handed back to the
        // control when this method returns. Shift is passed by value, so changes to it are not
        // returned.
        if (m_KeyDownDelegate != null)
        {
            // If several handlers are combined in the delegate, each one sees the value the
            // previous handler wrote, and the last write is what goes back.
            m_KeyDownDelegate(ref KeyCode, Shift);
        }

        return;
    }

    /// <summary>
    /// This method is called by the eventing mechanism of the parent object. This method in-turn invokes the corresponding method on event receiver.
    /// </summary>
    /// <param name="KeyAscii">Depends on the event params of the corresponding event method.</param>
    public void KeyPress(ref short KeyAscii)
    {
        // KeyAscii follows the same by-reference rule as KeyCode in KeyDown: a value the handler
        // changes flows back to the control.
        if (m_KeyPressDelegate != null)
        {
            m_KeyPressDelegate(ref KeyAscii);
        }

        return;
    }

    /// <summary>
    /// This method is called by the eventing mechanism of the parent object. This method in-turn invokes the corresponding method on event receiver.
    /// </summary>
    /// <param name="KeyCode">Depends on the event params of the corresponding event method.</param>
    /// <param name="Shift">Depends on the event params of the corresponding event method.</param>
    public void KeyUp(ref short KeyCode, short Shift)
    {
        if (m_KeyUpDelegate != null)
        {
            m_KeyUpDelegate(ref KeyCode, Shift);
        }

        return;
    }

    /// <summary>
    /// This method is called by the eventing mechanism of the parent object. This method in-turn invokes the corresponding method on event receiver.
    /// </summary>
    /// <param name="Count">Depends on the event params of the corresponding event method.</param>
    /// <param name="More">Depends on the event params of the corresponding event method.</param>
    public void Idle(int Count, ref bool More)
    {
        // Count is passed by value and any change to it stays local. Only More is written back to
        // the control.
        if (m_IdleDelegate != null)
        {
            m_IdleDelegate(Count, ref More);
        }

        return;
    }

    /// <summary>
    /// This method is called by the eventing mechanism of the parent object. This method in-turn invokes the corresponding method on event receiver.
    /// </summary>
    public void Initialize()
    {
        if (m_InitializeDelegate != null)
        {
            m_InitializeDelegate();
        }

        return;
    }
}
}
