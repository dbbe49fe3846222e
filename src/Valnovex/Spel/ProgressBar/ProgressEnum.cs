/*
 * Holds the managed enums for the notifier: options passed at start, the response to each progress
 * step and the operation state. The response and state values match the Com enums, so casts
 * between them keep their meaning.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace Valnovex.Spel.ProgressBar
{
    /// <summary>
    /// Contains a set of operation options
    /// </summary>
    [Flags]
    [ComVisible(true)]
    public enum OperationProgressOptions
    {
        None = 0,
        Cancel = 1,
        // 111 shows its notifier modally.
        ShowingAsModal = 2,
        // 045's names: no option, cancel allowed, a message shown with the progress.
        Default = None,
        Cancellable = Cancel,
        Message = 4
    }

    /// <summary>
    /// Specific value to be returned from progress events with additional instructions
    /// for the progress handler
    /// </summary>
    public enum OperationProgressResponse
    {
        None = 0,
        Cancel = 1
    }

    /// <summary>
    /// State of an operation
    /// </summary>
    public enum OperationStatus
    {
        NotStarted = 0,
        InProgress = 1,
        Finished = 2,
        Canceled = 3,
        // The name 111 checks for a stop the user asked for.
        Stopping = Canceled,
        // The name 039 checks for a cancel the user asked for.
        Cancelling = Canceled,
        // The names 065 checks for the same stop.
        OperationCanceled = Canceled,
        UserCanceled = Canceled
    }
}
