/*
 * Entry point for the smart frame pop-up menu: it creates the form up front, gives it the host
 * command and clears HaveRun in Command_Initialize, and disposes the form on Dispose.
 */
using System;

using System.Windows.Forms;

using Valnovex.RAD2D.MacroControls.CmdCtrl;
using Valnovex.RAD2D.MacroControls.MenuCtrl;

#pragma warning disable 0168
namespace Valnovex.RAD2D.Commands.PopMenus
{
    /// <summary>
    /// Pop-up menu command for smart frames.
    /// </summary>
    public class SmfrMenu : IDisposable	
    {
        private FrmSmfrMenu frmSmfrMenu;
        public SmfrMenu()
        {
            frmSmfrMenu = new FrmSmfrMenu();
        }

        public void Command_Initialize(ref System.Object BasicCmd)
        {
            frmSmfrMenu.igCommand1.Command = BasicCmd;
            PopMenuUtils.HaveRun = false;
        }

        //Dispose
        public void Dispose()
        {
            frmSmfrMenu.Dispose();
        }
    }
}
