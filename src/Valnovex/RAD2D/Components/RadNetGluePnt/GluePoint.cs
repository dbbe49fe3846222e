/*
 * Wraps a glue-point drawing object from the engine's COM layer so .NET and Visual Basic callers
 * can attach one drawing object to another and keep them linked. Each instance holds a
 * DependencyObject wrapper, either built from a COM glue point or passed in directly, and sets a
 * back reference on it to this instance. Members fall into two groups. General drawing operations
 * (z-order, layer, key, name, range, visibility) call the DependencyObject wrapper. Glue-point
 * operations (dependent and watched objects, move, rotate, mirror, snapping) go through
 * ComRadObject, which converts the wrapper back to the COM interface on first use and caches it.
 * Every member logs its inputs and results when logging is on, and routes any exception through
 * HandleRADError, returning a default value if that call returns.
 */
using System;
using System.Runtime.InteropServices;
using Valnovex.RAD2D.Exceptions;
using Valnovex.RAD2D.Interop.Components.GluePoint;

namespace Valnovex.RAD2D.Components.RadNetGluePnt
{
    /// <summary>Glue Point object that is used to attach geometry to other RAD object</summary>
    public class GluePoint : RADObject
    {
        /// <summary>
        /// The wrapper that every member works through. Only the constructors assign it, so it is
        /// never reassigned afterwards. Several members still check it for null before using it.
        /// </summary>
        DependencyObject m_DependencyObject = null;
        /// <summary>
        /// Cached COM glue-point interface. It stays null until ComRadObject first converts
        /// m_DependencyObject, and is then reused for the life of this instance.
        /// </summary>
        Valnovex.RAD2D.Interop.Components.GluePoint.GluePoint m_GluePoint = null;
   
        /// <summary>
        /// Constructor. Wraps the passed in COM glue point.
        /// </summary>
        /// <param name="ComGluePoint"></param>
        internal GluePoint(Valnovex.RAD2D.Interop.Components.GluePoint.GluePoint ComGluePoint)
        {
            // A null COM object is rejected at once with Rad2dInvalidComObject. This means no
            // half-built wrapper without a DependencyObject is ever returned from this
            // constructor.
            if (ComGluePoint == null)
            {
                throw new Rad2dInvalidComObject("RadNetGluePoint.Constructor Passed a null com object.", m_log);
            }

            // Converts the COM glue point into its .NET wrapper. The cast throws
            // InvalidCastException if the result is not a DependencyObject. The COM reference
            // itself is not kept in m_GluePoint; ComRadObject gets it back later by converting the
            // wrapper. The next line points the wrapper's SpecificObject at this instance, so code
            // holding only the DependencyObject can reach the GluePoint.
            m_DependencyObject = (DependencyObject)InteropUtils.COMToNetWrapper(ComGluePoint, true);

            //Added the below line for Back Reference
            m_DependencyObject.SpecificObject = this;
        }

        /// <summary>
        /// Constructor. initializes a .Net Object based on RadNetAutomation assemly to work with visual basic
        /// </summary>
        /// <param name="objDependencyObject"></param>
        public GluePoint(DependencyObject objDependencyObject)
        {
            // The public path, used when a DependencyObject wrapper already exists. A null
            // argument throws Rad2dExpectedObjectIsNullException instead of building an empty
            // wrapper.
            if (objDependencyObject == null)
            {
                throw new Rad2dExpectedObjectIsNullException("Passed a null object", m_log);
            }

            // The wrapper is stored as given, without conversion. Its SpecificObject is then
            // overwritten with this instance, so if several GluePoint objects wrap the same
            // DependencyObject, the most recently built one is the back reference.
            m_DependencyObject = objDependencyObject;
            //Added the below line for Back Reference
            m_DependencyObject.SpecificObject = this;
        }
        
        /// <summary>
        /// Gives the glue-point COM interface that the glue-point methods (DepObject, MoveDep,
        /// SetWatchObject and so on) call. Callers always receive the same cached object after the
        /// first access.
        /// </summary>
        internal Valnovex.RAD2D.Interop.Components.GluePoint.GluePoint ComRadObject
        {
            get
            {
                // This throws outside any try block. Callers reach it inside their own try, so the
                // exception is passed on to HandleRADError there.
                if (m_DependencyObject == null)
                {
                    throw new Rad2dExpectedObjectIsNullException("Dependency Object is Null");
                }

                // Lazy conversion: the first access converts the wrapper and casts it to the COM
                // glue-point type, and later accesses skip the conversion. An InvalidCastException
                // here means the wrapped object is not a glue point.
                if (m_GluePoint == null)
                {
                    m_GluePoint = (Valnovex.RAD2D.Interop.Components.GluePoint.GluePoint)InteropUtils.NetWrapperToCOM(m_DependencyObject, true);
                }

                return m_GluePoint;
            }
        }
  
        /// <summary>Implict conversion method from Drawing Object Base</summary>
        public static implicit operator GluePoint(DrawingObjectBase obj)
        {
            // A null drawing object throws a plain System.Exception, not one of the Rad2d
            // exception types.
            if (obj == null)
            {
                throw new System.Exception("Passed Null DependencyObject");
            }
            // The cast throws InvalidCastException when obj is not a DependencyObject. Each
            // conversion builds a new GluePoint, and through the constructor that new instance
            // becomes the wrapper's SpecificObject back reference.
            GluePoint objWrapperGluePoint = new GluePoint((DependencyObject)obj);
            return objWrapperGluePoint;
        }
        /// <summary>Returns the Application object that represents the project being used</summary>
        public WrapperApplication Application
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("GluePoint.Application", this, 1);
                }
                WrapperApplication applic = null;
                try
                {
                    // This is the null-wrapper check repeated in many members. Throwing inside the
                    // try sends the null case through HandleRADError in the same way as a failure
                    // in the engine.
                    if (m_DependencyObject == null)
                    {
                        throw new Rad2dException("Underlying Automation object is null", m_log);
                    }
                    applic = m_DependencyObject.Application;
                }
                catch (Exception e)
                {
                    // If HandleRADError returns instead of throwing, the getter goes on and
                    // returns null. The same pattern holds in every member below: after a failure,
                    // callers get the variable's starting value.
                    HandleRADError(e, "Error in GluePoint.Application wrapper method");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Out", applic);
                    m_log.LogFunctionEnd("GluePoint.Application");
                }
                return applic;
            }
        }
        /// <summary>Method to get DependencyObject COM object</summary>
        public DependencyObject getDependencyObject()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("GluePoint.getDependencyObject", this, 1);
            }
            // Unlike most members, this check sits outside a try block, so the exception reaches
            // the caller directly and does not pass through HandleRADError.
            if (m_DependencyObject == null)
            {
                throw new System.Exception(" Null DependencuObject");

            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", m_DependencyObject);
                m_log.LogFunctionEnd("GluePoint.getDependencyObject");
            }
            // Returns the same wrapper instance this object holds, not a copy, so changes made
            // through it are seen by this GluePoint.
            return m_DependencyObject;
        }

        /// <summary>
        /// Gets the attribute sets.
        /// </summary>
        /// <value>The attribute sets.</value>
        public AttributeSets AttributeSets
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("GluePoint.AttributeSets", this, 1);
                }
                AttributeSets attSets = null;
                try
                {
                    // The getter reads from the DependencyObject wrapper, while the setter below
                    // writes through the COM interface in ComRadObject.
                    attSets = m_DependencyObject.AttributeSets;
                    // A null collection is treated as a failure: it is raised as RAD2dNullReturned
                    // and handled like any other error. The getter returns null only if
                    // HandleRADError returns.
                    if (attSets == null)
                    {
                        throw new RAD2dNullReturned("Attributesets returned null object", m_log);
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "GluePoint.AttributeSets wrapper method failed");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", attSets);
                    m_log.LogFunctionEnd("GluePoint.AttributeSets");
                }
                return attSets;
            }
            set  // Adding support for setting Attributesets 
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("GluePoint.AttributeSets", this, 1);
                    m_log.LogParameter("In", value);
                }

                try
                {
                    // The value is handed to the COM interface as is, with no conversion between
                    // wrapper and COM object.
                    ComRadObject.AttributeSets = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in GluePoint.AttributeSets wrapper method");
                }
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("GluePoint.AttributeSets");
                }
            }
        }

        /// <summary>Moves the object forward one in ZOrder</summary>
        public void BringForward()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("GluePoint.BringForward", this, 0);
            }
            try
            {
                if (m_DependencyObject == null)
                {
                    throw new Rad2dException("Underlying Automation object is null", m_log);
                }
                // Z-order changes act on the wrapper, in the same way as BringToFront,
                // SendBackward and SendToBack below.
                m_DependencyObject.BringForward();
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in GluePoint.Bringforward method");
            }
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("GluePoint.BringForward");
            }
        }
        /// <summary>Moves the objects in front of all other objects</summary>
        public void BringToFront()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("GluePoint.BringToFront", this, 0);
            }
            try
            {
                if (m_DependencyObject == null)
                {
                    throw new Rad2dException("Underlying Automation object is null", m_log);
                }
                // Moves this object in front of all others through the wrapper. A null wrapper
                // fails earlier through the shared null check.
                m_DependencyObject.BringToFront();
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in GluePoint.BringtoFront wrapper method");
            }
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("GluePoint.BringToFront");
            }
        }

        /// <summary>Releases the pointer to the dependent object</summary>
        public void ClearDepObject()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("GluePoint.ClearDepObject", this, 0);
            }
            try
            {
                // Goes through ComRadObject, so a null wrapper shows up as the
                // Rad2dExpectedObjectIsNullException from that property, passed to HandleRADError.
                ComRadObject.ClearDepObject();
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in GluePoint.ClearDepObject wrapper method");
            }
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("GluePoint.ClearDepObject");
            }
        }

        /// <summary>Releases the pointer to the object it is watching</summary>
        public void ClearWatchObject()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("GluePoint.ClearWatchObject", this, 0);
            }
            try
            {
                // Drops the link to the watched object set by SetWatchObject. This is handled in
                // the same way as ClearDepObject, which drops the dependent object link.
                ComRadObject.ClearWatchObject();
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in GluePoint.ClearWatchObject wrapper method");
            }
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("GluePoint.ClearWatchObject");
            }
        }

        /// <summary>Returns the object's component member key</summary>
        public int ComponentMemberKey
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("GluePoint.ComponentMemberKey", this, 1);
                }
                int intRet = 0;
                try
                {
                    // Starts at 0, so 0 is returned if the COM call fails and HandleRADError
                    // returns. Callers cannot tell that case apart from a real key of 0.
                    intRet = this.ComRadObject.ComponentMemberKey;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in GluePoint.ComponentMemberKey wrapper method.");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", intRet.ToString());
                    m_log.LogFunctionEnd("GluePoint.ComponentMemberKey ");
                }
                return intRet;
            }
        }

        /// <summary>Copy an object to the clipboard</summary>
        public void Copy()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("GluePoint.Copy", this, 0);
            }
            try
            {
                // Copy and Cut below both act through the COM glue-point interface, not through
                // the wrapper.
                ComRadObject.Copy();
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in GluePoint.Copy wrapper method");
            }
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("GluePoint.Copy");
            }
        }

        /// <summary>Cut an object to the clipboard</summary>
        public void Cut()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("GluePoint.Cut", this, 0);
            }
            try
            {
                // Cuts this object to the clipboard through the COM interface, with the same error
                // handling as Copy.
                ComRadObject.Cut();
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in GluePoint.Cut wrapper method");
            }
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("GluePoint.Cut");
            }
        }

        /// <summary>Deletes the DrawingObjectBase</summary>
        public void Delete()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("GluePoint.Delete", this, 0);
            }
            try
            {
                if (m_DependencyObject == null)
                {
                    throw new Rad2dException("Underlying Automation object is null", m_log);
                }
                // Deletion goes through the wrapper. After it, this GluePoint still holds its
                // references, and the engine decides what any later call on them does.
                m_DependencyObject.Delete();
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in GluePoint.Delete wrapper method");
            }
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("GluePoint.Delete");
            }
        }

        /// <summary>Returns the angle stored for when the dependent object was connected.</summary>
        public double DepAngle
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("GluePoint.DepAngle", this, 1);
                }
                double dblRet = 0.0;
                try
                {
                    // Returns 0.0 when the call fails and HandleRADError returns, which is the
                    // same as a real stored angle of zero.
                    dblRet = ComRadObject.DepAngle;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in GluePoint.DepAngle wrapper method");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Double", dblRet.ToString());
                    m_log.LogFunctionEnd("GluePoint.DepAngle");
                }
                return dblRet;
            }
        }

        /// <summary>Returns the pointer for the dependent object</summary>
        public object DepObject
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("GluePoint.DepObject", this, 1);
                }
                Object comobj = null;
               
                try
                {
                    // The COM dependent object is wrapped before it is returned, so callers
                    // receive the same kind of .NET wrapper that SetDepObject accepts.
                    comobj = InteropUtils.COMToNetWrapper(ComRadObject.DepObject, true);
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in GluePoint.DepObject wrapper method");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", comobj);
                    m_log.LogFunctionEnd("GluePoint.DepObject");
                }
                return comobj;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("GluePoint.DepObject", this, 1);
                    m_log.LogParameter("In", value);
                }

                try
                {
                    // Like SetDepObject, a RADObject value is unwrapped to its COM object through
                    // InteropUtils; other values are passed as they are. It also sets no orientation.
                    ComRadObject.DepObject = (value is RADObject) ? InteropUtils.NetWrapperToCOM((RADObject)value, true) : value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in GluePoint.DepObject wrapper method");
                }
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("GluePoint.DepObject");
                }
            }
        }
        /// <summary>Returns whether or not the underlying component will be scaled when mapping in</summary>
        public bool DoScale
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("GluePoint.DoScale", this, 1);
                }
                bool blnRet = false;
                try
                {
                    // Returns false when the call fails and HandleRADError returns.
                    blnRet = ComRadObject.DoScale;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in GluePoint.DoScale wrapper method");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", blnRet.ToString());
                    m_log.LogFunctionEnd("GluePoint.DoScale");
                }
                return blnRet;
            }
        }

        /// <summary>Gets the document.</summary>
        /// <value>The document.</value>
        public Document Document
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("GluePoint.Document", this, 1);
                }
                Document objDocument = null;
                try
                {
                    if (m_DependencyObject == null)
                    {
                        throw new Rad2dException("Underlying Automation object is null", m_log);
                    }
                    // Reads the document from the wrapper; the setter below writes through the COM
                    // interface.
                    objDocument = m_DependencyObject.Document;
                    // A null document is raised as RAD2dNullReturned, so a missing document is
                    // reported through HandleRADError and not returned silently.
                    if (objDocument == null)
                    {
                        throw new Valnovex.RAD2D.Exceptions.RAD2dNullReturned("GluePoint.Document: Document is null", m_log);
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in GluePoint.Document wrapper method");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", objDocument);
                    m_log.LogFunctionEnd("GluePoint.Document");
                }
                return objDocument;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("GluePoint.Document", this, 1);
                    m_log.LogParameter("In", value);
                }
                try
                {
                    // The document value is passed to the COM interface without wrapper
                    // conversion.
                    ComRadObject.Document = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in GluePoint.Document wrapper method");
                }
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("GluePoint.Document");
                }
            }
        }

        /// <summary>Gets the dep mirror state.</summary>
        /// <param name="blnMirror">if set to <c>true</c> [BLN mirror].</param>
        public void GetDepMirrorState(ref bool blnMirror)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("GluePoint.GetDepMirrorState", this, 1);
            }
            try
            {
                // blnMirror is passed by reference, so if the COM call fails it keeps whatever
                // value the caller passed in. The logged value is always the value after the call.
                ComRadObject.GetDepMirrorState(ref blnMirror);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in GluePoint.GetDepMirrorState wrapper method.");
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Ref", "System.Boolean", blnMirror.ToString());
                m_log.LogFunctionEnd("GluePoint.GetDepMirrorState");
            }
        }

        /// <summary>Gets the dep origin.</summary>
        /// <param name="dblX">The DBL X.</param>
        /// <param name="dblY">The DBL Y.</param>
        public void GetDepOrigin(ref double dblX, ref double dblY)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("GluePoint.GetDepOrigin", this, 2);
            }
            try
            {
                // Both coordinates are filled by reference. On failure they keep the caller's
                // values, and those values are what gets logged.
                ComRadObject.GetDepOrigin(ref dblX, ref dblY);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in GluePoint.GetDepOrigin wrapper method.");
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Ref", "System.Double", dblX.ToString());
                m_log.LogParameter("Ref", "System.Double", dblY.ToString());
                m_log.LogFunctionEnd("GluePoint.GetDepOrigin");
            }
        }

        /// <summary>Gets the watch object.</summary>
        /// <param name="objWatchObject">The obj watch object.</param>
        /// <param name="objWatchCompo">The obj watch compo.</param>
        public void GetWatchObject(ref object objWatchObject, ref object objWatchCompo)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("GluePoint.GetWatchObject", this, 2);
            }
            // Receives the raw COM watch object so that it can be wrapped before it is handed to
            // the caller.
            object tempObj = null;
            try
            {
                // Only the watch object is wrapped. objWatchCompo is written straight through by
                // reference and reaches the caller as whatever the COM layer returns.
                ComRadObject.GetWatchObject(ref tempObj, ref objWatchCompo);
                // If the COM call throws, this line is skipped and objWatchObject keeps the
                // caller's value.
                objWatchObject = InteropUtils.COMToNetWrapper(tempObj, true);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in GluePoint.GetWatchObject wrapper method.");
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Ref", objWatchObject);
                // A null objWatchCompo is logged with the string overload and an explicit null,
                // not with the object overload.
                if (objWatchCompo != null)
                {
                    m_log.LogParameter("Ref", objWatchCompo);
                }
                else
                {
                    m_log.LogParameter("Ref", "null", (string)null);
                }
                m_log.LogFunctionEnd("GluePoint.GetWatchObject");
            }
           
        }

        /// <summary>Quasi-unique index</summary>
        public int Index
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("GluePoint.Index", this, 1);
                }
                int intRet = 0;
                try
                {
                    // Returns 0 when the call fails and HandleRADError returns. The setter below
                    // passes the new index straight through to the COM interface.
                    intRet = ComRadObject.Index;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in GluePoint.Index wrapper method.");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", intRet.ToString());
                    m_log.LogFunctionEnd("GluePoint.Index ");
                }
                return intRet;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("GluePoint.Index", this, 1);
                    m_log.LogParameter("In", "System.Int32", value.ToString());
                }
                try
                {
                    // Writes the index through the COM interface. A failure is passed to
                    // HandleRADError, and the index is left as the engine had it.
                    ComRadObject.Index = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in GluePoint.Index wrapper method.");
                }
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("GluePoint.Index");
                }
            }
        }

        /// <summary>Verifies if an attribute set is assigned. Returns True if yes.</summary>
        public bool IsAttributeSetPresent(string Name)
        {
            bool bRet = false;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("GluePoint.IsAttributeSetPresent", this, 2);
                m_log.LogParameter("In", "System.String", Name);
            }
            try
            {
                if (m_DependencyObject == null)
                {
                    throw new Rad2dException("Underlying Automation object is null", m_log);
                }
                // Name is passed through unchanged, including null or empty strings; the wrapper
                // decides what those mean. The result is false when the call fails.
                bRet = m_DependencyObject.IsAttributeSetPresent(Name);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in GluePoint.IsAttributeSetPresent wrapper method");
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", "System.Boolean", bRet.ToString());
                m_log.LogFunctionEnd("GluePoint.IsAttributeSetPresent");
            }
            return bRet;
        }

        /// <summary>Returns a unique identifier for an object in a SmartPlant session</summary>
        public string Key(bool blnRecurse = false)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("GluePoint.Key", this, 1);
                m_log.LogParameter("In", "System.Boolean", blnRecurse.ToString());
            }
            String strRet = null;
            try
            {
                if (m_DependencyObject == null)
                {
                    throw new Rad2dException("Underlying Automation object is null", m_log);
                }
                // blnRecurse defaults to false and is forwarded unchanged. The result is null when
                // the call fails and HandleRADError returns.
                strRet = m_DependencyObject.Key(blnRecurse);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in GluePoint.Key wrapper method");
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", "System.String", strRet);
                m_log.LogFunctionEnd("GluePoint.Key");
            }
            return strRet;
        }
        
        /// <summary>Sets the layer of the drawing component.  If the dictionary doesn't already have the layer added, it automatically adds it.</summary>
        public string Layer
        {
            get
            {
                String strRet = null;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("GluePoint.Layer", this, 1);
                }
                try
                {
                    if (m_DependencyObject == null)
                    {
                        throw new Rad2dException("Underlying Automation object is null", m_log);
                    }
                    // The getter and setter for Layer both act on the wrapper, not on the COM
                    // interface.
                    strRet = m_DependencyObject.Layer;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in GluePoint.Layer wrapper method");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", strRet);
                    m_log.LogFunctionEnd("GluePoint.Layer");
                }
                return strRet;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("GluePoint.Layer", this, 1);
                    m_log.LogParameter("In", "System.String", value);
                }
                try
                {
                    if (m_DependencyObject == null)
                    {
                        throw new Rad2dException("Underlying Automation object is null", m_log);
                    }
                    // The wrapper receives the layer name unchanged; the shown code does no
                    // checking of the name.
                    m_DependencyObject.Layer = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in GluePoint.Layer wrapper method");
                }
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("GluePoint.Layer");
                }
            }
        }

        /// <summary>Mirrors the glue point based on the passed in points</summary>
        public void MirrorDep(double dblX1, double dblY1, double dblX2, double dblY2)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("GluePoint.MirrorDep", this, 4);
                m_log.LogParameter("In", "System.Double", dblX1.ToString());
                m_log.LogParameter("In", "System.Double", dblY1.ToString());
                m_log.LogParameter("In", "System.Double", dblX2.ToString());
                m_log.LogParameter("In", "System.Double", dblY2.ToString());
            }
            try
            {
                // The four coordinates are logged and then forwarded in the same order, X1, Y1,
                // X2, Y2, with no checking. Two equal points are passed on as they are.
                ComRadObject.MirrorDep(dblX1, dblY1, dblX2, dblY2);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in GluePoint.MirrorDep wrapper method.");
            }
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("GluePoint.MirrorDep");
            }
        }

        /// <summary>Moves the glue point based on the passed in points</summary>
        public void MoveDep(double dblXFrom, double dblYFrom, double dblXTo, double dblYTo)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("GluePoint.MoveDep", this, 4);
                m_log.LogParameter("In", "System.Double", dblXFrom.ToString());
                m_log.LogParameter("In", "System.Double", dblYFrom.ToString());
                m_log.LogParameter("In", "System.Double", dblXTo.ToString());
                m_log.LogParameter("In", "System.Double", dblYTo.ToString());
            }
            try
            {
                // The from-point and to-point are forwarded unchanged. This wrapper does not work
                // out any offset from them itself.
                ComRadObject.MoveDep(dblXFrom, dblYFrom, dblXTo, dblYTo);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in GluePoint.MoveDep wrapper method.");
            }
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("GluePoint.MoveDep");
            }
        }

        /// <summary>Returns the name of an object in a SmartPlant session.</summary>
        public string Name(bool Recurse = false)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("GluePoint.Name", this, 1);
                m_log.LogParameter("In", "System.Boolean", Recurse.ToString());
            }
            String strRet = null;
            try
            {
                if (m_DependencyObject == null)
                {
                    throw new Rad2dException("Underlying Automation object is null", m_log);
                }
                // Recurse is forwarded unchanged, and the result is null if the call fails. Unlike
                // Key, this method does not log the returned name.
                strRet = m_DependencyObject.Name(Recurse);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in GluePoint.Name wrapper method");
            }
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("GluePoint.Name");
            }
            return strRet;
        }

        /// <summary>Called when an object is being replace</summary>
        public void OnReplace(RADObject objOld, RADObject objNew1, object objNew2)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("GluePoint.OnReplace", this, 3);

                m_log.LogParameter("In", objOld);
                m_log.LogParameter("In", objNew1);

                if (objNew2 != null)
                {
                    m_log.LogParameter("In", objNew2);
                }
                else
                {
                    m_log.LogParameter("In", "null");
                }
            }
            object objOldCom = null;
            object objNewCom = null;
            try
            {
                // Both RADObject arguments are converted to their COM objects before the call.
                // objNew2 is passed without conversion.
                objOldCom = InteropUtils.NetWrapperToCOM(objOld, true);
                objNewCom = InteropUtils.NetWrapperToCOM(objNew1, true);
                // Because the conversions happen first, a failure in converting either argument
                // means the COM OnReplace is never called.
                ComRadObject.OnReplace(objOldCom, objNewCom, objNew2);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in GluePoint.OnReplace wrapper method.");
            }
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("GluePoint.OnReplace");
            }
        }

        /// <summary>
        /// Gets or sets the orientation.
        /// </summary>
        /// <value>The orientation.</value>
        public OrientationConstants Orientation
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("GluePoint.Orientation", this, 1);
                }
                // igRelative2Component is the value returned when reading the orientation fails
                // and HandleRADError returns.
                Valnovex.RAD2D.Components.RadNetGluePnt.OrientationConstants enumRet 
                    = Valnovex.RAD2D.Components.RadNetGluePnt.OrientationConstants.igRelative2Component;
                try
                {
                    OrientationConstants enumCOM = ComRadObject.Orientation;
                    // The enum cast maps by number. For example, a COM value of 2 becomes
                    // igRelative2Symbol. This only holds while the interop enum and the .NET enum
                    // keep the same numbers.
                    enumRet = (Valnovex.RAD2D.Components.RadNetGluePnt.OrientationConstants)enumCOM;
                }
                catch (Exception e)
                {
                    // Errors in Orientation go to HandleRADError with an empty message, unlike
                    // other members, which pass a descriptive one.
                    HandleRADError(e, "");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", enumRet.GetType().ToString(), enumRet.ToString());
                    m_log.LogFunctionEnd("GluePoint.Orientation");
                }
                return enumRet;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("GluePoint.Orientation", this, 1);
                    m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                }
                try
                {
                    // The setter casts by number in the other direction. For example,
                    // igRelative2Drawing (1) is sent as interop value 1.
                    ComRadObject.Orientation = (OrientationConstants)value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "");
                }
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("GluePoint.Orientation");
                }
            }
        }
        /// <summary>Gets the parent of a drawing object base</summary>
        public override RADObject Parent
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("GluePoint.Parent", this, 1);
                }
                RADObject radparent = null;
                try
                {
                    // The parent is read from the wrapper; a failure here is passed to
                    // HandleRADError like any other.
                    radparent = m_DependencyObject.Parent;
                    // A null parent is raised as RAD2dNullReturned, so an object with no parent is
                    // reported as an error, not returned quietly.
                    if (radparent == null)
                    {
                        throw new RAD2dNullReturned("Null parent object returned", m_log);
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in GluePoint.Parent wrapper method");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", radparent);
                    m_log.LogFunctionEnd("GluePoint.Parent");
                }
                return radparent;
            }
        }
   
        /// <summary>Returns the Bounding minimum and maximum</summary>
        public void Range(out double dblXMinimum, out double dblYMinimum, out double dblXMaximum, out double dblYMaximum)
        {
            // The out parameters are set to zero first because C# requires them to be assigned
            // before they can be passed by ref below. They are also what the caller receives if
            // the call fails.
            dblXMinimum = 0.0; 
            dblYMinimum = 0.0; 
            dblXMaximum = 0.0; 
            dblYMaximum = 0.0;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("GluePoint.Range", this, 4);
            }
            try
            {
                // The wrapper fills all four bounds by reference. For example, an object spanning
                // x from 1 to 3 and y from 2 to 5 gives minimums (1, 2) and maximums (3, 5).
                m_DependencyObject.Range(out dblXMinimum, out dblYMinimum, out dblXMaximum, out dblYMaximum);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in GluePoint.Range wrapper method.");
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", "System.Double", dblXMinimum.ToString());
                m_log.LogParameter("Out", "System.Double", dblYMinimum.ToString());
                m_log.LogParameter("Out", "System.Double", dblXMaximum.ToString());
                m_log.LogParameter("Out", "System.Double", dblYMaximum.ToString());
                m_log.LogFunctionEnd("GluePoint.Range");
            }
        }

        /// <summary>Sets the angle of the dependent object</summary>
        public void RotateDep(double dblAngle)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("GluePoint.RotateDep", this, 1);
                m_log.LogParameter("In", "System.Double", dblAngle.ToString());
            }
            try
            {
                // The angle is forwarded unchanged. This wrapper does not convert units or
                // normalise the angle.
                ComRadObject.RotateDep(dblAngle);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in GluePoint.RotateDep wrapper method.");
            }
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("GluePoint.RotateDep");
            }
        }

        /// <summary>Selects the drawing object</summary>
        public void Select()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("GluePoint.Select", this, 0);
            }
            try
            {
                // Selection goes through the wrapper; any failure is passed to HandleRADError.
                m_DependencyObject.Select();
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in GluePoint.Select wrapper method");
            }
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("GluePoint.Select");
            }
        }
        /// <summary>Moves the drawing object backward one in the ZOrder</summary>
        public void SendBackward()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("GluePoint.SendBackward", this, 0);
            }
            try
            {
                // Moves this object one step back in the z-order through the wrapper.
                m_DependencyObject.SendBackward();
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in GluePoint.SendBackward wrapper method");
            }
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("GluePoint.SendBackward");
            }
        }
        /// <summary>Moves the object to the back of all objects</summary>
        public void SendToBack()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("GluePoint.SendToBack", this, 0);
            }
            try
            {
                // Moves this object behind all others through the wrapper.
                m_DependencyObject.SendToBack();
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in GluePoint.SendToBack wrapper method");
            }
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("GluePoint.SendToBack");
            }
        }

        /// <summary>Sets the object the Glue Point will help connect to another drawing object. Glue Point will maintain a connection between the two objects.</summary>
        public void SetDepObject(object  objDependentObject, OrientationConstants cntRelative)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("GluePoint.SetDepObject", this, 2);
                m_log.LogParameter("In", objDependentObject);
                m_log.LogParameter("In", typeof(OrientationConstants).ToString(), cntRelative.ToString());
            }
        
            object temptobjDependentObject = null;

            try
            {
                // objDependentObject must be a RADObject. Any other type throws
                // InvalidCastException, which is passed to HandleRADError, and the COM call is
                // skipped.
                temptobjDependentObject = InteropUtils.NetWrapperToCOM((RADObject)objDependentObject, true); 
                // The orientation is passed on as it is, as in
                // the Orientation setter. The connection is made in one COM call, together with
                // the converted dependent object.
                ComRadObject.SetDepObject(temptobjDependentObject, cntRelative);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in GluePoint.SetDepObject wrapper method.");
            }
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("GluePoint.SetDepObject");
            }
        }

        /// <summary>Registers an object to watch when the glue point moves</summary>
        public void SetWatchObject(object objWatchObject)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("GluePoint.SetWatchObject", this, 1);
                m_log.LogParameter("In", objWatchObject);
            }
            object TempobjWatchObject = null;
            try
            {
                // Like SetDepObject, this casts to RADObject and unwraps to the COM object before
                // registering it. A non-RADObject argument fails before the COM call.
                TempobjWatchObject = InteropUtils.NetWrapperToCOM((RADObject)objWatchObject, true);
                ComRadObject.SetWatchObject(TempobjWatchObject);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in GluePoint.SetWatchObject wrapper method.");
            }
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("GluePoint.SetWatchObject");
            }
        }

        /// <summary>Returns the Type of an object as defined in the data dictionary</summary>
        public int Type
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("GluePoint.Type", this, 1);
                }

                int intRet=0;
                try
                {
                    // Returns 0 if reading the type fails and HandleRADError returns.
                    intRet = m_DependencyObject.Type;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in GluePoint.Type wrapper method");
                }

                if (m_bIsLogging)
                {
                    // The cast to object selects the object overload of LogParameter, so the
                    // integer is logged boxed rather than as a type name and string.
                    m_log.LogParameter("Return",(object) intRet);
                    m_log.LogFunctionEnd("GluePoint.Type");
                }
                return intRet;
            }
        }

        /// <summary>Sets the component's visibility.  If false does not draw the component</summary>
        public bool Visible
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("GluePoint.Visible", this, 1);
                }
                bool blnVisible = false;
                try
                {
                    // Visibility is read from the wrapper, and false is returned on failure.
                    blnVisible = m_DependencyObject.Visible;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in GluePoint.Visible wrapper method");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", blnVisible.ToString());
                    m_log.LogFunctionEnd("GluePoint.Visible");
                }
                return blnVisible;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("GluePoint.Visible", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }
                try
                {
                    // Writes visibility through the wrapper. The summary states that a false value
                    // stops the component from being drawn.
                    m_DependencyObject.Visible = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in GluePoint.Visible wrapper method");
                }
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("GluePoint.Visible");
                }
            }
        }

        /// <summary>Returns the next point the glue point will snap to</summary>
        public void WillSnapTo(double dblXCurr, double dblYCurr, ref double dblXNew, ref double dblYNew)
        {
            // Only the current point is logged on entry. The new point is an output and is logged
            // after the call.
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("GluePoint.WillSnapTo", this, 4);
                m_log.LogParameter("In", "System.Double", dblXCurr.ToString());
                m_log.LogParameter("In", "System.Double", dblYCurr.ToString());
            }
            try
            {
                // dblXNew and dblYNew are filled by reference. If the call fails they keep the
                // caller's values, and those are logged.
                ComRadObject.WillSnapTo(dblXCurr, dblYCurr, ref dblXNew, ref dblYNew);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in GluePoint.WillSnapTo wrapper method.");
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Ref", "System.Double", dblXNew.ToString());
                m_log.LogParameter("Ref", "System.Double", dblYNew.ToString());
                m_log.LogFunctionEnd("GluePoint.WillSnapTo");
            }
        }

        /// <summary>Gets the Z order of the drawing object</summary>
        public int ZOrder
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("GluePoint.ZOrder", this, 1);
                }
                int intRet = 0;
                try
                {
                    // Returns 0 if reading the z-order fails and HandleRADError returns.
                    intRet = m_DependencyObject.ZOrder;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in GluePoint.Zorder wrapper method");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", intRet.ToString());
                    m_log.LogFunctionEnd("GluePoint.ZOrder");
                }
                return intRet;
            }
        }

       
    }
}
