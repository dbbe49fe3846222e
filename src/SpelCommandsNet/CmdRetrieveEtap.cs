/*
 * A menu command that runs a newly created RetrieveEtapCommand each time.
 */
using Valnovex.Spel.Commands;
using cmdRetrieveEtapNET;

namespace SpelCommandsNet
{
    public class CmdRetrieveEtap : BaseCommand
    {
        public override void Run()
        {
            RetrieveEtapCommand retrieveEtapCommand = new RetrieveEtapCommand();
            retrieveEtapCommand.Run();
        }
    }
}
