/*
 * Drives the progress Manager through an OperationNotifier and inspects the resulting window,
 * found by its title. One test cancels from the window's button and expects a Canceled status. The
 * other has no Cancel option and expects no button and a Finished status. In both, the window is
 * gone after Finished.
 */
using System.Linq;
using System.Windows.Forms;
using Valnovex.Spel.Observer;
using Valnovex.Spel.ProgressBar;
using Xunit;

namespace Spel.Tests
{
    public class Part128_ProgressBarTests
    {
        /// <summary>
        /// Returns null once the window has closed, and throws if more than one open form has the
        /// same title.
        /// </summary>
        private static Form ProgressWindow(string title)
        {
            return Application.OpenForms.Cast<Form>().SingleOrDefault(f => f.Text == title);
        }

        [Fact]
        public void ManagerShowsTheProgressAndCancelEndsTheOperationWithTheCancelResponse()
        {
            SubjectFactory.Initialize();
            Manager.Initialize();
            var notifier = new OperationNotifier("Export", "Exporting items", 0, 10, 0, OperationProgressOptions.Cancel);

            notifier.Start();
            // Before any cancel, Progress answers None, and the window shows the passed text in
            // its label and the passed value on its bar.
            Assert.Equal(OperationProgressResponse.None, notifier.Progress("Motor M-101", 3));
            Form window = ProgressWindow("Exporting items");
            Assert.True(window.Visible);
            Assert.Equal("Motor M-101", window.Controls.OfType<Label>().Single().Text);
            Assert.Equal(3, window.Controls.OfType<System.Windows.Forms.ProgressBar>().Single().Value);

            // Clicking Cancel makes the next Progress call answer Cancel. Finished then leaves the
            // Canceled status and closes the window.
            window.Controls.OfType<Button>().Single(b => b.Text == "Cancel").PerformClick();
            Assert.Equal(OperationProgressResponse.Cancel, notifier.Progress("Motor M-102", 4));
            notifier.Finished();

            Assert.Equal(OperationStatus.Canceled, notifier.Status);
            Assert.Null(ProgressWindow("Exporting items"));
        }

        [Fact]
        public void WithoutTheCancelOptionTheWindowHasNoCancelAndTheOperationFinishes()
        {
            SubjectFactory.Initialize();
            Manager.Initialize();
            var notifier = new OperationNotifier("Import", "Importing items", 1, 5, 1, OperationProgressOptions.None);

            notifier.Start();
            // Created with OperationProgressOptions.None, so the window has no buttons at all.
            Assert.Empty(ProgressWindow("Importing items").Controls.OfType<Button>());
            Assert.Equal(OperationProgressResponse.None, notifier.Progress("Cable C-101", 9));
            notifier.Finished();

            Assert.Equal(OperationStatus.Finished, notifier.Status);
            Assert.Null(ProgressWindow("Importing items"));
        }
    }
}
