/*
 * Saves a collection of tasks through BaseThreadWrapper and keeps one running progress count
 * across all of them. Run first sums a progress total, then posts each task under the header
 * "SaveTask", which OnMarshalToApplicationModelThread turns into a call to SaveTask. SaveTask
 * recurses into parent tasks before saving the task itself. m_colSavedTasks is shared by every
 * call and stops a task from being saved twice. Each save gets its own transaction, and a failure
 * is wrapped in SaveTaskException and raised as an exception event rather than thrown.
 */
using System;
using Valnovex.Spel.ApplicationManager;
using Valnovex.Spel.Threads;
using SpelUtilities.Collections.Generic;

namespace Valnovex.Spel.Tasks
{
    public class SaveTasks : BaseThreadWrapper
    {
        /// <summary>
        /// Tasks passed in by the caller; Run iterates it twice, once to total the progress and
        /// once to post the saves.
        /// </summary>
        private TasksCollection m_colTasks;
        /// <summary>
        /// Tasks already saved in this run, including parents saved on a child's behalf; delete
        /// tasks are keyed by SourceUID plus "DELETE".
        /// </summary>
        private TasksCollection m_colSavedTasks = new TasksCollection();
        private int m_iTotal;
        /// <summary>
        /// Progress units finished by tasks already saved, added as an offset to each task's own
        /// progress.
        /// </summary>
        private int m_iAllCurrent;
        /// <summary>
        /// Last Current value reported by the task now saving; folded into m_iAllCurrent once that
        /// save succeeds.
        /// </summary>
        private int m_iLasrCurrent;

        /// <summary>
        /// AppMgr object get only property
        /// </summary>
        private IAppMgr _AppMgr;

        public IAppMgr AppMgr
        {
            get { return _AppMgr; }
        }

        protected override void OnExceptionOccured(object sender, ExceptionOccuredEventArgs e)
        {
            base.OnExceptionOccured(sender, e);
            // A handler that sets StopExecuting asks to stop; ShouldStop then ends the loop in Run
            // and the parent recursion in SaveTask.
            if (e.StopExecuting)
            {
                RequestStop();
            }
        }

        public SaveTasks(TasksCollection colTasks, IAppMgr am)
        {
            m_colTasks = colTasks;
            _AppMgr = am;
        }

        public override void Run()
        {
            try
            {
                if (string.IsNullOrEmpty(WrappedThread.Name))
                {
                    WrappedThread.Name = "SaveTasksMain";
                }
                
                //Count the all task's progress
                foreach (Task task in m_colTasks)
                {
                    // Each task counts its attributes, plus one for itself, plus one per parent;
                    // e.g. 3 attributes and 2 parents add 6.
                    m_iTotal += task.TaskAttributes.Count +
                        1 +
                        task.ParentTasks.Count;
                }

                foreach (Task task in m_colTasks)
                {
                    RequestMarshalToApplicationModelThread(new MarshalingInfo("SaveTask",
                                                                              task));
                    if (ShouldStop)
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                OnExceptionOccured(this, 
                                   new ExceptionOccuredEventArgs(ex, this));
            }
        }

        protected override void OnMarshalToApplicationModelThread(object sender, MarshalToThreadEventArgs e)
        {
            base.OnMarshalToApplicationModelThread(sender, e);
            if (e.Info.Header.ToString() == "SaveTask")
            {
                Task objTask = (Task) e.Info.Content;
                SaveTask(objTask);
            }
        }

        private void SaveTask(Task objTask)
        {
            // A parent reached through several children is saved only once.
            if(m_colSavedTasks.ContainsValue(objTask))
            {
                return;
            }

            foreach (Task objParent in objTask.ParentTasks)
            {
                if(ShouldStop)
                {
                    return;
                }
                SaveTask(objParent);
            }

            try
            {
                AppMgr.BeginTransaction();

                objTask.SaveProgress += objTask_SaveProgress;
                objTask.Save(m_colSavedTasks);

                if (objTask.TaskType == TaskType.Delete)
                {
                    m_colSavedTasks.Add(objTask.SourceUID + "DELETE", objTask);
                }
                else
                {
                    m_colSavedTasks.Add(objTask);
                }
                // Reached only when Save returned without throwing, so a failed task's progress is
                // not added to the offset.
                m_iAllCurrent += m_iLasrCurrent;

                AppMgr.CommitTransaction();
            }
            catch(Exception ex)
            {
                // Rollback runs only if a transaction is still open; the failure is then reported
                // with the task name, and Run goes on to the next task unless a handler asked to
                // stop.
                if(AppMgr.TransactionInProgress)
                {
                    AppMgr.RollBackTransaction();
                }
                SaveTaskException saveTaskEx = new SaveTaskException(objTask.TaskName, ex);
                OnExceptionOccured(this, new ExceptionOccuredEventArgs(saveTaskEx, this));
            }
            finally
            {
                objTask.SaveProgress -= objTask_SaveProgress;
                if (AppMgr.TransactionInProgress)
                {
                    AppMgr.CommitTransaction();
                }
            }
        }

        private void objTask_SaveProgress(object sender, ProgressEventArgs e)
        {
            m_iLasrCurrent = e.Current;
            e.StopExecuting = ShouldStop;
            // Reported progress is this task's Current plus the total of earlier tasks; e.g.
            // offset 6 and Current 2 report 8 of m_iTotal.
            OnProgress(this, new ProgressEventArgs(m_iTotal, 
                                                   e.Current + m_iAllCurrent, 
                                                   Duration));
        }
    }
}
