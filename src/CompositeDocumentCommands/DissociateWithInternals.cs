/*
 * Dissociates the selected items together with their nested items through CgfActions on the
 * manager from CgfManager.Manager.
 */
namespace CompositeDocumentCommands
{
    using Valnovex.Spel.Commands;
    using SpelCgfAdapter;

    public class DissociateWithInternals : BaseCommand
    {
        public override void Run()
        {
            CgfManager cgfManager = CgfManager.Manager;
            cgfManager.CgfActions.DissociateWithNestedItems();
        }
    }
}
