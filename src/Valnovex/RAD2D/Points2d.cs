/*
 * Wraps a COM points collection so that clients work with zero-based, logged, cached wrapper
 * objects. Every member reaches the COM object through ComRadObject, which throws once Dispose has
 * released and cleared it. Any COM point, sheet or application that comes back is turned into its
 * wrapper through the shared wrapper cache. Add, AddByGeometry and most getters wrap their COM
 * calls in try/catch and pass failures to HandleRADError; when that returns instead of throwing,
 * the member returns null or zero. Enumeration runs through a MarshalByRefObject enumerator that
 * calls back into the integer indexer and Count, so remote clients iterate through a proxy.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Valnovex.RAD2D.Exceptions;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Runtime.Remoting;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// This class represents the collection of Points2d
    /// </summary>
    public class Points2d : RADObject, IEnumerable<Point2d>
    {
        #region private variables

        /// <summary>
        /// COM object which this wrapper is holding
        /// </summary>
        private Interop.RAD2D.Points2d m_oComRadPoints2d = null;

        /// <summary>
        /// Is this object disposed
        /// </summary>
        private bool m_bDisposed = false;

        #endregion private variables

        #region public functions

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="oComRadPoints2d">COM object that this wrapper will be holding</param>
        internal Points2d(Interop.RAD2D.Points2d oComRadPoints2d)
        {
            // Holds the COM reference as given; a null here is not rejected now, but it makes
            // every later member throw through ComRadObject.
            m_oComRadPoints2d = oComRadPoints2d;
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~Points2d()
        {
            // Runs only when Dispose was never called, since the internal Dispose suppresses
            // finalization; it takes the same release path as an explicit Dispose.
            Dispose(false);
        }

        #region properties

        /// <summary>
        /// Internal property, my not work always as expected, use with caution 
        /// </summary>
        private Interop.RAD2D.Points2d ComRadObject
        {
            get
            {
                // Null means either the wrapper was built with no COM object or Dispose has
                // already released it; every member goes through this check, so neither case
                // reaches the COM layer.
                if (null == m_oComRadPoints2d)
                {
                    throw new Rad2dStalePointerException("Points2d is invalid/stale.");
                }
                return m_oComRadPoints2d;
            }
        }

        /// <summary>
        /// Get the internal COM object from wrapper
        /// </summary>
        /// <returns></returns>
        internal override object ComfromNet()
        {
            // Goes through ComRadObject rather than the field, so asking a disposed wrapper for
            // its COM object throws the stale-pointer exception instead of returning null.
            return ComRadObject;
        }

        /// <summary>
        /// Get Point2d Wrapper from Interop.Point2d object
        /// </summary>
        /// <param name="oComRadPoint2d">Interop.Point2d object for which we need to get the Point2d Wrapper object.</param>
        /// <returns>Point2d wrapper object for given Interop.Point2d object </returns>
        internal Point2d GetPoint2d(Interop.RAD2D.Point2d oComRadPoint2d)
        {
            // The cache hands back the wrapper it holds for this COM point; the cast assumes the
            // cache stores a Point2d for any COM point.
            Point2d internalComRadPoint2dobj = (Point2d)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComRadPoint2d);
            return internalComRadPoint2dobj;
        }
        #endregion properties

        #region methods

        /// <summary>
        /// Adds one Point to Sheet from its coordinates
        /// </summary>
        /// <param name="x">X-Coordinate of the Point</param>
        /// <param name="y">Y-Coordinate of the Point</param>
        /// <returns>Point2d wrapper object for new point.</returns>
        public Point2d Add(double x, double y)
        {
            // Logging is checked once on entry and again before return; the parameter values are
            // recorded as strings together with their type names.
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Points2d.Add", this, 3);
                m_log.LogParameter("In", typeof(System.Double).ToString(), x.ToString());
                m_log.LogParameter("In", typeof(System.Double).ToString(), y.ToString());
            }
            Point2d oNewRadPoint2d = null;
            try
            {
                // The COM collection creates the point on the sheet and returns it; a null result
                // is turned into an exception so that it follows the same error path as a COM
                // failure.
                Interop.RAD2D.Point2d oInternalComRadPoint2d = ComRadObject.Add(x, y);
                if (null == oInternalComRadPoint2d)
                {
                    throw new Exceptions.Rad2dInvalidComObject("Points2d.AddByCenter method returned null COM object",m_log);
                }

                oNewRadPoint2d = GetPoint2d(oInternalComRadPoint2d);
            }
            catch (System.Exception ex)
            {
                string strMessage = "Error in Points2d.Add wrapper method";
                // If HandleRADError returns instead of throwing, oNewRadPoint2d is still null and
                // the caller receives null.
                HandleRADError(ex, strMessage);
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", oNewRadPoint2d);
                m_log.LogFunctionEnd("Points2d.Add");
            }
            return oNewRadPoint2d;
        }

       
        /// <summary>
        ///  Adds one Point to Sheet from PointGeometry2d object
        /// </summary>
        /// <param name="geomObj">Point geometry</param>
        /// <returns>Point2d wrapper object for new point.</returns>
        public Point2d AddByGeometry(PointGeometry2d geomObj)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Points2d.AddByGeometry", this, 2);
                m_log.LogParameter("In", geomObj);
            }

            Point2d oNewRadPoint2d = null;
            try
            {
                // The geometry wrapper must supply its underlying COM geometry, because the COM
                // collection accepts only its own types; a null geomObj throws
                // NullReferenceException here, which the catch passes to HandleRADError.
                Interop.RAD2D.PointGeometry2d internalRadEllipse2dGeometry = geomObj.GetInternalComRadPointGeometry2d();
                if (null == internalRadEllipse2dGeometry)
                {
                    throw new Exceptions.Rad2dInvalidComObject("GetInternalComRadEllipseGeometry2d method returned null object", m_log);
                }

                // Passes the COM geometry to the COM collection, which creates the point on the
                // sheet.
                Interop.RAD2D.Point2d internalRadEllipse2dObj = ComRadObject.AddByGeometry(internalRadEllipse2dGeometry);

                if (null == internalRadEllipse2dObj)
                {
                    throw new Exceptions.Rad2dInvalidComObject("AddByGeometry method returned null object", m_log);
                }

                oNewRadPoint2d = GetPoint2d(internalRadEllipse2dObj);

                // The wrapper from the cache is checked for null as well, so an empty cache result
                // also reaches HandleRADError.
                if (null == oNewRadPoint2d)
                {
                    throw new Exceptions.RAD2dNullReturned("Ellipse2d object retrieved is null", m_log);
                }

            }
            catch (Exception ex)
            {
                string strMessage = "Error in Points2d.AddByGeometry wrapper method";
                HandleRADError(ex, strMessage);
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", oNewRadPoint2d);
                m_log.LogFunctionEnd("Points2d.AddByGeometry");
            }
            return oNewRadPoint2d;
        }

        #endregion methods

        #region properties

        /// <summary>
        /// Gets the Application
        /// </summary>
        public Object Application
        {
            get
            {
                WrapperApplication wrapperApplication = null;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Points2d.Application", this, 1);
                }
                try
                {
                    // The COM Application comes back as a plain object; a null is turned into an
                    // exception before the cache lookup.
                    Object objApplication = ComRadObject.Application;
                    if (null == objApplication)
                    {
                        throw new Exceptions.Rad2dInvalidComObject("Application method returned null object", m_log);
                    }
                    // The cache wrapper is cast to WrapperApplication, so a wrapper of any other
                    // type throws InvalidCastException, which the catch below handles.
                    wrapperApplication = (WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(objApplication);
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in Points2d.Application wrapper method");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", wrapperApplication);
                    m_log.LogFunctionEnd("Points2d.Application");
                }
                return wrapperApplication;
            }
        }

        /// <summary>
        /// Gets the Count property
        /// </summary>
        public int Count
        {
            get
            {
                int Count = 0;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Points2d.Count", this, 1);
                }
                try
                {
                    // Read fresh from COM on every call, so the value reflects points added or
                    // removed since the last read; the enumerator relies on this in MoveNext.
                    Count = ComRadObject.Count;
                }
                catch (Exception ex)
                {
                    // If HandleRADError returns, Count stays 0, so an enumerator sees an empty
                    // collection.
                    HandleRADError(ex, "Error in Points2d.Count wrapper method");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", typeof(int).ToString(), Count.ToString());
                    m_log.LogFunctionEnd("Points2d.Count");
                }

                return Count;
            }
        }

        /// <summary>
        /// Gets the Point2d object from collection
        /// </summary>
        /// <param name="index">Index of the point2d object in the collection</param>
        /// <returns></returns>
        public Point2d this[int index]
        {
            get
            {
                // Asks the log directly rather than reading m_bIsLogging; the result is kept in a
                // local so that the start and end entries match.
                bool bIsLogging = m_log.IsLogging();
                if (bIsLogging)
                {
                    m_log.LogFunctionStart("Points2d.this", this, 2);
                    m_log.LogParameter("In", typeof(int).ToString(), index.ToString());
                }
                // A negative index is rejected before the try block, so this exception goes
                // straight to the caller instead of through HandleRADError.
                if (index < 0)
                {
                    throw new RAD2dInvalidInput("Points2d.this, Index should be >= 0", m_log);
                }
                Point2d oPoint2d = null;

                try
                {
                    // The wrapper indexer is zero-based and the COM indexer is given index + 1;
                    // for example, index 0 reads COM item 1 and index Count - 1 reads COM item
                    // Count.
                    Interop.RAD2D.Point2d oComRadPoint2d = ComRadObject[index + 1];
                    if (null != oComRadPoint2d)
                    {
                        oPoint2d = GetPoint2d(oComRadPoint2d);
                    }
                    else
                    {
                        // A null COM item is turned into an exception so that it reaches
                        // HandleRADError in the same way as a COM failure.
                        throw new Rad2dExpectedObjectIsNullException("Points2d.this[" + index.ToString() + "] failed to return a Point2d Object.");
                    }
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in Points2d.this wrapper method");
                }
                if (bIsLogging)
                {
                    m_log.LogParameter("Return", oPoint2d);
                    m_log.LogFunctionEnd("Points2d.this");
                }
                return oPoint2d;
            }
        }

        /// <summary>
        /// Gets the Point2d object from collection
        /// </summary>
        /// <param name="index">name string of the point2d object in the collection</param>
        /// <returns></returns>

        public Point2d this[string index]
        {
            get
            {
                bool bIsLogging = m_log.IsLogging();
                if (bIsLogging)
                {
                    m_log.LogFunctionStart("Points2d.this", this, 2);
                    // A null name is logged as an empty string, because the null check below runs
                    // only after logging.
                    m_log.LogParameter("In", typeof(string).ToString(), index ?? string.Empty);
                }

                // Only null is rejected here; an empty or unknown name is passed to the COM
                // collection, and a null result or COM error from it goes through HandleRADError.
                if (null == index)
                {
                    throw new RAD2dInvalidInput("Points2d.this, Index should not be null", m_log);
                }
                Point2d oPoint2d = null;

                try
                {
                    // Looks the point up by name in the COM collection; no index shift applies
                    // here.
                    Interop.RAD2D.Point2d oComRadPoint2d = ComRadObject[index];

                    if (null != oComRadPoint2d)
                    {
                        oPoint2d = GetPoint2d(oComRadPoint2d);
                    }
                    else
                    {
                        throw new Rad2dExpectedObjectIsNullException("Points2d.this[" + index.ToString() + "] failed to return a Point2d Object.");
                    }
                }
                catch (Exception ex)
                {
                    string strMessage = "Points2d.this[" + index.ToString() + "] failed to return a Ellipse2d Object.";
                    HandleRADError(ex, strMessage);
                }

                if (bIsLogging)
                {
                    m_log.LogParameter("Return", oPoint2d);
                    m_log.LogFunctionEnd("Points2d.this");
                }
                return oPoint2d;
            }
        }

        /// <summary>
        /// Gets the Sheet that holds this collection
        /// </summary>
        public override RADObject Parent
        {
            get
            {
                bool bIsLogging = m_log.IsLogging();
                if (bIsLogging)
                {
                    m_log.LogFunctionStart("Points2d.Parent", this, 1);
                }
                // There is no try block here, so a stale pointer or COM error from Parent reaches
                // the caller directly, without HandleRADError.
                Interop.RAD2D.Sheet objSheet = this.ComRadObject.Parent;

                // The cache wrapper is cast to Sheet, the type declared for this collection's COM
                // parent.
                Sheet wrapperSheet = (Sheet)ApplicationStarter.WrapperCacheManager.GetWrappedObject(objSheet);

                if (bIsLogging)
                {
                    m_log.LogParameter("Return", wrapperSheet);
                    m_log.LogFunctionEnd("Points2d.Parent");
                }
                return wrapperSheet;
            }
        }
        #endregion properties

        #region Remotable Enumerator Class
        /// <summary>
        /// This class is used to enumerate over the Entity collection over .Net remoting interface.
        /// </summary>
        /// <typeparam name="TItemClass"></typeparam>
        /// <typeparam name="TItemCollectionClass"></typeparam>
        private class RemotableEnumerator<TItemClass, TItemCollectionClass> : MarshalByRefObject, IEnumerator<TItemClass>
            where TItemClass : Point2d
            where TItemCollectionClass : Points2d
        {
            /// <summary>
            /// Keeps the remoted enumerator alive for as long as it is referenced
            /// </summary>
            /// <returns>null for an infinite lifetime</returns>
            public override object InitializeLifetimeService()
            {
                // A null lease gives the remoted enumerator an infinite lifetime, so the remoting
                // lifetime service never disconnects it between a client's MoveNext calls.
                return null;
            }

            /// <summary>
            /// This function will construct Enumarator object
            /// </summary>
            /// <param name="studColl"></param>
            /// <param name="bCheckForNullEntity"></param>
            public RemotableEnumerator(TItemCollectionClass studColl, bool bCheckForNullEntity = false)
            {
                // Starts before the first element, so the first MoveNext moves to index 0.
                m_Index = -1;
                m_CollectionInstance = studColl;
                // GetEnumerator leaves this false, so the null-skipping path in MoveNext runs only
                // for enumerators built with true.
                m_bCheckForNullElement = bCheckForNullEntity;
            }

            /// <summary>
            /// Function to return the current object in the collection
            /// </summary>
            public TItemClass Current
            {
                get
                {
                    // Reads through the zero-based wrapper indexer on each access, so every read
                    // makes a COM call and returns the cached wrapper rather than a stored copy;
                    // before the first MoveNext, m_Index is -1 and the indexer rejects it.
                    return (TItemClass)m_CollectionInstance[m_Index];
                }
            }

            /// <summary>
            /// Function to dispose the Collection object
            /// </summary>
            public void Dispose()
            {
                // After this, the collection reference is null, so Current and MoveNext throw
                // NullReferenceException; the enumerator must not be used again.
                m_Index = -1;
                m_CollectionInstance = null;
                RemotingServices.Disconnect(this);
            }

            /// <summary>
            /// Function to get the object
            /// </summary>
            Object IEnumerator.Current
            {
                get
                {
                    try
                    {
                        // Only IndexOutOfRangeException becomes InvalidOperationException; other
                        // exceptions from the indexer pass through unchanged.
                        return (TItemClass)m_CollectionInstance[m_Index];
                    }
                    catch (IndexOutOfRangeException)
                    {
                        throw new InvalidOperationException();
                    }
                }
            }

            /// <summary>
            /// Function to move the enumerator pointer to next element
            /// </summary>
            /// <returns></returns>
            public bool MoveNext()
            {
                bool bNextEntityPresent = false;

                // Count is read from COM on every call; for an empty collection this returns false
                // without moving m_Index.
                if (m_CollectionInstance.Count == 0)
                {
                    return bNextEntityPresent;
                }

                if (m_bCheckForNullElement)
                {
                    TItemClass oStud;
                    // Advances until the indexer yields a non-null wrapper or m_Index leaves the
                    // range 0 to Count - 1.
                    do
                    {
                        m_Index++;
                        oStud = (TItemClass)m_CollectionInstance[m_Index];

                        if (oStud != default(TItemClass))
                        {
                            break;
                        }

                    } while (m_Index >= 0 && m_Index < m_CollectionInstance.Count);

                    // Returns true only when the last element fetched was non-null; if every
                    // remaining item is null, the loop ends and false is returned.
                    if (oStud != default(TItemClass))
                    {
                        bNextEntityPresent = true;
                    }
                }
                else
                {
                    // For Count 3, successive calls move m_Index to 0, 1 and 2 and return true,
                    // then move it to 3 and return false.
                    m_Index++;
                    if (m_Index >= 0 && m_Index < m_CollectionInstance.Count)
                    {
                        bNextEntityPresent = true;
                    }
                }
                return bNextEntityPresent;
            }

            /// <summary>
            /// Resetting the enumerator is not supported
            /// </summary>
            public void Reset()
            {
                // A fresh enumerator from GetEnumerator starts again at -1, which is the only way
                // to restart an iteration.
                throw new NotSupportedException();
            }

            #region private variables

            /// <summary>
            /// Flag to specify that we have to check the stud entity for NULL value before traversing to next entity
            /// </summary>
            private bool m_bCheckForNullElement;

            /// <summary>
            /// Index of current element in collection
            /// </summary>
            private int m_Index;

            /// <summary>
            /// Collection object on which we will iterate.
            /// </summary>
            private TItemCollectionClass m_CollectionInstance;

            #endregion private variables
        }
        #endregion Remotable Enumerator Class


        #region Interface Implementation

        /// <summary>
        /// Get the IEnumerator interface for the collection to enmurate over the members
        /// </summary>
        /// <returns>IEnumerator interface for the collection to enmurate over the members</returns>
        public IEnumerator<Point2d> GetEnumerator()
        {
            // Each call builds a new enumerator over this live collection with null checking
            // turned off; changes made during iteration are seen, because Count and the items are
            // read from COM at each step.
            return new RemotableEnumerator<Point2d, Points2d>(this);
        }

        /// <summary>
        /// Gets the enumerator to enumerate over the collection 
        /// </summary>
        /// <returns></returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            // Returns the same remotable enumerator as the generic version.
            return GetEnumerator();
        }
        #endregion

        #region internal functions

        /// <summary>
        /// API to Dispose the object
        /// </summary>
        internal void Dispose()
        {
            // Releases the COM object now and then suppresses the finalizer, so the release runs
            // only once.
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        #endregion internal functions

        #endregion public functions

        #region private functions

        /// <summary>
        /// Disposes of the object and all the resources used in the object.
        /// </summary>
        /// <param name="bDisposing">
        /// TRUE/1 when called from a we will have access to manage object and unmanaged object FALSE if called from GC finalizer thread we will only have access to unmanaged object
        /// </param>
        private void Dispose(bool bDisposing)
        {
            // The flag makes repeated calls do nothing, including the finalizer after an explicit
            // Dispose.
            if (!m_bDisposed)
            {
                if (m_oComRadPoints2d != null)
                {
                    // FinalReleaseComObject drops the runtime callable wrapper's reference count
                    // to zero at once, so any other managed reference to the same runtime callable
                    // wrapper can no longer call through it.
                    int actual = Marshal.FinalReleaseComObject(m_oComRadPoints2d);
                    // Clearing the field makes ComRadObject throw the stale-pointer exception on
                    // any later use of this wrapper.
                    m_oComRadPoints2d = null;
                }
                m_bDisposed = true;

            }
        }
        #endregion private functions
    }
}
