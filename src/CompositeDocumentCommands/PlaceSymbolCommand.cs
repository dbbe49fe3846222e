/*
 * Places a symbol several times from command-line arguments, in two steps. When the host command
 * activates, Command_Initialize unhooks its Initialize handler and, only if a non-null basic
 * command arrives, stores it on the AxigCommand, calls Run, sets Done and disposes the form. Run
 * hands the AxigCommand's CmdLineArgs to SymbolMultiplePlacement once status validation allows it.
 */
namespace CompositeDocumentCommands
{
    using Valnovex.Spel.Commands;
    using Valnovex.RAD2D.MacroControls.CmdCtrl;
    using SpelCgfAdapter;

    /// <summary>
    /// This is the command class for the PlaceSymbol command.
    /// </summary>
    public class PlaceSymbolCommand : BaseCommand
    {
        /// <summary>
        /// This event handler function is called when RadCommand object is about to activate.
        /// </summary>
        /// <param name="BasicCmd">A handle to application defined command.</param>
        public override void Command_Initialize(object BasicCmd)
        {
            // Unregister the event handler
            ((AxigCommand)base.RadCommand).Initialize -= this._radCommand_Initialize;
            //// Check if basic command not null
            if (!object.ReferenceEquals(BasicCmd, null))
            {
                //// Set the command property.
                ((AxigCommand)base.RadCommand).Command = BasicCmd;

                //// Start command
                this.Run();

                //// Indicate the command is completed.
                ((AxigCommand)base.RadCommand).Done = true;

                //// Dispose the form
                this._form.Dispose();
            }
        }

        /// <summary>
        /// Initiate cgf service.
        /// </summary>
        public override void Run()
        {
            CgfManager cgfManager = CgfManager.Manager;
            // When IsAvailableForMultiPlacement is not true, Run does nothing, yet
            // Command_Initialize still marks the command done.
            if (cgfManager.StatusValidation.IsAvailableForMultiPlacement() == true)
            {
                // The arguments come from the AxigCommand that Command_Initialize filled in before
                // calling Run.
                cgfManager.CgfActions.SymbolMultiplePlacement(((AxigCommand)base.RadCommand).CmdLineArgs);
            }
        }
    }
}
