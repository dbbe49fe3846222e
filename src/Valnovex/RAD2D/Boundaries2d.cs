/*
 * Exposes a sheet's boundaries as an enumerable collection of Boundary2d wrappers over one COM
 * collection object. Every member follows one pattern: optionally log the call and its inputs,
 * reach the COM object through ComRadObject, and turn any COM result into a wrapper through
 * ApplicationStarter.WrapperCacheManager. Any exception goes to HandleRADError, and the return
 * value is logged at the end. Element access is zero-based on this side and shifted by one before
 * it reaches COM. Enumeration uses a nested MarshalByRefObject enumerator that calls back into the
 * int indexer and Count. Once Dispose has released the COM object, every member that needs it
 * throws Rad2dStalePointerException.
 */
using System;
using Valnovex.RAD2D.Exceptions;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;
using System.Linq;
using RadInterop = Valnovex.RAD2D.Interop.RAD2D;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// Implements IEnumerable&lt;Boundary2d&gt;, so foreach and LINQ walk the boundaries through
    /// RemotableEnumerator, one indexer call per element.
    /// </summary>
    public class Boundaries2d : RADObject, IEnumerable<Boundary2d>
    {
        /// <summary>
        /// The COM collection this wrapper owns. The constructor sets it once, and Dispose nulls it
        /// after FinalReleaseComObject, which is what makes ComRadObject report a stale pointer.
        /// </summary>
        private RadInterop.Boundaries2d m_oComRadBoundaries = null;
        private bool m_bDisposed = false; // To detect redundant calls 

        #region Public Properties

        /// <summary>
        /// Zero-based access: index 0 is sent to COM as 1, and index 2 as 3. A null COM element or
        /// a missing cached wrapper raises an exception that goes to HandleRADError; if that
        /// handler returns, the result is null.
        /// </summary>
        public Boundary2d this[int index]
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Boundaries2d.this", this, 1);
                    m_log.LogParameter("In", "System.Int32", index.ToString());
                }
                // Checked before the try, so a negative index throws RAD2dInvalidInput straight to
                // the caller, without passing through HandleRADError and without logging the
                // function end.
                if (index < 0)
                {
                    throw new RAD2dInvalidInput("Boundaries2d.this, Index should be >= 0", m_log);
                }
                Boundary2d oInstance = null;
                // Shifts from this wrapper's zero-based index to the one-based index the COM
                // collection uses.
                int i = index;
                i++;
                // Boxed into object because the interop indexer takes an object, the same
                // parameter the string overload fills with a name.
                object oIndex = i;
                try
                {
                    RadInterop.Boundary2d oComObject = ComRadObject[oIndex];
                    if (null != oComObject)
                    {
                        oInstance = GetBoundary(oComObject);
                        if (oInstance == null)
                            throw new RAD2dNullReturned("Boundaries2d.this failed", m_log);
                    }
                    else
                    {
                        throw new Rad2dExpectedObjectIsNullException("Boundaries2d.this[" + index.ToString() + "] failed to return a Boundary2d Object.");
                    }
                }
                catch (Exception e) { HandleRADError(e); }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oInstance);
                    m_log.LogFunctionEnd("Boundaries2d.this");
                }
                return oInstance;
            }
        }

        /// <summary>
        /// Looks up a boundary by a string key that is handed unchanged to the COM indexer. Null or
        /// empty keys are rejected before the try, so that exception reaches the caller directly.
        /// </summary>
        public Boundary2d this[string index]
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Boundaries2d.this", this, 1);
                    m_log.LogParameter("In", "System.String", index);
                }
                if (string.IsNullOrEmpty(index))
                {
                    throw new RAD2dInvalidInput("Boundaries2d.this, Index should not be null", m_log);
                }
                Boundary2d oInstance = null;

                object oIndex = index;
                try
                {
                    RadInterop.Boundary2d oComObject = ComRadObject[oIndex];
                    if (null != oComObject)
                    {
                        oInstance = GetBoundary(oComObject);
                        if (oInstance == null)
                            throw new RAD2dNullReturned("Boundaries2d.this failed", m_log);
                    }
                    else
                    {
                        throw new Rad2dExpectedObjectIsNullException("Boundaries2d.this[" + index.ToString() + "] failed to return a Boundary2d Object.");
                    }
                }
                catch (Exception e) { HandleRADError(e); }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oInstance);
                    m_log.LogFunctionEnd("Boundaries2d.this");
                }
                return oInstance;
            }
        }
        /// <summary>
        /// Creates a boundary from existing drawing objects and the point xFlood, yFlood. Unlike
        /// AddByObjectsEx and AddByPoints, a null COM result is not treated as an error here: the
        /// method just returns null.
        /// </summary>
        public Boundary2d AddByObjects(Collection<DrawingObjectBase> boundaryCollection, double xFlood, double yFlood)

        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Boundaries2d.AddByObjects", this, 4);
                m_log.LogParameter<DrawingObjectBase>("In", boundaryCollection);
                m_log.LogParameter("In", "System.Double", xFlood.ToString());
                m_log.LogParameter("In", "System.Double", yFlood.ToString());
            }
            // Each wrapper is reduced to its COM object, in the collection's order, because the
            // COM method takes raw objects plus an explicit count equal to this array's length.
            // The collection is dereferenced outside the try, so it must not be null.
            object[] oCollection = new object[boundaryCollection.Count];
            int index = 0;
            foreach (var drawingObject in boundaryCollection)
            {
                oCollection[index++] = drawingObject.ComRadObject;
            }

            Boundary2d oInstance = null;
            try
            {
                RadInterop.Boundary2d oComObject = ComRadObject.AddByObjects(boundaryCollection.Count, oCollection, xFlood, yFlood);

                if (oComObject != null)
                {
                    oInstance = GetBoundary(oComObject);
                }
            }
            catch (Exception e) { HandleRADError(e); }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", oInstance);
                m_log.LogFunctionEnd("Boundaries2d.AddByObjects");
            }
            return oInstance;
        }

        /// <summary>
        /// Same as AddByObjects with an extra tolerance passed through to COM. Here a null result,
        /// from COM or from the wrapper lookup, raises RAD2dNullReturned inside the try and so goes
        /// to HandleRADError.
        /// </summary>
        public Boundary2d AddByObjectsEx(Collection<DrawingObjectBase> boundaryCollection, double xFlood, double yFlood,
                              double tolerance)
        {
            object[] oCollection = new object[boundaryCollection.Count];

            int index = 0;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Boundaries2d.AddByObjectEx", this, 5);
                m_log.LogParameter<DrawingObjectBase>("In", boundaryCollection);
                m_log.LogParameter("In", "System.Double", xFlood.ToString());
                m_log.LogParameter("In", "System.Double", yFlood.ToString());
                m_log.LogParameter("In", "System.Double", tolerance.ToString());
            }
            foreach (var drawingObject in boundaryCollection)
            {
                oCollection[index++] = drawingObject.ComRadObject;
            }
            Boundary2d oInstance = null;
            try
            {
                RadInterop.Boundary2d oComObject = null;
                oComObject = ComRadObject.AddByObjectsEx(boundaryCollection.Count, oCollection, xFlood, yFlood, tolerance);
                oInstance = GetBoundary(oComObject);
                if (oInstance == null)
                {
                    throw new RAD2dNullReturned("Boundaries2d.AddByObjectEx failed", m_log);
                }
            }
            catch (Exception e) { HandleRADError(e); }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", oInstance);
                m_log.LogFunctionEnd("Boundaries2d.AddByObjectEx");
            }
            return oInstance;
        }

        /// <summary>
        /// Creates a boundary from a coordinate array; neither PointCount nor Points is validated
        /// here, and both go to COM unchanged. Points is passed by ref, so any array the COM method
        /// assigns reaches the caller's variable.
        /// </summary>
        public Boundary2d AddByPoints(int PointCount, ref double[] Points)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Boundaries2d.AddByPoints", this, 3);
                m_log.LogParameter("In", "System.Int32", PointCount.ToString());
                m_log.LogParameter<double>("In", Points);
            }
            Boundary2d oInstance = null;
            try
            {
                RadInterop.Boundary2d oComObject = null;
                oComObject = ComRadObject.AddByPoints(PointCount, ref Points);
                oInstance = GetBoundary(oComObject);
                if (oInstance == null)
                {
                    throw new RAD2dNullReturned("Boundaries2d.AddByPoints failed", m_log);
                }
            }
            catch (Exception e) { HandleRADError(e); }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", oInstance);
                m_log.LogFunctionEnd("Boundaries2d.AddByPoints");
            }
            return oInstance;
        }
        /// <summary>
        /// Returns the cached wrapper for the COM object's Application, cast to WrapperApplication.
        /// If the cache has no wrapper, RAD2dNullReturned goes to HandleRADError.
        /// </summary>
        public WrapperApplication Application
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Boundaries2d.Application", this, 1);
                }
                WrapperApplication oReturn = null;
                try
                {
                    Object oInstance = ComRadObject.Application;
                    oReturn = (WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oInstance);
                    if (oReturn == null)
                        throw new RAD2dNullReturned("Boundaries2d.Application failed", m_log);
                }
                catch (Exception e) { HandleRADError(e); }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oReturn);
                    m_log.LogFunctionEnd("Boundaries2d.Application");
                }
                return oReturn;
            }
        }

        /// <summary>
        /// Read live from COM on every call, including on each MoveNext of the enumerator. If the
        /// read fails and HandleRADError returns, the result is 0, which also ends enumeration at
        /// once.
        /// </summary>
        public int Count
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Boundaries2d.Count", this, 1);
                }
                int returnValue = 0;
                try
                {
                    returnValue = ComRadObject.Count;

                }
                catch (Exception e) { HandleRADError(e); }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", returnValue.ToString());
                    m_log.LogFunctionEnd("Boundaries2d.Count");
                }
                return returnValue;
            }
        }

        /// <summary>
        /// Declared as RADObject to match the base, but the value is the Sheet wrapper cached for
        /// the COM Parent, or null after a handled error.
        /// </summary>
        public override RADObject Parent
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Boundaries2d.Parent", this, 1);
                }
                Sheet oReturn = null;
                try
                {
                    RadInterop.Sheet oInstance = ComRadObject.Parent;
                    oReturn = (Sheet)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oInstance);
                    if (oReturn == null)
                        throw new RAD2dNullReturned("Boundaries2d.Parent", m_log);
                }
                catch (Exception e) { HandleRADError(e); }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oReturn);
                    m_log.LogFunctionEnd("Boundaries2d.Parent");
                }
                return oReturn;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns an enumerator which derived classes can override to return their
        /// own enumerability.
        /// </summary>
        /// <returns>An enumerator for the specified type.</returns>
        public IEnumerator<Boundary2d> GetEnumerator()
        {
            // Each enumerator starts before the first element with null-element skipping off, so
            // positions 0 to Count − 1 are each read through this[int], with its COM call and
            // logging.
            return new RemotableEnumerator<Boundary2d, Boundaries2d>(this);
        }

        /// <summary>
        /// Returns an enumerator which derived classes can override to return their
        /// own enumerability.
        /// </summary>
        /// <returns>An enumerator for the specified type.</returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        /// <summary>
        /// Disposes the current instance of the <see cref="Boundaries2d"/> class.
        /// </summary>
        internal void Dispose()
        {
            // Releases the COM collection now; SuppressFinalize stops the finalizer from running
            // Dispose(false) later.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="bDisposing">
        /// <c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.
        /// </param>
        private void Dispose(bool bDisposing)
        {
            int oRefCount;
            if (!m_bDisposed)
            {
                // FinalReleaseComObject drops every runtime-callable-wrapper reference to the
                // collection at once, so any other .NET reference to this same COM object becomes
                // unusable too.
                if (m_oComRadBoundaries != null)
                {
                    oRefCount = Marshal.FinalReleaseComObject(m_oComRadBoundaries);
                    m_oComRadBoundaries = null;
                }

                // Set even when there was nothing to release, so later calls, including the
                // finalizer's, do nothing.
                m_bDisposed = true;
            }
        }

        ~Boundaries2d()
        {
            // Runs the same release as Dispose; the bDisposing argument does not change what
            // Dispose(bool) does.
            Dispose(false);
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Takes ownership of the COM collection without checking it; passing null leaves every
        /// COM-backed member throwing Rad2dStalePointerException.
        /// </summary>
        internal Boundaries2d(RadInterop.Boundaries2d oComRadBoundaries)
        {
            m_oComRadBoundaries = oComRadBoundaries;
        }

        /// <summary>
        /// The single gate to the COM collection. Every member reads it here, so after Dispose they
        /// fail with a stale-pointer exception instead of touching a released object.
        /// </summary>
        private RadInterop.Boundaries2d ComRadObject
        {
            get
            {
                if (m_oComRadBoundaries == null)
                {
                    throw new Rad2dStalePointerException("The underlying COM Groups object is invalid/stale.", m_log);
                }
                return m_oComRadBoundaries;
            }
        }

        /// <summary>
        /// Hands the raw COM collection to callers that need it, with the same stale check as
        /// ComRadObject.
        /// </summary>
        internal override object ComfromNet()
        {
            return ComRadObject;
        }

        /// <summary>
        /// Maps a COM boundary to its wrapper through the shared cache. A null result passes
        /// through for the caller to handle, while a cached object of another type makes the cast
        /// throw InvalidCastException.
        /// </summary>
        internal Boundary2d GetBoundary(RadInterop.Boundary2d oComRadBoundary2d)
        {
            Boundary2d oInstance = null;
            oInstance = (Boundary2d)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComRadBoundary2d);
            return oInstance;
        }

        #endregion

        #region Remotable enumerator class
        /// <summary>
        /// Defines a remoting safe concrete enumerator to derived classes.
        /// </summary>
        /// <typeparam name="TItemClass">The type of the item to enumerate.</typeparam>
        /// <typeparam name="TItemCollectionClass">The type of the item collection class.</typeparam>
        private class RemotableEnumerator<TItemClass, TItemCollectionClass> : MarshalByRefObject, IEnumerator<TItemClass>
            where TItemClass : Boundary2d
            where TItemCollectionClass: Boundaries2d
        {
            #region Private Members

            /// <summary>
            /// The enumerator identifier.
            /// </summary>
            private int m_Index;

            /// <summary>
            /// The associated collection instance.
            /// </summary>
            private TItemCollectionClass m_CollectionInstance;

            /// <summary>
            /// When true, MoveNext steps past positions whose element is null instead of stopping
            /// on them; GetEnumerator leaves it false.
            /// </summary>
            private bool m_bCheckForNullElement;
            #endregion

            #region IEnumerator implementation
            /// <summary>
            /// Obtains a lifetime service object to control the lifetime policy for this instance.
            /// </summary>
            /// <returns>
            /// An <see cref="T:System.Runtime.Remoting.Lifetime.ILease"/> used to control the lifetime policy for this instance.
            /// This is the current lifetime service object for this instance if one exists; otherwise,
            /// a new lifetime service object initialized to the value of the
            /// <see cref="P:System.Runtime.Remoting.Lifetime.LifetimeServices.LeaseManagerPollTime"/> property.
            /// </returns>
            public override object InitializeLifetimeService()
            {
                // Return null to indicate never expire.
                return null;
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="RemotableEnumerator{TItemClass, TItemCollectionClass}"/> class.
            /// </summary>
            /// <param name="studColl">The collection instance.</param>
            /// <param name="bCheckForNullEntity">True if enumerator checks for null element.</param>
            public RemotableEnumerator(TItemCollectionClass studColl, bool bCheckForNullEntity = false)
            {
                // -1 is the position before the first element, so MoveNext must run once before
                // Current is valid. Reading Current at -1 makes the indexer throw
                // RAD2dInvalidInput.
                this.m_Index = -1;
                this.m_CollectionInstance = studColl;
                m_bCheckForNullElement = bCheckForNullEntity;
            }

            #endregion

            #region IEnumerator<TItemClass> Members


            /// <summary>
            /// Gets the item at the current position.
            /// </summary>
            TItemClass IEnumerator<TItemClass>.Current
            {
                get { return Current; }
            }

            /// <summary>
            /// Gets the current element in the collection.
            /// </summary>
            public TItemClass Current
            {
                get
                {
                    // Each read goes back to the collection's indexer, so the element is fetched
                    // from COM again rather than held by the enumerator.
                    return (TItemClass)m_CollectionInstance[m_Index];
                }
            }
            #endregion

            #region IDisposable Members

            /// <summary>
            /// Disposes the current instance of the <see cref="RemotableEnumerator{TItemClass, TItemCollectionClass}"/> class.
            /// </summary>
            public void Dispose()
            {
                // Drops only the collection reference; the collection and its COM object stay
                // alive and are not disposed.
                this.m_Index = -1;
                this.m_CollectionInstance = null;
            }

            #endregion

            #region IEnumerator Members

            /// <summary>
            /// Gets the current element in the collection.
            /// </summary>
            object IEnumerator.Current
            {
                get
                {
                    try
                    {
                        // An IndexOutOfRangeException from the indexer is turned into
                        // InvalidOperationException, the IEnumerator convention for a position
                        // outside the collection; other exceptions pass through unchanged.
                        return (TItemClass)m_CollectionInstance[m_Index];
                    }
                    catch (IndexOutOfRangeException)
                    {
                        throw new InvalidOperationException();
                    }
                }
            }

            /// <summary>
            /// Advances the enumerator to the next element of the collection.
            /// </summary>
            /// <returns>
            /// An object that can be used to iterate through the collection.
            /// </returns>
            public bool MoveNext()
            {
                bool isValid = false;
                // An empty collection ends enumeration without moving the index.
                if (m_CollectionInstance.Count == 0)
                    return isValid;
                if (m_bCheckForNullElement)
                {
                    TItemClass oCurrent = null;
                    // Advances until a non-null element is found; if none is, oCurrent stays null
                    // and the result is false.
                    do
                    {
                        m_Index++;
                        oCurrent = (TItemClass)m_CollectionInstance[m_Index];
                        if (oCurrent != null)
                            break;
                    } while (m_Index >= 0 && m_Index < m_CollectionInstance.Count);

                    if (oCurrent != null)
                        isValid = true;
                }
                else
                {
                    // Plain mode: with Count 3, successive calls move the index to 0, 1 and 2 and
                    // return true, then to 3 and return false.
                    m_Index++;
                    if (m_Index >= 0 && m_Index < m_CollectionInstance.Count)
                        isValid = true;
                }
                return isValid;
            }

            /// <summary>
            /// Sets the enumerator to its initial position, which is before the first element in the collection.
            /// </summary>
            public void Reset()
            {
                // Back to the start position, so the next MoveNext reads index 0 again.
                this.m_Index = -1;
            }
            #endregion
        }
        #endregion
    }
}
