/*
 * Runs save-as by passing the request to CgfActions on the manager from CgfManager.Manager.
 */
namespace CompositeDocumentCommands
{
    using Valnovex.Spel.Commands;
    using SpelCgfAdapter;

    public class SaveAs : BaseCommand
    {
        public override void Run()
        {
            CgfManager cgfManager = CgfManager.Manager;
            cgfManager.CgfActions.SaveAsAction();
        }
    }
}
