/*
 * Ungroups the selected items by handing the request to the CgfActions of the manager from
 * CgfManager.Manager.
 */
namespace CompositeDocumentCommands
{
    using Valnovex.Spel.Commands;
    using SpelCgfAdapter;

    public class UngroupCommand : BaseCommand
    {
        public override void Run()
        {
            CgfManager cgfManager = CgfManager.Manager;
            cgfManager.CgfActions.UngroupSelectedItems();
        }
    }
}
