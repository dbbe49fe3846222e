/*
 * The scheduler of the background saves (AbsApplication.SaveTaskFactory): tasks run in the order
 * they are queued, on as many background threads as the application asks for (one, so documents
 * are saved one at a time). ActivateNewQueue starts serving a new queue; WaitOnActiveTask blocks
 * until the task running now, if any, has finished (GraphicDocument.WaitOnSave).
 */
namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;

    internal sealed class QueuedTaskScheduler : TaskScheduler
    {
        private readonly int _threadCount;
        private readonly object _activeLock = new object();
        private BlockingCollection<Task> _queue;
        private int _activeTasks;

        public QueuedTaskScheduler(int threadCount)
        {
            if (threadCount < 1)
            {
                throw new ArgumentOutOfRangeException("threadCount");
            }
            _threadCount = threadCount;
        }

        public override int MaximumConcurrencyLevel
        {
            get { return _threadCount; }
        }

        /// <summary>
        /// Starts serving a new queue; the previous one, if any, takes no more tasks and its
        /// threads end once it is empty.
        /// </summary>
        public void ActivateNewQueue()
        {
            BlockingCollection<Task> queue = new BlockingCollection<Task>();
            BlockingCollection<Task> previous = Interlocked.Exchange(ref _queue, queue);
            if (previous != null)
            {
                previous.CompleteAdding();
            }
            for (int i = 0; i < _threadCount; i++)
            {
                Thread thread = new Thread(() => Serve(queue)) { IsBackground = true, Name = "QueuedTaskScheduler" };
                thread.Start();
            }
        }

        public void WaitOnActiveTask()
        {
            lock (_activeLock)
            {
                while (_activeTasks > 0)
                {
                    Monitor.Wait(_activeLock);
                }
            }
        }

        protected override void QueueTask(Task task)
        {
            BlockingCollection<Task> queue = _queue;
            if (queue == null)
            {
                throw new InvalidOperationException("No queue is active.");
            }
            queue.Add(task);
        }

        protected override bool TryExecuteTaskInline(Task task, bool taskWasPreviouslyQueued)
        {
            // Tasks run only in queue order, on the scheduler's threads.
            return false;
        }

        protected override IEnumerable<Task> GetScheduledTasks()
        {
            BlockingCollection<Task> queue = _queue;
            return queue == null ? new Task[0] : queue.ToArray();
        }

        private void Serve(BlockingCollection<Task> queue)
        {
            foreach (Task task in queue.GetConsumingEnumerable())
            {
                lock (_activeLock)
                {
                    _activeTasks++;
                }
                try
                {
                    TryExecuteTask(task);
                }
                finally
                {
                    lock (_activeLock)
                    {
                        _activeTasks--;
                        Monitor.PulseAll(_activeLock);
                    }
                }
            }
        }
    }
}
