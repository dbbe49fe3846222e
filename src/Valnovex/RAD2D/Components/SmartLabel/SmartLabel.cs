/*
 * Wraps one engine label: each instance holds a .NET DependencyObject wrapper and, from its first
 * use, a cached COM label interface resolved from it through InteropUtils. Members that any
 * drawing object has, such as z-order, layer, name, key, visibility and deletion, go through the
 * dependency object. Label-specific members, such as leaders, watches, connect points and compute
 * settings, go through the COM interface. Every member has the same shape: log the start and
 * inputs when logging is on, make the call inside a try, pass any exception to HandleRADError,
 * then log outputs and the end. Leader and watch indexes are zero-based on this side and are
 * shifted by one before they reach the COM calls.
 */
using Valnovex.RAD2D.Exceptions;
using System;

namespace Valnovex.RAD2D.Components.SmartLabel
{
    /// <summary>
    /// The logging members m_bIsLogging and m_log and the HandleRADError routine are not declared
    /// in this class, so they come through RADObject. Every member below relies on them in the same
    /// way, so a change to how RADObject logs or handles errors affects the whole wrapper.
    /// </summary>
    public class SmartLabel : RADObject
    {
        /// <summary>
        /// Only the two constructors set this field, and nothing assigns it again, so every member
        /// works on the same object for the life of the wrapper. Both constructors also register
        /// this wrapper as the object's SpecificObject.
        /// </summary>
        private DependencyObject m_DependencyObject;
        /// <summary>
        /// Stays null until ComRadObject is first read, then holds the COM label interface. No
        /// member resets it, and its source m_DependencyObject never changes after construction, so
        /// the cached interface always belongs to the same dependency object.
        /// </summary>
        private Valnovex.RAD2D.Interop.Components.SmartLabel.SmartLabel m_SmartLabel;

        internal SmartLabel(Interop.Components.SmartLabel.SmartLabel objComSmartLabel)
        {

            // Rejects a null COM object before any other work, so no wrapper is built around
            // nothing. The exception carries m_log, the logger this wrapper inherits.
            if (objComSmartLabel == null)
            {
                throw new Valnovex.RAD2D.Exceptions.Rad2dInvalidComObject("Passed a null com object", m_log);
            }
            // Turns the raw COM label into its .NET wrapper through COMToNetWrapper and casts it
            // to DependencyObject. The COM reference is not kept in m_SmartLabel. ComRadObject
            // rebuilds it later from this wrapper. There is no try here, so an
            // InvalidCastException from the cast leaves the constructor unhandled.
            m_DependencyObject =(DependencyObject) InteropUtils.COMToNetWrapper(objComSmartLabel);
            // Links the dependency object back to this SmartLabel, so code that holds only the
            // dependency object can reach the label wrapper. A later wrapper built over the same
            // dependency object, for example through the implicit conversion, replaces this link.
            m_DependencyObject.SpecificObject = this;


        }

        public SmartLabel(DependencyObject objDependencyObject)
        {
            // Takes an existing .NET wrapper, so unlike the internal constructor no COM conversion
            // happens here. The COM interface is still resolved only on the first read of
            // ComRadObject.
            if (objDependencyObject == null)
            {
                throw new Valnovex.RAD2D.Exceptions.Rad2dExpectedObjectIsNullException("Passed a null object", m_log);
            }
            m_DependencyObject = objDependencyObject;
            m_DependencyObject.SpecificObject = this;

        }

        internal Valnovex.RAD2D.Interop.Components.SmartLabel.SmartLabel ComRadObject
        {
            get
            {
                // This guard throws without passing m_log. Most members read ComRadObject inside
                // their own try blocks, so in practice the exception still reaches HandleRADError
                // there.
                if (m_DependencyObject == null)
                {
                    throw new Valnovex.RAD2D.Exceptions.Rad2dExpectedObjectIsNullException("Dependency Object is Null");
                }

                if (m_SmartLabel == null)
                {

                    // NetWrapperToCOM maps the dependency object back to its COM object, and the
                    // cast selects the interop label interface. If the cast throws, m_SmartLabel
                    // stays null, so the next read tries the conversion again instead of caching a
                    // failure.
                    m_SmartLabel = (Valnovex.RAD2D.Interop.Components.SmartLabel.SmartLabel)InteropUtils.NetWrapperToCOM(this.m_DependencyObject);
                }

                return m_SmartLabel;
            }

        }

        public DependencyObject getDependencyObject()
        {
            // Throws a plain Exception and writes nothing to the log, unlike the guarded members
            // below. Callers outside this class use this method to reach the shared dependency
            // object.
            if (this.m_DependencyObject == null)
            {
                throw new Exception(" Null DependencuObject");

            }
            return this.m_DependencyObject;
        }

        public static implicit operator SmartLabel(DrawingObjectBase obj)
        {
            // Lets any DrawingObjectBase be assigned to a SmartLabel variable. A null argument is
            // refused at once with a plain Exception, outside any try, so the caller receives it
            // directly.
            if (obj == null)
            {
                throw new Exception("Passed Null DependencuObject");

            }

            // Each conversion builds a new wrapper, and through the public constructor that
            // wrapper becomes the dependency object's SpecificObject. Converting the same object
            // twice therefore gives two distinct SmartLabel instances, and the newer one is the
            // registered one. If obj is not a DependencyObject, the explicit cast throws
            // InvalidCastException straight to the caller.
            SmartLabel _newDrawingObject = new SmartLabel((DependencyObject)obj);
            return _newDrawingObject;

        }

        /// <summary>
        /// Method to add a DrawingObjectBase
        /// </summary>
        public void AddDrawingObject(DrawingObjectBase GeometryObject)
        {
            // The start entry and the inputs are logged before the try, so a failing call still
            // leaves them in the log. The matching end entry comes after the catch, so it is
            // written only if HandleRADError returns instead of throwing.
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("SmartLabel.AddDrawingObject", this, 1);
                m_log.LogParameter("In", GeometryObject);
            }

            try
            {
                object objInteropGeometryObject = null;

                // The .NET wrapper is converted to the COM object the engine expects. No null
                // check is made here, so anything thrown by the conversion or by the COM call
                // lands in the same catch.
                objInteropGeometryObject = InteropUtils.NetWrapperToCOM(GeometryObject);
                this.ComRadObject.AddDrawingObject(objInteropGeometryObject);
            }
            catch (Exception ex)
            {
                // Every failure, including a null-dependency guard inside ComRadObject, goes to
                // HandleRADError with a message naming this wrapper member. Every member below
                // repeats this pattern.
                HandleRADError(ex, "Error in SmartLabel.AddDrawingObject Wrapper");
            }
            finally
            {
                // nothing to do
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("SmartLabel.AddDrawingObject");
            }
        }
        /// <summary>
        /// Method to add a leader
        /// </summary>
        public void AddLeader(LineString2d objLineString2d)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("SmartLabel.AddLeader", this, 1);
                m_log.LogParameter("In", objLineString2d);
            }

            try
            {
                object objInteropLinestring2d = null;

                objInteropLinestring2d = null;
                // Converts the polyline wrapper to the COM object that AddLeader takes. Leaders
                // added this way are read back with GetLeader and removed with DeleteLeader, both
                // by zero-based index.
                objInteropLinestring2d = InteropUtils.NetWrapperToCOM(objLineString2d);
                ComRadObject.AddLeader(objInteropLinestring2d);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in SmartLabel.AddLeader Wrapper");
            }
            finally
            {
                // nothing to do
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("SmartLabel.AddLeader");
            }
        }
        /// <summary>
        /// Method to add watch
        /// </summary>
        public void AddWatch(RADObject drawingObject)
        {
            // This null check sits before the logging and outside the try, so the
            // ArgumentNullException reaches the caller directly and never passes through
            // HandleRADError or the log.
            if (drawingObject == null)
            {
                throw new ArgumentNullException("drawingObject.");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("SmartLabel.AddWatch", this, 1);
                m_log.LogParameter("In", drawingObject);
            }
            // Both locals are declared outside the try so that the finally block can see the
            // converted COM object and the release flag.
            object objInteropDrawingObject = null;
            bool blnRelease = false;

            try
            {
                // Type is read through dynamic binding, so it is resolved on the runtime type of
                // drawingObject rather than on RADObject. If that type has no such member, the
                // runtime binder exception is caught below like any other failure.
                dynamic dynDrawingObject = drawingObject;

                // Both sides are cast to int, so the test compares plain numeric codes whatever
                // the static type of the dynamically read value. Graphic objects take this branch
                // and are converted through a dependency object rather than directly.
                if ((int)dynDrawingObject.Type == (int)ObjectType.igDependencyObject)
                {
                    // A graphic that already is a DependencyObject is used as it is. Otherwise the
                    // code casts to Connector and takes its dependency object. An object that is
                    // neither makes that cast throw InvalidCastException into the catch, and then
                    // nothing is added.
                    DependencyObject g3DependencyObject = drawingObject as DependencyObject;
                    if (g3DependencyObject == null)
                    {
                        g3DependencyObject = ((Valnovex.RAD2D.Components.Connector.Connector)drawingObject).getDependencyObject();
                    }
                    objInteropDrawingObject = InteropUtils.NetWrapperToCOM(g3DependencyObject);

                }
                else
                {
                    // Only symbol geometry is marked for release after the call. For every other
                    // type, the converted COM reference stays alive once AddWatch returns.
                    if ((int)dynDrawingObject.Type == (int)ObjectType.igSymbol2d)
                    {
                        blnRelease = true;
                    }
                    // Every non-graphic object, symbol geometry included, is converted directly
                    // from the passed wrapper, with no detour through a dependency object.
                    objInteropDrawingObject = InteropUtils.NetWrapperToCOM(drawingObject);
                }

                ComRadObject.AddWatch(objInteropDrawingObject);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in SmartLabel.AddWatch Wrapper");
            }
            finally
            {
                // The release runs in finally, so it also happens when AddWatch or HandleRADError
                // throws. It needs both the flag and a converted object, so a failure before the
                // conversion releases nothing. Marshal.ReleaseComObject decrements the reference
                // count of the runtime callable wrapper for this COM object.
                if (blnRelease && objInteropDrawingObject != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(objInteropDrawingObject);
                    objInteropDrawingObject = null;
                }

            }
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("SmartLabel.AddWatch");
            }
        }
        /// <summary>
        /// angle of the smart label
        /// </summary>
        public double Angle
        {

            get
            {
                // The angle starts at 0 and is returned unchanged when the read fails and
                // HandleRADError returns. A caller cannot tell a real zero angle from a handled
                // failure by the value alone.
                double retValue = 0;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartLabel.Angle", this, 1);
                }
                try
                {
                    retValue = this.ComRadObject.Angle;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in SmartLabel.Angle Wrapper");
                }
                finally
                {
                    // nothing to do
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Out", retValue);
                    m_log.LogFunctionEnd("SmartLabel.Angle");
                }
                return retValue;

            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartLabel.Angle", this, 1);
                    m_log.LogParameter("In", value);
                }
                try
                {
                    // The value goes to the engine as given. This wrapper makes no range check and
                    // no unit conversion, so the engine's own units and limits apply.
                    this.ComRadObject.Angle = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in SmartLabel.Angle Wrapper");
                }
                finally
                {
                    // nothing to do
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("SmartLabel.Angle");
                }

            }
        }

        /// <summary>
        /// returns the Application object
        /// </summary>
        public WrapperApplication Application
        {
            get
            {
                WrapperApplication retValue = null;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartLabel.Application", this, 1);
                }
                try
                {

                    // The guard throws inside the try, so a missing dependency object is reported
                    // through HandleRADError like a COM failure. If HandleRADError returns, the
                    // getter gives back null. The application comes from the dependency object,
                    // not from the COM label.
                    if (m_DependencyObject == null)
                    {
                        throw new Valnovex.RAD2D.Exceptions.Rad2dException("Underlying Automation object is null", m_log);
                    }

                    retValue = m_DependencyObject.Application;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in SmartLabel.Application Wrapper");
                }
                finally
                {
                    // nothing to do
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Out", retValue);
                    m_log.LogFunctionEnd("SmartLabel.Application");
                }
                return retValue;
            }
        }
        /// <summary>
        /// collection of attribute sets for this object (see also AttributeSet)
        /// </summary>
        public AttributeSets AttributeSets
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartLabel.AttributeSets", this, 1);
                }
                AttributeSets retValue = null;
                try
                {

                    // AttributeSets is reached through the RadObjectEX view of the dependency
                    // object. That cast throws InvalidCastException if the object is not one. A
                    // null result becomes RAD2dNullReturned, so a caller gets null only when
                    // HandleRADError returns after that throw.
                    retValue = ((RadObjectEX)m_DependencyObject).AttributeSets;
                    if (retValue == null)
                    {

                        throw new RAD2dNullReturned("Attributesets returned null object", m_log); ;
                    }
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in SmartLabel.AttributeSets Wrapper");
                }
                finally
                {
                    // nothing to do
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Out", retValue);
                    m_log.LogFunctionEnd("SmartLabel.AttributeSets");
                }
                return retValue;

            }
        }

        /// <summary>
        /// Brings this object forward one step in z-order
        /// </summary>
        public void BringForward()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("SmartLabel.BringForward", this, 1);
            }
            try
            {

                // Z-order steps go through the dependency object, so this method never needs to
                // resolve ComRadObject. The guard turns a missing dependency object into a
                // Rad2dException that HandleRADError receives.
                if (m_DependencyObject == null)
                {
                    throw new Valnovex.RAD2D.Exceptions.Rad2dException("Underlying Automation object is null", m_log);
                }
                m_DependencyObject.BringForward();
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in SmartLabel.BringForward Wrapper");
            }
            finally
            {
                // nothing to do
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("SmartLabel.BringForward");
            }
        }
        /// <summary>
        /// Brings this object to the front in z-order
        /// </summary>
        public void BringToFront()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("SmartLabel.BringToFront", this, 1);
            }
            try
            {



                if (m_DependencyObject == null)
                {
                    throw new Valnovex.RAD2D.Exceptions.Rad2dException("Underlying Automation object is null", m_log);
                }
                // Takes the same route as BringForward: a guarded call on the dependency object,
                // with any failure sent to HandleRADError.
                m_DependencyObject.BringToFront();
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in SmartLabel.BringToFront Wrapper");
            }
            finally
            {
                // nothing to do
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("SmartLabel.BringToFront");
            }
        }
        /// <summary>
        /// computes the first vertex of the smart label
        /// </summary>
        public void ComputeFirstVertex(double inVertX, double inVertY, ref double outVertX, ref double outVertY)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("SmartLabel.ComputeFirstVertex", this, 1);
                m_log.LogParameter("In", inVertX);
                m_log.LogParameter("In", inVertY);

            }

            try
            {
                // The two output coordinates are passed by ref straight to the engine. If the call
                // fails, they keep the values the caller passed in, and the Out entries log those
                // values.
                ComRadObject.ComputeFirstVertex(inVertX, inVertY, ref outVertX, ref outVertY);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in SmartLabel.ComputeFirstVertex Wrapper");
            }
            finally
            {
                // nothing to do
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", outVertX);
                m_log.LogParameter("Out", outVertY);
                m_log.LogFunctionEnd("SmartLabel.ComputeFirstVertex");
            }
        }
        /// <summary>
        /// strategy used to compute this smart label
        /// </summary>
        public LabelComputeType ComputeType
        {

            get
            {
                // igByElement is the fallback returned when the read fails and HandleRADError
                // returns. Receiving it does not prove the engine reported it.
                LabelComputeType retValue = LabelComputeType.igByElement;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartLabel.ComputeType", this, 1);
                }
                try
                {
                    retValue = this.ComRadObject.ComputeType;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in SmartLabel.ComputeType Wrapper");
                }
                finally
                {
                    // nothing to do
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Out", retValue);
                    m_log.LogFunctionEnd("SmartLabel.ComputeType");
                }
                return retValue;

            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartLabel.ComputeType", this, 1);
                    m_log.LogParameter("In", value);
                }
                try
                {
                    // Writes the compute strategy straight to the engine. The wrapper keeps no
                    // copy, so later reads always ask the engine again.
                    this.ComRadObject.ComputeType = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in SmartLabel.ComputeType Wrapper");
                }
                finally
                {
                    // nothing to do
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("SmartLabel.ComputeType");
                }

            }

        }
        /// <summary>
        /// Method to copy the object to the clipboard.
        /// This method is used to prepare for placing the object into a new parent.
        /// </summary>
        public void Copy()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("SmartLabel.Copy", this, 1);
            }
            try
            {
                // Copy goes through the COM label and so resolves ComRadObject, while Delete and
                // the z-order methods use the dependency object.
                this.ComRadObject.Copy();
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in SmartLabel.Copy Wrapper");
            }
            finally
            {
                // nothing to do
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("SmartLabel.Copy");
            }
        }
        /// <summary>
        /// this flag determines whether or not the complex geometry watch gets copied along with the smart label when previously defined as copyable.
        /// </summary>
        public bool CopyWithGraphicWatch
        {

            get
            {
                bool retValue = false;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartLabel.CopyWithGraphicWatch", this, 1);
                }
                try
                {
                    // False is the default and is also what a handled read failure returns.
                    retValue = this.ComRadObject.CopyWithGraphicWatch;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in SmartLabel.CopyWithGraphicWatch Wrapper");
                }
                finally
                {
                    // nothing to do
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Out", retValue);
                    m_log.LogFunctionEnd("SmartLabel.CopyWithGraphicWatch");
                }
                return retValue;

            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartLabel.CopyWithGraphicWatch", this, 1);
                    m_log.LogParameter("In", value);
                }
                try
                {
                    // The flag is stored only on the engine label. This wrapper keeps no cached
                    // value, so every read goes back to the engine.
                    this.ComRadObject.CopyWithGraphicWatch = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in SmartLabel.CopyWithGraphicWatch Wrapper");
                }
                finally
                {
                    // nothing to do
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("SmartLabel.CopyWithGraphicWatch");
                }

            }

        }
        /// <summary>
        /// this flag determines whether or not the complex geometry watch gets removed after it copies the smart label to clipboard
        /// </summary>
        public bool CopyWithoutGraphicWatch
        {

            get
            {
                bool retValue = false;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartLabel.CopyWithoutGraphicWatch", this, 1);
                }
                try
                {
                    // This flag is read and written independently of CopyWithGraphicWatch. Nothing
                    // in this wrapper keeps the two flags consistent with each other. As with the
                    // other flags, a handled failure reads as false.
                    retValue = this.ComRadObject.CopyWithoutGraphicWatch;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in SmartLabel.CopyWithoutGraphicWatch Wrapper");
                }
                finally
                {
                    // nothing to do
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Out", retValue);
                    m_log.LogFunctionEnd("SmartLabel.CopyWithoutGraphicWatch");
                }
                return retValue;

            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartLabel.CopyWithoutGraphicWatch", this, 1);
                    m_log.LogParameter("In", value);
                }
                try
                {
                    // Written straight to the engine with no check against the current value of
                    // CopyWithGraphicWatch.
                    this.ComRadObject.CopyWithoutGraphicWatch = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in SmartLabel.CopyWithoutGraphicWatch Wrapper");
                }
                finally
                {
                    // nothing to do
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("SmartLabel.CopyWithoutGraphicWatch");
                }

            }

        }
        /// <summary>
        /// A method that creates a smart label via a symbol
        /// </summary>
        public void CreateFromSymbol(Symbol2d objSymbol)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("SmartLabel.CreateFromSymbol", this, 1);
                m_log.LogParameter("In", objSymbol);
            }

            try
            {
                object objInteropSymbol = null;

                // The symbol wrapper is converted to its COM object before the engine builds the
                // label from it. Unlike the symbol geometry case in AddWatch, no ReleaseComObject
                // follows, so the converted reference stays alive after the call.
                objInteropSymbol = InteropUtils.NetWrapperToCOM(objSymbol);

                ComRadObject.CreateFromSymbol(objInteropSymbol);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in SmartLabel.CreateFromSymbol Wrapper");
            }
            finally
            {
                // nothing to do
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("SmartLabel.CreateFromSymbol");
            }
        }
        /// <summary>
        /// Method to cut the object to the clipboard.
        /// This method is used to move the object to a new parent.
        /// </summary>
        public void Cut()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("SmartLabel.Cut", this, 1);
            }
            try
            {
                // Uses the COM label in the same way as Copy, and failures go the same way to
                // HandleRADError.
                this.ComRadObject.Cut();
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in SmartLabel.Cut Wrapper");
            }
            finally
            {
                // nothing to do
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("SmartLabel.Cut");
            }
        }
        /// <summary>
        /// deletes the object
        /// </summary>
        public void Delete()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("SmartLabel.Delete", this, 1);
            }
            try
            {



                // Delete goes through the dependency object. Nothing here clears
                // m_DependencyObject or m_SmartLabel afterwards, so this wrapper still holds both
                // references once the call returns.
                if (m_DependencyObject == null)
                {
                    throw new Rad2dException("Underlying Automation object is null", m_log);
                }

                m_DependencyObject.Delete();
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in SmartLabel.Delete Wrapper");
            }
            finally
            {
                // nothing to do
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("SmartLabel.Delete");
            }
        }
        /// <summary>
        /// delete the leader at the specified index
        /// </summary>
        public void DeleteLeader(int intIndex)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("SmartLabel.DeleteLeader", this, 1);
                m_log.LogParameter("In", intIndex);
            }
            try
            {
                // Indexes are zero-based on this side and one-based in the COM call, so intIndex 0
                // targets leader 1 and intIndex 2 targets leader 3. The index is passed on without
                // a bounds check, and any exception it causes goes to HandleRADError.
                ComRadObject.DeleteLeader(intIndex + 1);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in SmartLabel.DeleteLeader Wrapper");
            }
            finally
            {
                // nothing to do
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("SmartLabel.DeleteLeader");
            }
        }
        /// <summary>
        /// list of parent objects linked to this object via symbol definition expressions (if any)
        /// </summary>
        public DependencyObjects Dependencies
        {

            get
            {
                DependencyObjects retValue = null;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartLabel.Dependencies", this, 1);
                }
                try
                {
                    object objInteropDependencyObject = null;

                    // The raw COM collection is wrapped with COMToNetWrapper and cast to
                    // DependencyObjects. If the cast fails, the exception is caught like any other
                    // and the getter returns null.
                    objInteropDependencyObject = this.ComRadObject.Dependencies;
                    retValue = (DependencyObjects)InteropUtils.COMToNetWrapper(objInteropDependencyObject);
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in SmartLabel.Dependencies Wrapper");
                }
                finally
                {
                    // nothing to do
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Out", retValue);
                    m_log.LogFunctionEnd("SmartLabel.Dependencies");
                }
                return retValue;
            }
        }
        /// <summary>
        /// flag to disable flipping of the text
        /// </summary>
        public bool DisableFlipText
        {

            get
            {
                bool retValue = false;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartLabel.DisableFlipText", this, 1);
                }
                try
                {
                    // Read from the COM label each time. A handled failure gives false, the same
                    // as an unset flag.
                    retValue = this.ComRadObject.DisableFlipText;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in SmartLabel.DisableFlipText Wrapper");
                }
                finally
                {
                    // nothing to do
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Out", retValue);
                    m_log.LogFunctionEnd("SmartLabel.DisableFlipText");
                }
                return retValue;

            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartLabel.DisableFlipText", this, 1);
                    m_log.LogParameter("In", value);
                }
                try
                {
                    // Passed straight to the engine label, with no other state in this wrapper
                    // changed.
                    this.ComRadObject.DisableFlipText = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in SmartLabel.DisableFlipText Wrapper");
                }
                finally
                {
                    // nothing to do
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("SmartLabel.DisableFlipText");
                }

            }

        }
        /// <summary>
        /// the document of this object
        /// </summary>
        public Document Document
        {

            get
            {
                Document retValue = null;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartLabel.Document", this, 1);
                }
                try
                {


                    // The guard sends a missing dependency object to HandleRADError, and after a
                    // handled failure the getter returns null.
                    if (m_DependencyObject == null)
                    {
                        throw new Valnovex.RAD2D.Exceptions.Rad2dException("Underlying Automation object is null", m_log);
                    }

                    retValue = m_DependencyObject.Document;

                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in SmartLabel.Document Wrapper");
                }
                finally
                {
                    // nothing to do
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Out", retValue);
                    m_log.LogFunctionEnd("SmartLabel.Document");
                }
                return retValue;
            }
        }


        /// <summary>
        /// provides access to the child drawing objects of this drawing object
        /// </summary>
        public DrawingObjects DrawingObjects
        {

            get
            {
                DrawingObjects retValue = null;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartLabel.DrawingObjects", this, 1);
                }
                try
                {
                    // Read from the dependency object. A null collection becomes
                    // RAD2dNullReturned, so null reaches the caller only when HandleRADError
                    // returns after that throw.
                    retValue = m_DependencyObject.DrawingObjects;
                    if (retValue == null)
                    {

                        throw new RAD2dNullReturned("DrawingObjects is null", m_log);
                    }

                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in SmartLabel.DrawingObjects Wrapper");
                }
                finally
                {
                    // nothing to do
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Out", retValue);
                    m_log.LogFunctionEnd("SmartLabel.DrawingObjects");
                }
                return retValue;
            }
        }
        /// <summary>
        /// duplicate this object optionally offset from this location
        /// </summary>
        public SmartLabel Duplicate(double XDistance = 0, double YDistance = 0)
        {
            SmartLabel retValue = null;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("SmartLabel.Duplicate", this, 1);
                m_log.LogParameter("In", XDistance);
                m_log.LogParameter("In", YDistance);
            }
            try
            {
                Valnovex.RAD2D.Interop.Components.SmartLabel.SmartLabel objInteropSmartLabel = null;



                // Both offsets default to 0, so Duplicate() asks the engine for a copy at no
                // offset, and Duplicate(10, 0) passes an X offset of 10 and a Y offset of 0. The
                // engine's result is cast to the interop label interface.
                objInteropSmartLabel = (RAD2D.Interop.Components.SmartLabel.SmartLabel)this.ComRadObject.Duplicate(XDistance, YDistance);

                // A null result gives a null SmartLabel, not an exception. Otherwise the internal
                // constructor wraps the new COM label through COMToNetWrapper and gives the copy
                // its own SmartLabel and its own lazily resolved interface.
                if (objInteropSmartLabel != null)
                {
                    retValue = new SmartLabel(objInteropSmartLabel);
                }

            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in SmartLabel.Duplicate Wrapper");
            }
            finally
            {
                // nothing to do
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("SmartLabel.Duplicate");
            }
            return retValue;
        }
        /// <summary>
        /// gets the connection point for the label to end a line, for example, relative to the initial range rectangle that defines the labels position
        /// </summary>
        public void GetConnectPoint(ref LabelConnectPointType cType, ref double dblx, ref double dbly)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("SmartLabel.GetConnectPoint", this, 1);
            }
            try
            {
                // cType is both input and output. It is copied into a local of the interop enum
                // type, passed by ref and copied back, so on return the caller's variable holds
                // what the engine wrote. If the call throws, the copy-back is skipped and cType
                // keeps the caller's value, as do dblx and dbly.
                LabelConnectPointType cType2 = cType;
                ComRadObject.GetConnectPoint(ref cType2, ref dblx, ref dbly);
                cType = cType2;
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in SmartLabel.GetConnectPoint Wrapper");
            }
            finally
            {
                // nothing to do
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", cType);
                m_log.LogParameter("Out", dblx);
                m_log.LogParameter("Out", dbly);
                m_log.LogFunctionEnd("SmartLabel.GetConnectPoint");
            }
        }
        /// <summary>
        /// extents of the range that the label must be contained within
        /// </summary>
        public void GetInitialRange(ref double dblLowX, ref double dblLowY, ref double dblHighX, ref double dblHighY)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("SmartLabel.GetInitialRange", this, 1);
            }
            try
            {
                // The low and high corners of the range box are filled in place. On a failure, all
                // four variables keep the values the caller passed in.
                ComRadObject.GetInitialRange(ref dblLowX, ref dblLowY, ref dblHighX, ref dblHighY);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in SmartLabel.GetInitialRange Wrapper");
            }
            finally
            {
                // nothing to do
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", dblLowX);
                m_log.LogParameter("Out", dblLowY);
                m_log.LogParameter("Out", dblHighX);
                m_log.LogParameter("Out", dblHighY);
                m_log.LogFunctionEnd("SmartLabel.GetInitialRange");
            }
        }
        /// <summary>
        /// get the leader at the specified index
        /// </summary>
        public LineString2d GetLeader(int intIndex)
        {
            LineString2d retValue = null;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("SmartLabel.GetLeader", this, 1);
                m_log.LogParameter("In", intIndex);
            }
            try
            {
                object objInteropLinestring2d = null;

                // The zero-based index is shifted to one-based, so GetLeader(0) asks for leader 1.
                // The COM object is wrapped and cast to LineString2d. If that cast throws, the
                // exception lands in the catch and the method returns null.
                objInteropLinestring2d = ComRadObject.GetLeader(intIndex + 1);
                retValue = (LineString2d)InteropUtils.COMToNetWrapper(objInteropLinestring2d);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in SmartLabel.GetLeader Wrapper");
            }
            finally
            {
                // nothing to do
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", retValue);
                m_log.LogFunctionEnd("SmartLabel.GetLeader");
            }
            return retValue;
        }
        /// <summary>
        /// gets the origin of this object
        /// </summary>
        public void GetOrigin(ref double dblXVal, ref double dblYVal)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("SmartLabel.GetOrigin", this, 1);
            }
            try
            {
                // Both coordinates are filled by ref from the COM label. SetOrigin writes the same
                // pair back through that interface.
                ComRadObject.GetOrigin(ref dblXVal, ref dblYVal);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in SmartLabel.GetOrigin Wrapper");
            }
            finally
            {
                // nothing to do
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", dblXVal);
                m_log.LogParameter("Out", dblYVal);
                m_log.LogFunctionEnd("SmartLabel.GetOrigin");
            }
        }
        /// <summary>
        /// get the transform for this object
        /// </summary>
        public Transform GetTransform()
        {
            Transform retValue = null;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("SmartLabel.GetTransform", this, 1);
            }
            try
            {
                // The transform comes from the dependency object. A null transform is reported as
                // RAD2dNullReturned instead of being returned silently.
                retValue = m_DependencyObject.GetTransform();
                if (retValue == null)
                {

                    throw new RAD2dNullReturned("DrawingObjects is null", m_log);
                }

            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in SmartLabel.GetTransform Wrapper");
            }
            finally
            {
                // nothing to do
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", retValue);
                m_log.LogFunctionEnd("SmartLabel.GetTransform");
            }
            return retValue;
        }
        /// <summary>
        /// Method to get watch
        /// </summary>
        public RADObject GetWatch(int intIndex)
        {
            RADObject retValue = null;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("SmartLabel.GetWatch", this, 1);
                m_log.LogParameter("In", intIndex);
            }
            // Declared outside the try so that the finally block can release the raw COM object.
            object objTemp = null;
            try
            {
                // The zero-based index becomes one-based, so GetWatch(0) reads watch 1. The raw
                // result is then wrapped and cast to RADObject.
                objTemp = ComRadObject.GetWatch(intIndex + 1);
                retValue = (RADObject)InteropUtils.COMToNetWrapper(objTemp);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in SmartLabel.GetWatch Wrapper");
            }
            finally
            {
                // Mirrors AddWatch: only symbol geometry watches have their raw COM reference
                // released. The type test needs retValue, so nothing is released when wrapping
                // failed. The release happens after the wrapper is built, and the returned
                // RADObject is what the caller keeps.
                if (objTemp != null && retValue != null && (int)retValue.Type == (int)ObjectType.igSymbol2d)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(objTemp);
                    objTemp = null;
                }
                
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", retValue);
                m_log.LogFunctionEnd("SmartLabel.GetWatch");
            }
            return retValue;
        }
        /// <summary>
        /// flag to specify whether to fit geometry to the text being drawn
        /// </summary>
        public bool GraphicsFitToText
        {

            get
            {
                bool retValue = false;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartLabel.GraphicsFitToText", this, 1);
                }
                try
                {
                    // Read from the engine each time. False is both the default and the result of
                    // a handled failure.
                    retValue = this.ComRadObject.GraphicsFitToText;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in SmartLabel.GraphicsFitToText Wrapper");
                }
                finally
                {
                    // nothing to do
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Out", retValue);
                    m_log.LogFunctionEnd("SmartLabel.GraphicsFitToText");
                }
                return retValue;

            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartLabel.GraphicsFitToText", this, 1);
                    m_log.LogParameter("In", value);
                }
                try
                {
                    // Sent to the engine unchanged.
                    this.ComRadObject.GraphicsFitToText = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in SmartLabel.GraphicsFitToText Wrapper");
                }
                finally
                {
                    // nothing to do
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("SmartLabel.GraphicsFitToText");
                }

            }

        }
        /// <summary>
        /// flag to determine if the geometry defining the label should be flipped if the text does not fit between 2 of the label segment ends
        /// </summary>
        public bool GraphicsReflect
        {

            get
            {
                bool retValue = false;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartLabel.GraphicsReflect", this, 1);
                }
                try
                {
                    // Read from the COM label each time. A handled failure reads as false.
                    retValue = this.ComRadObject.GraphicsReflect;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in SmartLabel.GraphicsReflect Wrapper");
                }
                finally
                {
                    // nothing to do
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Out", retValue);
                    m_log.LogFunctionEnd("SmartLabel.GraphicsReflect");
                }
                return retValue;

            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartLabel.GraphicsReflect", this, 1);
                    m_log.LogParameter("In", value);
                }
                try
                {
                    // Sent to the engine unchanged. The wrapper does not redraw anything itself.
                    this.ComRadObject.GraphicsReflect = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in SmartLabel.GraphicsReflect Wrapper");
                }
                finally
                {
                    // nothing to do
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("SmartLabel.GraphicsReflect");
                }

            }

        }
        /// <summary>
        /// the zero-based index of this object within it's parent container
        /// </summary>
        public int Index
        {
            get
            {
                int retValue = 0;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartLabel.Index", this, 1);
                }
                try
                {
                    // The raw value from the engine is one-based, and the Out entry below logs it
                    // before the shift.
                    retValue = this.ComRadObject.Index;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in SmartLabel.Index Wrapper");
                }
                finally
                {
                    // nothing to do
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Out", retValue);
                    m_log.LogFunctionEnd("SmartLabel.Index");
                }
                // The engine's one-based position becomes zero-based here, so a COM Index of 3 is
                // returned as 2. A handled failure leaves retValue at 0 and so returns -1.
                return retValue - 1;

            }
        }
        /// <summary>
        /// returns true if an attributeset of the name Name is present on the object
        /// </summary>
        public bool IsAttributeSetPresent(string Name)
        {
            bool retValue = false;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("SmartLabel.IsAttributeSetPresent", this, 1);
                m_log.LogParameter("In", Name);
            }
            try
            {


                if (m_DependencyObject == null)
                {
                    throw new Valnovex.RAD2D.Exceptions.Rad2dException("Underlying Automation object is null", m_log);
                }

                // Uses the same RadObjectEX view of the dependency object as AttributeSets. False
                // means either that the set is absent or that the check failed and HandleRADError
                // returned.
                retValue = ((RadObjectEX)m_DependencyObject).IsAttributeSetPresent(Name);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in SmartLabel.IsAttributeSetPresent Wrapper");
            }
            finally
            {
                // nothing to do
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", retValue);
                m_log.LogFunctionEnd("SmartLabel.IsAttributeSetPresent");
            }
            return retValue;
        }
        /// <summary>
        /// flag that indicates if this label is mirrored
        /// </summary>
        public bool IsMirrored
        {

            get
            {
                bool retValue = false;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartLabel.IsMirrored", this, 1);
                }
                try
                {
                    // Read from the COM label. A handled failure gives false.
                    retValue = this.ComRadObject.IsMirrored;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in SmartLabel.IsMirrored Wrapper");
                }
                finally
                {
                    // nothing to do
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Out", retValue);
                    m_log.LogFunctionEnd("SmartLabel.IsMirrored");
                }
                return retValue;

            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartLabel.IsMirrored", this, 1);
                    m_log.LogParameter("In", value);
                }
                try
                {
                    // Sent to the engine unchanged.
                    this.ComRadObject.IsMirrored = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in SmartLabel.IsMirrored Wrapper");
                }
                finally
                {
                    // nothing to do
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("SmartLabel.IsMirrored");
                }

            }

        }
        /// <summary>
        /// returns the key for the parent recursively we have to pass true for this
        /// </summary>
        public string Key(bool blnRecurseFlag = false)
        {
            string retValue = null;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("SmartLabel.Key", this, 1);
                m_log.LogParameter("In", blnRecurseFlag);
            }
            try
            {


                if (m_DependencyObject == null)
                {
                    throw new Valnovex.RAD2D.Exceptions.Rad2dException("Underlying Automation object is null", m_log);
                }

                // The key comes from the dependency object. The recurse flag is forwarded
                // unchanged, so its effect is decided there. A handled failure returns null.
                retValue = m_DependencyObject.Key(blnRecurseFlag);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in SmartLabel.Key Wrapper");
            }
            finally
            {
                // nothing to do
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", retValue);
                m_log.LogFunctionEnd("SmartLabel.Key");
            }
            return retValue;
        }
        /// <summary>
        /// the layer that the DrawingObject resides on
        /// </summary>
        public string Layer
        {

            get
            {
                string retValue = null;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartLabel.Layer", this, 1);
                }
                try
                {


                    if (m_DependencyObject == null)
                    {
                        throw new Valnovex.RAD2D.Exceptions.Rad2dException("Underlying Automation object is null", m_log);
                    }

                    // The layer name is read from the dependency object. Null is returned after a
                    // handled failure, including the null-dependency guard.
                    retValue = m_DependencyObject.Layer;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in SmartLabel.Layer Wrapper");
                }
                finally
                {
                    // nothing to do
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Out", retValue);
                    m_log.LogFunctionEnd("SmartLabel.Layer");
                }
                return retValue;

            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartLabel.Layer", this, 1);
                    m_log.LogParameter("In", value);
                }
                try
                {

                    if (m_DependencyObject == null)
                    {
                        throw new Valnovex.RAD2D.Exceptions.Rad2dException("Underlying Automation object is null", m_log);
                    }

                    // The name goes to the dependency object as given. This wrapper makes no check
                    // that such a layer exists.
                    m_DependencyObject.Layer = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in SmartLabel.Layer Wrapper");
                }
                finally
                {
                    // nothing to do
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("SmartLabel.Layer");
                }

            }

        }

        /// <summary>
        /// number of leaders of this label
        /// </summary>
        public int LeaderCount
        {

            get
            {
                int retValue = 0;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartLabel.LeaderCount", this, 1);
                }
                try
                {
                    // Together with the index shift in GetLeader and DeleteLeader, a count of 3
                    // corresponds to wrapper indexes 0 through 2. A handled failure returns 0.
                    retValue = this.ComRadObject.LeaderCount;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in SmartLabel.LeaderCount Wrapper");
                }
                finally
                {
                    // nothing to do
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Out", retValue);
                    m_log.LogFunctionEnd("SmartLabel.LeaderCount");
                }
                return retValue;
            }
        }
        /// <summary>
        /// flag to specify whether to display a leader if the final position results in the label being offset from the connect point
        /// </summary>
        public bool LeaderDisplay
        {

            get
            {
                bool retValue = false;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartLabel.LeaderDisplay", this, 1);
                }
                try
                {
                    // Read from the COM label. False is the default and the handled-failure value.
                    retValue = this.ComRadObject.LeaderDisplay;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in SmartLabel.LeaderDisplay Wrapper");
                }
                finally
                {
                    // nothing to do
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Out", retValue);
                    m_log.LogFunctionEnd("SmartLabel.LeaderDisplay");
                }
                return retValue;

            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartLabel.LeaderDisplay", this, 1);
                    m_log.LogParameter("In", value);
                }
                try
                {
                    // Sent to the engine unchanged.
                    this.ComRadObject.LeaderDisplay = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in SmartLabel.LeaderDisplay Wrapper");
                }
                finally
                {
                    // nothing to do
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("SmartLabel.LeaderDisplay");
                }

            }

        }
        /// <summary>
        /// flag to indicate if the label should be locked to the object
        /// </summary>
        public bool LockedToGeometry
        {

            get
            {
                bool retValue = false;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartLabel.LockedToGeometry", this, 1);
                }
                try
                {
                    // Read from the COM label each time. A handled failure reads as false.
                    retValue = this.ComRadObject.LockedToGeometry;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in SmartLabel.LockedToGeometry Wrapper");
                }
                finally
                {
                    // nothing to do
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Out", retValue);
                    m_log.LogFunctionEnd("SmartLabel.LockedToGeometry");
                }
                return retValue;

            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartLabel.LockedToGeometry", this, 1);
                    m_log.LogParameter("In", value);
                }
                try
                {
                    // Sent to the engine unchanged. The wrapper keeps no copy of the flag.
                    this.ComRadObject.LockedToGeometry = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in SmartLabel.LockedToGeometry Wrapper");
                }
                finally
                {
                    // nothing to do
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("SmartLabel.LockedToGeometry");
                }

            }

        }
        /// <summary>
        /// Method to move a DrawingObjectBase
        /// </summary>
        public void Move(double XFrom, double YFrom, double XTo, double YTo)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("SmartLabel.Move", this, 1);
                m_log.LogParameter("In", XFrom);
                m_log.LogParameter("In", YFrom);
                m_log.LogParameter("In", XTo);
                m_log.LogParameter("In", YTo);
            }
            try
            {
                // The four coordinates go unchanged to the COM label's Move. This wrapper does no
                // arithmetic on them.
                ComRadObject.Move(XFrom, YFrom, XTo, YTo);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in SmartLabel.Move Wrapper");
            }
            finally
            {
                // nothing to do
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("SmartLabel.Move");
            }
        }
        /// <summary>
        /// the name of the DrawingObject
        /// </summary>
        public string Name(bool blnRecurseFlag = false)
        {
            string retValue = null;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("SmartLabel.Name", this, 1);
                m_log.LogParameter("In", blnRecurseFlag);
            }
            try
            {


                if (m_DependencyObject == null)
                {
                    throw new Valnovex.RAD2D.Exceptions.Rad2dException("Underlying Automation object is null", m_log);
                }

                // Delegated to the dependency object with the recurse flag unchanged. Null is
                // returned after a handled failure.
                retValue = m_DependencyObject.Name(blnRecurseFlag);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in SmartLabel.Name Wrapper");
            }
            finally
            {
                // nothing to do
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", retValue);
                m_log.LogFunctionEnd("SmartLabel.Name");
            }
            return retValue;
        }
        /// <summary>
        /// Method to define the actions that should occur when a Combine appears in geometry history.
        /// </summary>
        public void OnCombine(DrawingObjectBase oldObj1, DrawingObjectBase oldObj2, DrawingObjectBase newObj)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("SmartLabel.OnCombine", this, 1);
                m_log.LogParameter("In", oldObj1);
                m_log.LogParameter("In", oldObj2);
                m_log.LogParameter("In", newObj);
            }

            try
            {
                object objInteropOldObj1 = null;
                object objInteropOldObj2 = null;
                object objInteropNewObj = null;

                // All three wrappers are converted before the COM call, so if any conversion fails
                // the engine is not notified at all.
                objInteropOldObj1 = InteropUtils.NetWrapperToCOM(oldObj1);
                objInteropOldObj2 = InteropUtils.NetWrapperToCOM(oldObj2);
                objInteropNewObj = InteropUtils.NetWrapperToCOM(newObj);

                ComRadObject.OnCombine(objInteropOldObj1, objInteropOldObj2, objInteropNewObj);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in SmartLabel.OnCombine Wrapper");
            }
            finally
            {
                // nothing to do
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("SmartLabel.OnCombine");
            }
        }
        /// <summary>
        /// Method to define the actions that should occur when a replace appears in geometry history.
        /// </summary>
        public void OnReplace(DrawingObjectBase oldObj, DrawingObjectBase newObj1, DrawingObjectBase newObj2)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("SmartLabel.OnReplace", this, 1);
                m_log.LogParameter("In", oldObj);
                m_log.LogParameter("In", newObj1);
                m_log.LogParameter("In", newObj2);
            }

            try
            {
                object objInteropOldObj = null;
                object objInteropNewObj1 = null;
                object objInteropNewObj2 = null;

                // As in OnCombine, all three conversions must succeed before the engine hears of
                // the replacement.
                objInteropOldObj = InteropUtils.NetWrapperToCOM(oldObj);
                objInteropNewObj1 = InteropUtils.NetWrapperToCOM(newObj1);
                objInteropNewObj2 = InteropUtils.NetWrapperToCOM(newObj2);

                ComRadObject.OnReplace(objInteropOldObj, objInteropNewObj1, objInteropNewObj2);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in SmartLabel.OnReplace Wrapper");
            }
            finally
            {
                // nothing to do
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("SmartLabel.OnReplace");
            }
        }
        /// <summary>
        /// parent of this object
        /// </summary>
        public override RADObject Parent
        {

            get
            {
                RADObject retValue = null;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartLabel.Parent", this, 1);
                }
                try
                {

                    // Overrides the RADObject member by delegating to the dependency object's
                    // Parent, so no COM label access is needed.
                    retValue = m_DependencyObject.Parent;


                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in SmartLabel.Parent Wrapper");
                }
                finally
                {
                    // nothing to do
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Out", retValue);
                    m_log.LogFunctionEnd("SmartLabel.Parent");
                }
                return retValue;
            }
        }
        /// <summary>
        /// method to get the range of the object
        /// </summary>
        public void Range(out double xMinimum, out double yMinimum, out double xMaximum, out double yMaximum)
        {
            // Out parameters must be assigned before the method returns, so all four start at 0.0.
            // If the range call fails and HandleRADError returns, the caller receives zeros.
            xMinimum = 0.0;
            yMinimum = 0.0;
            xMaximum = 0.0;
            yMaximum = 0.0;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("SmartLabel.Range", this, 1);

            }
            try
            {
                // The dependency object overwrites the four values by ref.
                m_DependencyObject.Range(out xMinimum, out yMinimum, out xMaximum, out yMaximum);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in SmartLabel.Range Wrapper");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", xMinimum.ToString());
                m_log.LogParameter("Out", yMinimum.ToString());
                m_log.LogParameter("Out", xMaximum.ToString());
                m_log.LogParameter("Out", yMaximum.ToString());
                m_log.LogFunctionEnd("SmartLabel.Range");
            }

        }
        /// <summary>
        /// Method to remove a drawing object
        /// </summary>
        public void RemoveDrawingObject(DrawingObjectBase GeometryObject)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("SmartLabel.RemoveDrawingObject", this, 1);
                m_log.LogParameter("In", GeometryObject);
            }

            try
            {
                object objInteropGeometryObject = null;

                // Counterpart of AddDrawingObject, converting the wrapper to its COM object in the
                // same way before removing it.
                objInteropGeometryObject = InteropUtils.NetWrapperToCOM(GeometryObject);
                ComRadObject.RemoveDrawingObject(objInteropGeometryObject);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in SmartLabel.RemoveDrawingObject Wrapper");
            }
            finally
            {
                // nothing to do
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("SmartLabel.RemoveDrawingObject");
            }
        }
        /// <summary>
        /// rotates the smart label by the given angle around the given point
        /// </summary>
        public void Rotate(double Angle, double x, double y)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("SmartLabel.Rotate", this, 1);
                m_log.LogParameter("In", Angle);
                m_log.LogParameter("In", x);
                m_log.LogParameter("In", y);
            }
            try
            {
                // Inside this method the parameter named Angle hides the Angle property, so this
                // passes the argument, not the label's current angle, together with the centre
                // point.
                ComRadObject.Rotate(Angle, x, y);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in SmartLabel.Rotate Wrapper");
            }
            finally
            {
                // nothing to do
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("SmartLabel.Rotate");
            }
        }
        /// <summary>
        /// Method to select a DrawingObjectBase
        /// </summary>
        public void Select()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("SmartLabel.Select", this, 1);

            }
            try
            {
                // Selection goes through the dependency object, like the other members shared by
                // all drawing objects.
                m_DependencyObject.Select();
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in SmartLabel.Select Wrapper");
            }
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("SmartLabel.Select");
            }

        }
        /// <summary>
        /// Sends the object back one step in z-order
        /// </summary>
        public void SendBackward()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("SmartLabel.SendBackward", this, 1);
            }
            try
            {
                // Z-order step through the dependency object. Any failure goes to HandleRADError.
                m_DependencyObject.SendBackward();
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in SmartLabel.SendBackward Wrapper");
            }
            finally
            {
                // nothing to do
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("SmartLabel.SendBackward");
            }
        }
        /// <summary>
        /// Sends the object to the back in z-order
        /// </summary>
        public void SendToBack()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("SmartLabel.SendToBack", this, 1);
            }
            try
            {
                // Same route as SendBackward.
                m_DependencyObject.SendToBack();
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in SmartLabel.SendToBack Wrapper");
            }
            finally
            {
                // nothing to do
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("SmartLabel.SendToBack");
            }
        }
        /// <summary>
        /// sets the connection point of the label, for example relative to the initial range rectangle that defines the labels position
        /// </summary>
        public void SetConnectPoint(LabelConnectPointType Type, double x, double y)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("SmartLabel.SetConnectPoint", this, 1);
                m_log.LogParameter("In", Type);
                m_log.LogParameter("In", x);
                m_log.LogParameter("In", y);
            }
            try
            {
                // Inside this method the parameter named Type hides the Type property, so the
                // argument is what goes to the engine along with x and y.
                ComRadObject.SetConnectPoint(Type, x, y);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in SmartLabel.SetConnectPoint Wrapper");
            }
            finally
            {
                // nothing to do
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("SmartLabel.SetConnectPoint");
            }
        }
        /// <summary>
        /// sets the origin of this object
        /// </summary>
        public void SetOrigin(double XVal, double YVal)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("SmartLabel.SetOrigin", this, 1);
                m_log.LogParameter("In", XVal);
                m_log.LogParameter("In", YVal);
            }
            try
            {
                // The new origin goes to the COM label. GetOrigin reads it back through the same
                // interface.
                ComRadObject.SetOrigin(XVal, YVal);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in SmartLabel.SetOrigin Wrapper");
            }
            finally
            {
                // nothing to do
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("SmartLabel.SetOrigin");
            }
        }
        /// <summary>
        /// Method to set watch
        /// </summary>
        public void SetWatch(int Index, DrawingObjectBase DrawingObject)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("SmartLabel.SetWatch", this, 1);
                m_log.LogParameter("In", "System.Int32", Index.ToString());
                m_log.LogParameter("In", DrawingObject);
            }

            try
            {
                object objInteropDrawingObject = null;
                // A null DrawingObject is passed to the engine as a null COM reference rather than
                // refused here, whereas AddWatch throws for null.
                if (DrawingObject != null)
                {
                    objInteropDrawingObject = InteropUtils.NetWrapperToCOM(DrawingObject);
                }

                // The zero-based index is shifted to one-based, so SetWatch(0, obj) targets watch
                // 1.
                ComRadObject.SetWatch((Index + 1), objInteropDrawingObject);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in SmartLabel.SetWatch Wrapper");
            }
            finally
            {
                // nothing to do
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("SmartLabel.SetWatch");
            }
        }
        /// <summary>
        /// notifies the label that the transaction is complete
        /// </summary>
        public void TransactionComplete()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("SmartLabel.TransactionComplete", this, 1);

            }
            try
            {
                // The end entry follows the catch, so it is still written after a handled failure.
                ComRadObject.TransactionComplete();
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in SmartLabel.TransactionComplete Wrapper");
            }
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("SmartLabel.TransactionComplete");
            }

        }
        /// <summary>
        /// Method to transform a DrawingObjectBase
        /// </summary>
        public void Transform(Transform objTransform)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("SmartLabel.Transform", this, 1);
                m_log.LogParameter("In", objTransform);
            }

            try
            {
                object objInteropTransform = null;

                // The transform wrapper is converted to its COM object and applied through the COM
                // label, whereas GetTransform reads the transform from the dependency object.
                objInteropTransform = InteropUtils.NetWrapperToCOM(objTransform);
                ComRadObject.Transform(objInteropTransform);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in SmartLabel.Transform Wrapper");
            }
            finally
            {
                // nothing to do
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("SmartLabel.Transform");
            }
        }
        /// <summary>
        /// access to the object type for smart picking and other internal casting operations
        /// </summary>
        public int Type
        {
            get
            {
                int retValue = 0;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartLabel.Type", this, 1);
                }
                try
                {
                    // Read from the dependency object as an int. AddWatch and GetWatch compare
                    // such values with ObjectType codes cast to int.
                    retValue = this.m_DependencyObject.Type;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in SmartLabel.Type Wrapper");
                }
                finally
                {
                    // nothing to do
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Out", retValue);
                    m_log.LogFunctionEnd("SmartLabel.Type");
                }
                return retValue;
            }
        }
        /// <summary>
        /// a method to update just the attributes of the label
        /// </summary>
        public void UpdateAttributes()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("SmartLabel.UpdateAttributes", this, 1);
            }
            try
            {
                // Asks the engine through the COM label to refresh only the label's attributes.
                this.ComRadObject.UpdateAttributes();
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in SmartLabel.UpdateAttributes Wrapper");
            }
            finally
            {
                // nothing to do
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("SmartLabel.UpdateAttributes");
            }
        }
        /// <summary>
        /// a method to force the graphics updated
        /// </summary>
        public void UpdateGraphics()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("SmartLabel.UpdateGraphics", this, 1);
            }
            try
            {
                // Asks the engine through the COM label to redraw the label.
                ComRadObject.UpdateGraphics();
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in SmartLabel.UpdateGraphics Wrapper");
            }
            finally
            {
                // nothing to do
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("SmartLabel.UpdateGraphics");
            }
        }
        /// <summary>
        /// gets the visibility of the DrawingObject 
        /// </summary>
        public bool Visible
        {

            get
            {
                bool retValue = false;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartLabel.Visible", this, 1);
                }
                try
                {
                    // Visibility is read from the dependency object. False is also the
                    // handled-failure value.
                    retValue = m_DependencyObject.Visible;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in SmartLabel.Visible Wrapper");
                }
                finally
                {
                    // nothing to do
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Out", retValue);
                    m_log.LogFunctionEnd("SmartLabel.Visible");
                }
                return retValue;

            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartLabel.Visible", this, 1);
                    m_log.LogParameter("In", value);
                }
                try
                {
                    // Written through the dependency object, the same route the getter uses.
                    m_DependencyObject.Visible = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in SmartLabel.Visible Wrapper");
                }
                finally
                {
                    // nothing to do
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("SmartLabel.Visible");
                }

            }

        }

        /// <summary>
        /// number of objects watched by this label
        /// </summary>
        public int WatchCount
        {

            get
            {
                int retValue = 0;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartLabel.WatchCount", this, 1);
                }
                try
                {
                    // As with LeaderCount, a count of n corresponds to wrapper indexes 0 through
                    // n-1 for GetWatch and SetWatch. A handled failure returns 0.
                    retValue = ComRadObject.WatchCount;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in SmartLabel.WatchCount Wrapper");
                }
                finally
                {
                    // nothing to do
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Out", retValue);
                    m_log.LogFunctionEnd("SmartLabel.WatchCount");
                }
                return retValue;
            }
        }
        /// <summary>
        /// property to set the z-order of the object
        /// </summary>
        public int ZOrder
        {

            get
            {
                int retValue = 0;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartLabel.ZOrder", this, 1);
                }
                try
                {
                    // The getter reads the z-order from the dependency object, while the setter
                    // writes it through the COM label. A read therefore never resolves
                    // ComRadObject, but a write does.
                    retValue = m_DependencyObject.ZOrder;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in SmartLabel.ZOrder Wrapper");
                }
                finally
                {
                    // nothing to do
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Out", retValue);
                    m_log.LogFunctionEnd("SmartLabel.ZOrder");
                }
                return retValue;

            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartLabel.ZOrder", this, 1);
                    m_log.LogParameter("In", value);
                }
                try
                {
                    // A write here resolves ComRadObject if it is not cached yet, so a missing
                    // dependency object fails inside that property and reaches HandleRADError.
                    this.ComRadObject.ZOrder = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in SmartLabel.ZOrder Wrapper");
                }
                finally
                {
                    // nothing to do
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("SmartLabel.ZOrder");
                }

            }

        }
    }
}
