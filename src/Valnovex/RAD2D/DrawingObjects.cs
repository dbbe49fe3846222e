/*
 * Wraps the application's COM DrawingObjects collection, the graphic objects owned by a sheet or a
 * symbol, so callers can count, index and enumerate them and find their owner. Items are read
 * through ComRadObject, converted from zero-based to the COM 1-based index, and mapped to
 * DrawingObjectBase wrappers by ApplicationStarter.WrapperCacheManager. Each public member logs
 * its call when m_bIsLogging is set, routes any exception from the COM work through
 * HandleRADError, and throws Rad2dExpectedObjectIsNullException if no wrapper resulted.
 * Enumeration is offered only through the non-generic IEnumerable, backed by a remotable
 * enumerator. Dispose disposes the tracked child wrappers before releasing the COM object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Collections.ObjectModel;
using Valnovex.RAD2D.Exceptions;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// The DrawingObjects collection contains all the vector graphics (native SmartSketch), raster graphics (IPP*), shapes
    /// and OLE Objects.
    /// </summary>
    public class DrawingObjects : RADObject, System.Collections.ICollection, System.Collections.IEnumerable
    {

        /// <summary>
        /// The internal COM DrawingObjects object corresponding to this object.
        /// </summary>
        private Interop.RAD2D.DrawingObjects m_oComDrawingObjects = null;

        /// <summary>
        /// Child wrappers that an explicit Dispose disposes and clears; the list is created empty
        /// in the constructor and set to null once disposed.
        /// </summary>
        private Collection<DrawingObjectBase> m_oDrawingObjectsCol = null;

        /// <summary>
        /// Lets ComRadObject tell a disposed wrapper from a stale one, and stops Dispose(bool) from
        /// running its cleanup twice.
        /// </summary>
        private bool m_bDisposed = false;

        #region Constructor methods

        /// <summary>
        /// The Wrapper constructor for the DrawingObjects object which takes a COM.Drawingobjects object as
        /// input and wraps the DrawingObjects object.
        /// </summary>
        internal DrawingObjects(Interop.RAD2D.DrawingObjects drawingObjects)
        {
            // Takes over the COM reference, which Dispose later releases with
            // Marshal.FinalReleaseComObject.
            m_oComDrawingObjects = drawingObjects;
            m_oDrawingObjectsCol = new Collection<DrawingObjectBase>();
        }

        ~DrawingObjects()
        {
            Dispose(false);
        }

        #endregion Constructor methods


        #region Helper methods


        /// <summary>
        /// After Dispose the field is null and m_bDisposed is true, which gives a plain Exception
        /// saying the object was disposed. A null field without disposal gives
        /// Rad2dStalePointerException instead.
        /// </summary>
        private Interop.RAD2D.DrawingObjects ComRadObject
        {
            get
            {
                if (null == m_oComDrawingObjects)
                {
                    if (m_bDisposed)
                    {
                        throw new System.Exception("Object has been disposed.");
                    }

                    throw new Rad2dStalePointerException("Object is invalid/stale.");
                }

                return m_oComDrawingObjects;
            }
        }

        /// <summary>
        /// Logs the exception, then rethrows Rad2dStalePointerException and RAD2dNullReturned
        /// unchanged and wraps anything else in a Rad2dException that carries only the message. The
        /// checks compare exact types, so a subclass of either is wrapped as well.
        /// </summary>
        private void HandleError(System.Exception e)
        {
            System.Type oExceptionType = e.GetType();
            if (m_bIsLogging)
            {
                m_log.LogException(e.ToString());
            }

            if (oExceptionType == typeof(Valnovex.RAD2D.Exceptions.Rad2dStalePointerException))
            {
                throw e;
            }

            if (oExceptionType == typeof(Valnovex.RAD2D.Exceptions.RAD2dNullReturned))
            {
                throw e;
            }

            throw new Rad2dException(e.Message);
        }

        #endregion Helper methods

        /// <summary>
        /// This is an overridden method of the RadObject.
        /// </summary>
        internal override object ComfromNet()
        {
            return ComRadObject;
        }

        /// <summary>
        /// Unlike Documents.GetDocument, the cache lookup receives only the COM object with no type
        /// id, and the cast throws if the result is not a DrawingObjectBase.
        /// </summary>
        internal DrawingObjectBase GetDrawingObject(object comRadDrawingObject)
        {
            return (DrawingObjectBase)ApplicationStarter.WrapperCacheManager.GetWrappedObject(comRadDrawingObject);
        }

        #region Members of DrawingObjects

        /// <summary>
        /// Gets the application object that represents the RAD instance in which the DrawingObjects collection is currently active.
        /// </summary>
        /// <exception cref="Rad2dExpectedObjectIsNullException">Thrown when WrapperApplication is null.</exception>
        public WrapperApplication Application
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("DrawingObjects.Application", this, 1);
                }

                object oComApp = null;
                WrapperApplication oRadObjApp = null;
                try
                {
                    // The COM Application arrives as an object and is mapped to its
                    // WrapperApplication through the wrapper cache.
                    oComApp = ComRadObject.Application;
                    oRadObjApp = (WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComApp);
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in DrawingObjects.Application");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oRadObjApp);
                    m_log.LogFunctionEnd("DrawingObjects.Application");
                }

                // A failed read that HandleRADError lets through ends here as
                // Rad2dExpectedObjectIsNullException.
                if (null == oRadObjApp)
                {
                    throw new Rad2dExpectedObjectIsNullException("WrapperApplication is null", m_log);
                }
                return oRadObjApp;
            }
        }

        /// <summary>
        /// Returns the number of objects in the DrawingObjects collection.
        /// </summary>
        public int Count
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("DrawingObjects.Count", this, 1);
                }
                int nReturnValue = 0;

                try
                {
                    // Goes through the explicit ICollection.Count, which reads
                    // m_oComDrawingObjects directly instead of through ComRadObject. After Dispose
                    // this raises NullReferenceException, handled by HandleRADError, rather than
                    // the disposed message, and 0 is returned if that handler returns.
                    System.Collections.ICollection oDrwObjECol = this;
                    nReturnValue = oDrwObjECol.Count;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in DrawingObjects.Count");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", nReturnValue.ToString());
                    m_log.LogFunctionEnd("DrawingObjects.Count");
                }
                return nReturnValue;
            }
        }



        /// <summary>
        /// Returns the DrawingObject object from the collection based on the index parameter.
        /// </summary>
        /// <param name="index">The number must be from 0 to Collection.Count-1.</param>
        /// <exception cref="Rad2dExpectedObjectIsNullException">Throw when DrawingObject is null.</exception>
        /// <exception cref="RAD2dNullReturned">Thrown when null is returned.</exception>
        public DrawingObjectBase this[int index]
        {
            get
            {
                // Negative indexes are rejected before logging and outside the try, so
                // RAD2dInvalidInput reaches the caller directly rather than through
                // HandleRADError.
                if (index < 0)
                {
                    throw new RAD2dInvalidInput("DrawingObjects.this, Index should be >= 0", m_log);
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("DrawingObjects.this", this, 1);
                    m_log.LogParameter("In", "System.Int32", index.ToString());
                }

                DrawingObjectBase oDrawingObject = null;

                try
                {
                    // Zero-based to 1-based conversion: index 2 asks COM for item 3.
                    object oInterDrawingObject = ComRadObject[index + 1];

                    if (null != oInterDrawingObject)
                    {
                        oDrawingObject = GetDrawingObject(oInterDrawingObject);
                    }
                    else
                    {
                        // A null COM item becomes RAD2dNullReturned inside the try, so it goes
                        // through HandleRADError like any other failure.
                        throw new RAD2dNullReturned("Failed to return a Drawing Object.", m_log);
                    }

                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in DrawingObjects.this");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oDrawingObject);
                    m_log.LogFunctionEnd("DrawingObjects.this");
                }

                // Every failure that does not throw earlier ends as
                // Rad2dExpectedObjectIsNullException, so this getter never returns null.
                if (null == oDrawingObject)
                {
                    throw new Rad2dExpectedObjectIsNullException("DrawingObjectBase is null", m_log);
                }

                return oDrawingObject;
            }
        }

        /// <summary>
        /// Returns the DrawingObject object from the collection based on the string index parameter.
        /// </summary>
        /// <param name="index">Must be as string value. The string should match the name of an element in the collection.</param>
        /// <exception cref="Rad2dExpectedObjectIsNullException">Thrown when DrawingObject is null.</exception>
        /// <exception cref="RAD2dNullReturned">Thrown when null is returned.</exception>
        public DrawingObjectBase this[string index]
        {
            get
            {
                DrawingObjectBase oDrawingObject = null;

                // Null and empty names are both refused up front, before logging, with
                // RAD2dInvalidInput raised outside the try.
                if (string.IsNullOrEmpty(index))
                {
                    throw new RAD2dInvalidInput("DrawingObjects.this, Name provided is NULL or Empty.", m_log);
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("DrawingObjects.this", this, 2);
                    m_log.LogParameter("In", "System.String", index);
                }

                try
                {
                    // The name is passed to the COM string indexer unchanged; matching it to an
                    // object is up to the COM side.
                    object oInterDrawingObject = ComRadObject[index];

                    if (null != oInterDrawingObject)
                    {
                        oDrawingObject = GetDrawingObject(oInterDrawingObject);
                    }
                    else
                    {
                        throw new RAD2dNullReturned("Failed to return a Drawing Object.", m_log);
                    }
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in DrawingObjects.this");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oDrawingObject);
                    m_log.LogFunctionEnd("DrawingObjects.this");
                }

                if (null == oDrawingObject)
                {
                    throw new Rad2dExpectedObjectIsNullException("DrawingObjectBase is null", m_log);
                }
                return oDrawingObject;
            }
        }

        #endregion //Members of DrawingObjects

        #region "RAD Methods"
        /// <summary>
        /// Gets the parent of the DrawingObjects object.
        /// </summary>
        /// <exception cref="Rad2dExpectedObjectIsNullException">Throw when parent is null.</exception>
        public override RADObject Parent
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("DrawingObjects.Parent", this, 1);
                }

                object oReturnValue = null;
                try
                {
                    // The owner is tried first as a Sheet and then as a Symbol2d, and the one that
                    // matches is mapped to its wrapper through the cache. Any other owner type
                    // raises an exception inside the try, so it reaches HandleRADError.
                    object oParent = ComRadObject.Parent;
                    Interop.RAD2D.Sheet oSheet = oParent as Interop.RAD2D.Sheet;
                    if (null != oSheet)
                    {
                        Sheet oSheetObj = (Sheet)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oSheet);
                        oReturnValue = oSheetObj;
                    }
                    else
                    {
                        Interop.RAD2D.Symbol2d oSymbol = oParent as Interop.RAD2D.Symbol2d;
                        if (null != oSymbol)
                        {
                            Symbol2d oSymbol2dObj = (Symbol2d)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oSymbol);
                            oReturnValue = oSymbol2dObj;
                        }
                        else
                        {
                            throw new Exception("Wrapper class not available for DrawingObjects parent.");
                        }
                    }
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in DrawingObjects.Parent");
                }
                finally
                {
                    // Logging sits in finally so that the Return and end entries are written even
                    // when HandleRADError throws.
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", oReturnValue);
                        m_log.LogFunctionEnd("DrawingObjects.Parent");
                    }
                }

                // A null result, for example from an unknown owner type that HandleRADError did
                // not rethrow, throws Rad2dExpectedObjectIsNullException. Otherwise the Sheet or
                // Symbol2d wrapper is returned as a RADObject.
                if (null == oReturnValue)
                {
                    throw new Rad2dExpectedObjectIsNullException("Parent is null", m_log);
                }
                return (RADObject)oReturnValue;
            }
        }
        #endregion //"RAD Methods"

        #region ICollection Members


        void System.Collections.ICollection.CopyTo(Array array, int index)
        {
            throw new NotImplementedException();
        }

        int System.Collections.ICollection.Count
        {
            get
            {
                // Reads the COM Count straight from the field, with no logging or error handling;
                // the public Count property wraps this call with both.
                return m_oComDrawingObjects.Count;
            }
        }

        bool System.Collections.ICollection.IsSynchronized
        {
            get { throw new NotImplementedException(); }
        }

        object System.Collections.ICollection.SyncRoot
        {
            get { throw new NotImplementedException(); }
        }

        #endregion

        #region IEnumerable Members

        /// <summary>
        /// Obtain an iterator for the collection class
        /// </summary>
        /// <returns>RemotableEnumerator<DrawingObjectBase, DrawingObjects>(this, false)</returns>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            // Created with null skipping turned off, so enumeration steps from index 0 to Count-1
            // through the public integer indexer, and each Current re-reads the item from COM.
            return new RemotableEnumerator<DrawingObjectBase, DrawingObjects>(this, false);
        }

        #endregion

        #region Clean-up
        internal void Dispose()
        {
            // SuppressFinalize after cleanup stops the finalizer from running Dispose(false)
            // later.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Cleans up resources
        /// </summary>
        protected void Dispose(bool bDisposing)
        {
            if (m_bDisposed == false)
            {
                // Child wrappers are disposed only on explicit disposal. On the finalizer path
                // they may already have been finalized, so only the COM reference is released.
                if (bDisposing)
                {
                    if (null != m_oDrawingObjectsCol)
                    {
                        // Dispose managed resources.
                        foreach (DrawingObjectBase obj in m_oDrawingObjectsCol)
                        {
                            obj.Dispose();
                        }
                        m_oDrawingObjectsCol.Clear();
                        m_oDrawingObjectsCol = null;
                    }
                }

                // Releases the collection's COM object fully and nulls the field, after which
                // access through ComRadObject reports the object as disposed.
                if (null != m_oComDrawingObjects)
                {
                    int retval = System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_oComDrawingObjects);
                    m_oComDrawingObjects = null;
                }

                m_bDisposed = true;
            }
        }
        #endregion Clean-up

        #region Enumerator

        /// <summary>
        /// Remotable iterator over the DrawingObjects collection
        /// </summary>
        private class RemotableEnumerator<TItemClass, TItemCollectionClass> : MarshalByRefObject, IEnumerator<TItemClass>
            where TItemClass : DrawingObjectBase
            where TItemCollectionClass : DrawingObjects
        {
            /// <summary>
            /// When true, MoveNext skips null items; this class always creates the enumerator with
            /// false.
            /// </summary>
            private bool m_bCheckForNullElement;
            private int m_Index;
            private TItemCollectionClass m_CollectionInstance;

            /// <summary>
            /// A null lease keeps the remoted enumerator from being disconnected when a default
            /// .NET Remoting lease would expire.
            /// </summary>
            public override object InitializeLifetimeService()
            {
                return null;
            }

            public RemotableEnumerator(TItemCollectionClass studColl, bool bCheckForNullEntity = false)
            {
                m_Index = -1;
                m_CollectionInstance = studColl;
                m_bCheckForNullElement = bCheckForNullEntity;
            }

            public TItemClass Current
            {
                get
                {
                    // Before the first MoveNext the index is -1, and the DrawingObjects indexer
                    // rejects that with RAD2dInvalidInput.
                    return (TItemClass)m_CollectionInstance[m_Index];
                }
            }

            /// <summary>
            /// Clears the position and the collection reference only; the DrawingObjects collection
            /// is not disposed.
            /// </summary>
            public void Dispose()
            {
                m_Index = -1;
                m_CollectionInstance = default(TItemCollectionClass);
            }

            object System.Collections.IEnumerator.Current
            {
                get
                {
                    // Only IndexOutOfRangeException is turned into InvalidOperationException.
                    // RAD2dInvalidInput and the exceptions the indexer raises through
                    // HandleRADError pass through unchanged.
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

            public bool MoveNext()
            {
                bool bResult = false;
                // Count is read through the logged public property on every call; an empty
                // collection ends enumeration without touching the index.
                if (m_CollectionInstance.Count == 0)
                {
                    return bResult;
                }

                if (m_bCheckForNullElement)
                {
                    TItemClass oItem = default(TItemClass);
                    do
                    {
                        m_Index++;
                        oItem = (TItemClass)m_CollectionInstance[m_Index];
                        if (null != oItem)
                        {
                            break;
                        }
                    } while (m_Index >= 0 && m_Index < m_CollectionInstance.Count);

                    if (null != oItem)
                    {
                        bResult = true;
                    }
                }
                else
                {
                    // Plain stepping: with Count 3 the index goes 0, 1, 2, 3, and the last call
                    // returns false.
                    m_Index++;
                    if (m_Index >= 0 && m_Index < m_CollectionInstance.Count)
                    {
                        bResult = true;
                    }
                }
                return bResult;
            }

            public void Reset()
            {
                throw new NotImplementedException();
            }
        }

        #endregion Enumerator
    }
}
