/*
 * Tests the static RequestResponseQueue with a request of its own. The queue runs enqueued
 * requests on another thread and sets their status to succeeded or failed. It keeps each response
 * under the request ID, and a lookup can remove it.
 */
using System;
using System.Diagnostics;
using System.Threading;
using SpelServicesInf;
using Xunit;

namespace Spel.Tests
{
    public class Part134_RequestResponseQueueTests
    {
        // A request of its own, so the queue is tested apart from 069.s service.
        private class Request : IServiceRequest
        {
            /// <summary>
            /// Set inside Execute before any exception is thrown, so the test can wait on a failing
            /// request too.
            /// </summary>
            public readonly ManualResetEvent Done = new ManualResetEvent(false);
            public bool Fail;
            public int WorkerThread;
            public string ID { get; set; }
            public CommandStatus Status { get; set; }
            /// <summary>
            /// Execute writes the URI into this fixed response, so the queue finds that URI under
            /// the request's ID.
            /// </summary>
            public IServiceResponse Response { get; } = new FailedServiceResponse(null);
            public string Execute()
            {
                WorkerThread = Thread.CurrentThread.ManagedThreadId;
                Response.URI = "report://" + ID;
                Done.Set();
                if (Fail) throw new InvalidOperationException("report failed");
                return Response.URI;
            }
        }

        [Fact]
        public void QueuedRequestsRunOnTheWorkerAndTheirResponsesAreFoundByID()
        {
            var good = new Request { ID = "134-ok" };
            var bad = new Request { ID = "134-fail", Fail = true };
            IServiceResponse response;
            RequestResponseQueue.Enqueue(good);
            RequestResponseQueue.Enqueue(bad);
            // Checked right after enqueueing, before any wait; the test expects the response not
            // to be available yet.
            Assert.False(RequestResponseQueue.TryGetResponse("134-ok", out response, false));
            Assert.True(good.Done.WaitOne(TimeSpan.FromSeconds(30)));
            Assert.True(bad.Done.WaitOne(TimeSpan.FromSeconds(30)));
            var clock = Stopwatch.StartNew();
            while (bad.Status != CommandStatus.Failed && clock.Elapsed < TimeSpan.FromSeconds(5)) Thread.Sleep(20);
            Assert.Equal(CommandStatus.Succeded, good.Status);
            Assert.Equal(CommandStatus.Failed, bad.Status);
            // Execute ran on a thread other than the test's.
            Assert.NotEqual(Thread.CurrentThread.ManagedThreadId, good.WorkerThread);
            Assert.True(RequestResponseQueue.TryGetResponse("134-ok", out response, false));
            Assert.Equal("report://134-ok", response.URI);
            // A failed request's response is stored under its ID too.
            Assert.True(RequestResponseQueue.TryGetResponse("134-fail", out response, false));
            // 069's QueryReportPath reads a response once, asking for it to be removed.
            Assert.True(RequestResponseQueue.TryGetResponse("134-ok", out response, true));
            Assert.Equal("report://134-ok", response.URI);
            // The lookup with removal requested took the response out, so a second lookup fails.
            Assert.False(RequestResponseQueue.TryGetResponse("134-ok", out response, false));
        }
    }
}
