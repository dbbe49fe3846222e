/*
 * Entry point for the view pop-up menu backed by FrmViewMenu; Command_Initialize hands it the host
 * command and clears the shared HaveRun flag, and Dispose disposes the form.
 */
using System;
using System.Windows.Forms;
using Valnovex.RAD2D.MacroControls.CmdCtrl;
namespace Valnovex.RAD2D.Commands.PopMenus
{
    /// <summary>
    /// Pop-up menu for 2d graphics views.
    /// </summary>
    public class ViewMenu : IDisposable	
    {
        private FrmViewMenu frmViewMenu;
        public ViewMenu()
        {
            frmViewMenu   = new FrmViewMenu();
        }

        public void Command_Initialize(ref System.Object BasicCmd)
        {
            frmViewMenu.igCommand1.Command = BasicCmd;
            PopMenuUtils.HaveRun = false;
        }

        //Dispose
        public void Dispose()
        {
            frmViewMenu.Dispose();
        }
    }
}
