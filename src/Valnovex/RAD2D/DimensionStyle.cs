/*
 * Exposes one named dimension style of a document as .NET properties, converting between wrapper
 * enums, System.Drawing colours and the COM interop types. No COM style object is kept between
 * calls. Every getter and setter acquires the style through ComRadObject, which resolves the
 * parent document and looks the style up by name in its DimensionStyles collection; it then reads
 * or writes one value and hands the style back through ReleaseComDimensionStyle in a finally
 * block. The field m_oComDimensionStyle is the single slot for that short-lived reference, so
 * acquisitions must not nest and each must be paired with exactly one release. Failures are routed
 * to HandleRADError, and calls are traced through m_log whenever m_bIsLogging is set.
 */
using System;
using System.Linq;
using Rad2d = Valnovex.RAD2D.Interop.RAD2D;
using System.Drawing;

namespace Valnovex.RAD2D
{
  /// <summary>
  /// The members m_log, m_bIsLogging, HandleRADError, ParentObject, ParentPersistKey,
  /// ParentDocument and ParentType are not declared here and come from the TransientObjectBase
  /// chain; every property below depends on them.
  /// </summary>
  public class DimensionStyle : TransientObjectBase
  {
    /// <summary>
    /// Set once Dispose(bool) has run its body, so base.Dispose is reached at most once per
    /// instance.
    /// </summary>
    private Boolean m_bDisposed = false;
    /// <summary>
    /// Holds the COM style only between a ComRadObject call and the matching
    /// ReleaseComDimensionStyle call, and is null at all other times. ComRadObject and Dispose
    /// each check that state and throw if it is not what they expect.
    /// </summary>
    private Rad2d.DimensionStyle m_oComDimensionStyle = null;
    /// <summary>
    /// The key passed to DimensionStyles.get_Item on every acquisition. Only the name constructor
    /// sets it; with the other constructors it stays null and m_iIndex is passed instead.
    /// </summary>
    private string m_sStyleName = null;
    /// <summary>
    /// Becomes true only in the name constructor and is read back through the ReadOnly property.
    /// </summary>
    private Boolean bReadOnly = false;
    /// <summary>
    /// Position handed to the index constructor, stored as given.
    /// </summary>
    private int m_iIndex = 0;

    #region internal constructors
    /// <summary>
    /// Passes the parent's cache key, persist key, document and object type to the base class and
    /// records the style's position. m_sStyleName stays null and bReadOnly stays false on this
    /// path.
    /// </summary>
    internal DimensionStyle(String sParentCacheKey, Int32 iParentKey, Document oDocument, Rad2d.ObjectType parentType, Int32 index)
      : base(sParentCacheKey, iParentKey, oDocument, parentType)
    {
      m_iIndex = index;
    }

    /// <summary>
    /// Records the parent cache key and document in the base class, keeps the style name that
    /// ComRadObject will look up, and marks the instance read-only.
    /// </summary>
    internal DimensionStyle(String sParentCacheKey, Document oDocument, String styleName) : base(sParentCacheKey, oDocument)
    {
      m_sStyleName = styleName;
      bReadOnly = true;
    }

    /// <summary>
    /// Always throws Rad2dInvalidClass, so a wrapper is never built directly around an interop
    /// style object; instances come only from the two constructors above.
    /// </summary>
    internal DimensionStyle(Rad2d.DimensionStyle oComRADDimensionStyle)
    {
      throw new Valnovex.RAD2D.Exceptions.Rad2dInvalidClass("Dimension Style with this constructor not supported", m_log);
    }
    #endregion

    #region Destructor

    /// <summary>
    /// Reached only when Dispose() was not called, because Dispose() suppresses finalization.
    /// Passing false tells Dispose(bool) that the call comes from finalization rather than from
    /// user code.
    /// </summary>
    ~DimensionStyle()
    {
      Dispose(false);
    }

    #endregion

    /// <summary>
    /// Returns the style acquired by ComRadObject and leaves it held in m_oComDimensionStyle. The
    /// caller must call ReleaseComDimensionStyle before any property of this wrapper is used again;
    /// otherwise the next acquisition throws RAD2dComObjNotReleased.
    /// </summary>
    internal override object ComfromNet()
    {
      return this.ComRadObject;
    }

    #region Private Methods/Properties

    /// <summary>
    /// Returns the reference already held without acquiring a new one. It is valid only between
    /// ComRadObject and ReleaseComDimensionStyle and throws Rad2dStalePointerException outside that
    /// window.
    /// </summary>
    internal Rad2d.DimensionStyle ComRadDimensionStyle
    {
      get
      {
        if (m_oComDimensionStyle == null)
          throw new Valnovex.RAD2D.Exceptions.Rad2dStalePointerException("DimensionStyle is invalid/stale.");
        return m_oComDimensionStyle;
      }
    }

    /// <summary>
    /// Acquires the style, stores it in m_oComDimensionStyle and returns that same reference. It
    /// throws RAD2dComObjNotReleased if an earlier acquisition was never released,
    /// Rad2dInvalidComObject if the parent cannot be recovered, and Rad2dInvalidComStyle if no
    /// style was obtained. Each successful call must be matched by one ReleaseComDimensionStyle.
    /// </summary>
    internal Rad2d.DimensionStyle ComRadObject
    {
      get
      {
        // Guards against nesting. The field is the only slot for the reference, so acquiring again
        // while it is held would overwrite the earlier reference without releasing it.
        if (this.m_oComDimensionStyle != null)
          throw new Exceptions.RAD2dComObjNotReleased("Calling GetComDimensionStyle with COM object elevated.  m_oComDimensionStyle should be null.", m_log);
        // When ParentObject yields nothing, the parent is recovered from its persist key and
        // document and then mapped back to its wrapper through the cache manager.
        Object oParentObject = this.ParentObject; ;
        if (oParentObject == null)
        {
          object oOrigComParent = ApplicationStarter.GetComObject(ParentPersistKey, ParentDocument);
          // A null COM parent means the parent can no longer be resolved, so the whole wrapper is
          // treated as invalid.
          if (oOrigComParent == null)
            throw new Exceptions.Rad2dInvalidComObject("Could not retrieve COM object for LinearStyle.  LinearStyle is invalid", m_log);
          oParentObject = ApplicationStarter.WrapperCacheManager.GetWrappedObject(oOrigComParent);
        }

        // Only a style-collection parent is handled: the parent wrapper is cast to Document, and
        // the style is found by name or index in that document's DimensionStyles. For any other
        // ParentType the field stays null and the check below throws Rad2dInvalidComStyle.
        if (this.ParentType == Rad2d.ObjectType.igDocument)
        {
          Document comParentDocument = (Document)oParentObject;
          // The interop document is needed because DimensionStyles is a member of the COM
          // Document, not of the wrapper.
          object oComParentDocument = comParentDocument.GetInternalComDocument();
          Rad2d.DimensionStyles comDimensionStyles = ((Rad2d.Document)oComParentDocument).DimensionStyles;
          try
          {
            // get_Item takes its index as an object, hence the cast of the name, or of the stored
            // index when no name is set. Any exception from the lookup is caught and logged here so
            // that the collection reference below is still released; the missing result is
            // reported after that.
            m_oComDimensionStyle = comDimensionStyles[m_sStyleName != null ? (object)m_sStyleName : (object)m_iIndex];
          }
          catch
          {
            string sErrMsg = string.Format("Could not retrieve {0} from DimensionStyles collection", m_sStyleName);
            m_log.LogException(sErrMsg);
          }

          // The collection is a separate COM reference obtained just for this lookup. Releasing it
          // here leaves only the style itself held once the getter returns.
          System.Runtime.InteropServices.Marshal.ReleaseComObject(comDimensionStyles);
        }

        // Reached with a null field when the lookup threw or when the parent type was not the
        // style collection.
        if (m_oComDimensionStyle == null)
          throw new Exceptions.Rad2dInvalidComStyle("GetComDimensionStyle failed", m_log);
        return this.m_oComDimensionStyle;
      }
    }

    /// <summary>
    /// Ends the acquisition begun by ComRadObject: it drops the runtime wrapper's reference and
    /// clears the field so that the next ComRadObject call may proceed. Calling it with nothing
    /// held, as the finally blocks do when ComRadObject threw, only logs and returns.
    /// </summary>
    internal void ReleaseComDimensionStyle()
    {
      if (m_oComDimensionStyle == null)
      {
        m_log.LogException("Calling ReleaseComDimensionStyle with null COM object.  m_oComDimensionStyle should not be null.");
        return;
      }

      // ReleaseComObject decrements the runtime callable wrapper's reference count and returns the
      // new count. The field is cleared afterwards whatever that count is.
      Int32 iReleaseCount = System.Runtime.InteropServices.Marshal.ReleaseComObject(m_oComDimensionStyle);
      m_oComDimensionStyle = null;
    }

    /// <summary>
    /// True for wrappers made by the name constructor and false for those made by the index
    /// constructor.
    /// </summary>
    protected Boolean ReadOnly
    {
      get { return bReadOnly; }
    }
    #endregion
    #region Public properties
    /// <summary>
    /// Returns or sets the Distance between a dimension line and a dimension text placed above the line.
    /// </summary>
    public double AboveGap
    {
      // Every getter in this class follows the same steps: log entry, acquire through
      // ComRadObject, read one COM property, release in finally, log the result, then return it.
      // The double is passed through unchanged, with no unit conversion.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.AboveGap", this);
        // This value is returned when the read does not complete and HandleRADError returns
        // instead of throwing. A zero gap is therefore indistinguishable from a failed read by the
        // value alone.
        double ReturnValue = 0;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          // Stores the reference in m_oComDimensionStyle as well as in the local variable; the
          // field is what ReleaseComDimensionStyle in the finally block releases.
          oComDimensionStyle = ComRadObject;
          // ComRadObject either returns a non-null style or throws, so this test holds whenever it
          // is reached.
          if (oComDimensionStyle != null)
            ReturnValue = oComDimensionStyle.AboveGap;
        }
        catch (Exception ex)
        {
          // Any failure, including one raised inside ComRadObject, reaches HandleRADError together
          // with a context message.
          HandleRADError(ex, "Error in getting DimensionStyle.AboveGap");
        }
        finally
        {
          // Runs on every exit path so that the style is handed back before the next property
          // access, whose not-released check would otherwise throw.
          ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            // Logged after the release. A read that did not complete is logged as the zero
            // default.
            m_log.LogParameter("Return", "System.Double", ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.AboveGap");
          }
        }
        return ReturnValue;
      }

      // Setters mirror the getter: log the incoming value, acquire, assign, release in finally,
      // log exit. No range check is made on the double here.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.AboveGap", this);
          // The incoming value is logged before any COM call, so the log keeps it even when the
          // assignment fails.
          m_log.LogParameter("In", "System.Double", value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.AboveGap = value;
        }
        catch (Exception ex)
        {
          // If HandleRADError returns, the setter completes normally and the caller is given no
          // sign that the assignment failed.
          HandleRADError(ex, "Error in getting DimensionStyle.AboveGap");
        }
        finally
        {
          // Released even after a failed assignment, which keeps every acquisition paired with one
          // release.
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.AboveGap");
        }
      }
    }
    /// <summary>
    /// Returns or sets the DMS round off type for the dimension style.
    /// </summary>
    public DimDMSRoundOffTypeConstants AngularDMSRoundOff
    {
      // Converts the interop DMS round-off to DimDMSRoundOffTypeConstants by numeric value; the
      // member names are not compared.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.AngularDMSRoundOff", this);
        // igDimStyleDMS_01 is what the caller receives when the read does not complete.
        DimDMSRoundOffTypeConstants ReturnValue = DimDMSRoundOffTypeConstants.igDimStyleDMS_01;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (DimDMSRoundOffTypeConstants)(oComDimensionStyle.AngularDMSRoundOff);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.AboveGap");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            // The enum's type name and its ToString form are logged. A numeric value with no named
            // member is logged as its digits.
            m_log.LogParameter("Return", ReturnValue.GetType().ToString(), ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.AngularDMSRoundOff");
          }
        }
        return ReturnValue;
      }

      // The wrapper enum is cast to the interop enum by number. The cast does not check that the
      // value is a defined member, so an out-of-range value reaches the COM object as is.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.AngularDMSRoundOff", this);
          m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          // Each assignment does its own name lookup, so setting several style properties in a row
          // repeats the acquire and release once per property.
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.AngularDMSRoundOff = (Rad2d.DimDMSRoundOffTypeConstants)value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.AngularDMSRoundOff");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.AngularDMSRoundOff");
        }
      }
    }
    /// <summary>
    /// Returns or sets the round off type for...
    /// </summary>
    public DimDecimalRoundOffTypeConstants AngularDecimalRoundOff
    {
      // Same numeric conversion as AngularDMSRoundOff, here for the decimal form of the angular
      // round-off.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.AngularDecimalRoundOff", this);
        // igDimStyleDecimal_01 is the fallback, the same default SecondaryDecimalRoundOff uses.
        // PrimaryDecimalRoundOff falls back to igDimStyleDecimal_2 instead.
        DimDecimalRoundOffTypeConstants ReturnValue = DimDecimalRoundOffTypeConstants.igDimStyleDecimal_2;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (DimDecimalRoundOffTypeConstants)(oComDimensionStyle.AngularDecimalRoundOff);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.AngularDecimalRoundOff");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", ReturnValue.GetType().ToString(), ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.AngularDecimalRoundOff");
          }
        }
        return ReturnValue;
      }

      // Casts to Rad2d.DimDecimalRoundOffTypeConstants by number. The wrapper and interop enums
      // must keep matching numbering for the value to mean the same thing on both sides.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.AngularDecimalRoundOff", this);
          m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.AngularDecimalRoundOff = (Rad2d.DimDecimalRoundOffTypeConstants)value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.AngularDecimalRoundOff");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.AngularDecimalRoundOff");
        }
      }
    }
    /// <summary>
    /// Returns or sets the fraction round off type for the dimension style.
    /// </summary>
    public DimFractionRoundOffTypeConstants AngularFractionRoundOff
    {
      // Reads the angular fraction round-off from COM and converts it to
      // DimFractionRoundOffTypeConstants by numeric value.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.AngularFractionRoundOff", this);
        // igDimStyleFraction_16 is the fallback; the primary and secondary fraction getters use
        // the same default.
        DimFractionRoundOffTypeConstants ReturnValue = DimFractionRoundOffTypeConstants.igDimStyleFraction_16;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (DimFractionRoundOffTypeConstants)(oComDimensionStyle.AngularFractionRoundOff);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.AngularFractionRoundOff");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", ReturnValue.GetType().ToString(), ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.AngularFractionRoundOff");
          }
        }
        return ReturnValue;
      }

      // The wrapper value goes to Rad2d.DimFractionRoundOffTypeConstants through a plain numeric
      // cast, with no check that it is a named member.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.AngularFractionRoundOff", this);
          m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.AngularFractionRoundOff = (Rad2d.DimFractionRoundOffTypeConstants)value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.AngularFractionRoundOff");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.AngularFractionRoundOff");
        }
      }
    }
    /// <summary>
    /// Returns or sets the round off type for the dimension style.
    /// </summary>
    public DimRoundOffTypeConstants AngularRoundOffType
    {
      // Reads the angular round-off type and maps it to DimRoundOffTypeConstants by number through
      // the usual acquire, read and release cycle.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.AngularRoundOffType", this);
        // igDimStyleDecimal is the fallback here, as it is for RoundOffType, PrimaryRoundOffType,
        // SecondaryRoundOffType and SecondaryUnitRoundOff.
        DimRoundOffTypeConstants ReturnValue = DimRoundOffTypeConstants.igDimStyleDecimal;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (DimRoundOffTypeConstants)(oComDimensionStyle.AngularRoundOffType);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.AngularRoundOffType");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", ReturnValue.GetType().ToString(), ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.AngularRoundOffType");
          }
        }
        return ReturnValue;
      }

      // The enum is cast by value to Rad2d.DimRoundOffTypeConstants; an undefined number is passed
      // through unchanged.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.AngularRoundOffType", this);
          m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.AngularRoundOffType = (Rad2d.DimRoundOffTypeConstants)value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.AngularRoundOffType");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.AngularRoundOffType");
        }
      }
    }
    /// <summary>
    /// Gets the units for the AngularDMSRoundOff, AngularDecimalRoundOff,AND AngularFractionRoundOff properties.
    /// </summary>
    public DimAngularUnitConstants AngularUnits
    {
      // Returns the interop angular units converted by number to DimAngularUnitConstants.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.AngularUnits", this);
        // igDimStyleDeg is returned when the read does not complete.
        DimAngularUnitConstants ReturnValue = DimAngularUnitConstants.igDimStyleAngularDegrees;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (DimAngularUnitConstants)(oComDimensionStyle.AngularUnits);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.AngularUnits");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", ReturnValue.GetType().ToString(), ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.AngularUnits");
          }
        }
        return ReturnValue;
      }

      // A setter is present as well: it casts the wrapper value to Rad2d.DimAngularUnitConstants
      // and writes it to the style.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.AngularUnits", this);
          m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.AngularUnits = (Rad2d.DimAngularUnitConstants)value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.AngularUnits");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.AngularUnits");
        }
      }
    }
    /// <summary>
    /// Gets or sets if a dimension line passing through the dimension origin, and normal to the dimension assotiated with the dimension style is to be automatically drawn or not.
    /// </summary>
    public Boolean AutoCenterLine
    {
      // Reads a boolean flag from the style. A false result may be the real setting or the default
      // left by a failed read.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.AutoCenterLine", this);
        // false is the fallback when the read does not complete.
        Boolean ReturnValue = false;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (oComDimensionStyle.AutoCenterLine);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.AutoCenterLine");
        }
        finally
        {
          // Here only the release sits inside finally; the logging follows after the block.
          this.ReleaseComDimensionStyle();
        }
        // Unlike the other getters, this logging is placed after the finally block, so these
        // entries are written only when the getter completes without an exception escaping.
        if (m_bIsLogging == true)
        {
          m_log.LogParameter("Return", "System.Boolean", ReturnValue.ToString());
          m_log.LogFunctionEnd("DimensionStyle.AutoCenterLine");
        }
        return ReturnValue;
      }

      // Writes the flag straight to the COM style; the bool needs no conversion.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.AutoCenterLine", this);
          m_log.LogParameter("In", "System.Boolean", value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          // A new lookup by style name runs for this assignment even when the flag was just read.
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.AutoCenterLine = value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.AutoCenterLine");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.AutoCenterLine");
        }
      }
    }
    /// <summary>
    /// Gets or sets if teh projection line drawn to indicate origin position for a symmetric dimension is to be centered at the dimension line or not.
    /// </summary>
    public Boolean AutoCenterProjectionLine
    {
      // Reads the projection-line centring flag as a bool. The default false cannot be told apart
      // from a real false by the returned value alone.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.AutoCenterProjectionLine", this);
        // false is the fallback when the read does not complete.
        Boolean ReturnValue = false;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (oComDimensionStyle.AutoCenterProjectionLine);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.AutoCenterProjectionLine");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", "System.Boolean", ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.AutoCenterProjectionLine");
          }
        }
        return ReturnValue;
      }

      // Passes the bool unchanged to the COM style under the acquire and release pairing.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.AutoCenterProjectionLine", this);
          m_log.LogParameter("In", "System.Boolean", value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.AutoCenterProjectionLine = value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.AutoCenterProjectionLine");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.AutoCenterProjectionLine");
        }
      }
    }
    /// <summary>
    /// Indicates if the program should use the under sizing average, which allows crossing the zero limit on a dimension, if necessary.
    /// </summary>
    public Boolean AutoSuppressDiameter
    {
      // Returns the COM flag directly; the value needs no conversion.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.AutoSuppressDiameter", this);
        // false is the fallback when the read does not complete.
        Boolean ReturnValue = false;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (oComDimensionStyle.AutoSuppressDiameter);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.AutoSuppressDiameter");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", "System.Boolean", ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.AutoSuppressDiameter");
          }
        }
        return ReturnValue;
      }

      // Assigns the bool to the COM property. Logging records the incoming value first, as "True"
      // or "False".
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.AutoSuppressDiameter", this);
          m_log.LogParameter("In", "System.Boolean", value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.AutoSuppressDiameter = value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.AutoSuppressDiameter");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.AutoSuppressDiameter");
        }
      }
    }
    /// <summary>
    /// Gets or sets the center mark size.
    /// </summary>
    public double CenterMarkSize
    {
      // Reads the centre mark size as a double with no scaling applied by the wrapper.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.CenterMarkSize", this);
        // Zero is returned if the read fails and HandleRADError does not throw.
        double ReturnValue = 0;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (oComDimensionStyle.CenterMarkSize);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.CenterMarkSize");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            // Double.ToString uses the current culture, so the logged decimal separator follows
            // the thread's culture settings.
            m_log.LogParameter("Return", "System.Double", ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.CenterMarkSize");
          }
        }
        return ReturnValue;
      }

      // Sends the double to COM unchanged. Zero or negative values are not filtered here.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.CenterMarkSize", this);
          m_log.LogParameter("In", "System.Double", value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.CenterMarkSize = value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.CenterMarkSize");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.CenterMarkSize");
        }
      }
    }
    /// <summary>
    /// Gets or sets a multiplier by which the font characters are multiplied to improve their readability.
    /// </summary>
    public double CharacterPitch
    {
      // Returns the COM character pitch unchanged as a double.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.CharacterPitch", this);
        // The zero fallback applies when the read does not complete.
        double ReturnValue = 0;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = oComDimensionStyle.CharacterPitch;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.CharacterPitch");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", "System.Double", ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.CharacterPitch");
          }
        }
        return ReturnValue;
      }

      // Writes the pitch unchanged; any limits on the value are not applied in this wrapper.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.CharacterPitch", this);
          m_log.LogParameter("In", "System.Double", value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.CharacterPitch = value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.CharacterPitch");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.CharacterPitch");
        }
      }
    }
    /// <summary>
    /// Gets or sets how the dimension stack operates when placing extension lines and offsetting  the two dimensions by an offset gap.
    /// </summary>
    public DimCommonOriginTypeConstants CommonOrigin
    {
      // Maps the interop common-origin setting to DimCommonOriginTypeConstants by numeric value.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.CommonOrigin", this);
        // igDimStyleCommonOrigCommonStack is what the caller receives when the read does not
        // complete.
        DimCommonOriginTypeConstants ReturnValue = DimCommonOriginTypeConstants.igDimStyleCommonOrigCommonStack;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (DimCommonOriginTypeConstants)(oComDimensionStyle.CommonOrigin);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.CommonOrigin");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", ReturnValue.GetType().ToString(), ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.CommonOrigin");
          }
        }
        return ReturnValue;
      }

      // The wrapper enum is cast by number to Rad2d.DimCommonOriginTypeConstants before
      // assignment.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.CommonOrigin", this);
          m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.CommonOrigin = (Rad2d.DimCommonOriginTypeConstants)value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.CommonOrigin");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.CommonOrigin");
        }
      }
    }
    /// <summary>
    /// Gets or sets if concordance jogging is to be automatically done for a dimension stack or not.
    /// </summary>
    public Boolean CoordinateAutoJog
    {
      // Reads the coordinate auto-jog flag as a bool through one acquire and release.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.CoordinateAutoJog", this);
        // false is the fallback when the read does not complete.
        Boolean ReturnValue = false;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (oComDimensionStyle.CoordinateAutoJog);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.CoordinateAutoJog");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", "System.Boolean", ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.CoordinateAutoJog");
          }
        }
        return ReturnValue;
      }

      // Passes the flag unchanged. The log receives it as "True" or "False" before the COM call.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.CoordinateAutoJog", this);
          m_log.LogParameter("In", "System.Boolean", value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.CoordinateAutoJog = value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.CoordinateAutoJog");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.CoordinateAutoJog");
        }
      }
    }
    /// <summary>
    /// Returns or sets the value of the distance between adjacent text bars in a concordance dimension stack.
    /// </summary>
    public double CoordinateStackPitch
    {
      // Returns the COM stack pitch as a double with no conversion.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.CoordinateStackPitch", this);
        // Zero is returned if the style cannot be acquired or read and HandleRADError returns.
        double ReturnValue = 0;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (oComDimensionStyle.CoordinateStackPitch);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.CoordinateStackPitch");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", "System.Double", ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.CoordinateStackPitch");
          }
        }
        return ReturnValue;
      }

      // Writes the pitch to COM unchanged. As everywhere in this class, the setter first obtains a
      // fresh reference by name.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.CoordinateStackPitch", this);
          m_log.LogParameter("In", "System.Double", value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.CoordinateStackPitch = value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.CoordinateStackPitch");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.CoordinateStackPitch");
        }
      }
    }
    /// <summary>
    /// Returns or sets the value that determines if the text lies outside or inside of the dimension lines in a concordance dimension stack.
    /// </summary>
    public DimCoordTextPositionConstants CoordinateTextPosition
    {
      // Converts the interop text position for coordinate stacks to DimCoordTextPositionConstants
      // by numeric value.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.CoordinateTextPosition", this);
        // igDimStyleCoordTextOut is the fallback when the read does not complete.
        DimCoordTextPositionConstants ReturnValue = DimCoordTextPositionConstants.igDimStyleCoordTextOut;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (DimCoordTextPositionConstants)(oComDimensionStyle.CoordinateTextPosition);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.CoordinateTextPosition");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", ReturnValue.GetType().ToString(), ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.CoordinateTextPosition");
          }
        }
        return ReturnValue;
      }

      // Casts the wrapper value to Rad2d.DimCoordTextPositionConstants by number; an undefined
      // value is not rejected.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.CoordinateTextPosition", this);
          m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.CoordinateTextPosition = (Rad2d.DimCoordTextPositionConstants)value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.CoordinateTextPosition");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.CoordinateTextPosition");
        }
      }
    }
    /// <summary>
    /// Returns or sets the type of terminator that is used in the dimension or leader texts defining a datum.
    /// </summary>
    public DimDatumTermTypeConstants DatumTerminatorType
    {
      // Reads the datum terminator type and converts it by numeric value to
      // DimDatumTermTypeConstants.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.DatumTerminatorType", this);
        // igDimStyleDatumNone is returned when the read does not complete.
        DimDatumTermTypeConstants ReturnValue = DimDatumTermTypeConstants.igDimStyleDatumNone;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (DimDatumTermTypeConstants)(oComDimensionStyle.DatumTerminatorType);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.DatumTerminatorType");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", ReturnValue.GetType().ToString(), ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.DatumTerminatorType");
          }
        }
        return ReturnValue;
      }

      // The numeric cast to Rad2d.DimDatumTermTypeConstants relies on both enums sharing their
      // numbering.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.DatumTerminatorType", this);
          m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.DatumTerminatorType = (Rad2d.DimDatumTermTypeConstants)value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.DatumTerminatorType");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.DatumTerminatorType");
        }
      }
    }
    /// <summary>
    /// Returns or sets the value of the delimiter designating the start and end of various dimension text components.
    /// </summary>
    public DimDelimiterTypeConstants Delimiter
    {
      // Returns the delimiter setting mapped by number to DimDelimiterTypeConstants.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.Delimiter", this);
        // igDimStyleDelimiterNone is the fallback when the read does not complete.
        DimDelimiterTypeConstants ReturnValue = DimDelimiterTypeConstants.igDimStyleDelimiterNone;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (DimDelimiterTypeConstants)(oComDimensionStyle.Delimiter);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.Delimiter");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", ReturnValue.GetType().ToString(), ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.Delimiter");
          }
        }
        return ReturnValue;
      }

      // Casts to Rad2d.DimDelimiterTypeConstants by value before writing it to the style.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.Delimiter", this);
          m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.Delimiter = (Rad2d.DimDelimiterTypeConstants)value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.Delimiter");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.Delimiter");
        }
      }
    }
    /// <summary>
    /// Gets or sets the style scale value of the dimension style.
    /// </summary>
    public double DimensionScale
    {
      // Returns the COM scale factor as a double with no rounding.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.DimensionScale", this);
        // A zero result can mean a failed read, since zero is also the fallback.
        double ReturnValue = 0;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (oComDimensionStyle.DimensionScale);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.DimensionScale");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", "System.Double", ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.DimensionScale");
          }
        }
        return ReturnValue;
      }

      // Passes the scale unchanged to COM. A zero or negative factor is not filtered here.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.DimensionScale", this);
          m_log.LogParameter("In", "System.Double", value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.DimensionScale = value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.DimensionScale");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.DimensionScale");
        }
      }
    }
    /// <summary>
    /// Returns or sets the units for the output generated after the dimension scale multiples the dimension values.
    /// </summary>
    public DimScaleModeConstants DimensionScaleMode
    {
      // Converts the interop scale mode to DimScaleModeConstants by numeric value.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.DimensionScaleMode", this);
        // igDimStyleScaleManual is returned when the read does not complete.
        DimScaleModeConstants ReturnValue = DimScaleModeConstants.igDimStyleScaleManual;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (DimScaleModeConstants)(oComDimensionStyle.DimensionScaleMode);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.DimensionScaleMode");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", ReturnValue.GetType().ToString(), ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.DimensionScaleMode");
          }
        }
        return ReturnValue;
      }

      // The wrapper value is cast by number to Rad2d.DimScaleModeConstants.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.DimensionScaleMode", this);
          m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.DimensionScaleMode = (Rad2d.DimScaleModeConstants)value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.DimensionScaleMode");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.DimensionScaleMode");
        }
      }
    }
    /// <summary>
    /// Gets or sets the color to draw driven dimensions.
    /// </summary>
    public System.Drawing.Color DrivenColor
    {
      // Reads the COM colour as a packed integer whose low three bytes are red, green and blue,
      // and turns it into a System.Drawing.Color through ColorTranslator.FromWin32.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.DrivenColor", this);
        System.Drawing.Color ReturnValue = new System.Drawing.Color();
        // Teal is what the caller receives when the read does not complete.
        ReturnValue = System.Drawing.Color.Teal;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
          {
            // The interop ColorConstants value is cast to Int32 first because FromWin32 takes an
            // int.
            Int32 iColor = (Int32)oComDimensionStyle.DrivenColor;
            // FromWin32 takes red from the low byte, green from the next and blue from the third.
            // For example, 33023 (0x0080FF) becomes R 255, G 128, B 0.
            ReturnValue = System.Drawing.ColorTranslator.FromWin32(iColor);
          }
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.DrivenColor");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            // ToArgb puts alpha in the top byte, so an opaque colour logs as a negative number.
            // Teal (0, 128, 128) logs as -16744320.
            m_log.LogParameter("Return", ReturnValue.GetType().ToString(), ReturnValue.ToArgb().ToString());
            m_log.LogFunctionEnd("DimensionStyle.DrivenColor");
          }
        }
        return ReturnValue;
      }

      // Packs the colour's red, green and blue into one integer and assigns it to the COM style.
      // The alpha channel is dropped, so transparency cannot be stored through this property.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.DrivenColor", this);
          // The ARGB form is logged here, while the COM side receives the byte-swapped 24-bit form
          // built below.
          m_log.LogParameter("In", value.GetType().ToString(), value.ToArgb().ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
          {
            byte red = value.R;
            byte green = value.G;
            byte blue = value.B;
            // Blue goes to bits 16 to 23, green to 8 to 15 and red to 0 to 7; the mask keeps the
            // top byte zero. Orange (R 255, G 128, B 0) packs to 0x0080FF, which is 33023, the
            // inverse of the getter's FromWin32 step.
            uint uColorValue = ((uint)blue << 16 | (uint)green << 8 | (uint)red) & 0xFFFFFF;
            // The packed value is at most 0xFFFFFF, so narrowing it to Int32 always gives a
            // non-negative number before the cast to ColorConstants.
            oComDimensionStyle.DrivenColor = (Rad2d.ColorConstants)(Int32)uColorValue;
          }
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.DrivenColor");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.DrivenColor");
        }
      }
    }
    /// <summary>
    /// Gets or sets the color to draw driving dimensions.
    /// </summary>
    public System.Drawing.Color DrivingColor
    {
      // Reads the driving-dimension colour the same way as DrivenColor: packed RGB from COM,
      // decoded by FromWin32.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.DrivingColor", this);
        System.Drawing.Color ReturnValue = new System.Drawing.Color();
        // Black is the fallback when the read does not complete.
        ReturnValue = System.Drawing.Color.Black;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
          {
            Int32 iColor = (Int32)oComDimensionStyle.DrivingColor;
            // The decoded colour always comes back opaque. A COM value of 255 gives pure red and
            // 16711680 gives pure blue.
            ReturnValue = System.Drawing.ColorTranslator.FromWin32(iColor);
          }
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.DrivingColor");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            // Black logs as -16777216, because only its alpha byte is set in ARGB form.
            m_log.LogParameter("Return", ReturnValue.GetType().ToString(), ReturnValue.ToArgb().ToString());
            m_log.LogFunctionEnd("DimensionStyle.DrivingColor");
          }
        }
        return ReturnValue;
      }

      // Stores only red, green and blue; a semi-transparent colour is written as its opaque
      // equivalent.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.DrivingColor", this);
          m_log.LogParameter("In", value.GetType().ToString(), value.ToArgb().ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
          {
            byte red = value.R;
            byte green = value.G;
            byte blue = value.B;
            // Pure blue (0, 0, 255) packs to 0xFF0000, which is 16711680, while pure red packs to
            // 255: the byte order is the reverse of ToArgb's.
            uint uColorValue = ((uint)blue << 16 | (uint)green << 8 | (uint)red) & 0xFFFFFF;
            oComDimensionStyle.DrivingColor = (Rad2d.ColorConstants)(Int32)uColorValue;
          }
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.DrivingColor");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.DrivingColor");
        }
      }
    }
    /// <summary>
    /// Returns or sets if both the general and alternate units of dimension are to be displayed, or if just one is to be displayed.
    /// </summary>
    public Boolean DualDisplay
    {
      // Reads the dual display flag from COM as a bool.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.DualDisplay", this);
        // false is the fallback when the read does not complete.
        Boolean ReturnValue = false;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (oComDimensionStyle.DualDisplay);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.DualDisplay");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", "System.Boolean", ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.DualDisplay");
          }
        }
        return ReturnValue;
      }

      // Passes the flag unchanged. Each write opens and closes its own reference to the style.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.DualDisplay", this);
          m_log.LogParameter("In", "System.Boolean", value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.DualDisplay = value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.DualDisplay");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.DualDisplay");
        }
      }
    }
    /// <summary>
    /// Gets or sets the dual mode vertical gap.
    /// </summary>
    public double DualModeVerticalGap
    {
      // Returns the COM vertical gap for dual mode as a double, unchanged.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.DualModeVerticalGap", this);
        // Zero is returned if the style lookup or the read fails and HandleRADError does not
        // throw.
        double ReturnValue = 0;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (oComDimensionStyle.DualModeVerticalGap);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle. DualModeVerticalGap");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", "System.Double", ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.DualModeVerticalGap");
          }
        }
        return ReturnValue;
      }

      // Writes the gap unchanged; the log records the value via Double.ToString in the current
      // culture.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.DualModeVerticalGap", this);
          m_log.LogParameter("In", "System.Double", value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.DualModeVerticalGap = value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle. DualModeVerticalGap");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.DualModeVerticalGap");
        }
      }
    }
    /// <summary>
    /// Gets or sets the color to highlight dimensions that have been invalidated.
    /// </summary>
    public System.Drawing.Color ErrorColor
    {
      // Reads the error highlight colour, decoding the packed RGB integer through FromWin32 with
      // full alpha.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.ErrorColor", this);
        System.Drawing.Color ReturnValue = new System.Drawing.Color();
        // Olive is the fallback when the read does not complete.
        ReturnValue = System.Drawing.Color.Olive;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
          {
            // The cast to Int32 keeps the bit pattern that FromWin32 expects.
            Int32 iColor = (Int32)oComDimensionStyle.ErrorColor;
            ReturnValue = System.Drawing.ColorTranslator.FromWin32(iColor);
          }
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.ErrorColor");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            // Olive (128, 128, 0) logs as -8355840 in ARGB form.
            m_log.LogParameter("Return", ReturnValue.GetType().ToString(), ReturnValue.ToArgb().ToString());
            m_log.LogFunctionEnd("DimensionStyle.ErrorColor");
          }
        }
        return ReturnValue;
      }

      // Packs red, green and blue into the 24-bit form and writes it to the COM style, discarding
      // alpha.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.ErrorColor", this);
          m_log.LogParameter("In", value.GetType().ToString(), value.ToArgb().ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
          {
            byte red = value.R;
            byte green = value.G;
            byte blue = value.B;
            // Olive (R 128, G 128, B 0) packs to 0x008080, which is 32896.
            uint uColorValue = ((uint)blue << 16 | (uint)green << 8 | (uint)red) & 0xFFFFFF;
            oComDimensionStyle.ErrorColor = (Rad2d.ColorConstants)(Int32)uColorValue;
          }
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.ErrorColor");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.ErrorColor");
        }
      }
    }
    /// <summary>
    /// Gets or sets the font used by the dimension style.
    /// </summary>
    public string Font
    {
      // Returns the font name string the COM style reports, without validation.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.Font", this);
        // null is returned when the read does not complete, so callers must allow for a null font
        // name.
        string ReturnValue = null;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (oComDimensionStyle.Font);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.Font");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            // The string itself is passed to the logger, and it is null when the read failed.
            m_log.LogParameter("Return", "System.String", ReturnValue);
            m_log.LogFunctionEnd("DimensionStyle.Font");
          }
        }
        return ReturnValue;
      }

      // Passes the font name as given, including null or an empty string. No check against
      // installed fonts is made here.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.Font", this);
          // The name is logged as given, before any COM call.
          m_log.LogParameter("In", "System.String", value);
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.Font = value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.Font");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.Font");
        }
      }
    }
    /// <summary>
    /// Gets or sets the font style of the font used by the dimension style.
    /// </summary>
    public DimTextFontStyleConstants FontStyle
    {
      // Converts the interop font style to DimTextFontStyleConstants by numeric value.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.FontStyle", this);
        // igDimStyleNormalFont is the fallback when the read does not complete.
        DimTextFontStyleConstants ReturnValue = DimTextFontStyleConstants.igDimStyleFontNormal;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (DimTextFontStyleConstants)(oComDimensionStyle.FontStyle);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.FontStyle");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", ReturnValue.GetType().ToString(), ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.FontStyle");
          }
        }
        return ReturnValue;
      }

      // The value is cast by number to Rad2d.DimTextFontStyleConstants; combinations or undefined
      // numbers pass through unchecked.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.FontStyle", this);
          m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.FontStyle = (Rad2d.DimTextFontStyleConstants)value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.FontStyle");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.FontStyle");
        }
      }
    }
    /// <summary>
    /// Returns or sets the type of terminator that is to be automatically drawn for free space dimension origin points.
    /// </summary>
    public DimTermTypeConstants FreeSpaceTerminatorType
    {
      // Reads the free-space terminator type and maps it by number to DimTermTypeConstants.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.FreeSpaceTerminatorType", this);
        // igDimStyleTermMark is returned when the read does not complete; OriginTerminatorType and
        // TerminatorType share this default.
        DimTermTypeConstants ReturnValue = DimTermTypeConstants.igDimStyleTermMark;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (DimTermTypeConstants)(oComDimensionStyle.FreeSpaceTerminatorType);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.FreeSpaceTerminatorType");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", ReturnValue.GetType().ToString(), ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.FreeSpaceTerminatorType");
          }
        }
        return ReturnValue;
      }

      // Casts the value to Rad2d.DimTermTypeConstants by number before assignment.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.FreeSpaceTerminatorType", this);
          m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.FreeSpaceTerminatorType = (Rad2d.DimTermTypeConstants)value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.FreeSpaceTerminatorType");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.FreeSpaceTerminatorType");
        }
      }
    }
    /// <summary>
    /// Gets or sets the height of the text.
    /// </summary>
    public double Height
    {
      // Returns the COM text height as a double, unscaled by the wrapper.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.Height", this);
        // A zero height can mean a failed read, since zero is also the fallback.
        double ReturnValue = 0;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (oComDimensionStyle.Height);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.Height");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", "System.Double", ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.Height");
          }
        }
        return ReturnValue;
      }

      // Writes the height unchanged; zero or negative values are not filtered here.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.Height", this);
          m_log.LogParameter("In", "System.Double", value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.Height = value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.Height");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.Height");
        }
      }
    }
    /// <summary>
    /// Gets or sets the horizonatal gap between the grip box and the dimension text.
    /// </summary>
    public double HorizontalBoxGap
    {
      // Returns the COM horizontal box gap unchanged.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.HorizontalBoxGap", this);
        // Zero is the fallback when the read does not complete.
        double ReturnValue = 0;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = oComDimensionStyle.HorizontalBoxGap;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.HorizontalBoxGap");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", "System.Double", ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.HorizontalBoxGap");
          }
        }
        return ReturnValue;
      }

      // Writes the gap unchanged through one acquire, assign and release cycle.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.HorizontalBoxGap", this);
          m_log.LogParameter("In", "System.Double", value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.HorizontalBoxGap = value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.AboveGap");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.HorizontalBoxGap");
        }
      }
    }
    /// <summary>
    /// Gets or sets the leader line length.
    /// </summary>
    public double LeaderLineLength
    {
      // Reads the leader line length as a double without conversion.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.LeaderLineLength", this);
        // Zero is returned if the read does not complete and HandleRADError returns.
        double ReturnValue = 0;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (oComDimensionStyle.LeaderLineLength);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.LeaderLineLength");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", "System.Double", ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.LeaderLineLength");
          }
        }
        return ReturnValue;
      }

      // Sends the length to COM unchanged.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.LeaderLineLength", this);
          m_log.LogParameter("In", "System.Double", value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.LeaderLineLength = value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.LeaderLineLength");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.LeaderLineLength");
        }
      }
    }
    /// <summary>
    /// Gets or sets whether the leader line is to be attached to the origin or the center of the dimension text.
    /// </summary>
    public Boolean LineConnect
    {
      // Reads the line-connect flag as a bool.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.LineConnect", this);
        // false is the fallback when the read does not complete.
        Boolean ReturnValue = false;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (oComDimensionStyle.LineConnect);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.LineConnect");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", "System.Boolean", ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.LineConnect");
          }
        }
        return ReturnValue;
      }

      // Passes the flag unchanged to COM after logging it.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.LineConnect", this);
          m_log.LogParameter("In", "System.Boolean", value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.LineConnect = value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.LineConnect");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.LineConnect");
        }
      }
    }
    /// <summary>
    /// Gets or sets the spacing between the lines, as measured from the line centers.
    /// </summary>
    public double LineSpacing
    {
      // Returns the COM line spacing unchanged as a double.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.LineSpacing", this);
        // Zero is the fallback when the read does not complete.
        double ReturnValue = 0;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (oComDimensionStyle.LineSpacing);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.LineSpacing");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", "System.Double", ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.LineSpacing");
          }
        }
        return ReturnValue;
      }

      // Writes the spacing unchanged; no minimum is enforced here.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.LineSpacing", this);
          m_log.LogParameter("In", "System.Double", value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.LineSpacing = value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.LineSpacing");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.LineSpacing");
        }
      }
    }
    /// <summary>
    /// Gets or sets the width of the dimension line.
    /// </summary>
    public double LineWidth
    {
      // Returns the COM line width as a double with no unit conversion.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.LineWidth", this);
        // Zero is returned when the read does not complete.
        double ReturnValue = 0;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (oComDimensionStyle.LineWidth);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.LineWidth");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", "System.Double", ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.LineWidth");
          }
        }
        return ReturnValue;
      }

      // Writes the width unchanged through the usual acquisition pairing.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.LineWidth", this);
          m_log.LogParameter("In", "System.Double", value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.LineWidth = value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.LineWidth");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.LineWidth");
        }
      }
    }
    /// <summary>
    /// Gets or sets the maximum allowed value of subunits for the displayed text.
    /// </summary>
    public int MaximumSubunits
    {
      // Returns the COM subunit maximum as an int, the only integer property in this class.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.MaximumSubunits", this);
        // Zero is the fallback when the read does not complete.
        int ReturnValue = 0;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (oComDimensionStyle.MaximumSubunits);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.MaximumSubunits");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            // Logged with the type name System.Int32, matching the declared type.
            m_log.LogParameter("Return", "System.Int32", ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.MaximumSubunits");
          }
        }
        return ReturnValue;
      }

      // Passes the int straight to COM. Negative or zero values are not rejected here.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.MaximumSubunits", this);
          m_log.LogParameter("In", "System.Int32", value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.MaximumSubunits = value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.MaximumSubunits");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.MaximumSubunits");
        }
      }
    }
    /// <summary>
    /// Gets or sets the name of the dimension style.
    /// </summary>
    public string Name
    {
      // Reads the name reported by the COM style, which was itself found by looking up
      // m_sStyleName.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.Name", this);
        // null is returned when the read does not complete.
        string ReturnValue = null;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (oComDimensionStyle.Name);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.Name");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", "System.String", ReturnValue);
            m_log.LogFunctionEnd("DimensionStyle.Name");
          }
        }
        return ReturnValue;
      }

      // Writes the new name to the COM style as given, including null or an empty string.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.Name", this);
          m_log.LogParameter("In", "System.String", value);
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
          {
            oComDimensionStyle.Name = value;
            m_sStyleName = value;
          }
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.Name");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.Name");
        }
      }
    }
    /// <summary>
    /// Gets or sets the graphical enhancement to prefix dimensions of symmetrical tolerance within the tolerance text.
    /// </summary>
    public DimNTSTypeConstants NTSSymbol
    {
      // Converts the interop NTS symbol setting to DimNTSTypeConstants by number.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.NTSSymbol", this);
        // igDimStyleNTSNone is the fallback when the read does not complete.
        DimNTSTypeConstants ReturnValue = DimNTSTypeConstants.igDimStyleNTSNone;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (DimNTSTypeConstants)(oComDimensionStyle.NTSSymbol);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.NTSSymbol");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", ReturnValue.GetType().ToString(), ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.NTSSymbol");
          }
        }
        return ReturnValue;
      }

      // Casts the wrapper value to Rad2d.DimNTSTypeConstants by number before writing it.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.NTSSymbol", this);
          m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.NTSSymbol = (Rad2d.DimNTSTypeConstants)value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.NTSSymbol");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.NTSSymbol");
        }
      }
    }
    /// <summary>
    /// Gets or sets how leaders indicating offset origins are to be drawn.
    /// </summary>
    public DimOffsetLeaderTypeConstants OffsetLeaderType
    {
      // Maps the interop offset-leader type to DimOffsetLeaderTypeConstants by numeric value.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.OffsetLeaderType", this);
        // igDimStyleOffsetLdrBeforeTolerance is returned when the read does not complete.
        DimOffsetLeaderTypeConstants ReturnValue = DimOffsetLeaderTypeConstants.igDimStyleOffsetLdrBeforeTolerance;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (DimOffsetLeaderTypeConstants)(oComDimensionStyle.OffsetLeaderType);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.OffsetLeaderType");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", ReturnValue.GetType().ToString(), ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.OffsetLeaderType");
          }
        }
        return ReturnValue;
      }

      // The numeric cast to Rad2d.DimOffsetLeaderTypeConstants does not check that the value is a
      // defined member.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.OffsetLeaderType", this);
          m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.OffsetLeaderType = (Rad2d.DimOffsetLeaderTypeConstants)value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.OffsetLeaderType");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.OffsetLeaderType");
        }
      }
    }
    /// <summary>
    /// Gets or sets the type of terminator that appears at the dimension origin points.
    /// </summary>
    public DimTermTypeConstants OriginTerminatorType
    {
      // Reads the origin terminator type and converts it by number to DimTermTypeConstants, the
      // same enum used by TerminatorType and FreeSpaceTerminatorType.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.OriginTerminatorType", this);
        // igDimStyleTermMark is the fallback when the read does not complete.
        DimTermTypeConstants ReturnValue = DimTermTypeConstants.igDimStyleTermMark;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (DimTermTypeConstants)(oComDimensionStyle.OriginTerminatorType);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.OriginTerminatorType");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", ReturnValue.GetType().ToString(), ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.OriginTerminatorType");
          }
        }
        return ReturnValue;
      }

      // Casts by value to Rad2d.DimTermTypeConstants and assigns the result.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.OriginTerminatorType", this);
          m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.OriginTerminatorType = (Rad2d.DimTermTypeConstants)value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.OriginTerminatorType");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.OriginTerminatorType");
        }
      }
    }
    /// <summary>
    /// Gets or sets the gap between the dimension lines and the prefix and suffix texts not enclosed within delimiters.
    /// </summary>
    public double PrefixSuffixGap
    {
      // Returns the COM prefix and suffix gap unchanged.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.PrefixSuffixGap", this);
        // Zero is returned when the read does not complete.
        double ReturnValue = 0;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (oComDimensionStyle.PrefixSuffixGap);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.PrefixSuffixGap");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", "System.Double", ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.PrefixSuffixGap");
          }
        }
        return ReturnValue;
      }

      // Writes the gap unchanged to COM.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.PrefixSuffixGap", this);
          m_log.LogParameter("In", "System.Double", value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.PrefixSuffixGap = value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.PrefixSuffixGap");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.PrefixSuffixGap");
        }
      }
    }
    /// <summary>
    /// Gets or sets the primary units decimal precision.
    /// </summary>
    public DimDecimalRoundOffTypeConstants PrimaryDecimalRoundOff
    {
      // Converts the primary decimal round-off to DimDecimalRoundOffTypeConstants by number.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.PrimaryDecimalRoundOff", this);
        // igDimStyleDecimal_2 is the fallback here, which differs from the igDimStyleDecimal_01
        // default of the angular and secondary decimal getters.
        DimDecimalRoundOffTypeConstants ReturnValue = DimDecimalRoundOffTypeConstants.igDimStyleDecimal_2;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (DimDecimalRoundOffTypeConstants)(oComDimensionStyle.PrimaryDecimalRoundOff);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.PrimaryDecimalRoundOff");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", ReturnValue.GetType().ToString(), ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.PrimaryDecimalRoundOff");
          }
        }
        return ReturnValue;
      }

      // Casts the value to Rad2d.DimDecimalRoundOffTypeConstants by number and writes it.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.PrimaryDecimalRoundOff", this);
          m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.PrimaryDecimalRoundOff = (Rad2d.DimDecimalRoundOffTypeConstants)value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.PrimaryDecimalRoundOff");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.PrimaryDecimalRoundOff");
        }
      }
    }
    /// <summary>
    /// Gets or sets the primary fraction precision.
    /// </summary>
    public DimFractionRoundOffTypeConstants PrimaryFractionRoundOff
    {
      // Maps the primary fraction round-off by number to DimFractionRoundOffTypeConstants.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.PrimaryFractionRoundOff", this);
        // igDimStyleFraction_16 is returned when the read does not complete.
        DimFractionRoundOffTypeConstants ReturnValue = DimFractionRoundOffTypeConstants.igDimStyleFraction_16;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (DimFractionRoundOffTypeConstants)(oComDimensionStyle.PrimaryFractionRoundOff);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.PrimaryFractionRoundOff");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", ReturnValue.GetType().ToString(), ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.PrimaryFractionRoundOff");
          }
        }
        return ReturnValue;
      }

      // The numeric cast to Rad2d.DimFractionRoundOffTypeConstants passes undefined values through
      // unchanged.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.PrimaryFractionRoundOff", this);
          m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.PrimaryFractionRoundOff = (Rad2d.DimFractionRoundOffTypeConstants)value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.PrimaryFractionRoundOff");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.PrimaryFractionRoundOff");
        }
      }
    }
    /// <summary>
    /// Gets or sets whether a zero is to be displayed for integer values of the primary dimension units.
    /// </summary>
    public Boolean PrimaryLeadingZeros
    {
      // Reads the primary leading-zeros flag as a bool.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.PrimaryLeadingZeros", this);
        // false is the fallback when the read does not complete.
        Boolean ReturnValue = false;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (oComDimensionStyle.PrimaryLeadingZeros);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.PrimaryLeadingZeros");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", "System.Boolean", ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.PrimaryLeadingZeros");
          }
        }
        return ReturnValue;
      }

      // Passes the flag unchanged, one style lookup per assignment.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.PrimaryLeadingZeros", this);
          m_log.LogParameter("In", "System.Boolean", value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.PrimaryLeadingZeros = value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.PrimaryLeadingZeros");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.PrimaryLeadingZeros");
        }
      }
    }
    /// <summary>
    /// Gets or sets the primary dimension unit precision type.
    /// </summary>
    public DimRoundOffTypeConstants PrimaryRoundOffType
    {
      // Converts the primary round-off type to DimRoundOffTypeConstants by numeric value.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.PrimaryRoundOffType", this);
        // igDimStyleDecimal is the fallback when the read does not complete.
        DimRoundOffTypeConstants ReturnValue = DimRoundOffTypeConstants.igDimStyleDecimal;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (DimRoundOffTypeConstants)(oComDimensionStyle.PrimaryRoundOffType);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.PrimaryRoundOffType");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", ReturnValue.GetType().ToString(), ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.PrimaryRoundOffType");
          }
        }
        return ReturnValue;
      }

      // Casts to Rad2d.DimRoundOffTypeConstants by number before assignment.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.PrimaryRoundOffType", this);
          m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.PrimaryRoundOffType = (Rad2d.DimRoundOffTypeConstants)value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.PrimaryRoundOffType");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.PrimaryRoundOffType");
        }
      }
    }
    /// <summary>
    /// Gets or sets the subunit primary unit label.
    /// </summary>
    public string PrimarySubunitsLabel
    {
      // Returns the primary subunits label string from COM without trimming or checks.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.PrimarySubunitsLabel", this);
        // null is the fallback, so callers should allow for a null label.
        string ReturnValue = null;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (oComDimensionStyle.PrimarySubunitsLabel);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.PrimarySubunitsLabel");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", "System.String", ReturnValue);
            m_log.LogFunctionEnd("DimensionStyle.PrimarySubunitsLabel");
          }
        }
        return ReturnValue;
      }

      // Writes the label as given, null included.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.PrimarySubunitsLabel", this);
          m_log.LogParameter("In", "System.String", value);
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.PrimarySubunitsLabel = value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.PrimarySubunitsLabel");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.PrimarySubunitsLabel");
        }
      }
    }
    /// <summary>
    /// Gets or sets whether trailing zeros are to be displayed for the primary dimension units.
    /// </summary>
    public Boolean PrimaryTrailingZeros
    {
      // Reads the primary trailing-zeros flag as a bool.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.PrimaryTrailingZeros", this);
        // false is returned when the read does not complete.
        Boolean ReturnValue = false;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (oComDimensionStyle.PrimaryTrailingZeros);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.PrimaryTrailingZeros");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", "System.Boolean", ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.PrimaryTrailingZeros");
          }
        }
        return ReturnValue;
      }

      // Writes the flag unchanged to COM.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.PrimaryTrailingZeros", this);
          m_log.LogParameter("In", "System.Boolean", value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.PrimaryTrailingZeros = value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.PrimaryTrailingZeros");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.PrimaryTrailingZeros");
        }
      }
    }
    /// <summary>
    /// Gets or sets the primary unit label.
    /// </summary>
    public string PrimaryUnitLabel
    {
      // Returns the primary unit label string unchanged.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.PrimaryUnitLabel", this);
        // null is returned when the read does not complete.
        string ReturnValue = null;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (oComDimensionStyle.PrimaryUnitLabel);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.PrimaryUnitLabel");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", "System.String", ReturnValue);
            m_log.LogFunctionEnd("DimensionStyle.PrimaryUnitLabel");
          }
        }
        return ReturnValue;
      }

      // Passes the label through unchanged, including null or an empty string.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.PrimaryUnitLabel", this);
          m_log.LogParameter("In", "System.String", value);
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.PrimaryUnitLabel = value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.PrimaryUnitLabel");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.PrimaryUnitLabel");
        }
      }
    }
    /// <summary>
    /// Gets or sets the primary units.
    /// </summary>
    public DimLinearUnitConstants PrimaryUnits
    {
      // Converts the interop primary units to DimLinearUnitConstants by number.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.PrimaryUnits", this);
        // igDimStyleInch is the fallback when the read does not complete; SecondaryUnits uses the
        // same default.
        DimLinearUnitConstants ReturnValue = DimLinearUnitConstants.igDimStyleLinearInches;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (DimLinearUnitConstants)(oComDimensionStyle.PrimaryUnits);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.PrimaryUnits");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", ReturnValue.GetType().ToString(), ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.PrimaryUnits");
          }
        }
        return ReturnValue;
      }

      // Casts the wrapper value to Rad2d.DimLinearUnitConstants by number and assigns it.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.PrimaryUnits", this);
          m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.PrimaryUnits = (Rad2d.DimLinearUnitConstants)value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.PrimaryUnits");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.PrimaryUnits");
        }
      }
    }
    /// <summary>
    /// Gets or sets the angle of projection for the projection lines.
    /// </summary>
    public double ProjectionAngle
    {
      // Returns the COM projection angle as a double. The wrapper neither converts nor normalises
      // the angle.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.ProjectionAngle", this);
        // Zero is returned when the read does not complete.
        double ReturnValue = 0;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (oComDimensionStyle.ProjectionAngle);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.ProjectionAngle");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", "System.Double", ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.ProjectionAngle");
          }
        }
        return ReturnValue;
      }

      // Writes the angle unchanged; values outside any usual range are not wrapped or clamped
      // here.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.ProjectionAngle", this);
          m_log.LogParameter("In", "System.Double", value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.ProjectionAngle = value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.ProjectionAngle");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.ProjectionAngle");
        }
      }
    }
    /// <summary>
    /// Gets or sets the gap between the extension lines and the ends of the projection lines.
    /// </summary>
    public double ProjectionExtensionGap
    {
      // Returns the COM projection extension gap unchanged.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.ProjectionExtensionGap", this);
        // Zero is the fallback when the read does not complete.
        double ReturnValue = 0;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (oComDimensionStyle.ProjectionExtensionGap);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.ProjectionExtensionGap");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", "System.Double", ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.ProjectionExtensionGap");
          }
        }
        return ReturnValue;
      }

      // Writes the gap unchanged through a fresh acquisition.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.ProjectionExtensionGap", this);
          m_log.LogParameter("In", "System.Double", value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.ProjectionExtensionGap = value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.ProjectionExtensionGap");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.ProjectionExtensionGap");
        }
      }
    }
    /// <summary>
    /// Gets or sets how the projection lines are to be displayed.
    /// </summary>
    public DimProjDisplayTypeConstants ProjectionLineDisplay
    {
      // Maps the interop projection line display setting to DimProjDisplayTypeConstants by number.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.ProjectionLineDisplay", this);
        // igDimStyleProjLineNone is returned when the read does not complete.
        DimProjDisplayTypeConstants ReturnValue = DimProjDisplayTypeConstants.igDimStyleProjLineNone;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (DimProjDisplayTypeConstants)(oComDimensionStyle.ProjectionLineDisplay);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.ProjectionLineDisplay");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", ReturnValue.GetType().ToString(), ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.ProjectionLineDisplay");
          }
        }
        return ReturnValue;
      }

      // Casts by value to Rad2d.DimProjDisplayTypeConstants before assignment.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.ProjectionLineDisplay", this);
          m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.ProjectionLineDisplay = (Rad2d.DimProjDisplayTypeConstants)value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.ProjectionLineDisplay");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.ProjectionLineDisplay");
        }
      }
    }
    /// <summary>
    /// Gets or sets the gap between the dimension line and the origin of the projection line.
    /// </summary>
    public double ProjectionOffsetGap
    {
      // Returns the COM projection offset gap unchanged.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.ProjectionOffsetGap", this);
        // Zero is the fallback when the read does not complete.
        double ReturnValue = 0;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (oComDimensionStyle.ProjectionOffsetGap);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.ProjectionOffsetGap");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", "System.Double", ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.ProjectionOffsetGap");
          }
        }
        return ReturnValue;
      }

      // Writes the gap unchanged to COM.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.ProjectionOffsetGap", this);
          m_log.LogParameter("In", "System.Double", value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.ProjectionOffsetGap = value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.ProjectionOffsetGap");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.ProjectionOffsetGap");
        }
      }
    }
    /// <summary>
    /// Gets or sets whether the gap between the dimension lines and the extension projection lines is to be     
    /// measured as the shortest distance or as a horizontal distance.
    /// </summary>
    public Boolean ProjectionOffsetGapAlignment
    {
      // Reads the gap alignment setting, which is stored as a bool rather than an enum.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.ProjectionOffsetGapAlignment", this);
        // false is the fallback when the read does not complete.
        Boolean ReturnValue = false;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (oComDimensionStyle.ProjectionOffsetGapAlignment);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.ProjectionOffsetGapAlignment");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", "System.Boolean", ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.ProjectionOffsetGapAlignment");
          }
        }
        return ReturnValue;
      }

      // Passes the bool straight to COM.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.ProjectionOffsetGapAlignment", this);
          m_log.LogParameter("In", "System.Boolean", value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.ProjectionOffsetGapAlignment = value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.ProjectionOffsetGapAlignment");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.ProjectionOffsetGapAlignment");
        }
      }
    }
    /// <summary>
    /// Gets or sets the ratio property.
    /// </summary>
    public double Ratio
    {
      // Returns the COM ratio as a double without conversion.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.Ratio", this);
        // Zero is returned when the read does not complete, and it is not a valid ratio for most
        // uses of this property.
        double ReturnValue = 0;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (oComDimensionStyle.Ratio);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.Ratio");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", "System.Double", ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.Ratio");
          }
        }
        return ReturnValue;
      }

      // Writes the ratio unchanged; zero is not rejected here.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.Ratio", this);
          m_log.LogParameter("In", "System.Double", value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.Ratio = value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.Ratio");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.Ratio");
        }
      }
    }
    /// <summary>
    /// Gets or sets the precision type used to round off the actual dimension values.
    /// </summary>
    public DimRoundOffTypeConstants RoundOffType
    {
      // Converts the round-off type to DimRoundOffTypeConstants by numeric value.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.RoundOffType", this);
        // igDimStyleDecimal is the fallback when the read does not complete.
        DimRoundOffTypeConstants ReturnValue = DimRoundOffTypeConstants.igDimStyleDecimal;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (DimRoundOffTypeConstants)(oComDimensionStyle.RoundOffType);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.RoundOffType");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", ReturnValue.GetType().ToString(), ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.RoundOffType");
          }
        }
        return ReturnValue;
      }

      // Casts to Rad2d.DimRoundOffTypeConstants by number and writes it.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.RoundOffType", this);
          m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.RoundOffType = (Rad2d.DimRoundOffTypeConstants)value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.RoundOffType");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.RoundOffType");
        }
      }
    }
    /// <summary>
    /// Gets or sets the secondary units decimal precision.
    /// </summary>
    public DimDecimalRoundOffTypeConstants SecondaryDecimalRoundOff
    {
      // Maps the secondary decimal round-off by number to DimDecimalRoundOffTypeConstants.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.SecondaryDecimalRoundOff", this);
        // igDimStyleDecimal_01 is returned when the read does not complete, unlike the primary
        // getter's igDimStyleDecimal_2.
        DimDecimalRoundOffTypeConstants ReturnValue = DimDecimalRoundOffTypeConstants.igDimStyleDecimal_2;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (DimDecimalRoundOffTypeConstants)(oComDimensionStyle.SecondaryDecimalRoundOff);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.SecondaryDecimalRoundOff");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", ReturnValue.GetType().ToString(), ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.SecondaryDecimalRoundOff");
          }
        }
        return ReturnValue;
      }

      // Casts by value to Rad2d.DimDecimalRoundOffTypeConstants before assignment.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.SecondaryDecimalRoundOff", this);
          m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.SecondaryDecimalRoundOff = (Rad2d.DimDecimalRoundOffTypeConstants)value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.SecondaryDecimalRoundOff");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.SecondaryDecimalRoundOff");
        }
      }
    }
    /// <summary>
    /// Gets or sets the secondary fraction precision.
    /// </summary>
    public DimFractionRoundOffTypeConstants SecondaryFractionRoundOff
    {
      // Converts the secondary fraction round-off to DimFractionRoundOffTypeConstants by number.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.SecondaryFractionRoundOff", this);
        // igDimStyleFraction_16 is the fallback when the read does not complete.
        DimFractionRoundOffTypeConstants ReturnValue = DimFractionRoundOffTypeConstants.igDimStyleFraction_16;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (DimFractionRoundOffTypeConstants)(oComDimensionStyle.SecondaryFractionRoundOff);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.SecondaryFractionRoundOff");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", ReturnValue.GetType().ToString(), ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.SecondaryFractionRoundOff");
          }
        }
        return ReturnValue;
      }

      // The numeric cast to Rad2d.DimFractionRoundOffTypeConstants does not validate the value.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.SecondaryFractionRoundOff", this);
          m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.SecondaryFractionRoundOff = (Rad2d.DimFractionRoundOffTypeConstants)value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.SecondaryFractionRoundOff");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.SecondaryFractionRoundOff");
        }
      }
    }
    /// <summary>
    /// Gets or sets whether a zero is to be displayed for integer values of the secondary dimension units.
    /// </summary>
    public Boolean SecondaryLeadingZeros
    {
      // Reads the secondary leading-zeros flag as a bool.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.SecondaryLeadingZeros", this);
        // false is the fallback when the read does not complete.
        Boolean ReturnValue = false;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (oComDimensionStyle.SecondaryLeadingZeros);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.SecondaryFractionRoundOff");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", "System.Boolean", ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.SecondaryLeadingZeros");
          }
        }
        return ReturnValue;
      }

      // Writes the flag unchanged to COM.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.SecondaryLeadingZeros", this);
          m_log.LogParameter("In", "System.Boolean", value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.SecondaryLeadingZeros = value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.SecondaryFractionRoundOff");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.SecondaryLeadingZeros");
        }
      }
    }
    /// <summary>
    /// Gets or sets the secondary dimension unit round off type.
    /// </summary>
    public DimRoundOffTypeConstants SecondaryRoundOffType
    {
      // Maps the secondary round-off type by number to DimRoundOffTypeConstants.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.SecondaryRoundOffType", this);
        // igDimStyleDecimal is returned when the read does not complete.
        DimRoundOffTypeConstants ReturnValue = DimRoundOffTypeConstants.igDimStyleDecimal;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (DimRoundOffTypeConstants)(oComDimensionStyle.SecondaryRoundOffType);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.SecondaryRoundOffType");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", ReturnValue.GetType().ToString(), ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.SecondaryRoundOffType");
          }
        }
        return ReturnValue;
      }

      // Casts to Rad2d.DimRoundOffTypeConstants by number before writing.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.SecondaryRoundOffType", this);
          m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.SecondaryRoundOffType = (Rad2d.DimRoundOffTypeConstants)value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.SecondaryRoundOffType");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.SecondaryRoundOffType");
        }
      }
    }
    /// <summary>
    /// Gets or sets the subunit secondary unit label.
    /// </summary>
    public string SecondarySubunitsLabel
    {
      // Returns the secondary subunits label string unchanged.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.SecondarySubunitsLabel", this);
        // null is the fallback when the read does not complete.
        string ReturnValue = null;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (oComDimensionStyle.SecondarySubunitsLabel);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.AboveGap");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", "System.String", ReturnValue);
            m_log.LogFunctionEnd("DimensionStyle.SecondarySubunitsLabel");
          }
        }
        return ReturnValue;
      }

      // Writes the label as given, null included.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.SecondarySubunitsLabel", this);
          m_log.LogParameter("In", "System.String", value);
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.SecondarySubunitsLabel = value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.SecondarySubunitsLabel");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.SecondarySubunitsLabel");
        }
      }
    }
    /// <summary>
    /// Gets or sets whether trailing zeros are to be displayed for the secondary dimension units.
    /// </summary>
    public Boolean SecondaryTrailingZeros
    {
      // Reads the secondary trailing-zeros flag as a bool.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.SecondaryTrailingZeros", this);
        // false is returned when the read does not complete.
        Boolean ReturnValue = false;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (oComDimensionStyle.SecondaryTrailingZeros);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.SecondaryTrailingZeros");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", "System.Boolean", ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.SecondaryTrailingZeros");
          }
        }
        return ReturnValue;
      }

      // Passes the flag unchanged to COM.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.SecondaryTrailingZeros", this);
          m_log.LogParameter("In", "System.Boolean", value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.SecondaryTrailingZeros = value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.SecondaryTrailingZeros");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.SecondaryTrailingZeros");
        }
      }
    }
    /// <summary>
    /// Gets or sets the unit label.
    /// </summary>
    public string SecondaryUnitLabel
    {
      // Returns the secondary unit label string from COM.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.SecondaryUnitLabel", this);
        // null is the fallback when the read does not complete.
        string ReturnValue = null;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (oComDimensionStyle.SecondaryUnitLabel);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.SecondaryUnitLabel");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", "System.String", ReturnValue);
            m_log.LogFunctionEnd("DimensionStyle.SecondaryUnitLabel");
          }
        }
        return ReturnValue;
      }

      // Writes the label unchanged, including null or an empty string.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.SecondaryUnitLabel", this);
          m_log.LogParameter("In", "System.String", value);
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.SecondaryUnitLabel = value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.SecondaryUnitLabel");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.SecondaryUnitLabel");
        }
      }
    }
    /// <summary>
    /// Gets or sets the unit rounding mode for the secondary dimension units if other than the primary dimension units.
    /// </summary>
    public DimRoundOffTypeConstants SecondaryUnitRoundOff
    {
      // Converts the secondary unit round-off to DimRoundOffTypeConstants by number, the same enum
      // RoundOffType uses.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.SecondaryUnitRoundOff", this);
        // igDimStyleDecimal is the fallback when the read does not complete.
        DimRoundOffTypeConstants ReturnValue = DimRoundOffTypeConstants.igDimStyleDecimal;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (DimRoundOffTypeConstants)(oComDimensionStyle.SecondaryUnitRoundOff);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.SecondaryUnitRoundOff");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", ReturnValue.GetType().ToString(), ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.SecondaryUnitRoundOff");
          }
        }
        return ReturnValue;
      }

      // Casts the value by number to Rad2d.DimRoundOffTypeConstants and assigns it.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.SecondaryUnitRoundOff", this);
          m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.SecondaryUnitRoundOff = (Rad2d.DimRoundOffTypeConstants)value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.SecondaryUnitRoundOff");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.SecondaryUnitRoundOff");
        }
      }
    }
    /// <summary>
    /// Gets or sets the secondary units.
    /// </summary>
    public DimLinearUnitConstants SecondaryUnits
    {
      // Maps the interop secondary units to DimLinearUnitConstants by numeric value.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.SecondaryUnits", this);
        // igDimStyleInch is returned when the read does not complete.
        DimLinearUnitConstants ReturnValue = DimLinearUnitConstants.igDimStyleLinearInches;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (DimLinearUnitConstants)(oComDimensionStyle.SecondaryUnits);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.SecondaryUnits");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", ReturnValue.GetType().ToString(), ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.SecondaryUnits");
          }
        }
        return ReturnValue;
      }

      // Casts to Rad2d.DimLinearUnitConstants by number before assignment.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.SecondaryUnits", this);
          m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.SecondaryUnits = (Rad2d.DimLinearUnitConstants)value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.SecondaryUnits");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.SecondaryUnits");
        }
      }
    }
    /// <summary>
    /// Gets or sets the maximum allowed value of stack pitch between top and bottom limits of situations involving a tolerance stack.
    /// </summary>
    public double StackPitch
    {
      // Returns the COM stack pitch unchanged as a double.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.StackPitch", this);
        // Zero is the fallback when the read does not complete.
        double ReturnValue = 0;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (oComDimensionStyle.StackPitch);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.StackPitch");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", "System.Double", ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.StackPitch");
          }
        }
        return ReturnValue;
      }

      // Writes the pitch unchanged; no bound is applied here.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.StackPitch", this);
          m_log.LogParameter("In", "System.Double", value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.StackPitch = value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.StackPitch");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.StackPitch");
        }
      }
    }
    /// <summary>
    /// Gets or sets the gap between the symbol and the dimension text.
    /// </summary>
    public double SymbolGap
    {
      // Returns the COM symbol gap unchanged.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.SymbolGap", this);
        // Zero is returned when the read does not complete.
        double ReturnValue = 0;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (oComDimensionStyle.SymbolGap);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.SymbolGap");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", "System.Double", ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.SymbolGap");
          }
        }
        return ReturnValue;
      }

      // Writes the gap unchanged through the acquire and release pairing.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.SymbolGap", this);
          m_log.LogParameter("In", "System.Double", value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.SymbolGap = value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.AboveGap");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.SymbolGap");
        }
      }
    }
    /// <summary>
    /// Gets or sets where the graphical enhancements graphically completing the symbol are to be placed. 
    /// </summary>
    public DimSymbolPositionConstants SymbolPosition
    {
      // Converts the interop symbol position to DimSymbolPositionConstants by number.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.SymbolPosition", this);
        // igDimStyleSymbolInside is the fallback when the read does not complete.
        DimSymbolPositionConstants ReturnValue = DimSymbolPositionConstants.igDimStyleSymbolInside;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (DimSymbolPositionConstants)(oComDimensionStyle.SymbolPosition);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.SymbolPosition");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", ReturnValue.GetType().ToString(), ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.SymbolPosition");
          }
        }
        return ReturnValue;
      }

      // Casts by value to Rad2d.DimSymbolPositionConstants and writes it.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.SymbolPosition", this);
          m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.SymbolPosition = (Rad2d.DimSymbolPositionConstants)value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.SymbolPosition");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.SymbolPosition");
        }
      }
    }
    /// <summary>
    /// Gets or sets the type of terminator that is to be automatically drawn at the end of the dimension lines.
    /// </summary>
    public DimTermDisplayTypeConstants TerminatorDisplay
    {
      // Maps the interop terminator display setting to DimTermDisplayTypeConstants by numeric
      // value.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.TerminatorDisplay", this);
        // igDimStyleTermNone is returned when the read does not complete.
        DimTermDisplayTypeConstants ReturnValue = DimTermDisplayTypeConstants.igDimStyleTermNone;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (DimTermDisplayTypeConstants)(oComDimensionStyle.TerminatorDisplay);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.TerminatorDisplay");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", ReturnValue.GetType().ToString(), ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.TerminatorDisplay");
          }
        }
        return ReturnValue;
      }

      // Casts to Rad2d.DimTermDisplayTypeConstants by number; undefined values pass through
      // unchanged.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.TerminatorDisplay", this);
          m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.TerminatorDisplay = (Rad2d.DimTermDisplayTypeConstants)value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.TerminatorDisplay");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.TerminatorDisplay");
        }
      }
    }
    /// <summary>
    /// Gets or sets a value of the inside limit for terminators in the dimension style.
    /// </summary>
    public double TerminatorInsideLimit
    {
      // Returns the COM terminator inside limit as a double, unchanged.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.TerminatorInsideLimit", this);
        // Zero is the fallback when the read does not complete.
        double ReturnValue = 0;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (oComDimensionStyle.TerminatorInsideLimit);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.TerminatorInsideLimit");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", "System.Double", ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.TerminatorInsideLimit");
          }
        }
        return ReturnValue;
      }

      // Writes the limit unchanged to COM.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.TerminatorInsideLimit", this);
          m_log.LogParameter("In", "System.Double", value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.TerminatorInsideLimit = value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.TerminatorInsideLimit");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.TerminatorInsideLimit");
        }
      }
    }
    /// <summary>
    /// Gets or sets the value of the size of the terminator.
    /// </summary>
    public double TerminatorSize
    {
      // Returns the COM terminator size unchanged.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.TerminatorSize", this);
        // Zero is returned when the read does not complete.
        double ReturnValue = 0;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (oComDimensionStyle.TerminatorSize);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.TerminatorSize");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", "System.Double", ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.TerminatorSize");
          }
        }
        return ReturnValue;
      }

      // Writes the size unchanged; zero or negative sizes are not filtered here.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.TerminatorSize", this);
          m_log.LogParameter("In", "System.Double", value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.TerminatorSize = value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.TerminatorSize");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.TerminatorSize");
        }
      }
    }
    /// <summary>
    /// Gets or sets the type of terminator that appears at the end of the dimension line.
    /// </summary>
    public DimTermTypeConstants TerminatorType
    {
      // Converts the dimension-line terminator type to DimTermTypeConstants by number.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.TerminatorType", this);
        // igDimStyleTermMark is the fallback when the read does not complete.
        DimTermTypeConstants ReturnValue = DimTermTypeConstants.igDimStyleTermMark;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (DimTermTypeConstants)(oComDimensionStyle.TerminatorType);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.TerminatorType");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", ReturnValue.GetType().ToString(), ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.TerminatorType");
          }
        }
        return ReturnValue;
      }

      // Casts by value to Rad2d.DimTermTypeConstants before assignment.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.TerminatorType", this);
          m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.TerminatorType = (Rad2d.DimTermTypeConstants)value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.TerminatorType");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.TerminatorType");
        }
      }
    }
    /// <summary>
    /// Gets or sets the text clearance gap.
    /// </summary>
    public double TextClearanceGap
    {
      // Returns the COM text clearance gap unchanged.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.TextClearanceGap", this);
        // Zero is the fallback when the read does not complete.
        double ReturnValue = 0;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (oComDimensionStyle.TextClearanceGap);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.TextClearanceGap");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", "System.Double", ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.TextClearanceGap");
          }
        }
        return ReturnValue;
      }

      // Writes the gap unchanged through a fresh acquisition.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.TextClearanceGap", this);
          m_log.LogParameter("In", "System.Double", value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.TextClearanceGap = value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.TextClearanceGap");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.TextClearanceGap");
        }
      }
    }
    /// <summary>
    /// Gets or sets how text lines are to be oriented.
    /// </summary>
    public DimTextOrientationConstants TextOrientation
    {
      // Maps the interop text orientation to DimTextOrientationConstants by number.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.TextOrientation", this);
        // igDimStyleTextHorizontal is returned when the read does not complete.
        DimTextOrientationConstants ReturnValue = DimTextOrientationConstants.igDimStyleTextHorizontal;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (DimTextOrientationConstants)(oComDimensionStyle.TextOrientation);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.TextOrientation");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", ReturnValue.GetType().ToString(), ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.TextOrientation");
          }
        }
        return ReturnValue;
      }

      // Casts by value to Rad2d.DimTextOrientationConstants and writes it.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.TextOrientation", this);
          m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.TextOrientation = (Rad2d.DimTextOrientationConstants)value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.TextOrientation");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.TextOrientation");
        }
      }
    }
    /// <summary>
    /// Returns or sets how the dimension text is placed.
    /// </summary>
    public DimTextPositionConstants TextPosition
    {
      // Converts the interop text position to DimTextPositionConstants by numeric value.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.TextPosition", this);
        // The fallback is this enum's own igDimStyleTextHorizontal member, a different type from
        // the one TextOrientation uses.
        DimTextPositionConstants ReturnValue = DimTextPositionConstants.igDimStyleTextHorizontal;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (DimTextPositionConstants)(oComDimensionStyle.TextPosition);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.TextPosition");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", ReturnValue.GetType().ToString(), ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.TextPosition");
          }
        }
        return ReturnValue;
      }

      // Casts to Rad2d.DimTextPositionConstants by number before assignment.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.TextPosition", this);
          m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.TextPosition = (Rad2d.DimTextPositionConstants)value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.TextPosition");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.TextPosition");
        }
      }
    }
    /// <summary>
    /// Gets or sets the weight of the dimension text.
    /// </summary>
    public double TextWeight
    {
      // Returns the COM text weight as a double, unchanged.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.TextWeight", this);
        // Zero is the fallback when the read does not complete.
        double ReturnValue = 0;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (oComDimensionStyle.TextWeight);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.TextWeight");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", "System.Double", ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.TextWeight");
          }
        }
        return ReturnValue;
      }

      // Writes the weight unchanged to COM.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.TextWeight", this);
          m_log.LogParameter("In", "System.Double", value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.TextWeight = value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.TextWeight");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.TextWeight");
        }
      }
    }
    /// <summary>
    /// Gets or sets the distance between a datum dimension line and the texts that are placed at the bottom or top of the dimension  lines.
    /// </summary>
    public double VerticalBoxGap
    {
      // Returns the COM vertical box gap unchanged.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.VerticalBoxGap", this);
        // Zero is returned when the read does not complete.
        double ReturnValue = 0;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (oComDimensionStyle.VerticalBoxGap);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.VerticalBoxGap");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", "System.Double", ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.VerticalBoxGap");
          }
        }
        return ReturnValue;
      }

      // Writes the gap unchanged through one acquire and release cycle.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.VerticalBoxGap", this);
          m_log.LogParameter("In", "System.Double", value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.VerticalBoxGap = value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.VerticalBoxGap");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.VerticalBoxGap");
        }
      }
    }
    /// <summary>
    /// Gets or sets the horizontal gap between the grip box and the tolerance text.
    /// </summary>
    public double HorizontalToleranceGap
    {
      // Returns the COM horizontal tolerance gap unchanged.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.HorizontalToleranceGap", this);
        // Zero is the fallback when the read does not complete.
        double ReturnValue = 0;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (oComDimensionStyle.HorizontalToleranceGap);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.HorizontalToleranceGap");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", "System.Double", ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.HorizontalToleranceGap");
          }
        }
        return ReturnValue;
      }

      // Writes the gap unchanged to COM.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.HorizontalToleranceGap", this);
          m_log.LogParameter("In", "System.Double", value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.HorizontalToleranceGap = value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.HorizontalToleranceGap");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.HorizontalToleranceGap");
        }
      }
    }
    /// <summary>
    /// Gets or sets the tolerance height ratio.
    /// </summary>
    public double ToleranceHeightRatio
    {
      // Returns the COM tolerance height ratio as a double.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.ToleranceHeightRatio", this);
        // Zero is returned when the read does not complete.
        double ReturnValue = 0;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (oComDimensionStyle.ToleranceHeightRatio);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.ToleranceHeightRatio");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", "System.Double", ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.ToleranceHeightRatio");
          }
        }
        return ReturnValue;
      }

      // Writes the ratio unchanged; zero is not rejected here.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.ToleranceHeightRatio", this);
          m_log.LogParameter("In", "System.Double", value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.ToleranceHeightRatio = value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.ToleranceHeightRatio");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.ToleranceHeightRatio");
        }
      }
    }
    /// <summary>
    /// Gets or sets the width of the tolerance text.
    /// </summary>
    public double ToleranceWeight
    {
      // Returns the COM tolerance weight unchanged.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.ToleranceWeight", this);
        // Zero is the fallback when the read does not complete.
        double ReturnValue = 0;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (oComDimensionStyle.ToleranceWeight);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.ToleranceWeight");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", "System.Double", ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.ToleranceWeight");
          }
        }
        return ReturnValue;
      }

      // Writes the value unchanged through a fresh lookup by style name.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.ToleranceWeight", this);
          m_log.LogParameter("In", "System.Double", value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.ToleranceWeight = value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.ToleranceWeight");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.ToleranceWeight");
        }
      }
    }
    /// <summary>
    /// Gets or sets the vertical limit text gap.
    /// </summary>
    public double VerticalLimitsGap
    {
      // Returns the COM vertical limits gap unchanged.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.VerticalLimitsGap", this);
        // Zero is returned when the read does not complete.
        double ReturnValue = 0;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (oComDimensionStyle.VerticalLimitsGap);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.VerticalLimitsGap");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", "System.Double", ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.VerticalLimitsGap");
          }
        }
        return ReturnValue;
      }

      // Writes the gap unchanged to COM.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.VerticalLimitsGap", this);
          m_log.LogParameter("In", "System.Double", value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.VerticalLimitsGap = value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.VerticalLimitsGap");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.VerticalLimitsGap");
        }
      }
    }
    /// <summary>
    /// Gets or sets the vertical tolerance text gap.
    /// </summary>
    public double VerticalToleranceGap
    {
      // Returns the COM vertical tolerance gap unchanged.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.VerticalToleranceGap", this);
        // Zero is the fallback when the read does not complete.
        double ReturnValue = 0;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (oComDimensionStyle.VerticalToleranceGap);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.VerticalToleranceGap");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", "System.Double", ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.VerticalToleranceGap");
          }
        }
        return ReturnValue;
      }

      // Writes the gap unchanged through the usual pairing.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.VerticalToleranceGap", this);
          m_log.LogParameter("In", "System.Double", value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.VerticalToleranceGap = value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.VerticalToleranceGap");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.VerticalToleranceGap");
        }
      }
    }
    /// <summary>
    /// Gets or sets how the upper and lower limit texts are arranged in relation to each other.
    /// </summary>
    public DimLimitTextArrangmentConstants LimitTextArrangement
    {
      // Converts the interop limit text arrangement to DimLimitTextArrangmentConstants by number;
      // the enum names are used as spelled.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.LimitTextArrangement", this);
        // igDimStyleLimitBottom is returned when the read does not complete.
        DimLimitTextArrangmentConstants ReturnValue = DimLimitTextArrangmentConstants.igDimStyleLimitBottom;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (DimLimitTextArrangmentConstants)(oComDimensionStyle.LimitTextArrangement);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.LimitTextArrangement");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", ReturnValue.GetType().ToString(), ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.LimitTextArrangement");
          }
        }
        return ReturnValue;
      }

      // Casts by value to Rad2d.DimLimitTextArrangmentConstants before assignment.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.LimitTextArrangement", this);
          m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.LimitTextArrangement = (Rad2d.DimLimitTextArrangmentConstants)value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.LimitTextArrangement");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.LimitTextArrangement");
        }
      }
    }
    /// <summary>
    /// Gets or sets whether equivalent tolerance is to be displayed in secondary units.
    /// </summary>
    public Boolean SecondaryToleranceEquivalent
    {
      // Reads the secondary tolerance equivalent flag as a bool.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.SecondaryToleranceEquivalent", this);
        // false is the fallback when the read does not complete.
        Boolean ReturnValue = false;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (oComDimensionStyle.SecondaryToleranceEquivalent);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.SecondaryToleranceEquivalent");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", "System.Boolean", ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.SecondaryToleranceEquivalent");
          }
        }
        return ReturnValue;
      }

      // Passes the flag unchanged to COM.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.SecondaryToleranceEquivalent", this);
          m_log.LogParameter("In", "System.Boolean", value.ToString());
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.SecondaryToleranceEquivalent = value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.SecondaryToleranceEquivalent");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.SecondaryToleranceEquivalent");
        }
      }
    }
    /// <summary>
    /// Gets a description of the dimension style.
    /// </summary>
    public string Description
    {
      // Read-only: the COM description is fetched and logged, and no setter is offered.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.Description", this);
        // null is returned when the read does not complete.
        string ReturnValue = null;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (oComDimensionStyle.Description);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.Description");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", "System.String", ReturnValue);
            m_log.LogFunctionEnd("DimensionStyle.Description");
          }
        }
        return ReturnValue;
      }
    }
    /// <summary>
    /// Gets if the dimension style is editable or not.
    /// </summary>
    public Boolean IsEditable
    {
      // Read-only flag from COM. A false result may also be the fallback left by a failed read.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.IsEditable", this);
        // false is returned when the read does not complete, so a style reads as not editable
        // whenever the read fails.
        Boolean ReturnValue = false;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (oComDimensionStyle.IsEditable);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.IsEditable");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", "System.Boolean", ReturnValue.ToString());
            m_log.LogFunctionEnd("DimensionStyle.IsEditable");
          }
        }
        return ReturnValue;
      }
    }
    /// <summary>
    /// Gets or sets the name of the parent dimension style for this dimension style.
    /// </summary>
    public string Parent
    {
      // Returns the parent style's name as a plain string, not as a wrapper object.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.Parent", this);
        // null is the fallback when the read does not complete.
        string ReturnValue = null;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            ReturnValue = (oComDimensionStyle.Parent);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.Parent");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", "System.String", ReturnValue);
            m_log.LogFunctionEnd("DimensionStyle.Parent");
          }
        }
        return ReturnValue;
      }

      // Writes the parent name to COM as given; the name is not checked against the document's
      // styles here.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.Parent", this);
          m_log.LogParameter("In", "System.String", value);
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          if (oComDimensionStyle != null)
            oComDimensionStyle.Parent = value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.Parent");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.Parent");
        }
      }
    }
    /// <summary>
    /// Gets or sets the leader line type.
    /// </summary>
    public String LeaderLineType
    {
      // Maps to the COM property ViewLineType rather than to a property of the same name; both the
      // getter and the setter go through ViewLineType.
      get
      {

        if (m_bIsLogging == true)
          m_log.LogFunctionStart("DimensionStyle.LeaderLineType", this);
        // null is returned when the read does not complete.
        string ReturnValue = null;
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          // The wrapper name and the COM name differ here, unlike every other property in this
          // class.
          if (oComDimensionStyle != null)
            ReturnValue = (oComDimensionStyle.ViewLineType);
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.LeaderLineType");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
          {
            m_log.LogParameter("Return", "System.String", ReturnValue);
            m_log.LogFunctionEnd("DimensionStyle.LeaderLineType");
          }
        }
        return ReturnValue;
      }

      // Writes the line type name to ViewLineType as given, including null.
      set
      {
        if (m_bIsLogging == true)
        {
          m_log.LogFunctionStart("DimensionStyle.LeaderLineType", this);
          m_log.LogParameter("In", "System.String", value);
        }
        Rad2d.DimensionStyle oComDimensionStyle = null;

        try
        {
          oComDimensionStyle = ComRadObject;
          // This assignment targets ViewLineType; a search for LeaderLineType on the COM side will
          // not find it.
          if (oComDimensionStyle != null)
            oComDimensionStyle.ViewLineType = value;
        }
        catch (Exception ex)
        {
          HandleRADError(ex, "Error in getting DimensionStyle.LeaderLineType");
        }
        finally
        {
          this.ReleaseComDimensionStyle();
          if (m_bIsLogging == true)
            m_log.LogFunctionEnd("DimensionStyle.LeaderLineType");
        }
      }
    }
    #endregion
    #region Public Methods
    /// <summary>
    /// Runs Dispose(true), then suppresses finalization so that Dispose(false) is not run again
    /// later by the finalizer.
    /// </summary>
    internal override void Dispose()
    {
      this.Dispose(true);
      // Called only after disposal has finished without an exception escaping, so a failed
      // disposal still leaves the finalizer in place.
      GC.SuppressFinalize(this);
    }

    #endregion
    #region IDisposable Members

    /// <summary>
    /// Refuses to dispose while a COM style is still held, then runs the base disposal at most
    /// once, guarded by m_bDisposed.
    /// </summary>
    protected override void Dispose(Boolean bDisposing)
    {
      // A non-null field means a ComRadObject call has not been matched by
      // ReleaseComDimensionStyle. Disposal throws rather than discard the held reference.
      if (this.m_oComDimensionStyle != null)
        throw new Exceptions.RAD2dComObjNotReleased("LinearStyle being disposed COM object elevated.  m_oComDimensinStyle should be null.", m_log);

      // Repeat calls skip the body, so base.Dispose never runs twice.
      if (!m_bDisposed)
      {
        // bDisposing is true when called from Dispose() and false when called from the finalizer;
        // this class keeps no managed members of its own to free here.
        if (bDisposing)
        {
        }

        // The base disposal runs before the flag is set, so if it throws the flag stays false and
        // a later call will try again.
        base.Dispose(bDisposing);
        // Marks disposal complete; later calls only repeat the held-reference check above.
        m_bDisposed = true;
      }
    }
    #endregion
  }
}
