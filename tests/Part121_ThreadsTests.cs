/*
 * Checks a thread wrapper and a manager that runs wrappers as workers. Worker counts how many of
 * its Run bodies overlap. Manager queues five workers with its base given 2, then waits for them.
 * Each test installs a plain SynchronizationContext first, then starts the wrapped thread and
 * waits for ThreadCompleted. It then checks completion status, the events raised and the overlap
 * counter.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Valnovex.Spel.Threads;
using Xunit;

namespace Spel.Tests
{
    public class Part121_ThreadsTests
    {
        private class Worker : BaseThreadWrapper
        {
            /// <summary>
            /// Running counts bodies now in progress, and MostRunning keeps the highest count seen.
            /// Both are static, so they are shared by every Worker, including those a manager runs
            /// side by side.
            /// </summary>
            public static int Running, MostRunning;
            /// <summary>
            /// The default 50 ms sleep makes workers overlap long enough for the limit to show.
            /// Tests replace Body to throw or to sleep longer.
            /// </summary>
            public Action Body = () => Thread.Sleep(50);
            /// <summary>
            /// Set before anything else in Run, so false means Run was never entered.
            /// </summary>
            public bool RunCalled;
            public override void Run()
            {
                RunCalled = true;
                // The increment's return value is this thread's own count. The lock makes the
                // read-compare-write on MostRunning atomic: if two workers get 1 and 2, the second
                // stores max(1, 2) = 2 whatever the order.
                int now = Interlocked.Increment(ref Running);
                lock (typeof(Worker)) MostRunning = Math.Max(MostRunning, now);
                // The finally decrements even when Body throws, so Running falls back for the next
                // worker.
                try { Body(); }
                finally { Interlocked.Decrement(ref Running); }
                // Reached only when Body returns, so a throwing Body reports no progress. The
                // manager test expects the By values of the five reports to add up to 5.
                OnProgressBy(this, new ProgressByEventArgs(5, 1));
            }
        }

        // As 001's InsertNewTasks does: its Run hands the workers to the manager and waits for them.
        private class Manager : ThreadsManager
        {
            /// <summary>
            /// Records each worker built, so tests can inspect them after the run beside the base's
            /// AllWorkersThreads.
            /// </summary>
            public List<Worker> Workers = new List<Worker>();
            /// <summary>
            /// The 2 given here is what the first test checks as the most workers running at once.
            /// </summary>
            public Manager() : base(2) { }
            public override void Run()
            {
                for (int i = 0; i < 5; i++)
                {
                    var worker = new Worker();
                    Workers.Add(worker);
                    AddWorkerThread(worker);
                }
                // Run, and so the manager's completion, ends only after this wait returns.
                WaitForWorkersThreadsCompletion(0);
            }
        }

        // The wrappers post their events to the context they are built in, as a host's UI thread
        // gives them; here the thread pool's, not the test runner's, which would wait for them.
        private static void UseThreadPoolContext()
        {
            SynchronizationContext.SetSynchronizationContext(new SynchronizationContext());
        }

        /// <summary>
        /// ThreadCompleted is subscribed before Start, so a thread that finishes at once is still
        /// seen. IsBackground keeps a hung thread from holding the test process open. The wait
        /// gives up after ten seconds and fails the assert.
        /// </summary>
        private static void RunToCompletion(BaseThreadWrapper thread)
        {
            var done = new ManualResetEvent(false);
            thread.ThreadCompleted += (s, e) => done.Set();
            thread.WrappedThread.IsBackground = true;
            thread.WrappedThread.Start();
            Assert.True(done.WaitOne(10000));
        }

        [Fact]
        public void ManagerRunsAllWorkersAtMostTwoAtATime()
        {
            UseThreadPoolContext();
            var manager = new Manager();
            int progressBy = 0;
            // Handlers run on pool threads, so the sum uses Interlocked.Add.
            manager.WorkerProgressBy += (s, e) => Interlocked.Add(ref progressBy, e.By);
            RunToCompletion(manager);

            Assert.Equal(enmThreadCompletionStatus.eCompletedNormally, manager.CompletionStatus);
            Assert.Equal(5, manager.AllWorkersThreads.Count);
            Assert.All(manager.Workers, w => Assert.Equal(enmThreadCompletionStatus.eCompletedNormally, w.CompletionStatus));
            Assert.InRange(Worker.MostRunning, 1, 2);
            // Progress events are posted and may land after ThreadCompleted, so this polls for up
            // to 100 × 20 ms = 2 s.
            for (int i = 0; i < 100 && progressBy < 5; i++) Thread.Sleep(20);
            Assert.Equal(5, progressBy);
        }

        [Fact]
        public void AnExceptionInRunIsReportedBeforeCompletion()
        {
            UseThreadPoolContext();
            var worker = new Worker { Body = () => { throw new InvalidOperationException("no plant"); } };
            Exception reported = null;
            worker.ExceptionOccured += (s, e) => reported = e.ThreadException;
            RunToCompletion(worker);

            Assert.Equal("no plant", reported.Message);
            // Assert.Same requires the event to carry the very exception object kept in
            // LastException.
            Assert.Same(reported, worker.LastException);
            Assert.Equal(enmThreadCompletionStatus.eExceptionOccured, worker.CompletionStatus);
        }

        [Fact]
        public void AStartCanceledByItsHandlerNeverRuns()
        {
            UseThreadPoolContext();
            var worker = new Worker();
            // Setting Cancel in ThreadStarting is expected to skip Run and still raise
            // ThreadCompleted.
            worker.ThreadStarting += (s, e) => e.Cancel = true;
            RunToCompletion(worker);

            Assert.False(worker.RunCalled);
            Assert.Equal(enmThreadCompletionStatus.eCanceledBeforeStartByUser, worker.CompletionStatus);
        }

        [Fact]
        public void AStoppedManagerStopsItsWorkersAndTakesNoMore()
        {
            UseThreadPoolContext();
            var manager = new Manager();
            // Each body becomes a 200 ms sleep. With two at a time, five workers need three
            // rounds, at least 600 ms, which leaves time to stop the manager before all have run.
            manager.WorkerThreadStarting += (s, e) => ((Worker)e.StartingThread).Body = () => Thread.Sleep(200);
            var done = new ManualResetEvent(false);
            manager.ThreadCompleted += (s, e) => done.Set();
            // Started directly rather than through RunToCompletion, because the test must act
            // while the manager runs.
            manager.WrappedThread.Start();
            while (manager.AllWorkersThreads.Count < 5) Thread.Sleep(10);
            // The stop is requested only after all five workers are queued, so the last assert's
            // worker that never ran was refused by the stop, not never queued.
            manager.RequestStop();
            Assert.True(done.WaitOne(10000));

            Assert.Equal(enmThreadCompletionStatus.eStoppedByUser, manager.CompletionStatus);
            Assert.Contains(manager.Workers, w => !w.RunCalled);
        }
    }
}
