/*
 * Caps how many worker threads run at once: AddWorkerThread records each worker in the full list
 * and either starts it or queues it, and each worker's completion pulls the next one from the
 * queue. Starting a worker hooks its events to private handlers that re-raise them as the
 * manager's Worker events, so callers subscribe once on the manager. A subclass feeds workers in,
 * then can call WaitForWorkersThreadsCompletion, which polls until nothing is alive or queued and
 * turns a stop request into stop calls to every worker. Wherever both locks are held, the queue
 * lock is taken before the full-list lock.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using SpelUtilities.Collections.Generic;

namespace Valnovex.Spel.Threads
{
    public abstract class ThreadsManager : BaseThreadWrapper
    {
        /// <summary>
        /// Starting, completion, exception, marshaling and progress are re-raised with the manager
        /// as sender, while ProgressBy, ChangeStatus and StopExecuting keep the worker as sender.
        /// </summary>
        public event ThreadStartingEventHandler WorkerThreadStarting;
        public event ThreadCompletedEventHandler WorkerThreadCompleted;
        public event ExceptionOccuredEventHandler WorkerExceptionOccured;
        public event MarshalToThreadEventHandler WorkerMarshalToApplicationModelThread;
        public event ProgressEventHandler WorkerProgress;
        public event ProgressByEventHandler WorkerProgressBy;
        public event ChangeStatusEventHandler WorkerChangeStatus;
        /// <summary>
        /// Protected, so only subclasses can hear that a worker is stopping.
        /// </summary>
        protected event StopExecutingEventHandler WorkerStopExecuting;
        /// <summary>
        /// Each On method raises its event only when a handler is attached, and a subclass can
        /// override it to act before callers see the event.
        /// </summary>
        protected virtual void OnWorkerStopExecuting(object sender, StopExecutingEventArgs e)
        {
            if (WorkerStopExecuting != null)
            {
                WorkerStopExecuting(sender, e);
            }
        }
        protected virtual void OnWorkerThreadStarting(object sender, ThreadStartingEventArgs e)
        {
            if (WorkerThreadStarting != null)
            {
                WorkerThreadStarting(sender, e);
            }
        }
        protected virtual void OnWorkerExceptionOccured(object sender, ExceptionOccuredEventArgs e)
        {
            if (WorkerExceptionOccured != null)
            {
                WorkerExceptionOccured(sender, e);
            }
        }
        protected virtual void OnWorkerThreadCompleted(object sender, ThreadCompletedEventArgs e)
        {
            if (WorkerThreadCompleted != null)
            {
                WorkerThreadCompleted(sender, e);
            }
        }
        protected virtual void OnWorkerChangeStatus(object sender, ChangeStatusEventArgs e)
        {
            if (WorkerChangeStatus != null)
            {
                WorkerChangeStatus(sender, e);
            }
        }
        protected virtual void OnWorkerProgress(object sender, ProgressEventArgs e)
        {
            if (WorkerProgress != null)
            {
                WorkerProgress(sender, e);
            }
        }
        protected virtual void OnWorkerProgressBy(object sender, ProgressByEventArgs e)
        {
            if (WorkerProgressBy != null)
            {
                WorkerProgressBy(sender, e);
            }
        }
        protected virtual void OnWorkerMarshalToApplicationModelThread(object sender, MarshalToThreadEventArgs e)
        {
            if (WorkerMarshalToApplicationModelThread != null)
            {
                WorkerMarshalToApplicationModelThread(sender, e);
            }
        }
        private void objThread_StopExecuting(object sender, StopExecutingEventArgs e)
        {
            OnWorkerStopExecuting(sender, e);
        }
        private void objThread_ThreadStarting(object sender, ThreadStartingEventArgs e)
        {
            OnWorkerThreadStarting(this, e);
        }
        private void objThread_MarshalToApplicationModelThread(object sender, MarshalToThreadEventArgs e)
        {
            OnWorkerMarshalToApplicationModelThread(this, e);
        }
        private void objThread_ExceptionOccured(object sender, ExceptionOccuredEventArgs e)
        {
            OnWorkerExceptionOccured(this, e);
        }
        private void objThread_ThreadCompleted(object sender, ThreadCompletedEventArgs e)
        {
            // The next queued worker is started before the caller hears of the completion, so the
            // freed slot is filled even if a completion handler throws.
            TryToStart();
            OnWorkerThreadCompleted(this, e);
        }
        private void objThread_ChangeStatus(object sender, ChangeStatusEventArgs e)
        {
            OnWorkerChangeStatus(sender, e);
        }
        /// <summary>
        /// Starts the next queued worker whatever the alive count and MaxThreads are, and does
        /// nothing on an empty queue.
        /// </summary>
        protected void ForceStart()
        {
            lock (m_QWaitingThreads)
            {
                if (m_QWaitingThreads.Count > 0)
                {
                    StartNow(m_QWaitingThreads.Dequeue());
                }
            }
        }
        protected void TryToStart()
        {
            lock (m_QWaitingThreads)
            {
                // The minus one leaves out the finishing worker when this is called from a
                // completion handler, since that worker may still report IsAlive. Example:
                // MaxThreads 2 and two alive, one of them finishing, gives 1 < 2, so one queued
                // worker starts.
                if ((AliveWorkersThreads.Count - 1) < MaxThreads && m_QWaitingThreads.Count > 0)
                {
                    StartNow(m_QWaitingThreads.Dequeue());
                }
            }
        }
        private void objThread_Progress(object sender, ProgressEventArgs e)
        {
            OnWorkerProgress(this, e);
        }
        private void objThread_ProgressBy(object sender, ProgressByEventArgs e)
        {
            OnWorkerProgressBy(sender, e);
        }
        /// <summary>
        /// Every worker ever added, whether started or queued; this class only adds to it, so
        /// finished workers stay listed.
        /// </summary>
        private BaseThreadWrapperCollection m_colAllWorkersThreads = new BaseThreadWrapperCollection();
        /// <summary>
        /// Workers waiting for a free slot, in arrival order; its lock also guards every start, so
        /// the count check and the dequeue or enqueue happen as one step.
        /// </summary>
        private Queue<BaseThreadWrapper> m_QWaitingThreads = new Queue<BaseThreadWrapper>();

        /// <summary>
        /// Built under the list lock, and includes finished and queued workers.
        /// </summary>
        public ReadOnlyCollection<BaseThreadWrapper> AllWorkersThreads
        {
            get
            {
                ReadOnlyCollection<BaseThreadWrapper> results;
                lock (m_colAllWorkersThreads)
                {
                    results = new ReadOnlyCollection<BaseThreadWrapper>(
                        m_colAllWorkersThreads);
                }
                return results;
            }
        }
        /// <summary>
        /// Copies the queue under its lock, so callers can enumerate it without holding that lock.
        /// </summary>
        public ReadOnlyCollection<BaseThreadWrapper> WaitingWorkersThreads
        {
            get
            {
                Collection<BaseThreadWrapper> col =
                    new Collection<BaseThreadWrapper>();
                lock (m_QWaitingThreads)
                {
                    foreach (BaseThreadWrapper w in
                        m_QWaitingThreads)
                        col.Add(w);
                }
                return new ReadOnlyCollection<BaseThreadWrapper>(col);
            }
        }
        /// <summary>
        /// Rebuilt on each read by testing IsAlive, so two reads can differ; queued workers whose
        /// thread has not started are not counted.
        /// </summary>
        public ReadOnlyCollection<BaseThreadWrapper> AliveWorkersThreads
        {
            get
            {
                BaseThreadWrapperCollection col =
                    new BaseThreadWrapperCollection();
                lock (m_colAllWorkersThreads)
                {
                    foreach (BaseThreadWrapper w in m_colAllWorkersThreads)
                    {
                        if (w.WrappedThread.IsAlive)
                            col.Add(w);
                    }
                }
                return new ReadOnlyCollection<BaseThreadWrapper>(col);
            }
        }
        private int m_iMaxThreads;

        public int MaxThreads
        {
            get { return m_iMaxThreads; }
            set 
            {
                // Zero is accepted, and then AddWorkerThread queues every worker, since no alive
                // count is below zero.
                if (value < 0)
                    throw new ArgumentException(
                        "Value should be above or equal to zero.",
                        "MaxThreads");
                m_iMaxThreads = value;
            }
        }
        public ThreadsManager(int iMaxThreads)
        {
            // Goes through the property, so a negative cap throws here too.
            MaxThreads = iMaxThreads;
            // Stopping the manager itself clears the queue, so queued workers never start, though
            // they remain in the full list.
            this.StopExecuting += new
                StopExecutingEventHandler(ThreadsBoss_StopExecuting);
        }
        private void ThreadsBoss_StopExecuting(object sender,
            StopExecutingEventArgs e)
        {
            lock (m_QWaitingThreads)
            {
                m_QWaitingThreads.Clear();
            }
        }
        protected bool AddWorkerThread(BaseThreadWrapper objThread)
        {
            // Refuses new work once a stop has been requested on the manager.
            if (this.ShouldStop)
                throw new Exception("Thread was stopped by user");
            lock (m_colAllWorkersThreads)
            {
                // Listed before the start decision, so the worker appears in AllWorkersThreads
                // even while queued.
                m_colAllWorkersThreads.Add(objThread);
            }
            lock (m_QWaitingThreads)
            {
                // AliveWorkersThreads takes the list lock inside the queue lock, the same order
                // TryToStart uses. Returns true when the worker started, false when it was queued.
                if (this.AliveWorkersThreads.Count < this.MaxThreads)
                {
                    StartNow(objThread);
                    return true;
                }
                else
                {
                    m_QWaitingThreads.Enqueue(objThread);
                    return false;
                }
            }
        }

        /// <summary>
        /// Handlers are attached before Start so events raised as the worker begins are relayed;
        /// queued workers get their handlers only when they reach this point.
        /// </summary>
        private void StartNow(BaseThreadWrapper objThread)
        {
            objThread.ThreadCompleted += new ThreadCompletedEventHandler
                (objThread_ThreadCompleted);
            objThread.ExceptionOccured += new ExceptionOccuredEventHandler
                (objThread_ExceptionOccured);
            objThread.MarshalToApplicationModelThread += new
                MarshalToThreadEventHandler
                    (objThread_MarshalToApplicationModelThread);
            objThread.ThreadStarting += new ThreadStartingEventHandler
                (objThread_ThreadStarting);
            objThread.Progress += new ProgressEventHandler
                (objThread_Progress);
            objThread.ProgressBy += new ProgressByEventHandler
                (objThread_ProgressBy);
            objThread.StopExecuting += new StopExecutingEventHandler
                (objThread_StopExecuting);
            objThread.ChangeStatus += new ChangeStatusEventHandler
                (objThread_ChangeStatus);

            objThread.WrappedThread.Start();
        }
        /// <summary>
        /// Polls every 20 ms until no worker is alive or queued. iTimeOut is in milliseconds, and
        /// zero or less means no limit. Returns false on timeout and true once all are done.
        /// </summary>
        protected bool WaitForWorkersThreadsCompletion(int iTimeOut)
        {
            bool bShouldStopHandled = true;
            int iTickCount = Environment.TickCount;
            while (this.AliveWorkersThreads.Count > 0 ||
                this.WaitingWorkersThreads.Count > 0)
            {
                System.Threading.Thread.Sleep(20);
                // While a stop is pending, every pass asks all workers to stop instead of starting
                // queued ones.
                if (this.ShouldStop && bShouldStopHandled == true)
                {
                    RequestStopForWorkers();
                }
                else
                {
                    //
                    // Start additional threads if needed
                    //
                    if (this.AliveWorkersThreads.Count < MaxThreads) ForceStart();
                }

                if (iTimeOut > 0)
                {
                    // Example: with iTimeOut 1000, the first check after more than 1000 ms have
                    // elapsed returns false, and the workers keep running.
                    if (Environment.TickCount - iTickCount > iTimeOut)
                        return false;
                }
            }
            return true;
        }
        protected void RequestStopForWorkers()
        {
            // Sends the stop request to every worker ever added, including finished and queued
            // ones.
            m_colAllWorkersThreads.RequestStop();
        }
    }
}
