/*
 * Wraps a COM arc collection from the drafting engine so managed callers can add arcs, count them,
 * fetch them by zero-based position or by name, and enumerate them. Every public member follows
 * the same pattern. It optionally logs the call and its inputs, then reaches the COM object
 * through ComRadObject. It checks every COM result for null, turns returned COM arcs into managed
 * Arc2d wrappers through the shared wrapper cache, and sends any exception to HandleRADError. The
 * COM reference is held until Dispose or the finalizer releases it, after which every member fails
 * with a stale pointer error. Enumeration uses a nested remotable enumerator that reads items back
 * through this class's own indexer and Count.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;

using System.Runtime.InteropServices;
using Valnovex.RAD2D.Exceptions;
using Valnovex.RAD2D.Logging;
using Valnovex.RAD2D.Interop.RAD2D;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// Implements IEnumerable&lt;Arc2d&gt; so arcs can be walked with foreach; the enumerator it
    /// hands out is a MarshalByRefObject, so iteration can also run across a remoting boundary.
    /// </summary>
    public class Arcs2d : RADObject, IEnumerable<Arc2d>
    {
        /// <summary>
        /// The wrapped COM collection; set once by the constructor and set to null only by Dispose,
        /// which is how ComRadObject detects use after release.
        /// </summary>
        private Interop.RAD2D.Arcs2d m_oComRadArcs2d = null;

        // This is used to determine if Dispose has already been called for this instance.  (See Dispose)
        private bool m_bDisposed = false;

        /// <summary>
        /// Internal, so only code in this assembly creates the wrapper; the COM reference is stored
        /// without a check, so a null argument surfaces later as a stale pointer exception on first
        /// use.
        /// </summary>
        internal Arcs2d(Interop.RAD2D.Arcs2d oComRadArcs2d)
        {
            m_oComRadArcs2d = oComRadArcs2d;
        }

        // Destructor, called by runtime
        ~Arcs2d()
        {
            // Passes false because the finalizer thread may run after other managed objects are
            // already finalized; the COM reference is still released on this path.
            Dispose(false);
        }

        /// <summary>
        /// Single access point for the COM collection: every member goes through it, so once
        /// Dispose has set the field to null any later call throws Rad2dStalePointerException
        /// instead of calling a released object.
        /// </summary>
        private Interop.RAD2D.Arcs2d ComRadObject
        {
            get
            {
                if (m_oComRadArcs2d == null)
                {
                    throw new Rad2dStalePointerException("The underlying COM Arcs2d object is invalid/stale.");
                }
                return m_oComRadArcs2d;
            }

        }

        /// <summary>
        /// Hands the raw COM collection to shared wrapper code; it uses the checked property, so it
        /// throws if called after Dispose.
        /// </summary>
        internal override object ComfromNet()
        {
            return ComRadObject;
        }

        /// <summary>
        /// Maps a COM arc to its managed Arc2d through the application's wrapper cache, tagged as
        /// RADARC2D; every add method and both indexers go through it, so arcs are always returned
        /// as cache-supplied wrappers.
        /// </summary>
        internal Arc2d GetArc2d(Interop.RAD2D.Arc2d oComRadArc2d)
        {
            Arc2d oArc2d = (Arc2d)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComRadArc2d, (Interop.RAD2D.ObjectType)ObjectType.igArc2d);
            return oArc2d;
        }

        #region Arcs2d Members
        /// <summary>
        /// Builds a fillet arc of the given radius between two existing drawing objects. Both
        /// objects are unwrapped to their COM objects and null-checked before the engine is called;
        /// Radius, the two direction values and vbTrim are passed to the engine unchanged.
        /// </summary>
        public Arc2d AddAsFillet(DrawingObjectBase object1, DrawingObjectBase object2, double Radius, double xDirection, double yDirection, bool vbTrim)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Arcs2d.AddAsFillet", this, 6);
                m_log.LogParameter("In", object1);
                m_log.LogParameter("In", object2);
                m_log.LogParameter("In", "System.Double", Radius.ToString());
                m_log.LogParameter("In", "System.Double", xDirection.ToString());
                m_log.LogParameter("In", "System.Double", yDirection.ToString());
                m_log.LogParameter("In", "System.Boolean", vbTrim.ToString());
            }
            Arc2d oArc2d = null;
            object objCOMObj1 = null;
            object objCOMObj2 = null;
            try
            {
                // A null object1 or object2 raises NullReferenceException here, which the catch
                // below also sends to HandleRADError.
                objCOMObj1 = object1.ComRadObject;
                if (objCOMObj1 == null)
                {
                    throw new Rad2dInvalidComObject("object retrieved from COM is null", m_log);
                }
                objCOMObj2 = object2.ComRadObject;
                if (objCOMObj2 == null)
                {
                    throw new Rad2dInvalidComObject("object retrieved from COM is null", m_log);
                }

                Interop.RAD2D.Arc2d retArc2d = ComRadObject.AddAsFillet(objCOMObj1, objCOMObj2, Radius, xDirection, yDirection, vbTrim);
                if (retArc2d == null)
                {
                    throw new Rad2dInvalidComObject("AddasFillet COM method returned null object", m_log);
                }

                oArc2d = GetArc2d(retArc2d);
                if (oArc2d == null)
                {
                    throw new Rad2dInvalidComObject("Arc2d object retrieved from COM was null", m_log);
                }
                // Unlike the other add methods, the return value and end of call are logged inside
                // the try, so they are written only when every step above has passed.
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oArc2d);
                    m_log.LogFunctionEnd("Arcs2d.AddAsFillet");
                }
            }
            catch (Exception err)
            {
                // Every failure above, including the Rad2dInvalidComObject exceptions thrown on
                // null results, ends up here.
                string strErrorMsg = "Error in Arcs2d.AddAsFillet wrapper method";
                HandleRADError(err, strErrorMsg);
            }
            // oArc2d stays null unless the wrapper lookup succeeded, so null is what comes back if
            // HandleRADError does not throw.
            return oArc2d;
        }

        /// <summary>
        /// Method to add the arc by passing coordinate data of center,start and end points.
        /// </summary>
        /// <param name="xCenter"> X-ordinate of the desired arc’s center point. </param>
        /// <param name="yCenter"> Y-ordinate of the desired arc’s center point. </param>
        /// <param name="xStart"> X-ordinate of of the desired arc’s start point. </param>
        /// <param name="yStart"> Y-ordinate of of the desired arc’s start point. </param>
        /// <param name="xEnd"> X-ordinate of the desired arc’s end point. </param>
        /// <param name="yEnd"> Y-ordinate of the desired arc’s end point. </param>        
        /// <returns> The Arc2d object representing the added arc. </returns>
        public Arc2d AddByCenterStartEnd(double xCenter, double yCenter, double xStart, double yStart, double xEnd, double yEnd)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Arcs2d.AddByCenterStartEnd", this, 6);
                m_log.LogParameter("In", "System.Double", xCenter.ToString());
                m_log.LogParameter("In", "System.Double", yCenter.ToString());
                m_log.LogParameter("In", "System.Double", xStart.ToString());
                m_log.LogParameter("In", "System.Double", yStart.ToString());
                m_log.LogParameter("In", "System.Double", xEnd.ToString());
                m_log.LogParameter("In", "System.Double", yEnd.ToString());
            }

            Arc2d oArc2d = null;

            try
            {
                // All six ordinates go to the engine unchanged; this wrapper performs no geometric
                // check that the start and end lie at the same distance from the center.
                Interop.RAD2D.Arc2d o2dArc = ComRadObject.AddByCenterStartEnd(xCenter, yCenter, xStart, yStart, xEnd, yEnd);
                if (o2dArc == null)
                {
                    throw new Rad2dInvalidComObject("AddByCenterStartEnd method returned null object", m_log);
                }
                oArc2d = GetArc2d(o2dArc);
                if (oArc2d == null)
                {
                    // A null from the cache raises RAD2dNullReturned, while a null from the engine
                    // above raises Rad2dInvalidComObject, so the exception type shows which step
                    // failed.
                    throw new RAD2dNullReturned("Arc2d object retrieved is null", m_log);
                }
            }
            catch (Exception err)
            {
                HandleRADError(err, "Error in Arcs2d.AddByCenterStartEnd wrapper method");
            }

            // Placed after the try, so this logging also runs when a step failed and
            // HandleRADError returned, recording a null return.
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", oArc2d);
                m_log.LogFunctionEndToFile("Arcs2d.AddByCenterStartEnd");
            }

            return oArc2d;
        }

        /// <summary>
        /// Method to add the arc by using the arc geometry object.
        /// </summary>
        /// <param name="geomObj"> ArcGeometry2d object containing the arc's fundamental geometric information. </param>
        /// <returns> The Arc2d object representing the added arc. </returns>
        public Arc2d AddByGeometry(ArcGeometry2d geomObj)
        {
            Arc2d oArc2d = null;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Arcs2d.AddByGeometry", this, 1);
                // The geometry is logged as a single object rather than as separate coordinate
                // values.
                m_log.LogParameter("In", geomObj);
            }

            try
            {
                // Unwraps the managed geometry to its COM object; a null geomObj throws
                // NullReferenceException, which the catch sends to HandleRADError.
                Interop.RAD2D.ArcGeometry2d o2DGeometry = geomObj.GetInternalComRadArcGeometry2d();

                if (o2DGeometry == null)
                {
                    throw new Rad2dInvalidComObject("GetInternalComRadArcGeometry2d method returned null object", m_log);
                }

                Interop.RAD2D.Arc2d o2DArc = ComRadObject.AddByGeometry(o2DGeometry);
                if (o2DArc == null)
                {
                    throw new Rad2dInvalidComObject("AddByGeometry method returned null object", m_log);
                }
                oArc2d = GetArc2d(o2DArc);
                if (oArc2d == null)
                {
                    throw new RAD2dNullReturned("Arc2d object retrieved is null", m_log);
                }
            }
            catch (Exception err)
            {
                HandleRADError(err, "Error in Arcs2d.AddByGeometry wrapper method");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", oArc2d);
                m_log.LogFunctionEnd("Arcs2d.AddByGeometry");
            }

            return oArc2d;
        }

        /// <summary>
        /// Method to add the arc by passing coordinate data of start,along and end points.
        /// </summary>
        /// <param name="xStart"> X-ordinate of the desired arc’s start point. </param>
        /// <param name="yStart"> Y-ordinate of the desired arc’s start point. </param>
        /// <param name="xAlong"> X-ordinate of a point along the desired arc. This point may be in the form of a construction element, such as a location on a line. </param>
        /// <param name="yAlong"> Y-ordinate of a point along the desired arc. This point may be in the form of a construction element, such as a location on a line. </param>
        /// <param name="xEnd"> X-ordinate of the desired arc’s end point. </param>
        /// <param name="yEnd"> Y-ordinate of the desired arc’s end point. </param>
        /// <returns> The Arc2d object representing the added arc. </returns>
        public Arc2d AddByStartAlongEnd(double xStart, double yStart, double xAlong, double yAlong, double xEnd, double yEnd)
        {
            Arc2d oArc2d = null;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Arcs2d.AddByStartAlongEnd", this, 6);
                m_log.LogParameter("In", "System.Double", xStart.ToString());
                m_log.LogParameter("In", "System.Double", yStart.ToString());
                m_log.LogParameter("In", "System.Double", xAlong.ToString());
                m_log.LogParameter("In", "System.Double", yAlong.ToString());
                m_log.LogParameter("In", "System.Double", xEnd.ToString());
                m_log.LogParameter("In", "System.Double", yEnd.ToString());
            }

            try
            {
                // The arc runs from the start point through the along point to the end point; all
                // three are handed to the engine unchanged, with no geometric validation in this
                // wrapper.
                Interop.RAD2D.Arc2d o2DArc = ComRadObject.AddByStartAlongEnd(xStart, yStart, xAlong, yAlong, xEnd, yEnd);
                if (o2DArc == null)
                {
                    throw new Rad2dInvalidComObject("AddByStartAlongEnd method returned null object", m_log);
                }
                oArc2d = GetArc2d(o2DArc);
                if (oArc2d == null)
                {
                    throw new RAD2dNullReturned("Arc2d object retrieved is null", m_log);
                }
            }
            catch (Exception err)
            {
                HandleRADError(err, "Error in Arcs2d.AddByStartAlongEnd wrapper method");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", oArc2d);
                m_log.LogFunctionEnd("Arcs2d.AddByStartAlongEnd");
            }

            return oArc2d;
        }

        /// <summary>
        /// Property that gets the Application in which Arcs2d collection is created. 
        /// </summary>
        public WrapperApplication Application
        {
            get
            {
                WrapperApplication oWrapperApplication = null;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Arcs2d.Application", this, 1);
                }
                try
                {
                    // Read as plain object, then resolved through the wrapper cache without a type
                    // tag; if the cache returns another wrapper type, the cast throws
                    // InvalidCastException, which the catch handles.
                    object oApplication = ComRadObject.Application;
                    if (oApplication == null)
                    {
                        throw new Rad2dInvalidComObject("Application method returned null object", m_log);
                    }
                    oWrapperApplication = (WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oApplication);
                    if (oWrapperApplication == null)
                    {
                        throw new RAD2dNullReturned("Getwrapped method returned null object for application wrapper", m_log);
                    }
                }
                catch (Exception err)
                {
                    HandleRADError(err, "Error in Arcs2d.Application wrapper method");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oWrapperApplication);
                    m_log.LogFunctionEnd("Arcs2d.Application");
                }
                return oWrapperApplication;
            }
        }

        /// <summary>
        /// Returns the number of Arc2d objects in the Arcs2d collection. Read-only.
        /// </summary>
        public int Count
        {
            get
            {
                int nCount = 0;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Arcs2d.Count", this, 1);
                }
                try
                {
                    // A single COM read with no null check, since the result is a value type; on
                    // failure nCount keeps its initial 0. The enumerator calls this property on
                    // every MoveNext.
                    nCount = ComRadObject.Count;
                }
                catch (Exception err)
                {
                    HandleRADError(err, "Error in Arcs2d.Count wrapper method");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", nCount.ToString());
                    m_log.LogFunctionEnd("Arcs2d.Count");
                }
                return nCount;
            }
        }

        /// <summary>
        /// Property used to get the parent Sheet object.
        /// </summary>
        public override RADObject Parent
        {
            get
            {
                Sheet oSheet = null;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Arcs2d.Parent", this, 1);
                }
                try
                {
                    // The COM parent is typed as a Sheet, so the wrapper is cast to Sheet even
                    // though the property is declared as RADObject.
                    Interop.RAD2D.Sheet oSheetCOM = ComRadObject.Parent;
                    if (oSheetCOM == null)
                    {
                        throw new Rad2dInvalidComObject("Parent method returned null object", m_log);
                    }
                    oSheet = (Sheet)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oSheetCOM);
                    if (oSheet == null)
                    {
                        throw new RAD2dNullReturned("Getwrapped method returned null object for Sheet wrapper", m_log);
                    }
                }
                catch (Exception err)
                {
                    HandleRADError(err, "Error in Arcs2d.Parent wrapper method");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oSheet);
                    m_log.LogFunctionEnd("Arcs2d.Parent");
                }
                return oSheet;
            }
        }

        /// <summary>
        /// Returns the specified Arc2d object in the Arcs2d collection.         
        /// </summary>
        /// <param name="index">Index or name of the object in the collection to return.</param>
        /// <returns>Returns the Arc2d object from the collection at the specified index. Read-only.</returns>
        public Arc2d this[int index]
        {
            get
            {
                Arc2d oRadArc2d = null;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Arcs2d.this", this, 2);
                    m_log.LogParameter("In", "System.Int32", index.ToString());
                }
                // Checked before the try, so a negative index throws RAD2dInvalidInput directly
                // instead of going through HandleRADError.
                if (index < 0)
                {
                    throw new RAD2dInvalidInput("Arcs2d.this, Index should be >= 0", m_log);
                }

                try
                {
                    // Converts the zero-based wrapper index to the engine's one-based index:
                    // this[0] asks the COM collection for item 1, and this[Count - 1] for item
                    // Count. No upper bound is checked here, so an index of Count or more is left
                    // to the COM call.
                    Interop.RAD2D.Arc2d oRadArc = ComRadObject[index + 1];
                    if (null != oRadArc)
                    {
                        oRadArc2d = GetArc2d(oRadArc);
                    }
                    else
                    {
                        throw new RAD2dNullReturned("Arcs2d.this[" + index.ToString() + "] failed to return a Arc2d Object.", m_log);
                    }

                }
                catch (Exception err)
                {
                    HandleRADError(err, "Error in Arcs2d.this wrapper method");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oRadArc2d);
                    m_log.LogFunctionEnd("Arcs2d.this");
                }

                return oRadArc2d;
            }
        }

        /// <summary>
        /// Returns the specified Arc2d object in the Arcs2d collection.         
        /// </summary>
        /// <param name="index">Index or name of the object in the collection to return.</param>
        /// <returns>Returns the Arc2d object from the collection at the specified index. Read-only.</returns>
        public Arc2d this[string index]
        {
            get
            {
                // Checked before logging starts, so a null or empty name is rejected without a log
                // entry.
                if (String.IsNullOrEmpty(index))
                {
                    throw new RAD2dInvalidInput("Arcs2d.this, Arc2d Name provided is NULL or Empty.", m_log); 
                }
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Arcs2d.this", this, 2);
                    m_log.LogParameter("In", "System.String", index.ToString());
                }

                Arc2d oRadArc2d = null;

                try
                {
                    // The name goes to the COM collection's string indexer as given; no case or
                    // whitespace handling is done here.
                    Interop.RAD2D.Arc2d oRadArc = ComRadObject[index];

                    if (null != oRadArc)
                    {
                        oRadArc2d = GetArc2d(oRadArc);
                    }
                    else
                    {
                        // Unlike the integer indexer, a null result here raises
                        // Rad2dExpectedObjectIsNullException, and m_log is not passed to it.
                        throw new Rad2dExpectedObjectIsNullException("Arcs2d.this[" + index.ToString() + "] failed to return a Arc2d Object.");
                    }

                }
                catch (Exception err)
                {
                    HandleRADError(err, "Error in Arcs2d.this wrapper method");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oRadArc2d);
                    m_log.LogFunctionEnd("Arcs2d.this");
                }

                return oRadArc2d;

            }
        }
        #endregion

        #region IStudEntities Members

        /// <summary>
        /// Returns a new enumerator on each call; it starts before the first item, with null
        /// skipping turned off.
        /// </summary>
        public IEnumerator<Arc2d> GetEnumerator()
        {
            return new RemotableEnumerator<Arc2d, Arcs2d>(this);
        }

        #endregion

        #region IStudEntities Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            // Non-generic enumeration goes through the generic enumerator, so both forms walk the
            // same items.
            return ((IEnumerable<Arc2d>)this).GetEnumerator();
        }



        #endregion


        #region IDisposable Members

        /// <summary>
        /// Internal, so only code in this assembly can release the COM collection; SuppressFinalize
        /// stops the finalizer from running a second pass afterwards.
        /// </summary>
        internal void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Runs at most once per instance because of m_bDisposed, and performs the same release
        /// whether it is reached from Dispose or from the finalizer.
        /// </summary>
        private void Dispose(bool bDisposing)
        {
            // If you need thread safety, use a lock around these  
            // operations, as well as in your methods that use the resource. 
            if (!m_bDisposed)
            {
                if (bDisposing)
                {
                }

                if (m_oComRadArcs2d != null)
                {
                    // FinalReleaseComObject drops the runtime callable wrapper's reference count
                    // to zero, so any other managed holder of this same COM reference can no
                    // longer use it.
                    int result = Marshal.FinalReleaseComObject(m_oComRadArcs2d);
                    // Clearing the field makes ComRadObject throw Rad2dStalePointerException on
                    // any later use.
                    m_oComRadArcs2d = null;
                }

                m_bDisposed = true;
            }
        }
        #endregion
        //This is the class which is used by the clients for data-binding to make remoting work.
        private class RemotableEnumerator<TItemClass, TItemCollectionClass> : MarshalByRefObject, IEnumerator<TItemClass> where TItemClass : Arc2d where TItemCollectionClass : Arcs2d
        {
            /// <summary>
            /// When true, MoveNext skips items whose indexer result is null; GetEnumerator always
            /// creates the enumerator with this false.
            /// </summary>
            private bool m_bCheckForNullElement = false;
            /// <summary>
            /// Zero-based position passed to the wrapper indexer; -1 means before the first item.
            /// </summary>
            private int m_Index = -1;
            /// <summary>
            /// Holds the wrapper collection, not the COM collection, so every item read goes
            /// through its logging, index shift and error handling.
            /// </summary>
            private TItemCollectionClass m_CollectionInstance;

            /// <summary>
            /// Returning null gives the remoted enumerator an infinite lease, so the remoting
            /// lifetime service does not disconnect it while a client is still iterating.
            /// </summary>
            public override object InitializeLifetimeService()
            {
                return null;
            }

            public RemotableEnumerator(TItemCollectionClass studColl, bool bCheckForNullEntity = false)
            {
                m_CollectionInstance = studColl;
                m_bCheckForNullElement = bCheckForNullEntity;
            }

            public TItemClass Current
            {
                // Reads through the wrapper indexer, which adds one for the COM call; reading
                // before the first MoveNext uses index -1, which that indexer rejects.
                get { return (TItemClass)m_CollectionInstance[m_Index]; }
            }

            /// <summary>
            /// Resets the position and drops the collection reference; the collection itself is not
            /// disposed.
            /// </summary>
            public void Dispose()
            {
                m_Index = -1;
                m_CollectionInstance = default(TItemCollectionClass);
            }

            object IEnumerator.Current
            {
                get
                {
                    try
                    {
                        // Only IndexOutOfRangeException is turned into InvalidOperationException;
                        // other exceptions from the indexer pass through unchanged.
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
                bool bRetVal = false;

                // Count is read from the collection on every call, so arcs added or removed during
                // enumeration change where iteration stops.
                if (m_CollectionInstance.Count == 0)
                {
                    return bRetVal;
                }

                // Advances one position at a time until the indexer yields a non-null arc or the
                // index reaches Count.
                if (m_bCheckForNullElement)
                {
                    TItemClass oTemp = null;
                    do
                    {
                        ++m_Index;
                        oTemp = (TItemClass)m_CollectionInstance[m_Index];
                        if (oTemp != null)
                        {
                            break;
                        }
                    } while (m_Index > -1 && m_Index < m_CollectionInstance.Count);

                    if (oTemp != null)
                    {
                        bRetVal = true;
                    }
                }
                else
                {
                    ++m_Index;
                    // With Count 3, successive calls return true at indices 0, 1 and 2 and false
                    // once the index becomes 3; further calls keep incrementing and keep returning
                    // false.
                    if (m_Index > -1 && m_Index < m_CollectionInstance.Count)
                    {
                        bRetVal = true;
                    }
                }

                return bRetVal;
            }

            public void Reset()
            {
                // Restarting is not supported; call GetEnumerator again to walk the collection a
                // second time.
                throw new NotSupportedException();
            }
        }
    }
}
