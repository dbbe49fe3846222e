/*
 * A menu command that creates a new ConnectionDetails object each time it is run and calls its
 * Run, so all further work happens in that object.
 */
using Valnovex.Spel.Commands;
using SpelPlantItemOperCase.Common;
namespace SpelCommandsNet
{
    #region CmdManageOperatingCases class

    /// <summary>
    /// Class provides action to open Operating Cases  Manager Form.
    /// </summary>
    public class CmdManageOperatingCases : BaseCommand
    {
        #region Run method

        /// <summary>
        /// This method executes method which open Operating Cases Manager Form
        /// </summary>
        public override void Run()
        {
            ConnectionDetails dlg;
            // Each call builds a fresh instance, so nothing is carried over between runs of the
            // command.
            dlg = new ConnectionDetails();
            dlg.Run();
        }

        #endregion Run method
    } //End class CmdManageOperatingCases 
    #endregion CmdManageOperatingCases class
}
