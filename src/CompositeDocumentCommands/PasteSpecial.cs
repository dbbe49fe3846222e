/*
 * Runs the paste special action by calling PasteSpecialAction on the CgfActions of the manager
 * from CgfManager.Manager.
 */
namespace CompositeDocumentCommands
{
    using Valnovex.Spel.Commands;
    using SpelCgfAdapter;

    public class PasteSpecial : BaseCommand
    {
        public override void Run()
        {
            CgfManager cgfManager = CgfManager.Manager;
            cgfManager.CgfActions.PasteSpecialAction();
        }
    }
}
