/*
 * Wraps a COM collection of 2D B-spline curves so that .NET callers work only with cached wrapper
 * objects. Every Add method, property and indexer follows the same path: it logs its inputs when
 * logging is on, calls the COM collection through ComRadObject, turns the COM result into a
 * wrapper through the application's wrapper cache, treats a null wrapper as a failure, and sends
 * every exception to HandleRADError. The private COM reference is the one piece of shared state.
 * Dispose releases it and clears it, after which every member fails with a stale-pointer
 * exception. Enumeration goes through a nested MarshalByRefObject enumerator that reads items
 * through the zero-based integer indexer, so it can be driven through a remoting proxy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Valnovex.RAD2D.Exceptions;
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// Represents a collection of B-spline curves.
    /// </summary>
    public class BSplineCurves2d : RADObject, IEnumerable<BSplineCurve2d>
    {
        /// <summary>
        /// The COM collection this wrapper forwards to. Null means the wrapper was built without
        /// one or has been disposed, and ComRadObject turns that state into an exception.
        /// </summary>
        private Valnovex.RAD2D.Interop.RAD2D.BSplineCurves2d m_oComRadBSplineCurves2d = null;
        /// <summary>
        /// Set once Dispose(bool) has run, so the COM reference is released at most once, whether
        /// the release comes from Dispose or from the finalizer.
        /// </summary>
        private bool m_bDisposed = false;

        /// <summary>
        /// Internal because instances are expected to come from the wrapper layer around an
        /// existing COM collection. The reference is stored as given and is not checked here, so a
        /// null shows up on first use through ComRadObject.
        /// </summary>
        internal BSplineCurves2d(Valnovex.RAD2D.Interop.RAD2D.BSplineCurves2d oComRadBSplineCurves2d)
        {
            this.m_oComRadBSplineCurves2d = oComRadBSplineCurves2d;
        }

        /// <summary>
        /// Runs only if Dispose() was never called, because Dispose() suppresses finalization. It
        /// still releases the COM reference on the finalizer thread.
        /// </summary>
        ~BSplineCurves2d()
        {
            Dispose(false);
        }

        /// <summary>
        /// Checks for correct COMObject member
        /// </summary>
        private Valnovex.RAD2D.Interop.RAD2D.BSplineCurves2d ComRadObject
        {
            // Every COM access goes through this getter. After Dispose sets the field to null, any
            // later call throws Rad2dStalePointerException instead of a NullReferenceException.
            get
            {
                if (null == m_oComRadBSplineCurves2d)
                {
                    throw new Rad2dStalePointerException("The underlying COM BSplineCurves2d object is invalid/stale.",m_log);
                }
                return m_oComRadBSplineCurves2d;
            }
        }

        /// <summary>
        /// Gives the base class the raw COM object. It goes through ComRadObject, so it also throws
        /// once this wrapper is disposed.
        /// </summary>
        internal override object ComfromNet()
        {
            return ComRadObject;
        }
        #region Get Wrapper Class from medhod return type 

        /// <summary>
        /// The cache returns the wrapper registered for this COM object, so repeated calls for the
        /// same curve give the same .NET instance. The explicit cast throws InvalidCastException if
        /// the cached wrapper is of another type.
        /// </summary>
        internal BSplineCurve2d GetBSplineCurve2d(Valnovex.RAD2D.Interop.RAD2D.BSplineCurve2d oComRadBSplineCurve2d)
        {
            return (BSplineCurve2d)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComRadBSplineCurve2d);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Creates a B-spline object from a specified geometry object and add it to the collection.  
        /// </summary>
        /// <returns>BSplineCurve2d</returns>
        /// <param name="bsplineGeomObj">BSplineCurveGeometry2d</param>
        public BSplineCurve2d AddByGeometry(BSplineCurveGeometry2d bsplineGeomObj)
        {
            // The last argument to LogFunctionStart matches the number of parameters the method
            // declares.
            if(m_bIsLogging)
            {
                m_log.LogFunctionStart("BSplineCurves2d.AddByGeometry",this,1);
                m_log.LogParameter("In",bsplineGeomObj);
            }
            BSplineCurve2d oBSplineCurve2d = null;
            try
            {
                // A null bsplineGeomObj throws NullReferenceException inside the try, so it also
                // ends up in HandleRADError rather than escaping directly.
                Valnovex.RAD2D.Interop.RAD2D.BSplineCurveGeometry2d comGeom = bsplineGeomObj.GetInternalComRadBSplineCurveGeometry2d();
                Valnovex.RAD2D.Interop.RAD2D.BSplineCurve2d m_oBSplineCurve2d = ComRadObject.AddByGeometry(comGeom);
                oBSplineCurve2d = GetBSplineCurve2d(m_oBSplineCurve2d);
                if (null == oBSplineCurve2d)
                {
                    // This exception is thrown inside the try, so the catch below handles it too.
                    // The caller sees whatever HandleRADError does with it, and if that returns
                    // normally the method returns null.
                    throw new RAD2dNullReturned("BSplineCurves2d.AddByGeometry failed",m_log);
                }
            }
            catch (Exception err)
            {
                // HandleRADError decides every failure path. If it returns without throwing,
                // execution continues to the end log and the method returns whatever was assigned,
                // possibly null.
                HandleRADError(err);
            }
            if(m_bIsLogging)
            {
                m_log.LogFunctionEnd("BSplineCurves2d.AddByGeometry");
            }
            return oBSplineCurve2d;


        }


        /// <summary>
        /// Creates an uni-distant offset B-spline by offsetting the B-spline curve from its original position in the collection.
        /// </summary>
        /// <param name="oBSplineCurve2d">BSplineCurve2d </param>
        /// <param name="distance">double </param>
        /// <param name="side">OffsetSideConstants </param>
        /// <param name="offsetCurve">BSplineCurve2d</param>
        /// <param name="pCnstr">OffsetRelation2d</param>
        public void AddByOffset(BSplineCurve2d oBSplineCurve2d, double distance, OffsetSideConstants side, out BSplineCurve2d offsetCurve, out OffsetRelation2d pCnstr)
        {
            // Both out parameters are cleared first because C# requires them to be assigned on
            // every path, including the path where HandleRADError swallows an error.
            pCnstr = null;
            offsetCurve = null;
            if (m_bIsLogging)
            {
                // The logged parameter count of 5 includes the two out parameters, which are
                // logged as "Out" after the call.
                m_log.LogFunctionStart("BSplineCurves2d.AddByOffset", this, 5);
                m_log.LogParameter("In", oBSplineCurve2d);
                m_log.LogParameter("In", "System.Double", distance.ToString());
                m_log.LogParameter("In", side.GetType().ToString(), side.ToString());
               
            }
            try
            {
                // The COM method needs the raw COM curve, so the wrapper argument is unwrapped
                // first. A null oBSplineCurve2d fails here inside the try.
                Valnovex.RAD2D.Interop.RAD2D.BSplineCurve2d pPreview = (Valnovex.RAD2D.Interop.RAD2D.BSplineCurve2d)oBSplineCurve2d.ComRadObject;
                Valnovex.RAD2D.Interop.RAD2D.BSplineCurve2d m_pCurve = null;
                System.Object m_pCnstr = null;
                // The COM method returns both results through ref arguments: the new curve and an
                // untyped relation object, which the cache then wraps.
                ComRadObject.AddByOffset(pPreview, distance, (Valnovex.RAD2D.Interop.RAD2D.OffsetSideConstants)side, ref m_pCurve, ref m_pCnstr);
                offsetCurve = GetBSplineCurve2d(m_pCurve);
                pCnstr = ((OffsetRelation2d)ApplicationStarter.WrapperCacheManager.GetWrappedObject(m_pCnstr));
                // The call counts as failed unless both the curve and the offset relation came
                // back wrapped. In that case neither out value is guaranteed non-null to the
                // caller.
                if (null == offsetCurve || null == pCnstr)
                {
                    throw new RAD2dNullReturned("BSplineCurves2d.AddByOffset failed",m_log);
                }
            }
            catch (Exception err)
            { 
                HandleRADError(err); 
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", offsetCurve);
                m_log.LogParameter("Out", pCnstr);
                m_log.LogFunctionEnd("BSplineCurves2d.AddByOffset");
            }
        }

        /// <summary>
        /// Creates a multidistant B-spline that holds an offset relation relative to the specified sheet object.
        /// </summary>
        /// <param name="objBSplineCurve2d">BSplineCurve2d</param>
        /// <param name="Object">DrawingObjectBase</param>
        /// <param name="index">Int</param>
        /// <param name="distance">double</param>
        /// <param name="offsetCurve">BSplineCurve2d</param>
        /// <param name="pCnstr">OffsetWithHintRelation2d</param>
        public void AddByOffsetWithHint(BSplineCurve2d objBSplineCurve2d, DrawingObjectBase Object, int index, double distance, out BSplineCurve2d offsetCurve, out OffsetWithHintRelation2d pCnstr)
        {
            pCnstr = null;
            offsetCurve = null;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("BSplineCurves2d.AddByOffsetWithHint", this, 6);
                m_log.LogParameter("In", objBSplineCurve2d);
                // The parameter named Object is a DrawingObjectBase, not System.Object. That is
                // why this method declares its local with the lowercase object keyword.
                m_log.LogParameter("In", Object);
                m_log.LogParameter("In", "System.Int32", index.ToString());
                m_log.LogParameter("In", "System.Double", distance.ToString());    
            }
            try
            {
                Valnovex.RAD2D.Interop.RAD2D.BSplineCurve2d pPreview = ((Valnovex.RAD2D.Interop.RAD2D.BSplineCurve2d)objBSplineCurve2d.ComRadObject);
                // The hint object is passed to COM untyped, so any DrawingObjectBase wrapper can
                // be used. Its ComRadObject is read inside the try, so a null argument goes to
                // HandleRADError.
                object objPreview = Object.ComRadObject;
                Valnovex.RAD2D.Interop.RAD2D.BSplineCurve2d m_pCurve = null;
                object m_pCnstr = null;
                ComRadObject.AddByOffsetWithHint(pPreview, objPreview, index, distance, ref m_pCurve, ref m_pCnstr);
                offsetCurve = GetBSplineCurve2d(m_pCurve);
                // The relation comes back as a plain object and is cast to
                // OffsetWithHintRelation2d after cache lookup. A wrapper of another type raises
                // InvalidCastException, which is handled like any other error.
                pCnstr = ((OffsetWithHintRelation2d)ApplicationStarter.WrapperCacheManager.GetWrappedObject(m_pCnstr));
                if (null == offsetCurve || null == pCnstr)
                {
                    throw new RAD2dNullReturned("BSplineCurves2d.AddByOffsetWithHint failed",m_log);
                }
            }
            catch (Exception err) { HandleRADError(err); }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", offsetCurve);
                m_log.LogParameter("Out", pCnstr);
                m_log.LogFunctionEnd("BSplineCurves2d.AddByOffsetWithHint");
            }
        }


        /// <summary>
        /// Creates a B-spline curve object by specifying its order, number of poles, pole array, whether it is closed, and the knot and weight arrays.
        /// </summary>
        /// <returns>BSplineCurve2d</returns>
        /// <param name="order">Int</param>
        /// <param name="numPoles">Int</param>
        /// <param name="poleArray">Double</param>
        /// <param name="periodic">bool</param>
        /// <param name="knotArray">Double</param>
        /// <param name="weightArray">Double</param>
        public BSplineCurve2d AddByOrderPolesKnotsWeights(int order, int numPoles, ref double[] poleArray, bool periodic, double[] knotArray, double[] weightArray)
        {
            BSplineCurve2d oBSplineCurve2d = null;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("BSplineCurves2d.AddByOrderPolesKnotsWeights", this, 6);
                m_log.LogParameter("In","System.Int32", order.ToString());
                m_log.LogParameter("In","System.Int32", numPoles.ToString());
                m_log.LogParameter("Ref", poleArray);
                m_log.LogParameter("In", "System.Boolean", periodic.ToString());
                m_log.LogParameter("In", knotArray);
                m_log.LogParameter("In", weightArray);
            }
            try
            {
                // poleArray is passed by ref, so the array the caller holds afterwards may be one
                // the COM call replaced. The knot and weight arrays are boxed to object to fit the
                // untyped COM parameters.
                Valnovex.RAD2D.Interop.RAD2D.BSplineCurve2d m_oBSplineCurve2d = ComRadObject.AddByOrderPolesKnotsWeights(order, numPoles, ref poleArray, periodic, (Object)knotArray, (Object)weightArray);
                oBSplineCurve2d = GetBSplineCurve2d(m_oBSplineCurve2d);
                if (null == oBSplineCurve2d)
                {
                    throw new RAD2dNullReturned("BSplineCurves2d.AddByOrderPolesKnotsWeights failed",m_log);
                }
            }
            catch (Exception err)
            {
                HandleRADError(err);
            }
            if (m_bIsLogging)
            {
                // Only the result is logged on exit. The ref pole array is not logged again after
                // the call.
                m_log.LogParameter("Return", oBSplineCurve2d);
                m_log.LogFunctionEnd("BSplineCurves2d.AddByOrderPolesKnotsWeights");
            }
            return oBSplineCurve2d;

        }

        /// <summary>
        /// Creates and adds a B-spline curve based on points specified in two dimensions.
        /// </summary>
        /// <returns>BSplineCurve2d</returns>
        /// <param name="order">Int</param>
        /// <param name="arraySize">Int</param>
        /// <param name="array">Double</param>
        public BSplineCurve2d AddByPoints(int order, int arraySize, ref double[] array)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("BSplineCurves2d.AddByPoints", this, 3);
                m_log.LogParameter("In","System.Int32", order.ToString());
                m_log.LogParameter("In","System.Int32", arraySize.ToString());
                m_log.LogParameter("In", array);
            }
            BSplineCurve2d oBSplineCurve2d = null;
            try
            {
                // The point array goes by ref, as with the pole array above. arraySize is passed
                // as given and is not checked against array.Length here.
                Valnovex.RAD2D.Interop.RAD2D.BSplineCurve2d m_oBSplineCurve2d = ComRadObject.AddByPoints(order, arraySize, ref array);
                oBSplineCurve2d = GetBSplineCurve2d(m_oBSplineCurve2d);
                if (null == oBSplineCurve2d)
                {
                    throw new RAD2dNullReturned("BSplineCurves2d.AddByPoints failed",m_log);
                }
            }
            catch (Exception err)
            {
                HandleRADError(err);
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", oBSplineCurve2d);
                m_log.LogFunctionEnd("BSplineCurves2d.AddByPoints");
            }
            return oBSplineCurve2d;
        }


        #endregion

        #region Properties

        /// <summary>
        /// Returns the Application object for the B-Spline curve collection.
        /// </summary>
        /// <returns>WrapperApplication</returns>
        public WrapperApplication Application
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("BSplineCurves2d.Application", this, 1);
                }
                WrapperApplication oApplication = null;
                try
                {
                    // The COM Application property is untyped, so the result is resolved through
                    // the cache and cast to WrapperApplication.
                    object m_oApplication = ComRadObject.Application;                    
                    oApplication = ((WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(m_oApplication));
                    if (null == oApplication)
                    {
                        throw new RAD2dNullReturned("BSplineCurves2d.Application failed",m_log);
                    }

                }
                catch (Exception err)
                {
                    HandleRADError(err);
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oApplication);
                    m_log.LogFunctionEnd("BSplineCurves2d.Application");
                }
                return oApplication;
            }
        }

        /// <summary>
        /// Returns the number of B-spline curves in the collection.
        /// </summary>
        /// <returns>Int</returns>
        public int Count
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("BSplineCurves2d.Count", this, 1);
                }
                // Starts at 0, so if HandleRADError swallows a COM failure, Count reports an empty
                // collection. MoveNext then reads that as no items.
                int iCount = 0;
                try
                {
                    iCount = ComRadObject.Count;
                }
                catch (Exception err) { HandleRADError(err); }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", iCount.ToString());
                    m_log.LogFunctionEnd("BSplineCurves2d.Count");
                }
                return iCount;
            }
        }

        /// <summary>
        ///  Returns one of the B-spline curve objects in the collection, by its index, or by its name.
        ///  Because the collection is passed by reference,
        ///   changing this collection object will change the actual collection held by RADNET.
        /// </summary>
        /// <returns>BSplineCurve2d</returns>
        /// <param name="index">int</param>
        public BSplineCurve2d this[int index]
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("BSplineCurves2d.this", this, 2);
                    m_log.LogParameter("In","System.Int32", index.ToString());
                }
                // A negative index is rejected before the try block, so this exception reaches the
                // caller directly without going through HandleRADError, and no function-end entry
                // is logged.
                if (!(index >= 0))
                {
                    throw new RAD2dInvalidInput("BSplineCurves2d.this, Index should be >= 0",m_log);
                }
                BSplineCurve2d oBSplineCurve2d = null;
                try
                {
                    // The wrapper index is zero-based and the COM collection is one-based, so
                    // index 0 reads COM item 1, and index Count - 1 reads the last item.
                    Valnovex.RAD2D.Interop.RAD2D.BSplineCurve2d m_oBSplineCurve2d = ComRadObject[index + 1];
                    if (null == m_oBSplineCurve2d)
                    {
                        // A COM null is reported as its own exception type, apart from a failed
                        // wrapper lookup. Both are raised inside the try and go to HandleRADError.
                        throw new Rad2dExpectedObjectIsNullException("BSplineCurves2d.this[" + index.ToString() + "] failed to return a BSplineCurve2d Object.");
                    }
                    else
                    {
                        oBSplineCurve2d = GetBSplineCurve2d(m_oBSplineCurve2d);
                        if (null == oBSplineCurve2d)
                        {
                            throw new RAD2dNullReturned("BSplineCurves2d.this failed",m_log);
                        }
                    }
                }
                catch (Exception err)
                {
                    HandleRADError(err);
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oBSplineCurve2d);
                    m_log.LogFunctionEnd("BSplineCurves2d.this");
                }

                return oBSplineCurve2d;
            }
        }


        /// <summary>
        ///  Returns one of the B-spline curve objects in the collection, by its index, or by it's name.
        ///  Because the collection is passed by reference,
        ///   changing this collection object will change the actual collection held by RADNET.
        /// </summary>
        /// <returns>BSplineCurve2d</returns>
        /// <param name="index">string</param>
        public BSplineCurve2d this[string index]
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("BSplineCurves2d.this", this, 2);
                    m_log.LogParameter("In", "System.String", index);
                }
                // Both null and empty names are rejected before the COM call, again outside the
                // try. A non-empty name is passed to COM unchanged for its own lookup.
                if (string.IsNullOrEmpty(index))
                {
                    throw new RAD2dInvalidInput("BSplineCurves2d.this, Index should not be null",m_log);
                }
                BSplineCurve2d oBSplineCurve2d = null;
                try
                {
                    // The name lookup uses the COM indexer directly, with no index shift, unlike
                    // the integer overload.
                    Valnovex.RAD2D.Interop.RAD2D.BSplineCurve2d m_oBSplineCurve2d = ComRadObject[index];
                    if (null == m_oBSplineCurve2d)
                    {
                        throw new Rad2dExpectedObjectIsNullException("BSplineCurves2d.this[" + index.ToString() + "] failed to return a BSplineCurves2d Object.");
                    }
                    else
                    {
                        oBSplineCurve2d = GetBSplineCurve2d(m_oBSplineCurve2d);
                        if (null == oBSplineCurve2d)
                        {
                            throw new RAD2dNullReturned("BSplineCurves2d.this failed",m_log);
                        }
                    }
                }
                catch (Exception err) { HandleRADError(err); }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oBSplineCurve2d);
                    m_log.LogFunctionEnd("BSplineCurves2d.this");
                }
                return oBSplineCurve2d;
            }
        }

        /// <summary>
        /// Provides access to the parent sheet that owns this collection.
        /// </summary>
        /// <returns>Sheet</returns>
        public override RADObject Parent
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("BSplineCurves2d.Parent", this, 1);
                }
                Sheet oSheet = null;
                try
                {
                    // The COM parent is typed as a Sheet, so the wrapper is cast to Sheet and
                    // returned through the base RADObject type of the override.
                    Valnovex.RAD2D.Interop.RAD2D.Sheet m_oSheet = ComRadObject.Parent;
                    oSheet = ((Sheet)ApplicationStarter.WrapperCacheManager.GetWrappedObject(m_oSheet));
                    if (null == oSheet)
                    {
                        throw new RAD2dNullReturned("Null oSheet returned",m_log);
                    }
                }
                catch (Exception err)
                {
                    HandleRADError(err);
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oSheet);
                    m_log.LogFunctionEnd("BSplineCurves2d.Parent");
                }
                return oSheet;
            }
        }

        #endregion

        #region IEnumerable Members
        /// <summary>
        /// A strongly type implementation of the GetEnumerator.
        /// Returns a developer specified "Enumerator" object.
        /// </summary>
        /// <returns>IEnumerator BSplineCurve2d</returns>
        public IEnumerator<BSplineCurve2d> GetEnumerator()
        {
            // Each call makes a new enumerator bound to this collection, with null-element
            // skipping off. Since Reset is not supported, a fresh GetEnumerator call is the way to
            // iterate again.
            return new RemotableEnumerator<BSplineCurve2d, BSplineCurves2d> (this);
        }

        /// <summary>
        /// The non strong type implementation, returns the 
        /// strongly typed "Enumerator" above.
        /// </summary>
        /// <returns>IEnumerator</returns>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion

        #region IDiposable

        /// <summary>
        /// Internal, so disposal is driven by the wrapper layer rather than by script callers.
        /// Suppressing finalization after the release keeps the finalizer from running
        /// Dispose(false) a second time.
        /// </summary>
        internal void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// bDisposing does not change what happens here. Both the explicit and the finalizer paths
        /// release the COM reference the same way.
        /// </summary>
        private void Dispose(Boolean bDisposing)
        {
            int iCount = -1;
            if (!m_bDisposed)
            {
                if (bDisposing)
                {

                }
                if (null != m_oComRadBSplineCurves2d)
                {
                    // FinalReleaseComObject drops the runtime callable wrapper's reference count
                    // to zero. Any other .NET holder of the same COM object then loses access to
                    // it as well.
                    iCount = Marshal.FinalReleaseComObject(m_oComRadBSplineCurves2d);

                    // Clearing the field is what makes later calls through ComRadObject throw the
                    // stale-pointer exception.
                    m_oComRadBSplineCurves2d = null;
                }
            }

            m_bDisposed = true;

        }
        #endregion

        #region -- hack for iteration issues both on .Net and Remoting --

        //Should only be used by the BSplineCurves2d collection object
        private class RemotableEnumerator<TItemClass, TItemCollectionClass> : MarshalByRefObject, IEnumerator<TItemClass>
                                                                where TItemClass : Valnovex.RAD2D.BSplineCurve2d
                                                                where TItemCollectionClass : Valnovex.RAD2D.BSplineCurves2d
        {

            /// <summary>
            /// When true, MoveNext skips positions whose item comes back null and stops on the next
            /// non-null one. GetEnumerator always leaves it false.
            /// </summary>
            private bool m_bCheckForNullElement;
            /// <summary>
            /// Zero-based position passed to the collection's integer indexer. -1 means before the
            /// first item, both after construction and after Dispose.
            /// </summary>
            private Int32 m_Index;
            /// <summary>
            /// The collection is read again on every MoveNext and Current, so the enumerator always
            /// reflects the collection's live count and contents.
            /// </summary>
            private TItemCollectionClass m_CollectionInstance;

            /// <summary>
            /// Returning null gives the remoted enumerator an unlimited lease, so its proxy does
            /// not expire during a long iteration across a remoting boundary.
            /// </summary>
            public override object InitializeLifetimeService()
            {
                return null;
            }

            /// <summary>
            /// m_Index starts at -1 so that the first MoveNext moves to 0, the first item.
            /// </summary>
            public RemotableEnumerator(TItemCollectionClass studColl, bool bCheckForNullEntity = false)
            {
                m_Index = -1;
                m_CollectionInstance = studColl;

                this.m_bCheckForNullElement = bCheckForNullEntity;
            }

            public TItemClass Current
            {
                get
                {
                    // Each read fetches the item again through the collection indexer, which does
                    // a COM lookup and a cache lookup. If Current is read before MoveNext, index
                    // -1 makes the indexer throw RAD2dInvalidInput.
                    return (TItemClass)m_CollectionInstance[m_Index];
                }
            }

            /// <summary>
            /// Clears the index and drops the collection reference only. The COM collection itself
            /// is left alone, because the collection wrapper owns it.
            /// </summary>
            public void Dispose()
            {
                m_Index = -1;
                m_CollectionInstance = default(TItemCollectionClass);
            }

            /// <summary>
            /// IEnumerator Non Strongly Typed Current Property implementation.
            /// Hides from Intellisense.
            /// </summary>
            /// <exception cref="InvalidOperationException">A Runtimne exception.</exception>
            object System.Collections.IEnumerator.Current
            {
                get
                {
                    try
                    {
                        return (TItemClass)m_CollectionInstance[m_Index];
                    }
                    catch (IndexOutOfRangeException)
                    {
                        // A foreach loop does not expect an enumerator to throw that 
                        // exception; it expects MoveNext() to return false
                        throw new InvalidOperationException();
                    }
                }
            }



            /// <summary>
            /// Part one of the IEnumerator interface, a MoveIndex function.
            /// </summary>
            /// <returns> Boolean </returns>
            public bool MoveNext()
            {
                Boolean bRetval = false;
                // Count is a COM call made on every MoveNext. For an empty collection the method
                // returns false without moving the index.
                if (m_CollectionInstance.Count != 0)
                {
                    if (m_bCheckForNullElement)
                    {

                        TItemClass pTItemClass = default(TItemClass);
                        do
                        {
                            // The index advances before each read, so a null item is skipped and
                            // the loop tries the next position, ending when a non-null item is
                            // found or the index leaves 0..Count-1.
                            m_Index++;
                            pTItemClass = (TItemClass)m_CollectionInstance[m_Index];

                            if (pTItemClass != default(TItemClass))
                            {
                                break;
                            }
                        } while (m_Index >= 0 && m_Index < m_CollectionInstance.Count);
                        // Success depends only on whether the last item read was non-null, not on
                        // the loop's index check.
                        if (pTItemClass != default(TItemClass))
                        {
                            bRetval = true;
                        }
                    }
                    else
                    {
                        // Worked case with Count = 3: successive calls move the index to 0, 1 and
                        // 2 and return true, then move it to 3 and return false. Later calls keep
                        // increasing the index and keep returning false.
                        m_Index++;
                        if (m_Index >= 0 && m_Index < m_CollectionInstance.Count)
                        {
                            bRetval = true;
                        }
                    }
                }

                return bRetval;
            }


            /// <summary>
            /// Part two of the IEnumerator interface, a Reset function to clear the index.
            /// </summary>
            public void Reset()
            {
                // Reset always throws, so a foreach that finishes cannot be restarted with this
                // enumerator. A new pass needs a new enumerator from GetEnumerator.
                throw new NotImplementedException();
            }

            /// <summary>
            /// The explicit interface members below just forward to the public members, so both
            /// interface views behave the same way.
            /// </summary>
            TItemClass System.Collections.Generic.IEnumerator<TItemClass>.Current
            {
                get { return Current; }
            }

            void IDisposable.Dispose()
            {
                Dispose();
            }

            bool System.Collections.IEnumerator.MoveNext()
            {
                return MoveNext();
            }

            void System.Collections.IEnumerator.Reset()
            {
                Reset();
            }
        }
        #endregion

    }
}
