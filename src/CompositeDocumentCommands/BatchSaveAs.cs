/*
 * Starts the batch save-as action through the CgfActions of the manager returned by
 * CgfManager.Manager.
 */
namespace CompositeDocumentCommands
{
    using Valnovex.Spel.Commands;
    using SpelCgfAdapter;

    public class BatchSaveAs : BaseCommand
    {
        public override void Run()
        {
            CgfManager cgfManager = CgfManager.Manager;
            cgfManager.CgfActions.BatchSaveAsAction();
        }
    }
}
