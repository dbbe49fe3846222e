/*
 * Adds diagnostics on top of the retrieve base form by overriding its status, progress, exception
 * and completion hooks: buttons are switched on or off, counts and elapsed time go into labels,
 * and thread exceptions are collected in the exceptions viewer. Import is a two-stage chain:
 * InitImport, then BeginDeleteTasks, and only a successful delete starts
 * BeginCreateAndUpdateTasks. The thread count reaches the base through MaxThreads, read from the
 * masked text box. Task collection events are sent to the UI thread before the task list and
 * object watcher are updated.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Threading;

using SpelItems = Valnovex.Spel.SpelItems;
using Valnovex.Spel.BO.Common;
using SpelUtilities;
using SpelUtilities.Collections;
using SpelUtilities.Collections.Generic;
using Valnovex.Spel.Tasks;

using TES = System.Threading;
using SpelComMediators;

using ApplicationManager = Valnovex.Spel.ApplicationManager;
using TASKS = Valnovex.Spel.Tasks;

namespace Valnovex.Spel.Etap
{
    public partial class frmRetrieveDebug : frmRetrieveBase
    {
        private const int COL_WIDTH = 120;

        private IBOCommon _BO = null;
        /// <summary>
        /// Gets the IBOCommon to use to connect to database.
        /// </summary>
        protected IBOCommon BO
        {
            // The first read asks the factory for an IBOCommon, and every later read reuses that
            // same instance.
            get
            {
                if (_BO == null)
                    _BO = ApplicationManager.Factory.GetBOCommon();
                return _BO;
            }
        }

        protected override void StatusChanged()
        {
            base.StatusChanged();
            // Off the UI thread the base has already posted this override to run on the UI thread.
            if (this.InvokeRequired)
                return;
            // Any status other than eNoStatus counts as busy, so only Cancel stays usable while a
            // job runs, and every job button waits for the idle state.
            bool IsWorking = Status != RetrieveEtapStatus.eNoStatus;

            this.btnCancel.Enabled = IsWorking;

            this.btnLoadTasks.Enabled = !IsWorking;
            this.btnSave.Enabled = !IsWorking;
            this.btnShowTree.Enabled = !IsWorking;
            this.btnImport.Enabled = !IsWorking;
            this.btnShowLogs.Enabled = !IsWorking;
        }
        
        #region Constructors

        public frmRetrieveDebug()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        #endregion

        protected override int MaxThreads
        {
            get
            {
                // The mask "00" allows at most two digits, giving 0 to 99; the designer starts the
                // box at "1". If the box is empty, int.Parse throws a FormatException.
                return int.Parse(txtMaxThreads.Text);
            }
        }

        protected override void ClearAll()
        {
            base.ClearAll();
            objTasksWatcher.Clear();
            displayExceptions1.Clear();
            objTasksWatcher.Clear();
            displayTasks1.Clear();
            threadsWatcher1.Clear();
        }

        protected override void DeleteTasksCompletedHandler(object sender, Valnovex.Spel.Threads.ThreadCompletedEventArgs e)
        {
            // Only a deletion that ends as Completed goes on to create and update tasks; a
            // cancelled or failed delete ends the import here.
            base.DeleteTasksCompletedHandler(sender, e);
            //if the thread was completed successfully
            if (e.CompletedThread.CompletionStatus == Valnovex.Spel.Threads.enmThreadCompletionStatus.eCompletedNormally)
            {
                BeginCreateAndUpdateTasks();
            }
        }

        protected override void DeleteTasksExceptionHandler(object sender, Valnovex.Spel.Threads.ExceptionOccuredEventArgs e)
        {
            base.DeleteTasksExceptionHandler(sender, e);
            // The cast requires the thread exception to be a SPELBaseException; any other type
            // makes the cast throw InvalidCastException.
            displayExceptions1.AddObject((Valnovex.Spel.Exceptions.SPELBaseException)e.ThreadException);                        
        }

        protected override void SaveTasksProgressHandler(object sender, Valnovex.Spel.Threads.ProgressEventArgs e)
        {
            base.SaveTasksProgressHandler(sender, e);
            try
            {
                // The parts are not zero-padded, so a duration of 2 minutes 5 seconds shows as
                // "2:5". Any exception raised while setting either label is caught and ignored.
                lblTime.Text = e.Duration.Minutes + ":" + e.Duration.Seconds;
                lblCreateProgress.Text = e.Current.ToString() + "/" + e.Total.ToString();
            }
            catch{}
        }

        protected override void SaveTasksExceptionHandler(object sender, Valnovex.Spel.Threads.ExceptionOccuredEventArgs e)
        {
            base.SaveTasksExceptionHandler(sender, e);
            displayExceptions1.AddObject((Valnovex.Spel.Exceptions.SPELBaseException)e.ThreadException);
        }

        protected override void SaveTasksCompletedHandler(object sender, Valnovex.Spel.Threads.ThreadCompletedEventArgs e)
        {
            base.SaveTasksCompletedHandler(sender, e);
            if(e.CompletedThread.CompletionStatus == Valnovex.Spel.Threads.enmThreadCompletionStatus.eCompletedNormally)
            {

                // The message box is owned by this form and appears only when the save status is
                // Completed.
                MessageBox.Show(this, "Save tasks completed");
            }
        }
        
        protected override void CreateAndUpdateTasksExceptionHandler(object sender, Valnovex.Spel.Threads.ExceptionOccuredEventArgs e)
        {
            base.CreateAndUpdateTasksExceptionHandler(sender, e);
            displayExceptions1.AddObject(e.ThreadException);
        }

        protected override void CreateAndUpdateTasksWorkersExceptionHandler(object sender, Valnovex.Spel.Threads.ExceptionOccuredEventArgs e)
        {
            base.CreateAndUpdateTasksWorkersExceptionHandler(sender, e);
            displayExceptions1.AddObject(e.ThreadException);            
        }

        protected override void CreateAndUpdateTasksProgressHandler(object sender, Valnovex.Spel.Threads.ProgressEventArgs e)
        {
            base.CreateAndUpdateTasksProgressHandler(sender, e);
            // Shows current over total, for example 3/10, with the same unpadded minutes:seconds
            // time format as the save progress.
            lblCreateProgress.Text = e.Current.ToString() + "/" + e.Total.ToString();
            lblTime.Text = e.Duration.Minutes + ":" + e.Duration.Seconds;
        }

        protected override void CreateAndUpdateTasksCompletedHandler(object sender, Valnovex.Spel.Threads.ThreadCompletedEventArgs e)
        {
            base.CreateAndUpdateTasksCompletedHandler(sender, e);
            if (e.CompletedThread.CompletionStatus == Valnovex.Spel.Threads.enmThreadCompletionStatus.eCompletedNormally)
            {
                MessageBox.Show("Tasks creation completed");
            }            
        }

        protected override void TasksCollectionChangedHandler(object sender, CollectionChangedEventArgs<Valnovex.Spel.Tasks.Task> e)
        {
            // The base handler runs before the thread check. A call from a worker thread therefore
            // reaches the base once on that thread and again when the re-posted call runs on the
            // UI thread.
            base.TasksCollectionChangedHandler(sender, e);

            if (this.InvokeRequired)
            {
                // BeginInvoke queues the same handler on the UI thread and returns at once, so the
                // control updates below only run on the thread that owns the form.
                this.BeginInvoke(new CollectionChangedEventHandler<Valnovex.Spel.Tasks.Task>(this.TasksCollectionChangedHandler), sender, e);
                return;
            }

            // Added tasks go to both the task list and the object watcher; removals and clears
            // only touch the task list.
            if (e.CollectionChangeType == CollectionChangeType.eAdd)
            {
                displayTasks1.AddTaskToList(e.AffectedItem);
                objTasksWatcher.AddObject(e.AffectedItem);
            }
            if (e.CollectionChangeType == CollectionChangeType.eRemove)
            {
                displayTasks1.RemoveTask(e.AffectedItem);
            }

            if (e.CollectionChangeType == CollectionChangeType.eClear)
            {
                displayTasks1.Clear(); 
            }          
        }

        private void btnSave_Click(object sender, System.EventArgs e)
        {
            BeginSaveTasks();
        }

        private void btnLoadTasks_Click(object sender, System.EventArgs e)
        {
            LoadTasks();
        }

        private void LoadTasks()
        {
            // Loading is refused unless the form is idle. Setting eLoad then disables the job
            // buttons through StatusChanged until the finally block removes it.
            if (Status != RetrieveEtapStatus.eNoStatus)
                return;

            SpelItems.ISPELItemsCollection objMods = null;
            TasksCollection tasks = null;
            try
            {

                AddStatus(RetrieveEtapStatus.eLoad);
                displayTasks1.Clear();                
                // Fetches every Task item whose SP_IsDeleted is not "2".
                objMods = this.BO.RetrieveItems(NavigationXML.BuildSimpleXMLNavigation("Task", "SP_IsDeleted", "<>", "2").OuterXml);
                tasks = new TasksCollection();

                foreach (SpelItems.ISPELItem item in objMods)
                {
                    // Each task is keyed by its SP_ID attribute and built with false as its second
                    // argument.
                    tasks.Add(item.Attributes["SP_ID"].ValueAsString, new EtapTask(item, false));
                }
                //connect the tasks
                foreach (EtapTask task in tasks)
                {
                    task.ConnectTaskDependencies(tasks);
                    displayTasks1.AddTaskToList(task);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                RemoveStatus(RetrieveEtapStatus.eLoad);
                // The collection is disposed even after an error; the tasks already shown in
                // displayTasks1 stay in the list.
                if (tasks != null) tasks.Dispose();
            }
        }

        private void btnShowTree_Click(object sender, System.EventArgs e)
        {
            ShowTree();
        }

        #region Control events

        private void btnImport_Click(object sender, System.EventArgs e)
        {
            // Deletion, and with it the whole import chain, starts only when InitImport returns
            // true.
            if (InitImport())
            {
                BeginDeleteTasks();
            }
        }

        private void frmRetrieveEtap_Load(object sender, System.EventArgs e)
        {            
            // Registers EtapTask with the object watcher, then starts a separate thread that runs
            // TestEX.
            objTasksWatcher.WatchType(typeof(EtapTask));
            Thread th = new Thread(TestEX);
            th.Start();
        }

        static void TestEX()
        {
            // After a one-second wait, the exception object is constructed but never thrown.
            System.Threading.Thread.Sleep(1000);
            new AttributeUOMMappingNotFoundException();
        }
        #endregion

        private void bntShowLogs_Click(object sender, EventArgs e)
        {
            // Opens the logs as a modal dialog over the tasks the retrieve job has created.
            using (frmLogs logs = new frmLogs(this.RetrieveEtap.CreatedTasks))
            {
                logs.ShowDialog();
            }
        }

        private void btnAttachDebugger_Click(object sender, EventArgs e)
        {

        }
        
    }
}
