/*
 * Runs an out-of-date analysis that reports through a cancellable OperationNotifier. It then
 * generates a report for the documents the analysis finds, or shows an information message when
 * there are none. The analyzer and the report generator share the same notifier. Cancellation ends
 * the command silently, and any other exception is shown in a message box. The notifier is always
 * finished on the way out.
 */
using Valnovex.Spel.Commands;
using Valnovex.Spel.OutOfDateReport;
using Valnovex.Spel.OutOfDateUtility;
using Valnovex.Spel.ProgressBar;
using Valnovex.Spel.WPF.Utilities;
using System;
using System.Windows.Forms;

namespace SpelCommandsNet
{
    public class CreateOutOfDateReport : BaseCommand
    {
        public override void Run()
        {
            // Starts as null so that the finally block can tell whether the constructor ever
            // succeeded.
            OperationNotifier notifier = null;

            try
            {
                notifier = new OperationNotifier("OutOfDateReport", "Out-of-Date-Report", 0, 0, 0, OperationProgressOptions.Cancellable);
                OutOfDateAnalyzer Data = new OutOfDateAnalyzer(notifier);
                var Documents = Data.Analyze();

                // A null result and an empty collection are treated alike, and both lead to the
                // message instead of a report.
                if (Documents != null && Documents.Count > 0)
                {
                    GenerateReport Report = new GenerateReport(Documents, notifier);
                    Report.Generate();
                }
                else
                {
                    string NoChangesMessage = Localizer.GetResource("SPELForms", 1363, string.Empty);
                    string NoChangesTitle = Localizer.GetResource("SPELForms", 1362, string.Empty);
                    MessageBox.Show(NoChangesMessage, NoChangesTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (OperationCanceledException)
            {
            }
            catch (Exception Ex)
            {
                // The error text is the localized resource followed by a newline and the exception
                // message, under the same title used for the message when nothing has changed.
                string NoChangesMessage = Localizer.GetResource("SPELForms", 1361, string.Empty) + "\n" + Ex.Message;
                string NoChangesTitle = Localizer.GetResource("SPELForms", 1362, string.Empty);
                MessageBox.Show(NoChangesMessage, NoChangesTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                // Runs on success, on cancellation and on failure, but only if the notifier was
                // actually created.
                if (notifier != null)
                    notifier.Finished();
            }
        }
    }
}
