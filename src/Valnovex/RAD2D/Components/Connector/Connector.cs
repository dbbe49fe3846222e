/*
 * Presents a connector to automation callers as a .NET object that holds a shared DependencyObject
 * and, only when first needed, the raw interop connector derived from it. Members reach the
 * drawing through one of two routes. Generic drawing-object behaviour (names, layers, visibility,
 * attribute sets, geometry, range, stacking) goes to the DependencyObject. Connector-specific work
 * (vertices, connect points, clearances, dynamic positioning, per-end settings) goes through
 * ComRadObject to the interop connector. Object arguments are unwrapped to COM objects before a
 * call and COM results are wrapped again afterwards, and connect-point, key-point and connector
 * indexes are shifted between the caller's 0-based and the interop 1-based numbering. Each public
 * operation follows one order: log the start and inputs when logging is on, make the call inside a
 * try block that hands any exception to HandleRADError, then log outputs and return.
 */
using System;
using System.Linq;

using Valnovex.RAD2D.Exceptions;
using Valnovex.RAD2D.Interop.Components.Connector;


namespace Valnovex.RAD2D.Components.Connector
{
    /// <summary>
    /// Each instance pairs with exactly one DependencyObject and sets itself as that object's
    /// SpecificObject, so the DependencyObject can reach back to this wrapper. Both constructors
    /// require a non-null source and throw otherwise. After construction m_DependencyObject is
    /// never reassigned, while m_Connector starts null and is filled lazily.
    /// </summary>
    public class Connector : RADObject
    {
        /// <summary>
        /// Shared wrapper for the connector. Members that concern generic drawing-object behaviour
        /// read and write through it, and ComRadObject derives the interop connector from it.
        /// </summary>
        private DependencyObject m_DependencyObject;
        /// <summary>
        /// Cache for the interop connector; null until ComRadObject first succeeds, then reused for
        /// every later COM call on this instance.
        /// </summary>
        private Valnovex.RAD2D.Interop.Components.Connector.Connector m_Connector;


        /// <summary>
        /// Builds a wrapper from a raw interop connector, as Merge and Split do with their COM
        /// results. The COM object is wrapped by InteropUtils.COMToNetWrapper and cast to
        /// DependencyObject, which throws InvalidCastException if the wrapper is of another kind.
        /// The argument is not stored in m_Connector; ComRadObject later derives that from the
        /// DependencyObject.
        /// </summary>
        internal Connector( Valnovex.RAD2D.Interop.Components.Connector.Connector ComConnector)
        {
            if (ComConnector == null)
            {
                throw new Rad2dInvalidComObject("Passed a null com object", m_log);
            }
            m_DependencyObject = (DependencyObject)InteropUtils.COMToNetWrapper(ComConnector, true);
            // Links the DependencyObject back to this wrapper; any earlier SpecificObject value on
            // that DependencyObject is overwritten.
            m_DependencyObject.SpecificObject = this;
        }




        /// <summary>
        /// Public route for wrapping an existing DependencyObject, used by the implicit conversion
        /// below. A null argument throws Rad2dExpectedObjectIsNullException straight to the caller,
        /// not through HandleRADError, because no try block surrounds it.
        /// </summary>
        public Connector( DependencyObject objDependencyObject)
        {
            if (objDependencyObject == null)
            {
                throw new Rad2dExpectedObjectIsNullException("Passed a null object", m_log);
            }
            m_DependencyObject = objDependencyObject;
            m_DependencyObject.SpecificObject = this;

        }


        #region Internal Methods:

        /// <summary>
        /// Resolves the interop connector on first use by converting m_DependencyObject with
        /// InteropUtils.NetWrapperToCOM and caching the result in m_Connector; later reads return
        /// the cached object. Callers read this inside their own try blocks, so the
        /// null-DependencyObject exception and an InvalidCastException from a COM object of another
        /// type both end in HandleRADError. Merge, OnCombine and OnReplace also read this property
        /// on other Connector instances.
        /// </summary>
        internal Valnovex.RAD2D.Interop.Components.Connector.Connector ComRadObject
        {
            get
            {
                if (m_DependencyObject == null)
                {
                    throw new Rad2dExpectedObjectIsNullException("Dependency Object is Null");
                }

                // Only a successful conversion fills the cache; if NetWrapperToCOM or the cast
                // throws, m_Connector stays null and the next read tries again.
                if (m_Connector == null)
                {
                    m_Connector = (Valnovex.RAD2D.Interop.Components.Connector.Connector)InteropUtils.NetWrapperToCOM(m_DependencyObject, true);
                }
                return m_Connector;
            }
        }


        #endregion

        /// <summary>
        /// Hands out the shared DependencyObject; the Set...ConnectObject methods use it to turn a
        /// Connector argument into the object they give to NetWrapperToCOM. A null field throws a
        /// plain Exception that does not pass through HandleRADError.
        /// </summary>
        public DependencyObject getDependencyObject( )
        {
            if ( m_DependencyObject == null )
            {
                throw new Exception ( " Null DependencuObject" );
            }
            return m_DependencyObject;
        }

        /// <summary>
        /// Lets any DrawingObjectBase be used where a Connector is expected. The argument is cast
        /// to DependencyObject, so a DrawingObjectBase of another kind throws InvalidCastException
        /// here. Each conversion builds a new Connector with an empty m_Connector cache and makes
        /// it the DependencyObject's SpecificObject, replacing any wrapper set earlier.
        /// </summary>
        public static implicit operator Connector ( DrawingObjectBase obj )
        {
            if ( obj == null )
            {
                throw new Exception ( "Passed Null DependencuObject" );
            }
            Connector temp =new Connector ( (DependencyObject)obj );
            return temp;
        }

        #region " Connector Methods "
        /// <summary>
        /// Adds a vertex at (x, y) at the chosen end through the interop connector; the coordinates
        /// pass through unchanged. Nothing is returned, so a failure shows only through
        /// HandleRADError.
        /// </summary>
        public void AddVertex(ConnectorEndConstant whichEnd, double x, double y)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Connector.AddVertex", this, 3);
                m_log.LogParameter( "In", whichEnd.GetType().ToString(), whichEnd.ToString() );
                m_log.LogParameter( "In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double", y.ToString());
            }
            
            
            // This starting value is overwritten before the COM call and only gives the variable a
            // value ahead of the try block.
            ConnectorEndConstant interopWhichEnd = ConnectorEndConstant.igStart;
            try
            {
                //Convert to interop type:


                interopWhichEnd = whichEnd;
                
                // Goes through ComRadObject, so if this is the first COM call on the instance it
                // also fills the m_Connector cache.
                ComRadObject.AddVertex(interopWhichEnd, x, y);
            }
            catch (System.Exception ex)
            {
                // If HandleRADError returns instead of throwing, execution continues to the
                // end-of-call log entry below. Every member in this class follows this pattern, so
                // after a failure the caller gets the default value set before the try block.
                HandleRADError(ex, "Error in Connector.AddVertex wrapper method");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Connector.AddVertex");
            }

        }

        /// <summary>
        /// Reads the application from the DependencyObject. The explicit null check raises
        /// Rad2dException inside the try block, so a missing DependencyObject also reaches
        /// HandleRADError. If that handler returns, retApp is still null and null is returned.
        /// </summary>
        public WrapperApplication Application
        {
            get 
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Connector.Application", this, 1);
                }

                WrapperApplication retApp = null;
                {
                    try
                    {
                        if (m_DependencyObject == null)
                        {
                            throw new Rad2dException("Underlying Automation object is null", m_log);
                        }
                        retApp = m_DependencyObject.Application;
                    }
                    catch (System.Exception ex)
                    {
                        HandleRADError(ex, "Error in Connector.Application wrapper method");
                    }

                    if (m_bIsLogging)
                    {
                        m_log.LogParameter( "Return", retApp );
                        m_log.LogFunctionEnd("Connector.Application");
                    }
               }


                return retApp;
            }
        }

        /// <summary>
        /// A null result from the DependencyObject counts as a failure: the RAD2dNullReturned
        /// thrown inside the try block is caught just below and handed to HandleRADError.
        /// Dependencies, DrawingObjects, GetGeometry, LineString and LinearStyle use the same
        /// null-to-exception step. With no explicit null check of m_DependencyObject here, a null
        /// field surfaces as NullReferenceException, which is caught the same way.
        /// </summary>
        public AttributeSets AttributeSets
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Connector.AttributeSets", this, 1);
                }

                AttributeSets retAtts = null;

                try
                {
                    retAtts = m_DependencyObject.AttributeSets;
                    if (retAtts == null)
                    {
                        throw new RAD2dNullReturned("Attributesets returned null object", m_log);
                    }
                    
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex, "Connector.AttributeSets wrapper method failed");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter<AttributeSet>("Return", retAtts);
                    m_log.LogFunctionEnd("Connector.AttributeSets");
                }

                return retAtts;

            } 
        }

        /// <summary>
        /// Delegates to the DependencyObject after the same null check used by Application, so a
        /// missing object is reported as Rad2dException through HandleRADError.
        /// </summary>
        public void BringForward()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Connector.BringForward", this, 0);
            }


            try
            {
                if (m_DependencyObject == null)
                {
                    throw new Rad2dException("Underlying Automation object is null", m_log);
                }

                m_DependencyObject.BringForward();
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex, "Error in Connector.Bringforward method");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Connector.BringForward");
            }
        }

        /// <summary>
        /// Same null-check-then-delegate shape as BringForward, calling the DependencyObject's
        /// BringToFront.
        /// </summary>
        public void BringToFront( )
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Connector.BringToFront", this, 0);
            }


            try
            {
                if (m_DependencyObject == null)
                {
                    throw new Rad2dException("Underlying Automation object is null", m_log);
                }
                m_DependencyObject.BringToFront();
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex, "Error in Connector.BringtoFront wrapper method");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Connector.BringToFront");
            }
        }

        /// <summary>
        /// Copy and Cut act on the interop connector through ComRadObject rather than the
        /// DependencyObject, so they depend on the COM conversion succeeding. A null
        /// DependencyObject shows up as Rad2dExpectedObjectIsNullException raised from
        /// ComRadObject.
        /// </summary>
        public void Copy()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Connector.Copy", this, 0);
            }


            try
            {
                ComRadObject.Copy();
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex, "Error in Connector.Copy wrapper method");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Connector.Copy");
            }
        }

        /// <summary>
        /// Same route as Copy. This wrapper's fields, including the cached m_Connector, are left
        /// unchanged by the call.
        /// </summary>
        public void Cut()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Connector.Cut", this, 0);
            }

            try
            {
                ComRadObject.Cut();
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex, "Error in Connector.Cut wrapper method");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Connector.Cut");
            }
        }

        /// <summary>
        /// Deletion goes through the DependencyObject. The wrapper keeps both of its references
        /// afterwards; nothing here clears m_DependencyObject or m_Connector.
        /// </summary>
        public void Delete()
        {

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Connector.Delete", this, 0);
            }

            try
            {
                if (m_DependencyObject == null)
                {
                    throw new Rad2dException("Underlying Automation object is null", m_log);
                }
                m_DependencyObject.Delete();
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex, "Error in Connector.Delete wrapper method");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Connector.Delete");
            }

        }

        /// <summary>
        /// Returns the DependencyObject's Dependencies collection. A null collection raises
        /// RAD2dNullReturned inside the try block, so it reaches HandleRADError instead of being
        /// returned without notice.
        /// </summary>
        public DependencyObjects Dependencies
        {
            get
            {
                DependencyObjects retDependObjects = null;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Connector.Dependencies", this, 1);
                }
                try
                {
                    retDependObjects = m_DependencyObject.Dependencies;
                    if (retDependObjects == null)
                    {
                        throw new RAD2dNullReturned("Null oDependObjects returned.", m_log);
                    }
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex, "Error in Connector.Dependencies wrapper method");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter<DrawingObjectBase>("Return", retDependObjects);
                    m_log.LogFunctionEnd("Connector.Dependencies");
                }

                return retDependObjects;
            }
        }


        /// <summary>
        /// Same null-check-then-delegate shape as Application. A null Document from the
        /// DependencyObject is returned as is, unlike DrawingObjects, which turns null into an
        /// error.
        /// </summary>
        public Document Document
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Connector.Document", this, 1);
                }

                Document doc = null;

                try
                {
                    if (m_DependencyObject == null)
                    {
                        throw new Rad2dException("Underlying Automation object is null", m_log);
                    }
                    doc = m_DependencyObject.Document;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex, "Error in Connector.Document wrapper method");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter( "Return", doc );
                    m_log.LogFunctionEnd("Connector.Document");
                }


                return doc;
            }
        }

        /// <summary>
        /// Null is not accepted here: RAD2dNullReturned is raised in the try block and handed to
        /// HandleRADError, after which null is returned if the handler does not throw.
        /// </summary>
        public DrawingObjects DrawingObjects
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Connector.DrawingObjects", this, 1);
                }


                DrawingObjects retDoc = null;

                try
                {
                    retDoc = m_DependencyObject.DrawingObjects;

                    if (retDoc == null)
                    {
                        throw new RAD2dNullReturned("DrawingObjects is null" , m_log);
                    }
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex, "Error in Connector.DrawingObjects wrapper method");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter( "Return", retDoc );
                    m_log.LogFunctionEnd("Connector.DrawingObjects");
                }

                return retDoc;
            }
        }

        /// <summary>
        /// Reports what the chosen end is attached to: the connect point object, its 0-based index
        /// and a range object. The interop call fills plain object slots by reference. Each
        /// non-null slot is wrapped with COMToNetWrapper, while a null slot leaves the matching out
        /// parameter null.
        /// </summary>
        public void GetConnectObject(ConnectorEndConstant whichEnd, out RADObject connectPointObject, out int index,
                                      out RADObject rangeObject)
        {
            // Out parameters are assigned before anything can fail, because C# requires them set
            // on every return path and the catch block does not assign them.
            connectPointObject = null;
            rangeObject = null;
            index = 0;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Connector.GetConnectObject", this, 4);
                m_log.LogParameter<char>("In", whichEnd.GetType().ToString());
            }


            try
            {
                object interConnectObj = null;
                object rangeObj = null;

                ConnectorEndConstant interopWhichEnd = whichEnd;
                // index goes in by reference, so the COM value lands directly in the out parameter
                // and is shifted afterwards: a COM value of 3 reaches the caller as 2. If the COM
                // call or a wrapping step throws, the shift is skipped and index keeps whatever it
                // held at that point.
                ComRadObject.GetConnectObject(interopWhichEnd, ref interConnectObj, ref index, ref rangeObj);

                if (interConnectObj != null)
                {
                    connectPointObject = InteropUtils.COMToNetWrapper(interConnectObj, true);
                }

                if (rangeObj != null)
                {
                    rangeObject = InteropUtils.COMToNetWrapper(rangeObj, true);
                }

                // Convert the 1-based interop index to a 0-based index:
                index = index - 1;

            }
            catch (System.Exception ex)
            {
                HandleRADError(ex, "Error in Connector.GetConnectObject wrapper method");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter( "Out", connectPointObject );
                m_log.LogParameter("Out", "System.Int32", index.ToString());
                m_log.LogParameter( "Out", rangeObject );
                m_log.LogFunctionEnd("Connector.GetConnectObject");
            }
        }

        /// <summary>
        /// Position-based counterpart of GetConnectObject. Instead of an index, the COM call writes
        /// the end's x and y straight into the out parameters, and no shift is applied to them.
        /// Connect and range objects are wrapped only when non-null.
        /// </summary>
        public void GetConnectObjectByPosition(ConnectorEndConstant whichEnd, out RADObject connectObject, out RADObject rangeObject, out double x, out double y)
        {

            // These zero and null defaults are what the caller sees if the call fails and
            // HandleRADError returns.
            x = 0;
            y = 0;
            connectObject = null;
            rangeObject = null;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Connector.GetConnectObject", this, 5);
                m_log.LogParameter( "In", whichEnd.GetType().ToString(), whichEnd.ToString() );
            }


            try
            {
                object interConnectObj = null;
                object rangeObj = null;
                ConnectorEndConstant interopWhichEnd = whichEnd;
                ComRadObject.GetConnectObjectByPosition(interopWhichEnd, ref interConnectObj, ref rangeObj, ref x, ref y);

                if (interConnectObj != null)
                {
                    connectObject = InteropUtils.COMToNetWrapper(interConnectObj, true);
                }
                if (rangeObj != null)
                {
                    rangeObject = InteropUtils.COMToNetWrapper(rangeObj, true);
                }


            }
            catch (System.Exception ex)
            {
                HandleRADError(ex, "Error in Connector.GetConnectObjectByPosition wrapper method");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", connectObject);
                m_log.LogParameter("Out", rangeObject);
                m_log.LogParameter("Out", "System.Double", x.ToString());
                m_log.LogParameter("Out", "System.Double", y.ToString());
                m_log.LogFunctionEnd("Connector.GetConnectObjectByPosition");
            }
        }

        /// <summary>
        /// Returns the DependencyObject's geometry as an untyped object. A null geometry is turned
        /// into RAD2dNullReturned and routed to HandleRADError, after which null is returned if the
        /// handler does not throw.
        /// </summary>
        public object GetGeometry()
        {

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Connector.GetGeometry", this, 1);
            }

            object geometry = null;
            try
            {


                geometry = m_DependencyObject.GetGeometry();
                if (geometry == null)
                {
                    throw new RAD2dNullReturned("Geometry is null", m_log);
                }

            }
            catch (System.Exception ex)
            {
                HandleRADError(ex, "Error in Connector.GetGeometry wrapper method");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", geometry);
                m_log.LogFunctionEnd("Connector.GetGeometry");
            }

            return geometry;
        }

        // OUTPUT PARAMS
        public void GetKeyPoint(int index, out double x, out double y, out double z, out KeyPointType keyPtType, out HandleType HndlType)
        {

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Connector.GetKeyPoint", this, 6);
                m_log.LogParameter("In", "System.Int32", index.ToString());
            }

            // Out values are seeded with zeros, igNullKeyPoint and igNullHandle so every return path
            // assigns them. These seeds are what the caller gets if the DependencyObject call
            // fails.
            x = 0;
            y = 0;
            z = 0;
            keyPtType = KeyPointType.igNullKeyPoint;
            HndlType = HandleType.igNullHandle;

            try
            {
                // index goes to the DependencyObject as given, with no +1 shift; SetKeyPoint, by
                // contrast, adds 1 before its COM call.
                m_DependencyObject.GetKeyPoint(index, out x, out y, out z, out keyPtType, out HndlType);
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex, "Error in Connector.GetKeyPoint wrapper method");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", "System.Double", x.ToString());
                m_log.LogParameter("Out", "System.Double", y.ToString());
                m_log.LogParameter("Out", "System.Double", z.ToString());
                m_log.LogParameter("Out", keyPtType.GetType().ToString(), keyPtType.ToString());
                m_log.LogParameter("Out", HndlType.GetType().ToString(), HndlType.ToString());
                m_log.LogFunctionEnd("Connector.GetKeyPoint");
            }

        }

        // OUT PARAMS
        public void GetVertices(ref int VertexCount, ref object Vertices, ref object Statuses)
        {

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Connector.etKeyPoint", this, 3);
            }


            try
            {
                // All three arguments are passed by reference straight to the interop connector,
                // which supplies the vertex count and the vertex and status data as untyped
                // objects. Nothing is converted or re-indexed here, so the layout of Vertices and
                // Statuses is whatever the COM call returns.
                ComRadObject.GetVertices(ref VertexCount, ref Vertices, ref Statuses);
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex, "Error in Connector.GetVertices wrapper method");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Ref", "System.Int32", VertexCount.ToString());
                m_log.LogParameter("Ref", Vertices);
                m_log.LogParameter("Ref", Statuses);
                m_log.LogFunctionEnd("Connector.GetVertices");
            }
        }
        
        
        /// <summary>
        /// Reads the connector's index from the interop object and shifts it to 0-based on return:
        /// a COM index of 5 is returned as 4. The shift happens after logging, so the log records
        /// the raw 1-based value.
        /// </summary>
        public int Index
        {
            get
            {

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Connector.Index", this, 1);
                }

                int retInt = 0;
                try
                {
                    retInt = ComRadObject.Index;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex, "Error in Connector.Index wrapper method");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", retInt.ToString());
                    m_log.LogFunctionEnd("Connector.Index ");
                }
            
                return retInt - 1;
            }
        }

        /// <summary>
        /// Asks the DependencyObject whether an attribute set with the given name exists. Name is
        /// forwarded unchanged. retBool starts false, so false is also the result when the lookup
        /// fails and HandleRADError returns.
        /// </summary>
        public bool IsAttributeSetPresent ( string Name )
        {
            bool retBool = false;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Connector.IsAttributeSetPresent", this, 1);
                m_log.LogParameter( "In", "System.String", Name );
            }
            try
            {
                if (m_DependencyObject == null)
                {
                    throw new Rad2dException("Underlying Automation object is null", m_log);
                }
               
                retBool = m_DependencyObject.IsAttributeSetPresent ( Name );
            }
            catch ( System.Exception ex )
            {
                HandleRADError ( ex, "Error in Connector.IsAttributeSetPresent wrapper method" );
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter( "Out", "System.Boolean", retBool.ToString() );
                m_log.LogFunctionEnd("Connector.IsAttributeSetPresent");
            }

            return retBool;


        }


        /// <summary>
        /// Returns the DependencyObject's key string. blnRecurse defaults to false and is passed
        /// through unchanged. retStr stays null if the lookup fails.
        /// </summary>
        public string Key ( bool blnRecurse = false )
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Connector.Key", this, 1);
                m_log.LogParameter( "In", "System.Boolean", blnRecurse.ToString() );
            }
            string retStr = null;
            try
            {
                if ( m_DependencyObject == null )
                {
                    throw new Rad2dException("Underlying Automation object is null", m_log);
                }
                retStr = m_DependencyObject.Key ( blnRecurse );
            }
            catch ( System.Exception ex )
            {
                HandleRADError ( ex, "Error in Connector.Key wrapper method" );
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter( "Return", "System.String", retStr );
                m_log.LogFunctionEnd("Connector.Key");
            }

            return retStr;


        }

        
        /// <summary>
        /// Count of key points from the interop object, returned unshifted, unlike Index, because
        /// it is a count rather than a position.
        /// </summary>
        public int KeyPointCount
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Connector.KeyPointCount", this, 1);
                }

                int retInt = 0;
                try
                {
                    retInt = ComRadObject.KeyPointCount;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex, "Error in Connector.KeyPointCount wrapper method");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", retInt.ToString());
                    m_log.LogFunctionEnd("Connector.KeyPointCount");
                }
                return retInt;
            }
        }

        
        /// <summary>
        /// Layer is read and written through the DependencyObject, with the same explicit null
        /// check as Application in both accessors. The setter sends value as given; null or empty
        /// strings are not rejected here.
        /// </summary>
        public string Layer
        {
            get
            {
                string retStr = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Connector.Layer", this, 1);
                }

                try
                {
                    if (m_DependencyObject == null)
                    {
                        throw new Rad2dException("Underlying Automation object is null", m_log);
                    }
                    retStr = m_DependencyObject.Layer;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex, "Error in Connector.Layer wrapper method");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", retStr);
                    m_log.LogFunctionEnd("Connector.Layer");
                }

                return retStr;
            }

            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Connector.Layer", this, 1);
                    m_log.LogParameter("In", "System.String", value);
                }


                try
                {
                    if (m_DependencyObject == null)
                    {
                        throw new Rad2dException("Underlying Automation object is null", m_log);
                    }
                    m_DependencyObject.Layer = value;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex, "Error in Connector.Layer wrapper method");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Connector.Layer");
                }
            }

        }
        /// <summary>
        /// LeftRangeClearance, RightRangeClearance and RangeClearance all pass straight through to
        /// the interop connector. Values are sent as given in both directions, so zero or negative
        /// values reach the COM object unchanged.
        /// </summary>
        public double LeftRangeClearance
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Connector.LeftRangeClearance", this, 1);
                }

                double retDouble = 0;

                try
                {
                    retDouble = ComRadObject.LeftRangeClearance;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex, "Error in Connector.LeftRangeClearance wrapper method");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter( "Return", "System.Double", retDouble.ToString() );
                    m_log.LogFunctionEnd("Connector.LeftRangeClearance");
                }
                return retDouble;
            }

            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Connector.LeftRangeClearance", this, 1);
                    m_log.LogParameter( "In", "System.Double", value.ToString() );
                }

                try
                {
                    ComRadObject.LeftRangeClearance = value;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex, "Error in Connector.LeftRangeClearance wrapper method");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Connector.LeftRangeClearance");
                }
            }

        }

        /// <summary>
        /// Reads the interop LineString, wraps it with COMToNetWrapper and casts the result to
        /// LineString2d. A wrapper of another type throws InvalidCastException and a null result
        /// raises RAD2dNullReturned. Both are caught below and sent to HandleRADError.
        /// </summary>
        public LineString2d LineString
        {
            get
            {

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Connector.LineString", this, 1);
                }

                LineString2d lineString = null;
                try
                {

                    lineString = (LineString2d)InteropUtils.COMToNetWrapper(ComRadObject.LineString, true);
                    if (lineString == null)
                    {
                        throw new RAD2dNullReturned("null LineString Object", m_log);
                    }
                    
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex, "Error in Connector.LineString wrapper method");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter( "Return", lineString );
                    m_log.LogFunctionEnd("Connector.LineString");
                }

                return lineString;
            }
        }

        /// <summary>
        /// Style is read and written through the DependencyObject rather than the COM connector.
        /// The getter rejects a null style through RAD2dNullReturned, while the setter passes value
        /// on without checking it.
        /// </summary>
        public LinearStyle LinearStyle
        {
            get
            {

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Connector.LinearStyle", this, 1);
                }

                LinearStyle strLinearStyle = null;

                try
                {

                    strLinearStyle = m_DependencyObject.LinearStyle;
                    if (strLinearStyle == null)
                    {
                        throw new RAD2dNullReturned("returned null LinearStyle Object", m_log);
                    }

                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex, "Error in Connector.LinearStyle wrapper method");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", strLinearStyle);
                    m_log.LogFunctionEnd("Connector.LinearStyle");
                }

                return strLinearStyle;
            }

            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Connector.LinearStyle", this, 1);
                    m_log.LogParameter("In", value);
                }


                try
                {

                    m_DependencyObject.LinearStyle = value;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex, "Error in Connector.LinearStyle wrapper method");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Connector.LinearStyle");
                }
            }
        }

        /// <summary>
        /// Joins this connector with another through the interop Merge and returns a new wrapper
        /// around the result. The argument is typed Object but must be a Connector: any other type
        /// throws InvalidCastException at the cast, and null throws NullReferenceException when
        /// ComRadObject is read. Both are caught below.
        /// </summary>
        public Connector Merge (Object rightConnector )
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Connector.Merge", this, 1);
                m_log.LogParameter("In", rightConnector);
            }

            Connector retCon = null;
            Valnovex.RAD2D.Interop.Components.Connector.Connector retOutCon = null;
            Valnovex.RAD2D.Interop.Components.Connector.Connector retInCon = null;
            try
            {
        

                retInCon = (( Connector )rightConnector).ComRadObject;
                
                // The other connector's ComRadObject is read first, which fills its m_Connector
                // cache as a side effect. The object Merge returns is then cast to the interop
                // connector type.
                retOutCon = (Valnovex.RAD2D.Interop.Components.Connector.Connector)ComRadObject.Merge ( retInCon );
                // The internal constructor throws Rad2dInvalidComObject if Merge returned null.
                // The catch below routes that to HandleRADError, leaving retCon null.
                retCon = new Connector( retOutCon );
                if ( retCon == null )
                {
                    throw new RAD2dNullReturned ( "returned null Connector Object", m_log );
                }

            }
            catch (System.Exception ex)
            {
                HandleRADError (ex, "Error in Connector.Merge wrapper method" );
            }


            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", retCon);
                m_log.LogFunctionEnd("Connector.Merge");
            }

            return retCon;
        }

        /// <summary>
        /// Read and written on the interop connector with no checks; the value passes through
        /// unchanged in both directions.
        /// </summary>
        public double MinimumSegmentLength
        {
            get
            {
                double retVal = 0;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Connector.MinimumSegmentLength", this, 1);
                }

                try
                {
                    retVal = ComRadObject.MinimumSegmentLength;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex, "Error in Connector.MinimumSegmentLength wrapper method");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Double", retVal.ToString());
                    m_log.LogFunctionEnd("Connector.MinimumSegmentLength");
                }

                return retVal;
            }

            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Connector.MinimumSegmentLength", this, 1);
                    m_log.LogParameter("In", "System.Double", value.ToString());
                }

                try
                {
                    ComRadObject.MinimumSegmentLength = (double)value;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex, "Error in Connector.MinimumSegmentLength wrapper method");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Connector.MinimumSegmentLength");
                }
            }

        }

        /// <summary>
        /// Like Key, takes an optional Recurse flag, false by default, and forwards it to the
        /// DependencyObject. Null is returned if the lookup fails and HandleRADError returns.
        /// </summary>
        public string Name ( bool  Recurse = false)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Connector.Name", this, 1);
                m_log.LogParameter("In", "System.Boolean", Recurse.ToString());
            }

            string retStr = null;
            try
            {
                if (m_DependencyObject == null)
                {
                    throw new Rad2dException("Underlying Automation object is null", m_log);
                }
               
                retStr = m_DependencyObject.Name (Recurse);
            }
            catch ( System.Exception ex )
            {
                HandleRADError ( ex, "Error in Connector.Name wrapper method" );
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", "System.String", retStr);
                m_log.LogFunctionEnd("Connector.Name");
            }

            return retStr;
        }

        /// <summary>
        /// Forwards a combine notification to the interop connector. All three arguments must be
        /// Connector wrappers: each is cast and replaced by its own ComRadObject. A null or
        /// non-Connector argument fails before the COM call, so nothing is sent.
        /// </summary>
        public void OnCombine(Object oldObj1, Object oldObj2, Object newObj)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Connector.OnCombine", this, 3);
                m_log.LogParameter("In", oldObj1);
                m_log.LogParameter("In", oldObj2);
                m_log.LogParameter("In", newObj);
            }

            Object oldO1 = null;
            Object oldO2 = null;
            Object newO = null;

            try
            {
                oldO1 = ((Connector)oldObj1).ComRadObject;
                oldO2 = ((Connector)oldObj2).ComRadObject;
                newO = ((Connector)newObj).ComRadObject;

        
                // This instance's own interop connector receives the three unwrapped objects,
                // through the cached ComRadObject.
                ComRadObject.OnCombine ( oldO1, oldO2, newO );
            }
            catch ( System.Exception ex )
            {
                HandleRADError ( ex, "Error in Connector.OnCombine wrapper method" );
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Connector.OnCombine");
            }
        }

        /// <summary>
        /// Takes one old and two new objects, each of which must be a Connector wrapper. Each is
        /// unwrapped to its ComRadObject before the interop call, and a failed cast stops the call
        /// before anything reaches COM.
        /// </summary>
        public void OnReplace(Object oldObj, Object newObj1, Object newObj2) 
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Connector.OnReplace", this, 0);
                m_log.LogParameter("In", oldObj);
                m_log.LogParameter("In", newObj1);
                m_log.LogParameter("In", newObj2);
            }

            Object oldO = null;
            Object newO1 = null;
            Object newO2 = null;

            try
            {
                oldO = ((Connector)oldObj).ComRadObject;
                newO1 = ((Connector)newObj1).ComRadObject;
                newO2 = ((Connector)newObj2).ComRadObject;
        
                ComRadObject.OnReplace ( oldO, newO1, newO2 );
            }
            catch ( System.Exception ex )
            {
                HandleRADError ( ex, "Error in Connector.OnReplace wrapper method" );
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Connector.OnReplace");
            }
        }

        /// <summary>
        /// Overrides the RADObject Parent by asking the DependencyObject. The result is returned as
        /// is, including null.
        /// </summary>
        public override RADObject  Parent
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Connector.Parent", this, 1);
                }

                RADObject retParent = null;
                try
                {

                    retParent = m_DependencyObject.Parent;

                    
                }
                catch ( System.Exception ex )
                {
                    HandleRADError ( ex, "Error in Connector.Parent wrapper method" );
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", retParent);
                    m_log.LogFunctionEnd("Connector.Parent");
                }
                return retParent;
            }
        }

        /// <summary>
        /// Reads minimum and maximum x and y through four out parameters that the DependencyObject
        /// fills by reference. They are zeroed first, so a failed call yields (0, 0, 0, 0) rather
        /// than leaving them unassigned.
        /// </summary>
        public void Range(out double xMinimum, out double yMinimum, out double xMaximum, out double yMaximum)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Connector.Range", this, 4);
            }


            xMinimum = 0;
            yMinimum = 0;
            xMaximum = 0;
            yMaximum = 0;

            
            try
            {
                m_DependencyObject.Range ( out xMinimum, out yMinimum, out xMaximum, out yMaximum );
            }
            catch ( System.Exception ex )
            {
                HandleRADError ( ex, "Error in Connector.Range wrapper method" );
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", "System.Double", xMinimum.ToString());
                m_log.LogParameter("Out", "System.Double", yMinimum.ToString());
                m_log.LogParameter("Out", "System.Double", xMaximum.ToString());
                m_log.LogParameter("Out", "System.Double", yMaximum.ToString());
                m_log.LogFunctionEnd("Connector.Range");
            }
        }

        /// <summary>
        /// Same pass-through as LeftRangeClearance, on the interop connector's RangeClearance.
        /// </summary>
        public double RangeClearance
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Connector.RangeClearance", this, 1);
                }

                double retDouble = 0;
                try
                {
                    retDouble = ComRadObject.RangeClearance;
                }
                catch ( System.Exception ex )
                {
                    HandleRADError ( ex, "Error in Connector.RangeClearance wrapper method" );
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter( "Return", "System.Double", retDouble.ToString() );
                    m_log.LogFunctionEnd("Connector.RangeClearance");
                }
                return retDouble;
            }

            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Connector.RangeClearance", this, 1);
                    m_log.LogParameter( "In", "System.Double", value.ToString() );
                }

                try
                {
                    ComRadObject.RangeClearance = (double)value;
                }
                catch ( System.Exception ex )
                {
                    HandleRADError ( ex, "Error in Connector.RangeClearance wrapper method" );
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Connector.RangeClearance");
                }
            }

        }

        /// <summary>
        /// Reads an angle for a connect point on another object. ConnectPoint must be a
        /// DrawingObjectBase and is converted to its COM object with NetWrapperToCOM before the
        /// call. angle is passed by reference and changes only if the COM call writes it.
        /// </summary>
        public void ReadAngle(Object ConnectPoint, int index, ref double angle) 
        {

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Connector.ReadAngle", this, 3);
                m_log.LogParameter("In", ConnectPoint);
                m_log.LogParameter("In", "System.Int32", index.ToString());
            }

            DrawingObjectBase interOp = null;
            Object connectObj = null;

            try
            {
                
                interOp = (DrawingObjectBase)ConnectPoint;
                connectObj = InteropUtils.NetWrapperToCOM(interOp, true);

                // The caller's 0-based index is shifted to the interop 1-based form: index 0 is
                // sent as 1, index 2 as 3.
                ComRadObject.ReadAngle(connectObj, index + 1, ref angle);
            }
            catch ( System.Exception ex )
            {
                HandleRADError ( ex, "Error in Connector.ReadAngle wrapper method" );
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Ref", "System.Double", angle.ToString());
                m_log.LogFunctionEnd("Connector.ReadAngle");
            }

        }

        /// <summary>
        /// Same pass-through as LeftRangeClearance, for the right side. The getter logs its result
        /// under "Out" rather than "Return".
        /// </summary>
        public double RightRangeClearance
        {

            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Connector.RightRangeClearance", this, 1);
                }

                double retDouble = 0;

                try
                {
                    retDouble = ComRadObject.RightRangeClearance;
                }
                catch ( System.Exception ex )
                {
                    HandleRADError ( ex, "Error in Connector.RightRangeClearance wrapper method" );
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter( "Out", "System.Double", retDouble.ToString() );
                    m_log.LogFunctionEnd("Connector.RightRangeClearance");
                }
                return retDouble;
            }

            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Connector.RightRangeClearance", this, 1);
                    m_log.LogParameter( "In", "System.Double", value.ToString() );
                }

                try
                {
                    ComRadObject.RightRangeClearance = (double)value;
                }
                catch ( System.Exception ex )
                {
                    HandleRADError ( ex, "Error in Connector.RightRangeClearance wrapper method" );
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Connector.RightRangeClearance");
                }
            }

        }

        /// <summary>
        /// Select, SendBackward and SendToBack go straight to the DependencyObject without the
        /// explicit null check used by BringForward. A null field therefore reaches HandleRADError
        /// as NullReferenceException.
        /// </summary>
        public void Select() 
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Connector.Select", this, 0);
            }


            try
            {
                m_DependencyObject.Select();
            }
            catch ( System.Exception ex )
            {
                HandleRADError ( ex, "Error in Connector.Select wrapper method" );
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Connector.Select");
            }

        }

        /// <summary>
        /// Delegates to the DependencyObject's SendBackward, with the same error route as Select.
        /// </summary>
        public void SendBackward()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Connector.SendBackward", this, 0);
            }


            try
            {
                m_DependencyObject.SendBackward();
            }
            catch ( System.Exception ex )
            {
                HandleRADError ( ex, "Error in Connector.SendBackward wrapper method" );
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Connector.SendBackward");
            }

        }

        /// <summary>
        /// Delegates to the DependencyObject's SendToBack, with the same error route as Select.
        /// </summary>
        public void SendToBack()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Connector.SendToBack", this, 0);
            }

            try
            {
                m_DependencyObject.SendToBack();
            }
            catch ( System.Exception ex )
            {
                HandleRADError ( ex, "Error in Connector.SendToBack wrapper method" );
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Connector.SendToBack");
            }
        }

        /// <summary>
        /// Attaches the chosen end to a connect point addressed by a 0-based index, optionally with
        /// a range object. Either object may be null, and null is then sent to COM in its place. A
        /// Connector argument is first replaced by its DependencyObject, the same object
        /// ComRadObject converts, so a connector target reaches NetWrapperToCOM in the same form as
        /// this instance's own COM object.
        /// </summary>
        public void SetConnectObject(ConnectorEndConstant whichEnd, RADObject connectPointObject, int index, RADObject rangeObject) 
        {

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Connector.SetConnectObject", this, 4);
                m_log.LogParameter( "In", connectPointObject );
                m_log.LogParameter( "In", rangeObject );
                m_log.LogParameter( "In", whichEnd );
                m_log.LogParameter( "In", "System.Int32", index.ToString() );
            }

            Object COMconnectPointObject = null;
            Object COMrangeObject = null;

        
            try
            {
                ConnectorEndConstant interopWhichEnd = whichEnd;

                if ( connectPointObject != null )
                {
                    RADObject interopConnectObj = null;
                    if ( connectPointObject is Connector )
                    {
                        Connector tempConn = connectPointObject as Connector;
                        interopConnectObj = tempConn.getDependencyObject();
                    }
                    else
                    {
                        interopConnectObj = connectPointObject;
                    }

                    // NetWrapperToCOM receives either the Connector's DependencyObject or the
                    // caller's RADObject unchanged, and its result is sent to COM as an untyped
                    // object.
                    COMconnectPointObject = InteropUtils.NetWrapperToCOM ( interopConnectObj, true );
                }

                if ( rangeObject != null )
                {
                    RADObject interopRangeObject = null;
                    if ( rangeObject is Connector )
                    {
                        Connector tempConn = rangeObject as Connector;
                        interopRangeObject = tempConn.getDependencyObject();
                    }
                    else
                    {
                        interopRangeObject = rangeObject;
                    }
                    COMrangeObject = InteropUtils.NetWrapperToCOM ( interopRangeObject, true );
                }

                // index is shifted from 0-based to 1-based here, the reverse of GetConnectObject's
                // shift. An index read back as 1 is written to COM as 2, so reading and then
                // writing the same index is a round trip.
                ComRadObject.SetConnectObject(interopWhichEnd, COMconnectPointObject, index + 1, COMrangeObject);

            }
            catch ( System.Exception ex )
            {
                HandleRADError ( ex, "Error in Connector.SetConnectObject wrapper method" );
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Connector.SetConnectObject");
            }
        }

        /// <summary>
        /// Position-based counterpart of SetConnectObject: the end is placed by x and y instead of
        /// an index, so nothing is shifted. Connect and range objects get the same null handling
        /// and Connector unwrapping as in SetConnectObject.
        /// </summary>
        public void SetConnectObjectByPosition(ConnectorEndConstant whichEnd, RADObject connectObject, RADObject rangeObject, double x, double y) 
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Connector.SetConnectObjectByPosition", this, 4);
                m_log.LogParameter( "In", connectObject );
                m_log.LogParameter( "In", rangeObject );
                m_log.LogParameter( "In", whichEnd );
                m_log.LogParameter( "In", "System.Double", x.ToString() );
                m_log.LogParameter( "In", "System.Double", y.ToString() );
            }
       
            try
            {
                ConnectorEndConstant interopWhichEnd = whichEnd;

                Object connectObjectCOM = null;
                Object rangeObjectCOM = null;
                
                if ( connectObject != null )
                {
                    RADObject interopConnectObj = null;
                    if ( connectObject is Connector )
                    {
                        Connector tempConn = connectObject as Connector;
                        interopConnectObj = tempConn.getDependencyObject();
                    }
                    else
                    {
                        interopConnectObj = connectObject;
                    }

                    connectObjectCOM = InteropUtils.NetWrapperToCOM ( interopConnectObj, true );
                }

                if ( rangeObject != null )
                {
                    RADObject interopRangeObj = null;
                    if ( rangeObject is Connector )
                    {
                        Connector tempConn = rangeObject as Connector;
                        interopRangeObj = tempConn.getDependencyObject();
                    }
                    else
                    {
                        interopRangeObj = rangeObject;
                    }
                    rangeObjectCOM = InteropUtils.NetWrapperToCOM ( interopRangeObj, true );
                }


                ComRadObject.SetConnectObjectByPosition (interopWhichEnd, connectObjectCOM, rangeObjectCOM, x, y );


            }
            catch ( System.Exception ex )
            {
                HandleRADError ( ex, "Error in Connector.SetConnectObjectByPosition wrapper method" );
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Connector.SetConnectObjectByPosition");
            }
        }

        /// <summary>
        /// Dynamic variant of SetConnectObject that also takes an angle. Objects are unwrapped the
        /// same way and index gets the same +1 shift, so index 0 goes to COM as 1. The angle is
        /// passed as given.
        /// </summary>
        public void SetDynamicConnectObject(ConnectorEndConstant whichEnd, RADObject connectPointObject, int index, RADObject rangeObject, double angle) 
        {

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Connector.SetDynamicConnectObject", this, 4);
                m_log.LogParameter( "In", connectPointObject );
                m_log.LogParameter( "In", rangeObject );
                m_log.LogParameter( "In", whichEnd );
                m_log.LogParameter( "In", "System.Int32", index.ToString() );
                m_log.LogParameter( "In", "System.Double", angle.ToString() );
            }

            Object COMconnectPointObject = null;
            Object COMrangeObject = null;

            try
            {
                ConnectorEndConstant interopWhichEnd = whichEnd;

                if ( connectPointObject != null )
                {
                    RADObject tempConnectPointObj = null;
                    if ( connectPointObject is Connector )
                    {
                        Connector tempConn = connectPointObject as Connector;
                        tempConnectPointObj = tempConn.getDependencyObject();
                    }
                    else
                    {
                        tempConnectPointObj = connectPointObject;
                    }
                    COMconnectPointObject = InteropUtils.NetWrapperToCOM ( tempConnectPointObj, true );
                }

                if ( rangeObject != null )
                {
                    RADObject tempRangeObj = null;
                    if ( rangeObject is Connector )
                    {
                        Connector tempConn = rangeObject as Connector;
                        tempRangeObj = tempConn.getDependencyObject();
                    }
                    else
                    {
                        tempRangeObj = rangeObject;
                    }
                    COMrangeObject = InteropUtils.NetWrapperToCOM ( tempRangeObj, true );
                }


                ComRadObject.SetDynamicConnectObject(interopWhichEnd, COMconnectPointObject, index + 1, COMrangeObject, angle);

            }
            catch ( System.Exception ex )
            {
                HandleRADError ( ex, "Error in Connector.SetDynamicConnectObject wrapper method" );
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Connector.SetDynamicConnectObject");
            }
        }

        /// <summary>
        /// Combines the position form with the dynamic angle. There is no index, so nothing is
        /// shifted, and x, y and angle reach COM unchanged.
        /// </summary>
        public void SetDynamicConnectObjectByPosition(ConnectorEndConstant whichEnd, RADObject connectPointObject, RADObject rangeObject, double x, double y, double angle) 
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Connector.SetDynamicConnectObjectByPosition", this, 5);
                m_log.LogParameter( "In", connectPointObject );
                m_log.LogParameter( "In", rangeObject );
                m_log.LogParameter( "In", whichEnd );
                m_log.LogParameter( "In", "System.Double", x.ToString() );
                m_log.LogParameter( "In", "System.Double", y.ToString() );
                m_log.LogParameter( "In", "System.Double", angle.ToString() );
            }

            try
            {
                ConnectorEndConstant interopWhichEnd = whichEnd;

                Object connectObjectCOM = null;
                if ( connectPointObject != null )
                {
                    RADObject tempConnectObject = null;
                    if ( connectPointObject is Connector )
                    {
                        Connector tempConn = connectPointObject as Connector;
                        tempConnectObject = tempConn.getDependencyObject();
                    }
                    else
                    {
                        tempConnectObject = connectPointObject;
                    }

                    connectObjectCOM = InteropUtils.NetWrapperToCOM ( tempConnectObject, true );
                }

                Object rangeObjectCOM = null;
                if ( rangeObject != null )
                {
                    RADObject tempRangeObject = null;
                    if ( rangeObject is Connector )
                    {
                        Connector tempConn = rangeObject as Connector;
                        tempRangeObject = tempConn.getDependencyObject();
                    }
                    else
                    {
                        tempRangeObject = rangeObject;
                    }

                    rangeObjectCOM = InteropUtils.NetWrapperToCOM ( tempRangeObject, true );
                }

                ComRadObject.SetDynamicConnectObjectByPosition (interopWhichEnd, connectObjectCOM, rangeObjectCOM, x, y, angle );


            }
            catch ( System.Exception ex )
            {
                HandleRADError ( ex, "Error in Connector.SetDynamicConnectObjectByPosition wrapper method" );
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Connector.SetDynamicConnectObjectByPosition");
            }
        }

        /// <summary>
        /// Places the chosen end dynamically at (x, y) with a snap distance. All numbers go to the
        /// interop connector as given.
        /// </summary>
        public void SetDynamicEndPosition(ConnectorEndConstant whichEnd, double snapDist, double x, double y) 
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Connector.SetDynamicEndPosition", this, 4);
                m_log.LogParameter( "In", whichEnd );
                m_log.LogParameter( "In", "System.Double", snapDist.ToString() );
                m_log.LogParameter( "In", "System.Double", x.ToString() );
                m_log.LogParameter( "In", "System.Double", y.ToString() );
            }

            try
            {
                ConnectorEndConstant interopWhichEnd = whichEnd;
                ComRadObject.SetDynamicEndPosition(interopWhichEnd, snapDist, x, y);

            }
            catch ( System.Exception ex )
            {
                HandleRADError ( ex, "Error in Connector.SetDynamicEndPosition wrapper method" );
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Connector.SetDynamicEndPosition");
            }
        }

        /// <summary>
        /// Segment count and vertex number are passed without the +1 shift used for connect-point
        /// and key-point indexes, so callers must use the numbering the interop connector expects.
        /// </summary>
        public void SetDynamicMovePosition(int numSegments, double snapDistance, int vertexNumber, double x, double y) 
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Connector.SetDynamicMovePosition", this, 4);
                m_log.LogParameter( "In", "System.Double", snapDistance.ToString() );
                m_log.LogParameter( "In", "System.Double", x.ToString() );
                m_log.LogParameter( "In", "System.Double", y.ToString() );
                m_log.LogParameter( "In", "System.Int32", numSegments.ToString() );
                m_log.LogParameter( "In", "System.Int32", vertexNumber.ToString() );
            }

            try
            {
                ComRadObject.SetDynamicMovePosition(numSegments, snapDistance, vertexNumber, x, y);

            }
            catch ( System.Exception ex )
            {
                HandleRADError ( ex, "Error in Connector.SetDynamicMovePosition wrapper method" );
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Connector.SetDynamicMovePosition");
            }
        }

        /// <summary>
        /// Takes two positions, (x, y) and (pos2x, pos2y), plus a snap distance and a vertex
        /// number, all forwarded unchanged to the interop connector.
        /// </summary>
        public void SetDynamicSegmentsPosition(double snapDistance, int vertexNumber, double x, double y, double pos2x, double pos2y) 
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Connector.SetDynamicSegmentsPosition", this, 6);
                m_log.LogParameter( "In", "System.Double", snapDistance.ToString() );
                m_log.LogParameter( "In", "System.Double", x.ToString() );
                m_log.LogParameter( "In", "System.Double", y.ToString() );
                m_log.LogParameter( "In", "System.Int32", vertexNumber.ToString() );
                m_log.LogParameter( "In", "System.Double", pos2x.ToString() );
                m_log.LogParameter( "In", "System.Double", pos2y.ToString() );
            }

            try
            {
                ComRadObject.SetDynamicSegmentsPosition(snapDistance, vertexNumber, x, y, pos2x, pos2y);

            }
            catch ( System.Exception ex )
            {
                HandleRADError ( ex, "Error in Connector.SetDynamicSegmentsPosition wrapper method" );
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Connector.SetDynamicSegmentsPosition");
            }
        }

        /// <summary>
        /// Moves a vertex dynamically to (x, y). vertexNumber is forwarded without the +1 shift, as
        /// in SetDynamicMovePosition.
        /// </summary>
        public void SetDynamicVertexPosition(int vertexNumber, double x, double y) 
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Connector.SetDynamicVertexPosition", this, 3);
                m_log.LogParameter( "In", "System.Double", x.ToString() );
                m_log.LogParameter( "In", "System.Double", y.ToString() );
                m_log.LogParameter( "In", "System.Int32", vertexNumber.ToString() );
            }
            
            try
            {
                ComRadObject.SetDynamicVertexPosition(vertexNumber, x, y);

            }
            catch ( System.Exception ex )
            {
                HandleRADError ( ex, "Error in Connector.SetDynamicVertexPosition wrapper method" );
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Connector.SetDynamicVertexPosition");
            }
        }

        /// <summary>
        /// Writes a key point at a 0-based index, shifted by one for the interop call: index 0 is
        /// sent as 1. The z value is forwarded as given.
        /// </summary>
        public void SetKeyPoint(int index, double x, double y, double z)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Connector.SetKeyPoint", this, 0);
                m_log.LogParameter("In", "System.Int32", index.ToString());
                m_log.LogParameter("In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double", y.ToString());
                m_log.LogParameter("In", "System.Double", z.ToString());
            }


            try
            {
                ComRadObject.SetKeyPoint(index + 1, x, y, z);

            }
            catch ( System.Exception ex )
            {
                HandleRADError ( ex, "Error in Connector.SetKeyPoint wrapper method" );
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Connector.SetKeyPoint");
            }
        }

        /// <summary>
        /// Sends a vertex count with vertex and status data to the interop connector. Vertices and
        /// Statuses are passed by reference, so whatever the COM call leaves in them is what the
        /// caller holds afterwards and what the log records.
        /// </summary>
        public void SetVertices(int VertexCount, ref Object Vertices, ref Object Statuses) 
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Connector.SetVertices", this, 3);
                m_log.LogParameter( "In", "System.Int32", VertexCount.ToString() );
            }

            try
            {
                ComRadObject.SetVertices(VertexCount, ref Vertices, ref Statuses);

            }
            catch ( System.Exception ex )
            {
                HandleRADError ( ex, "Error in Connector.SetVertices wrapper method" );
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", Vertices);
                m_log.LogParameter("Out", Statuses);
                m_log.LogFunctionEnd("Connector.SetVertices");
            }
        }

        // OUT PARAMS
        public void Split(double breakPoint_x, double breakPoint_y, ref Object leftConnector, ref Object rightConnector) 
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Connector.Split", this, 3);
                m_log.LogParameter("In", "System.Double", breakPoint_x.ToString());
                m_log.LogParameter("In", "System.Double", breakPoint_y.ToString());
            }


            try
            {
                // The interop call places the two resulting COM connectors into the ref slots,
                // replacing whatever the caller passed in.
                ComRadObject.Split(breakPoint_x, breakPoint_y, ref leftConnector, ref rightConnector);
                // Both halves are replaced by new Connector wrappers, built with the internal
                // constructor, only when both came back. If either is null, both slots keep what
                // the COM call left there, so the caller may receive a raw COM object or null
                // instead of a Connector.
                if (leftConnector != null && rightConnector != null)
                {
                    Valnovex.RAD2D.Interop.Components.Connector.Connector tempConDO;
 
                    // Each slot is cast to the interop connector type before wrapping. A different
                    // COM type throws InvalidCastException, caught below, which can leave
                    // leftConnector already wrapped while rightConnector is still raw.
                    tempConDO = (Valnovex.RAD2D.Interop.Components.Connector.Connector)leftConnector;

                    leftConnector = new Connector( tempConDO );

                    tempConDO = null;
                    tempConDO = (Valnovex.RAD2D.Interop.Components.Connector.Connector)rightConnector;

                    rightConnector = new Connector( tempConDO );

                }
            }
            catch ( System.Exception ex )
            {
                HandleRADError ( ex, "Error in Connector.Split wrapper method" );
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", leftConnector);
                m_log.LogParameter("Out", rightConnector);
                m_log.LogFunctionEnd("Connector.Split");
            }

        }

        /// <summary>
        /// Asks the interop connector to exchange its ends. No wrapper field records which end is
        /// which, so nothing here needs updating afterwards.
        /// </summary>
        public void SwapEnds() 
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Connector.SwapEnds", this, 0);
            }

            try
            {
                ComRadObject.SwapEnds();
            }
            catch ( System.Exception ex )
            {
                HandleRADError ( ex, "Error in Connector.SwapEnds wrapper method" );
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Connector.SwapEnds");
            }

        }

        /// <summary>
        /// Returns the DependencyObject's Type as a plain int; 0 is the result if the read fails
        /// and HandleRADError returns.
        /// </summary>
        public int Type
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Connector.Type", this, 1);
                }

                int retType = 0;

                try
                {
                    retType = m_DependencyObject.Type;
                }
                catch ( System.Exception ex )
                {
                    HandleRADError ( ex, "Error in Connector.Type wrapper method" );
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter( "Out", retType );
                    m_log.LogFunctionEnd("Connector.Type");
                }
            
                return retType;
            }

        }
        
        /// <summary>
        /// Visibility is read and written through the DependencyObject. The getter's default of
        /// false is returned if the read fails.
        /// </summary>
        public bool Visible
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Connector.Visible", this, 1);
                }

                bool retBool = false;
                
                try
                {
                    retBool = m_DependencyObject.Visible;
                }
                catch ( System.Exception ex )
                {
                    HandleRADError ( ex, "Error in Connector.Visible wrapper method" );
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter( "Out", "System.Boolean", retBool.ToString() );
                    m_log.LogFunctionEnd("Connector.Visible");
                }

                return retBool;
            }
            
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Connector.Visible", this, 1);
                    m_log.LogParameter( "In", "System.Boolean", value.ToString() );
                }

                try
                {
                    m_DependencyObject.Visible = value;

                }
                catch ( System.Exception ex )
                {
                    HandleRADError ( ex, "Error in Connector.Visible wrapper method" );
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Connector.Visible");
                }
            }

        }

        /// <summary>
        /// Read-only: returns the DependencyObject's ZOrder, or 0 if the read fails and
        /// HandleRADError returns.
        /// </summary>
        public int ZOrder
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Connector.ZOrder", this, 1);
                }

                int retInt = 0;

                try
                {
                    retInt = m_DependencyObject.ZOrder;
                }
                catch ( System.Exception ex )
                {
                    HandleRADError ( ex, "Error in Connector.Zorder wrapper method" );
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter( "Out", "System.Int32", retInt.ToString() );
                    m_log.LogFunctionEnd("Connector.ZOrder");
                }

                return retInt;
            }

        }

        /// <summary>
        /// Reads the diagonal-move setting for one end. retVal starts as igNotApplicable, which is
        /// what the caller receives if the COM call fails. The igCentered default of returnval is
        /// never returned, because retVal is set from returnval only after the COM call succeeds.
        /// </summary>
        public ConnectorMoveConstant get_DiagonalMoveBehavior(ConnectorEndConstant whichEnd) 
        {

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Connecotr.get_DiagonalMoveBehavior", this, 1);
                m_log.LogParameter("In", whichEnd);
            }

            ConnectorMoveConstant retVal = ConnectorMoveConstant.igNotApplicable;
            ConnectorMoveConstant returnval = ConnectorMoveConstant.igNotApplicable;
            ConnectorEndConstant interopWhichEnd = ConnectorEndConstant.igStart;


            try
            {
                //Convert to interop type:
                


                interopWhichEnd = whichEnd;
                returnval = ComRadObject.get_DiagonalMoveBehavior(interopWhichEnd);

                // The interop value is assigned to the wrapper-side ConnectorMoveConstant here,
                // the reverse of the step made for whichEnd before the call.
                retVal = returnval;

                

            }
            catch (System.Exception ex)
            {
                HandleRADError(ex, "Error in Connecotr.get_DiagonalMoveBehavior.");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Connecotr.get_DiagonalMoveBehavior");
            }

            return retVal;
        }

        /// <summary>
        /// Reads the angle for the chosen end; 0 is returned if the call fails. The value is passed
        /// back exactly as the COM object gives it, with no conversion here.
        /// </summary>
        public double get_EndAngle(ConnectorEndConstant whichEnd) 
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Connecotr.get_EndAngle", this, 1);
                m_log.LogParameter("In", whichEnd);
            }

            double retVal = 0;

            ConnectorEndConstant interopWhichEnd = ConnectorEndConstant.igStart;


            try
            {
                //Convert to interop type:
               

                interopWhichEnd = whichEnd;
                retVal = ComRadObject.get_EndAngle(interopWhichEnd);

            }
            catch (System.Exception ex)
            {
                HandleRADError(ex, "Error in Connecotr.get_EndAngle.");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Connecotr.get_EndAngle");
            }

            return retVal;
        }

        /// <summary>
        /// Reads a per-end flag from the interop connector; false is the fallback result on
        /// failure.
        /// </summary>
        public bool get_HorizontalVertical(ConnectorEndConstant whichEnd)
        {

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Connecotr.get_HorizontalVertical", this, 1);
                m_log.LogParameter("In", whichEnd);
            }
            
            bool retVal = false;


            ConnectorEndConstant interopWhichEnd = ConnectorEndConstant.igStart;

            try
            {
                //Convert to interop type:
               
                interopWhichEnd = whichEnd;
                retVal = ComRadObject.get_HorizontalVertical(interopWhichEnd);

            }
            catch (System.Exception ex)
            {
                HandleRADError(ex, "Error in Connecotr.get_HorizontalVertical.");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Connecotr.get_HorizontalVertical");
            }

            return retVal;
        }

        /// <summary>
        /// Both the end and the move value are assigned to their interop enums before the call. The
        /// starting igCentered and igConnectorEnd_Begin values are overwritten before use.
        /// </summary>
        public void set_DiagonalMoveBehavior(ConnectorEndConstant whichEnd, ConnectorMoveConstant value) 
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Connecotr.set_DiagonalMoveBehavior", this, 2);
                m_log.LogParameter("In", whichEnd);
                m_log.LogParameter("In", "System.Double", value.ToString());
            }

            ConnectorMoveConstant interopValue = ConnectorMoveConstant.igNotApplicable;
            ConnectorEndConstant interopWhichEnd = ConnectorEndConstant.igStart;


            try
            {
                //Convert to interop types:
                
                interopWhichEnd = whichEnd;
                interopValue = value;
                ComRadObject.set_DiagonalMoveBehavior(interopWhichEnd, interopValue);

            }
            catch (System.Exception ex)
            {
                HandleRADError(ex, "Error in Connecotr.set_DiagonalMoveBehavior.");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Connecotr.set_DiagonalMoveBehavior");
            }
        }

        /// <summary>
        /// Writes the angle for one end, forwarded unchanged; get_EndAngle reads it back through
        /// the same interop connector.
        /// </summary>
        public void set_EndAngle(ConnectorEndConstant whichEnd, double value)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Connecotr.set_EndAngle", this, 2);
                m_log.LogParameter("In", whichEnd);
                m_log.LogParameter("In", "System.Double", value.ToString());
            }

            ConnectorEndConstant interopWhichEnd = ConnectorEndConstant.igStart;


            try
            {
                //Convert to interop type:
                
                interopWhichEnd = whichEnd;
                ComRadObject.set_EndAngle(interopWhichEnd, value);

            }
            catch (System.Exception ex)
            {
                HandleRADError(ex, "Error in Connecotr.set_EndAngle.");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Connecotr.set_EndAngle");
            }
        }

        /// <summary>
        /// Per-end flag setter, the counterpart of get_HorizontalVertical. Both go through
        /// ComRadObject, and value is forwarded unchanged.
        /// </summary>
        public void set_HorizontalVertical(ConnectorEndConstant whichEnd, bool value)
        {

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Connecotr.set_HorizontalVertical", this, 2);
                m_log.LogParameter("In", whichEnd);
                m_log.LogParameter("In", "System.Double", value.ToString());
            }

            ConnectorEndConstant interopWhichEnd = ConnectorEndConstant.igStart;


            try
            {
                //Convert to interop type:
               
                interopWhichEnd = whichEnd;
                ComRadObject.set_HorizontalVertical(interopWhichEnd, value);

            }
            catch (System.Exception ex)
            {
                HandleRADError(ex, "Error in Connecotr.set_HorizontalVertical.");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Connecotr.set_HorizontalVertical");
            }
        }
        #endregion
    }
}
