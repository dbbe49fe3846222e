/*
 * The command control as the command forms use it: the command ActiveX control hosted by the
 * AxigCommand of the interop part, whose key and idle events carry the control's raw short codes
 * and flags. This class turns them into the .NET events KeyDown, KeyPress, KeyUp and Idle with
 * Keys values, and copies what a handler changes in the arguments back into the control's
 * by-reference arguments. Activate, Deactivate, Initialize, Terminate, Command, Done and
 * CmdLineArgs are the interop wrapper's own.
 */
namespace Valnovex.RAD2D.MacroControls.CmdCtrl
{
    using System.ComponentModel;
    using Valnovex.RAD2D.Interop.MacroControls.AxI2Dcmctl;

    /// <summary>
    /// Abstract like AxigMouse: forms host the derived IgCommand.
    /// </summary>
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public abstract partial class AxigCommand : Valnovex.RAD2D.Interop.MacroControls.AxI2Dcmctl.AxigCommand
    {
        protected AxigCommand()
        {
            base.KeyDownEvent += new _DCommandEvents_KeyDownEventHandler(this.OnControlKeyDown);
            base.KeyPressEvent += new _DCommandEvents_KeyPressEventHandler(this.OnControlKeyPress);
            base.KeyUpEvent += new _DCommandEvents_KeyUpEventHandler(this.OnControlKeyUp);
            base.Idle += new _DCommandEvents_IdleEventHandler(this.OnControlIdle);
        }

        /// <summary>
        /// These hide the Control key events of the same names: the keys come from the command
        /// control, not from this window.
        /// </summary>
        public new event KeyDownEventHandler KeyDown;
        public new event KeyPressEventHandler KeyPress;
        public new event KeyUpEventHandler KeyUp;
        public new event IdleEventHandler Idle;

        private void OnControlKeyDown(object sender, _DCommandEvents_KeyDownEvent e)
        {
            if (KeyDown != null)
            {
                KeyDownEventArgs args = new KeyDownEventArgs(e.keyCode, e.shift);
                KeyDown(sender, args);
                e.keyCode = (short)args.keyCode;
            }
        }

        private void OnControlKeyPress(object sender, _DCommandEvents_KeyPressEvent e)
        {
            if (KeyPress != null)
            {
                KeyPressEventArgs args = new KeyPressEventArgs(e.keyAscii);
                KeyPress(sender, args);
                e.keyAscii = args.keyAscii;
            }
        }

        private void OnControlKeyUp(object sender, _DCommandEvents_KeyUpEvent e)
        {
            if (KeyUp != null)
            {
                KeyUpEventArgs args = new KeyUpEventArgs(e.keyCode, e.shift);
                KeyUp(sender, args);
                e.keyCode = (short)args.keyCode;
            }
        }

        private void OnControlIdle(object sender, _DCommandEvents_IdleEvent e)
        {
            if (Idle != null)
            {
                IdleEventArgs args = new IdleEventArgs(e.count, e.more);
                Idle(sender, args);
                e.more = args.more;
            }
        }
    }
}
