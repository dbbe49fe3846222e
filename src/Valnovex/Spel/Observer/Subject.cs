/*
 * Keeps three separate subscriber lists per action name: .NET IObserver objects, OnNotifyDelegate
 * callbacks and Com.IObserver objects. It delivers a Notification only to those registered under
 * its ActionName. Register and UnRegister for each list lock that list's own dictionary, create
 * the per-action collection on first use and leave it in place, possibly empty, after removal.
 * Notify, reached directly or through the COM Notify, runs the three groups in a fixed order: .NET
 * observers, then delegates, then COM observers. SubjectFactory hands out one shared Subject, so
 * all parties see the same lists.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System;

namespace Valnovex.Spel.Observer
{ 
    /// <summary>
    /// Delegate that can be registered with the publisher.
    /// </summary>
    /// <param name="func"></param>
    public delegate void OnNotifyDelegate( Notification func );
    // <summary>
    // Subject interface. Dot Net components can use ISubject interface and
    // COM components can use Com.ISubject interface.
    // </summary>
    public interface ISubject
    {
        /// <summary>
        /// Register an observer for any action for this subject.
        /// </summary>
        /// <param name="observer">Observer.</param>
        /// <param name="actionName">Action name.</param>
        void Register( IObserver observer, string actionName );
        
        /// <summary>
        /// Unregister an observer.
        /// </summary>
        /// <param name="observer">NObserver Object.</param>
        /// <param name="actionName">Action name.</param>
        void UnRegister( IObserver observer, string actionName );
        
        /// <summary>
        /// Register an function delegate.
        /// </summary>
        /// <param name="actionName">Action name.</param>
        /// <param name="func">Function.</param>
        void Register( string actionName, OnNotifyDelegate func );
        
        /// <summary>
        /// Unregister already registered function.
        /// </summary>
        /// <param name="actionName">Action Name.</param>
        /// <param name="func">Function.</param>
        void UnRegister( string actionName, OnNotifyDelegate func );
        
        /// <summary>
        /// Notify all observers.
        /// </summary>
        /// <param name="notification">Notification Object.</param>
        void Notify( Notification notification );
    };
    /// <summary>
    /// Implements both the .NET and the COM subject contract on one object; since the class is
    /// internal, code outside this assembly obtains instances only through SubjectFactory.
    /// </summary>
    internal class Subject : Com.ISubject, ISubject
    {
        /// <summary>
        /// Keyed by action name with the default string comparer, so matching is case-sensitive:
        /// observers registered under "Save" are not called for "save".
        /// </summary>
        Dictionary<string, Collection<Com.IObserver>> m_ComObservers = new Dictionary<string, Collection<Com.IObserver>>();
        /// <summary>
        /// COM Observer.
        /// </summary>
        protected Dictionary<string, Collection<Com.IObserver>> ComObservers
        {
            get { return m_ComObservers; }
        }
        void Com.ISubject.Register( Com.IObserver observer, string actionName )
        {
            if ( null == observer )
            {
                throw new ArgumentNullException( "observer", "observer is null." );
            }
            if ( string.IsNullOrEmpty( actionName ) )
            {
                throw new ArgumentException( "actionName is null or empty.", "actionName" );
            }
            Collection<Com.IObserver> observers = null;
            // Locking on the dictionary itself serializes COM registration and removal; .NET
            // observers and delegates use their own dictionaries as lock objects.
            lock (ComObservers)
            {
                if ( !ComObservers.TryGetValue( actionName, out observers ) )
                {
                    observers = new Collection<Com.IObserver>();
                    ComObservers.Add( actionName, observers );
                }
                // There is no duplicate check: registering the same observer twice under one
                // action adds it twice, and it is then called twice per notification.
                observers.Add( observer );
            }
        }

        void Com.ISubject.UnRegister( Com.IObserver observer, string actionName )
        {
            if ( null == observer )
            {
                throw new ArgumentNullException( "observer", "observer is null." );
            }
            if ( string.IsNullOrEmpty( actionName ) )
            {
                throw new ArgumentException( "actionName is null or empty.", "actionName" );
            }
            Collection<Com.IObserver> observers = null;
            lock (ComObservers)
            {
                if ( ComObservers.TryGetValue( actionName, out observers ) )
                {
                    // Collection.Remove drops only the first matching entry and does nothing when
                    // the observer is absent or the action was never registered.
                    observers.Remove( observer );
                }
            }
        }

        void Com.ISubject.Notify( Com.INotification notification )
        {
            if ( null == notification )
            {
                throw new ArgumentNullException( "notification", "notification is null." );
            }
            // The COM argument is cast back to the .NET Notification; an INotification implemented
            // by another type yields null here, and Notify then throws ArgumentNullException.
            Notify(notification as Notification);
        }

        private void NotifyCalled( Notification notification )
        {
            if ( null == notification )
            {
                throw new ArgumentNullException( "notification", "notification is null." );
            }
            Collection<Com.IObserver> observers = null;
            List<Com.IObserver> snapshot = null;
            lock (ComObservers)
            {
                if ( ComObservers.TryGetValue( notification.ActionName, out observers ) )
                {
                    snapshot = new List<Com.IObserver>( observers );
                }
            }
            if ( null != snapshot )
            {
                // Each COM observer receives the same Notification object the .NET observers and
                // delegates already saw, including any OutData entries they filled in.
                foreach ( Com.IObserver observer in snapshot )
                {
                    observer.OnNotify( notification );
                }
            }
        }

        #region ISubject Implementation
        Dictionary<string, Collection<IObserver>> m_Observers = new Dictionary<string, Collection<IObserver>>();
        /// <summary>
        /// Delegate callbacks per action name; removal relies on delegate equality, so a delegate
        /// built from the same method and target matches one registered earlier.
        /// </summary>
        Dictionary<string, Collection<OnNotifyDelegate>> m_FuncObservers = new Dictionary<string, Collection<OnNotifyDelegate>>();

        /// <summary>
        /// Observers.
        /// </summary>
        protected Dictionary<string, Collection<IObserver>> Observers
        {
            get { return m_Observers; }
        }
        
        /// <summary>
        /// The body is empty because all three dictionaries are created by their field
        /// initializers.
        /// </summary>
        protected internal Subject()
        {
        }

        /// <summary>
        /// Register an observer for any action for this subject.
        /// </summary>
        /// <param name="observer">Observer.</param>
        /// <param name="actionName">Action name.</param>
        public void Register( IObserver observer, string actionName )
        {
            if ( null == observer )
            {
                throw new ArgumentNullException( "observer", "observer is null." );
            }
            if ( string.IsNullOrEmpty( actionName ) )
            {
                throw new ArgumentException( "actionName is null or empty.", "actionName" );
            }
            Collection<IObserver> observers = null;
            lock (Observers)
            {
                if (!Observers.TryGetValue( actionName, out observers ))
                {
                    observers = new Collection<IObserver>();
                    Observers.Add( actionName, observers );
                }
                observers.Add( observer );
            }
        }

        /// <summary>
        /// Unregister an observer.
        /// </summary>
        /// <param name="observer">NObserver Object.</param>
        /// <param name="actionName">Action name.</param>
        public void UnRegister( IObserver observer, string actionName )
        {
            if ( null == observer )
            {
                throw new ArgumentNullException( "observer", "observer is null." );
            }
            if ( string.IsNullOrEmpty( actionName ) )
            {
                throw new ArgumentException( "actionName is null or empty.", "actionName" );
            }
            Collection<IObserver> observers = null;
            lock (Observers)
            {
                if (Observers.TryGetValue( actionName, out observers ))
                {
                    observers.Remove( observer );
                }
            }
        }

        /// <summary>
        /// Notify all observers.
        /// </summary>
        /// <param name="notification">Notification Object.</param>
        public void Notify( Notification notification )
        {
            if ( null == notification )
            {
                throw new ArgumentNullException( "notification", "notification is null." );
            }
            // The order is fixed: .NET observers first, delegates second, COM observers last. If
            // any subscriber throws, the exception leaves Notify, and no later subscriber in that
            // group or in the following groups is called.
            CallDotNetInterface( notification );
            CallFuncs( notification );
            NotifyCalled( notification );
        }

        private void CallDotNetInterface( Notification notification )
        {
            Collection<IObserver> observers;
            // An action with no .NET observers, or one never registered at all, simply skips this
            // group.
            List<IObserver> snapshot = null;
            lock (Observers)
            {
                if (Observers.TryGetValue( notification.ActionName, out observers ))
                {
                    snapshot = new List<IObserver>( observers );
                }
            }
            if (null != snapshot)
            {
                foreach (IObserver observer in snapshot)
                {
                    observer.OnNotify( notification );
                }
            }
        }

        private void CallFuncs( Notification notification )
        {
            Collection<OnNotifyDelegate> observers = null;
            List<OnNotifyDelegate> snapshot = null;
            lock (m_FuncObservers)
            {
                if (m_FuncObservers.TryGetValue( notification.ActionName, out observers ))
                {
                    snapshot = new List<OnNotifyDelegate>( observers );
                }
            }
            if (null != snapshot)
            {
                foreach (OnNotifyDelegate observer in snapshot)
                {
                    observer.Invoke( notification );
                }
            }
        }
        
        /// <summary>
        /// Register an function delegate.
        /// </summary>
        /// <param name="actionName">Action name.</param>
        /// <param name="func">Function.</param>
        public void Register( string actionName, OnNotifyDelegate func )
        {
            if ( null == func )
            {
                throw new ArgumentNullException( "func", "observer is null." );
            }
            if ( string.IsNullOrEmpty( actionName ) )
            {
                throw new ArgumentException( "actionName is null or empty.", "actionName" );
            }
            Collection<OnNotifyDelegate> observers = null;
            lock (m_FuncObservers)
            {
                if ( !m_FuncObservers.TryGetValue( actionName, out observers ) )
                {
                    observers = new Collection<OnNotifyDelegate>();
                    m_FuncObservers.Add( actionName, observers );
                }
                // Duplicate delegates are kept too, giving one call per registration.
                observers.Add( func );
            }
        }

        /// <summary>
        /// Unregister already registered function.
        /// </summary>
        /// <param name="actionName">Action Name.</param>
        /// <param name="func">Function.</param>
        public void UnRegister( string actionName, OnNotifyDelegate func )
        {
            if ( null == func )
            {
                throw new ArgumentNullException( "observer", "func is null." );
            }
            if ( string.IsNullOrEmpty( actionName ) )
            {
                throw new ArgumentException( "actionName is null or empty.", "actionName" );
            }
            Collection<OnNotifyDelegate> observers = null;
            lock (m_FuncObservers)
            {
                if ( m_FuncObservers.TryGetValue( actionName, out observers ) )
                {
                    // Because Remove compares delegates by method and target, passing a newly
                    // created delegate for the same method removes the earlier registration.
                    observers.Remove( func );
                }
            }
        }
        #endregion ISubject Implementation
    }
}
