/*
 * The application the command runs in, as the .NET wrapper the forms read RADApplication from:
 * the control's Application dispatch object turned into its WrapperApplication by InteropUtils.
 */
namespace Valnovex.RAD2D.MacroControls.CmdCtrl
{
    using System.ComponentModel;

    public abstract partial class AxigCommand
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new WrapperApplication Application
        {
            get
            {
                return (WrapperApplication)InteropUtils.COMToNetWrapper(base.Application);
            }
        }
    }
}
