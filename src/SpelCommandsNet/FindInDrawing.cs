/*
 * Asks a new ComFactory for the Cgf manager and, when one is returned, invokes its find-in-drawing
 * action.
 */
using Valnovex.Spel.Commands;
using SpelComFactory;
using SpelCgfInterfaces;

namespace SpelCommandsNet
{
    public class FindInDrawing : BaseCommand
    {
        public override void Run()
        {
            ComFactory mFactory = new ComFactory();
            ICgfManager cgfMgr = mFactory.GetCgfManager();
            // A null manager makes the command return without doing anything.
            if (cgfMgr != null)
            {
                cgfMgr.CgfActions.FindInDrawingAction();
            }
        }
    }
}
