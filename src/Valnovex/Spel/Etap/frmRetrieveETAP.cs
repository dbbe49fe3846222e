/*
 * Runs the retrieve as a chain of background stages. The load handler starts the delete stage.
 * Each completion handler starts the next stage only when the finished thread reports success, so
 * the order is always delete, then create and update, then save. A failed stage closes the dialog
 * at once, and a successful save shows a message before closing. The exception handlers log each
 * thread's exception after the base handling.
 */
#region Namespaces

using System;
using System.Windows.Forms;

using Valnovex.Spel.Threads;
using Valnovex.Spel.ApplicationManager;
using Valnovex.Spel.BO.Common;
using Valnovex.Spel.SpelItems;
using Valnovex.Spel.Logging;


#endregion

namespace Valnovex.Spel.Etap
{
    /// <summary>
    /// A command to retrieve and update ETAP electrical diagram items
    /// </summary>
    public partial class frmRetrieveEtap : frmRetrieveBase
    {
		#region Constructors
        /// <summary>
        /// Default constructor
        /// </summary>
        public frmRetrieveEtap()
        {
            InitializeComponent();
        }
        #endregion

        private void frmRetrieveEtap_Load(object sender, EventArgs e)
        {
            // If the import cannot be initialised, no stage is started and the dialog closes
            // straight away.
            if (InitImport())
            {
                BeginDeleteTasks();
            }
            else
            {
                Close();
            }
        }

        #region Background workers Event Hanlders

        protected override void DeleteTasksCompletedHandler(object sender, ThreadCompletedEventArgs e)
        {
            // Base handling runs before this override starts the next stage or closes the form.
            base.DeleteTasksCompletedHandler(sender, e);

            if (e.CompletedThread.CompletionStatus == enmThreadCompletionStatus.eCompletedNormally)
            {
                BeginCreateAndUpdateTasks();
            }
            else
            {
                Close();
            }
        }
        protected override void CreateAndUpdateTasksCompletedHandler(object sender, ThreadCompletedEventArgs e)
        {
            base.CreateAndUpdateTasksCompletedHandler(sender, e);

            if (e.CompletedThread.CompletionStatus == enmThreadCompletionStatus.eCompletedNormally)
            {
                BeginSaveTasks();
            }
            else
            {
                Close();
            }
        }

        protected override void SaveTasksCompletedHandler(object sender, ThreadCompletedEventArgs e)
        {
            base.SaveTasksCompletedHandler(sender, e);

            // The form closes whatever the outcome; only the message depends on the save
            // succeeding. Its text is looked up from the resource component.
            if (e.CompletedThread.CompletionStatus == enmThreadCompletionStatus.eCompletedNormally)
            {
                MessageBox.Show(SpelUtilities.Resource.GetResource(SpelUtilities.ResourcesCompNames.ETAP_RetrieveEtap).GetString(1161), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            Close();
        }
        /// <summary>
        /// Each of the four exception overrides hands the event to the base first and then writes
        /// the thread's exception to the log. None of them closes the form itself.
        /// </summary>
        protected override void CreateAndUpdateTasksExceptionHandler(object sender, ExceptionOccuredEventArgs e)
        {
            base.CreateAndUpdateTasksExceptionHandler(sender, e);
            QuickLog.Write(e.ThreadException);
        }

        protected override void CreateAndUpdateTasksWorkersExceptionHandler(object sender, ExceptionOccuredEventArgs e)
        {
            base.CreateAndUpdateTasksWorkersExceptionHandler(sender, e);
            QuickLog.Write(e.ThreadException);
        }

        protected override void DeleteTasksExceptionHandler(object sender, ExceptionOccuredEventArgs e)
        {
            base.DeleteTasksExceptionHandler(sender, e);
            QuickLog.Write(e.ThreadException);
        }
        protected override void SaveTasksExceptionHandler(object sender, ExceptionOccuredEventArgs e)
        {
            base.SaveTasksExceptionHandler(sender, e);
            QuickLog.Write(e.ThreadException);
        }

        #endregion
    }
}
