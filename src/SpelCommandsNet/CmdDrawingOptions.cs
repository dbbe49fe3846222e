/*
 * A menu command whose Run override is empty, so invoking it does nothing.
 */
using System.Windows;
using Valnovex.Spel.Commands;

namespace SpelCommandsNet
{
    #region CmdDrawingOptions class

    public class CmdDrawingOptions : BaseCommand
    {
        #region Run method
        public override void Run()
        {
        }
        #endregion
    }

    #endregion
}
