/*
 * Entry point for the geometry pop-up menu: it builds its form on construction, hands the host's
 * command object to the form and clears HaveRun so the next activation shows the menu.
 */
using System;
using Valnovex.RAD2D.MacroControls.CmdCtrl;

namespace Valnovex.RAD2D.Commands.PopMenus
{
    /// <summary>
    /// Pop-up menu command for geometry.
    /// </summary>
    public class GeomMenu : IDisposable	
    {
        private FrmGeomMenu  frmGeomMenu;
        public GeomMenu()
        {
            frmGeomMenu   = new FrmGeomMenu();
        }

        public void Command_Initialize(ref System.Object BasicCmd)
        {
            frmGeomMenu.igCommand1.Command = BasicCmd;
            PopMenuUtils.HaveRun = false;
        }

        //Dispose
        public void Dispose()
        {
            frmGeomMenu.Dispose();
        }
    }
}
