/*
 * Explodes a non-smart symbol by calling ExplodeNonSmartSymbol on the CgfActions of the manager
 * from CgfManager.Manager.
 */
namespace CompositeDocumentCommands
{
    using Valnovex.Spel.Commands;
    using SpelCgfAdapter;

    public class ExplodeNonSmartSymbol : BaseCommand
    {
        public override void Run()
        {
            CgfManager cgfManager = CgfManager.Manager;
            cgfManager.CgfActions.ExplodeNonSmartSymbol();
        }
    }
}
