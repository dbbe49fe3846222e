/*
 * The arguments and handler types of IgCommand's key and idle events, and the docking states an
 * add-in's dialog bar or ribbon may prefer. Key codes are the control's virtual-key codes as
 * Keys; the shift flags become Keys modifiers. A handler may change keyCode, keyAscii or more:
 * the command control gets the changed value back.
 */
using System.Windows.Forms;

namespace Valnovex.RAD2D.MacroControls.CmdCtrl
{
    public delegate void KeyDownEventHandler(object sender, KeyDownEventArgs e);
    public delegate void KeyPressEventHandler(object sender, KeyPressEventArgs e);
    public delegate void KeyUpEventHandler(object sender, KeyUpEventArgs e);
    public delegate void IdleEventHandler(object sender, IdleEventArgs e);

    public class KeyDownEventArgs
    {
        public Keys keyCode;
        public Keys Modifiers;

        public KeyDownEventArgs(short keyCode, short shift)
        {
            this.keyCode = (Keys)keyCode;
            this.Modifiers = IgCommand.GetModifierKey(shift);
        }
    }

    public class KeyPressEventArgs
    {
        public short keyAscii;

        public KeyPressEventArgs(short keyAscii)
        {
            this.keyAscii = keyAscii;
        }
    }

    public class KeyUpEventArgs
    {
        public Keys keyCode;
        public Keys Modifiers;

        public KeyUpEventArgs(short keyCode, short shift)
        {
            this.keyCode = (Keys)keyCode;
            this.Modifiers = IgCommand.GetModifierKey(shift);
        }
    }

    /// <summary>
    /// count is how many idle calls the control has made; more asks it for another one.
    /// </summary>
    public class IdleEventArgs
    {
        public int count;
        public bool more;

        public IdleEventArgs(int count, bool more)
        {
            this.count = count;
            this.more = more;
        }
    }

    /// <summary>
    /// An add-in's PreferredDockState; dckLeftFullWindow when it names none.
    /// </summary>
    public enum DockingConstants
    {
        dckLeftFullWindow,
    }
}
