/*
 * The command control that command forms drop on their hidden form, in the way IgMouse is the
 * mouse control: AxigCommand's members, and the conversion of the control's shift flags.
 */
namespace Valnovex.RAD2D.MacroControls.CmdCtrl
{
    using System.ComponentModel;
    using System.Windows.Forms;

    [ToolboxItem(true)]
    public class IgCommand : AxigCommand
    {
        /// <summary>
        /// Bit 1 is Shift, 2 Control and 4 Alt, as in IgMouse.GetModifierKey.
        /// </summary>
        internal static Keys GetModifierKey(int modifierkey)
        {
            var retKeys = Keys.None;
            if ((modifierkey & 1) == 1)
            {
                retKeys |= Keys.Shift;
            }
            if ((modifierkey & 2) == 2)
            {
                retKeys |= Keys.Control;
            }
            if ((modifierkey & 4) == 4)
            {
                retKeys |= Keys.Alt;
            }
            return retKeys;
        }
    }
}
