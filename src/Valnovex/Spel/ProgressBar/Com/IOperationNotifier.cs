/*
 * Defines the COM contract for the progress notifier, which OperationNotifier implements
 * explicitly. Clients call Start, then Progress for each step, then Finished. Minimum and Maximum
 * are settable here, and ItemBeenProcessed is passed as a string.
 */
using System;
using System.Runtime.InteropServices;

namespace Valnovex.Spel.ProgressBar.Com
{
    [ComVisible(true)]
    [Guid("A8E7C998-130F-4989-A7C8-DBAFE801B8B1")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IOperationNotifier
    {
        string Title { get; }
        string Text { get; }
        int Maximum { get; set; }
        int Minimum { get; set; }
        int Value { get; }
        OperationProgressOptions Options { get; }       
        void Start(string operationName, string title, int min, int max, int value, OperationProgressOptions options);
        OperationProgressResponse Progress(string text, int value);
        void Finished();
        bool Started { get; }
        string FormatCancelText(string format);
        OperationStatus Status { get; }
        string ItemBeenProcessed { get; set; }
    }
}
