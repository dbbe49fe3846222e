/*
 * A menu command that builds a new SyncGlandsCommand each time it is run and calls its Run. The
 * command holds no fields, so nothing outlives a single call.
 */
using Valnovex.Spel.Commands;
using Valnovex.Spel.Cables.Glands;
namespace SpelCommandsNet
{
    #region CmdGlands class

    /// <summary>
    /// Class provides action to open Create/Sync Glands Form.
    /// </summary>
    public class CmdGlands : BaseCommand
    {
       #region Run method
        /// <summary>
        /// This method executes method which open winform to let to attach Glands to Cable ends.
        /// </summary>
        public override void Run()
        {
            // Use local variable to make closing of the form consistent
            SyncGlandsCommand syncForm = new SyncGlandsCommand();
            // Control returns here only after SyncGlandsCommand.Run returns.
            syncForm.Run();
        } //End Run method

        #endregion Run method
    }//End class CmdGlands 

	#endregion //CmdGlands 
}
