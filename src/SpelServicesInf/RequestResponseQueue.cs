/*
 * Runs submitted commands in the background, one at a time, with a fixed pause between them.
 * Enqueue adds commands to a shared blocking queue. A long-lived scheduler thread waits on an
 * event, sleeps, then starts a short-lived worker. The worker takes at most one command, registers
 * its response by ID, runs it and records its status. When the worker ends it signals the event,
 * which lets the scheduler start the next cycle, so only one worker runs at a time.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading;

namespace SpelServicesInf
{
    public class RequestResponseQueue
    {
        //  https://msdn.microsoft.com/en-us/library/dd997371(v=vs.110).aspx


        private static BlockingCollection<IServiceRequest> internalQueue = null;
        /// <summary>
        /// Keyed by command ID. An entry appears only once a worker has taken that command, and the
        /// first response registered under an ID is kept.
        /// </summary>
        private static ConcurrentDictionary<string, IServiceResponse> responseDictionary = null;

        public static int WaitDuration = 0;
        public static bool Stop = false;

        public static Timer recycle;

        private static IServiceRequest currentCommand = null;
        private static string currentCommandId = null;
        private static int recycleDuration;
        private static bool doRecycle = true;

        private static bool canRun = true;
        /// <summary>
        /// Starts signalled so the first cycle begins without waiting. Each worker sets it on exit,
        /// and Close sets it too.
        /// </summary>
        private static AutoResetEvent threadTerminates = new AutoResetEvent(true);
        private static Thread threadConsume;

        static RequestResponseQueue()
        {
            Thread consumer = new Thread(DoConsume);  //  https://msdn.microsoft.com/en-us/library/h339syd0(v=vs.110).aspx
            consumer.IsBackground = true;
            internalQueue = new BlockingCollection<IServiceRequest>(new ConcurrentQueue<IServiceRequest>());
            responseDictionary = new ConcurrentDictionary<string, IServiceResponse>();           

            // Both collections are assigned before this start, so workers never read them as null.
            consumer.Start();
        }

        public static void Open()
        {

        }

        public static void Close()
        {
            Stop = true;
            if (threadConsume != null)
            {
                try
                {
                    threadTerminates.Set();
                    // Only the most recent worker is aborted, and any exception from signalling or
                    // aborting is swallowed.
                    threadConsume.Abort();
                }
                catch
                {
                }
            }
        }

        public static void Enqueue(IServiceRequest command)
        {
            // A null command throws here when its ID is read, before anything is queued.
            Trace.WriteLine(String.Format("Enqueue[{0}]:{1}:{2}", DateTime.Now.ToString(), command.ID, command.ToString()));
            internalQueue.Add(command);
        }

        public static bool TryGetResponse(string responseId, out IServiceResponse response, bool RemoveFromQueue)
        {
            // Returns false until a worker has taken the command. After that the entry stays
            // present, while the command runs and after it fails, until a caller removes it. A null
            // id throws from the dictionary.
            if (RemoveFromQueue)
                return responseDictionary.TryRemove(responseId, out response);
            return responseDictionary.TryGetValue(responseId, out response);
        }


        private static void DoConsume(object state)
        {
            while (!Stop)
            {
                threadTerminates.WaitOne();
               
                // With three commands queued at once, the first runs about 10 s after the previous
                // worker ended, and each later one about 10 s after the one before it finishes.
                Thread.Sleep(10000);

                // Stop is checked again because it may have been set during the pause.
                if (!Stop)
                {
                    threadConsume = new Thread(Consume);  //  https://msdn.microsoft.com/en-us/library/h339syd0(v=vs.110).aspx
                    threadConsume.IsBackground = true;
                    threadConsume.Start();
                }
            }
        }

        private static void Consume(object state)
        {
            try
            {
                IServiceRequest command = null;

                try
                {
                    // TryTake does not block, so an empty queue just ends this cycle.
                    bool isTaken = internalQueue.TryTake(out command);

                    if (isTaken && command != null)
                    {
                        currentCommand = command;
                        currentCommandId = command.ID;

                        Trace.WriteLine(String.Format("Consume[{0}]:{1}:{2}", DateTime.Now.ToString(), command.ID, command.ToString()));
                        try
                        {
                            Trace.WriteLine(String.Format("Executing Command {0}", command.ID));
                            // Registered before Execute so callers can find the response while the
                            // command runs. For a duplicate ID, TryAdd leaves the existing entry
                            // in place.
                            responseDictionary.TryAdd(command.ID, command.Response);
                            command.Status = CommandStatus.Executing;
                            command.Execute();
                            command.Status = CommandStatus.Succeded;
                        }
                        catch (Exception ex)
                        {
                            command.Status = CommandStatus.Failed;
                            Trace.WriteLine(String.Format("Failed to execute command Command {0} {1}", command.ID, ex.ToString()));
                            FailedServiceResponse response = new FailedServiceResponse(command, ex);
                        }
                    }
                    else
                    {
                        currentCommand = null;
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.ToString());
                    //Having issues upon termination, let's catch and discard the exception
                }
            }
            finally
            {
                // Runs even when the worker is aborted, so the scheduler is always released for
                // the next cycle.
                threadTerminates.Set();
            }
        }        
    }
}
