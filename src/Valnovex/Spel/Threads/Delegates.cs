/*
 * Handler signatures for worker thread events, each taking the raising object and the matching
 * event-args type; ThreadsManager subscribes with these and re-raises the events as its own.
 */
namespace Valnovex.Spel.Threads
{
    public delegate void ThreadStartingEventHandler(object sender,
        ThreadStartingEventArgs e);
    public delegate void ThreadCompletedEventHandler(object sender,
        ThreadCompletedEventArgs e);
    public delegate void ExceptionOccuredEventHandler(object sender,
        ExceptionOccuredEventArgs e);
    public delegate void MarshalToThreadEventHandler(object sender,
        MarshalToThreadEventArgs e);
    public delegate void ProgressEventHandler(object sender,
        ProgressEventArgs e);
    public delegate void ProgressByEventHandler(object sender,
        ProgressByEventArgs e);
    public delegate void ChangeStatusEventHandler(object sender,
        ChangeStatusEventArgs e);
}
