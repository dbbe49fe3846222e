/*
 * Starts batch printing by passing the request to the CgfActions of the manager from
 * CgfManager.Manager.
 */
namespace CompositeDocumentCommands
{
    using Valnovex.Spel.Commands;
    using SpelCgfAdapter;

    public class BatchPrint : BaseCommand
    {
        public override void Run()
        {
            CgfManager cgfManager = CgfManager.Manager;
            cgfManager.CgfActions.BatchPrint();
        }
    }
}
