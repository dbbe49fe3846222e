/*
 * Entry point for the sheet pop-up menu. Its form is created with the object, Command_Initialize
 * passes the host command to the form and clears HaveRun, and Dispose releases the form.
 */
using System;

using System.Windows.Forms;

using Valnovex.RAD2D.MacroControls.CmdCtrl;
using Valnovex.RAD2D.MacroControls.MenuCtrl;

#pragma warning disable 0168

namespace Valnovex.RAD2D.Commands.PopMenus
{
    /// <summary>
    /// Pop-up menu command for sheets.
    /// </summary>
    public class SheetMenu : IDisposable
    {
        private FrmSheetMenu frmSheetMenu;
        public SheetMenu()
        {
            frmSheetMenu = new FrmSheetMenu();
        }

        public void Command_Initialize(ref System.Object BasicCmd)
        {
            frmSheetMenu.igCommand1.Command = BasicCmd;
            PopMenuUtils.HaveRun = false;
        }

        //Dispose
        public void Dispose()
        {
            frmSheetMenu.Dispose();
        }
    }
}
