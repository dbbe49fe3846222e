/*
 * Runs a derived class's Run method on a dedicated thread and delivers its starting, progress,
 * status, error and completion events through an AsyncOperation captured when the object is built,
 * so that handlers run in that thread's synchronization context. Each raiser calls
 * RaiseEventOnApplicationModelThread, which wraps the handler in a MarshalingInfo and posts it.
 * For starting and error events, the worker is blocked until the handler has run. ThreadProc sets
 * StartTime, EndTime and CompletionStatus around Run and always finishes by raising
 * ThreadCompleted. BaseThreadWrapperCollection applies start, join, interrupt, abort, background
 * and stop calls to every member, and the event-args classes carry the data each event hands over.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.ComponentModel;
using System.Diagnostics;

using Pelrenor.Debugging.Controls;
using SpelUtilities.Collections.Generic;

namespace Valnovex.Spel.Threads
{
    /// <summary>
    /// Wrapper for a thread
    /// </summary>
    public abstract class BaseThreadWrapper
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="BaseThreadWrapper"/> class.
        /// </summary>
        public BaseThreadWrapper()
        {
            // The thread is created here but not started. Starting it, either directly or through
            // BaseThreadWrapperCollection.Start, runs ThreadProc, which then calls Run on that
            // thread.
            this.WrappedThread = new System.Threading.Thread(ThreadProc);
            // The marshaling callback is created before ObjectCreated is raised below, so it
            // already exists when asynchronous ObjectCreated handlers receive the object.
            this.InitializeDelegates();
            // CreateOperation captures the SynchronizationContext that is current on the
            // constructing thread, so every later Post runs there; to get events on the UI thread,
            // build the wrapper on the UI thread. The GUID string is only the operation's user
            // state. This class never calls OperationCompleted, so Post stays usable for the
            // object's whole lifetime.
            this.ApplicationModelAsyncOp = AsyncOperationManager.CreateOperation(Guid.NewGuid().ToString());
            // OnObjectCreated is virtual and is called from the constructor, so a derived override
            // runs before the derived constructor body has executed.
            this.OnObjectCreated(this, new ObjectCreatedEventArgs<BaseThreadWrapper>(this));
        }

        #region InitializeDelegates(...)
        /// <summary>
        /// Initializes the delegates.
        /// </summary>
        private void InitializeDelegates()
        {
            // This binds to the one-parameter overload of OnMarshalToApplicationModelThread, which
            // matches SendOrPostCallback. The two-parameter overload does something else: it
            // raises the public MarshalToApplicationModelThread event.
            this.OnMarshalToApplicationModelThreadDelegate = new SendOrPostCallback(OnMarshalToApplicationModelThread);
        }
        #endregion InitializeDelegates(...)
        #endregion Constructor

        #region Members
        /// <summary>
        /// While this is null, RequestMarshalToApplicationModelThread drops every request, so no
        /// handler runs.
        /// </summary>
        private System.ComponentModel.AsyncOperation m_ApplicationModelAsyncOp = null;
        private Thread m_objWrappedThread;
        private object m_objReturnValue;
        private Exception m_eException;
        private string m_sKey;
        private DateTime m_dtStartTime;
        /// <summary>
        /// The field is volatile so that reads of ShouldStop on the worker see the write made by
        /// RequestStop on another thread.
        /// </summary>
        private volatile bool m_bShouldStop;
        /// <summary>
        /// Only ThreadProc writes this field; the comments there show how the final value is
        /// chosen.
        /// </summary>
        private enmThreadCompletionStatus m_eCompletionStatus;
        List<string> m_sFamilies = new List<string>();
        private SendOrPostCallback OnMarshalToApplicationModelThreadDelegate;
        /// <summary>
        /// Holds the args of the last "StartThread" message handled on the application model
        /// thread. ThreadProc's own starting path does not set it.
        /// </summary>
        private ThreadStartingEventArgs m_objStartThreadEventArgs;
        private TraceSource m_objPrivateTraceSource;

        #endregion Members

        #region Properties

        /// <summary>
        /// Gets or sets the wrapped thread.
        /// </summary>
        /// <value>The wrapped thread.</value>
        public Thread WrappedThread
        {
            get { return m_objWrappedThread; }
            private set { m_objWrappedThread = value; }
        }

        /// <summary>
        /// Gets or sets the application model async op.
        /// </summary>
        /// <value>The application model async op.</value>
        public AsyncOperation ApplicationModelAsyncOp
        {
            get { return m_ApplicationModelAsyncOp; }
            set { m_ApplicationModelAsyncOp = value; }
        }

        /// <summary>
        /// Gets the families.
        /// </summary>
        /// <value>The families.</value>
        public string[] Families
        {
            // Returns a new array on each call, so callers cannot change the internal list through
            // it.
            get { return m_sFamilies.ToArray(); }
        }

        /// <summary>
        /// Gets the completion status.
        /// </summary>
        /// <value>The completion status.</value>
        public enmThreadCompletionStatus CompletionStatus
        {
            // Reads eNotCompleted while Run is executing; the final value is fixed before
            // ThreadCompleted is raised.
            get { return m_eCompletionStatus; }
        }

        /// <summary>
        /// Gets a value indicating whether [should stop].
        /// </summary>
        /// <value><c>true</c> if [should stop]; otherwise, <c>false</c>.</value>
        protected bool ShouldStop
        {
            // Becomes true once RequestStop is called and then stays true. Nothing here interrupts
            // Run, so Run has to check this flag itself to end early.
            get { return m_bShouldStop; }
        }

        /// <summary>
        /// Gets the end time.
        /// </summary>
        /// <value>The end time.</value>
        public DateTime EndTime
        {
            // DateTime.MinValue until ThreadProc's finally block records the end. That block runs
            // whether Run returned, threw, or the start was canceled.
            get { return m_dtEndTime; }
        }

        /// <summary>
        /// Gets the start time.
        /// </summary>
        /// <value>The start time.</value>
        public DateTime StartTime
        {
            // Set immediately before Run is called. If a ThreadStarting handler cancels the start,
            // it keeps its default value.
            get { return m_dtStartTime; }
        }

        /// <summary>
        /// Gets or sets the key.
        /// </summary>
        /// <value>The key.</value>
        public string Key
        {
            get { return m_sKey; }
            set { m_sKey = value; }
        }

        /// <summary>
        /// Gets or sets the last exception.
        /// </summary>
        /// <value>The last exception.</value>
        public Exception LastException
        {
            get { return m_eException; }
            // ThreadProc sets this from a caught exception, and derived classes may also set it. A
            // non-null value at the end yields eExceptionOccured unless a stop was requested.
            protected set { m_eException = value; }
        }

        /// <summary>
        /// Gets the thread ID.
        /// </summary>
        /// <value>The thread ID.</value>
        public int ThreadID
        {
            // ManagedThreadId is assigned when the Thread object is created, so this value is
            // valid before the thread starts.
            get { return this.WrappedThread.ManagedThreadId; }
        }

        /// <summary>
        /// Gets the duration of the thread.
        /// </summary>
        /// <value>The duration.</value>
        public TimeSpan Duration
        {
            get
            {
                // While the worker is running, the duration is measured against the current clock,
                // so each read returns a larger value. Once ThreadProc sets a final status, the
                // value is fixed.
                if (CompletionStatus == enmThreadCompletionStatus.eNotCompleted)
                {
                    return DateTime.Now - this.m_dtStartTime;
                }
                else
                {
                    // Example: a start at 10:00:00 and an end at 10:00:05 gives five seconds.
                    // After a canceled start, StartTime still holds its default, so the result
                    // spans from DateTime.MinValue to EndTime.
                    return this.m_dtEndTime - this.m_dtStartTime;
                }
            }
        }

        /// <summary>
        /// Gets or sets the return value.
        /// </summary>
        /// <value>The return value.</value>
        public object ReturnValue
        {
            get { return m_objReturnValue; }
            protected set { m_objReturnValue = value; }
        }
        #endregion Properties

        #region Exposed Events

        #region ObjectCreated
        /// <summary>
        /// Occurs when [object created].
        /// </summary>
        public static event ObjectCreatedEventHandler<BaseThreadWrapper> ObjectCreated;
        protected virtual void OnObjectCreated(object sender, ObjectCreatedEventArgs<BaseThreadWrapper> e)
        {
            // Copying the event to a local means the null check and the invocation use the same
            // delegate, even if subscribers change on another thread.
            ObjectCreatedEventHandler<BaseThreadWrapper> eh = ObjectCreated;
            if (eh != null)
            {
		        // Delegate.BeginInvoke accepts only a single-target delegate, so each subscriber
		        // is invoked separately. Each one runs on a thread-pool thread; the constructor
		        // neither waits for them nor observes their exceptions, since EndInvoke is never
		        // called.
		        Delegate[] dele = eh.GetInvocationList();
		        foreach (ObjectCreatedEventHandler<BaseThreadWrapper> t in dele)
		        {
			        t.BeginInvoke(sender, e, null, null);
		        }
            }
        }
        #endregion ObjectCreated

        #region ThreadStarting
        /// <summary>
        /// Occurs when [thread starting].
        /// </summary>
        public event ThreadStartingEventHandler ThreadStarting;
        protected virtual void OnThreadStarting(object sender, ThreadStartingEventArgs e)
        {
            // This call waits for the handler because ThreadProc reads e.Cancel right after it
            // returns. The handler receives this same ThreadStartingEventArgs object, so a Cancel
            // it sets is seen by the worker.
            RaiseEventOnApplicationModelThread(ThreadStarting, sender, e, true);
        }
        #endregion ThreadStarting

        #region ThreadCompleted
        /// <summary>
        /// Occurs when [thread completed].
        /// </summary>
        public event ThreadCompletedEventHandler ThreadCompleted;
        protected virtual void OnThreadCompleted(object sender, ThreadCompletedEventArgs e)
        {
            // ThreadCompleted is not waited on, so the worker thread can finish without blocking
            // on the application model thread.
            RaiseEventOnApplicationModelThread(ThreadCompleted, sender, e, false);
        }
        #endregion ThreadCompleted

        #region ExceptionOccured
        /// <summary>
        /// Occurs when [exception occured].
        /// </summary>
        public event ExceptionOccuredEventHandler ExceptionOccured;
        protected virtual void OnExceptionOccured(object sender, ExceptionOccuredEventArgs e)
        {
            // This call waits so that ExceptionOccured handlers have run before ThreadProc sets
            // the completion status and posts ThreadCompleted.
            RaiseEventOnApplicationModelThread(ExceptionOccured, sender, e, true);
        }
        #endregion ExceptionOccured

        #region MarshalToApplicationModelThread
        /// <summary>
        /// Occurs when [marshal to thread].
        /// </summary>
        public event MarshalToThreadEventHandler MarshalToApplicationModelThread;
        protected virtual void OnMarshalToApplicationModelThread(object sender, MarshalToThreadEventArgs e)
        {
            // Runs on the application model thread and is reached from the dispatcher's default
            // case, for any header the dispatcher does not handle itself.
            MarshalToThreadEventHandler eh = MarshalToApplicationModelThread;

            if (eh != null)
            {
                // The event is raised with this wrapper as sender, whatever sender was passed in.
                eh(this, e);
            }
        }
        #endregion MarshalThread

        #region MarshalThreadTo(...)
        /// <summary>
        /// Raises an event on the the application model thread.
        /// </summary>
        /// <param name="eh">The eh.</param>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        /// <param name="bWaitForEventToReturn">if set to <c>true</c> [wait for event to return].</param>
        protected void RaiseEventOnApplicationModelThread(Delegate eh, object sender, EventArgs e, bool bWaitForEventToReturn)
        {
            // A null delegate means there are no subscribers, so nothing is posted and the caller
            // never blocks.
            if (object.ReferenceEquals(eh, null))
            {
                return;
            }
            // On the application model thread itself (SaveTasks reports a failed save there) a
            // waiting raise could never run, so the handlers run at once.
            if (bWaitForEventToReturn && this.ApplicationModelAsyncOp != null && SynchronizationContext.Current == this.ApplicationModelAsyncOp.SynchronizationContext)
            {
                eh.DynamicInvoke(sender, e);
                return;
            }

            // For calls that do not wait, Signal stays null and sKey stays empty. The dispatcher
            // uses exactly these two values to decide whether to record args and whether to
            // release a waiter.
            AutoResetEvent Signal = null;
            string sKey = string.Empty;

            if (bWaitForEventToReturn)
            {
                Signal = new AutoResetEvent(false);
                // A fresh GUID per call keys this call's entry in m_colEventArgs, so each waiting
                // call reads back only its own result.
                sKey = Guid.NewGuid().ToString();
            }

            // The array order (delegate, sender, args, signal, key) must match the indexes that
            // the "RaiseEvent" case reads back.
            this.RequestMarshalToApplicationModelThread(
                new MarshalingInfo("RaiseEvent",
                    new object[] { eh, sender, e, Signal, sKey }));

            if (bWaitForEventToReturn)
            {
                // Blocks the calling thread until the dispatcher's finally block sets the signal.
                Signal.WaitOne();
                Signal.Close();
                // An entry holding null marks a handler that threw, and in that case the original
                // args are kept. Either way the entry is removed, so the collection does not grow
                // with each call.
                if (m_colEventArgs.ContainsKey(sKey))
                {
                    EventArgs NewEventArgs = m_colEventArgs[sKey];
                    if (!object.ReferenceEquals(NewEventArgs, null))
                    {
                        e = NewEventArgs;
                    }
                    m_colEventArgs.Remove(sKey);
                }
            }
        }

        /// <summary>
        /// Called when [marshal to application model thread].
        /// </summary>
        /// <param name="info">The info.</param>
        private void OnMarshalToApplicationModelThread(object info)
        {
            // Runs in the captured synchronization context for every message posted through
            // RequestMarshalToApplicationModelThread. The header is compared by its ToString text.
            MarshalingInfo miInfo = (MarshalingInfo)info;

            switch (miInfo.Header.ToString())
            {
                case "RaiseEvent":
                    {
                        AutoResetEvent Signal = null;
                        EventArgs RaiseEventArgs = null;
                        string sKey = string.Empty;
                        bool bError = false;
                        try
                        {
                            // The indexes here follow the array built in
                            // RaiseEventOnApplicationModelThread.
                            object [] objInfo = (object[])miInfo.Content;
                            Delegate eh = (Delegate)objInfo[0];
                            object sender = objInfo[1];
                            RaiseEventArgs = (EventArgs)objInfo[2];
                            Signal = (AutoResetEvent)objInfo[3];
                            sKey = objInfo[4].ToString();

                            if (!object.ReferenceEquals(eh, null))
                            {
                                // DynamicInvoke calls every subscriber in the invocation list in
                                // order. If one throws, the later ones are skipped, and the
                                // exception arrives wrapped in TargetInvocationException, which
                                // the catch below handles.
                                eh.DynamicInvoke(sender, RaiseEventArgs);
                            }
                        }
                        catch (Exception ex)
                        {
                            // bError stops the finally block from adding the key a second time,
                            // because the catch has already recorded a null entry for it.
                            bError = true;
                            if (!string.IsNullOrEmpty(sKey))
                            {
                                m_colEventArgs.Add(sKey, null);
                            }
                            // Handler exceptions are written to the console and not rethrown, so
                            // they never reach the message loop or the waiting worker.
                            Console.WriteLine(ex.ToString());
                        }
                        finally
                        {
                            if (!string.IsNullOrEmpty(sKey) && !bError)
                            {
                                // The entry is added before the signal is set, so the worker finds
                                // it as soon as WaitOne returns.
                                m_colEventArgs.Add(sKey, RaiseEventArgs);
                            }
                            if (!object.ReferenceEquals(Signal, null))
                            {
                                // The signal is set in finally so that a waiting worker is
                                // released whether the handler returned or threw.
                                Signal.Set();
                            }
                        }
                    }
                    break;
                // This case and the three named cases after it handle messages posted through
                // RequestMarshalToApplicationModelThread with that header and the matching args
                // type as content. The event raisers in this class post "RaiseEvent" instead.
                case "Progress":
                    {
                        // Content is cast to ProgressEventArgs only when Progress has a
                        // subscriber.
                        ProgressEventHandler eh = this.Progress;
                        if (eh != null)
                        {
                            ProgressEventArgs e = (ProgressEventArgs)miInfo.Content;
                            eh(this, e);
                        }
                    }
                    break;
                case "ThreadCompleted":
                    ThreadCompletedEventHandler eh2 = this.ThreadCompleted;
                    if (eh2 != null)
                    {
                        ThreadCompletedEventArgs e = (ThreadCompletedEventArgs)miInfo.Content;
                        eh2(this, e);
                    }
                    break;
                case "ExceptionOccured":
                    ExceptionOccuredEventHandler eh3 = this.ExceptionOccured;
                    // The cast happens before the handler check, so the args are stored below even
                    // when there are no subscribers; handler exceptions are swallowed.
                    ExceptionOccuredEventArgs eoa = (ExceptionOccuredEventArgs)miInfo.Content;
                    try
                    {
                        if (eh3 != null)
                        {
                            eh3(this, eoa);
                        }
                    }
                    catch { }
                    // Keeps the args as they are after the handlers ran, including any flags a
                    // handler set.
                    this.m_objExceptionOccuredEventArgs = eoa;
                    break;
                case "StartThread":
                    ThreadStartingEventHandler eh4 = this.ThreadStarting;
                    // Follows the same pattern as the "ExceptionOccured" case: handler exceptions
                    // are swallowed, and the args are stored afterwards.
                    ThreadStartingEventArgs sea = (ThreadStartingEventArgs)miInfo.Content;
                    
                    try
                    {
                        if(eh4 != null)
                        {
                            eh4(this, sea);
                        }
                    }
                    catch { }
                    // The stored args reflect any Cancel or Input value a handler set.
                    this.m_objStartThreadEventArgs = sea;
                    break;

                default:
                    // Any other header is forwarded to the public MarshalToApplicationModelThread
                    // event, wrapped together with this wrapper, so subscribers can handle message
                    // kinds this switch does not know.
                    this.OnMarshalToApplicationModelThread(this, new MarshalToThreadEventArgs((MarshalingInfo)info, this));
                    break;
            }
        }

        /// <summary>
        /// Requests the marshal to application model thread.
        /// </summary>
        /// <param name="Info">The info.</param>
        protected void RequestMarshalToApplicationModelThread(MarshalingInfo Info)
        {
            // If the async operation has been set to null, the request is dropped, and any waiting
            // raise is released so its caller keeps the original args.
            AsyncOperation objAsyncOp = this.m_ApplicationModelAsyncOp;
            if (objAsyncOp != null)
            {
                // Post returns at once without waiting; where waiting is needed, the caller does
                // it with the signal.
                objAsyncOp.Post(OnMarshalToApplicationModelThreadDelegate, Info);
            }
            else if (Info != null && Info.Header.ToString() == "RaiseEvent")
            {
                AutoResetEvent objSignal = ((object[])Info.Content)[3] as AutoResetEvent;
                if (objSignal != null)
                {
                    objSignal.Set();
                }
            }
        }
        #endregion MarshalToApplicationModelThread(...)

        #region StopExecuting
        /// <summary>
        /// Delegate for stop executing.
        /// </summary>
        protected internal delegate void StopExecutingEventHandler(object sender, StopExecutingEventArgs e);
        /// <summary>
        /// Occurs when [stop executing].
        /// </summary>
        protected internal event StopExecutingEventHandler StopExecuting;
        protected virtual void OnStopExecuting(object sender, StopExecutingEventArgs e)
        {
            // Unlike the other events, StopExecuting is not marshaled; it is raised synchronously
            // on whatever thread called RequestStop.
            StopExecutingEventHandler eh = this.StopExecuting;
            if (eh != null)
            {
                eh(sender, e);
            }
        }
        #endregion StopExecuting

        #region Progress
        /// <summary>
        /// Occurs when [progress].
        /// </summary>
        public event ProgressEventHandler Progress;
        protected virtual void OnProgress(object sender, ProgressEventArgs e)
        {
            // Progress, ProgressBy and ChangeStatus are posted without waiting, so Run continues
            // while the handler is still queued and does not see its result.
            RaiseEventOnApplicationModelThread(Progress, sender, e, false);
        }
        #endregion Progress

        #region ProgressBy
        /// <summary>
        /// Occurs when [progress by].
        /// </summary>
        public event ProgressByEventHandler ProgressBy;
        protected virtual void OnProgressBy(object sender, ProgressByEventArgs e)
        {
            RaiseEventOnApplicationModelThread(ProgressBy, sender, e, false);
        }
        #endregion ProgressBy
        #region ChangeStatus
        /// <summary>
        /// Occurs when [change status].
        /// </summary>
        public event ChangeStatusEventHandler ChangeStatus;
        protected virtual void OnChangeStatus(object sender, ChangeStatusEventArgs e)
        {
            RaiseEventOnApplicationModelThread(ChangeStatus, sender, e, false);
        }
        #endregion ChangeStatus

        #endregion Exposed Events

        #region RequestStop()

        /// <summary>
        /// Requests a stop.
        /// </summary>
        public void RequestStop()
        {
            // The flag is set before StopExecuting is raised, so handlers already see ShouldStop
            // as true. It is never cleared, and it makes ThreadProc report eStoppedByUser even if
            // Run finishes all its work.
            this.m_bShouldStop = true;
            this.OnStopExecuting(this, new StopExecutingEventArgs());
        }
        #endregion StopThread

        #region Run()
        /// <summary>
        /// Runs this instance.
        /// </summary>
        public abstract void Run();
        #endregion Run()

        #region ThreadProc()
        
        /// <summary>
        /// Threads the proc.
        /// </summary>
        private void ThreadProc()
        {
            // The outer finally runs after a normal return, after a caught exception, and after
            // the early return on cancel. EndTime and ThreadCompleted are therefore produced on
            // all of these paths.
            try
            {
                try
                {
                    // The args are built here on the worker thread; the starting handlers run on
                    // the application model thread while this thread waits.
                    ThreadStartingEventArgs e = new ThreadStartingEventArgs(this);
                    this.OnThreadStarting(this, e);

                    if (e.Cancel)
                    {
                        // On the cancel path, Run is not called and StartTime is not set. The
                        // return still goes through the outer finally, which records EndTime and
                        // raises ThreadCompleted with this status.
                        this.m_eCompletionStatus = enmThreadCompletionStatus.eCanceledBeforeStartByUser;
                        return;
                    }
                    else
                    {
                        this.m_dtStartTime = DateTime.Now;
                        // eNotCompleted marks the run as in progress. Duration uses it to measure
                        // against the clock, and the finally block uses it to know the status
                        // still has to be decided.
                        this.m_eCompletionStatus = enmThreadCompletionStatus.eNotCompleted;
                        this.Run();
                    }
                }
                catch (Exception ex)
                {
                    // A ThreadAbortException from BaseThreadWrapperCollection.Abort is caught here
                    // too. The runtime rethrows it when this catch ends, and the finally still
                    // runs. Exceptions from ThreadStarting handlers never arrive here, because the
                    // dispatcher swallows them.
                    this.LastException = ex;
                    ExceptionOccuredEventArgs e2 = new ExceptionOccuredEventArgs(ex, this);
                    this.OnExceptionOccured(this, e2);
                }
            }
            finally
            {
                // EndTime is recorded first, so it is final before ThreadCompleted is raised.
                this.m_dtEndTime = DateTime.Now;
                // Only an in-progress run is decided here; a canceled start keeps its status. The
                // precedence is stop request, then exception, then normal completion. Example:
                // RequestStop followed by Run throwing gives eStoppedByUser, while no stop request
                // with LastException set gives eExceptionOccured.
                if (this.m_eCompletionStatus == enmThreadCompletionStatus.eNotCompleted)
                {
                    if (this.m_bShouldStop)
                    {
                        this.m_eCompletionStatus = enmThreadCompletionStatus.eStoppedByUser;
                    }
                    else if (this.m_eException != null)
                    {
                        this.m_eCompletionStatus = enmThreadCompletionStatus.eExceptionOccured;
                    }
                    else
                    {
                        this.m_eCompletionStatus = enmThreadCompletionStatus.eCompletedNormally;
                    }
                }
                // Raised last, after the status and EndTime are final, so handlers can read both
                // from CompletedThread.
                this.OnThreadCompleted(this, new ThreadCompletedEventArgs(this));
            }
        }
        #endregion ThreadProc()

        #region Exposed values
        /// <summary>
        /// Stays at DateTime.MinValue until the thread finishes.
        /// </summary>
        private DateTime m_dtEndTime = DateTime.MinValue;
        #endregion

        #region Local data

        private ExceptionOccuredEventArgs m_objExceptionOccuredEventArgs;
        /// <summary>
        /// Maps a per-call GUID key to the args a waiting RaiseEvent call gets back. The entry is
        /// written on the application model thread before the signal is set, then read and removed
        /// by the waiting thread.
        /// </summary>
        SpelUtilities.Collections.Generic.Collection<EventArgs> m_colEventArgs = new SpelUtilities.Collections.Generic.Collection<EventArgs>();
        #endregion Members

        /// <summary>
        /// Stores a TraceSource that can be set from within the assembly.
        /// </summary>
        internal TraceSource PrivateTraceSource
        {
            get
            {
                return this.m_objPrivateTraceSource;
            }
            set
            {
                this.m_objPrivateTraceSource = value;
            }
        }
    }

    /// <summary>
    /// Each method below applies one call to every member in enumeration order. If a call throws,
    /// the loop stops there and later members are left untouched.
    /// </summary>
    public class BaseThreadWrapperCollection : Collection<BaseThreadWrapper>
    {
	    /// <summary>
	    /// Aborts all threads.
	    /// </summary>
	    public void Abort()
	    {
            foreach (BaseThreadWrapper t in this)
            {
                // Thread.Abort raises ThreadAbortException in the worker. ThreadProc records it as
                // LastException, so the status becomes eExceptionOccured unless a stop was
                // requested first.
                t.WrappedThread.Abort();
            }
        }
	
	    /// <summary>
	    /// Interrupts all threads.
	    /// </summary>
        public void Interrupt()
        {
		    foreach (BaseThreadWrapper t in this)
            {
                // Interrupt takes effect only when the worker blocks in a wait, sleep or join,
                // including the WaitOne inside a waiting event raise. When it lands inside Run or
                // the starting event, ThreadProc catches it like any other exception.
                t.WrappedThread.Interrupt();
            }
	    }
	
	    /// <summary>
	    /// Waits all threads.
	    /// </summary>
        public void Join()
        {
            foreach (BaseThreadWrapper t in this)
            {
                // The joins run one after another, so this returns only after every member has
                // finished and takes as long as the slowest one.
                t.WrappedThread.Join();
            }
        }
	
	    /// <summary>
	    /// Starts all threads.
	    /// </summary>
        public void Start()
        {
            foreach (BaseThreadWrapper t in this)
            {
                // Thread.Start may be called only once per thread, so calling this method a second
                // time throws ThreadStateException at the first member.
                t.WrappedThread.Start();
            }
        }
	
	    /// <summary>
	    /// Sets the is background for all threads.
	    /// </summary>
	    /// <param name="value">if set to <c>true</c> [value].</param>
        public void SetIsBackground(bool value)
        {
            foreach (BaseThreadWrapper t in this)
            {
                // Background threads do not keep the process alive once all foreground threads
                // have ended.
                t.WrappedThread.IsBackground = value;
            }
        }
	
	    /// <summary>
	    /// Requests a stop.
	    /// </summary>
        public void RequestStop()
        {
            foreach (BaseThreadWrapper t in this)
            {
                // This only sets each worker's stop flag and raises its StopExecuting. The threads
                // keep running until their Run checks ShouldStop and returns.
                t.RequestStop();
            }
        }
    }

    /// <summary>
    /// Occurs when a thread wrapper's status changes.
    /// </summary>
    public class ChangeStatusEventArgs : EventArgs
    {
        private string m_sStatus;
        private object m_objMoreInfo;

        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        /// <value>The status.</value>
        public string Status
        {
            get { return m_sStatus; }
            private set { m_sStatus = value; }
        }

        /// <summary>
        /// Gets or sets the more info.
        /// </summary>
        /// <value>The more info.</value>
        public object MoreInfo
        {
            get { return m_objMoreInfo; }
            private set { m_objMoreInfo = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ChangeStatusEventArgs"/> class.
        /// </summary>
        /// <param name="sStatus">The status.</param>
        /// <param name="objMoreInfo">The more info.</param>
        public ChangeStatusEventArgs(string sStatus, object objMoreInfo)
        {
            // Both values are fixed here, since the setters are private; MoreInfo is null when the
            // one-argument constructor is used.
            m_sStatus = sStatus;
            m_objMoreInfo = objMoreInfo;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ChangeStatusEventArgs"/> class.
        /// </summary>
        /// <param name="sStatus">The status.</param>
        public ChangeStatusEventArgs(string sStatus)
            : this(sStatus, null)
        { }
    }

    /// <summary>
    /// Occurs when progress is made in a thread.
    /// </summary>
    public class ProgressByEventArgs : EventArgs
    {
        /// <summary>
        /// The By of the progress.
        /// </summary>
        public readonly int By;
        /// <summary>
        /// The total of the progress.
        /// </summary>
        public readonly int Total;
        /// <summary>
        /// UserState is a writable field, and the two-argument constructor leaves it null.
        /// </summary>
        public object UserState;

        /// <summary>
        /// Initializes a new instance of the <see cref="ProgressByEventArgs"/> class.
        /// </summary>
        /// <param name="iTotal">The i By.</param>
        /// <param name="iBy">The i By.</param>
        public ProgressByEventArgs(int iTotal, int iBy)
        {
            // The arguments come in the order total first, then By; both become read-only fields.
            this.Total = iTotal;
            this.By = iBy;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProgressByEventArgs"/> class.
        /// </summary>
        /// <param name="iTotal">The i By.</param>
        /// <param name="iBy">The i By.</param>
        /// <param name="objUserState">State of the obj user.</param>
        public ProgressByEventArgs(int iTotal, int iBy, object objUserState)
        {
            this.Total = iTotal;
            this.By = iBy;
            this.UserState = objUserState;
        }
    }

    /// <summary>
    /// Called when [progress is made].
    /// </summary>
    public class ProgressEventArgs : ProgressChangedEventArgs
    {
        private int m_iCurrent;
        private int m_iTotal;
        /// <summary>
        /// Starts false, and handlers can set it through the public setter.
        /// </summary>
        private bool m_bStopExecuting = false;
        private TimeSpan m_objDuration;
        /// <summary>
        /// Stays null unless the five-argument or the four-argument percentage constructor supplies
        /// an operation.
        /// </summary>
        private string m_sOperation = null;

        /// <summary>
        /// Gets or sets the current.
        /// </summary>
        /// <value>The current.</value>
        public int Current
        {
            get { return m_iCurrent; }
            private set { m_iCurrent = value; }
        }
        /// <summary>
        /// Gets or sets the total.
        /// </summary>
        /// <value>The total.</value>
        public int Total
        {
            get { return m_iTotal; }
            private set { m_iTotal = value; }
        }
        /// <summary>
        /// Gets or sets the stop executing.
        /// </summary>
        /// <value>The stop executing.</value>
        public bool StopExecuting
        {
            get { return m_bStopExecuting; }
            set { m_bStopExecuting = value; }
        }

        /// <summary>
        /// Gets or sets the duration.
        /// </summary>
        /// <value>The duration.</value>
        public TimeSpan Duration
        {
            get { return m_objDuration; }
            private set { m_objDuration = value; }
        }

        /// <summary>
        /// Gets or sets the operation.
        /// </summary>
        /// <value>The operation.</value>
        public string Operation
        {
            get { return m_sOperation; }
            private set { m_sOperation = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProgressEventArgs"/> class.
        /// </summary>
        /// <param name="iTotal">The i total.</param>
        /// <param name="iCurrent">The i progress percentage.</param>
        public ProgressEventArgs(int iTotal, int iCurrent)
            : this(iTotal, iCurrent, TimeSpan.Zero)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProgressEventArgs"/> class.
        /// </summary>
        /// <param name="iTotal">The i total.</param>
        /// <param name="iCurrent">The i progress percentage.</param>
        /// <param name="UserState">State of the user.</param>
        public ProgressEventArgs(int iTotal, int iCurrent, object UserState)
            : this(iTotal, iCurrent, UserState, TimeSpan.Zero)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProgressEventArgs"/> class.
        /// </summary>
        /// <param name="iTotal">The i total.</param>
        /// <param name="iCurrent">The i progress percentage.</param>
        /// <param name="objDuration">The obj duration.</param>
        public ProgressEventArgs(int iTotal, int iCurrent, TimeSpan objDuration)
            : this(iTotal, iCurrent, null, objDuration)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProgressEventArgs"/> class.
        /// </summary>
        /// <param name="iTotal">The i total.</param>
        /// <param name="iCurrent">The i progress percentage.</param>
        /// <param name="UserState">State of the user.</param>
        /// <param name="objDuration">The obj duration.</param>
        public ProgressEventArgs(int iTotal, int iCurrent, object UserState, TimeSpan objDuration)
            : this(iTotal, iCurrent, UserState, objDuration, null)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProgressEventArgs"/> class.
        /// </summary>
        /// <param name="iTotal">The i total.</param>
        /// <param name="iCurrent">The i progress percentage.</param>
        /// <param name="UserState">State of the user.</param>
        /// <param name="objDuration">Duration of the obj.</param>
        /// <param name="sOperation">The s operation.</param>
        public ProgressEventArgs(int iTotal, int iCurrent, object UserState, TimeSpan objDuration, string sOperation)
            : base((iCurrent * 100) / iTotal, UserState)
        {
            // The base percentage is (iCurrent * 100) / iTotal in integer arithmetic, so 37 of 120
            // gives 3700 / 120 = 30, truncated. An iTotal of zero throws DivideByZeroException. An
            // iCurrent above 21,474,836 overflows the product in the default unchecked context.
            this.Total = iTotal;
            this.Current = iCurrent;
            this.m_objDuration = objDuration;
            this.m_sOperation = sOperation;
        }
        

        /// <summary>
        /// Initializes a new instance of the <see cref="ProgressEventArgs"/> class.
        /// </summary>
        /// <param name="ProgressPercentage">The i progress percentage.</param>
        public ProgressEventArgs(int ProgressPercentage, TimeSpan objDuration)
            : this(ProgressPercentage, null, objDuration)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProgressEventArgs"/> class.
        /// </summary>
        /// <param name="ProgressPercentage">The i progress percentage.</param>
        /// <param name="UserState">State of the user.</param>
        public ProgressEventArgs(int ProgressPercentage, object UserState, TimeSpan objDuration)
            : this(ProgressPercentage, UserState, objDuration, null)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProgressEventArgs"/> class.
        /// </summary>
        /// <param name="ProgressPercentage">The i progress percentage.</param>
        /// <param name="UserState">State of the user.</param>
        /// <param name="sOperation">The s operation.</param>
        public ProgressEventArgs(int ProgressPercentage, object UserState, TimeSpan objDuration, string sOperation)
            : base(ProgressPercentage, UserState)
        {
            // In the percentage form, Total is fixed at 100 and Current equals the percentage, so
            // 40 gives Current 40 of Total 100. The (int, TimeSpan) constructor passes a literal
            // null, which cannot convert to TimeSpan, so overload resolution picks this percentage
            // chain rather than the total-and-current one.
            this.Total = 100;
            this.Current = ProgressPercentage;
            this.m_objDuration = objDuration;
            this.m_sOperation = sOperation;
        }
    }

    /// <summary>
    /// The thread starting event args.
    /// </summary>
    public class ThreadStartingEventArgs : CancelEventArgs
    {
        private object m_objInput;
        private BaseThreadWrapper m_objStartingThread;

        /// <summary>
        /// Gets or sets the input.
        /// </summary>
        /// <value>The input.</value>
        public object Input
        {
            get { return m_objInput; }
            set { m_objInput = value; }
        }
        /// <summary>
        /// Gets or sets the starting thread.
        /// </summary>
        /// <value>The starting thread.</value>
        public BaseThreadWrapper StartingThread
        {
            get { return m_objStartingThread; }
            set { m_objStartingThread = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ThreadStartingEventArgs"/> class.
        /// </summary>
        /// <param name="objStartingThread">The obj starting thread.</param>
        public ThreadStartingEventArgs(BaseThreadWrapper objStartingThread)
        {
            // Handlers receive this exact object while the worker waits, so a Cancel set by a
            // handler is what ThreadProc reads afterwards.
            this.StartingThread = objStartingThread;
        }
    }

    /// <summary>
    /// The exception occured event args.
    /// </summary>
    public class ExceptionOccuredEventArgs : EventArgs
    {
        private Exception m_objException;
        /// <summary>
        /// StopExecuting and Handled start false. Because the ExceptionOccured raise waits, any
        /// values handlers set are in place before the worker continues.
        /// </summary>
        public bool StopExecuting = false;
        public bool Handled;
        private BaseThreadWrapper m_objThread;

        /// <summary>
        /// Gets or sets the thread exception.
        /// </summary>
        /// <value>The thread exception.</value>
        public Exception ThreadException
        {
            get { return m_objException; }
            set { m_objException = value; }
        }

        /// <summary>
        /// Gets or sets the exception thread.
        /// </summary>
        /// <value>The exception thread.</value>
        public BaseThreadWrapper ExceptionThread
        {
            get { return m_objThread; }
            private set { m_objThread = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExceptionOccuredEventArgs"/> class.
        /// </summary>
        /// <param name="ex">The ex.</param>
        /// <param name="objExceptionThread">The obj exception thread.</param>
        public ExceptionOccuredEventArgs(Exception ex, BaseThreadWrapper objExceptionThread)
        {
            this.m_objException = ex;
            // ThreadProc passes the caught exception and the wrapper itself.
            this.ExceptionThread = objExceptionThread;
        }
    }

    /// <summary>
    /// The thread completed event args.
    /// </summary>
    public class ThreadCompletedEventArgs : EventArgs
    {
        private BaseThreadWrapper m_objCompletedThread;

        /// <summary>
        /// Gets or sets the completed thread.
        /// </summary>
        /// <value>The completed thread.</value>
        public BaseThreadWrapper CompletedThread
        {
            get { return m_objCompletedThread; }
            set { m_objCompletedThread = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ThreadCompletedEventArgs"/> class.
        /// </summary>
        /// <param name="objCompletedThread">The obj completed thread.</param>
        public ThreadCompletedEventArgs(BaseThreadWrapper objCompletedThread)
        {
            // ThreadProc passes the wrapper itself, so handlers can read StartTime, EndTime,
            // CompletionStatus, ReturnValue and LastException from it.
            this.CompletedThread = objCompletedThread;
        }
    }

    public class MarshalToThreadEventArgs : EventArgs
    {
        /// <summary>
        /// Info is the message the dispatcher did not recognise, passed on unchanged.
        /// </summary>
        public readonly MarshalingInfo Info;
        private BaseThreadWrapper m_objMarshalingThread;

        /// <summary>
        /// Gets or sets the marshaling thread.
        /// </summary>
        /// <value>The marshaling thread.</value>
        public BaseThreadWrapper MarshalingThread
        {
            get { return m_objMarshalingThread; }
            private set { m_objMarshalingThread = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MarshalToThreadEventArgs"/> class.
        /// </summary>
        /// <param name="objInfo">The obj info.</param>
        /// <param name="objMarshalingThread">The obj marshaling thread.</param>
        public MarshalToThreadEventArgs(MarshalingInfo objInfo, BaseThreadWrapper objMarshalingThread)
        {
            this.Info = objInfo;
            this.m_objMarshalingThread = objMarshalingThread;
        }
    }

    /// <summary>
    /// Carries no data; RequestStop raises StopExecuting with a new instance each time.
    /// </summary>
    public class StopExecutingEventArgs : EventArgs
    { }
}
