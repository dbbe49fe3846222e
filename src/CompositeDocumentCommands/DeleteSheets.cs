/*
 * Deletes sheets by calling DeleteSheetsAction on the CgfActions of the manager from
 * CgfManager.Manager, with no arguments.
 */
namespace CompositeDocumentCommands
{
    using Valnovex.Spel.Commands;
    using SpelCgfAdapter;

    public class DeleteSheets : BaseCommand
    {
        public override void Run()
        {
            CgfManager cgfManager = CgfManager.Manager;
            cgfManager.CgfActions.DeleteSheetsAction();
        }
    }
}
