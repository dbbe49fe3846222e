/*
 * Holds tasks keyed by their SourceUID and looks them up by source ID or by the ID of an update's
 * original plant item. Disposing the collection disposes every task in it. It also records who
 * disposed it, when, and from which stack, so a later CheckIfDisposed can report that in its
 * exception. GetLogs walks the tasks and gathers the log containers of those that have any.
 */
using System.Collections.Generic;

using SpelException = Valnovex.Spel.Exceptions.SPELBaseException;

namespace Valnovex.Spel.Tasks
{
    /// <summary>
    /// Describes a list of tasks
    /// </summary>
    public class TasksCollection :
        SpelUtilities.Collections.Generic.Collection<Task>, System.IDisposable
    {
        protected bool disposed = false;
        private string m_sDisposeInfo = null;

        public bool Disposed
        {
            get { return disposed; }
        }

        public string DisposeInfo
        {
            get { return m_sDisposeInfo; }
        }

        /// <summary>
        /// Captures the thread ID, thread name, local time and stack trace at disposal;
        /// CheckIfDisposed appends this text to its message.
        /// </summary>
        private void FillDisposeInfo()
        {
            m_sDisposeInfo =
            "Disposer Thread ID = " + System.Threading.Thread.CurrentThread.ManagedThreadId + System.Environment.NewLine +
            "Disposer Thread Name = " + System.Threading.Thread.CurrentThread.Name + System.Environment.NewLine +
            "Disposer Time = " + System.DateTime.Now.ToString() + System.Environment.NewLine +
            "Disposer Stack Trace = " + System.Environment.StackTrace;
        }

        protected void CheckIfDisposed()
        {
            if (this.Disposed)
            {
                string msg = "Cannot access a disposed object." + System.Environment.NewLine + m_sDisposeInfo;

                throw
                    new System.ObjectDisposedException("TasksCollection", msg);
            }
        }

        void System.IDisposable.Dispose() { Dispose(); }
        public void Dispose()
        {
            Dispose(true);

            System.GC.SuppressFinalize(this);
        }

        ~TasksCollection()
        {
            Dispose(false);
        }

        /// <summary>
        /// Dispose info is filled on both paths. Tasks are disposed only from an explicit Dispose,
        /// since during finalization they may already have been finalized.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                FillDisposeInfo();
                if (disposing)
                {
                    foreach (Task objTask in this)
                    {
                        objTask.Dispose();
                    }
                }
            }
            disposed = true;
        }

        /// <summary>
        /// Returns the first task with a matching SourceUID that is not a Delete task. For example,
        /// with a Delete task and an Update task both for "A", FindBySourceIID("A") skips the
        /// Delete task and returns the Update task.
        /// </summary>
        public Task FindBySourceIID(string sSourceIID)
        {
            foreach (Task objTask in this)
            {
                if (objTask.SourceUID.Equals(sSourceIID) &&
                    objTask.TaskType != TaskType.Delete)
                {
                    return objTask;
                }
            }

            return null;
        }

        /// <summary>
        /// Considers only Update tasks that have an OriginalPlantItem, comparing that item's ID to
        /// SPID; returns null when none match.
        /// </summary>
        public Task FindByOriginalItemID(string SPID)
        {
            foreach (Task objTask in this)
            {
                if (objTask.TaskType == TaskType.Update)
                {
                    if (!object.ReferenceEquals(objTask.OriginalPlantItem, null))
                    {
                        if (objTask.OriginalPlantItem.ID == SPID)
                        {
                            return objTask;
                        }
                    }
                }
            }

            return null;
        }

        public TaskLogsContainerCollection GetLogs()
        {
            TaskLogsContainerCollection r = new TaskLogsContainerCollection();

            foreach (Task objTask in this)
            {
                if (objTask.HasLogs())
                {
                    TaskLogsContainer c = objTask.GetLogs();
                    r.Add(c);
                }
            }

            return r;
        }

        /// <summary>
        /// Uses the task's SourceUID as its key, so a null task throws here rather than in the base
        /// collection.
        /// </summary>
        public override void Add(Task Value)
        {
            base.Add(Value.SourceUID, Value);
        }
    }
}
