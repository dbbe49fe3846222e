/*
 * Wraps one COM stroke of a linear line pattern and forwards every property read or write to that
 * single held COM reference. Each accessor follows the same path: it logs the start when logging
 * is on, reaches COM through ComRadObject, makes the call inside a try block whose failures go to
 * the inherited HandleRADError, then logs the result and the end. Object-valued properties
 * (Application, Parent, PointStyle) are turned into wrappers, either through the shared
 * WrapperCacheManager or as new wrappers built from a document and a style name. Dispose or the
 * finalizer releases the COM reference once, and after that every accessor fails with
 * Rad2dStalePointerException.
 */
using System;
using Valnovex.RAD2D.Exceptions;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// Owns exactly one COM stroke reference for its whole lifetime. The constructor is internal,
    /// so instances come from inside the assembly, for example from Strokes.Add and the Strokes
    /// indexer.
    /// </summary>
    public class Stroke : RADObject, IDisposable
    {
        /// <summary>
        /// The COM stroke this wrapper owns. The constructor sets it once and Dispose clears it to
        /// null, and ComRadObject uses that null to tell that the wrapper has been disposed.
        /// </summary>
        private Valnovex.RAD2D.Interop.RAD2D.Stroke m_oComStroke = null;
        /// <summary>
        /// Guards Dispose so the COM reference is released at most once, whether Dispose is called
        /// explicitly, called again, or reached through the finalizer.
        /// </summary>
        private bool m_bDisposed = false;

        #region "Constructors and Destructors"
        /// <summary>
        /// Rejects a null COM stroke at once, so a live wrapper always starts with a reference. The
        /// Strokes collection constructor, by contrast, accepts null and fails only later.
        /// </summary>
        internal Stroke(Valnovex.RAD2D.Interop.RAD2D.Stroke oComStroke)
        {
            if (oComStroke == null)
                throw new System.ArgumentNullException("oComStroke");

            m_oComStroke = oComStroke;
        }

        /// <summary>
        /// Runs only when Dispose was never called, because Dispose suppresses finalization. It
        /// still releases the COM reference, so an undisposed wrapper gives it back too.
        /// </summary>
        ~Stroke()
        {

            Dispose(false);
        }

        #endregion

        #region "Internals and privates"

        /// <summary>
        /// Get the COM pointer to the Stroke class
        /// </summary>
        private Valnovex.RAD2D.Interop.RAD2D.Stroke ComRadObject
        {
            get
            {
                // A null field means Dispose has already run. Every property reaches COM through
                // this getter, so all of them fail the same way on a disposed wrapper, usually by
                // way of their own catch block and HandleRADError.
                if (m_oComStroke == null)
                {
                    throw new Rad2dStalePointerException("BoundaryStyle2d is invalid/stale.");
                }
                return m_oComStroke;
            }
        }

        /// <summary>
        /// Returns the underlying definition object
        /// </summary>
        /// <returns>Underlying definition object; Stroke</returns>
        internal override object ComfromNet()
        {
            // Goes through ComRadObject, so a disposed stroke throws here instead of handing out
            // null.
            return ComRadObject;
        }
        #endregion

        #region "Properties"

        /// <summary>
        /// Application is the top level object in the object hierarchy for an RAD object. 
        /// </summary>
        public WrapperApplication Application
        {
            get
            {
                WrapperApplication m_retApplication = null;
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Stroke.Application", this, 1);

                try
                {
                    // The COM application object is not wrapped here. Instead, the cache manager
                    // maps it to its existing WrapperApplication wrapper.
                    Object theTargetObject = (Object)ComRadObject.Application;
                    m_retApplication = (WrapperApplication)(ApplicationStarter.WrapperCacheManager.GetWrappedObject(theTargetObject));

                }
                catch (System.Exception theException)
                {
                    // HandleRADError is the shared error path. If it returns instead of throwing,
                    // the result stays null and the check below throws.
                    base.HandleRADError(theException, "Error in getting Stroke.Application");
                }

                // Reached with null either when the cache has no wrapper or when HandleRADError
                // returned without throwing. The exception is raised before the end of the call is
                // logged, so on this path the log shows a start with no end.
                if (m_retApplication == null)
                {
                    throw new Rad2dExpectedObjectIsNullException("Application is null", m_log);
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", m_retApplication);
                    m_log.LogFunctionEnd("Stroke.Application");
                }
                return m_retApplication;
            }

        }
        /// <summary>
        /// Length
        /// </summary>
        public double Length
        {
            get
            {
                // Returned as 0 when the COM read fails and HandleRADError does not throw.
                double retLength = 0;
                Valnovex.RAD2D.Interop.RAD2D.Stroke oComStroke;
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Stroke.Length", this, 1);
                oComStroke = null;
                try
                {

                    oComStroke = ComRadObject;
                    retLength = oComStroke.Length;
                }
                catch (System.Exception theException)
                {
                    base.HandleRADError(theException, "Error in getting Stroke.Length");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Double", retLength.ToString());
                    m_log.LogFunctionEnd("Stroke.Length");
                }
                return retLength;
            }
            set
            {
                Valnovex.RAD2D.Interop.RAD2D.Stroke oComStroke;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Stroke.Length", this, 1);
                    m_log.LogParameter("In", "System.Double", value.ToString());
                }
                oComStroke = null;
                try
                {
                    oComStroke = ComRadObject;
                    // The value goes to COM unchanged. No range check is made here, so any rule
                    // about zero or negative lengths belongs to the COM object alone.
                    oComStroke.Length = value;
                }
                catch (System.Exception theException)
                {
                    base.HandleRADError(theException, "Error in getting Stroke.Length");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Stroke.Length");
                }
            }
        }
        /// <summary>
        /// Parent 
        /// </summary>
        public override RADObject Parent
        {
            get
            {
                LinearPattern linearPatternTemp = null;
                Valnovex.RAD2D.Interop.RAD2D.Document DocumentTemp;
                Valnovex.RAD2D.Interop.RAD2D.LinearPattern LinearPatternTemp;
                Valnovex.RAD2D.Interop.RAD2D.Stroke oComPoint;
                Document documentTemp = null;
                string enumStyleNameTemp;
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Stroke.Parent", this, 1);
                DocumentTemp = null;
                LinearPatternTemp = null;
                oComPoint = null;
                try
                {
                    oComPoint = ComRadObject;
                    // Walks from the stroke to its linear pattern, then from the pattern to its
                    // document. The document's cached wrapper supplies the cache key, and the
                    // pattern's style name selects which LinearPattern to build. The result is
                    // therefore a new wrapper identified by name, not one that holds this COM
                    // pattern.
                    LinearPatternTemp = oComPoint.Parent;
                    DocumentTemp = LinearPatternTemp.Parent;
                    documentTemp = (Document)(ApplicationStarter.WrapperCacheManager.GetWrappedObject(DocumentTemp));
                    enumStyleNameTemp = LinearPatternTemp.StyleName;
                    linearPatternTemp = new LinearPattern(documentTemp.DocumentCacheKey,documentTemp, enumStyleNameTemp);
                }
                catch (System.Exception theException)
                {
                    base.HandleRADError(theException, "Error in getting Stroke.Parent");
                }

                finally
                {
                    // The COM pattern was needed only to read its parent and style name. It is
                    // fully released here whether or not the wrapper was built, including when an
                    // exception went to HandleRADError.
                    if (LinearPatternTemp != null)
                    { int i = System.Runtime.InteropServices.Marshal.FinalReleaseComObject(LinearPatternTemp); }
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", linearPatternTemp);
                        m_log.LogFunctionEnd("Stroke.Parent");
                    }
                }

                // Any failure that HandleRADError lets through leaves the result null and becomes
                // RAD2dNullReturned, so this property never returns null.
                if (linearPatternTemp == null)
                {
                    throw new Valnovex.RAD2D.Exceptions.RAD2dNullReturned("Could not return a valid object", m_log);
                }
                return linearPatternTemp;
            }
        }
        /// <summary>
        /// Point Style
        /// </summary>
        public PointStyle PointStyle
        {
            get
            {
                // Unlike the other getters, this one does not send failures to HandleRADError. Any
                // exception, including the stale-pointer one from a disposed wrapper, simply
                // produces null, so null is a normal result.
                PointStyle retpointStyle=null;
                Valnovex.RAD2D.Interop.RAD2D.Document DocumentTemp;
                Valnovex.RAD2D.Interop.RAD2D.PointStyle PointStyleTemp;
                Valnovex.RAD2D.Interop.RAD2D.Stroke oComPoint;
                Document documentTemp = null;
                string enumStyleNameTemp;

                if (m_bIsLogging)
                    m_log.LogFunctionStart("Stroke.PointStyle", this, 1);
                DocumentTemp = null;
                PointStyleTemp = null;
                oComPoint = null;
                try
                {
                    oComPoint = ComRadObject;
                    // Same route as Parent: from the point style to its document, then a new
                    // PointStyle wrapper built from the document's cache key and the style name.
                    PointStyleTemp = oComPoint.PointStyle;
                    DocumentTemp = PointStyleTemp.Parent;
                    documentTemp = (Document)(ApplicationStarter.WrapperCacheManager.GetWrappedObject(DocumentTemp));
                    enumStyleNameTemp = PointStyleTemp.StyleName;
                    retpointStyle= new PointStyle(documentTemp.DocumentCacheKey, documentTemp, enumStyleNameTemp);
                }
                catch (System.Exception)
                {
                    //no point style check for null
                    return null;
                }
                finally
                {
                    // Runs before the null return in the catch block as well. The COM point style
                    // is therefore released on both paths, and the log shows null when the lookup
                    // failed.
                    if (PointStyleTemp != null)
                    { int i = System.Runtime.InteropServices.Marshal.FinalReleaseComObject(PointStyleTemp); }
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", retpointStyle);
                        m_log.LogFunctionEnd("Stroke.PointStyle");
                    }
                }

                return retpointStyle;
            }
            set
            {
                Valnovex.RAD2D.Interop.RAD2D.Stroke oComStroke;
                Valnovex.RAD2D.Interop.RAD2D.PointStyle PointStyleTemp;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Stroke.PointStyle", this, 1);
                    m_log.LogParameter("In", value);
                }
                oComStroke = null;
                try
                {
                    oComStroke = ComRadObject;
                    // A null value clears the stroke's point style. Otherwise the wrapper's COM
                    // point style is assigned first and released through the wrapper afterwards.
                    // If the assignment throws, that release call is skipped and the error goes to
                    // HandleRADError.
                    if (null != value)
                    {
                        PointStyleTemp = value.ComRadObject;
                        oComStroke.PointStyle = PointStyleTemp;
                        // Release the underlying COM interface immediately
                        value.ReleaseComPointStyle();
                    }
                    else
                    {
                        oComStroke.PointStyle = null;
                    }
                }
                catch (System.Exception theException)
                {
                    base.HandleRADError(theException, "Error in getting Stroke.PointStyle");
                }
                finally
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("Stroke.PointStyle");
                    }
                }
            }
        }

        /// <summary>
        /// Point Style Angle
        /// </summary>
        public double PointStyleAngle
        {
            get
            {
                // Returned as 0 when the read fails and HandleRADError does not throw. The angle
                // is passed through in whatever unit the COM model uses, with no conversion here.
                double dRetPointStyleAngle =0;
                Valnovex.RAD2D.Interop.RAD2D.Stroke oComStroke;
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Stroke.PointStyleAngle", this, 1);
                oComStroke = null;
                try
                {
                    oComStroke = ComRadObject;
                    dRetPointStyleAngle = oComStroke.PointStyleAngle;
                }
                catch (System.Exception theException)
                {
                    base.HandleRADError(theException, "Error in getting Stroke.PointStyleAngle");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Double", dRetPointStyleAngle.ToString());
                    m_log.LogFunctionEnd("Stroke.PointStyleAngle");
                }
                return dRetPointStyleAngle;
            }
            set
            {
                Valnovex.RAD2D.Interop.RAD2D.Stroke oStroke;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Stroke.PointStyleAngle", this, 1);
                    m_log.LogParameter("In", "System.Double", value.ToString());
                }
                oStroke = null;
                try
                {
                    oStroke = ComRadObject;
                    // Written straight through with no normalization, so an angle of 370 reaches
                    // COM as 370.
                    oStroke.PointStyleAngle = value;
                }
                catch (System.Exception theException)
                {
                    base.HandleRADError(theException, "Error in getting Strokes.PointStyleAngle");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Stroke.PointStyleAngle");
                }
            }
        }

        /// <summary>
        /// Point Style Orientation
        /// </summary>
        public PointStyleOrientationConstants PointStyleOrientation
        {
            get
            {
                // igRelative is only the fallback, reported when the COM read fails and
                // HandleRADError does not throw.
                PointStyleOrientationConstants enumRetPointStyleOrientation = Valnovex.RAD2D.PointStyleOrientationConstants.igRelative;
                Valnovex.RAD2D.Interop.RAD2D.Stroke oComStroke;
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Stroke.PointStyleOrientation", this, 1);
                oComStroke = null;
                try
                {
                    oComStroke = ComRadObject;
                    // The COM property already yields the wrapper's PointStyleOrientationConstants
                    // type, so no cast is needed. Type, by contrast, casts between two enum types.
                    enumRetPointStyleOrientation = (Valnovex.RAD2D.PointStyleOrientationConstants)oComStroke.PointStyleOrientation;
                }
                catch (System.Exception theException)
                {
                    base.HandleRADError(theException, "Error in getting Stroke.PointStyleOrientation");
                }
                finally
                {
                    // Logging sits in finally, so the value is logged even when HandleRADError
                    // throws. That value may be the igRelative fallback.
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("In", enumRetPointStyleOrientation.GetType().ToString(), enumRetPointStyleOrientation.ToString());
                        m_log.LogFunctionEnd("Stroke.PointStyleOrientation");
                    }
                }
                return enumRetPointStyleOrientation;
            }
            set
            {
                Valnovex.RAD2D.Interop.RAD2D.Stroke oStroke;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Stroke.PointStyleOrientation", this, 1);
                    m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                }
                oStroke = null;
                try
                {
                    oStroke = ComRadObject;
                    // The enum value is passed through unchanged, and an undefined numeric value
                    // is not checked here.
                    oStroke.PointStyleOrientation = (Valnovex.RAD2D.Interop.RAD2D.PointStyleOrientationConstants)value;
                }
                catch (System.Exception theException)
                {
                    base.HandleRADError(theException, "Error in getting Stroke.PointStyleOrientation");
                }
                finally
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("Stroke.PointStyleOrientation");
                    }
                }
            }
        }
        /// <summary>
        /// Point Style Position
        /// </summary>
        public double PointStylePosition
        {
            get
            {
                // Returned as 0 when the read fails and HandleRADError does not throw.
                double dRetPointStylePosition = 0;
                Valnovex.RAD2D.Interop.RAD2D.Stroke oComStroke;
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Stroke.PointStylePosition", this, 1);
                oComStroke = null;
                try
                {
                    oComStroke = ComRadObject;
                    dRetPointStylePosition = oComStroke.PointStylePosition;
                }
                catch (System.Exception theException)
                {
                    base.HandleRADError(theException, "Error in getting Stroke.PointStylePosition");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Double", dRetPointStylePosition.ToString());
                    m_log.LogFunctionEnd("Stroke.PointStylePosition");
                }
                return dRetPointStylePosition;
            }
            set
            {
                Valnovex.RAD2D.Interop.RAD2D.Stroke oStroke;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Stroke.PointStylePosition", this, 1);
                    m_log.LogParameter("In", "System.Double", value.ToString());
                }
                oStroke = null;
                try
                {
                    oStroke = ComRadObject;
                    // Written straight through. Any range the position must fall in is enforced,
                    // if at all, by the COM object.
                    oStroke.PointStylePosition = value;
                }
                catch (System.Exception theException)
                {
                    base.HandleRADError(theException, "Error in getting Stroke.PointStylePosition");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Stroke.PointStylePosition");
                }
            }
        }

        /// <summary>
        /// Output the type of this object
        /// </summary>
        public override ObjectType Type
        {
            get
            {
                // Every returning path overwrites igUnknownType further down, so it appears only
                // in the log, and only when the COM read fails.
                ObjectType retObjectType = ObjectType.igUnknownType;
                Valnovex.RAD2D.Interop.RAD2D.Stroke oComStroke;

                Valnovex.RAD2D.Interop.RAD2D.ObjectType oRAD2dObjectType;
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Stroke.Type", this, 1);
                oComStroke = null;
                try
                {
                    oComStroke = ComRadObject;
                    oRAD2dObjectType = oComStroke.Type;
                    // A numeric cast from the COM ObjectType into the wrapper's ObjectType. The
                    // logged name is meaningful only where the two enums share values.
                    retObjectType = (Valnovex.RAD2D.ObjectType)oRAD2dObjectType;
                }
                catch (System.Exception theException)
                {
                    base.HandleRADError(theException, "Error in getting Stroke.ObjectType");
                }
                finally
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", retObjectType.GetType().ToString(), retObjectType.ToString());
                        m_log.LogFunctionEnd("Stroke.Type");
                    }
                }
                // The returned type is fixed: whatever COM reported is only logged, and every
                // Stroke reports igSmartFrame2dStroke.
                retObjectType = ObjectType.igSmartFrame2dStroke;
                return retObjectType;
            }

        }
        /// <summary>
        /// Visible
        /// </summary>
        public bool Visible
        {
            get
            {
                // The property is read-only, and true is the fallback when the COM read fails and
                // HandleRADError does not throw.
                bool bRetVisible = true;
                Valnovex.RAD2D.Interop.RAD2D.Stroke oComStroke;
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Stroke.Visible", this, 1);
                oComStroke = null;
                try
                {
                    oComStroke = ComRadObject;
                    bRetVisible = oComStroke.Visible;
                }
                catch (System.Exception theException)
                {
                    base.HandleRADError(theException, "Error in getting Stroke.Visible");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", bRetVisible.ToString());
                    m_log.LogFunctionEnd("Stroke.Visible");
                }
                return bRetVisible;
            }
        }

        /// <summary>
        /// X Offset 
        /// </summary>
        public double XOffset
        {
            get
            {
                // Offsets are passed through in the COM model's units without conversion. 0 is the
                // fallback on a failure that HandleRADError lets through.
                double dRetXOffset = 0;
                Valnovex.RAD2D.Interop.RAD2D.Stroke oComStroke;
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Stroke.XOffset", this, 1);
                oComStroke = null;
                try
                {
                    oComStroke = ComRadObject;
                    dRetXOffset = oComStroke.XOffset;
                }
                catch (System.Exception theException)
                {
                    base.HandleRADError(theException, "Error in getting Stroke.XOffset");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Double", dRetXOffset.ToString());
                    m_log.LogFunctionEnd("Stroke.XOffset");
                }
                return dRetXOffset;
            }
            set
            {
                Valnovex.RAD2D.Interop.RAD2D.Stroke oStroke;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Stroke.XOffset", this, 1);
                    m_log.LogParameter("In", "System.Double", value.ToString());
                }
                oStroke = null;
                try
                {
                    oStroke = ComRadObject;
                    oStroke.XOffset = value;
                }
                catch (System.Exception theException)
                {
                    base.HandleRADError(theException, "Error in getting Stroke.XOffset");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Stroke.XOffset");
                }
            }
        }
        /// <summary>
        /// Y Offset 
        /// </summary>
        public double YOffset
        {
            // Same fallback and pass-through rules as XOffset, applied to the COM YOffset
            // property.
            get
            {
                double dRetXOffset = 0;
                Valnovex.RAD2D.Interop.RAD2D.Stroke oComStroke;
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Stroke.YOffset", this, 1);
                oComStroke = null;
                try
                {
                    oComStroke = ComRadObject;
                    dRetXOffset = oComStroke.YOffset;
                }
                catch (System.Exception theException)
                {
                    base.HandleRADError(theException, "Error in getting Stroke.YOffset");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Double", dRetXOffset.ToString());
                    m_log.LogFunctionEnd("Stroke.YOffset");
                }
                return dRetXOffset;
            }
            set
            {
                Valnovex.RAD2D.Interop.RAD2D.Stroke oStroke;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Stroke.YOffset", this, 1);
                    m_log.LogParameter("In", "System.Double", value.ToString());
                }
                oStroke = null;
                try
                {
                    oStroke = ComRadObject;
                    oStroke.YOffset = value;
                }
                catch (System.Exception theException)
                {
                    base.HandleRADError(theException, "Error in getting Stroke.YOffset");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Stroke.YOffset");
                }

            }
        }

        /// <summary>
        /// A read-only position reported by COM, returned exactly as COM gives it. The Strokes
        /// indexer and Remove add one to their zero-based argument before calling COM, but no such
        /// adjustment is made here.
        /// </summary>
        public Int32 index
        {
            get
            {
                // -1 marks a failed read that HandleRADError let through.
                Int32 retIndex = -1;
                Valnovex.RAD2D.Interop.RAD2D.Stroke oComStroke;

                if (m_bIsLogging)
                    m_log.LogFunctionStart("Stroke.index", this, 0);

                oComStroke = null;
                try
                {
                    oComStroke = ComRadObject;
                    retIndex = oComStroke.index;
                }
                catch (System.Exception theException)
                {
                    base.HandleRADError(theException, "Error in getting Stroke.index");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", retIndex.ToString());
                    m_log.LogFunctionEnd("Stroke.index");
                }
                return retIndex;
            }
        }

        #endregion

        #region "Dispose Support"
        /// <summary>
        /// Releases the COM stroke now and suppresses the finalizer, so the release happens exactly
        /// once.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Both the explicit path and the finalizer path release the COM reference, since it is the
        /// only resource this wrapper holds.
        /// </summary>
        protected void Dispose(bool bDisposing)
        {
            int i = 0;
            if (m_bDisposed)
                return;
            if (bDisposing)
            {
                // Free the Managed Object being exposed
            }
            if (m_oComStroke != null)
            {
                // FinalReleaseComObject drops the runtime callable wrapper's whole reference count
                // at once. Any other managed reference to the same runtime wrapper can no longer
                // use the COM object after this.
                i = System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_oComStroke);
                // Nulling the field makes ComRadObject throw Rad2dStalePointerException on any
                // later property access.
                m_oComStroke = null;
            }
            m_bDisposed = true;
        }
        #endregion

    }
}
