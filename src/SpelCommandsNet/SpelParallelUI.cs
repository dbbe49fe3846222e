/*
 * A menu command that creates a ParallelEquipmentManager and calls its Run.
 */
using Valnovex.Spel.Commands;
using Valnovex.Spel.ParallelUI;

namespace SpelCommandsNet
{

	public class SpelParallelUI : BaseCommand
    {
        public override void Run()
        {
            ParallelEquipmentManager mParallelEquipmentManager = new ParallelEquipmentManager();
            mParallelEquipmentManager.Run();
        }
    }
}
