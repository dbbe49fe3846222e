/*
 * Runs the progress window on its own background STA thread with its own dispatcher loop, so the
 * window keeps repainting while the calling thread is busy with the long operation. ShowView
 * starts that thread and passes it the caller's dispatcher. The thread creates and shows the view,
 * sets _viewShown, then pumps messages until the window closes. CloseView waits for that signal,
 * posts the close to the progress thread's dispatcher and then drops both references, so the
 * manager shows its window at most once. Any error on the progress thread is logged through the
 * caller's dispatcher.
 */
using System.Threading;
using System.Windows.Threading;

using Valnovex.BELTEVIK.BELTEVIKErrLog;

namespace Valnovex.Schematics.Common.UI
{
    internal class ProgressViewManager
        : BaseViewManager
    {
        /// <summary>
        /// Set once the view has been shown or its creation has failed, so CloseView never reads
        /// View before the progress thread has assigned it; as a manual-reset event it stays set,
        /// and every later wait returns at once.
        /// </summary>
        private ManualResetEvent _viewShown = new ManualResetEvent(false);
        private Dispatcher _progressViewDispatcher;
        private Thread _progressViewThread;

        public ProgressViewManager(IProgressInfoModel model)
            : base(model)
        {
            // The thread is only created here; ShowView starts it.
            _progressViewThread = CreateProgressViewThread();
        }

        public override void ShowView()
        {
            if (View == null && _progressViewThread != null)
            {
                // The caller's dispatcher travels as the thread argument so that a failure on the
                // progress thread can be logged back on the caller's thread.
                _progressViewThread.Start(Dispatcher.CurrentDispatcher);
            }
        }

        public override void CloseView()
        {
            // Returns when the thread was never started or has already ended, or when the view
            // failed to appear.
            if (!ProgressViewExists())
            {
                return;
            }

            if (_progressViewDispatcher != null)
            {
                // A WPF window must be closed on the thread that created it; BeginInvoke queues
                // the close without blocking the caller, and the Closed handler then ends that
                // thread's dispatcher loop.
                _progressViewDispatcher.BeginInvoke(
                    new System.Action(() =>
                    {
                        if (View == null)
                        {
                            return;
                        }

                        View.Close();
                        View = null;
                    }));
            }

            // With both cleared, later ShowView and CloseView calls do nothing.
            _progressViewThread = null;
            _progressViewDispatcher = null;
        }

        private Thread CreateProgressViewThread()
        {
            // WPF windows need an STA thread, and as a background thread it cannot keep the
            // process alive if the window is never closed.
            Thread thread = new Thread(new ParameterizedThreadStart(ShowProgressViewInternal));
            thread.Name = "ProgressView Thread";
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            return thread;
        }

        private void ShowProgressViewInternal(object mainThreadDispatcherObject)
        {
            try
            {
                // Reading CurrentDispatcher here creates this thread's dispatcher, and it is
                // stored so CloseView can post work to it.
                _progressViewDispatcher = Dispatcher.CurrentDispatcher;
                SynchronizationContext.SetSynchronizationContext(
                    new DispatcherSynchronizationContext(Dispatcher.CurrentDispatcher));

                View = this.Create<ProgressView, ProgressInfoViewModel, IProgressInfoModel>(Model as IProgressInfoModel);
                View.Closed += (s, e) =>
                {
                    // Shutting down at Background priority lets already queued work run first;
                    // Dispatcher.Run then returns and the thread ends.
                    Dispatcher.CurrentDispatcher.BeginInvokeShutdown(DispatcherPriority.Background);
                };
                View.Show();

                // Set only after Show, so a waiting CloseView finds View already assigned.
                _viewShown.Set();
                // Blocks here, pumping this window's messages until the dispatcher shuts down.
                Dispatcher.Run();
            }
            catch (System.Exception ex)
            {
                // _viewShown is set first, so a CloseView already waiting on the caller's thread
                // returns and that thread can run the Invoke, which waits until the error is
                // logged there.
                Dispatcher mainThreadDispatcher = mainThreadDispatcherObject as Dispatcher;
                try
                {
                    if (this._viewShown != null)
                    {
                        _viewShown.Set();
                    }
                    mainThreadDispatcher.Invoke(new System.Action(() =>
                    {
                        ErrLog.logError(ex, true, true);
                    }));

                    if (View != null)
                    {
                        View.Close();
                    }
                }
                catch (System.Exception exception)
                {
                    mainThreadDispatcher.Invoke(new System.Action(() =>
                    {
                        ErrLog.logError(exception, true, true);
                    }));
                }
            }
        }

        private bool ProgressViewExists()
        {
            if (_progressViewThread == null || !_progressViewThread.IsAlive)
            {
                return false;
            }
            else
            {
                // Blocks until the progress thread has shown the view or given up, which can take
                // a moment right after ShowView.
                _viewShown.WaitOne();
                return View != null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _viewShown != null)
            {
                _viewShown.Dispose();
                _viewShown = null;
            }
            base.Dispose(disposing);
        }
    }
}
