//===============================================================================
// Methods, Functions, Properties and Enumeration as Generated from Type Library: RAD2D
// Source Object: Actions
//
// Abstract
// This module consists of the interface definition of the SymbolEditor2d Actions class. 
// The Actions object is good for enumerating the available toolbar commands.
//===============================================================================

using System;
using System.Collections.Generic;
using Valnovex.RAD2D.Exceptions;

using System.Runtime.Remoting.Lifetime;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// This is the wrapper class for the underlying Toolbar Command Logical System Symbol Actions class.
    /// </summary>
    public class Actions : RADObject, IDisposable, IEnumerable<Action>
    {
        # region Private Members

        /// <summary>
        /// The runtime callable wrapper this object owns; the constructor sets it once and only
        /// Dispose sets it back to null, after which every member that goes through ComRadObject
        /// throws Rad2dStalePointerException.
        /// </summary>
        private Interop.RAD2D.Actions m_oComRadActions = null;
        /// <summary>
        /// Guards Dispose so the COM release runs at most once, whether the first call comes from
        /// Dispose() or from the finalizer.
        /// </summary>
        private bool m_bDisposed = false;

        # endregion

        # region Internal Constructor/Destructor
      
        /// <summary>
        /// This method constructs an instance of <see cref="Actions"/> object.
        /// </summary>
        /// <param name="oComRadActions">An unwrapped com <see cref="Valnovex.RAD2D.Interop.RAD2D.Actions"/> object.</param>
        /// <exception cref="System.ArgumentNullException">Input com <see cref="Valnovex.RAD2D.Interop.RAD2D.Actions"/> object is NULL.</exception>
        internal Actions(Interop.RAD2D.Actions oComRadActions)
        {
            // A null COM object is refused here, so until disposal the wrapper always holds a live
            // reference.
            if (oComRadActions == null)
                throw new ArgumentNullException("oComRadActions");

            m_oComRadActions = oComRadActions;
        }

        /// <summary>
        /// Runs only when Dispose() was never called, because Dispose() suppresses finalization; it
        /// still releases the COM reference for a wrapper nobody disposed.
        /// </summary>
        ~Actions()
        {
            Dispose(false);
        }

        # endregion

        #region "Private Properties"

        /// <summary>
        /// Every COM access in this class goes through this getter, which turns use after Dispose
        /// into Rad2dStalePointerException; the public members call it inside their try blocks, so
        /// that exception reaches HandleRADError like any COM failure.
        /// </summary>
        private Interop.RAD2D.Actions ComRadObject
        {
            get
            {
                if (m_oComRadActions == null)
                {
                    throw new Rad2dStalePointerException("The underlying COM m_oComRadActions object is invalid/stale.");
                }
                return m_oComRadActions;
            }
        }

        #endregion //"Private Properties"

        #region "Internal Methods"

        /// <summary>
        /// Gets the Com object associated with the Wrapper Class.
        /// </summary>
        /// <returns>Returns a COM object</returns>
        internal override object ComfromNet()
        {
            // Hands back the raw COM object; once the wrapper is disposed it throws
            // Rad2dStalePointerException directly, not through HandleRADError, because no try
            // block surrounds it here.
            return ComRadObject;
        }

        #endregion //"Internal Methods"

        #region "Public Member Functions and Properties"

        /// <summary>
        /// This method Retrieves an <see cref="Action"/> object by numeric index.
        /// </summary>
        /// <param name="index">An <see cref="Action"/> Object index</param>
        /// <returns>An initialized <see cref="Action"/> object which corresponds to the passed <see cref="index"/>.</returns>
        /// <exception cref="RAD2dNullReturned">Thrown when Actions.this[<see cref="index"/>] method call fails to find a valid action.</exception>
        /// <exception cref="RAD2dInvalidInput">Thrown when numeric index is &lt; 0.</exception>
        public Action this[int index]
        {
            get
            {
                // m_bIsLogging and m_log are inherited from RADObject; every member brackets its
                // work with LogFunctionStart and LogFunctionEnd when logging is on, and logs
                // inputs and results as parameters.
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Actions.this", this, 2);
                    m_log.LogParameter("In", "System.Int32", index.ToString());
                }

                // This check sits outside the try block, so RAD2dInvalidInput goes straight to the
                // caller rather than through HandleRADError; there is no upper bound check here,
                // and an index at or past Count is left to the COM call.
                if (index < 0)
                {
                    throw new RAD2dInvalidInput("Actions.this, Index should be >= 0", m_log);
                }

                Action action = null;
                Interop.RAD2D.Action oComAction = null;
                try
                {
                    // Example: with three actions, index 0 reads COM item 1 and index 2 reads COM
                    // item 3; index 3 asks COM for item 4, and whatever that call does is caught
                    // below.
                    oComAction = ComRadObject[index + 1];     //note: Actions SCM object is 1-based index based, thus 'index + 1'
                    if (oComAction != null)
                    {
                        action = new Action(oComAction);
                        if (action == null)
                        {
                            throw new RAD2dNullReturned("Actions.this[" + index.ToString() + "] failed to return a Action Object.", m_log);
                        }
                    }
                    else
                    {
                        // A null from COM is turned into RAD2dNullReturned, thrown inside the try,
                        // so it too is caught below and handed to HandleRADError with the same
                        // message.
                        throw new RAD2dNullReturned("Actions.this[" + index.ToString() + "] failed to return a Action Object.", m_log);
                    }
                }
                catch (Exception e)
                {
                    // Every failure in the lookup, including the RAD2dNullReturned raised above,
                    // ends up here; if HandleRADError returns instead of throwing, the getter goes
                    // on and returns null.
                    HandleRADError(e, "Actions.this[" + index.ToString() + "] failed to return a Action Object.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", action);
                    m_log.LogFunctionEnd("Actions.this");
                }
                // Each call builds a fresh Action wrapper around the COM item, so two lookups of
                // the same index give two different wrapper objects.
                return action;
            }
        }

        /// <summary>
        /// This method Retrieves an Action object by Name.
        /// </summary>
        /// <param name="index">An Action Name</param>
        /// <returns>An initialized Action object which corresponds to the passed Name.</returns>
        /// <exception cref="RAD2dNullReturned">Thrown when Actions.this[<see cref="index"/>] method call fails to find a valid action.</exception>
        /// <exception cref="RAD2dInvalidInput">Thrown when <see cref="index"/> is either NULL or Empty.</exception>
        public Action this[string index]
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Actions.this", this, 2);
                    m_log.LogParameter("In", "System.String", index);
                }

                // Null and empty names are rejected before any COM call, again outside the try, so
                // RAD2dInvalidInput reaches the caller directly.
                if (string.IsNullOrEmpty(index))
                {
                    throw new RAD2dInvalidInput("Actions.this, Action Name provided is NULL or Empty.", m_log);
                }

                Action action = null;
                Interop.RAD2D.Action oComAction = null;
                try
                {
                    // The name is passed to COM as given, with no trimming or case change; how it
                    // is matched is left to the COM collection.
                    oComAction = ComRadObject[index];
                    if (oComAction != null)
                    {
                        action = new Action(oComAction);
                        if (action == null)
                        {
                            throw new RAD2dNullReturned("Actions.this[" + index.ToString() + "] failed to return a Action Object.", m_log);
                        }
                    }
                    else
                    {
                        throw new RAD2dNullReturned("Actions.this[" + index.ToString() + "] failed to return a Action Object.", m_log);
                    }
                }
                catch (Exception e)
                {
                    // index cannot be null here because of the check above, so building the
                    // message cannot itself throw.
                    HandleRADError(e, "Actions.this[" + index.ToString() + "] failed to return a Action Object.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", action);
                    m_log.LogFunctionEnd("Actions.this");
                }
                return action;
            }
        }

        /// <summary>
        /// This method returns the count of <see cref="Action"/> objects.
        /// </summary>
        public int Count
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Actions.Count", this);
                }

                // Stays 0 if the COM call fails and HandleRADError returns, so a failure then
                // looks like an empty collection to the caller and to the enumerator.
                int iRetVal = 0;
                try
                {
                    // Read live from COM on every call; nothing is cached, so the enumerator sees
                    // changes in the count between steps.
                    iRetVal = ComRadObject.Count;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting Actions.Count value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", iRetVal.ToString());
                    m_log.LogFunctionEnd("Actions.Count");
                }
                return iRetVal;
            }
        }

        /// <summary>
        /// This method Placeholder for something like command launching.
        /// </summary>
        /// <param name="strName">The action Name</param>
        public void Invoke(string strName)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Actions.Invoke", this);
            }

            try
            {
                // The name goes to COM with no null or empty check and without being logged,
                // unlike the string indexer; any COM failure goes to HandleRADError.
                ComRadObject.Invoke(strName);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in Actions.Invoke");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Actions.Invoke");
            }

        }

        /// <summary>
        /// This method Exposes the parent symbol.
        /// </summary>
        public override RADObject Parent
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Actions.Parent", this);
                }

                Symbol2d oRetVal = null;
                try
                {
                    var obj = ComRadObject.Parent;
                    // The COM parent is mapped to its managed wrapper through
                    // ApplicationStarter.WrapperCacheManager and cast to Symbol2d; a wrapper of
                    // another type makes the cast throw InvalidCastException, which the catch
                    // below passes to HandleRADError.
                    oRetVal = (Symbol2d)ApplicationStarter.WrapperCacheManager.GetWrappedObject(obj);
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting Actions.Parent value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oRetVal);
                    m_log.LogFunctionEnd("Actions.Parent");
                }
                return oRetVal;
            }
        }

        #endregion //"Public Member Functions and Properties"

        #region "IEnumerator Implementation"

        /// <summary>
        /// This method returns IEnumerator of Action.
        /// </summary>
        /// <returns>IEnumerator of <see cref="Action"/> objects.</returns>
        public IEnumerator<Action> GetEnumerator()
        {
            // The enumerator is built with null checking left off, so it walks indexes 0 to Count
            // - 1 through this class's int indexer.
            return new RemotableEnumerator<Action, Actions>(this);
        }
        
        /// <summary>
        /// This method returns an IEnumerator in which we derefernce the GetEnumerator().
        /// </summary>
        /// <returns>IEnumerator of <see cref="Action"/> objects.</returns>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// This inner class is the precursor Enumerator implementation for the Actions class. 
        /// </summary>
        /// <typeparam name="TItemClass"></typeparam>
        /// <typeparam name="TItemCollectionClass"></typeparam>
        class RemotableEnumerator<TItemClass, TItemCollectionClass> : MarshalByRefObject, IEnumerator<TItemClass>
            where TItemClass : Action
            where TItemCollectionClass : Actions
        {
            /// <summary>
            /// When true, MoveNext steps past items that the indexer returns as null.
            /// </summary>
            bool m_bCheckForNullElement;
            /// <summary>
            /// Zero-based position of the current item; -1 means before the first item, which is
            /// where both the constructor and Dispose leave it.
            /// </summary>
            int m_Index;
            /// <summary>
            /// The owning collection; every Current and MoveNext call reads it live, so the
            /// enumerator holds no copy of the items. As a MarshalByRefObject with an unlimited
            /// lease, the enumerator can be handed to a remote caller as a proxy.
            /// </summary>
            TItemCollectionClass m_CollectionInstance;

            /// <summary>
            /// This method overrides the Base class InitializeLifetimeService.
            /// </summary>
            /// <returns>Return null indicate infinite lifetime,</returns>
            public override object InitializeLifetimeService()
            {
                // Returning null designates an infinite lifetime
                // So that this object will never get expired by Garbage Collector
                return null;
            }

            /// <summary>
            /// This is the inner class constructor.
            /// </summary>
            /// <param name="actionColl">The collection object instance;.</param>
            public RemotableEnumerator(TItemCollectionClass actionColl, bool bCheckForNullEntity = false)
            {
                // Starting at -1 means the first MoveNext moves to index 0 before Current is read,
                // as the IEnumerator contract expects.
                m_Index = -1;
                m_CollectionInstance = actionColl;
                m_bCheckForNullElement = bCheckForNullEntity;
            }

            /// <summary>
            /// Gets the current item.
            /// </summary>
            /// <value>TItemClass Instance.</value>
            public TItemClass Current
            {
                get
                {
                    // Each read of Current calls the collection's int indexer, which does a COM
                    // lookup and wraps a new Action, so reading Current twice gives two distinct
                    // wrapper objects.
                    return (TItemClass)m_CollectionInstance[m_Index];
                }
            }
            
            /// <summary>
            /// This method dispose the class.
            /// </summary>
            public void Dispose()
            {
                // Only drops the enumerator's own state; the collection and its COM object are
                // left alone and stay usable.
                m_Index = -1;
                m_CollectionInstance = default(TItemCollectionClass);
            }

            /// <summary>
            /// Gets the current item.
            /// </summary>
            object System.Collections.IEnumerator.Current
            {
                get
                {
                    // This non-generic Current maps IndexOutOfRangeException to
                    // InvalidOperationException, the exception IEnumerator documents for Current
                    // outside the sequence; the generic Current above lets exceptions pass
                    // unchanged.
                    try
                    {
                        return (TItemClass)m_CollectionInstance[m_Index];
                    }
                    catch (IndexOutOfRangeException)
                    {
                        throw new InvalidOperationException();
                    }
                }

            }

            /// <summary>
            /// This method returns a value that indicates whether the Enumerator can be move forward.,
            /// </summary>
            /// <returns>Returns a boolean value which indicates whether the Enumerator would be able to move forward.</returns>
            public bool MoveNext()
            {
                // Count is read from COM on every step; an empty collection ends enumeration at
                // once and leaves m_Index unchanged.
                if (m_CollectionInstance.Count == 0)
                {
                    return false;
                }

                // With null checking, the loop advances one index at a time and stops at the first
                // item the indexer returns as non-null; MoveNext returns true only if it found
                // one.
                if (m_bCheckForNullElement)
                {
                    TItemClass currentEntity = default(TItemClass);
                    do
                    {
                        m_Index += 1;
                        currentEntity = (TItemClass)m_CollectionInstance[m_Index];
                        if (currentEntity != default(TItemClass))
                        {
                            break;
                        }
                    }
                    while (m_Index >= 0 && m_Index < m_CollectionInstance.Count);

                    if (currentEntity != default(TItemClass))
                    {
                        return true;
                    }
                }
                else
                {
                    // Without null checking, the index simply advances and is checked against the
                    // live Count. Example: with Count 3, the calls return true at indexes 0, 1 and
                    // 2, and false when the index reaches 3.
                    m_Index += 1;
                    if (m_Index >= 0 && m_Index < m_CollectionInstance.Count)
                    {
                        return true;
                    }
                }

                // Returning false leaves m_Index past the last item, so later MoveNext calls keep
                // returning false unless Count grows.
                return false;
            }

            /// <summary>
            /// This method resets the Enumerator.
            /// </summary>
            /// <exception cref="System.NotSupportedException">Thrown to indicate that resetting is not supported.</exception>
            public void Reset()
            {
                // To enumerate again, call GetEnumerator for a new enumerator; foreach never calls
                // Reset, so it is unaffected.
                throw new System.NotSupportedException();
            }

            TItemClass IEnumerator<TItemClass>.Current
            {
                get { return this.Current; }
            }

            #region IEnumerator<TItemClass> Members

            void IDisposable.Dispose()
            {
                this.Dispose();
            }

            bool System.Collections.IEnumerator.MoveNext()
            {
                return this.MoveNext();
            }

            void System.Collections.IEnumerator.Reset()
            {
                this.Reset();
            }

            #endregion
        }

        #endregion //"IEnumerator Implementation"

        #region "IDisposable Implementation"

        /// <summary>
        /// This method dispose the Actions object thereby releasing its underlying COM object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// This method dispose the Actions object thereby releasing its underlying COM object.
        /// </summary>
        /// <param name="bDisposing">Is Dispose() being explictly called.</param>
        protected void Dispose(bool bDisposing)
        {
            // The flag makes a second Dispose, or the finalizer after an explicit Dispose, do
            // nothing; bDisposing is not looked at, so both paths release the COM object the same
            // way.
            if (m_bDisposed == false)
            {
                if (m_oComRadActions != null)
                {
                    // FinalReleaseComObject drops the runtime callable wrapper's reference count
                    // to zero, so any other managed reference to the same wrapper can no longer
                    // call into COM; its return value is not used.
                    int intRetVal = System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_oComRadActions);
                    // Clearing the field is what makes ComRadObject throw
                    // Rad2dStalePointerException on any later use.
                    m_oComRadActions = null;
                }

                m_bDisposed = true;
            }
        }
        #endregion //"IDisposable Implementation"
    }
}
