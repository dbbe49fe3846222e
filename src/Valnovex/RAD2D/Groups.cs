/*
 * Exposes a sheet's COM group collection as managed Group wrappers. Every COM result goes through
 * the shared wrapper cache, so the same COM group maps to the same cached wrapper. Each member
 * logs its entry, inputs and result when logging is on, and sends any exception to HandleRADError.
 * If HandleRADError returns instead of throwing, the member returns its default, null or zero. All
 * access to COM goes through ComRadObject, which throws once Dispose has released the reference.
 * Enumeration uses a nested remotable enumerator that reads items back one at a time through the
 * zero-based integer indexer.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.InteropServices;
using System.Collections.ObjectModel;
using Valnovex.RAD2D.Exceptions;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// A collection containing the Group objects.
    /// </summary>
    public class Groups : RADObject, IEnumerable<Group>
    {
        /// <summary>
        /// The only COM reference this wrapper holds. It is set by the constructor and released and
        /// nulled only by Dispose(bool).
        /// </summary>
        Interop.RAD2D.Groups m_oComRadGroups = null;
        /// <summary>
        /// Ensures the COM reference is released at most once, whether Dispose or the finalizer
        /// gets there first.
        /// </summary>
        bool m_bDisposed = false;

        /// <summary>
        /// Constructor is internal, use Sheet.Groups Property to get an instance. (but should work as a param passed to RAD functions)
        /// </summary>
        /// <param name="oComRadGroups"></param>
        internal Groups(Interop.RAD2D.Groups oComRadGroups) { m_oComRadGroups = oComRadGroups; }
        /// <summary>
        /// Cleanup -- C# handles memory for this obj via GC, but must explicity Release Com object.
        /// See also Dispose(bool) for handling explicite release of unmanaged ref.
        /// </summary>
        ~Groups() { Dispose(false); }

        Interop.RAD2D.Groups ComRadObject
        {
            get
            {
                // A null reference means the wrapper was disposed or built with null. Every member
                // reads the COM object through here, so such use fails with a stale-pointer
                // exception instead of a NullReferenceException.
                if (null == m_oComRadGroups) { throw new Valnovex.RAD2D.Exceptions.Rad2dStalePointerException("The underlying COM Groups object is invalid/stale.", m_log); }
                return m_oComRadGroups;
            }
        }
        #region Conversion
        /// <summary>
        /// Hands back the raw COM collection so this wrapper can be passed as an argument to COM
        /// calls. It uses ComRadObject, so a disposed wrapper throws rather than passing null.
        /// </summary>
        internal override Object ComfromNet()//convert .Net RADObj to raw COM obj for RAD purposes.
        { return ComRadObject; }
        internal Group GetGroup(Interop.RAD2D.Group oComRadGroup)
        {
            // The cache returns the managed wrapper for this COM group. The cast throws
            // InvalidCastException if the cache holds a wrapper of another type, and a null from
            // the cache passes through as null.
            Group oFinGroup = (Group)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComRadGroup);
            return oFinGroup;
        }
        #endregion
        #region Properties
        public WrapperApplication Application
        {
            get
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("Groups.Application", this, 1); }
                WrapperApplication oFinApplication = null;
                try
                {
                    Interop.RAD2D.Groups oComRadGroups = ComRadObject;
                    object oApplication = oComRadGroups.Application;
                    oFinApplication = (WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oApplication);
                    // A missing wrapper is raised as an exception, so it goes through
                    // HandleRADError like any COM failure.
                    if (null == oFinApplication) { throw new Valnovex.RAD2D.Exceptions.RAD2dNullReturned("Application is null", m_log); }
                }
                catch (Exception ex)
                { HandleRADError(ex, "Groups.Application failed"); }
                // The result is logged after the catch, so a failed call that HandleRADError lets
                // through is still logged, with a null result.
                if (m_bIsLogging) { m_log.LogParameter("Return", oFinApplication); m_log.LogFunctionEnd("Groups.Application"); }
                return oFinApplication;
            }
        }
        public Group Add(bool PreserveZOrder)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Groups.Add", this, 2);
                m_log.LogParameter("In", "System.Boolean", PreserveZOrder.ToString());
            }
            Group oFinGroup = null;
            try
            {
                // The flag goes straight to the COM Add call, and the new COM group is wrapped
                // through the cache.
                Interop.RAD2D.Group oComRadGroup = ComRadObject.Add(PreserveZOrder);
                oFinGroup = GetGroup(oComRadGroup);
                if (null == oFinGroup) { throw new Rad2dException("Groups.Add failed", m_log); }
            }
            catch (Exception ex)
            { HandleRADError(ex); }
            if (m_bIsLogging) { m_log.LogParameter("Return", oFinGroup); m_log.LogFunctionEnd("Groups.Add"); }
            return oFinGroup;
        }
        public Group AddByObjects(Collection<DrawingObjectBase> objectCollection, bool preserveZOrder)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Groups.AddByObjects", this, 3);
                m_log.LogParameter("In", objectCollection);
                m_log.LogParameter("In", "System.Boolean", preserveZOrder.ToString());
            }
            Group oFinGroup = null;
            try
            {
                // The array is sized from the collection. A null collection throws
                // NullReferenceException here, inside the try, so it reaches HandleRADError.
                object[] oRadObjects = new object[objectCollection.Count];
                int nLoop = 0;
                foreach (DrawingObjectBase oObject in objectCollection)
                {
                    // Each wrapper is unwrapped to its own COM object, keeping the collection's
                    // order. A null element throws NullReferenceException.
                    oRadObjects[nLoop++] = oObject.ComRadObject;
                }
                bool ZOrder = preserveZOrder;
                // nLoop now equals the number of objects copied. For three objects, COM receives a
                // count of 3 and an array of three COM objects.
                Interop.RAD2D.Group oComRadGroup = ComRadObject.AddByObjects(nLoop, oRadObjects, ZOrder);
                oFinGroup = GetGroup(oComRadGroup);
                if (null == oFinGroup) { throw new Rad2dException("Groups.AddByObjects failed", m_log); }
            }
            catch (Exception ex)
            { HandleRADError(ex); }
            if (m_bIsLogging) { m_log.LogParameter("Return", oFinGroup); m_log.LogFunctionEnd("Groups.AddByObjects"); }
            return oFinGroup;
        }
        public int Count
        {
            get
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("Groups.Count", this, 1); }
                int nFinCount = 0;
                // The count is read live from COM on every call and never cached, so the
                // enumerator sees groups added or removed during iteration.
                try { nFinCount = ComRadObject.Count; }
                catch (Exception ex)
                { HandleRADError(ex); }
                if (m_bIsLogging) { m_log.LogFunctionEnd("Groups.Count"); m_log.LogParameter("Return", "System.Int32", nFinCount.ToString()); }
                return nFinCount;
            }
        }
        public Group this[int index]
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Groups.this", this, 2);
                    m_log.LogParameter("In", "System.Int32", index.ToString());
                }
                // This check is outside the try, so a negative index throws straight to the caller
                // without passing through HandleRADError.
                if (index < 0) { throw new Valnovex.RAD2D.Exceptions.RAD2dInvalidInput("Groups.this, Index should be >= 0", m_log); }
                Group oFinGroup = null;
                try
                {
                    // The wrapper index starts at zero, and COM is addressed with index + 1. Index
                    // 0 fetches COM item 1, and index Count - 1 fetches COM item Count.
                    Interop.RAD2D.Group oComRadGroup = ComRadObject[index + 1];
                    if (null != oComRadGroup)
                    {
                        oFinGroup = GetGroup(oComRadGroup);
                        if (null == oFinGroup) { throw new Valnovex.RAD2D.Exceptions.RAD2dNullReturned("Groups.this failed", m_log); }
                    }
                    else
                    {
                        // A null COM item becomes an exception inside the try, so the caller gets
                        // either a Group or whatever HandleRADError does.
                        throw new Valnovex.RAD2D.Exceptions.Rad2dExpectedObjectIsNullException(String.Concat("Groups.this[", index.ToString(), "] failed to return a Group Object."));
                    }
                }
                catch (Exception ex)
                { HandleRADError(ex); }
                if (m_bIsLogging) { m_log.LogParameter("Return", oFinGroup); m_log.LogFunctionEnd("Groups.this"); }
                return oFinGroup;
            }
        }
        public Group this[string index]
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Groups.this", this, 2);
                    m_log.LogParameter("In", "System.String", index);
                }
                // Null or empty names are rejected before any COM call, and the exception reaches
                // the caller directly.
                if (string.IsNullOrEmpty(index)) { throw new Valnovex.RAD2D.Exceptions.RAD2dInvalidInput("Groups.this, Index should not be null", m_log); }
                Group oFinGroup = null;
                try
                {
                    // Unlike the integer indexer, the name is passed to COM unchanged.
                    Interop.RAD2D.Group oComRadGroup = ComRadObject[index];
                    if (null != oComRadGroup)
                    {
                        oFinGroup = GetGroup(oComRadGroup);
                        if (null == oFinGroup) { throw new Valnovex.RAD2D.Exceptions.RAD2dNullReturned("Groups.this failed", m_log); }
                    }
                    else
                    {
                        throw new Valnovex.RAD2D.Exceptions.Rad2dExpectedObjectIsNullException(String.Concat("Groups.this[", index.ToString(), "] failed to return a Group Object."));
                    }
                }
                catch (Exception ex)
                { HandleRADError(ex); }
                if (m_bIsLogging) { m_log.LogParameter("Return", oFinGroup); m_log.LogFunctionEnd("Groups.this"); }
                return oFinGroup;
            }
        }
        public override RADObject Parent
        {
            get
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("Groups.Parent", this, 1); }
                Sheet oFinSheet = null;
                try
                {
                    Interop.RAD2D.Sheet oComSheet = ComRadObject.Parent;
                    // The cast throws if the cached wrapper for the COM parent is not a Sheet, and
                    // that exception also goes to HandleRADError.
                    oFinSheet = (Sheet)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComSheet);
                    if (null == oFinSheet) { throw new Valnovex.RAD2D.Exceptions.RAD2dNullReturned("Null oSheet object returned.", m_log); }
                }
                catch (Exception ex)
                { HandleRADError(ex); }
                if (m_bIsLogging) { m_log.LogParameter("Return", oFinSheet); m_log.LogFunctionEnd("Groups.Parent"); }
                return oFinSheet;
            }
        }
        /// <summary>
        /// index is passed to COM unchanged, so an integer here is not shifted by one the way
        /// this[int] shifts it. With logging on, a null index throws in index.ToString() before the
        /// try.
        /// </summary>
        public void Remove(object index)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Groups.Remove", this, 1);
                m_log.LogParameter("In", "System.Int32", index.ToString());
            }
            try
            {
                ComRadObject.Remove(index);
            }
            catch (Exception ex) { HandleRADError(ex); }
            if (m_bIsLogging) { m_log.LogFunctionEnd("Groups.Remove"); }
        }
        #endregion
        #region IEnumerable<Group> Members

        public IEnumerator<Group> GetEnumerator()
        {
            // Each call creates a fresh enumerator over this live collection. Items are fetched
            // lazily through the indexer, not snapshotted.
            return new RemotableEnumerator<Group, Groups>(this);
        }

        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            // The non-generic interface forwards to the generic enumerator, so both behave the
            // same.
            return this.GetEnumerator();
        }
        #endregion
        #region IDisposale, Finalization
        /// <summary>
        /// dispose the Com obj held here.
        /// </summary>
        internal void Dispose()
        {
            // Releases the COM reference now rather than at finalization. It is internal, so only
            // code in this assembly can trigger it.
            Dispose(true);
            // Once released, the finalizer has nothing left to do, so it is suppressed.
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Explicitly release the held Com reference, without waiting on GC.
        /// </summary>
        void Dispose(bool bDisposing)
        {
            // Returns on a second call, so the COM object is never released twice.
            if (m_bDisposed) { return; }//no re-entry
            if (bDisposing)
            {
                //Free other state (managed objects).
            }
            if (null != m_oComRadGroups)
            {
                // FinalReleaseComObject drops the runtime callable wrapper's reference count to
                // zero. Any other managed holder of the same wrapper object loses access too.
                int n = Marshal.FinalReleaseComObject(m_oComRadGroups);
                // Clearing the field makes any later use of ComRadObject throw the stale-pointer
                // exception.
                m_oComRadGroups = null;
            }
            m_bDisposed = true;
        }
        #endregion IDisposable Members
        #region Enumerator
        /// <summary>
        /// Deriving from MarshalByRefObject lets a remoting client drive the enumerator by
        /// reference, so items are fetched on the server side. The constraints tie it to Group and
        /// Groups.
        /// </summary>
        private class RemotableEnumerator<TItemClass, TItemCollectionClass> : MarshalByRefObject,
            IEnumerator<TItemClass>
            where TItemClass : Group
            where TItemCollectionClass : Groups
        {
            /// <summary>
            /// Obtains a lifetime service object to control the lifetime policy for this instance.
            /// </summary>
            /// <returns>Returns null.</returns>
            public override object InitializeLifetimeService()
            {
                // A null lifetime service gives the remoted enumerator an unlimited lease, so it
                // does not expire during a long enumeration.
                return null;
            }
            /// <summary>
            /// bool if there is a way to check for null elements to skip over
            /// </summary>
            private bool m_bCheckForNullElement;
            /// <summary>
            /// Index of the item
            /// </summary>
            private int m_Index;
            /// <summary>
            /// Collection instance
            /// </summary>
            private TItemCollectionClass m_CollectionInstance;

            /// <summary>
            /// Initializes a new instance of the <see cref="RemotableEnumerator"/> class.
            /// </summary>
            /// <param name="studColl">The groups collection.</param>
            public RemotableEnumerator(TItemCollectionClass studColl, bool bCheckForNullEntity = false)
            {
                // Starts before the first element, so the first MoveNext moves to index 0.
                m_Index = -1;
                m_CollectionInstance = studColl;
                // GetEnumerator uses the default false, so the null-skipping branch of MoveNext is
                // taken only when true is passed explicitly.
                m_bCheckForNullElement = bCheckForNullEntity;

            }

            /// <summary>
            /// Gets the current element in the collection.
            /// </summary>
            /// <value></value>
            /// <returns>The current element in the collection.</returns>
            public TItemClass Current
            {
                get
                {
                    // Every access to Current makes a fresh indexer call. At index -1, before
                    // MoveNext or after Dispose, the indexer's own range check throws.
                    return (TItemClass)((Groups)m_CollectionInstance)[m_Index];
                }
            }
            /// <summary>
            /// remove AddRefs held internally.
            /// </summary>
            public void Dispose()
            {
                m_Index = -1;
                // Dropping the collection makes any later MoveNext or Current throw
                // NullReferenceException. The collection's COM reference is not released here.
                m_CollectionInstance = null;
            }

            /// <summary>
            /// Gets the current.
            /// </summary>
            /// <value></value>
            /// <returns></returns>
            /// <exception cref="System.InvalidOperationException"/>:
            /// The enumerator is positioned before the first element of the collection 
            /// or after the last element.
            object System.Collections.IEnumerator.Current
            {
                get
                {
                    try
                    {
                        return (TItemClass)((Groups)m_CollectionInstance)[m_Index];
                    }
                    catch (IndexOutOfRangeException)
                    {
                        // Only IndexOutOfRangeException is translated. Any other exception from
                        // the indexer passes through unchanged.
                        throw new InvalidOperationException();
                    }
                }
            }

            #region Methods

            /// <summary>
            /// Advances the enumerator to the next element of the collection.
            /// </summary>
            /// <returns>
            /// true if the enumerator was successfully advanced to the next element; 
            /// false if the enumerator has passed the end of the collection.
            /// </returns>
            public bool MoveNext()
            {
                bool bReturn = false;
                // An empty collection returns false and leaves the index where it was.
                if (m_CollectionInstance.Count == 0)
                {
                    return bReturn;
                }
                else
                {
                    if (m_bCheckForNullElement)//could be a null entry--FYI
                    {
                        TItemClass currentItemNoChecking = default(TItemClass);
                        // Advances and reads until an item is non-null or the index leaves 0 to
                        // Count - 1. It returns true only if the last item read is non-null.
                        do
                        {
                            m_Index++;
                            currentItemNoChecking = (TItemClass)((Groups)m_CollectionInstance)[m_Index];
                            if (currentItemNoChecking != default(TItemClass)) { break; }
                        } while (m_Index >= 0 && m_Index < m_CollectionInstance.Count);
                        if (currentItemNoChecking != default(TItemClass)) { bReturn = true; }
                    }
                    else
                    {
                        m_Index++;
                        // With Count 3, the first three calls reach indexes 0, 1 and 2 and return
                        // true. The fourth reaches 3 and returns false, as does every later call,
                        // since the index keeps growing.
                        if (m_Index >= 0 && m_Index < m_CollectionInstance.Count) { bReturn = true; }
                    }
                    return bReturn;
                }
            }

            /// <summary>
            /// Sets the enumerator to its initial position, 
            /// which is before the first element in the collection.
            /// </summary>
            /// <exception cref="System.NotSupportedException">not supported</exception>
            public void Reset()
            {
                // Reset is not supported, so a new pass needs a new enumerator from GetEnumerator.
                throw new System.NotSupportedException();
            }
            #endregion

            #region IEnumerator<TItemClass> Members

            TItemClass System.Collections.Generic.IEnumerator<TItemClass>.Current
            {
                // The explicit interface members forward to the public ones, so both paths share
                // the same behaviour.
                get { return Current; }
            }

            #endregion

            #region IDisposable Members

            void IDisposable.Dispose()
            {
                Dispose();
            }

            #endregion

            #region IEnumerator Members

            bool System.Collections.IEnumerator.MoveNext()
            {
                return MoveNext();
            }

            void System.Collections.IEnumerator.Reset()
            {
                Reset();
            }

            #endregion
        }
        #endregion
    }
}
