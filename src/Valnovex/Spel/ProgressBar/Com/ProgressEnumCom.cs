/*
 * COM-visible copies of the response and state enums, with the same numeric values so casts work.
 */
using System.Runtime.InteropServices;

namespace Valnovex.Spel.ProgressBar.Com
{
    [ComVisible(true)]
    public enum OperationProgressResponse
    {
        None = 0,
        Cancel = 1
    }

    [ComVisible(true)]
    public enum OperationStatus
    {
        NotStarted = 0,
        InProgress = 1,
        Finished = 2,
        Canceled = 3
    }
}
