/*
 * Declares an empty internal class in the stubs namespace with no members.
 */
using System;
using System.Collections.Generic;

namespace Valnovex.RAD2D
{
    public class EllipticalArcs2d : RADObject, IEnumerable<EllipticalArc2d>
    {
        /// <summary>
        /// COM collection this wrapper owns; it is set to null on disposal, and ComRadObject turns
        /// that null into a stale-pointer exception.
        /// </summary>
        private Interop.RAD2D.EllipticalArcs2d m_oComRadEllipticalArcs2d = null;
        /// <summary>
        /// Ensures the COM reference is released only once, whether Dispose or the finalizer runs
        /// first.
        /// </summary>
        private bool m_bDisposed = false;

        /// <summary>
        /// Takes over the COM reference, which is released later by Dispose or the finalizer; a
        /// null argument gives a wrapper whose every member throws the stale-pointer exception.
        /// </summary>
        internal EllipticalArcs2d(Interop.RAD2D.EllipticalArcs2d oComRadEllipticalArcs2d)
        {
            m_oComRadEllipticalArcs2d = oComRadEllipticalArcs2d;
        }
        
        /// <summary>
        /// Dispose(bool) does not act on its flag, so finalization also releases the COM object, in
        /// this case on the finalizer thread.
        /// </summary>
        ~EllipticalArcs2d()
        {
            Dispose(false);
        }

        /// <summary>
        /// The single way members reach the COM collection, so each call fails the same way once
        /// the wrapper has been disposed.
        /// </summary>
        private Interop.RAD2D.EllipticalArcs2d ComRadObject
        {
            get
            {
                if (m_oComRadEllipticalArcs2d == null)
                {
                    throw new Exceptions.Rad2dStalePointerException("EllipticalArcs2d is invalid/stale.");
                }
                return m_oComRadEllipticalArcs2d;
            }
        }

        /// <summary>
        /// Hands the raw COM collection to base-class code, applying the same stale check as every
        /// other member.
        /// </summary>
        internal override Object ComfromNet()
        {
            return ComRadObject;
        }
        
        /// <summary>
        /// Returns the wrapper that the cache manager gives for a COM arc; the cast throws
        /// InvalidCastException if the cache returns a different type, and a null from the cache
        /// comes back as null.
        /// </summary>
        internal EllipticalArc2d GetEllipticalArc2d(Interop.RAD2D.EllipticalArc2d oComRadEllipticalArc2d)
        {
            EllipticalArc2d oEllipticalArc2d = (EllipticalArc2d)
                ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComRadEllipticalArc2d);
            return oEllipticalArc2d;
        }

        public EllipticalArc2d AddByCenter(double xCenter, double yCenter, double xMajor,
                                    double yMajor, double ratio, Geom2dOrientationConstants orientation,
           double startAngle, double endAngle)
        {
            // The count passed to LogFunctionStart matches the eight parameters logged after it.
            if (true == m_bIsLogging)
            {
                m_log.LogFunctionStart("EllipticalArcs2d.AddByCenter", this, 8);
                m_log.LogParameter("In", "System.Double", xCenter.ToString());
                m_log.LogParameter("In", "System.Double", yCenter.ToString());
                m_log.LogParameter("In", "System.Double", xMajor.ToString());
                m_log.LogParameter("In", "System.Double", yMajor.ToString());
                m_log.LogParameter("In", "System.Double", ratio.ToString());
                m_log.LogParameter("In", orientation.GetType().ToString(), orientation.ToString());
                m_log.LogParameter("In", "System.Double", startAngle.ToString());
                m_log.LogParameter("In", "System.Double", endAngle.ToString());
            }

            EllipticalArc2d oNetEllipticalArc2d = null;
            try
            {
                // The cast keeps the numeric value, so the .NET and interop orientation enums must
                // keep identical underlying values.
                Interop.RAD2D.Geom2dOrientationConstants comOrientation = (Interop.RAD2D.Geom2dOrientationConstants)orientation;
                Interop.RAD2D.EllipticalArc2d oComRadEllipticalArc2d = ComRadObject.AddByCenter(xCenter, yCenter, xMajor,
                yMajor, ratio, comOrientation,
                startAngle, endAngle);
                // Thrown inside the try, so a null COM result is reported through HandleRADError
                // exactly like a COM failure.
                if (null == oComRadEllipticalArc2d)
                {
                    throw new Exceptions.Rad2dInvalidComObject("EllipticalArcs2d.AddByCenter method returned null COM object", m_log);
                }
                oNetEllipticalArc2d = GetEllipticalArc2d(oComRadEllipticalArc2d);
            }
            catch (Exception e)
            {
                String strMessage = "Error in EllipticalArcs2d.AddByCenter wrapper method";
                HandleRADError(e, strMessage);
            }
            // The return value is logged even when it is null after a handled error.
            if (true == m_bIsLogging)
            {
                m_log.LogParameter("Return", oNetEllipticalArc2d);
                m_log.LogFunctionEnd("EllipticalArcs2d.AddByCenter");
            }
            return oNetEllipticalArc2d;
        }

        /// <summary>
        /// Adds an arc from a geometry wrapper; a null geomObj raises a NullReferenceException
        /// inside the try, which then goes to HandleRADError.
        /// </summary>
        public EllipticalArc2d AddByGeometry(EllipticalArcGeometry2d geomObj)
        {
            if (true == m_bIsLogging)
            {
                m_log.LogFunctionStart("EllipticalArcs2d.AddByGeometry", this, 1);
                m_log.LogParameter("In", geomObj);
            }

            EllipticalArc2d netEllipticalArc2d = null;
            try
            {
                Interop.RAD2D.EllipticalArcGeometry2d comEllipticalArcGeometry2d = geomObj.GetInternalComRadEllipticalArcGeometry2d();
                if (null == comEllipticalArcGeometry2d)
                {
                    throw new Exceptions.Rad2dInvalidComObject("GetInternalComRadCircleGeometry2d method returned null object", m_log);
                }

                
                // The engine receives the COM geometry taken from the wrapper, not the .NET
                // object.
                Interop.RAD2D.EllipticalArc2d comEllipticalArc2d = ComRadObject.AddByGeometry(comEllipticalArcGeometry2d);

                if (null == comEllipticalArc2d)
                {
                    throw new Exceptions.Rad2dInvalidComObject("AddByGeometry method returned null object", m_log);
                }

                netEllipticalArc2d = GetEllipticalArc2d(comEllipticalArc2d);

                // Checks the cache result as well, since a non-null COM arc does not by itself
                // guarantee a wrapper.
                if (null == netEllipticalArc2d)
                {
                    throw new Exceptions.RAD2dNullReturned("Circle2d object retrieved is null", m_log);
                }
            }
            catch (Exception e)
            {
                String strMessage = "Error in EllipticalArcs2d.AddByGeometry wrapper method";
                HandleRADError(e, strMessage);
            }
            
            // Success and failure are both written through LogException, and the outcome depends
            // only on whether a wrapper was obtained.
            if (true == m_bIsLogging)
            {
                if (null != netEllipticalArc2d)
                {
                    m_log.LogException("\tOut : EllipticalArcs2d.AddByGeometry");
                    m_log.LogException("\tSuccessfully added a EllipticalArc2d by Geometry.");
                }
                else
                {
                    m_log.LogException("\tFailed to add a EllipticalArc2d by Geometry.");
                }

                m_log.LogFunctionEnd("EllipticalArcs2d.AddByGeometry");
            }

            return netEllipticalArc2d;
        }

        /// <summary>
        /// Adds an arc cut from an existing ellipse between the two angles; a null ellipse or a COM
        /// object of another type throws inside the try and is handled by HandleRADError.
        /// </summary>
        public EllipticalArc2d AddByStartEndEllipse(double startAngle, double endAngle, Ellipse2d ellipse)
        {
            if (true == m_bIsLogging)
            {
                m_log.LogFunctionStart("EllipticalArcs2d.AddByStartEndEllipse", this, 3);
                m_log.LogParameter("In", "System.Double", startAngle.ToString());
                m_log.LogParameter("In", "System.Double", endAngle.ToString());
                m_log.LogParameter("In", ellipse);
            }

            EllipticalArc2d netEllipticalArc2d = null;
            try
            {
                // The engine needs the ellipse's COM object, so the wrapper is unwrapped and cast
                // to the interop ellipse type.
                Interop.RAD2D.Ellipse2d comEllipse2d = (Interop.RAD2D.Ellipse2d)ellipse.ComRadObject;
                if (null == comEllipse2d)
                {
                    throw new Exceptions.Rad2dInvalidComObject("Ellipse.ComRADObject returned null COM object", m_log);
                }

                Interop.RAD2D.EllipticalArc2d comEllipticalArc2d = ComRadObject.AddByStartEndEllipse(startAngle, endAngle, comEllipse2d);

                if (null == comEllipticalArc2d)
                {
                    throw new Exceptions.Rad2dInvalidComObject("AddByStartEndEllipse method returned null object", m_log);
                }

                netEllipticalArc2d = GetEllipticalArc2d(comEllipticalArc2d);

                if (null == netEllipticalArc2d)
                {
                    throw new Exceptions.RAD2dNullReturned("Circle2d object retrieved is null", m_log);
                }
            }
            catch (Exception e)
            {
                String strMessage = "Error in EllipticalArcs2d.AddByStartEndEllipse wrapper method";
                HandleRADError(e, strMessage);
            }

            if (true == m_bIsLogging)
            {
                if (null != netEllipticalArc2d)
                {
                    m_log.LogException("\tOut : EllipticalArcs2d.AddByStartEndEllipse");
                    m_log.LogException("\tSuccessfully added a EllipticalArc2d by Geometry.");
                }
                else
                {
                    m_log.LogException("\tFailed to add a EllipticalArc2d by Geometry.");
                }

                m_log.LogFunctionEnd("EllipticalArcs2d.AddByStartEndEllipse");
            }

            return netEllipticalArc2d;
        }
        
        /// <summary>
        /// Declared as Object but only ever returns a WrapperApplication from the cache, or null
        /// after a handled error.
        /// </summary>
        public Object Application
        {
            get
            {
                WrapperApplication oWrapperApplication = null;

                if (true == m_bIsLogging)
                {
                    m_log.LogFunctionStart("EllipticalArcs2d.Application", this, 1);
                }
                try
                {
                    // A null application is turned into an exception so that callers never get a
                    // half-built wrapper.
                    Object oMethodReturnInternal = ComRadObject.Application;

                    if (null == oMethodReturnInternal)
                    {
                        throw new Exceptions.Rad2dInvalidComObject("Application method returned null object", m_log);
                    }
                    oWrapperApplication = (WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oMethodReturnInternal);

                    if(null == oWrapperApplication)
                    {
                        throw new Exceptions.RAD2dNullReturned("Get wrapped method returned null object for application wrapper",m_log);
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in EllipticalArcs2d.Application wrapper method");
                }
                if (true == m_bIsLogging)
                {
                    m_log.LogParameter("Return", oWrapperApplication);
                    m_log.LogFunctionEnd("EllipticalArcs2d.Application");
                }
                return oWrapperApplication;
            }
        }

        /// <summary>
        /// Returns 0 when the COM call fails and HandleRADError returns; the enumerator reads this
        /// property on every MoveNext, so each step queries COM and writes to the log.
        /// </summary>
        public Int32 Count
        {
            get
            {
                Int32 iMethodReturnInternal = 0;

                if (true == m_bIsLogging)
                {
                    m_log.LogFunctionStart("EllipticalArcs2d.Count", this, 1);
                }
                try
                {
                    iMethodReturnInternal = ComRadObject.Count;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in EllipticalArcs2d.Count wrapper method");
                }
                if (true == m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", iMethodReturnInternal.ToString());
                    m_log.LogFunctionEnd("EllipticalArcs2d.Count");
                }
                return (int)iMethodReturnInternal;
            }
        }

        /// <summary>
        /// Zero-based access over the engine's one-based collection; a negative index throws before
        /// the try, so it bypasses HandleRADError, while the upper bound is left to the COM call.
        /// </summary>
        public EllipticalArc2d this[int index]
        {
            get
            {
                if (true == m_bIsLogging)
                {
                    m_log.LogFunctionStart("EllipticalArcs2d.this", this, 2);
                    m_log.LogParameter("In", "System.Int32", index.ToString());
                }
                EllipticalArc2d oEllipticalArc2d = null;

                if (index < 0)
                {
                    throw new Exceptions.RAD2dInvalidInput("EllipticalArcs2d.this, Index should be >= 0", m_log);
                }

                try
                {
                    // Converts to the engine's one-based position, so index 0 asks COM for item 1
                    // and index 2 asks for item 3.
                    Interop.RAD2D.EllipticalArc2d oComRadEllipticalArc2d = ComRadObject[index + 1];
                    if (null != oComRadEllipticalArc2d)
                    {
                        oEllipticalArc2d = GetEllipticalArc2d(oComRadEllipticalArc2d);
                    }
                    else
                    {
                        // A null item is raised as an error and not returned, so a successful
                        // lookup always yields a wrapper.
                        throw new Exceptions.Rad2dExpectedObjectIsNullException("EllipticalArcs2d.this[" + index.ToString() + "] failed to return a EllipticalArc2d Object.");
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in EllipticalArcs2d.this wrapper method");
                }
                if (true == m_bIsLogging)
                {
                    m_log.LogParameter("Return", oEllipticalArc2d);
                    m_log.LogFunctionEnd("EllipticalArcs2d.this");
                }
                return oEllipticalArc2d;
            }
        }

        /// <summary>
        /// Looks an arc up by name; a null or empty name is rejected before any COM call and
        /// outside the error handler.
        /// </summary>
        public EllipticalArc2d this[System.String index]
        {
            get
            {
                if (true == m_bIsLogging)
                {
                    m_log.LogFunctionStart("EllipticalArcs2d.this", this, 2);
                    m_log.LogParameter("In", "System.String", index);
                }

                if (string.IsNullOrEmpty(index))
                {
                    throw new Exceptions.RAD2dInvalidInput("EllipticalArcs2d.this, Name provided is NULL or Empty.", m_log);
                }
                EllipticalArc2d oEllipticalArc2d = null;
                try
                {
                    Interop.RAD2D.EllipticalArc2d oComRadEllipticalArc2d = ComRadObject[index];
                    if (null != oComRadEllipticalArc2d)
                    {
                        oEllipticalArc2d = GetEllipticalArc2d(oComRadEllipticalArc2d);
                    }
                    else
                    {
                        throw new Exceptions.Rad2dExpectedObjectIsNullException("EllipticalArcs2d.this[" + index.ToString() + "] failed to return a EllipticalArc2d Object.");
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in EllipticalArcs2d.this wrapper method");
                }
                if (true == m_bIsLogging)
                {
                    m_log.LogParameter("Return", oEllipticalArc2d);
                    m_log.LogFunctionEnd("EllipticalArcs2d.this");
                }
                return oEllipticalArc2d;
            }
        }

        /// <summary>
        /// The owner is expected to be a sheet; a parent of another type throws
        /// InvalidCastException inside the try and is handled like any other failure.
        /// </summary>
        public override RADObject Parent
        {
            get
            {
                Sheet oWrapperSheet = null;

                if (true == m_bIsLogging)
                {
                    m_log.LogFunctionStart("EllipticalArcs2d.Parent", this, 1);
                }
                try
                {
                    Interop.RAD2D.Sheet comRadSheet = (Interop.RAD2D.Sheet)ComRadObject.Parent;

                    if (null == comRadSheet)
                    {
                        throw new Exceptions.Rad2dInvalidComObject("Parent method returned null object", m_log);
                    }
                    oWrapperSheet = (Sheet)ApplicationStarter.WrapperCacheManager.GetWrappedObject(comRadSheet);
                    if (null == oWrapperSheet)
                    {
                        throw new Exceptions.RAD2dNullReturned("Getwrapped method returned null object for Sheet wrapper", m_log);
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in EllipticalArcs2d.Parent wrapper method");
                }
                if (true == m_bIsLogging)
                {
                    m_log.LogParameter("Return", oWrapperSheet);
                    m_log.LogFunctionEnd("EllipticalArcs2d.Parent");
                }
                return oWrapperSheet;
            }
        }

        #region IEnumerable<EllipticalArc2d> Members

        /// <summary>
        /// Each call creates a new enumerator with null-skipping off, starting before the first
        /// item.
        /// </summary>
        public IEnumerator<EllipticalArc2d> GetEnumerator()
        {
            return new RemotableEnumerator<EllipticalArc2d, EllipticalArcs2d>(this);
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// SuppressFinalize stops the finalizer from running after an explicit release.
        /// </summary>
        internal void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// FinalReleaseComObject releases every reference this wrapper holds, and nulling the field
        /// sends later access to the stale-pointer exception.
        /// </summary>
        private void Dispose(bool bDisposing)
        {
            if (false == m_bDisposed)
            {
                if (null != m_oComRadEllipticalArcs2d)
                {
                    int iRef = System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_oComRadEllipticalArcs2d);
                    m_oComRadEllipticalArcs2d = null;
                }
                m_bDisposed = true;
            }
        }

        #endregion

        /// <summary>
        /// Derives from MarshalByRefObject so that remoting clients get a proxy and step through
        /// the live collection, not a copy; items are read through the collection's zero-based
        /// indexer.
        /// </summary>
        private class RemotableEnumerator<TItemClass, TItemCollectionClass> : MarshalByRefObject, IEnumerator<TItemClass>
            where TItemClass : EllipticalArc2d
            where TItemCollectionClass : EllipticalArcs2d
        {
            /// <summary>
            /// When set, MoveNext skips positions whose indexer result is null.
            /// </summary>
            private bool m_bCheckForNullElement;
            /// <summary>
            /// Zero-based position of the current item; -1 means enumeration has not started.
            /// </summary>
            private Int32 m_Index;
            private TItemCollectionClass m_CollectionInstance;

            /// <summary>
            /// Returning null gives the remoted enumerator an unlimited lease, so it does not
            /// expire while a client is enumerating.
            /// </summary>
            public override object InitializeLifetimeService()
            {
                return null;
            }

            public RemotableEnumerator(TItemCollectionClass studColl, bool bCheckForNullEntity = false)
            {
                this.m_Index = -1;
                this.m_CollectionInstance = studColl;
                this.m_bCheckForNullElement = bCheckForNullEntity;
            }



            #region IEnumerator<EllipticalArc2d> Members

            /// <summary>
            /// Reads the item again through the indexer on each access; before the first MoveNext
            /// the index is -1, and the indexer rejects it with its invalid-input exception.
            /// </summary>
            public TItemClass Current
            {
                get
                {
                    return (TItemClass)m_CollectionInstance[m_Index];
                }
            }

            #endregion

            #region IDisposable Members

            /// <summary>
            /// Only drops this enumerator's reference to the collection and does not dispose the
            /// collection; MoveNext or Current after this throws NullReferenceException.
            /// </summary>
            public void Dispose()
            {
                m_Index = -1;
                m_CollectionInstance = null;
            }

            #endregion

            #region IEnumerator Members

            /// <summary>
            /// Only IndexOutOfRangeException is converted to InvalidOperationException; the
            /// indexer's own exceptions pass through unchanged.
            /// </summary>
            object System.Collections.IEnumerator.Current
            {
                get
                {
                    try
                    {
                        return m_CollectionInstance[m_Index];
                    }
                    catch (IndexOutOfRangeException)
                    {
                        throw new System.InvalidOperationException();
                    }
                }
            }

            public bool MoveNext()
            {
                bool bitemFound = false;

                // An empty collection ends enumeration without advancing the index.
                if (0 == m_CollectionInstance.Count)
                {
                    return bitemFound;
                }

                // Advances until the indexer returns a non-null item, and reports success only if
                // one was found.
                if (true == m_bCheckForNullElement)
                {
                    TItemClass oItem = null;
                    do
                    {
                        this.m_Index++;
                        oItem = (TItemClass)m_CollectionInstance[m_Index];
                        if (null != oItem)
                        {
                            break;
                        }
                    }
                    while (true == ((0 <= m_Index) && (this.m_Index < m_CollectionInstance.Count)));
                    if (null != oItem)
                    {
                        bitemFound = true;
                    }
                }
                else
                {
                    // With Count 3, successive calls move the index to 0, 1 and 2 and return true,
                    // then to 3 and return false.
                    this.m_Index++;
                    if ((0 <= m_Index) && (this.m_Index < m_CollectionInstance.Count))
                    {
                        bitemFound = true;
                    }
                }
                return bitemFound;
            }

            /// <summary>
            /// Rewinding is not supported; call GetEnumerator again to enumerate a second time.
            /// </summary>
            public void Reset()
            {
                throw new System.NotSupportedException();
            }

            #endregion
        }
    }
}
