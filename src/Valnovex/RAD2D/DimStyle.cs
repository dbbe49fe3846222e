///////////////////////////////////////////////////////////////////////
//
// Hungarian Naming Ref
// --------------------
// o = Object
// e = Error
// n = Number
// b = Bool
//
///////////////////////////////////////////////////////////////////////
//
// DimStyle for RAD2D C# .NET wrapper over RADRunTime.DimStyle
//   * Constructors
//   * Properties / Methods 
// NOTE: this code structure is the same as in the current RAD2D 
//       wrapper product and the AutomationToolkit so that 
//       would have to be updated seperately
///////////////////////////////////////////////////////////////////////

using System;
using System.Linq;
using System.Windows.Forms;
using Valnovex.RAD2D.Exceptions;
using Valnovex.RAD2D.Interop.RAD2D;
using System.Drawing;
using Valnovex.RAD2D.Internal;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// A DimensionStyle object conrols how a dimension looks in a drawing and how and 
    /// what type of text will be displayed for a dimension.  It also controls the way 
    /// the extension lines, leader lines and terminators look, Functions are also  
    /// provided to control tolerancing in how it appears and displays.
    /// </summary>
    public class DimStyle : TransientObjectBase
    {

        #region Private Memebers and Constructors

        // private assign to an m_oComNative oDimStyle
        private Interop.RAD2D.DimStyle m_oComDimStyle = null;
        // private last dispose state
        private bool m_bDisposed = false;
        // read only flag 
        private bool bReadOnly = false;
        // DimStyleArray index
        private int m_iIndex = 0;

        /// <summary>
        /// Only internaly generated DimStyle objects can use this constructor
        /// Dimension class has to provide parentKey (persist id of Dimension)/
        /// Index of the DimStyle and the Dimension PersistClass type.
        /// parameters will vary based on type.
        /// </summary>
        internal DimStyle(string sParentCacheKey, int iParentKey, Document oDocument, Interop.RAD2D.ObjectType parentType, int index = 0)
            : base(sParentCacheKey, iParentKey, oDocument, parentType)
        {
            // Keeps the index the parent passed in. The base constructor already holds the
            // parent's cache key, persist key, document and object type, and ComRadObject uses
            // those on every access to find the parent again. This wrapper never holds a COM style
            // between calls.
            m_iIndex = index;
        }

        /// <summary>
        /// Only internaly generated ActiveDimStyle objects can use this constructor
        /// The Dimension class will get a reference to the activedimstyle and will pass 
        /// that refefence in as a parameter.  
        /// </summary>
        internal DimStyle(Valnovex.RAD2D.Interop.RAD2D.DimStyle oComRADDimensionStyle)
        {
            // Always throws Rad2dInvalidClass, so the COM style passed in is never stored. The
            // internal constructor that takes the parent's keys is the only way in this class to
            // get a working DimStyle.
            throw new Exceptions.Rad2dInvalidClass("DimStyle with this constructor not supported", m_log);
        }

        /// <summary>
        /// destructor to free com object reference.
        /// </summary>
        ~DimStyle()
        {
            // Runs on the finalizer thread and passes false, so the managed branch of Dispose is
            // skipped. The m_bDisposed guard there means the base Dispose is reached at most once,
            // even if Dispose() was already called explicitly.
            Dispose(false);
        }

        /// <summary>
        /// internal helper routine to get internal RADNetBridge.DimStyle that is
        /// used by other methods.  Once done using it they must release it
        /// with Release.ComDimStyle()
        /// </summary>
        /// <returns > RAD2D.DimStyle </returns>
        internal Interop.RAD2D.DimStyle ComRadObject 
        {
            // Acquires a fresh COM style on every call and parks it in m_oComDimStyle until
            // ReleaseComDimStyle clears it. Every caller must follow with exactly one
            // ReleaseComDimStyle, which is why each accessor below calls it in finally. Acquiring
            // twice without a release in between throws RAD2dComObjNotReleased.
            get 
            {
                object oOwner = null;
                // The field works as an in-use marker: non-null means an earlier caller still
                // holds the style. A nested acquisition is therefore refused instead of
                // overwriting the first reference and leaving it unreleased. An example is a
                // property read triggered while another accessor is between acquire and release.
                if (m_oComDimStyle != null)
                {
                    throw new Exceptions.RAD2dComObjNotReleased("Calling GetComDimStyle with COM object elevated.  m_oComDimStyle should be null.", m_log);
                }

                // ParentObject comes from the base class. When it yields the parent wrapper, the
                // persist-key lookup below is skipped and the cast further down works on that
                // wrapper directly.
                oOwner = ParentObject;
                if (oOwner == null)
                {
                    // Fallback when ParentObject gives null. The parent's COM object is looked up
                    // by its persist key inside the parent document, then wrapped through the
                    // cache manager, so the casts below always see wrapper types.
                    object oComObj = ApplicationStarter.GetComObject(ParentPersistKey, ParentDocument);
                    if (oComObj == null)
                    {
                        // Thrown when the persist key no longer resolves to an object in the
                        // document. m_oComDimStyle is still null at this point, which matters to
                        // the ReleaseComDimStyle call made from each accessor's finally block.
                        throw new Exceptions.Rad2dInvalidComObject("Could not retrieve COM object for LinearStyle.  LinearStyle is invalid", m_log);
                    }
                    // The cache manager turns the raw COM object into its wrapper. The casts that
                    // follow need a Dimension, Balloon or Leader wrapper, not the COM object
                    // itself.
                    oOwner = ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComObj);
                }

                // Only Dimension, Balloon and Leader parents are handled. For any other ParentType
                // no branch runs, the field stays null, and the null check after the branches
                // throws Rad2dInvalidComStyle.
                if (ParentType == Interop.RAD2D.ObjectType.igDimension)
                {
                    // A direct cast, so an owner whose runtime type does not match ParentType
                    // raises InvalidCastException rather than one of the wrapper's own exceptions.
                    Dimension oRadDimension = (Dimension)oOwner;
                    // Goes through the parent wrapper's own COM accessor and then reads Style from
                    // that COM dimension. The style object obtained here is the one later released
                    // by ReleaseComDimStyle.
                    Interop.RAD2D.Dimension oComRadDim = oRadDimension.ComRadDimension;
                    m_oComDimStyle = oComRadDim.Style;
                }
                else if (ParentType == Interop.RAD2D.ObjectType.igBalloon)
                {
                    // Balloon parents follow the Dimension pattern: cast the owner, take its COM
                    // balloon, and read its Style property into the field.
                    Balloon oRadBalloon = (Balloon)oOwner;
                    Interop.RAD2D.Balloon oComRadBalloon = oRadBalloon.ComRadBalloon;
                    m_oComDimStyle = oComRadBalloon.Style;
                }
                else if (ParentType == Interop.RAD2D.ObjectType.igLeader)
                {
                    // Leader parents follow the same pattern, going through ComRadLeader and
                    // storing the leader's Style in the field.
                    Leader oRadLeader = (Leader)oOwner;
                    Interop.RAD2D.Leader oComRadLeader = oRadLeader.ComRadLeader;
                    m_oComDimStyle = oComRadLeader.Style;
                }

                // Covers two cases: a ParentType with no branch, and a parent whose Style property
                // came back null. Because of this check, callers never receive null from this
                // property; they get either a style or an exception.
                if (m_oComDimStyle == null)
                {
                    throw new Exceptions.Rad2dInvalidComStyle("GetComDimStyle failed", m_log);
                }

                // The reference returned is the same one kept in the field. Callers must not
                // release it themselves; ReleaseComDimStyle does that and clears the field so the
                // next acquisition passes the guard.
                return m_oComDimStyle;
            }
        }// end GetComDimStyle()

        /// <summary>
        /// Releases m_oComNative DimStyle.  This call should be called before returning and 
        /// ending events.  This call should match the call to get the COM DimStyle.
        /// </summary>
        internal void ReleaseComDimStyle()
        {
            // Mirror of the guard in ComRadObject: releasing without a matching acquire throws.
            // Each accessor calls this in finally only when ComRadObject succeeded, so a failed
            // acquire is left to the accessor's own error handling.
            if (m_oComDimStyle == null)
            {
                throw new Exceptions.RAD2dComObjNotReleased("Calling ReleaseComDimStyle with null COM object.  m_oComDimStyle should not be null.", m_log);
            }
            // Marshal.ReleaseComObject decrements the runtime callable wrapper's reference count
            // and returns the new count. The count is stored but not checked.
            Int32 iRetValue = System.Runtime.InteropServices.Marshal.ReleaseComObject(m_oComDimStyle);
            // Clearing the field re-arms ComRadObject, whose first check demands null. Without
            // this, the next property access on this DimStyle would throw RAD2dComObjNotReleased.
            m_oComDimStyle = null;
        }// end RealeaseComDimStyle()

        /// <summary>
        /// Get function accessor for the read only status.  
        /// </summary>
        protected bool ReadOnly
        {
            get
            {
                // Returns bReadOnly, which starts false. The setters below write to COM without
                // reading this flag.
                return this.bReadOnly;
            }


        }// end ReadOnly()

        /// <summary>
        /// Sees if object has a valid native pointer.  If not it attempts
        /// to get one from the persistkey and parent class.  If it can't do that
        /// the world ends.
        /// </summary>
        internal override object ComfromNet()
        {
            // Base-class hook that hands out the raw COM style by acquiring through ComRadObject.
            // The caller therefore takes on the duty to call ReleaseComDimStyle afterwards, or
            // every later access on this object will throw.
            return this.ComRadObject;
        }

        /// <summary>
        /// Sees if object has a valid native pointer.  If not it throws.
        /// </summary>
        internal Interop.RAD2D.DimStyle ComRadDimStyle
        {
            get
            {
                // Valid only between a ComRadObject call and its matching ReleaseComDimStyle, the
                // only window in which the field is set. Outside that window this accessor throws
                // Rad2dStalePointerException instead of acquiring a new reference.
                if (this.m_oComDimStyle == null)
                {
                    throw new Exceptions.Rad2dStalePointerException("DimStyle is invalid/stale.");
                }
                return this.m_oComDimStyle;
            }
        }// end ComRadDimStyle()
        #endregion // private members and constructors

        #region Public Properties and Methods
        /// <summary>
        /// AboveGap is distance above the horizontal dimension line and
        /// the numerator (top part) of the primary text string.
        /// </summary>
        public double AboveGap
        {
            // Every getter below follows this shape: log entry, acquire the COM style, read one
            // property, release in finally, log the result, return. Because the style is fetched
            // fresh from the parent each time, a read reflects the current state in the document,
            // not a value cached by this wrapper.
            get
            {
                // m_bIsLogging and m_log come from the base class. The member name string lets
                // start and end entries be paired in the log, and the this argument ties the entry
                // to this wrapper instance.
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.AboveGap", this, 1);
                // Value handed back if the COM read fails and HandleRADError returns instead of
                // throwing. For this property that is 0.0.
                double retval = 0.0;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    // The acquisition sits inside try so that a failure to reach the parent goes
                    // through HandleRADError. The finally below runs whether or not acquisition
                    // succeeded.
                    oTemp = this.ComRadObject;
                    // ComRadObject throws rather than returning null. If execution reaches this
                    // check, oTemp is set and the COM read always happens.
                    if (oTemp != null)
                    {
                        retval = oTemp.AboveGap;
                    }
                }
                catch (Exception e)
                {
                    // What HandleRADError does with e decides what the caller sees: an exception,
                    // or the 0.0 default set above.
                    HandleRADError(e, "Error in getting DimStyle.AboveGap");
                }
                finally
                {
                    // Release comes before logging, so the COM reference is dropped even if
                    // logging throws. The release is skipped if acquisition never succeeded,
                    // because the field is then still null.
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.Double", retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.AboveGap");
                    }
                }
                // Returned after finally has released the COM style. The double is a plain value
                // copy, so it stays valid after the COM reference is gone.
                return retval;
            }
            // Setters follow the same acquire, assign, release shape. The value goes straight to
            // COM with no range check here, so the drafting application alone decides whether a
            // negative, zero or NaN gap is accepted.
            set
            {
                // The incoming value is logged before any COM work, so a failed set still records
                // what was attempted. double.ToString uses the current culture, so 0.5 can appear
                // as 0,5 in the log.
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.AboveGap", this, 1); m_log.LogParameter("In", "System.Double", value.ToString()); }
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        // A single COM property write. Any rejection by the application surfaces
                        // as an exception caught just below and handed to HandleRADError.
                        oTemp.AboveGap = value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.AboveGap");
                }
                finally
                {
                    // Runs on success and failure alike, keeping exactly one release per acquire
                    // and leaving the field null for the next accessor.
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.AboveGap");
                }
            }
        }// end get/set AboveGap()

        /// <summary>
        /// Specifies rounding option for Primary DMS values.
        /// </summary>
        public DimDMSRoundOffTypeConstants AngularDMSRoundOff
        {
            // Reads the DMS round-off setting. If the read fails and HandleRADError returns, the
            // caller gets igDimStyleDMSNone.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.AngularDMSRoundOff", this, 1);
                DimDMSRoundOffTypeConstants retval = DimDMSRoundOffTypeConstants.igDimStyleDMSNone;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = (Valnovex.RAD2D.DimDMSRoundOffTypeConstants)oTemp.AngularDMSRoundOff;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.AngularDMSRoundOff");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        // Enum results are logged with their full type name from GetType and their
                        // member name from ToString. A value that matches no named member logs as
                        // its number.
                        m_log.LogParameter("Return", retval.GetType().ToString(), retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.AngularDMSRoundOff");
                    }
                }
                return retval;
            }
            // Any DimDMSRoundOffTypeConstants value is forwarded unchanged, including one cast
            // from an arbitrary integer. Whether it is valid is decided on the COM side, and a
            // rejection reaches HandleRADError.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.AngularDMSRoundOff", this, 1); m_log.LogParameter("In", value.GetType().ToString(), value.ToString()); }
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.AngularDMSRoundOff = (Valnovex.RAD2D.Interop.RAD2D.DimDMSRoundOffTypeConstants)value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.AngularDMSRoundOff");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.AngularDMSRoundOff");
                }
            }
        }// end get/set AngularDMSRoundOff()

        /// <summary>
        /// Specifies rounding option for Primary decimal values.
        /// </summary>
        public DimDecimalRoundOffTypeConstants AngularDecimalRoundOff
        {
            // Reads the angular decimal round-off. Its fallback is igDimStyleDecimal_6, while
            // PrimaryDecimalRoundOff falls back to igDimStyleDecimal_2, so a failed read returns
            // different precisions depending on the property used.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.AngularDecimalRoundOff", this, 1);
                DimDecimalRoundOffTypeConstants retval = DimDecimalRoundOffTypeConstants.igDimStyleDecimal_6;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval =  (Valnovex.RAD2D.DimDecimalRoundOffTypeConstants)oTemp.AngularDecimalRoundOff;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.AngularDecimalRoundOff");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", retval.GetType().ToString(), retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.AngularDecimalRoundOff");
                    }
                }
                return retval;
            }
            // Writes the angular decimal round-off straight through to COM. There is no check here
            // that the value is a named enum member.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.AngularDecimalRoundOff", this, 1); m_log.LogParameter("In", value.GetType().ToString(), value.ToString()); }
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.AngularDecimalRoundOff = (Valnovex.RAD2D.Interop.RAD2D.DimDecimalRoundOffTypeConstants)value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.AngularDecimalRoundOff");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.AngularDecimalRoundOff");
                }
            }
        }// end get/set AngularDecimalRoundOff()

        /// <summary>
        /// Specifies rounding option for Primary fractional values.
        /// </summary>
        public DimFractionRoundOffTypeConstants AngularFractionRoundOff
        {
            // Reads the angular fraction round-off. A failed read that HandleRADError swallows
            // yields igDimStyleFrac_64, the same fallback used by PrimaryFractionRoundOff and
            // SecondaryFractionRoundOff.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.AngularFractionRoundOff", this, 1);
                DimFractionRoundOffTypeConstants retval = DimFractionRoundOffTypeConstants.igDimStyleFraction_64;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = (Valnovex.RAD2D.DimFractionRoundOffTypeConstants)oTemp.AngularFractionRoundOff;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.AngularFractionRoundOff");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", retval.GetType().ToString(), retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.AngularFractionRoundOff");
                    }
                }
                return retval;
            }
            // Forwards the fraction round-off to COM unchanged. The log entry made before the
            // write records the enum's type and member name.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.AngularFractionRoundOff", this, 1); m_log.LogParameter("In", value.GetType().ToString(), value.ToString()); }
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.AngularFractionRoundOff = (Valnovex.RAD2D.Interop.RAD2D.DimFractionRoundOffTypeConstants)value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.AngularFractionRoundOff");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.AngularFractionRoundOff");
                }
            }
        }// end get/set AngularFractionRoundOff()

        /// <summary>
        /// Specifies rounding method for angular value.
        /// </summary>
        public DimRoundOffTypeConstants AngularRoundOffType
        {
            // Reads the angular round-off method, falling back to igDimStyleDecimal when the read
            // fails and HandleRADError does not throw.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.AngularRoundOffType", this, 1);
                DimRoundOffTypeConstants retval = DimRoundOffTypeConstants.igDimStyleDecimal;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = (Valnovex.RAD2D.DimRoundOffTypeConstants)oTemp.AngularRoundOffType;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.AngularRoundOffType");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", retval.GetType().ToString(), retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.AngularRoundOffType");
                    }
                }
                return retval;
            }
            // Writes the angular round-off method. The COM style is acquired and released around
            // this single assignment, so no other property of the style is touched.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.AngularRoundOffType", this, 1); m_log.LogParameter("In", value.GetType().ToString(), value.ToString()); }
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.AngularRoundOffType = (Valnovex.RAD2D.Interop.RAD2D.DimRoundOffTypeConstants)value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.AngularRoundOffType");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.AngularRoundOffType");
                }
            }
        }// end get/set AngularRoundOffType()

        /// <summary>
        /// Specifies angular unit option used with Primary value.
        /// </summary>
        public DimAngularUnitConstants AngularUnits
        {
            // Reads the angular unit setting. Its fallback is igDimStyleAngularUnitsDeg if the COM
            // read fails and the error is handled without throwing.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.AngularUnits", this, 1);
                DimAngularUnitConstants retval = DimAngularUnitConstants.igDimStyleAngularDegrees;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = (Valnovex.RAD2D.DimAngularUnitConstants)oTemp.AngularUnits;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.AngularUnits");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", retval.GetType().ToString(), retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.AngularUnits");
                    }
                }
                return retval;
            }
            // Sends the angular unit value to COM. A rejected value is reported only through
            // HandleRADError, and the wrapper keeps nothing that would need rolling back.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.AngularUnits", this, 1); m_log.LogParameter("In", value.GetType().ToString(), value.ToString()); }
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.AngularUnits = (Valnovex.RAD2D.Interop.RAD2D.DimAngularUnitConstants)value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.AngularUnits");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.AngularUnits");
                }
            }
        }// end get/set AngularUnits()

        /// <summary>
        /// Specifies custom dimension line location option for angular dimensions.
        /// </summary>
        public bool AutoCenterLine
        {
            // Reads the AutoCenterLine flag, with false as the fallback on a handled failure.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.AutoCenterLine", this, 1);
                bool retval = false;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = oTemp.AutoCenterLine;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.AutoCenterLine");
                }
                finally
                {
                    // This getter releases in finally but logs afterwards. If an exception leaves
                    // the try or catch, the release still happens but the return value and
                    // function end are not logged.
                    if (oTemp != null) ReleaseComDimStyle();
                }
                // Reached only when no exception escaped, so the log shows the value actually
                // returned. The value is logged as True or False.
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", retval.ToString());
                    m_log.LogFunctionEnd("DimStyle.AutoCenterLine");
                }
                return retval;
            }
            // Writes the AutoCenterLine flag. Unlike the getter, this setter logs the function end
            // inside finally, so the end entry is written even when the write fails.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.AutoCenterLine", this, 1); m_log.LogParameter("In", "System.Boolean", value.ToString());}
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.AutoCenterLine = value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.AutoCenterLine");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.AutoCenterLine");
                }
            }
        }// end get/set AutoCenterLine()

        /// <summary>
        /// Specifies automatic or custom alignment flag for center line.
        /// </summary>
        public bool AutoCenterProjectionLine
        {
            // Reads AutoCenterProjectionLine. A handled failure gives false, which the caller
            // cannot tell apart from a genuine false.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.AutoCenterProjectionLine", this, 1);
                bool retval = false;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = oTemp.AutoCenterProjectionLine;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.AutoCenterProjectionLine");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.Boolean", retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.AutoCenterProjectionLine");
                    }
                }
                return retval;
            }
            // Forwards the flag to COM. Acquisition and release bracket the one assignment,
            // keeping the field null between accessor calls.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.AutoCenterProjectionLine", this, 1); m_log.LogParameter("In", "System.Boolean", value.ToString()); }
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.AutoCenterProjectionLine = value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.AutoCenterProjectionLine");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.AutoCenterProjectionLine");
                }
            }
        }// end get/set AutoCenterProjectionLine()

        /// <summary>
        /// Specifies automatic suppression of diameter symbol for singleleader
        /// controlled diameter dimension.
        /// </summary>
        public bool AutoSuppressDiameter
        {
            // Reads AutoSuppressDiameter, falling back to false if the COM call fails and
            // HandleRADError returns.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.AutoSuppressDiameter", this, 1);
                bool retval = false;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = oTemp.AutoSuppressDiameter;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.AutoSuppressDiameter");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.Boolean", retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.AutoSuppressDiameter");
                    }
                }
                return retval;
            }
            // Writes AutoSuppressDiameter. The bool is logged as True or False before the COM
            // style is acquired.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.AutoSuppressDiameter", this, 1); m_log.LogParameter("In", "System.Boolean", value.ToString()); }
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.AutoSuppressDiameter = value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.AutoSuppressDiameter");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.AutoSuppressDiameter");
                }
            }
        }// end get/set AutoSuppressDiameter()

        /// <summary>
        /// Specifies size of center mark.
        /// </summary>
        public double CenterMarkSize
        {
            // Reads CenterMarkSize as a double, returning 0.0 on a handled failure. A real size of
            // zero and a failed read look the same to the caller.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.CenterMarkSize", this, 1);
                double retval = 0.0;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = oTemp.CenterMarkSize;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.CenterMarkSize");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.Double", retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.CenterMarkSize");
                    }
                }
                return retval;
            }
            // Passes the size to COM unchanged. Negative values and NaN are not filtered here.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.CenterMarkSize", this, 1); m_log.LogParameter("In", "System.Double", value.ToString());}
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.CenterMarkSize = value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.CenterMarkSize");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.CenterMarkSize");
                }
            }
        }// end get/set CenterMarkSize()

        /// <summary>
        /// Specifies character pitch of the tolerance text string.
        /// </summary>
        public double CharacterPitch
        {
            // Reads CharacterPitch, with 0.0 as the fallback when the COM read fails without
            // HandleRADError throwing.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.CharacterPitch", this, 1);
                double retval = 0.0;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = oTemp.CharacterPitch;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.CharacterPitch");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.Double", retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.CharacterPitch");
                    }
                }
                return retval;
            }
            // Writes CharacterPitch directly. Any validation is done by the application and
            // surfaces here as a caught exception.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.CharacterPitch", this, 1); m_log.LogParameter("In", "System.Double", value.ToString()); }
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.CharacterPitch = value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.CharacterPitch");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.CharacterPitch");
                }
            }
        }// end get/set CharacterPitch()

        /// <summary>
        /// Specifies whether the baseline part of the dimension should continue to be drawn from the last dimension in case of common origin base dimension.
        /// </summary>
        public DimCommonOriginTypeConstants CommonOrigin
        {
            // Reads CommonOrigin. If the read fails and the error is handled,
            // igDimStyleCommonOriginNoCont is returned.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.CommonOrigin", this, 1);
                DimCommonOriginTypeConstants retval = DimCommonOriginTypeConstants.igDimStyleCommonOriginNoCont;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = (Valnovex.RAD2D.DimCommonOriginTypeConstants)oTemp.CommonOrigin;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.CommonOrigin");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", retval.GetType().ToString(), retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.CommonOrigin");
                    }
                }
                return retval;
            }
            // Writes the CommonOrigin enum unchanged. The COM style is re-fetched from the parent
            // for this write, so it targets the parent's current style.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.CommonOrigin", this, 1); m_log.LogParameter("In", value.GetType().ToString(), value.ToString()); }
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.CommonOrigin = (Valnovex.RAD2D.Interop.RAD2D.DimCommonOriginTypeConstants)value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.CommonOrigin");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.CommonOrigin");
                }
            }
        }// end get/set CommonOrigin()

        /// <summary>
        /// Specifies whether jog line snap on 1st point connection is automatic or manual
        /// for coordinate type dimension.
        /// </summary>
        public bool CoordinateAutoJog
        {
            // Reads CoordinateAutoJog, returning false when the COM read fails and HandleRADError
            // does not rethrow.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.CoordinateAutoJog", this, 1);
                bool retval = false;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = oTemp.CoordinateAutoJog;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.CoordinateAutoJog");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.Boolean", retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.CoordinateAutoJog");
                    }
                }
                return retval;
            }
            // Writes CoordinateAutoJog through a fresh acquisition of the parent's style, released
            // again in finally.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.CoordinateAutoJog", this, 1); m_log.LogParameter("In", "System.Boolean", value.ToString()); }
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.CoordinateAutoJog = value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.CoordinateAutoJog");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.CoordinateAutoJog");
                }
            }
        }// end get/set CoordinateAutoJog()

        /// <summary>
        /// Specifies the common distance when stacked and systems text position styles
        /// are used.
        /// </summary>
        public double CoordinateStackPitch
        {
            // Reads CoordinateStackPitch, with 0.0 as the fallback for a handled failure.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.CoordinateStackPitch", this, 1);
                double retval = 0.0;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = oTemp.CoordinateStackPitch;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.CoordinateStackPitch");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.Double", retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.CoordinateStackPitch");
                    }
                }
                return retval;
            }
            // Forwards CoordinateStackPitch to COM without a range check. The incoming double is
            // logged using the current culture's formatting.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.CoordinateStackPitch", this, 1); m_log.LogParameter("In", "System.Double", value.ToString());}
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.CoordinateStackPitch = value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.CoordinateStackPitch");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.CoordinateStackPitch");
                }
            }
        }// end get/set CoordinateStackPitch()

        /// <summary>
        /// Specifies text position of the associated primary string.
        /// </summary>
        public DimCoordTextPositionConstants CoordinateTextPosition
        {
            // Reads CoordinateTextPosition. The fallback on a handled failure is
            // igDimStyleCoordTextAlign.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.CoordinateTextPosition", this, 1);
                DimCoordTextPositionConstants retval = DimCoordTextPositionConstants.igDimStyleCoordTextAlign;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = (Valnovex.RAD2D.DimCoordTextPositionConstants)oTemp.CoordinateTextPosition;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.CoordinateTextPosition");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", retval.GetType().ToString(), retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.CoordinateTextPosition");
                    }
                }
                return retval;
            }
            // Writes CoordinateTextPosition unchanged. Enum values outside the named members are
            // passed to COM as they are.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.CoordinateTextPosition", this, 1); m_log.LogParameter("In", value.GetType().ToString(), value.ToString()); }
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.CoordinateTextPosition = (Valnovex.RAD2D.Interop.RAD2D.DimCoordTextPositionConstants)value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.CoordinateTextPosition");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.CoordinateTextPosition");
                }
            }
        }// end get/set CoordinateTextPosition()

        /// <summary>
        /// Specifies the type of symbols that will be used for terminators for
        /// the datum lines.
        /// </summary>
        public DimDatumTermTypeConstants DatumTerminatorType
        {
            // Reads DatumTerminatorType, falling back to igDimDimStyleDatumTermInside when the
            // read fails and the error is handled.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.DatumTerminatorType", this, 1);
                DimDatumTermTypeConstants retval = DimDatumTermTypeConstants.igDimDimStyleDatumTermInside;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = (Valnovex.RAD2D.DimDatumTermTypeConstants)oTemp.DatumTerminatorType;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.DatumTerminatorType");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", retval.GetType().ToString(), retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.DatumTerminatorType");
                    }
                }
                return retval;
            }
            // Sends the datum terminator type to COM. Release in finally keeps the acquire and
            // release counts paired even if the write is rejected.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.DatumTerminatorType", this, 1); m_log.LogParameter("In", value.GetType().ToString(), value.ToString()); }
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.DatumTerminatorType = (Valnovex.RAD2D.Interop.RAD2D.DimDatumTermTypeConstants)value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.DatumTerminatorType");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.DatumTerminatorType");
                }
            }
        }// end get/set DatumTerminatorType()

        /// <summary>
        /// Non Functional.  Included for backward compatibility.
        /// </summary>
        public DimDelimiterTypeConstants Delimiter
        {
            // Reads Delimiter. A handled failure yields igDimStyleDelimiterFeet.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.Delimiter", this, 1);
                DimDelimiterTypeConstants retval = DimDelimiterTypeConstants.igDimStyleDelimiterFeet;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = (Valnovex.RAD2D.DimDelimiterTypeConstants)oTemp.Delimiter;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.Delimiter");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        // The returned value is logged here under the label In, while the other
                        // getters use Return. Log readers filtering on Return will not see this
                        // entry.
                        m_log.LogParameter("In", retval.GetType().ToString(), retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.Delimiter");
                    }
                }
                return retval;
            }
            // Writes Delimiter straight to COM. What the application does with the value is not
            // visible in this wrapper.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.Delimiter", this, 1); m_log.LogParameter("In", value.GetType().ToString(), value.ToString());}
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.Delimiter = (Valnovex.RAD2D.Interop.RAD2D.DimDelimiterTypeConstants)value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.Delimiter");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.Delimiter");
                }
            }
        }// end get/set Delimiter()

        /// <summary>
        /// DimensionScale is used when the DimensionScaleMode is set to manual
        /// and the dimension value is scaled by this double value.
        /// </summary>
        public double DimensionScale
        {
            // Reads DimensionScale, returning 0.0 on a handled failure. A caller multiplying by
            // the result would get zero rather than an error in that case.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.DimensionScale", this, 1);
                double retval = 0.0;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = oTemp.DimensionScale;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.DimensionScale");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.Double", retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.DimensionScale");
                    }
                }
                return retval;
            }
            // Forwards the scale factor unchanged. Zero, negative and NaN values are not screened
            // here.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.DimensionScale", this, 1); m_log.LogParameter("In", "System.Double", value.ToString()); }
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.DimensionScale = value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.DimensionScale");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.DimensionScale");
                }
            }
        }// end get/set DimensionScale()

        /// <summary>
        /// Specifies if manual scaling or model-to-view scaling,
        /// or attribute scaling should be used for dimension text
        /// </summary>
        public DimScaleModeConstants DimensionScaleMode
        {
            // Reads DimensionScaleMode, with igDimStyleScaleManual as the fallback when the COM
            // read fails and the error is handled.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.DimensionScaleMode", this, 1);
                DimScaleModeConstants retval = DimScaleModeConstants.igDimStyleScaleManual;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = (Valnovex.RAD2D.DimScaleModeConstants)oTemp.DimensionScaleMode;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.DimensionScaleMode");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", retval.GetType().ToString(), retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.DimensionScaleMode");
                    }
                }
                return retval;
            }
            // Writes the scale mode. This property and DimensionScale each do their own acquire
            // and release, so setting both takes two separate round trips to the parent.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.DimensionScaleMode", this, 1); m_log.LogParameter("In", value.GetType().ToString(), value.ToString());}
                Interop.RAD2D.DimStyle oTemp = null;
                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.DimensionScaleMode = (Valnovex.RAD2D.Interop.RAD2D.DimScaleModeConstants)value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.DimensionScaleMode");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.DimensionScaleMode");
                }
            }
        }// end get/set DimensionScaleMode()

        /// <summary>
        /// Specifies the color for driven dimension string.
        /// </summary>
        public System.Drawing.Color DrivenColor
        {
            // Reads DrivenColor from COM and converts it to a System.Drawing.Color. The COM value
            // is a Win32-style packed integer with red in the low byte.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.DrivenColor", this, 1);
                // The newly built empty Color is overwritten on the next line. Teal becomes the
                // value returned if the COM read fails and HandleRADError returns.
                System.Drawing.Color retval = new System.Drawing.Color();
                retval = Color.Teal;
                Interop.RAD2D.DimStyle oTemp = null;
                int iColor;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        // The ColorConstants value is cast to int to get the packed colour. Its
                        // layout is blue in bits 16 to 23, green in 8 to 15 and red in 0 to 7.
                        iColor = (int)oTemp.DrivenColor;
                        // ColorTranslator.FromWin32 takes red from the low byte and sets alpha to
                        // 255. For example, 1971210 (0x1E140A) becomes R=10, G=20, B=30, fully
                        // opaque.
                        retval = System.Drawing.ColorTranslator.FromWin32(iColor);
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.DrivenColor");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        // Colours are logged as ToArgb integers, and opaque colours come out
                        // negative. Opaque black, for instance, logs as -16777216.
                        m_log.LogParameter("Return", retval.GetType().ToString(), retval.ToArgb().ToString());
                        m_log.LogFunctionEnd("DimStyle.DrivenColor");
                    }
                }
                return retval;
            }
            // Packs the colour's red, green and blue into one Win32 integer. Alpha is dropped, so
            // a half-transparent colour comes back from the getter fully opaque.
            set
            {
                // The incoming colour is logged as its ARGB integer, alpha included, even though
                // alpha is not sent to COM.
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.DrivenColor", this, 1); m_log.LogParameter("In", value.GetType().ToString(), value.ToArgb().ToString()); }
                Interop.RAD2D.DimStyle oTemp = null;
                byte iBlue, iGreen, iRed;
                UInt32 iColor;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        // The channels are read only after acquisition succeeds, so a failed
                        // acquire skips the packing entirely.
                        iRed = value.R;
                        iGreen = value.G;
                        iBlue = value.B;
                        // Blue goes to the third byte. With B=30, this gives 30 << 16 = 1966080.
                        iColor = (UInt32)(iBlue << 16);
                        // Green fills the second byte. With G=20 this adds 5120, giving 1971200 so
                        // far.
                        iColor = iColor | (UInt32)(iGreen << 8);
                        // Red fills the low byte. With R=10 the final value is 1971210, the same
                        // integer the getter's FromWin32 call turns back into R=10, G=20, B=30.
                        iColor = iColor | (UInt32)(iRed << 0);
                        // The packed integer is cast to ColorConstants. An arbitrary RGB value
                        // need not match a named enum member, and the cast still passes it through
                        // unchanged.
                        oTemp.DrivenColor = (Interop.RAD2D.ColorConstants)iColor;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.DrivenColor");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.DrivenColor");
                }
            }
        }// end get/set DrivenColor()

        /// <summary>
        /// Specifies color for primary dimension string.
        /// </summary>
        public System.Drawing.Color DrivingColor
        {
            // Reads DrivingColor with the same Win32 unpacking as DrivenColor. If the read fails
            // and HandleRADError returns, the caller gets opaque black.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.DrivingColor", this, 1);
                System.Drawing.Color retval = new System.Drawing.Color();
                // Black is the fallback here, whereas DrivenColor uses Teal and ErrorColor uses
                // Olive.
                retval = Color.Black;
                Interop.RAD2D.DimStyle oTemp = null;
                int iColor;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        // The COM value is a Win32 integer with red in the low byte. Casting to
                        // int keeps all 32 bits for FromWin32.
                        iColor = (int)oTemp.DrivingColor;
                        retval = System.Drawing.ColorTranslator.FromWin32(iColor);
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.DrivingColor");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        // Logged as an ARGB integer, like the other colour properties.
                        m_log.LogParameter("Return", retval.GetType().ToString(), retval.ToArgb().ToString());
                        m_log.LogFunctionEnd("DimStyle.DrivingColor");
                    }
                }
                return retval;
            }
            // Converts the colour to a Win32 integer before writing, dropping alpha.
            // Color.FromArgb(128, 255, 0, 0) is written as 255 and reads back as opaque red.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.DrivingColor", this, 1); m_log.LogParameter("In", value.GetType().ToString(), value.ToArgb().ToString()); }
                Interop.RAD2D.DimStyle oTemp = null;
                byte iBlue, iGreen, iRed;
                UInt32 iColor;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        iRed = value.R;
                        iGreen = value.G;
                        iBlue = value.B;
                        // Same byte layout as the DrivenColor setter: blue shifted 16, green 8,
                        // red 0. Pure blue (0, 0, 255) becomes 16711680.
                        iColor = (UInt32)(iBlue << 16);
                        iColor = iColor | (UInt32)(iGreen << 8);
                        iColor = iColor | (UInt32)(iRed << 0);
                        // The packed value goes to COM as a ColorConstants cast. No check is made
                        // that it is a named member.
                        oTemp.DrivingColor = (Interop.RAD2D.ColorConstants)iColor;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.DrivingColor");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.DrivingColor");
                }
            }
        }// end get/set DrivingColor()

        /// <summary>
        /// Specifies whether a dual dimension will be displayed on different lines.
        /// </summary>
        public bool DualDisplay
        {
            // Reads DualDisplay, returning false on a handled failure.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.DualDisplay", this, 1);
                bool retval = false;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = oTemp.DualDisplay;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.DualDisplay");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.Boolean", retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.DualDisplay");
                    }
                }
                return retval;
            }
            // Writes DualDisplay unchanged. The related DualModeVerticalGap is a separate property
            // with its own COM round trip.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.DualDisplay", this, 1); m_log.LogParameter("In", "System.Boolean", value.ToString()); }
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.DualDisplay = value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.DualDisplay");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.DualDisplay");
                }
            }
        }// end get/set DualDisplay()

        /// <summary>
        /// Specifies gap between primary and alternate string in dual display
        /// when dual display will be on separate lines is enabled.
        /// </summary>
        public double DualModeVerticalGap
        {
            // Reads DualModeVerticalGap, with 0.0 as the fallback when the read fails and the
            // error is handled.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.DualModeVerticalGap", this, 1);
                double retval = 0.0;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = oTemp.DualModeVerticalGap;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.DualModeVerticalGap");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.Double", retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.DualModeVerticalGap");
                    }
                }
                return retval;
            }
            // Forwards the vertical gap to COM without a range check on the double.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.DualModeVerticalGap", this, 1); m_log.LogParameter("In", "System.Double", value.ToString()); }
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.DualModeVerticalGap = value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.DualModeVerticalGap");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.DualModeVerticalGap");
                }
            }
        }// end get/set DualModeVerticalGap()

        /// <summary>
        /// Specifies error message color.
        /// </summary>
        public System.Drawing.Color ErrorColor
        {
            // Reads ErrorColor, unpacking the Win32 integer the same way as the other colour
            // getters.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.ErrorColor", this, 1);
                System.Drawing.Color retval = new System.Drawing.Color();
                // Olive is the value returned if the COM read fails and HandleRADError does not
                // throw.
                retval = Color.Olive;
                Interop.RAD2D.DimStyle oTemp = null;
                int iColor;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        // The COM colour arrives as ColorConstants and is widened to int for
                        // FromWin32, which sets alpha to 255.
                        iColor = (int)oTemp.ErrorColor;
                        retval = System.Drawing.ColorTranslator.FromWin32(iColor);
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.ErrorColor");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", retval.GetType().ToString(), retval.ToArgb().ToString());
                        m_log.LogFunctionEnd("DimStyle.ErrorColor");
                    }
                }
                return retval;
            }
            // Writes ErrorColor as a packed Win32 integer. Only R, G and B survive the conversion.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.ErrorColor", this, 1); m_log.LogParameter("In", value.GetType().ToString(), value.ToArgb().ToString());}
                Interop.RAD2D.DimStyle oTemp = null;
                byte iBlue, iGreen, iRed;
                UInt32 iColor;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        iRed = value.R;
                        iGreen = value.G;
                        iBlue = value.B;
                        // Blue is shifted into the third byte, matching the layout FromWin32
                        // expects when the getter reads it back.
                        iColor = (UInt32)(iBlue << 16);
                        iColor = iColor | (UInt32)(iGreen << 8);
                        iColor = iColor | (UInt32)(iRed << 0);
                        // The final integer, with red in the low byte, is sent as ColorConstants.
                        oTemp.ErrorColor = (Interop.RAD2D.ColorConstants)iColor;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.ErrorColor");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.ErrorColor");
                }
            }
        }// end get/set ErrorColor()

        /// <summary>
        /// The font currently used for the dimension.
        /// </summary>
        public string Font
        {
            // Reads the font name from COM. The fallback is null, not an empty string, when the
            // read fails and the error is handled.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.Font", this, 1);
                string retval = null;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = oTemp.Font;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.Font");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        // The string is passed to the logger as is, so a null result reaches
                        // LogParameter as null.
                        m_log.LogParameter("Return", "System.String", retval);
                        m_log.LogFunctionEnd("DimStyle.Font");
                    }
                }
                return retval;
            }
            // Forwards the font name to COM unchanged, null included. The wrapper does not check
            // that the font exists.
            set
            {
                // The incoming name is logged before any COM work, so a rejected font name is
                // still recorded.
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.Font", this, 1); m_log.LogParameter("In", "System.String", value); }
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.Font = value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.Font");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.Font");
                }
            }
        }// end get/set Font()

        /// <summary>
        /// The font style currently used for the dimension.
        /// </summary>
        public DimTextFontStyleConstants FontStyle
        {
            // Reads FontStyle, with igDimStyleTextNormal as the fallback for a handled failure.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.FontStyle", this, 1);
                DimTextFontStyleConstants retval = DimTextFontStyleConstants.igDimStyleFontNormal;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = (Valnovex.RAD2D.DimTextFontStyleConstants)oTemp.FontStyle;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.FontStyle");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", retval.GetType().ToString(), retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.FontStyle");
                    }
                }
                return retval;
            }
            // Writes FontStyle unchanged. It is independent of Font, and each property does its
            // own acquire and release.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.FontStyle", this, 1); m_log.LogParameter("In", value.GetType().ToString(), value.ToString());}
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.FontStyle = (Valnovex.RAD2D.Interop.RAD2D.DimTextFontStyleConstants)value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.FontStyle");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.FontStyle");
                }
            }
        }// end get/set FontStyle()

        /// <summary>
        /// Specifies type of free space terminator to be used when terminators
        /// are shown outside dimension line.
        /// </summary>
        public DimTermTypeConstants FreeSpaceTerminatorType
        {
            // Reads FreeSpaceTerminatorType, falling back to igDimStyleTermNone.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.FreeSpaceTerminatorType", this, 1);
                DimTermTypeConstants retval = DimTermTypeConstants.igDimStyleTermNone;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = (Valnovex.RAD2D.DimTermTypeConstants)oTemp.FreeSpaceTerminatorType;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.FreeSpaceTerminatorType");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", retval.GetType().ToString(), retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.FreeSpaceTerminatorType");
                    }
                }
                return retval;
            }
            // Forwards the free-space terminator type to COM. TerminatorType and
            // OriginTerminatorType use the same enum but are separate COM properties.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.FreeSpaceTerminatorType", this, 1); m_log.LogParameter("In", value.GetType().ToString(), value.ToString()); }
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.FreeSpaceTerminatorType = (Valnovex.RAD2D.Interop.RAD2D.DimTermTypeConstants)value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.FreeSpaceTerminatorType");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.FreeSpaceTerminatorType");
                }
            }
        }// end get/set FreeSpaceTerminatorType()

        /// <summary>
        /// Specifies character height of dimension text.
        /// </summary>
        public double Height
        {
            // Reads the dimension text Height. A handled failure returns 0.0, which a caller would
            // see as zero-height text.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.Height", this, 1);
                double retval = 0.0;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = oTemp.Height;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.Height");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.Double", retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.Height");
                    }
                }
                return retval;
            }
            // Writes Height directly to COM. Zero or negative heights are not rejected here.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.Height", this, 1); m_log.LogParameter("In", "System.Double", value.ToString()); }
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.Height = value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.Height");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.Height");
                }
            }
        }// end get/set Height()

        /// <summary>
        /// Specifies horizontal gap between the text box and primary text.
        /// </summary>
        public double HorizontalBoxGap
        {
            // Reads HorizontalBoxGap, with 0.0 as the fallback when the read fails and the error
            // is handled.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.HorizontalBoxGap", this, 1);
                double retval = 0.0;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = oTemp.HorizontalBoxGap;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.HorizontalBoxGap");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.Double", retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.HorizontalBoxGap");
                    }
                }
                return retval;
            }
            // Forwards the horizontal box gap unchanged. VerticalBoxGap is set separately.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.HorizontalBoxGap", this, 1); m_log.LogParameter("In", "System.Double", value.ToString()); }
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.HorizontalBoxGap = value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.HorizontalBoxGap");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.HorizontalBoxGap");
                }
            }
        }// end get/set HorizontalBoxGap()

        /// <summary>
        /// Specifies length of the leader line in 2 point connection.
        /// </summary>
        public double LeaderLineLength
        {
            // Reads LeaderLineLength, returning 0.0 on a handled failure.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.LeaderLineLength", this, 1);
                double retval = 0.0;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = oTemp.LeaderLineLength;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.LeaderLineLength");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.Double", retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.LeaderLineLength");
                    }
                }
                return retval;
            }
            // Writes LeaderLineLength to COM with no range check.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.LeaderLineLength", this, 1); m_log.LogParameter("In", "System.Double", value.ToString()); }
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.LeaderLineLength = value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.LeaderLineLength");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.LeaderLineLength");
                }
            }
        }// end get/set LeaderLineLength()

        /// <summary>
        /// Specifies whether the dimension should be connected to the tolerance.
        /// </summary>
        public bool LineConnect
        {
            // Reads LineConnect, falling back to false when the COM read fails and HandleRADError
            // returns.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.LineConnect", this, 1);
                bool retval = false;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = oTemp.LineConnect;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.LineConnect");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.Boolean", retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.LineConnect");
                    }
                }
                return retval;
            }
            // Writes LineConnect. The bool is logged as True or False before the COM style is
            // acquired.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.LineConnect", this, 1); m_log.LogParameter("In", "System.Boolean", value.ToString()); }
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.LineConnect = value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.LineConnect");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.LineConnect");
                }
            }
        }// end get/set LineConnect()

        /// <summary>
        /// Specifies distance between dimension lines/.
        /// </summary>
        public double LineSpacing
        {
            // Reads LineSpacing, with 0.0 as the fallback on a handled failure.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.LineSpacing", this, 1);
                double retval = 0.0;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = oTemp.LineSpacing;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.LineSpacing");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.Double", retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.LineSpacing");
                    }
                }
                return retval;
            }
            // Forwards LineSpacing to COM unchanged. NaN and infinities are passed through as they
            // are.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.LineSpacing", this, 1); m_log.LogParameter("In", "System.Double", value.ToString()); }
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.LineSpacing = value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.LineSpacing");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.LineSpacing");
                }
            }
        }// end get/set LineSpacing()

        /// <summary>
        /// Specifies width of lines in the dimension.
        /// </summary>
        public double LineWidth
        {
            // Reads LineWidth, returning 0.0 if the COM read fails and the error is handled.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.LineWidth", this, 1);
                double retval = 0.0;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = oTemp.LineWidth;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.LineWidth");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.Double", retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.LineWidth");
                    }
                }
                return retval;
            }
            // Writes LineWidth directly. Any limit on the width is enforced by the application,
            // not here.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.LineWidth", this, 1); m_log.LogParameter("In", "System.Double", value.ToString()); }
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.LineWidth = value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.LineWidth");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.LineWidth");
                }
            }
        }// end get/set LineWidth

        /// <summary>
        /// Specifies maximum allowable significant digits in feet and inches
        /// dimension text.
        /// </summary>
        public int MaximumSubunits
        {
            // Reads MaximumSubunits as an int, with 0 as the fallback for a handled failure.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.MaximumSubunits", this, 1);
                int retval = 0;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = oTemp.MaximumSubunits;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.MaximumSubunits");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        // Logged with the type name System.Int32 and the invariant digits of the
                        // value.
                        m_log.LogParameter("Return", "System.Int32", retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.MaximumSubunits");
                    }
                }
                return retval;
            }
            // Forwards the int unchanged, negatives included. The COM side decides what range is
            // acceptable.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.MaximumSubunits", this, 1); m_log.LogParameter("In", "System.Int32", value.ToString()); }
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.MaximumSubunits = value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.MaximumSubunits");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.MaximumSubunits");
                }
            }
        }// end get/set MaximumSubunits()

        /// <summary>
        /// The name of the DimStyle object.
        /// </summary>
        public string Name
        {
            // Reads the style's Name. The fallback is null when the read fails and HandleRADError
            // returns, so callers comparing names should expect null.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.Name", this, 1);
                string retval = null;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = oTemp.Name;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.Name");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.String", retval);
                        m_log.LogFunctionEnd("DimStyle.Name");
                    }
                }
                return retval;
            }
            // Writes Name straight to COM. Whether duplicate, empty or null names are allowed is
            // decided by the application.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.Name", this, 1); m_log.LogParameter("In", "System.String", value);}
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.Name = value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.Name");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.Name");
                }
            }
        }// end get/set Name()

        /// <summary>
        /// Specifies NTS symbol.
        /// </summary>
        public DimNTSTypeConstants NTSSymbol
        {
            // Reads NTSSymbol, falling back to igDimStyleNTSText when the read fails and the error
            // is handled.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.NTSSymbol", this, 1);
                DimNTSTypeConstants retval = DimNTSTypeConstants.igDimStyleNTSText;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = (Valnovex.RAD2D.DimNTSTypeConstants)oTemp.NTSSymbol;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.NTSSymbol");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", retval.GetType().ToString(), retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.NTSSymbol");
                    }
                }
                return retval;
            }
            // Forwards the NTS symbol enum unchanged, through a fresh acquire and release of the
            // parent's style.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.NTSSymbol", this, 1); m_log.LogParameter("In", value.GetType().ToString(), value.ToString()); }
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.NTSSymbol = (Valnovex.RAD2D.Interop.RAD2D.DimNTSTypeConstants)value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.NTSSymbol");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.NTSSymbol");
                }
            }
        }// end get/set NTSSymbol()

        /// <summary>
        /// Specifies leader line type for offsetlinewise dimensions.
        /// </summary>
        public DimOffsetLeaderTypeConstants OffsetLeaderType
        {
            // Reads OffsetLeaderType, with igDimStyleDimOffsetlinewise as the fallback on a
            // handled failure.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.OffsetLeaderType", this, 1);
                DimOffsetLeaderTypeConstants retval = DimOffsetLeaderTypeConstants.igDimStyleDimOffsetlinewise;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = (Valnovex.RAD2D.DimOffsetLeaderTypeConstants)oTemp.OffsetLeaderType;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.OffsetLeaderType");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        // The result is logged under the label Out, where most getters use Return.
                        m_log.LogParameter("Out", retval.GetType().ToString(), retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.OffsetLeaderType");
                    }
                }
                return retval;
            }
            // Writes OffsetLeaderType unchanged to COM.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.OffsetLeaderType", this, 1); m_log.LogParameter("In", value.GetType().ToString(), value.ToString());}
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.OffsetLeaderType = (Valnovex.RAD2D.Interop.RAD2D.DimOffsetLeaderTypeConstants)value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.OffsetLeaderType");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.OffsetLeaderType");
                }
            }
        }// end get/set OffsetLeaderType()

        /// <summary>
        /// Specifies the type of symbols that will be used for terminators for the dimension line or offset/projection line.
        /// </summary>
        public DimTermTypeConstants OriginTerminatorType
        {
            // Reads OriginTerminatorType, falling back to igDimStyleTermNone on a handled failure.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.OriginTerminatorType", this, 1);
                DimTermTypeConstants retval = DimTermTypeConstants.igDimStyleTermNone;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = (Valnovex.RAD2D.DimTermTypeConstants)oTemp.OriginTerminatorType;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.OriginTerminatorType");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", retval.GetType().ToString(), retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.OriginTerminatorType");
                    }
                }
                return retval;
            }
            // Forwards the origin terminator type. It shares its enum with TerminatorType and
            // FreeSpaceTerminatorType but is stored separately.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.OriginTerminatorType", this, 1); m_log.LogParameter("In", value.GetType().ToString(), value.ToString()); }
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.OriginTerminatorType = (Valnovex.RAD2D.Interop.RAD2D.DimTermTypeConstants)value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.OriginTerminatorType");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.OriginTerminatorType");
                }
            }
        }// end get/set OriginTerminatorType()

        /// <summary>
        /// Specifies the gap between the primary string and prefix/suffix.
        /// </summary>
        public double PrefixSuffixGap
        {
            // Reads PrefixSuffixGap, with 0.0 as the fallback when the read fails and the error is
            // handled.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.PrefixSuffixGap", this, 1);
                double retval = 0.0;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = oTemp.PrefixSuffixGap;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.PrefixSuffixGap");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.Double", retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.PrefixSuffixGap");
                    }
                }
                return retval;
            }
            // Writes PrefixSuffixGap with no range check.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.PrefixSuffixGap", this, 1); m_log.LogParameter("In", "System.Double", value.ToString());}
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.PrefixSuffixGap = value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.PrefixSuffixGap");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.PrefixSuffixGap");
                }
            }
        }// end get/set PrefixSuffixGap()

        /// <summary>
        /// Specifies which rounding option should be used for decimal primary values.
        /// </summary>
        public DimDecimalRoundOffTypeConstants PrimaryDecimalRoundOff
        {
            // Reads PrimaryDecimalRoundOff. A handled failure yields igDimStyleDecimal_2, not the
            // igDimStyleDecimal_6 fallback used by the angular and secondary decimal getters.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.PrimaryDecimalRoundOff", this, 1);
                DimDecimalRoundOffTypeConstants retval = DimDecimalRoundOffTypeConstants.igDimStyleDecimal_2;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = (Valnovex.RAD2D.DimDecimalRoundOffTypeConstants)oTemp.PrimaryDecimalRoundOff;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.PrimaryDecimalRoundOff");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", retval.GetType().ToString(), retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.PrimaryDecimalRoundOff");
                    }
                }
                return retval;
            }
            // Forwards the primary decimal round-off unchanged to COM.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.PrimaryDecimalRoundOff", this, 1); m_log.LogParameter("In", value.GetType().ToString(), value.ToString()); }
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.PrimaryDecimalRoundOff = (Valnovex.RAD2D.Interop.RAD2D.DimDecimalRoundOffTypeConstants)value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.PrimaryDecimalRoundOff");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.PrimaryDecimalRoundOff");
                }
            }
        }// end get/set PrimaryDecimalRoundOff()

        /// <summary>
        /// Specifies which rounding option to use for fractional primary value.
        /// </summary>
        public DimFractionRoundOffTypeConstants PrimaryFractionRoundOff
        {
            // Reads PrimaryFractionRoundOff, returning igDimStyleFrac_64 on a handled failure.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.PrimaryFractionRoundOff", this, 1);
                DimFractionRoundOffTypeConstants retval = DimFractionRoundOffTypeConstants.igDimStyleFraction_64;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = (Valnovex.RAD2D.DimFractionRoundOffTypeConstants)oTemp.PrimaryFractionRoundOff;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.PrimaryFractionRoundOff");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", retval.GetType().ToString(), retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.PrimaryFractionRoundOff");
                    }
                }
                return retval;
            }
            // Writes the primary fraction round-off through a fresh acquisition of the parent's
            // style.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.PrimaryFractionRoundOff", this, 1); m_log.LogParameter("In", value.GetType().ToString(), value.ToString());}
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.PrimaryFractionRoundOff = (Valnovex.RAD2D.Interop.RAD2D.DimFractionRoundOffTypeConstants)value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.PrimaryFractionRoundOff");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.PrimaryFractionRoundOff");
                }
            }
        }// end get/set PrimaryFractionRoundOff()

        /// <summary>
        /// Specifies whether leading zeros has to be added or not
        /// </summary>
        public bool PrimaryLeadingZeros
        {
            // Reads PrimaryLeadingZeros, falling back to false if the read fails and
            // HandleRADError returns.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.PrimaryLeadingZeros", this, 1);
                bool retval = false;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = oTemp.PrimaryLeadingZeros;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.PrimaryLeadingZeros");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.Boolean", retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.PrimaryLeadingZeros");
                    }
                }
                return retval;
            }
            // Writes PrimaryLeadingZeros. The secondary value has its own flag in
            // SecondaryLeadingZeros.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.PrimaryLeadingZeros", this, 1); m_log.LogParameter("In", "System.Boolean", value.ToString()); }
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.PrimaryLeadingZeros = value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.PrimaryLeadingZeros");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.PrimaryLeadingZeros");
                }
            }
        }// end get/set PrimaryLeadingZeros()

        /// <summary>
        /// Specifies rounding method for primary dimension value.
        /// </summary>
        public DimRoundOffTypeConstants PrimaryRoundOffType
        {
            // Reads PrimaryRoundOffType, with igDimStyleDecimal as the fallback on a handled
            // failure.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.PrimaryRoundOffType", this, 1);
                DimRoundOffTypeConstants retval = DimRoundOffTypeConstants.igDimStyleDecimal;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = (Valnovex.RAD2D.DimRoundOffTypeConstants)oTemp.PrimaryRoundOffType;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.PrimaryRoundOffType");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", retval.GetType().ToString(), retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.PrimaryRoundOffType");
                    }
                }
                return retval;
            }
            // Forwards PrimaryRoundOffType unchanged. The decimal and fraction round-off values
            // are set through their own properties.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.PrimaryRoundOffType", this, 1); m_log.LogParameter("In", value.GetType().ToString(), value.ToString());}
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.PrimaryRoundOffType = (Valnovex.RAD2D.Interop.RAD2D.DimRoundOffTypeConstants)value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.PrimaryRoundOffType");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.PrimaryRoundOffType");
                }
            }
        }// end get/set PrimaryRoundOffType()

        /// <summary>
        /// Specifies primary subunit label
        /// </summary>
        public string PrimarySubunitsLabel
        {
            // Reads PrimarySubunitsLabel. The fallback is null when the read fails and the error
            // is handled.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.PrimarySubunitsLabel", this, 1);
                string retval = null;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = oTemp.PrimarySubunitsLabel;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.PrimarySubunitsLabel");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.String", retval);
                        m_log.LogFunctionEnd("DimStyle.PrimarySubunitsLabel");
                    }
                }
                return retval;
            }
            // Writes the subunit label unchanged, null included.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.PrimarySubunitsLabel", this, 1); m_log.LogParameter("In", "System.String", value); }
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.PrimarySubunitsLabel = value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.PrimarySubunitsLabel");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.PrimarySubunitsLabel");
                }
            }
        }// end get/set PrimarySubunitsLabel()

        /// <summary>
        /// Specifies whether trailing zeros has to be added or not.
        /// </summary>
        public bool PrimaryTrailingZeros
        {
            // Reads PrimaryTrailingZeros, returning false on a handled failure.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.PrimaryTrailingZeros", this, 1);
                bool retval = false;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = oTemp.PrimaryTrailingZeros;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.PrimaryTrailingZeros");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.Boolean", retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.PrimaryTrailingZeros");
                    }
                }
                return retval;
            }
            // Writes PrimaryTrailingZeros directly to COM.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.PrimaryTrailingZeros", this, 1); m_log.LogParameter("In", "System.Boolean", value.ToString()); }
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.PrimaryTrailingZeros = value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.PrimaryTrailingZeros");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.PrimaryTrailingZeros");
                }
            }
        }// end get/set PrimaryTrailingZeros()

        /// <summary>
        /// Specifies primary unit label.
        /// </summary>
        public string PrimaryUnitLabel
        {
            // Reads PrimaryUnitLabel, with null as the fallback when the COM read fails and
            // HandleRADError returns.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.PrimaryUnitLabel", this, 1);
                string retval = null;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = oTemp.PrimaryUnitLabel;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.PrimaryUnitLabel");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.String", retval);
                        m_log.LogFunctionEnd("DimStyle.PrimaryUnitLabel");
                    }
                }
                return retval;
            }
            // Forwards the unit label string to COM unchanged. The string is logged before the
            // write.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.PrimaryUnitLabel", this, 1); m_log.LogParameter("In", "System.String", value); }
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.PrimaryUnitLabel = value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.PrimaryUnitLabel");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.PrimaryUnitLabel");
                }
            }
        }// end get/set PrimaryUnitLabel()

        /// <summary>
        /// Specifies the unit to be used for Primary dimension value.
        /// </summary>
        public DimLinearUnitConstants PrimaryUnits
        {
            // Reads PrimaryUnits, falling back to igDimStyleDecimalUnits on a handled failure.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.PrimaryUnits", this, 1);
                DimLinearUnitConstants retval = DimLinearUnitConstants.igDimStyleDecimalUnits;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = (Valnovex.RAD2D.DimLinearUnitConstants)oTemp.PrimaryUnits;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.PrimaryUnits");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", retval.GetType().ToString(), retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.PrimaryUnits");
                    }
                }
                return retval;
            }
            // Writes PrimaryUnits. SecondaryUnits uses the same enum type but is a separate COM
            // property.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.PrimaryUnits", this, 1); m_log.LogParameter("In", value.GetType().ToString(), value.ToString());}
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.PrimaryUnits = (Valnovex.RAD2D.Interop.RAD2D.DimLinearUnitConstants)value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.PrimaryUnits");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.PrimaryUnits");
                }
            }
        }// end get/set PrimaryUnits()

        /// <summary>
        /// Specifies projection angle for projection lines.
        /// </summary>
        public double ProjectionAngle
        {
            // Reads ProjectionAngle, returning 0.0 when the read fails and the error is handled.
            // The unit of the angle is set by the COM side, not by this wrapper.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.ProjectionAngle", this, 1);
                double retval = 0.0;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = oTemp.ProjectionAngle;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.ProjectionAngle");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.Double", retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.ProjectionAngle");
                    }
                }
                return retval;
            }
            // Forwards the angle unchanged, with no wrapping or clamping done here.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.ProjectionAngle", this, 1); m_log.LogParameter("In", "System.Double", value.ToString()); }
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.ProjectionAngle = value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.ProjectionAngle");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.ProjectionAngle");
                }
            }
        }// end get/set ProjectionAngle()

        /// <summary>
        /// Specifies gap between the end of extension line and the datum object.
        /// </summary>
        public double ProjectionExtensionGap
        {
            // Reads ProjectionExtensionGap, with 0.0 as the fallback on a handled failure.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.ProjectionExtensionGap", this, 1);
                double retval = 0.0;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = oTemp.ProjectionExtensionGap;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.ProjectionExtensionGap");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.Double", retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.ProjectionExtensionGap");
                    }
                }
                return retval;
            }
            // Writes ProjectionExtensionGap directly to COM.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.ProjectionExtensionGap", this, 1); m_log.LogParameter("In", "System.Double", value.ToString());}
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.ProjectionExtensionGap = value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.ProjectionExtensionGap");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.ProjectionExtensionGap");
                }
            }
        }// end get/set ProjectionExtensionGap()

        /// <summary>
        /// Specifies whether to display extension line or no lines or only one line.
        /// </summary>
        public DimProjDisplayTypeConstants ProjectionLineDisplay
        {
            // Reads ProjectionLineDisplay, falling back to igDimStyleProjLineNone if the read
            // fails and HandleRADError returns.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.ProjectionLineDisplay", this, 1);
                DimProjDisplayTypeConstants retval = DimProjDisplayTypeConstants.igDimStyleProjLineNone;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = (Valnovex.RAD2D.DimProjDisplayTypeConstants)oTemp.ProjectionLineDisplay;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.ProjectionLineDisplay");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", retval.GetType().ToString(), retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.ProjectionLineDisplay");
                    }
                }
                return retval;
            }
            // Forwards the projection line display enum unchanged.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.ProjectionLineDisplay", this, 1); m_log.LogParameter("In", value.GetType().ToString(), value.ToString());}
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.ProjectionLineDisplay = (Valnovex.RAD2D.Interop.RAD2D.DimProjDisplayTypeConstants)value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.ProjectionLineDisplay");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.ProjectionLineDisplay");
                }
            }
        }// end get/set ProjectionLineDisplay()

        /// <summary>
        /// Specifies gap between the one end of the extension line and the dimension line.
        /// </summary>
        public double ProjectionOffsetGap
        {
            // Reads ProjectionOffsetGap, returning 0.0 on a handled failure.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.ProjectionOffsetGap", this, 1);
                double retval = 0.0;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = oTemp.ProjectionOffsetGap;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.ProjectionOffsetGap");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.Double", retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.ProjectionOffsetGap");
                    }
                }
                return retval;
            }
            // Writes ProjectionOffsetGap without a range check. ProjectionOffsetGapAlignment is
            // set separately.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.ProjectionOffsetGap", this, 1); m_log.LogParameter("In", "System.Double", value.ToString());}
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.ProjectionOffsetGap = value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.ProjectionOffsetGap");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.ProjectionOffsetGap");
                }
            }
        }// end get/set ProjectionOffsetGap()

        /// <summary>
        /// Specifies whether the offset gap has to be applied when extension lines moved
        /// to properly or not
        /// </summary>
        public bool ProjectionOffsetGapAlignment
        {
            // Reads ProjectionOffsetGapAlignment, with false as the fallback on a handled failure.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.ProjectionOffsetGapAlignment", this, 1);
                bool retval = false;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = oTemp.ProjectionOffsetGapAlignment;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.ProjectionOffsetGapAlignment");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.Boolean", retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.ProjectionOffsetGapAlignment");
                    }
                }
                return retval;
            }
            // Writes the alignment flag through its own acquire and release of the parent's style.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.ProjectionOffsetGapAlignment", this, 1); m_log.LogParameter("In", "System.Boolean", value.ToString());}
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.ProjectionOffsetGapAlignment = value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.ProjectionOffsetGapAlignment");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.ProjectionOffsetGapAlignment");
                }
            }
        }// end get/set ProjectionOffsetGapAlignment()

        /// <summary>
        /// Specifies the gap between value that determines the gap between primary value and tolerance value.
        /// </summary>
        public double Ratio
        {
            // Reads Ratio, returning 0.0 if the COM read fails and the error is handled.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.Ratio", this, 1);
                double retval = 0.0;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = oTemp.Ratio;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.Ratio");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.Double", retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.Ratio");
                    }
                }
                return retval;
            }
            // Forwards Ratio unchanged. Zero and negative values are not filtered here.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.Ratio", this, 1); m_log.LogParameter("In", "System.Double", value.ToString()); }
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.Ratio = value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.Ratio");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.Ratio");
                }
            }
        }// end get/set Ratio()

        /// <summary>
        /// Specifies rounding method for dimension value.
        /// </summary>
        public DimRoundOffTypeConstants RoundOffType
        {
            // Reads RoundOffType, falling back to igDimStyleDecimal on a handled failure.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.RoundOffType", this, 1);
                DimRoundOffTypeConstants retval = DimRoundOffTypeConstants.igDimStyleDecimal;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = (Valnovex.RAD2D.DimRoundOffTypeConstants)oTemp.RoundOffType;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.RoundOffType");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", retval.GetType().ToString(), retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.RoundOffType");
                    }
                }
                return retval;
            }
            // Writes RoundOffType. It is a separate COM property from PrimaryRoundOffType,
            // although both use the same enum.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.RoundOffType", this, 1); m_log.LogParameter("In", value.GetType().ToString(), value.ToString()); }
                Interop.RAD2D.DimStyle oTemp = null;
                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.RoundOffType = (Valnovex.RAD2D.Interop.RAD2D.DimRoundOffTypeConstants)value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.RoundOffType");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.RoundOffType");
                }
            }
        }// end get/set RoundOffType()

        /// <summary>
        /// Specifies which rounding option should be used for decimal secondary values
        /// </summary>
        public DimDecimalRoundOffTypeConstants SecondaryDecimalRoundOff
        {
            // Reads SecondaryDecimalRoundOff, with igDimStyleDecimal_6 as the fallback when the
            // read fails and HandleRADError returns.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.SecondaryDecimalRoundOff", this, 1);
                DimDecimalRoundOffTypeConstants retval = DimDecimalRoundOffTypeConstants.igDimStyleDecimal_6;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = (Valnovex.RAD2D.DimDecimalRoundOffTypeConstants)oTemp.SecondaryDecimalRoundOff;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.SecondaryDecimalRoundOff");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", retval.GetType().ToString(), retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.SecondaryDecimalRoundOff");
                    }
                }
                return retval;
            }
            // Forwards the secondary decimal round-off unchanged.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.SecondaryDecimalRoundOff", this, 1); m_log.LogParameter("In", value.GetType().ToString(), value.ToString()); }
                Interop.RAD2D.DimStyle oTemp = null;
                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.SecondaryDecimalRoundOff = (Valnovex.RAD2D.Interop.RAD2D.DimDecimalRoundOffTypeConstants)value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.SecondaryDecimalRoundOff");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.SecondaryDecimalRoundOff");
                }
            }
        }// end get/set SecondaryDecimalRoundOff()

        /// <summary>
        /// Specifies which rounding option to use for fractional primary value.
        /// </summary>
        public DimFractionRoundOffTypeConstants SecondaryFractionRoundOff
        {
            // Reads SecondaryFractionRoundOff, returning igDimStyleFrac_64 on a handled failure.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.SecondaryFractionRoundOff", this, 1);
                DimFractionRoundOffTypeConstants retval = DimFractionRoundOffTypeConstants.igDimStyleFraction_64;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = (Valnovex.RAD2D.DimFractionRoundOffTypeConstants)oTemp.SecondaryFractionRoundOff;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.SecondaryFractionRoundOff");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", retval.GetType().ToString(), retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.SecondaryFractionRoundOff");
                    }
                }
                return retval;
            }
            // Writes the secondary fraction round-off directly to COM.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.SecondaryFractionRoundOff", this, 1); m_log.LogParameter("In", value.GetType().ToString(), value.ToString()); }
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.SecondaryFractionRoundOff = (Valnovex.RAD2D.Interop.RAD2D.DimFractionRoundOffTypeConstants)value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.SecondaryFractionRoundOff");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.SecondaryFractionRoundOff");
                }
            }
        }// end get/set SecondaryFractionRoundOff()

        /// <summary>
        /// Specifies whether leading zeros has to be added or not.
        /// </summary>
        public bool SecondaryLeadingZeros
        {
            // Reads SecondaryLeadingZeros, falling back to false on a handled failure.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.SecondaryLeadingZeros", this, 1);
                bool retval = false;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = oTemp.SecondaryLeadingZeros;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.SecondaryLeadingZeros");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.Boolean", retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.SecondaryLeadingZeros");
                    }
                }
                return retval;
            }
            // Writes SecondaryLeadingZeros, independent of the primary flag.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.SecondaryLeadingZeros", this, 1); m_log.LogParameter("In", "System.Boolean", value.ToString()); }
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.SecondaryLeadingZeros = value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.SecondaryLeadingZeros");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.SecondaryLeadingZeros");
                }
            }
        }// end get/set SecondaryLeadingZeros()

        /// <summary>
        /// Specifies rounding method for secondary dimension value.
        /// </summary>
        public DimRoundOffTypeConstants SecondaryRoundOffType
        {
            // Reads SecondaryRoundOffType, with igDimStyleDecimal as the fallback when the read
            // fails and the error is handled.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.SecondaryRoundOffType", this, 1);
                DimRoundOffTypeConstants retval = DimRoundOffTypeConstants.igDimStyleDecimal;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = (Valnovex.RAD2D.DimRoundOffTypeConstants)oTemp.SecondaryRoundOffType;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.SecondaryRoundOffType");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", retval.GetType().ToString(), retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.SecondaryRoundOffType");
                    }
                }
                return retval;
            }
            // Forwards the secondary round-off method unchanged to COM.
            set
            {
                if(m_bIsLogging) { m_log.LogFunctionStart("DimStyle.SecondaryRoundOffType", this, 1); m_log.LogParameter("In", value.GetType().ToString(), value.ToString()); }
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.SecondaryRoundOffType = (Valnovex.RAD2D.Interop.RAD2D.DimRoundOffTypeConstants)value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.SecondaryRoundOffType");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.SecondaryRoundOffType");
                }
            }
        }// end get/set SecondaryRoundOffType()

        /// <summary>
        /// Specifies secondary subunit label.
        /// </summary>
        public string SecondarySubunitsLabel
        {
            // Reads SecondarySubunitsLabel, returning null on a handled failure.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.SecondarySubunitsLabel", this, 1);
                string retval = null;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = oTemp.SecondarySubunitsLabel;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.SecondarySubunitsLabel");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.String", retval);
                        m_log.LogFunctionEnd("DimStyle.SecondarySubunitsLabel");
                    }
                }
                return retval;
            }
            // Writes the secondary subunit label unchanged, null included.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.SecondarySubunitsLabel", this, 1); m_log.LogParameter("In", "System.String", value); }
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.SecondarySubunitsLabel = value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.SecondarySubunitsLabel");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.SecondarySubunitsLabel");
                }
            }
        }// end get/set SecondarySubunitsLabel()

        /// <summary>
        /// Specifies whether trailing zeros has to be added or not.
        /// </summary>
        public bool SecondaryTrailingZeros
        {
            // Reads SecondaryTrailingZeros, with false as the fallback on a handled failure.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.SecondaryTrailingZeros", this, 1);
                bool retval = false;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = oTemp.SecondaryTrailingZeros;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.SecondaryTrailingZeros");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.Boolean", retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.SecondaryTrailingZeros");
                    }
                }
                return retval;
            }
            // Writes SecondaryTrailingZeros through a fresh acquisition of the parent's style.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.SecondaryTrailingZeros", this, 1); m_log.LogParameter("In", "System.Boolean", value.ToString()); }
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.SecondaryTrailingZeros = value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.SecondaryTrailingZeros");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.SecondaryTrailingZeros");
                }
            }
        }// end get/set SecondaryTrailingZeros()

        /// <summary>
        /// Specifies secondary unit label.
        /// </summary>
        public string SecondaryUnitLabel
        {
            // Reads SecondaryUnitLabel, falling back to null if the read fails and HandleRADError
            // returns.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.SecondaryUnitLabel", this, 1);
                string retval = null;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = oTemp.SecondaryUnitLabel;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.SecondaryUnitLabel");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.String", retval);
                        m_log.LogFunctionEnd("DimStyle.SecondaryUnitLabel");
                    }
                }
                return retval;
            }
            // Forwards the secondary unit label string to COM unchanged.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.SecondaryUnitLabel", this, 1); m_log.LogParameter("In", "System.String", value);}
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.SecondaryUnitLabel = value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.SecondaryUnitLabel");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.SecondaryUnitLabel");
                }
            }
        }// end get/set SecondaryUnitLabel()

        /// <summary>
        /// Specifies the rounding option to apply to the unit portion of a dual display format in which the secondary value is a unit primary value.
        /// </summary>
        public DimRoundOffTypeConstants SecondaryUnitRoundOff
        {
            // Reads SecondaryUnitRoundOff. Unlike the other round-off getters, it uses the
            // DimRoundOffTypeConstants enum, and it falls back to igDimStyleDecimal on a handled
            // failure.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.SecondaryUnitRoundOff", this, 1);
                DimRoundOffTypeConstants retval = DimRoundOffTypeConstants.igDimStyleDecimal;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = (Valnovex.RAD2D.DimRoundOffTypeConstants)oTemp.SecondaryUnitRoundOff;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.SecondaryUnitRoundOff");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", retval.GetType().ToString(), retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.SecondaryUnitRoundOff");
                    }
                }
                return retval;
            }
            // Writes SecondaryUnitRoundOff unchanged to COM.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.SecondaryUnitRoundOff", this, 1); m_log.LogParameter("In", value.GetType().ToString(), value.ToString()); }
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.SecondaryUnitRoundOff = (Valnovex.RAD2D.Interop.RAD2D.DimRoundOffTypeConstants)value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.SecondaryUnitRoundOff");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.SecondaryUnitRoundOff");
                }
            }
        }// end get/set SecondaryUnitRoundOff()

        /// <summary>
        /// Specifies the unit to be used for secondary dimension value.
        /// </summary>
        public DimLinearUnitConstants SecondaryUnits
        {
            // Reads SecondaryUnits, with igDimStyleDecimalUnits as the fallback on a handled
            // failure.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.SecondaryUnits", this, 1);
                DimLinearUnitConstants retval = DimLinearUnitConstants.igDimStyleDecimalUnits;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = (Valnovex.RAD2D.DimLinearUnitConstants)oTemp.SecondaryUnits;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.SecondaryUnits");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", retval.GetType().ToString(), retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.SecondaryUnits");
                    }
                }
                return retval;
            }
            // Forwards SecondaryUnits unchanged. PrimaryUnits is set separately.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.SecondaryUnits", this, 1); m_log.LogParameter("In", value.GetType().ToString(), value.ToString()); }
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.SecondaryUnits = (Valnovex.RAD2D.Interop.RAD2D.DimLinearUnitConstants)value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.SecondaryUnits");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.SecondaryUnits");
                }
            }
        }// end get/set SecondaryUnits()

        /// <summary>
        /// Specifies text gap for degree/Minute/second unit
        /// </summary>
        public double StackPitch
        {
            // Reads StackPitch, returning 0.0 when the read fails and the error is handled.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.StackPitch", this, 1);
                double retval = 0.0;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = oTemp.StackPitch;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.StackPitch");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.Double", retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.StackPitch");
                    }
                }
                return retval;
            }
            // Writes StackPitch without a range check. CoordinateStackPitch is a different COM
            // property.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.StackPitch", this, 1); m_log.LogParameter("In", "System.Double", value.ToString()); }
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.StackPitch = value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.StackPitch");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.StackPitch");
                }
            }
        }// end get/set StackPitch()

        /// <summary>
        /// Specifies gap between symbol and primary text.
        /// </summary>
        public double SymbolGap
        {
            // Reads SymbolGap, falling back to 0.0 on a handled failure.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.SymbolGap", this, 1);
                double retval = 0.0;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = oTemp.SymbolGap;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.SymbolGap");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.Double", retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.SymbolGap");
                    }
                }
                return retval;
            }
            // Forwards SymbolGap unchanged to COM.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.SymbolGap", this, 1); m_log.LogParameter("In", "System.Double", value.ToString()); }
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.SymbolGap = value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.SymbolGap");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.SymbolGap");
                }
            }
        }// end get/set SymbolGap()

        /// <summary>
        /// Specifies symbol position
        /// </summary>
        public DimSymbolPositionConstants SymbolPosition
        {
            // Reads SymbolPosition, with igDimStyleSymInFront as the fallback when the read fails
            // and HandleRADError returns.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.SymbolPosition", this, 1);
                DimSymbolPositionConstants retval = DimSymbolPositionConstants.igDimStyleSymbolBefore;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = (Valnovex.RAD2D.DimSymbolPositionConstants)oTemp.SymbolPosition;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.SymbolPosition");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", retval.GetType().ToString(), retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.SymbolPosition");
                    }
                }
                return retval;
            }
            // Writes SymbolPosition. The gap beside the symbol is set separately through
            // SymbolGap.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.SymbolPosition", this, 1); m_log.LogParameter("In", value.GetType().ToString(), value.ToString()); }
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.SymbolPosition = (Valnovex.RAD2D.Interop.RAD2D.DimSymbolPositionConstants)value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.SymbolPosition");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.SymbolPosition");
                }
            }
        }// end get/set SymbolPosition()

        /// <summary>
        /// Specifies the display type of primary terminator.
        /// </summary>
        public DimTermDisplayTypeConstants TerminatorDisplay
        {
            // Reads TerminatorDisplay, returning igDimStyleTermNone from
            // DimTermDisplayTypeConstants on a handled failure. That enum is distinct from the
            // DimTermTypeConstants used by TerminatorType.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.TerminatorDisplay", this, 1);
                DimTermDisplayTypeConstants retval = DimTermDisplayTypeConstants.igDimStyleTermNone;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = (Valnovex.RAD2D.DimTermDisplayTypeConstants)oTemp.TerminatorDisplay;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.TerminatorDisplay");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", retval.GetType().ToString(), retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.TerminatorDisplay");
                    }
                }
                return retval;
            }
            // Forwards the terminator display enum unchanged.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.TerminatorDisplay", this, 1); m_log.LogParameter("In", value.GetType().ToString(), value.ToString());}
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.TerminatorDisplay = (Valnovex.RAD2D.Interop.RAD2D.DimTermDisplayTypeConstants)value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.TerminatorDisplay");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.TerminatorDisplay");
                }
            }
        }// end get/set TerminatorDisplay()

        /// <summary>
        /// Specifies limit of outside terminator.
        /// </summary>
        public double TerminatorInsideLimit
        {
            // Reads TerminatorInsideLimit, with 0.0 as the fallback on a handled failure.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.TerminatorInsideLimit", this, 1);
                double retval = 0.0;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = oTemp.TerminatorInsideLimit;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.TerminatorInsideLimit");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.Double", retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.TerminatorInsideLimit");
                    }
                }
                return retval;
            }
            // Writes TerminatorInsideLimit directly to COM with no range check.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.TerminatorInsideLimit", this, 1); m_log.LogParameter("In", "System.Double", value.ToString());}
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.TerminatorInsideLimit = value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.TerminatorInsideLimit");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.TerminatorInsideLimit");
                }
            }
        }// end get/set TerminatorInsideLimit()

        /// <summary>
        /// Specifies size of primary terminator.
        /// </summary>
        public double TerminatorSize
        {
            // Reads TerminatorSize, falling back to 0.0 if the read fails and the error is
            // handled.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.TerminatorSize", this, 1);
                double retval = 0.0;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = oTemp.TerminatorSize;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.TerminatorSize");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.Double", retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.TerminatorSize");
                    }
                }
                return retval;
            }
            // Forwards TerminatorSize unchanged. Zero and negative sizes are not screened here.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.TerminatorSize", this, 1); m_log.LogParameter("In", "System.Double", value.ToString()); }
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.TerminatorSize = value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.TerminatorSize");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.TerminatorSize");
                }
            }
        }// end get/set TerminatorSize()

        /// <summary>
        /// Specifies the type of symbols that will be used for a primary leader and extension line terminator.
        /// </summary>
        public DimTermTypeConstants TerminatorType
        {
            // Reads TerminatorType, returning igDimStyleTermNone on a handled failure.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.TerminatorType", this, 1);
                DimTermTypeConstants retval = DimTermTypeConstants.igDimStyleTermNone;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = (Valnovex.RAD2D.DimTermTypeConstants)oTemp.TerminatorType;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.TerminatorType");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", retval.GetType().ToString(), retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.TerminatorType");
                    }
                }
                return retval;
            }
            // Writes TerminatorType through its own acquire and release. OriginTerminatorType and
            // FreeSpaceTerminatorType are left untouched.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.TerminatorType", this, 1); m_log.LogParameter("In", value.GetType().ToString(), value.ToString()); }
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.TerminatorType = (Valnovex.RAD2D.Interop.RAD2D.DimTermTypeConstants)value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.TerminatorType");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.TerminatorType");
                }
            }
        }// end get/set TerminatorType()

        /// <summary>
        /// Specifies gap between the text box and the dimension line (TextPosition style attribute).
        /// </summary>
        public double TextClearanceGap
        {
            // Reads TextClearanceGap, with 0.0 as the fallback when the read fails and
            // HandleRADError returns.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.TextClearanceGap", this, 1);
                double retval = 0.0;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = oTemp.TextClearanceGap;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.TextClearanceGap");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.Double", retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.TextClearanceGap");
                    }
                }
                return retval;
            }
            // Forwards TextClearanceGap unchanged to COM.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.TextClearanceGap", this, 1); m_log.LogParameter("In", "System.Double", value.ToString()); }
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.TextClearanceGap = value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.TextClearanceGap");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.TextClearanceGap");
                }
            }
        }// end get/set TextClearanceGap()

        /// <summary>
        /// Specifies the orientation of text of the dimension.
        /// </summary>
        public DimTextOrientationConstants TextOrientation
        {
            // Reads TextOrientation, falling back to igDimStyleTextOrientLeft on a handled
            // failure.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.TextOrientation", this, 1);
                DimTextOrientationConstants retval = DimTextOrientationConstants.igDimStyleTextOrientLeft;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = (Valnovex.RAD2D.DimTextOrientationConstants)oTemp.TextOrientation;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.TextOrientation");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", retval.GetType().ToString(), retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.TextOrientation");
                    }
                }
                return retval;
            }
            // Writes the orientation enum unchanged, logging its type and member name first.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.TextOrientation", this, 1); m_log.LogParameter("In", value.GetType().ToString(), value.ToString()); }
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.TextOrientation = (Valnovex.RAD2D.Interop.RAD2D.DimTextOrientationConstants)value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.TextOrientation");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.TextOrientation");
                }
            }
        }// end get/set TextOrientation()

        /// <summary>
        /// Specifies position of text.
        /// </summary>
        public DimTextPositionConstants TextPosition
        {
            // Reads TextPosition, with igDimStyleTextPositionCent as the fallback on a handled
            // failure.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.TextPosition", this, 1);
                DimTextPositionConstants retval = DimTextPositionConstants.igDimStyleTextPositionCent;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = (Valnovex.RAD2D.DimTextPositionConstants)oTemp.TextPosition;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.TextPosition");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", retval.GetType().ToString(), retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.TextPosition");
                    }
                }
                return retval;
            }
            // Forwards TextPosition unchanged. CoordinateTextPosition is a separate property with
            // its own enum.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.TextPosition", this, 1); m_log.LogParameter("In", value.GetType().ToString(), value.ToString()); }
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.TextPosition = (Valnovex.RAD2D.Interop.RAD2D.DimTextPositionConstants)value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.TextPosition");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.TextPosition");
                }
            }
        }// end get/set TextPosition()

        /// <summary>
        /// Specifies weight of the tolerance text string.
        /// </summary>
        public double TextWeight
        {
            // Reads TextWeight, returning 0.0 when the read fails and the error is handled.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.TextWeight", this, 1);
                double retval = 0.0;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = oTemp.TextWeight;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.TextWeight");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.Double", retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.TextWeight");
                    }
                }
                return retval;
            }
            // Writes TextWeight directly. ToleranceWeight is a separate COM property.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.TextWeight", this, 1); m_log.LogParameter("In", "System.Double", value.ToString()); }
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.TextWeight = value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.TextWeight");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.TextWeight");
                }
            }
        }// end get/set TextWeight()

        /// <summary>
        /// Specifies vertical gap between the text box and the primary text.
        /// </summary>
        public double VerticalBoxGap
        {
            // Reads VerticalBoxGap, falling back to 0.0 on a handled failure.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.VerticalBoxGap", this, 1);
                double retval = 0.0;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = oTemp.VerticalBoxGap;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.VerticalBoxGap");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.Double", retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.VerticalBoxGap");
                    }
                }
                return retval;
            }
            // Forwards VerticalBoxGap unchanged to COM.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.VerticalBoxGap", this, 1); m_log.LogParameter("In", "System.Double", value.ToString()); }
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.VerticalBoxGap = value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.VerticalBoxGap");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.VerticalBoxGap");
                }
            }
        }// end get/set VerticalBoxGap()

        /// <summary>
        /// Specifies gap between bottom of the dimension and primary text.
        /// </summary>
        public double HorizontalToleranceGap
        {
            // Reads HorizontalToleranceGap, with 0.0 as the fallback when the read fails and
            // HandleRADError returns.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.HorizontalToleranceGap", this, 1);
                double retval = 0.0;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = oTemp.HorizontalToleranceGap;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.HorizontalToleranceGap");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.Double", retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.HorizontalToleranceGap");
                    }
                }
                return retval;
            }
            // Writes HorizontalToleranceGap. VerticalToleranceGap is set through its own property.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.HorizontalToleranceGap", this, 1); m_log.LogParameter("In", "System.Double", value.ToString()); }
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.HorizontalToleranceGap = value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.HorizontalToleranceGap");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.HorizontalToleranceGap");
                }
            }
        }// end get/set HorizontalToleranceGap()

        /// <summary>
        /// Specifies tolerance character height based on primary text height.
        /// </summary>
        public double ToleranceHeightRatio
        {
            // Reads ToleranceHeightRatio, returning 0.0 on a handled failure.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.ToleranceHeightRatio", this, 1);
                double retval = 0.0;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = oTemp.ToleranceHeightRatio;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.ToleranceHeightRatio");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.Double", retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.ToleranceHeightRatio");
                    }
                }
                return retval;
            }
            // Forwards the ratio unchanged. The wrapper does not combine it with Height; any use
            // of the two together is left to the application.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.ToleranceHeightRatio", this, 1); m_log.LogParameter("In", "System.Double", value.ToString()); }
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.ToleranceHeightRatio = value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.ToleranceHeightRatio");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.ToleranceHeightRatio");
                }
            }
        }// end get/set ToleranceHeightRatio() 

        /// <summary>
        /// Specifies tolerance weight factor.
        /// </summary>
        public double ToleranceWeight
        {
            // Reads ToleranceWeight, falling back to 0.0 on a handled failure.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.ToleranceWeight", this, 1);
                double retval = 0.0;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = oTemp.ToleranceWeight;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.ToleranceWeight");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.Double", retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.ToleranceWeight");
                    }
                }
                return retval;
            }
            // Writes ToleranceWeight directly to COM without a range check.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.ToleranceWeight", this, 1); m_log.LogParameter("In", "System.Double", value.ToString()); }
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.ToleranceWeight = value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.ToleranceWeight");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.ToleranceWeight");
                }
            }
        }// end get/set ToleranceWeight()

        /// <summary>
        /// This method is used to make this dimensionstyle as the active dimension style.
        /// </summary>
        public void UseActiveStyle()
        {
            // A method, not a property, but it uses the same acquire, call, release pattern. It
            // has no return value, so a failure shows only through HandleRADError and the log.
            if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.UseActiveStyle", this, 1);
            Interop.RAD2D.DimStyle oTemp = null;

            try
            {
                // The style is fetched from the parent at call time, so the COM call acts on the
                // parent's current style.
                oTemp = this.ComRadObject;
                if (oTemp != null)
                {
                    // Invokes the COM method with no arguments. Any effect on other dimensions in
                    // the document happens inside the application and is not visible here.
                    oTemp.UseActiveStyle();
                }
            }
            catch (Exception e)
            {
                // With no return value to fall back on, a swallowed error leaves the caller with
                // no sign of failure.
                HandleRADError(e, "Error in getting DimStyle.UseActiveStyle");
            }
            finally
            {
                // Releases the style even after a failed call, keeping the acquire and release
                // counts paired for the next accessor.
                if (oTemp != null) ReleaseComDimStyle();
                if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.UseActiveStyle");
            }
        }// end UseActiveStyle()

        /// <summary>
        /// Specifies gap between dimension line and the upper limit.
        /// </summary>
        public double VerticalLimitsGap
        {
            // Reads VerticalLimitsGap, with 0.0 as the fallback when the read fails and the error
            // is handled.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.VerticalLimitsGap", this, 1);
                double retval = 0.0;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = oTemp.VerticalLimitsGap;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.VerticalLimitsGap");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.Double", retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.VerticalLimitsGap");
                    }
                }
                return retval;
            }
            // Forwards VerticalLimitsGap unchanged to COM.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.VerticalLimitsGap", this, 1); m_log.LogParameter("In", "System.Double", value.ToString()); }
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.VerticalLimitsGap = value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.VerticalLimitsGap");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.VerticalLimitsGap");
                }
            }
        }// end get/set VerticalLimitsGap()

        /// <summary>
        /// Specifies gap between bottom of the dimension and primary text.
        /// </summary>
        public double VerticalToleranceGap
        {
            // Reads VerticalToleranceGap, returning 0.0 on a handled failure.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.VerticalToleranceGap", this, 1);
                double retval = 0.0;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = oTemp.VerticalToleranceGap;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.VerticalToleranceGap");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.Double", retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.VerticalToleranceGap");
                    }
                }
                return retval;
            }
            // Writes VerticalToleranceGap without a range check.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.VerticalToleranceGap", this, 1); m_log.LogParameter("In", "System.Double", value.ToString()); }
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.VerticalToleranceGap = value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.VerticalToleranceGap");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.VerticalToleranceGap");
                }
            }
        }// end get/set VerticalToleranceGap() 

        /// <summary>
        /// Specifies arrangement of upper limit text.
        /// </summary>
        public DimLimitTextArrangmentConstants LimitTextArrangement
        {
            // Reads LimitTextArrangement, falling back to igDimStyleLimitTextAbove if the read
            // fails and HandleRADError returns.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.LimitTextArrangement", this, 1);
                DimLimitTextArrangmentConstants retval = DimLimitTextArrangmentConstants.igDimStyleLimitTextAbove;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = (Valnovex.RAD2D.DimLimitTextArrangmentConstants)oTemp.LimitTextArrangement;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.LimitTextArrangement");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", retval.GetType().ToString(), retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.LimitTextArrangement");
                    }
                }
                return retval;
            }
            // Forwards the limit text arrangement enum unchanged.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.LimitTextArrangement", this, 1); m_log.LogParameter("In", value.GetType().ToString(), value.ToString()); }
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.LimitTextArrangement = (Valnovex.RAD2D.Interop.RAD2D.DimLimitTextArrangmentConstants)value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.LimitTextArrangement");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.LimitTextArrangement");
                }
            }
        }// end get/set LimitTextArrangement()

        /// <summary>
        /// Specifies whether secondary tolerance equivalent style is to be used
        /// </summary>
        public bool SecondaryToleranceEquivalent
        {
            // Reads SecondaryToleranceEquivalent, with false as the fallback on a handled failure.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.SecondaryToleranceEquivalent", this, 1);
                bool retval = false;
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        retval = oTemp.SecondaryToleranceEquivalent;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.SecondaryToleranceEquivalent");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.Boolean", retval.ToString());
                        m_log.LogFunctionEnd("DimStyle.SecondaryToleranceEquivalent");
                    }
                }
                return retval;
            }
            // Writes SecondaryToleranceEquivalent through a fresh acquisition of the parent's
            // style.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.SecondaryToleranceEquivalent", this, 1); m_log.LogParameter("In", "System.Boolean", value.ToString()); }
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        oTemp.SecondaryToleranceEquivalent = value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.SecondaryToleranceEquivalent");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd("DimStyle.SecondaryToleranceEquivalent");
                }
            }
        }// end get/set SecondaryToleranceEquivalent()

        /// <summary>
        /// Specifies leader line type for 1 point connection.
        /// </summary>
        public string LeaderLineType
        {
            // Exposed as LeaderLineType, but it reads and writes the COM property ViewLineType.
            // Code searching the COM interface for LeaderLineType will not find it.
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("DimStyle.LeaderLineType", this, 1);
                // The fallback is null when the read fails and the error is handled.
                string retval = null;
                Interop.RAD2D.DimStyle oTemp = null;
                
                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        // The value comes from ViewLineType on the COM style, returned as the line
                        // type name string.
                        retval = oTemp.ViewLineType;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.LeaderLineType");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.String", retval);
                        m_log.LogFunctionEnd("DimStyle.LeaderLineType");
                    }
                }
                return retval;
            }
            // Writes the string to COM's ViewLineType, not to a property named LeaderLineType.
            set
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("DimStyle.LeaderLineType", this, 1); m_log.LogParameter("In", "System.String", value); }
                Interop.RAD2D.DimStyle oTemp = null;

                try
                {
                    oTemp = this.ComRadObject;
                    if (oTemp != null)
                    {
                        // The line type name is passed unchanged, null included. Whether the name
                        // exists is checked by the application.
                        oTemp.ViewLineType = value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DimStyle.LeaderLineType");
                }
                finally
                {
                    if (oTemp != null) ReleaseComDimStyle();
                    if (m_bIsLogging) m_log.LogFunctionEnd ("DimStyle.LeaderLineType");
                }
            }
        }// end get/set LeaderLineType()


        /// <summary>
        /// Explicitly call dispose on this object to free memory.
        /// </summary>
        internal override void Dispose()
        {
            // Explicit disposal path: runs the shared cleanup with bDisposing true, then stops the
            // finalizer from running it again.
            Dispose(true);
            // Without this, the finalizer would later call Dispose(false). The m_bDisposed guard
            // would make that a no-op, but the object would still wait on the finalizer queue.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Shared cleanup for the explicit and finalizer paths. bDisposing is true only when called
        /// from Dispose().
        /// </summary>
        protected override void Dispose(bool bDisposing)
        {
            // Makes repeated calls harmless: after the first pass, m_bDisposed is true and the
            // body is skipped, so base.Dispose runs at most once.
            if (!m_bDisposed)
            {
                // The managed branch is empty because the only resource this class handles, the
                // COM style, is released after each accessor rather than held between calls.
                if (bDisposing)
                {
                    // No managed objects allocated.
                }
                // The base class does the actual cleanup of whatever it holds, and is told whether
                // managed objects may be touched.
                base.Dispose(bDisposing);
                // Set after the base call, so if the base Dispose throws, the flag stays false and
                // a later Dispose call will attempt cleanup again.
                m_bDisposed = true;
            }
        }

        #endregion
    }
}
