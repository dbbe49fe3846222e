/*
 * Entry point for the symbol pop-up menu backed by FrmSymbolMenu. Command_Initialize must run
 * before activation, since it supplies the host command to igCommand1 and clears HaveRun, without
 * which FrmSymbolMenu skips the menu.
 */
using System;

using System.Windows.Forms;

using Valnovex.RAD2D.MacroControls.CmdCtrl;
using Valnovex.RAD2D.MacroControls.MenuCtrl;

#pragma warning disable 0168
namespace Valnovex.RAD2D.Commands.PopMenus
{
    /// <summary>
    /// Pop-up menu command for symbols.
    /// </summary>
    public class SymbolMenu : IDisposable	
    {
        private FrmSymbolMenu frmSymbolMenu;
        public SymbolMenu()
        {
            frmSymbolMenu = new FrmSymbolMenu();
        }

        public void Command_Initialize(ref System.Object BasicCmd)
        {
            frmSymbolMenu.igCommand1.Command = BasicCmd;
            PopMenuUtils.HaveRun = false;
        }

        //Dispose
        public void Dispose()
        {
            frmSymbolMenu.Dispose();
        }
    }
}
