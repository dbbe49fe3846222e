/*
 * Collection of per-task log containers, filled by TasksCollection.GetLogs.
 */
using SpelUtilities.Collections.Generic;

namespace Valnovex.Spel.Tasks
{
    public class TaskLogsContainerCollection :
        Collection<TaskLogsContainer>
    {
    }
}
