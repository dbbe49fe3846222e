/*
 * Keyed collection of TaskLog entries, with no members of its own.
 */
using SpelUtilities.Collections.Generic;

namespace Valnovex.Spel.Tasks
{
    public class TaskLogCollection :
        Collection<TaskLog>
    {
    }
}
