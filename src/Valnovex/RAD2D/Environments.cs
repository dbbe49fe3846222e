/*
 * Wraps the application's COM collection of environments, letting callers count the environments,
 * look them up by name or position, create them and enumerate them. Each item it hands out comes
 * from GetEnvironment, which asks ApplicationStarter.WrapperCacheManager for the Environment
 * wrapper of a COM environment. Members follow the same shape as in Environment: optional logging,
 * a COM call inside try, and exceptions routed to HandleRADError. Where a required result comes
 * back null, they throw Rad2dExpectedObjectIsNullException. Enumeration uses a nested
 * MarshalByRefObject enumerator that walks the int indexer from position 0 up to Count, so it can
 * be used across application domains through remoting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Collections;
using Valnovex.RAD2D.Interop.RAD2D;
using Valnovex.RAD2D.Exceptions;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// Collection class for the Environment class.
    /// </summary>
    public class Environments : RADObject, IEnumerable<Valnovex.RAD2D.Environment>
    {
        #region "Fields"
        /// <summary>
        /// The COM collection this wrapper owns; it becomes null after Dispose, which ComRadObject
        /// turns into Rad2dStalePointerException.
        /// </summary>
        Valnovex.RAD2D.Interop.RAD2D.Environments m_oComRadEnvironments = null;
        bool m_bDisposed = false;
        #endregion

        #region "Construction/Destruction"
        /// <summary>
        /// The argument is stored without a null check, so a null collection is only noticed on
        /// first use, as a stale-pointer exception from ComRadObject.
        /// </summary>
        internal Environments(Valnovex.RAD2D.Interop.RAD2D.Environments oComRadEnvironments)
        {
            m_oComRadEnvironments = oComRadEnvironments;
        }

        // Finalizer
        ~Environments()
        {
            // Finalizer fallback; does nothing if Dispose() already ran, because Dispose()
            // suppresses finalization.
            Dispose(false);
        }

        #endregion

        #region "Private Properties"

        /// <summary>
        /// Every member reaches COM through this check, so use after Dispose fails with a typed
        /// exception.
        /// </summary>
        private Valnovex.RAD2D.Interop.RAD2D.Environments ComRadObject
        {
            get
            {
                if (null == m_oComRadEnvironments)
                {
                    throw new Rad2dStalePointerException("The underlying COM Environments object is invalid/stale.");
                }
                return m_oComRadEnvironments;
            }
        }

        #endregion

        #region "Internal Functions"
        internal override object ComfromNet()
        {
            return ComRadObject;
        }
        /// <summary>
        /// Asks the cache manager for the wrapper of this COM environment, tagging the request as
        /// ObjectType.Object_Environment. The cast assumes the manager returns an Environment for
        /// that tag.
        /// </summary>
        internal Environment GetEnvironment(Valnovex.RAD2D.Interop.RAD2D.Environment oComRadEnvironment)
        {
            Environment oReturn = (Environment)ApplicationStarter.WrapperCacheManager.GetWrappedObject(
                oComRadEnvironment,
                (Interop.RAD2D.ObjectType)ObjectType.igEnvironment);
            return oReturn;
        }
        #endregion

        #region "Environments Functions"
        /// <summary>
        /// The overloads pass null for the arguments they leave out, so the COM Add always receives
        /// four values: name, registry key, start-up library and application path, in that order.
        /// </summary>
        public Environment Add(string Name)
        {
            Valnovex.RAD2D.Environment oReturn = null;
            if (true == m_bIsLogging)
            {
                m_log.LogFunctionStart("Environments.Add", this, 2);
                m_log.LogParameter("In", "System.String", Name.ToString());
            }
            try
            {
                // The COM call creates the environment and GetEnvironment wraps the result; a
                // failure in either step goes to HandleRADError.
                oReturn = GetEnvironment(ComRadObject.Add(Name, null, null, null));
            }
            catch (System.Exception e)
            {
                HandleRADError(e, "Error in Environments.Add");
            }
            // This check is reached even if HandleRADError returns quietly, so no overload of Add
            // ever returns null.
            if (null == oReturn)
            {
                throw new Rad2dExpectedObjectIsNullException("Environments.Add() failed to create a oEnvironment Object.");
            }
            if (true == m_bIsLogging)
            {
                m_log.LogParameter("Return", oReturn);
                m_log.LogFunctionEnd("Environments.Add");
            }
            return oReturn;
        }

        /// <summary>
        /// Adds an environment with a name and registry key; the start-up library and application
        /// path go to COM as null.
        /// </summary>
        public Environment Add(string Name, string registryKey)
        {
            Valnovex.RAD2D.Environment oReturn = null;
            if (true == m_bIsLogging)
            {
                m_log.LogFunctionStart("Environments.Add", this, 3);
                m_log.LogParameter("In", "System.String", Name.ToString());
                m_log.LogParameter("In", "System.String", registryKey.ToString());
            }
            try
            {
                oReturn = GetEnvironment(ComRadObject.Add(Name, registryKey, null, null));
            }
            catch (System.Exception e)
            {
                HandleRADError(e, "Error in Environments.Add");
            }
            if (null == oReturn)
            {
                throw new Rad2dExpectedObjectIsNullException("Environments.Add() failed to create a oEnvironment Object.");
            }
            if (true == m_bIsLogging)
            {
                m_log.LogParameter("Return", oReturn);
                m_log.LogFunctionEnd("Environments.Add");
            }
            return oReturn;
        }

        /// <summary>
        /// Adds an environment with name, registry key and start-up library; the application path
        /// goes to COM as null.
        /// </summary>
        public Environment Add(string Name, string registryKey, string StartUpDLL)
        {
            Valnovex.RAD2D.Environment oReturn = null;
            if (true == m_bIsLogging)
            {
                m_log.LogFunctionStart("Environments.Add", this, 4);
                m_log.LogParameter("In", "System.String", Name.ToString());
                m_log.LogParameter("In", "System.String", registryKey.ToString());
                m_log.LogParameter("In", "System.String", StartUpDLL.ToString());
            }
            try
            {
                oReturn = GetEnvironment(ComRadObject.Add(Name, registryKey, StartUpDLL, null));
            }
            catch (System.Exception e)
            {
                HandleRADError(e, "Error in Environments.Add");
            }
            if (null == oReturn)
            {
                throw new Rad2dExpectedObjectIsNullException("Environments.Add() failed to create a oEnvironment Object.");
            }
            if (true == m_bIsLogging)
            {
                m_log.LogParameter("Return", oReturn);
                m_log.LogFunctionEnd("Environments.Add");
            }
            return oReturn;
        }

        /// <summary>
        /// Passes all four values through to COM unchanged.
        /// </summary>
        public Environment Add(string Name, string registryKey, string StartUpDLL, string AppPath)
        {
            Valnovex.RAD2D.Environment oReturn = null;
            if (true == m_bIsLogging)
            {
                m_log.LogFunctionStart("Environments.Add", this, 5);
                m_log.LogParameter("In", "System.String", Name.ToString());
                m_log.LogParameter("In", "System.String", registryKey.ToString());
                m_log.LogParameter("In", "System.String", StartUpDLL.ToString());
                m_log.LogParameter("In", "System.String", AppPath.ToString());
            }
            try
            {
                oReturn = GetEnvironment(ComRadObject.Add(Name, registryKey, StartUpDLL, AppPath));
            }
            catch (System.Exception e)
            {
                HandleRADError(e, "Error in Environments.Add");
            }
            if (null == oReturn)
            {
                throw new Rad2dExpectedObjectIsNullException("Environments.Add() failed to create a oEnvironment Object.");
            }
            if (true == m_bIsLogging)
            {
                m_log.LogParameter("Return", oReturn);
                m_log.LogFunctionEnd("Environments.Add");
            }
            return oReturn;
        }

        /// <summary>
        /// Maps the COM application object to its WrapperApplication through the cache manager. A
        /// failed lookup or a wrong type ends in Rad2dExpectedObjectIsNullException.
        /// </summary>
        public WrapperApplication Application
        {
            get
            {
                if (true == m_bIsLogging) m_log.LogFunctionStart("Environments.Application", this, 1);
                object oReturn = null;
                Valnovex.RAD2D.WrapperApplication oWrapperApplication = null;

                try
                {
                    oReturn = ComRadObject.Application;
                    oWrapperApplication = (Valnovex.RAD2D.WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oReturn);
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Environments.Application");
                }
                if (null == oWrapperApplication)
                {
                    throw new Rad2dExpectedObjectIsNullException("Environments.Application failed.");
                }
                if (true == m_bIsLogging)
                {
                    m_log.LogParameter("Return", oWrapperApplication);
                    m_log.LogFunctionEnd("Environments.Application");
                }
                return oWrapperApplication;
            }
            // Public but always throws NotSupportedException, so the property is read-only in
            // practice.
            set
            {
                //No set method
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Returns the parent object of the current object.
        /// </summary>
        public override RADObject Parent
        {
            // The collection's parent is treated as the application itself, so it resolves the
            // same way as Application and returns a WrapperApplication typed as RADObject.
            get
            {
                if (true == m_bIsLogging) m_log.LogFunctionStart("Environments.Parent", this, 1);
                object oReturn = null;
                Valnovex.RAD2D.WrapperApplication oWrapperApplication = null;

                try
                {
                    oReturn = ComRadObject.Parent;
                    oWrapperApplication = (Valnovex.RAD2D.WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oReturn);
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Environments.Parent");
                }
                if (null == oWrapperApplication)
                {
                    throw new Rad2dExpectedObjectIsNullException("Environments.Parent failed.");
                }
                if (true == m_bIsLogging)
                {
                    m_log.LogParameter("Return", oWrapperApplication);
                    m_log.LogFunctionEnd("Environments.Parent");
                }
                return oWrapperApplication;
            }
        }

        /// <summary>
        /// Returns the number of items in the collection.
        /// </summary>
        public int Count
        {
            // Read fresh from COM on every call, so the enumerator's bound checks see additions
            // and deletions made while it runs. Returns 0 if the read fails and HandleRADError
            // returns.
            get
            {
                if (true == m_bIsLogging) m_log.LogFunctionStart("Environments.Count", this, 1);
                int iReturn = 0;
                try
                {
                    iReturn = ComRadObject.Count;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Environments.Count");
                }
                if (true == m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", iReturn.ToString());
                    m_log.LogFunctionEnd("Environments.Count");
                }

                return iReturn;
            }
        }

        /// <summary>
        /// Lookup by name: when COM returns null for the key, this indexer returns null instead of
        /// throwing.
        /// </summary>
        public Environment this[string index]
        {
            get
            {
                if (true == m_bIsLogging)
                {
                    m_log.LogFunctionStart("Environments.this", this, 2);
                    m_log.LogParameter("In", "System.String", index);
                }
                Valnovex.RAD2D.Environment oEnvironment = null;
                try
                {
                    Valnovex.RAD2D.Interop.RAD2D.Environment oEnvironmentInterop = this.ComRadObject.get__Item(index);
                    if (null != oEnvironmentInterop)
                    {
                        oEnvironment = GetEnvironment(oEnvironmentInterop);
                    }
                    else
                    {
                        oEnvironment = null;
                    }
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Environments this");
                }
                if (true == m_bIsLogging)
                {
                    m_log.LogParameter("Return", oEnvironment);
                    m_log.LogFunctionEnd("Environments.this");
                }
                return oEnvironment;
            }
        }

        /// <summary>
        /// Lookup by position: a null COM result becomes Rad2dExpectedObjectIsNullException inside
        /// the try block, so it reaches HandleRADError like any COM error. Null is returned only if
        /// that handler returns.
        /// </summary>
        public Environment this[int index]
        {
            get
            {
                if (true == m_bIsLogging)
                {
                    m_log.LogFunctionStart("Environments.this", this, 2);
                    m_log.LogParameter("In", "System.Int32", index.ToString());
                }
                Valnovex.RAD2D.Environment oEnvironment = null;
                try
                {
                    Valnovex.RAD2D.Interop.RAD2D.Environment oEnvironmentInterop = this.ComRadObject.get__Item(index);
                    if (null != oEnvironmentInterop)
                    {
                        oEnvironment = GetEnvironment(oEnvironmentInterop);
                    }
                    else
                    {
                        throw new Rad2dExpectedObjectIsNullException("oComRadEnvironment.this[" + index.ToString() + "] failed to return a RibbonbarControl Object.");
                    }
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Environments this");
                }
                if (true == m_bIsLogging)
                {
                    m_log.LogParameter("Return", oEnvironment);
                    m_log.LogFunctionEnd("Environments.this");
                }
                return oEnvironment;
            }
        }

        #endregion

        #region Enumeration

        /// <summary>
        /// Returns the IEnumator interface and marshals the request accross appdomain
        /// </summary>
        /// <returns></returns>
        public IEnumerator<Valnovex.RAD2D.Environment> GetEnumerator()
        {
            // Creates a new enumerator on every call, because the enumerator cannot be reset;
            // null-skipping is left off.
            return new RemotableEnumerator<Valnovex.RAD2D.Environment, Valnovex.RAD2D.Environments>(this);
        }

        /// <summary>
        /// Non-generic form used when the collection is enumerated as IEnumerable; it returns the
        /// same remotable enumerator.
        /// </summary>
        System.Collections.IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion

        #region "Private Members"

        /// <summary>
        /// Releases only the collection's COM reference. Environment items already handed out hold
        /// their own references, which their own Dispose releases.
        /// </summary>
        internal void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);        // Clean-Up Unmanaged Stuff
        }

        /// <summary>
        /// Same one-time guard as Environment.Dispose(bool); bDisposing does not change what is
        /// released.
        /// </summary>
        private void Dispose(bool bDisposing)
        {
            if (!m_bDisposed)
            {
                int nNewCount = 0;
                if (null != m_oComRadEnvironments)
                {
                    nNewCount = Marshal.FinalReleaseComObject(m_oComRadEnvironments);
                    m_oComRadEnvironments = null;
                }
                m_bDisposed = true;
            }
        }

        /// <summary>
        /// Derives from MarshalByRefObject, so a caller in another application domain gets a proxy
        /// and every MoveNext and Current call runs against the collection in this domain. Items
        /// are not cached: each Current call asks the collection's int indexer again.
        /// </summary>
        private class RemotableEnumerator<TItemClass, TItemCollectionClass> : MarshalByRefObject, IEnumerator<TItemClass>
            where TItemClass : Environment
            where TItemCollectionClass : Environments
        {
            #region IEnumerator Members

            /// <summary>
            /// When true, MoveNext skips positions whose item is null; GetEnumerator always leaves
            /// it false.
            /// </summary>
            private bool m_bCheckForNullElement;
            /// <summary>
            /// Position of the current item: -1 before the first MoveNext and after Dispose.
            /// </summary>
            private int m_Index;
            /// <summary>
            /// The collection being walked; Dispose sets it to null, after which MoveNext and
            /// Current can no longer be used.
            /// </summary>
            private TItemCollectionClass m_CollectionInstance;


            /// <summary>
            /// Returning null gives the remoted enumerator an infinite lease, so its proxy does not
            /// expire while a slow caller is still iterating.
            /// </summary>
            public override object InitializeLifetimeService()
            {
                return null;
            }

            /// <summary>
            /// Starts before the first item, so the first MoveNext moves to position 0.
            /// </summary>
            public RemotableEnumerator(TItemCollectionClass studColl, bool bCheckForNullEntity = false)
            {
                m_Index = -1;
                m_CollectionInstance = studColl;
                m_bCheckForNullElement = bCheckForNullEntity;
            }

            /// <summary>
            /// Returns the current object referenced by the enumerator
            /// </summary>
            public TItemClass Current
            {
                get
                {
                    // Each read goes back to COM through the int indexer, so reading Current twice
                    // makes two COM lookups.
                    return (TItemClass)m_CollectionInstance[m_Index];
                }
            }

            /// <summary>
            /// Drops the collection reference without disposing the collection itself.
            /// </summary>
            public void Dispose()
            {
                m_Index = -1;
                m_CollectionInstance = null;
            }

            object IEnumerator.Current
            {
                get
                {
                    try
                    {
                        // An IndexOutOfRangeException from the lookup is rethrown as
                        // InvalidOperationException; other exceptions pass through unchanged.
                        return (TItemClass)m_CollectionInstance[m_Index];
                    }
                    catch (IndexOutOfRangeException)
                    {
                        throw new InvalidOperationException();
                    }
                }
            }

            /// <summary>
            /// Moves the index of the enumerator to the next element and returns false if the end of the collection is reached
            /// </summary>
            /// <returns></returns>
            public bool MoveNext()
            {
                // Count is read from COM on every call, so the upper bound follows the live
                // collection.
                bool bResult = false;

                // An empty collection ends enumeration at once without moving the index.
                if (0 == m_CollectionInstance.Count)
                {
                    return bResult;
                }
                if (!m_bCheckForNullElement)
                {
                    // Example with Count 3: the first three calls move the index to 0, 1 and 2 and
                    // return true, and the fourth moves it to 3 and returns false. Later calls
                    // keep increasing the index and keep returning false.
                    ++m_Index;

                    if ((m_Index >= 0) && (m_Index < m_CollectionInstance.Count))
                    {
                        bResult = true;
                    }
                }

                else
                {
                    // Null-skipping mode: advances one position at a time, fetching each item, and
                    // stops at the first non-null one. It returns true only if such an item was
                    // found.
                    TItemClass objCurItem = null;
                    do
                    {
                        ++m_Index;
                        objCurItem = (TItemClass)m_CollectionInstance[m_Index];
                        if (objCurItem != null)
                        {
                            break;
                        }

                    } while ((m_Index >= 0) && (m_Index < m_CollectionInstance.Count));

                    if (objCurItem != null)
                    {
                        bResult = true;
                    }
                }

                return bResult;
            }

            public void Reset()
            {
                // Enumerators may not be reset in COM, create a new Enumerator instead.
                throw new NotSupportedException();
            }

            #endregion

            #region IEnumerator<TItemClass> Members

            /// <summary>
            /// Generic Current forwards to the public Current, so both read through the int
            /// indexer.
            /// </summary>
            TItemClass IEnumerator<TItemClass>.Current
            {
                get { return Current; }
            }

            #endregion

            #region IDisposable Members

            /// <summary>
            /// Forwards to the public Dispose, so disposing the enumerator through IDisposable also
            /// clears the collection reference.
            /// </summary>
            void IDisposable.Dispose()
            {
                Dispose();
            }

            #endregion

            #region IEnumerator Members

            // Needs to be implemented explicitly as it has the same method name as
            // that of an implicit one in a custom generic interface.
            bool IEnumerator.MoveNext()
            {
                return MoveNext();
            }

            void IEnumerator.Reset()
            {
                Reset();
            }

            #endregion
        }
        #endregion
    }
}
