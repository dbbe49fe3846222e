/*
 * Wraps the drafting application's COM collection of dependent drawing objects so .NET callers can
 * count it, index it by zero-based position or by string key, add members and walk it with
 * foreach. Every public member follows one pattern: optional start logging, a COM call through
 * ComRadObject, mapping of COM results to wrappers through the shared WrapperCacheManager, any
 * exception sent to HandleRADError, end logging, and a throw if an expected object is still null.
 * Enumeration uses a nested MarshalByRefObject enumerator that calls back into Count and the int
 * indexer on every step. Dispose releases the cache entry and then the COM reference.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Valnovex.RAD2D.Internal;
using Valnovex.RAD2D.Exceptions;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// Represents a collection of DrawingObjectBase objects created on a Sheet object.
    /// </summary>
    /// <seealso cref="Valnovex.RAD2D.DrawingObjectBase"/>
    /// <seealso cref="Valnovex.RAD2D.Sheet"/>
    public class DependencyObjects : RADObject, IEnumerable<DrawingObjectBase>, IEnumerable
    {
        #region private variables        

        //Specifies whether the object is disposed
        private bool m_bDisposed = false;

        /// <summary>
        /// Represents the DependencyObjects COM interop type in RAD.
        /// </summary>
        private Interop.RAD2D.DependencyObjects m_oComRadDependencyObjects = null;

        /// <summary>
        /// Cache entry tied to this wrapper; it is set from outside through the CacheItem property
        /// and is disposed with false, then cleared, when this object is disposed.
        /// </summary>
        private CacheItem m_oCacheItem = null;
        #endregion private variables

        /// <summary>
        /// Initializes a new instance of the class named DependencyObjects
        /// Representing a collection of DrawingObjectBase objects created on a Sheet object .
        /// </summary>
        /// <param name="oComDependObjects">
        /// Underlying Com type.
        /// </param>
        internal DependencyObjects(Interop.RAD2D.DependencyObjects oComDependObjects)
        {
            // A null COM pointer is rejected up front, so every later access through ComRadObject
            // can assume a live reference until Dispose clears it.
            if (oComDependObjects == null)
            {
                throw new Rad2dStalePointerException("DependObjects is NULL", m_log);
            }
            m_oComRadDependencyObjects = oComDependObjects;
        }

        /// <summary>
        /// Destructor releases underlying COM pointers.
        /// </summary>
        ~DependencyObjects()
        {
            //clean up the managed resources belonging to this object
            Dispose(false);
        }

        /// <summary>
        /// Returns invalid COM object exception when the RAD object is stale/Marked for dispose
        /// </summary>
        private Interop.RAD2D.DependencyObjects ComRadObject
        {
            get
            {
                // The constructor rejects null, so the field is only null after Dispose has
                // released it; every member that goes through this getter then throws a
                // stale-pointer exception instead of failing inside a COM call.
                if (m_oComRadDependencyObjects == null)
                {
                    throw new Rad2dStalePointerException("The underlying COM DependencyObjects object is invalid/stale.");
                }
                return m_oComRadDependencyObjects;
            }
        }

        /// <summary>
        /// Implementation of abstract method ComfromNet
        /// </summary>
        /// <returns>
        /// Returns the underline .NET object's inner Com Object for other .NET to COM calls
        /// </returns>
        internal override object ComfromNet()
        {
            return ComRadObject;
        }

        /// <summary>
        /// Maps a raw COM drawing object to its .NET wrapper through the shared WrapperCacheManager
        /// and casts the result; a cached wrapper of another type raises InvalidCastException,
        /// which every calling member catches and routes to HandleRADError.
        /// </summary>
        internal DrawingObjectBase GetDependencyObject(object oComRadDrawingObject)
        {
            DrawingObjectBase  e = (DrawingObjectBase) ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComRadDrawingObject);
            return e;
        }

        /// <summary>
        /// Cache entry associated with this collection.
        /// </summary>
        internal CacheItem CacheItem
        {
            get { return m_oCacheItem;}
            set { m_oCacheItem = value; }
        }

        /// <summary>
        /// Hands out a fresh RemotableEnumerator with null skipping off, so foreach visits every
        /// position from 0 to Count - 1 through the int indexer; because Reset is not supported,
        /// each new pass needs a new call here.
        /// </summary>
        public IEnumerator<DrawingObjectBase> GetEnumerator()
        {
            return (IEnumerator<DrawingObjectBase>)new RemotableEnumerator<DrawingObjectBase, DependencyObjects>(this);
        }

        /// <summary>
        /// The non-generic IEnumerable path for late-bound callers reuses the generic enumerator.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Creates and adds a new DrawingObjectBase to the DependencyObjects collection.
        /// </summary>
        /// <returns>
        /// DrawingObjectBase
        /// </returns>
        public DrawingObjectBase Add()
        {
            if(m_bIsLogging)
                m_log.LogFunctionStart("DependencyObjects.Add", this, 0);
            object oComRadDrawingObject = null;
            DrawingObjectBase oDrawingObjectBase = null;
            try
            {  
                // The COM Add returns the new member as an untyped object; it is wrapped before
                // being returned, so callers never receive the raw COM pointer.
                oComRadDrawingObject = ComRadObject.Add();
                oDrawingObjectBase = GetDependencyObject(oComRadDrawingObject);
               
               
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in DependencyObjects.Add");
            }
            
            if (m_bIsLogging)
                m_log.LogFunctionEnd("DependencyObjects.Add");
            // If the COM call failed and HandleRADError returned instead of throwing, the wrapper
            // is still null here; this check turns that into an exception, so Add never returns
            // null.
            if(oDrawingObjectBase == null)
            {
                throw new Rad2dExpectedObjectIsNullException("DrawingObjectBase is null", m_log);
            }
            return oDrawingObjectBase;
        }

        /// <summary>
        /// Returns the application object representing the RAD application.
        /// </summary>
        /// <returns>
        /// WrapperApplication
        /// </returns>
        /// <seealso cref="Valnovex.RAD2D.WrapperApplication"/>
        public WrapperApplication Application
        {
            get
            {
                if (m_bIsLogging)
                    m_log.LogFunctionStart("DependencyObjects.Application", this, 1);
                object oComApplication = null;
                WrapperApplication oApplication = null;
                try
                {
                    oComApplication = ComRadObject.Application;
                    // The COM application object is mapped through the same wrapper cache used for
                    // drawing objects and cast to WrapperApplication; a wrapper of any other type
                    // ends in HandleRADError and then in the null check below.
                    oApplication = (WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComApplication);                 
                    
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in DependencyObjects.Application");
                }
                
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oApplication);
                    m_log.LogFunctionEnd("DependencyObjects.Application");
                }
                if (oApplication == null)
                {
                    throw new Rad2dExpectedObjectIsNullException("WrapperApplication is null", m_log);
                }
                return oApplication;
            }
        }

        /// <summary>
        /// Specifies the number of DrawingObjectBase objects in the collection.
        /// </summary>
        /// <returns>
        /// int
        /// </returns>
        public int Count
        {
            get
            {
                if (m_bIsLogging)
                    m_log.LogFunctionStart("DependencyObjects.Count", this, 1);
                // Starts at zero, so if the COM read fails and HandleRADError returns, Count
                // reports 0 and the enumerator treats the collection as empty.
                int iCount = 0;
                try
                {
                    iCount = ComRadObject.Count;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in DependencyObjects.Count");
                }
                
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", iCount.ToString());
                    m_log.LogFunctionEnd("DependencyObjects.Count");
                }
                return iCount;
            }
        }

        /// <summary>
        /// Returns the parent object of the DependencyObjects collection.
        /// </summary>
        /// <returns>
        /// RADObject
        /// </returns>
        public override RADObject Parent
        {
            get
            {
                if (m_bIsLogging)
                    m_log.LogFunctionStart("DependencyObjects.Parent", this, 1);
                Sheet oSheet = null;
                object oComSheet = null;
                try
                {
                    // The COM parent is cast to Sheet; a wrapper of any other type fails the cast,
                    // is routed to HandleRADError, leaves oSheet null and so triggers the
                    // exception below.
                    oComSheet = ComRadObject.Parent;
                    oSheet = (Sheet)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComSheet);
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in DependencyObjects.Parent");
                }
                
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oSheet);
                    m_log.LogFunctionEnd("DependencyObjects.Parent");
                }
                if (oSheet == null)
                {
                    throw new Rad2dExpectedObjectIsNullException("Sheet is null", m_log);
                }
                return oSheet;
            }
        }

        /// <summary>
        /// This property is designed to be used primarily from script languages, such as VBScript. It can be used if the user does not want to use the For Each for notation.
        /// </summary>
        /// <returns>
        /// DrawingObjectBase
        /// </returns>
        public DrawingObjectBase this[int index]
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("DependencyObjects.this", this, 2);
                    m_log.LogParameter("In", "System.Int32", index.ToString());
                }
                object oComRadDrawingObject = null;
                DrawingObjectBase oDrawingObjectBase = null;
                try
                {
                    // Negative positions are rejected inside the try, so the RAD2dInvalidInput
                    // goes through HandleRADError like any COM failure rather than straight to the
                    // caller.
                    if (index < 0)
                    {
                        throw new RAD2dInvalidInput("DependencyObjects.this, Index should be >= 0", m_log);
                    }
                    // The .NET index is zero-based and the COM collection is one-based: index 0
                    // reads COM item 1, and index 2 reads COM item 3. The upper bound is not
                    // checked here and is left to the COM call.
                    ; oComRadDrawingObject = ComRadObject[index + 1];
                    oDrawingObjectBase = GetDependencyObject(oComRadDrawingObject);
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in DependencyObjects this[object index]"); 
                }
                
                if (m_bIsLogging)
                {
                    if (null != oDrawingObjectBase)
                    {
                        m_log.LogException("\tOut : DependencyObjects.this");
                        m_log.LogException("\tSuccessfully obtained a dependency object.");
                    }
                    else
                        m_log.LogException("\tFailed to obtain dependency object.");
                    m_log.LogParameter("Return", oDrawingObjectBase);
                    m_log.LogFunctionEnd("DependencyObjects.this");
                }
                // Null here means the lookup failed and the handler returned; throwing keeps the
                // indexer from ever returning null, which the enumerator's Current relies on when
                // it casts the result.
                if(oDrawingObjectBase == null)
                {
                    throw new Rad2dExpectedObjectIsNullException("DrawingObjectBase is null", m_log);
                }
                return oDrawingObjectBase;
            }
        }

        /// <summary>
        /// This property is designed to be used primarily from script languages,
        /// such as VBScript. It can be used if the user does not want to use the For Each
        /// for notation.
        /// </summary>
        /// <returns>
        /// DrawingObjectBase
        /// </returns>
        public DrawingObjectBase this[string index]
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("DependencyObjects.this", this, 2);
                    m_log.LogParameter("In", "System.String", index);
                }
                object oComRadDrawingObject = null;
                DrawingObjectBase oDrawingObjectBase = null;
                try
                {
                    // A null key is refused before reaching COM; any other string is passed to the
                    // COM collection unchanged as the lookup key.
                    if (index == null)
                    {
                        throw new RAD2dInvalidInput("DependencyObjects.this, Index should not be null", m_log);
                    }
                    ; oComRadDrawingObject = ComRadObject[index];
                    oDrawingObjectBase = GetDependencyObject(oComRadDrawingObject);
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in DependencyObjects this[object index]");
                }
                
                if (m_bIsLogging)
                {
                    if (null != oDrawingObjectBase)
                    {
                        m_log.LogException("\tOut : DependencyObjects.this");
                        m_log.LogException("\tSuccessfully obtained a dependency object.");
                    }
                    else
                        m_log.LogException("\tFailed to obtain dependency object.");
                    m_log.LogParameter("Return", oDrawingObjectBase);
                    m_log.LogFunctionEnd("DependencyObjects.this");
                }
                if (oDrawingObjectBase == null)
                {
                    throw new Rad2dExpectedObjectIsNullException("DrawingObjectBase is null", m_log);
                }
                return oDrawingObjectBase;
            }
        }

        /// <summary>
        /// Releases objects.
        /// </summary>
        internal void Dispose()
        {
            //clean up the managed resources belonging to this object
            Dispose(true);
            
            //clean up the unmanaged resources belonging to this object
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes the COM object.
        /// </summary>
        /// <param name="bDisposing">
        /// true   then releases both managed and unmanaged resources; 
        /// otherwise, releases only unmanaged resources.
        /// </param>
        protected internal void Dispose(bool bDisposing)
        {
            // The flag makes repeat calls do nothing, whether they come from Dispose or from the
            // finalizer.
            if (m_bDisposed == false)
            {
                if (bDisposing == true)
                {
                    //There are no managed objects within this COM wrapper 
                    //that we control, fellow .NET objects will have to handle this on their own 
                    //by keeping an appropriate reference which will hold upto garbage collection.
                }
                // The cache entry is released before the COM pointer, and each field is set to
                // null afterwards so neither is released twice.
                if (m_oCacheItem != null)
                {
                    m_oCacheItem.Dispose(false);
                    m_oCacheItem = null;
                }
                if (m_oComRadDependencyObjects != null)
                {
                    int iReleaseCount;
                    // FinalReleaseComObject drops the runtime callable wrapper's reference count
                    // to zero in one call rather than by one, so no other .NET holder of the same
                    // COM object can use it afterwards; the returned count is not used.
                    iReleaseCount = System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_oComRadDependencyObjects);
                    m_oComRadDependencyObjects = null;
                }
                m_bDisposed = true;
            }   
        }

        #region nested class
        /// <summary>
        /// Enumerator over a DependencyObjects collection that reads items lazily by position
        /// through the collection's int indexer and rechecks Count on every step. Because it
        /// derives from MarshalByRefObject, it is passed by reference across a remoting or
        /// application-domain boundary, so the caller's MoveNext and Current calls run against this
        /// one instance.
        /// </summary>
        private class RemotableEnumerator<TItemClass, TItemCollectionClass> : MarshalByRefObject, IEnumerator<TItemClass>, IEnumerator
                                                     where TItemClass : DrawingObjectBase
                                                     where TItemCollectionClass : DependencyObjects
        {
            #region private member variables
            /// <summary>
            /// When true, MoveNext advances past positions whose item is null; GetEnumerator always
            /// leaves it false.
            /// </summary>
            private bool m_bCheckForNullElement;
            /// <summary>
            /// Zero-based position of the current item, with -1 meaning before the first item; the
            /// indexer adds one before calling COM.
            /// </summary>
            private int m_Index;
            private TItemCollectionClass m_CollectionInstance;
            #endregion

            //Remove the lifetime service to prevent the object from being garbage-collected prematurely by RAD
            //.NET automatically provides each MarshalByRefObject with an Indefinite lease by default.
            public override object InitializeLifetimeService()
            {
                return null;
            }

            public RemotableEnumerator(TItemCollectionClass studColl, bool bCheckForNullEntity = false)
            {
                // Starts before the first element, so the first MoveNext moves to position 0.
                m_Index = -1;
                m_CollectionInstance = studColl;
                m_bCheckForNullElement = bCheckForNullEntity;
            }

            #region IEnumerator<TItemClass> Members
            public TItemClass Current
            {
                // Each read goes back to the collection and to COM; nothing is cached, so reading
                // Current twice makes two indexer calls.
                get { return (TItemClass)m_CollectionInstance[m_Index]; }
            }

            void IDisposable.Dispose()
            {
                Dispose();
            }

            public void Dispose()
            {
                // Disposal only detaches this enumerator from the collection; the collection and
                // its COM pointer stay owned by the collection wrapper.
                m_Index = -1;
                m_CollectionInstance = null;
            }

            #endregion

            #region IEnumerator Members
            object IEnumerator.Current
            {
                get
                {
                    try
                    {
                        // An IndexOutOfRangeException escaping the indexer is reported as
                        // InvalidOperationException, the usual signal for reading Current outside
                        // the sequence; other exceptions pass through unchanged.
                        return (TItemClass)m_CollectionInstance[m_Index];
                    }
                    catch (IndexOutOfRangeException)
                    {
                        throw new InvalidOperationException();
                    }
                }
            }

            bool IEnumerator.MoveNext()
            {
                return MoveNext();
            }

            public bool MoveNext()
            {
                Boolean bMoveNextSuccess = false;
                // Count is read from COM on each call, so an empty collection returns false at
                // once without moving m_Index.
                if (m_CollectionInstance.Count == 0)
                {
                    return bMoveNextSuccess;
                }
               
                if (m_bCheckForNullElement)
                {
                    // Skip the NULL entries
                    TItemClass dragObjectBase = default(TItemClass);
                    // Advances at least once and keeps going while the item at the new position is
                    // null and the position is still below Count.
                    do
                    {
                        m_Index++;
                        dragObjectBase = (TItemClass)m_CollectionInstance[m_Index];
                        if (dragObjectBase != default(TItemClass)) break; //moved to valid index
                    }
                    while (m_Index >= 0 && m_Index < m_CollectionInstance.Count); //not out of bounds

                    // Success depends only on whether a non-null item was found, not on the final
                    // position.
                    if (dragObjectBase != default(TItemClass))
                    {
                        bMoveNextSuccess =  true;
                    }
                }
                else
                {
                    // Plain walk: with Count 3, the first three calls move to positions 0, 1 and 2
                    // and return true; the fourth moves to 3 and returns false, and later calls
                    // keep incrementing and keep returning false.
                    m_Index++;
                    if (m_Index >= 0 && m_Index < m_CollectionInstance.Count) //not out of bounds
                    {
                        bMoveNextSuccess = true;
                    }
                }

                return bMoveNextSuccess;
            }

            void IEnumerator.Reset()
            {
                Reset();
            }
            /// <summary>
            /// Not supporting Reset
            /// </summary>
            public void Reset()
            {
                // Reset is refused; starting over requires a fresh enumerator from GetEnumerator.
                throw new NotSupportedException();
            }
            #endregion

        }
        #endregion
    }
}
