/*
 * Starts smart selection through CgfActions, reaching the manager from CgfManager.Manager only
 * through the ICgfManager interface.
 */
namespace CompositeDocumentCommands
{
    using Valnovex.Spel.Commands;
    using SpelCgfAdapter;
    using SpelCgfInterfaces;

    public class SmartSelection : BaseCommand
    {
        public override void Run()
        {
            ICgfManager cgfManager = CgfManager.Manager;
            cgfManager.CgfActions.SmartSelection();
        }
    }
}
