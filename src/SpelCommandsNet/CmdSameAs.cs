/*
 * A menu command that creates a new RemoveSameAs object each time it is run and calls its Run. The
 * command itself keeps no state.
 */
using Valnovex.Spel.Commands;
using Valnovex.Spel.cmdSameAs;
namespace SpelCommandsNet
{
    #region CmdSameAs class
    /// <summary>
    /// Class provides action to open Same As Manager Form.
    /// </summary>
    public class CmdSameAs : BaseCommand
    {
        #region Run method

        /// <summary>
        /// This method executes method which open Same As Manager Form.
        /// </summary>
        public override void Run()
        {
            RemoveSameAs dlg;
            dlg = new RemoveSameAs();
            dlg.Run();
        }

        #endregion Run method
    } //End class CmdSameAs 
    #endregion CmdSameAs class
}
