/*
 * Completion outcomes for a worker thread and the scopes a thread message can target.
 */
namespace Valnovex.Spel.Threads
{
    public enum enmThreadCompletionStatus
    {
        eNotCompleted,
        eCompletedNormally,
        eExceptionOccured,
        eStoppedByUser,
        eCanceledBeforeStartByUser
    }
    public enum enmThreadMessageDestinationType
    {
        eSingleThread,
        eFamily,
        eAll
    }
}
