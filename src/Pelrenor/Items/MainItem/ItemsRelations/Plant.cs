/*
 * Holds the COM data pile of one plant and hands out one PlantDictionaries built over it on first
 * request. Dispose, whether called directly or from the finalizer, records the disposing thread,
 * time and stack in DisposeInfo and then releases the data pile with
 * Marshal.FinalReleaseComObject. After that DataPile returns null, so any dictionary that has not
 * yet loaded its data fails when it reads through it. CheckIfDisposed raises
 * ObjectDisposedException carrying the recorded details.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WelleLia;
using System.Runtime.InteropServices;
using System.Threading;

namespace Pelrenor.Items.MainItem.ItemsRelations
{
    public class Plant : IDisposable
    {
        /// <summary>
        /// A flag indicating if this object's Dispose() method has been called.
        /// </summary>
        protected bool disposed = false;

        /// <summary>
        /// A holder of all Dispose related information (who, when, where, why).
        /// </summary>
        private string m_sDisposeInfo = null;

        /// <summary>
        /// Passed in through the constructor; this object owns it and releases it on Dispose.
        /// </summary>
        private SPDataPile _DataPile;
        /// <summary>
        /// Created lazily by the Dictionaries property and kept for the lifetime of the plant.
        /// </summary>
        private PlantDictionaries _Dictionaries;

        #region IDisposable pattern implementation

        /// <summary>
        /// Class Destructor: Called by the garbage collector.
        /// </summary>
        ~Plant()
        {
            // Finalizer path: disposing is false, but Dispose(bool) does not check the flag, so
            // the data pile is still released.
            Dispose(false);
        }

        /// <summary>
        /// Determines whether the component has been disposed. This property
        /// is <em>read-only</em>.
        /// </summary>
        /// <returns>
        /// <b>true</b> the component has been disposed,
        /// <b>false</b> if not.
        /// </returns>
        public bool Disposed
        {
            get
            {
                return disposed;
            }
        }

        /// <summary>
        /// Returns the dispose information, or <b>null</b> if the object hasn't
        /// been disposed.
        /// </summary>
        /// <returns>
        /// A string representing all the gory details about who, when, where,
        /// and why an object was disposed. A <b>null</b> will be returned if
        /// the component has never been disposed.
        /// </returns>
        public string DisposeInfo
        {
            get
            {
                return m_sDisposeInfo;
            }
        }

        /// <summary>
        /// Saves all the nasty details about who/where/when this component was disposed.
        /// </summary>
        private void FillDisposeInfo()
        {
            // Lists thread id, thread name (empty when the thread is unnamed), local time and the
            // full stack trace at the moment of disposal.
            m_sDisposeInfo = "Disposer Thread ID = " + Thread.CurrentThread.ManagedThreadId +
                Environment.NewLine +
                "Disposer Thread Name = " + Thread.CurrentThread.Name +
                Environment.NewLine +
                "Disposer Time = " + DateTime.Now.ToString() +
                Environment.NewLine +
                "Disposer Stack Trace = " + Environment.StackTrace;
        }

        /// <summary>
        /// Helper method to determine if the this instance has been disposed.
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">
        /// If the component has been disposed this exception will be thrown.
        /// </exception>
        /// <seealso cref="DisposeInfo"/>
        protected void CheckIfDisposed()
        {
            if ( Disposed )
            {
                // The message appends DisposeInfo so the exception shows where and when the object
                // was disposed.
                String sDisposeMsg = "Cannot access a disposed object." +
                    Environment.NewLine + m_sDisposeInfo;

                throw new ObjectDisposedException("PlantDictionaries", sDisposeMsg);
            }
        }

        /// <summary>
        /// A helper method so clients can call this method through an typed
        /// IDisposable interface pointer variable.
        /// This method should not be overridden in child classes.
        /// </summary>
        void IDisposable.Dispose()
        {
            Dispose();
        }

        /// <overloads>
        /// There are two method overloads that should be implemented in an
        /// IDisposable component: Dispose() and Dispose(bool).
        /// <p>The first method (Method overload 1) is normally called
        /// directly by other objects and is used to dispose the object.</p>
        /// The second method is the meat of the Dispose logic. It takes
        /// a parameter thatses whether it was called directly from Dispose()
        /// and gets called automatically by the garbage collector.<p/>
        /// <p>The parameterized method takes a boolean parameter called
        /// <b>disposing</b> that signels whether the method is being called
        /// from Dispose() (disposing = <b>true</b>). If it was called from Dispose()
        /// two things that basically get done are that all the member variable that are
        /// also IDisposable object get Dispose() called on them, and that the finalizer
        /// is turn off since its resource has been freeded.</p>
        /// </overloads>
        /// <summary>
        /// Disposes of the object by cleaning up any helper member variables and calls
        /// the parameterized Dispose() method to get rid of the unmanaged resources, also
        /// sets a flag that shows that the object has been disposed.
        /// It also suppresses the garbage collector from calling the object's destructor
        /// via the GC.SuppressFinalize() method.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Dispose(true) has already released the COM object, so the finalizer would have
            // nothing left to do.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Parameterized method that actually does the disposing of the object and
        /// cleaning the members of this object.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // If not disposed already
            if (!disposed)
            {
                // Runs only on the first dispose; later calls skip this block and keep the first
                // record.
                FillDisposeInfo();

                if (!object.ReferenceEquals(_DataPile, null))
                {
                    // FinalReleaseComObject drops the runtime wrapper's reference count to zero,
                    // so any other .NET reference to the same data pile becomes unusable as well.
                    Marshal.FinalReleaseComObject(_DataPile);
                    _DataPile = null;
                }
            }

            // Set outside the check so that repeated calls are harmless.
            disposed = true;
        }

        #endregion

        /// <summary>
        /// Pig session
        /// </summary>
        public SPDataPile DataPile
        {
            get { return _DataPile; }
            private set { _DataPile = value; }
        }

        /// <summary>
        /// The plant takes over the given data pile, which it releases on Dispose.
        /// </summary>
        public Plant(SPDataPile dataPile)
        {
            DataPile = dataPile;
        }

        /// <summary>
        /// Relations dictionaries
        /// </summary>
        public PlantDictionaries Dictionaries
        {
            get
            {
                // Created on first access; every later call returns the same instance.
                if (object.ReferenceEquals(_Dictionaries, null))
                {
                    _Dictionaries = new PlantDictionaries(this);
                }
                return _Dictionaries;
            }
        }
    }
}
