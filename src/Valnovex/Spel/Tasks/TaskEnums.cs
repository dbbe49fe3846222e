namespace Valnovex.Spel.Tasks
{    
    /// <summary>
    /// Represents all the possible states a task can have.
    /// </summary>
    public enum TaskStatus
    {
        TaskOpen = 1,
        TaskDeferred = 2,
        TaskFailed = 3,
        TaskCompleted = 4,
    }

    public enum TaskType
    {
        Manual = 1,
        Create = 2,
        Update = 3,
        Delete = 4,
        Move = 5,
        Claim = 6,
        Release = 7,
        Relate = 8
    }
}
