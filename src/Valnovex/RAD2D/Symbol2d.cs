/*
 * Exposes one placed drawing symbol to automation callers by forwarding each property and method
 * to the engine object held by the base class. That object is reached through ComRadSymbol2d,
 * which throws a stale-pointer error once the object is gone. Every member follows the same
 * sequence: log the entry and inputs when m_bIsLogging is set, make the engine call inside try,
 * send any exception to HandleError (or to HandleRADError with a context message), then log and
 * return the result. Returned engine objects become managed wrappers either by direct construction
 * or through ApplicationStarter.WrapperCacheManager. AttributeSets, LinearStyle and Relationships
 * are instead built from OIDRoadmap plus the cached persist key. DrawingObjects and
 * DrawingObjectsByType share one weakly held collection wrapper, which Dispose releases.
 */
using System;
using System.Collections.ObjectModel;
using System.Text;
using System.Drawing;
using System.Runtime.InteropServices;

using Valnovex.RAD2D.Interop.RAD2D;
using Valnovex.RAD2D.Exceptions;


namespace Valnovex.RAD2D
{
  /// <summary>
  /// Managed wrapper for a symbol instance. The constructor is internal, so code outside this
  /// assembly gets instances from other wrappers or from the wrapper cache rather than by creating
  /// them.
  /// </summary>
  public class Symbol2d : DrawingObjectBaseEx{

    //Fields
    private System.WeakReference m_oDrawingObjects = null;
    /// <summary>
    /// Set at the end of Dispose(bool), so the cleanup and the base call run only once even if
    /// Dispose is reached twice.
    /// </summary>
    private bool m_bDisposed = false;

    /// <summary>
    /// All state goes to the base: the engine object, its object type, the OID roadmap used later
    /// by the AttributeSets, LinearStyle and Relationships wrappers, and the read-only flag that
    /// ScaleObject checks before changing scale.
    /// </summary>
    internal Symbol2d(Valnovex.RAD2D.Interop.RAD2D.Symbol2d symbol2d, ObjectType radObjectType, string oidRoadmap, bool readOnlyFlag)
      : base(symbol2d, radObjectType, oidRoadmap, readOnlyFlag)
    {
    }
    /// <summary>
    /// Runs only when Dispose() was never called, because Dispose() suppresses finalization.
    /// Passing false skips the managed DrawingObjects cleanup, since that wrapper may already have
    /// been finalized itself.
    /// </summary>
    ~Symbol2d()
    {
      // Only the base-class cleanup happens on this path.
      this.Dispose(false);
    }
    /// <summary>
    /// Casts the base's engine object to the symbol interface on every access rather than caching
    /// it, so every member notices at once when the base no longer holds an object.
    /// </summary>
    private Valnovex.RAD2D.Interop.RAD2D.Symbol2d ComRadSymbol2d
    {
      get
      {
        Valnovex.RAD2D.Interop.RAD2D.Symbol2d oComObj = (Valnovex.RAD2D.Interop.RAD2D.Symbol2d)ComRadObject;
        // A null here means the base has released or never received its engine object. This
        // exception type passes through HandleError unchanged, so callers see it as is.
        if (oComObj == null)
        {
          throw new Rad2dStalePointerException("Symbol2d is invalid/stale.", m_log);
        }
        return oComObj;
      }
    }

    /// <summary>
    /// Lazily fetches and caches the engine's persistent key as an int. The key, with OIDRoadmap,
    /// identifies the symbol to the AttributeSets, LinearStyle and Relationships wrappers, so any
    /// failure here surfaces inside those getters.
    /// </summary>
    private int ComPersistKey
    {
      get
      {
        // Zero stands for "not fetched yet". A key that really parses to 0 is therefore requested
        // from the engine again on every access.
        if (m_iComPersistKey == 0)
        {
          string v = null;
          try
          {
            // The engine returns the key as a string through the Key indexed property.
            v = ComRadSymbol2d.get_Key(false);
          }
          catch
          {
            // The original engine error is discarded; callers see only this exception, with the
            // same message as the parse failure below.
            throw new Rad2dExpectedObjectIsNullException("Could not get PersistKey from Com Object", m_log);
          }
          // Example: a returned "1234" is stored as 1234 and later reads skip the engine call. A
          // returned "12a" fails TryParse and throws, leaving the cache at 0.
          if (!int.TryParse(v, out m_iComPersistKey))
          {
            throw new Rad2dExpectedObjectIsNullException("Could not get PersistKey from Com Object", m_log);
          }
        }
        return m_iComPersistKey;
      }
    }

    /// <summary>
    /// Central error path for most members: it logs the full exception text when logging is on and
    /// then always throws. For that reason, code after a catch block that calls it runs only when
    /// the engine call succeeded.
    /// </summary>
    private void HandleError(Exception e)
    {
      Type eType = e.GetType();
      if (m_bIsLogging)
      {
        m_log.LogException(e.ToString());
      }
      // The types are compared exactly, so only these two exception classes keep their identity. A
      // derived class of either would be wrapped below like any other error.
      if (eType == typeof(Rad2dStalePointerException))
      {
        throw e;
      }
      else if (eType == typeof(RAD2dNullReturned))
      {
        throw e;
      }

      // Everything else, including engine COM errors and cast failures, becomes a Rad2dException
      // carrying only the message text. The original exception type and stack are not attached.
      throw new Rad2dException(e.Message);
    }


    /// <summary>
    /// Returns the symbol's actions collection. A new Actions wrapper is built on every read, so
    /// two reads give two distinct wrapper objects.
    /// </summary>
    public Actions Actions{
      get{
        Actions rActions = null;
        if (m_bIsLogging)
        {
          m_log.LogFunctionStart("Symbol2d.Actions", this, 1);
        }

        Valnovex.RAD2D.Interop.RAD2D.Actions oActions = null;

        try
        {
          // The engine collection is wrapped directly with new, not looked up through the wrapper
          // cache.
          oActions = this.ComRadSymbol2d.Actions;
          rActions = new Actions(oActions);
          if (rActions == null)
          {
            throw new RAD2dNullReturned("Null Action returned", m_log);
          }
        }
        catch (Exception e)
        {
          HandleError(e);
        }

        if (m_bIsLogging)
        {
          m_log.LogParameter<Action>("Return", rActions);
          m_log.LogFunctionEnd("Symbol2d.Actions");
        }

        return rActions;
      }
    }

    /// <summary>
    /// Reads or sets the name of the representation the engine currently shows for this symbol.
    /// Unlike most members here, errors go to HandleRADError with a context message instead of
    /// HandleError.
    /// </summary>
    public string ActiveRepresentation
    {
      get
      {
        string val = null;
        if (m_bIsLogging)
        {
          m_log.LogFunctionStart("Symbol2d.ActiveRepresentation", this, 1);
        }
        try
        {
          // The engine string is returned unchanged; no check is made against RepresentationName
          // values.
          val = this.ComRadSymbol2d.ActiveRepresentation;
        }
        catch (Exception e)
        {
          HandleRADError(e, "Error in  Symbol2d.ActiveRepresentation");
        }

        if (m_bIsLogging)
        {
          m_log.LogParameter("Return", "System.String", val);
          m_log.LogFunctionEnd("Symbol2d.ActiveRepresentation");
        }

        return val;
      }
      set
      {
        if (m_bIsLogging)
        {
          m_log.LogFunctionStart("Symbol2d.ActiveRepresentation", this, 1);
          m_log.LogParameter("In", "System.String", value.ToString());
        }
        try
        {
          // The string is passed to the engine as given; any validation of the name happens on the
          // engine side.
          this.ComRadSymbol2d.ActiveRepresentation = value;
        }
        catch (Exception e)
        {
          HandleRADError(e, "Error in  Symbol2d.ActiveRepresentation");
        }

        if (m_bIsLogging)
        {
          m_log.LogFunctionEnd("Symbol2d.ActiveRepresentation");
        }
      }
    }

    /// <summary>
    /// Reads or sets the engine flag for rotation by constraints, passed straight through in both
    /// directions.
    /// </summary>
    public bool AllowRotationByConstraints
    {
      get
      {
        // The initial true is only a definite-assignment placeholder: a failed engine read throws
        // through HandleError instead of returning it.
        bool bRetVal = true;
        if (m_bIsLogging)
        {
          m_log.LogFunctionStart("Symbol2d.AllowRotationByConstraints", this, 1);
        }
        bRetVal = true;
        try
        {
          bRetVal = this.ComRadSymbol2d.AllowRotationByConstraints;
        }
        catch (Exception e)
        {
          HandleError (e);
        }
        if (m_bIsLogging)
        {
          m_log.LogParameter("Return", "System.Boolean", bRetVal.ToString());
          m_log.LogFunctionEnd("Symbol2d.AllowRotationByConstraints");
        }

        return bRetVal;
      }
      set
      {
        if (m_bIsLogging)
        {
          m_log.LogFunctionStart("Symbol2d.AllowRotationByConstraints", this, 1);
          m_log.LogParameter("In", "System.Boolean", value.ToString());
        }

        try
        {
          this.ComRadSymbol2d.AllowRotationByConstraints = value;
        }
        catch (Exception e)
        {
          HandleError (e);
        }

        if (m_bIsLogging)
        {
          m_log.LogFunctionEnd("Symbol2d.AllowRotationByConstraints");
        }
      }
    }

    /// <summary>
    /// Reads or sets the engine's alternate path string; the value is logged and forwarded without
    /// any checks.
    /// </summary>
    public string AlternatePath
    {
      get
      {
        string sRetVal = null;
        if (m_bIsLogging)
        {
          m_log.LogFunctionStart("Symbol2d.AlternatePath", this, 1);
        }

        sRetVal = null;
        try
        {
          sRetVal = this.ComRadSymbol2d.AlternatePath;
        }
        catch (Exception e)
        {
          HandleError (e);
        }

        if (m_bIsLogging)
        {
          m_log.LogParameter("Return", "System.String", sRetVal);
          m_log.LogFunctionEnd("Symbol2d.AlternatePath");
        }

        return sRetVal;
      }
      set
      {
        if (m_bIsLogging)
        {
          m_log.LogFunctionStart("Symbol2d.AlternatePath", this, 1);
          m_log.LogParameter("In", "System.String", value);
        }

        try
        {
          // Null or any other string goes to the engine unchanged; errors come back as
          // Rad2dException through HandleError.
          this.ComRadSymbol2d.AlternatePath = value;
        }
        catch (Exception e)
        {
          HandleError (e);
        }

        if (m_bIsLogging)
        {
          m_log.LogFunctionEnd("Symbol2d.AlternatePath");
        }
      }
    }

    /// <summary>
    /// Reads or sets the symbol's angle as a double. No normalisation or range check is done here,
    /// so the value reaches the engine exactly as given.
    /// </summary>
    public double Angle
    {
      get
      {
        double dRetVal = 0;
        if (m_bIsLogging)
        {
          m_log.LogFunctionStart("Symbol2d.Angle", this, 1);
        }
        dRetVal = 0;
        try
        {
          dRetVal = this.ComRadSymbol2d.Angle;
        }
        catch (Exception e)
        {
          HandleError (e);
        }
        if (m_bIsLogging)
        {
          m_log.LogParameter("Return", "System.Double", dRetVal.ToString());
          m_log.LogFunctionEnd("Symbol2d.Angle");
        }

        return dRetVal;
      }
      set
      {
        if (m_bIsLogging)
        {
          m_log.LogFunctionStart("Symbol2d.Angle", this, 1);
          m_log.LogParameter("In", "System.Double", value.ToString());
        }

        try
        {
          this.ComRadSymbol2d.Angle = value;
        }
        catch (Exception e)
        {
          HandleError (e);
        }

        if (m_bIsLogging)
        {
          m_log.LogFunctionEnd("Symbol2d.Angle");
        }
      }
    }

    /// <summary>
    /// Builds the attribute-set wrapper from OIDRoadmap, the cached persist key, the Document and
    /// the igSymbol2d type rather than asking the engine object. The log entry counter is 0 here,
    /// unlike the 1 used by most getters.
    /// </summary>
    public override AttributeSets AttributeSets
    {
      get
      {
        AttributeSets rRetVal = null;
        if (m_bIsLogging)
        {
          m_log.LogFunctionStart("Symbol2d.AttributeSets", this, 0);
        }
        try
        {
          // Reading ComPersistKey can trigger the lazy key fetch, so a key failure is reported
          // from this line.
          rRetVal = new AttributeSets(OIDRoadmap, ComPersistKey, Document, (Interop.RAD2D.ObjectType)ObjectType.igSymbol2d);
          if (rRetVal == null)
          {
            throw new RAD2dNullReturned("Null AttributeSets returned", m_log);
          }
        }
        catch (Exception e)
        {
          // Unlike HandleError, this catch logs even when m_bIsLogging is false, and it never lets
          // the original exception through.
          m_log.LogException(e.ToString());
          // Every failure, including a stale-pointer or key error, reaches the caller as
          // Rad2dInvalidComObject.
          throw new Rad2dInvalidComObject("oAttributeSets failed", m_log);
        }

        if (m_bIsLogging)
        {
          m_log.LogParameter<AttributeSet>("Return", rRetVal);
          m_log.LogFunctionEnd("Symbol2d.AttributeSets");
        }

        return rRetVal;
      }
    }

    /// <summary>
    /// Reads or sets the engine's Autophase flag with the usual log-call-handle sequence.
    /// </summary>
    public bool Autophase
    {
      get
      {
        bool bRetVal = false;
        if (m_bIsLogging)
        {
          m_log.LogFunctionStart("Symbol2d.Autophase", this, 1);
        }
        bRetVal = false;
        try
        {
          bRetVal = this.ComRadSymbol2d.Autophase;
        }
        catch (Exception e)
        {
          HandleError (e);
        }

        if (m_bIsLogging)
        {
          m_log.LogParameter("Return", "System.Boolean", bRetVal.ToString());
          m_log.LogFunctionEnd("Symbol2d.Autophase");
        }

        return bRetVal;
      }
      set
      {
        if (m_bIsLogging)
        {
          m_log.LogFunctionStart("Symbol2d.Autophase", this, 1);
          m_log.LogParameter("In", "System.Boolean", value.ToString());
        }
        try
        {
          this.ComRadSymbol2d.Autophase = value;
        }
        catch (Exception e)
        {
          HandleError (e);
        }

        if (m_bIsLogging)
        {
          m_log.LogFunctionEnd("Symbol2d.Autophase");
        }
      }
    }

    /// <summary>
    /// Read-only engine class string. When logging is on, the returned value is written to the log
    /// through ToString.
    /// </summary>
    public string Class
    {
      get
      {
        string sRetVal = null;
        if (m_bIsLogging)
        {
          m_log.LogFunctionStart("Symbol2d.Class", this, 1);
        }
        sRetVal = null;
        try
        {
          sRetVal = this.ComRadSymbol2d.Class;
        }
        catch (Exception e)
        {
          HandleError (e);
        }

        if (m_bIsLogging)
        {
          m_log.LogParameter("Return", "System.String", sRetVal.ToString());
          m_log.LogFunctionEnd("Symbol2d.Class");
        }

        return sRetVal;
      }
    }

    /// <summary>
    /// Reads or sets whether the engine reports the symbol's contents as locatable, forwarded
    /// unchanged in both directions.
    /// </summary>
    public bool ContentsLocatable
    {
      get
      {
        bool bRetVal = false;
        if (m_bIsLogging)
        {
          m_log.LogFunctionStart("Symbol2d.ContentsLocatable", this, 1);
        }
        bRetVal = false;
        try
        {
          bRetVal = this.ComRadSymbol2d.ContentsLocatable;

        }
        catch (Exception e)
        {
          HandleError (e);
        }

        if (m_bIsLogging)
        {
          m_log.LogParameter("Return", "System.Boolean", bRetVal.ToString());
          m_log.LogFunctionEnd("Symbol2d.ContentsLocatable");
        }

        return bRetVal;
      }
      set
      {
        if (m_bIsLogging)
        {
          m_log.LogFunctionStart("Symbol2d.ContentsLocatable", this, 1);
          m_log.LogParameter("In", "System.Boolean", value.ToString());
        }

        try
        {
          this.ComRadSymbol2d.ContentsLocatable = value;
        }
        catch (Exception e)
        {
          HandleError (e);
        }

        if (m_bIsLogging)
        {
          m_log.LogFunctionEnd("Symbol2d.ContentsLocatable");
        }
      }
    }

    /// <summary>
    /// Asks the engine to turn this symbol into a group and returns the group's managed wrapper.
    /// </summary>
    public Group Convert()
    {
      Group rRetVal = null;
      if (m_bIsLogging)
      {
        m_log.LogFunctionStart("Symbol2d.AllowRotationByConstraints", this, 1);
      }
      rRetVal = null;
      Valnovex.RAD2D.Interop.RAD2D.Group oGroup = null;
      try
      {
        // The returned engine group is resolved through WrapperCacheManager rather than by
        // constructing a new wrapper, unlike Actions or GetTransform.
        oGroup = this.ComRadSymbol2d.Convert();
        if (oGroup != null)
        {
          // If the cache hands back a wrapper that is not a Group, the cast throws
          // InvalidCastException, which HandleError turns into Rad2dException.
          rRetVal = (Group)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oGroup);
        }
        else
        {
          // A null engine result raises RAD2dNullReturned, which HandleError rethrows unchanged,
          // so callers can tell an empty result from an engine failure.
          throw new RAD2dNullReturned("Null Group returned", m_log);
        }

      }
      catch (Exception e)
      {
        HandleError (e);
      }
      if (m_bIsLogging)
      {
        m_log.LogParameter<DrawingObjectBase>("Return", rRetVal);
        m_log.LogFunctionEnd("Symbol2d.Convert");
      }

      return rRetVal;
    }

    /// <summary>
    /// Read-only dash-gap count from the engine, returned as an int.
    /// </summary>
    public int DashGapCount
    {
      get
      {
        int iRetVal = 1;
        if (m_bIsLogging)
        {
          m_log.LogFunctionStart("Symbol2d.DashGapCount", this, 1);
        }

        // The value 1 is a placeholder only; on failure HandleError throws before it could be
        // returned.
        iRetVal = 1;

        try
        {
          iRetVal = this.ComRadSymbol2d.DashGapCount;
        }
        catch (Exception e)
        {
          HandleError (e);
        }

        if (m_bIsLogging)
        {
          m_log.LogParameter("Return", "System.Int32", iRetVal.ToString());
          m_log.LogFunctionEnd("GroupStyle.DashGapCount");
        }

        return iRetVal;
      }
    }

    /// <summary>
    /// Reads or sets the dash style name; the string is forwarded without any lookup here.
    /// </summary>
    public string DashName
    {
      get
      {
        string sRetVal = null;
        if (m_bIsLogging)
        {
          m_log.LogFunctionStart("Symbol2d.DashName", this, 1);
        }
        sRetVal = null;
        try
        {
          sRetVal = this.ComRadSymbol2d.DashName;
        }
        catch (Exception e)
        {
          HandleError (e);
        }

        if (m_bIsLogging)
        {
          m_log.LogParameter("Return", "System.String", sRetVal);
          m_log.LogFunctionEnd("Symbol2d.DashName");
        }

        return sRetVal;
      }
      set
      {
        if (m_bIsLogging)
        {
          m_log.LogFunctionStart("Symbol2d.DashName", this, 1);
          m_log.LogParameter("In", "System.String", value);
        }
        try
        {
          this.ComRadSymbol2d.DashName = value;
        }
        catch (Exception e)
        {
          HandleError (e);
        }

        if (m_bIsLogging)
        {
          m_log.LogFunctionEnd("Symbol2d.DashName");
        }
      }
    }

    /// <summary>
    /// Reads or sets the dash stroke percentage. There is no range check, so a value such as 150 or
    /// -5 reaches the engine as given.
    /// </summary>
    public double DashStrokePercent
    {
      get
      {
        double dRetVal = 0;
        if (m_bIsLogging)
        {
          m_log.LogFunctionStart("Symbol2d.DashStrokePercent", this, 1);
        }
        dRetVal = 0;
        try
        {
          dRetVal = this.ComRadSymbol2d.DashStrokePercent;
        }
        catch (Exception e)
        {
          HandleError (e);
        }

        if (m_bIsLogging)
        {
          m_log.LogParameter("Return", "System.Double", dRetVal.ToString());
          m_log.LogFunctionEnd("Symbol2d.DashStrokePercent");
        }

        return dRetVal;
      }
      set
      {
        if (m_bIsLogging)
        {
          m_log.LogFunctionStart("Symbol2d.DashStrokePercent", this, 1);
          m_log.LogParameter("In", "System.Double", value.ToString());
        }

        try
        {
          this.ComRadSymbol2d.DashStrokePercent = value;
        }
        catch (Exception e)
        {
          HandleError (e);
        }

        if (m_bIsLogging)
        {
          m_log.LogFunctionEnd("Symbol2d.AllowRotationByConstraints");
        }
      }
    }

    /// <summary>
    /// Read-only definition name. Unlike the other getters, the returned value is not written to
    /// the log.
    /// </summary>
    public string DefinitionName
    {
      get
      {
        string sRetVal = null;
        if (m_bIsLogging)
        {
          m_log.LogFunctionStart("Symbol2d.DefinitionName", this, 1);
        }
        sRetVal = null;
        try
        {
          sRetVal = this.ComRadSymbol2d.DefinitionName;
        }
        catch (Exception e)
        {
          HandleError (e);
        }

        if (m_bIsLogging)
        {
          m_log.LogFunctionEnd("Symbol2d.DefinitionName");
        }

        return sRetVal;
      }
    }

    /// <summary>
    /// Runs an engine verb by number. Called with no argument, the default 0 is sent, and overload
    /// resolution always picks this version over the string one.
    /// </summary>
    public void DoVerb (int verb= 0)
    {
      if (m_bIsLogging)
      {
        m_log.LogFunctionStart("Symbol2d.DoVerb", this, 1);
        m_log.LogParameter("In", verb);
      }

      try
      {
        // Errors go to HandleRADError with an empty context message rather than to HandleError.
        this.ComRadSymbol2d.DoVerb(verb);
      }
      catch (Exception e)
      {
        HandleRADError (e, "");
      }

      if (m_bIsLogging)
      {
        m_log.LogFunctionEnd("Symbol2d.DoVerb");

      }
    }

    /// <summary>
    /// String overload: DoVerb("name") binds here and forwards the text unchanged to the engine's
    /// DoVerb.
    /// </summary>
    public void DoVerb(string verb)
    {
    if (m_bIsLogging)
    {
        m_log.LogFunctionStart("SmartFrame2d.DoVerb", this, 1);
        m_log.LogParameter("In", verb);
      }
      try
      {
        this.ComRadSymbol2d.DoVerb(verb);
      }
      catch (Exception e)
      {
        HandleRADError (e, "");
      }

      if (m_bIsLogging)
      {
        m_log.LogFunctionEnd("SmartFrame2d.DoVerb");
      }
    }

    /// <summary>
    /// Returns the collection of drawing objects inside the symbol. The wrapper is cached weakly in
    /// m_oDrawingObjects and reused while some caller still holds it.
    /// </summary>
    public DrawingObjects DrawingObjects
    {
      get{

        Valnovex.RAD2D.Interop.RAD2D.DrawingObjects oDrawingObjects;
        DrawingObjects oDrawingObjectsWrapper = null;

        if (m_bIsLogging)
        {
          m_log.LogFunctionStart("Symbol2d.DrawingObjects", this, 1);
        }
        try{
           
          // The engine is asked only when no wrapper was ever built or the collector has reclaimed
          // the last one. Otherwise the existing wrapper is returned without any engine call.
          if (m_oDrawingObjects != null)
          {
            oDrawingObjectsWrapper = (DrawingObjects)m_oDrawingObjects.Target;
          }
          if (oDrawingObjectsWrapper == null)
          {
            oDrawingObjects = this.ComRadSymbol2d.DrawingObjects;
            if (oDrawingObjects == null)
            {
              // A null engine collection becomes RAD2dComFailure, which HandleRADError receives
              // together with the context text.
              throw new RAD2dComFailure("Failed to get the ComObject", m_log);
            }
            // The new wrapper is referenced only weakly here; the reference returned to the caller
            // is what keeps it alive.
            oDrawingObjectsWrapper = new DrawingObjects(oDrawingObjects);
            m_oDrawingObjects = new System.WeakReference(oDrawingObjectsWrapper);
          }
        }
        catch (Exception e)
        {
          HandleRADError (e, "Error in getting Symbol2d.DrawingObjects value.");
        }

        if (m_bIsLogging)
        {
          m_log.LogParameter("Return", oDrawingObjectsWrapper);
          m_log.LogFunctionEnd("Symbol2d.DrawingObjects");

        }

        // Returns the wrapper built or found above.
        return oDrawingObjectsWrapper;
      }
    }


    /// <summary>
    /// Fetches only the drawing objects of one type. The result is not kept in the shared weak
    /// reference, so a following DrawingObjects read still returns all the drawing objects.
    /// </summary>
    public DrawingObjects DrawingObjectsByType(ObjectType Type)
    {
      
      Valnovex.RAD2D.Interop.RAD2D.DrawingObjects oDrawingObjects;
      DrawingObjects oDrawingObjectsWrapper = null;

      if (m_bIsLogging)
      {
        m_log.LogFunctionStart("Symbol2d.DrawingObjectsByType", this, 1);
        // Logs the enum's runtime type name and its member name as the input.
        m_log.LogParameter("In",Type.GetType().ToString(), Type.ToString());
      }
      oDrawingObjects = null;
      try
      {
        // The managed enum is sent to the engine as its underlying int value.
        oDrawingObjects = this.ComRadSymbol2d.DrawingObjectsByType((int)Type);
        if (oDrawingObjects != null)
        {
          oDrawingObjectsWrapper = new DrawingObjects(oDrawingObjects);
        }
        else if (m_oDrawingObjects != null)
        {
          oDrawingObjectsWrapper = (DrawingObjects)m_oDrawingObjects.Target;
        }
        if (oDrawingObjectsWrapper == null)
        {
          throw new RAD2dNullReturned("Null DrawingObjects returned", m_log);
        }
      }
      catch (Exception e)
      {
        HandleError (e);
      }
      if (m_bIsLogging)
      {
        m_log.LogFunctionEnd("Symbol2d.DrawingObjectsByType");

      }

      return oDrawingObjectsWrapper;
    }


    /// <summary>
    /// Reads the dash and gap lengths from the engine. When logging is on, Dashes must be non-null
    /// and hold at least DashCount elements, because the loop below indexes it before the call and
    /// outside the try.
    /// </summary>
    public void GetDashGap(int DashCount, ref double[] Dashes)
    {
      if (m_bIsLogging)
      {
        m_log.LogFunctionStart("Symbol2d.GetDashGap", this, 1);
        m_log.LogParameter("In", "System.Int32", DashCount.ToString());

        for (int i = 0; i<DashCount; i++)
        {
          // These are the caller's incoming values, logged before the engine overwrites the array
          // reference.
          m_log.LogParameter("In", "System.Double", Dashes[i].ToString());
        }
      }

      try
      {
        // The engine hands back its own array through the out argument, which replaces the
        // caller's reference. For example, a caller passing a new double[4] with DashCount 4
        // receives the engine's array in its place.
        this.ComRadSymbol2d.GetDashGap(DashCount, out Dashes);
      }
      catch (Exception e)
      {
        HandleError (e);
      }

      if (m_bIsLogging)
      {
        m_log.LogFunctionEnd("Symbol2d.GetDashGap");
      }
    }

    /// <summary>
    /// Returns the symbol's geometry as managed geometry wrappers. The collection is handed back
    /// boxed in oOutputObjects as a Collection&lt;RADObject&gt;, so callers must cast it;
    /// NumObjects is whatever count the engine reports.
    /// </summary>
    public void GetGeometryServiceObjects(out int NumObjects, out object oOutputObjects)
    {
      if (m_bIsLogging)
      {
        m_log.LogFunctionStart("Symbol2d.GetGeometryServiceObjects", this, 1);
      }

      // Outs are assigned up front because C# requires it and HandleError may throw before the
      // engine call fills them.
      NumObjects = 0;

      Collection<RADObject> vRADObjects = null;

      object[] vDOs = new object[0];

      oOutputObjects = null;
      object oDO = null;
      RADObject radObject = null;

      try
      {
        DO[] vDos = new DO[0];
        // This seed array only satisfies the interop call; the engine's out value replaces it. A
        // result that is not an object[] makes the cast below throw, and the caller then receives
        // a Rad2dException.
        object oDOTemp = vDos;

        this.ComRadSymbol2d.GetGeometryServiceObjects(out NumObjects, out oDOTemp);
        vDOs = (object[])oDOTemp;

        vRADObjects = new Collection<RADObject>();
        foreach (object nextDO in vDOs)
        {
          oDO = nextDO;

          // Each element's Type is read through late binding, because the elements arrive as plain
          // objects of different interop types.
          ObjectType eGeometryType = (ObjectType)((dynamic)oDO).Type;

          // The engine type picks the wrapper class. For example, an element whose Type is
          // igCircle2d is cast to the interop CircleGeometry2d and wrapped as a managed
          // CircleGeometry2d.
          if (eGeometryType == ObjectType.igArc2d)
          {
            radObject = new ArcGeometry2d((Valnovex.RAD2D.Interop.RAD2D.ArcGeometry2d)oDO);
          }
          else if (eGeometryType == ObjectType.igBsplineCurve2d)
          {
            radObject = new BSplineCurveGeometry2d((Valnovex.RAD2D.Interop.RAD2D.BSplineCurveGeometry2d)oDO);
          }
          else if (eGeometryType == ObjectType.igCircle2d)
          {
            radObject = new CircleGeometry2d((Valnovex.RAD2D.Interop.RAD2D.CircleGeometry2d)oDO);
          }
          else if (eGeometryType == ObjectType.igEllipse2d)
          {
            radObject = new EllipseGeometry2d((Valnovex.RAD2D.Interop.RAD2D.EllipseGeometry2d)oDO);
          }
          else if (eGeometryType == ObjectType.igEllipticalArc2d)
          {
            radObject = new EllipticalArcGeometry2d((Valnovex.RAD2D.Interop.RAD2D.EllipticalArcGeometry2d)oDO);
          }
          else if (eGeometryType == ObjectType.igLine2d)
          {
            radObject = new LineGeometry2d((Valnovex.RAD2D.Interop.RAD2D.LineGeometry2d)oDO);
          }
          else if (eGeometryType == ObjectType.igLineString2d)
          {
            radObject = new LineStringGeometry2d((Valnovex.RAD2D.Interop.RAD2D.LineStringGeometry2d)oDO);
          }
          else if (eGeometryType == ObjectType.igRectangle2d)
          {
            radObject = new RectangleGeometry2d((Valnovex.RAD2D.Interop.RAD2D.RectangleGeometry2d)oDO);
          }
          else if (eGeometryType == ObjectType.igTextNode2d)
          {
            // Elements of type igTextNode2d are cast to and wrapped as PointGeometry2d.
            radObject = new PointGeometry2d((Valnovex.RAD2D.Interop.RAD2D.PointGeometry2d)oDO); 
          }
          else
          {
            // One unrecognised element aborts the whole call, so nothing partial is returned.
            // Rad2dInvalidClass is not one of HandleError's pass-through types, so callers receive
            // a Rad2dException.
            throw new Rad2dInvalidClass("Failed to get the accurate Geometry Object", m_log);
          }
          vRADObjects.Add(radObject);
        }

        if (vRADObjects == null)
        {
          throw new RAD2dNullReturned("Could not return a valid DrawingObjectBase Collection Object.", m_log);
        }
        // The output is assigned only after every element has been wrapped.
        oOutputObjects = vRADObjects;
      }
      catch (Exception e)
      {
        HandleError (e);
      }

      if (m_bIsLogging)
      {
        m_log.LogFunctionEnd("Symbol2d.GetGeometryServiceObjects");
      }
    }

    /// <summary>
    /// Returns the symbol's initial range as four doubles from the engine. Each out is zeroed first
    /// so all four are definitely assigned before the call.
    /// </summary>
    public void GetInitialRange(out double XMinimum, out double YMinimum, out double XMaximum, out double YMaximum)
    {
      if (m_bIsLogging)
      {
        m_log.LogFunctionStart("Symbol2d.GetInitialRange", this, 4);
      }

      XMinimum = 0;
      YMinimum = 0;
      XMaximum = 0;
      YMaximum = 0;
      try
      {
        Valnovex.RAD2D.Interop.RAD2D.Symbol2d oComObj = ComRadSymbol2d;
        // The engine writes the four values directly into the caller's outs.
        oComObj.GetInitialRange(out XMinimum, out YMinimum, out XMaximum, out YMaximum);
      }
      catch (Exception e)
      {
        HandleError (e);
      }
      if (m_bIsLogging)
      {
        m_log.LogParameter("Out", "System.Double", XMinimum.ToString());
        m_log.LogParameter("Out", "System.Double", YMinimum.ToString());
        m_log.LogParameter("Out", "System.Double", XMaximum.ToString());
        m_log.LogParameter("Out", "System.Double", YMaximum.ToString());

        m_log.LogFunctionEnd("Symbol2d.GetInitialRange");
      }
    }

    /// <summary>
    /// Returns one key point with its coordinates and its key-point and handle kinds. The engine's
    /// enums are converted to the managed enums by numeric value.
    /// </summary>
    public override void GetKeyPoint(int index, out double x, out double y, out double z, out KeyPointType KeyPointType, out HandleType HandleType)
    {
      Valnovex.RAD2D.Interop.RAD2D.KeyPointType oNativeKeyPointType;
      Valnovex.RAD2D.Interop.RAD2D.HandleType oNativeHandleType;

      if (m_bIsLogging)
      {
        m_log.LogFunctionStart("Symbol2d.GetKeyPoint", this, 6);
        m_log.LogParameter("In", "System.Int32", index.ToString());
      }


      x = 0;
      y = 0;
      z = 0;
      // Placeholders that only satisfy definite assignment; a failed call throws through
      // HandleError before they could be returned.
      KeyPointType = KeyPointType.igKeyPointCallback;
      HandleType = HandleType.igHandleNone;

      try
      {
        this.ComRadSymbol2d.GetKeyPoint(index, out x, out y, out z, out oNativeKeyPointType, out oNativeHandleType);
        // These casts keep the underlying number, so the managed enums must use the same values as
        // the interop ones.
        KeyPointType = (KeyPointType)oNativeKeyPointType;
        HandleType = (HandleType)oNativeHandleType;
      }
      catch (Exception e)
      {
        HandleError (e);
      }

      if (m_bIsLogging)
      {
        m_log.LogParameter("Out", "System.Double", x.ToString());
        m_log.LogParameter("Out", "System.Double", y.ToString());
        m_log.LogParameter("Out", "System.Double", z.ToString());
        m_log.LogParameter("Out",KeyPointType.GetType().ToString(), KeyPointType.ToString());
        m_log.LogParameter("Out",HandleType.GetType().ToString(), HandleType.ToString());

        m_log.LogFunctionEnd("Symbol2d.GetKeyPoint");

      }
    }

    /// <summary>
    /// Looks up a member object by its integer key and returns its managed wrapper as object, so
    /// callers cast it to the type they expect. GetMemberKey asks the engine the other way, from
    /// member to key.
    /// </summary>
    public object GetMemberFromKey(int MemberKey)
    {
      object rVal = null;

      if (m_bIsLogging)
      {
        m_log.LogFunctionStart("Symbol2d.SmartFrame2d", this, 2);
        m_log.LogParameter("In", "System.Int32", MemberKey.ToString());
      }
      rVal = null;
      try
      {
        Valnovex.RAD2D.Interop.RAD2D.Symbol2d oComObj = ComRadSymbol2d;

        object oDO = oComObj.GetMemberFromKey(MemberKey);
        // The engine object is resolved through WrapperCacheManager rather than wrapped with new.
        rVal = ApplicationStarter.WrapperCacheManager.GetWrappedObject(oDO);

        if (rVal == null)
        {
          // A null wrapper raises RAD2dNullReturned, which HandleError lets through unchanged.
          throw new RAD2dNullReturned("Null Object returned", m_log);
        }
      }
      catch (Exception e)
      {
        HandleError (e);
      }

      if (m_bIsLogging)
      {
        m_log.LogParameter("Return", rVal);
        m_log.LogFunctionEnd("Symbol2d.GetMemberFromKey");
      }

      return rVal;
    }

    /// <summary>
    /// Returns the engine's integer key for a member. The member must be a DrawingObjectBase
    /// wrapper; any other object fails the cast and comes back as Rad2dException.
    /// </summary>
    public int GetMemberKey(object member)
    {
      Valnovex.RAD2D.Interop.RAD2D.Symbol2d oComObj = null;
      object comObject = null;
      int iMemberKey = 0;
      if (m_bIsLogging)
      {
        m_log.LogFunctionStart("Symbol2d.GetMemberKey", this, 0);
      }

      try
      {
        DrawingObjectBase drawingObject = (DrawingObjectBase)member;
        // The engine receives the wrapper's inner engine object, not the managed wrapper itself.
        comObject = drawingObject.ComRadObject;
        oComObj = ComRadSymbol2d;
        iMemberKey = oComObj.GetMemberKey(comObject);
      }
      catch (Exception e)
      {
        HandleError (e);
      }

      if (m_bIsLogging)
      {
        m_log.LogFunctionEnd("Symbol2d.GetMemberKey");
      }

      return iMemberKey;
    }

    /// <summary>
    /// Returns the symbol's origin as x and y, zeroed first for definite assignment and then filled
    /// by the engine.
    /// </summary>
    public void GetOrigin(out double x, out double y)
    {
      if (m_bIsLogging)
      {
        m_log.LogFunctionStart("Symbol2d.GetOrigin", this, 2);
      }
      x = 0;
      y = 0;
      try
      {
        Valnovex.RAD2D.Interop.RAD2D.Symbol2d oComObj = ComRadSymbol2d;
        oComObj.GetOrigin(out x, out y);
      }
      catch (Exception e)
      {
        HandleError (e);
      }

      if (m_bIsLogging)
      {
        m_log.LogParameter("Out", "System.Double", x.ToString());
        m_log.LogParameter("Out", "System.Double", y.ToString());
        m_log.LogFunctionEnd("Symbol2d.GetOrigin");
      }
    }
    /// <summary>
    /// Returns four rotation values from the engine in the order of the outs. SetRotations sends
    /// the same four values in the same order.
    /// </summary>
    public void GetRotations(out double Xx, out double Xy, out double Yx, out double Yy){
      if (m_bIsLogging)
      {
        m_log.LogFunctionStart("Symbol2d.GetRotations", this, 4);
      }
      Xx = 0;
      Xy = 0;
      Yx = 0;
      Yy = 0;


      try
      {
        this.ComRadSymbol2d.GetRotations(out Xx, out Xy, out Yx, out Yy);
      }
      catch (Exception e)
      {
        HandleError (e);
      }

      if (m_bIsLogging)
      {
        m_log.LogParameter("Out", "System.Double", Xx.ToString());
        m_log.LogParameter("Out", "System.Double", Xy.ToString());
        m_log.LogParameter("Out", "System.Double", Yx.ToString());
        m_log.LogParameter("Out", "System.Double", Yy.ToString());
        m_log.LogFunctionEnd("Symbol2d.GetRotations");
      }
    }

    /// <summary>
    /// Returns the engine transform in a newly constructed Transform wrapper; no wrapper is cached
    /// between calls.
    /// </summary>
    public Transform GetTransform()
    {
      Transform rRetVal = null;
      if (m_bIsLogging)
      {
        m_log.LogFunctionStart("Symbol2d.GetTransform", this, 1);
      }
      rRetVal = null;
      Valnovex.RAD2D.Interop.RAD2D.Transform oTransform = null;

      try
      {
        oTransform = this.ComRadSymbol2d.GetTransform();
        if (oTransform != null)
        {
          rRetVal = new Transform(oTransform);
        }
        else
        {
          // A null engine transform raises RAD2dNullReturned, which passes through HandleError as
          // is.
          throw new RAD2dNullReturned("Null Transform returned", m_log);
        }
      }
      catch (Exception e)
      {
        HandleError (e);
      }
      if (m_bIsLogging)
      {
        m_log.LogFunctionEnd("Symbol2d.GetTransform");
      }

      return rRetVal;
    }

    /// <summary>
    /// Read-only engine flag; the writable per-symbol setting is UseSymbolLayer below.
    /// </summary>
    public bool HandlesSymbolLayers
    {
      get
      {
        bool bRetVal = false;
        if (m_bIsLogging)
        {
          m_log.LogFunctionStart("Symbol2d.HandlesSymbolLayers", this, 1);
        }
        bRetVal = false;
        try
        {
          Valnovex.RAD2D.Interop.RAD2D.Symbol2d oComObj = ComRadSymbol2d;
          bRetVal = oComObj.HandlesSymbolLayers;
        }
        catch (Exception e)
        {
          HandleError (e);
        }

        if (m_bIsLogging)
        {
          m_log.LogParameter("Return", "System.Boolean", bRetVal.ToString());
          m_log.LogFunctionEnd("Symbol2d.HandlesSymbolLayers");
        }

        return bRetVal;
      }
    }

    /// <summary>
    /// Read-only flag taken from the engine as is; the default false is never returned after a
    /// failure.
    /// </summary>
    public bool HasAvailableServer
    {
      get
      {
        bool bRetVal = false;
        if (m_bIsLogging)
        {
          m_log.LogFunctionStart("Symbol2d.HasAvailableServer", this, 1);
        }
        bRetVal = false;
        try
        {
          Valnovex.RAD2D.Interop.RAD2D.Symbol2d oComObj = ComRadSymbol2d;
          bRetVal = oComObj.HasAvailableServer;
        }
        catch (Exception e)
        {
          HandleError (e);
        }

        if (m_bIsLogging)
        {
          m_log.LogParameter("Return", "System.Boolean", bRetVal.ToString());
          m_log.LogFunctionEnd("Symbol2d.HasAvailableServer");
        }

        return bRetVal;
      }
    }

    /// <summary>
    /// Read-only help context number from the engine.
    /// </summary>
    public int HelpContextID
    {
      get
      {
        int iRetVal = 0;
        if (m_bIsLogging)
        {
          m_log.LogFunctionStart("Symbol2d.HelpContextID", this, 1);
        }

        iRetVal = 0;
        try
        {
          iRetVal = this.ComRadSymbol2d.HelpContextID;
        }
        catch (Exception e)
        {
          HandleError (e);
        }

        if (m_bIsLogging)
        {
          m_log.LogParameter("Return", "System.Int32", iRetVal.ToString());
          m_log.LogFunctionEnd("Symbol2d.HelpContextID");

        }

        return iRetVal;
      }
    }

    /// <summary>
    /// Read-only help file string. When logging is on, the returned value is written to the log
    /// through ToString.
    /// </summary>
    public string HelpFile
    {
      get
      {
        string sRetVal = null;
        if (m_bIsLogging)
        {
          m_log.LogFunctionStart("Symbol2d.HelpFile", this, 1);
        }

        sRetVal = null;

        try
        {
          sRetVal = this.ComRadSymbol2d.HelpFile;
        }
        catch (Exception e)
        {
          HandleError (e);
        }

        if (m_bIsLogging)
        {
          m_log.LogParameter("Return", "System.String", sRetVal.ToString());
          m_log.LogFunctionEnd("Symbol2d.HelpFile");

        }

        return sRetVal;
      }
    }

    /// <summary>
    /// Calls the engine's InitSymbol2dParameters with no arguments; nothing is returned or cached
    /// here.
    /// </summary>
    public void InitSymbol2dParameters()
    {
      if (m_bIsLogging)
      {
        m_log.LogFunctionStart("Symbol2d.InitSymbol2dParameters", this, 1);
      }
      try
      {
        this.ComRadSymbol2d.InitSymbol2dParameters();
      }
      catch (Exception e)
      {
        HandleError (e);
      }

      if (m_bIsLogging)
      {
        m_log.LogFunctionEnd("Symbol2d.InitSymbol2dParameters");
      }
    }

    /// <summary>
    /// Asks the engine directly whether a named attribute set exists, unlike AttributeSets, which
    /// builds its wrapper from the persist key.
    /// </summary>
    public override bool IsAttributeSetPresent(string Name)
    {
      bool bRetVal = false;
    
      if (m_bIsLogging)
      {
        m_log.LogFunctionStart("Symbol2d.IsAttributeSetPresent", this, 1);
        m_log.LogParameter("In", Name);
      }
      bRetVal = false;
      try
      {
        // The name goes to the engine's indexed property unchanged, so any match rules are the
        // engine's.
        bRetVal = this.ComRadSymbol2d.get_IsAttributeSetPresent(Name);
      }
      catch (Exception e)
      {
        HandleError (e);
      }

      if (m_bIsLogging)
      {
        m_log.LogParameter("Return","System.Boolean", bRetVal.ToString());
        m_log.LogFunctionEnd("Document.IsAttributeSetPresent");

      }

      return bRetVal;
    }

    /// <summary>
    /// Reads or sets the layer by name. The string is forwarded as given, and errors come back
    /// through HandleError.
    /// </summary>
    public override string Layer
    {
      get
      {
        string sRetVal = null;
        if (m_bIsLogging)
        {
          m_log.LogFunctionStart("Symbol2d.Layer", this, 1);
        }
        sRetVal =null;

        try
        {
          Valnovex.RAD2D.Interop.RAD2D.Symbol2d oComObj = ComRadSymbol2d;
          sRetVal = oComObj.Layer;
        }
        catch (Exception e)
        {
          HandleError (e);
        }

        if (m_bIsLogging)
        {
          m_log.LogParameter("Return", "System.String", sRetVal);
          m_log.LogFunctionEnd("Symbol2d.Layer");
        }

        return sRetVal;
      }
      set
      {
        if (m_bIsLogging)
        {
          m_log.LogFunctionStart("Symbol2d.Layer", this, 1);
          m_log.LogParameter("In", "System.String", value);
        }
        try
        {
          Valnovex.RAD2D.Interop.RAD2D.Symbol2d oComObj = ComRadSymbol2d;
          oComObj.Layer = value;
        }
        catch (Exception e)
        {
          HandleError (e);
        }

        if (m_bIsLogging)
        {
          m_log.LogFunctionEnd("Symbol2d.Layer");

        }
      }
    }

    /// <summary>
    /// Reads or sets the symbol's line colour, converting between System.Drawing.Color and the
    /// engine's packed integer colour.
    /// </summary>
    public Color LinearColor
    {
      get
      {
        // Color.Empty placeholder; it is replaced on success, and a failure throws before it could
        // be returned.
        Color oRetVal = new Color();
        int iLinearColor;

        if (m_bIsLogging)
        {
          m_log.LogFunctionStart("Symbol2d.LinearColor", this, 1);
        }

        try
        {
          iLinearColor = (int)(this.ComRadSymbol2d.LinearColor);
          // FromWin32 reads the red value from the lowest byte, green from the next and blue from
          // the third, which matches the packing the setter uses.
          oRetVal = ColorTranslator.FromWin32(iLinearColor);
        }
        catch (Exception e)
        {
          HandleError (e);
        }

        if (m_bIsLogging)
        {
          m_log.LogParameter("Return", oRetVal.GetType().ToString(), oRetVal.ToArgb().ToString());
          m_log.LogFunctionEnd("Symbol2d.LinearColor");
        }

        return oRetVal;
      }
      set
      {
        byte r , g , b;
        uint iLinearColor;

        if (m_bIsLogging)
        {
          m_log.LogFunctionStart("Symbol2d.LinearColor", this, 1);
          // The incoming colour is logged as its ARGB integer.
          m_log.LogParameter("In", value.GetType().ToString(), value.ToArgb().ToString());
        }

        try
        {
          r = value.R;
          g = value.G;
          b = value.B;

          // Packs blue, green and red into one value with red in the low byte; alpha is dropped.
          // Example: R=0x12, G=0x34, B=0x56 gives 0x563412.
          iLinearColor = ((uint)b<<16) | ((uint)g << 8) | ((uint)r) & 0xFFFFFFU;

          // The packed number is cast through int to the engine's colour enum type, with no
          // conversion of the value.
          this.ComRadSymbol2d.LinearColor = (Valnovex.RAD2D.Interop.RAD2D.ColorConstants)((int)iLinearColor);
        }
        catch (Exception e)
        {
          HandleError (e);
        }

        if (m_bIsLogging)
        {
          m_log.LogFunctionEnd("Symbol2d.AllowRotationByConstraints");
        }
      }
    }

    /// <summary>
    /// Reads or sets the line style name as a plain string; no lookup against LinearStyle happens
    /// here.
    /// </summary>
    public string LinearName
    {
      get
      {
        string sRetVal = null;
        if (m_bIsLogging)
        {
          m_log.LogFunctionStart("Symbol2d.LinearName", this, 1);
        }

        sRetVal = null;
        try
        {
          sRetVal = this.ComRadSymbol2d.LinearName;
        }
        catch (Exception e)
        {
          HandleError (e);
        }

        if (m_bIsLogging)
        {
          m_log.LogParameter("Return", "System.String", sRetVal);
          m_log.LogFunctionEnd("Symbol2d.LinearName");
        }

        return sRetVal;
      }
      set
      {
        if (m_bIsLogging)
        {
          m_log.LogFunctionStart("Symbol2d.LinearName", this, 1);
          m_log.LogParameter("In", "System.String", value);
        }
        try
        {
          this.ComRadSymbol2d.LinearName = value;
        }
        catch (Exception e)
        {
          HandleError (e);
        }
        if (m_bIsLogging)
        {
          m_log.LogFunctionEnd("Symbol2d.LinearName");
        }
      }
    }

    /// <summary>
    /// Returns a line-style wrapper built from OIDRoadmap, the persist key, the Document,
    /// igSymbol2d and a trailing 0, not fetched from the engine object. A new wrapper is built on
    /// every read.
    /// </summary>
    public LinearStyle LinearStyle
    {
      get
      {
        LinearStyle rRetVal = null;
        if (m_bIsLogging)
        {
          m_log.LogFunctionStart("Symbol2d.LinearStyle", this, 1);
        }

        rRetVal = null;
        try
        {
          ObjectType ePropType = ObjectType.igSymbol2d;

          rRetVal = new LinearStyle(OIDRoadmap, ComPersistKey, this.Document,
            (Interop.RAD2D.ObjectType)ePropType, 0);
          if (rRetVal == null)
          {
            throw new RAD2dNullReturned("Null LinearStyle returned", m_log);
          }
        }
        catch (Exception e)
        {
          HandleError (e);
        }

        if (m_bIsLogging)
        {
          m_log.LogParameter("Return", rRetVal);
          m_log.LogFunctionEnd("Symbol2d.LinearStyle");
        }

        return rRetVal;
      }
      set
      {
        if (m_bIsLogging)
        {
          m_log.LogFunctionStart("Symbol2d.LinearStyle", this, 1);
          m_log.LogParameter("In", value);
        }

        try
        {
          // The setter hands the engine the style's own engine object rather than the managed
          // wrapper.
          this.ComRadSymbol2d.LinearStyle = value.ComRadObject;
        }
        catch (Exception e)
        {
          HandleError (e);
              
        }
        finally
        {
          // Runs whether the assignment succeeded or HandleError threw, so
          // value.ReleaseComLinearStyle is called on any non-null style once the try block is
          // entered.
          if (value != null)
          {
            value.ReleaseComLinearStyle();
          }
        }

        if (m_bIsLogging)
        {
          m_log.LogFunctionEnd("Symbol2d.LinearStyle");
        }
      }
    }

    /// <summary>
    /// Reads or sets the engine's nested-display flag without any conversion.
    /// </summary>
    public bool NestedDisplay
    {
      get
      {
        bool bRetVal = false;
        if (m_bIsLogging)
        {
          m_log.LogFunctionStart("Symbol2d.NestedDisplay", this, 1);
        }

        bRetVal = false;

        try
        {
          bRetVal = this.ComRadSymbol2d.NestedDisplay;
        }
        catch (Exception e)
        {
          HandleError (e);
        }

        if (m_bIsLogging)
        {
          m_log.LogParameter("Return", "System.Boolean", bRetVal.ToString());
          m_log.LogFunctionEnd("Symbol2d.NestedDisplay");

        }

        return bRetVal;
      }
      set
      {
        if (m_bIsLogging)
        {
          m_log.LogFunctionStart("Symbol2d.NestedDisplay", this, 1);
          m_log.LogParameter("In", "System.Boolean", value.ToString());
        }
        try
        {
          this.ComRadSymbol2d.NestedDisplay = value;
        }
        catch (Exception e)
        {
          HandleError(e);
        }

        if (m_bIsLogging)
        {
          m_log.LogFunctionEnd("Symbol2d.NestedDisplay");
        }
      }
    }

    /// <summary>
    /// Returns the verb name at the given index. The index goes to the engine unchanged, unlike
    /// RepresentationName, which adds 1 first.
    /// </summary>
    public string ObjectVerbs(int index)
    {
      string rRetVal = null;

      if (m_bIsLogging)
      {
        m_log.LogFunctionStart("Symbol2d.ObjectVerbs", this, 1);
        m_log.LogParameter("In", "System.Int32", index.ToString());
      }

      rRetVal = null;

      try
      {
        rRetVal = this.ComRadSymbol2d.get_ObjectVerbs(index);
      }
      catch (Exception e)
      {
        HandleError (e);
      }
      if (m_bIsLogging)
      {
        m_log.LogParameter("Return", "System.String", rRetVal);
        m_log.LogFunctionEnd("Symbol2d.ObjectVerbs");
      }

      return rRetVal;
    }

    /// <summary>
    /// Read-only verb count from the engine.
    /// </summary>
    public int ObjectVerbsCount
    {
      get
      {
        int iRetVal = 0;
        if (m_bIsLogging)
        {
          m_log.LogFunctionStart("Symbol2d.ObjectVerbsCount", this, 1);
        }

        iRetVal = 0;

        try
        {
          iRetVal = this.ComRadSymbol2d.ObjectVerbsCount;
        }
        catch (Exception e)
        {
          HandleError (e);
        }

        if (m_bIsLogging)
        {
          m_log.LogParameter("Return", "System.Int32", iRetVal.ToString());
          m_log.LogFunctionEnd("Symbol2d.ObjectVerbsCount");
        }

        return iRetVal;
      }
    }

    /// <summary>
    /// Returns how the symbol is inserted, as the managed OLE insertion enum.
    /// </summary>
    public OLEInsertionTypeConstant OLEType
    {
      get
      {
        Valnovex.RAD2D.Interop.RAD2D.OLEInsertionTypeConstant oRetVal;

        OLEInsertionTypeConstant radOLEInsertionType = OLEInsertionTypeConstant.igOLELinked;

        if (m_bIsLogging)
        {
          m_log.LogFunctionStart("Symbol2d.OLEType", this, 1);
        }

        try
        {
          // The engine value is cast to the interop enum and then to the managed enum by number;
          // the igOLELinked default is only a placeholder.
          oRetVal = (Valnovex.RAD2D.Interop.RAD2D.OLEInsertionTypeConstant)this.ComRadSymbol2d.OLEType;
          radOLEInsertionType = (OLEInsertionTypeConstant)oRetVal;
        }
        catch (Exception e)
        {
          HandleError (e);
        }
        if (m_bIsLogging)
        {
          m_log.LogParameter("Return", radOLEInsertionType.GetType().ToString(), radOLEInsertionType.ToString());
          m_log.LogFunctionEnd("Symbol2d.OLEType");
        }

        return radOLEInsertionType;
      }
    }

    /// <summary>
    /// Returns the symbol's current range as four doubles, following the same zero-then-fill
    /// pattern as GetInitialRange.
    /// </summary>
    public override void Range(out double XMinimum, out double YMinimum, out double XMaximum, out double YMaximum)
    {
      if (m_bIsLogging)
      {
        m_log.LogFunctionStart("Symbol2d.Range", this, 4);
      }
      XMinimum = 0;
      YMinimum = 0;
      XMaximum = 0;
      YMaximum = 0;
      try
      {
        Valnovex.RAD2D.Interop.RAD2D.Symbol2d oComObj = ComRadSymbol2d;
        oComObj.Range(out XMinimum, out YMinimum, out XMaximum, out YMaximum);
      }
      catch (Exception e)
      {
        HandleError (e);
      }
      if (m_bIsLogging)
      {
        m_log.LogParameter("Out", "System.Double", XMinimum.ToString());
        m_log.LogParameter("Out", "System.Double", YMinimum.ToString());
        m_log.LogParameter("Out", "System.Double", XMaximum.ToString());
        m_log.LogParameter("Out", "System.Double", YMaximum.ToString());

        m_log.LogFunctionEnd("Symbol2d.Range");
      }
    }

    /// <summary>
    /// Builds a Relationships2d wrapper from OIDRoadmap, the persist key, the Document and
    /// igSymbol2d. Unlike AttributeSets, failures go through HandleError, so stale-pointer and null
    /// errors keep their type.
    /// </summary>
    public override Relationships2d Relationships
    {
      get
      {
        Relationships2d rRetVal = null;
        if (m_bIsLogging)
        {
          m_log.LogFunctionStart("Symbol2d.Relationships", this, 1);
        }
        try
        {
          ObjectType ePropType = ObjectType.igSymbol2d;
          rRetVal = new Relationships2d(OIDRoadmap, ComPersistKey, Document,
            (Interop.RAD2D.ObjectType)ePropType);
          if (rRetVal == null)
          {
            throw new RAD2dNullReturned("Null Action returned", m_log);
          }
        }
        catch (Exception e)
        {
          HandleError (e);
        }

        if (m_bIsLogging)
        {
          m_log.LogParameter<DrawingObjectBase>("Return", rRetVal);
          m_log.LogFunctionEnd("Symbol2d.Relationships");
        }

        return rRetVal;
      }
    }

    /// <summary>
    /// Read-only number of representations; errors go to HandleRADError with a context message.
    /// </summary>
    public int RepresentationCount{
      get
      {
        int iRetVal = 0;
        if (m_bIsLogging)
        {
          m_log.LogFunctionStart("Symbol2d.RepresentationCount ", this, 1);
        }

        iRetVal = 0;
        try
        {
          iRetVal = this.ComRadSymbol2d.RepresentationCount;

        }
        catch (Exception e)
        {
          HandleRADError (e, "Error in  Symbol2d.RepresentationCount ");
        }

        if (m_bIsLogging)
        {
          m_log.LogParameter("Return", "System.Int32", iRetVal.ToString());
          m_log.LogFunctionEnd("Symbol2d.RepresentationCount ");
        }

        return iRetVal;
      }
    }

    /// <summary>
    /// Returns a representation name using a zero-based index.
    /// </summary>
    public string RepresentationName(int intIntex)
    {
      string sRetVal = null;
      if (m_bIsLogging)
      {
        m_log.LogFunctionStart("Symbol2d.RepresentationName ", this, 1);
        m_log.LogParameter("In", "System.Int32", intIntex.ToString());
      }
      try
      {
        // The caller's index is shifted by one for the engine. For example, intIntex 0 asks the
        // engine for entry 1, and intIntex 2 asks for entry 3.
        sRetVal = this.ComRadSymbol2d.get_RepresentationName(intIntex+1);

      }
      catch (Exception e)
      {
        HandleRADError (e, "Error in  Symbol2d.RepresentationName ");
      }

      if (m_bIsLogging)
      {
        m_log.LogParameter("Return", "System.String", sRetVal);
        m_log.LogFunctionEnd("Symbol2d.RepresentationName ");

      }

      return sRetVal;
    }

    /// <summary>
    /// Reads or assigns the symbol's scale factor directly on the engine; ScaleObject below instead
    /// asks the engine to scale by a factor.
    /// </summary>
    public double ScaleFactor
    {
      get
      {
        double dRetVal = 0;
        if (m_bIsLogging)
        {
          m_log.LogFunctionStart("Symbol2d.ScaleFactor", this, 1);
        }
        dRetVal = 0;
        try
        {
          Valnovex.RAD2D.Interop.RAD2D.Symbol2d oComObj = ComRadSymbol2d;
          dRetVal = oComObj.ScaleFactor;
        }
        catch (Exception e)
        {
          HandleError (e);
        }

        if (m_bIsLogging)
        {
          m_log.LogParameter("Return", "System.Double", dRetVal.ToString());
          m_log.LogFunctionEnd("Symbol2d.ScaleFactor");
        }

        return dRetVal;
      }
      set
      {
        if (m_bIsLogging)
        {
          m_log.LogFunctionStart("Symbol2d.ScaleFactor", this, 1);
          m_log.LogParameter("In", "System.Double", value.ToString());
        }
        try
        {
          Valnovex.RAD2D.Interop.RAD2D.Symbol2d oComObj = ComRadSymbol2d;
          oComObj.ScaleFactor = value;
        }
        catch (Exception e)
        {
          HandleError (e);
        }

        if (m_bIsLogging)
        {
          m_log.LogFunctionEnd("Symbol2d.ScaleFactor");
        }
      }
    }

    /// <summary>
    /// Reads or sets the engine's scale-factor lock flag; the initial true is only a placeholder.
    /// </summary>
    public bool ScaleFactorLock
    {
      get
      {
        bool bRetVal = true;
        if (m_bIsLogging)
        {
          m_log.LogFunctionStart("Symbol2d.ScaleFactorLock", this, 1);
        }
        bRetVal = true;
        try
        {
          bRetVal = this.ComRadSymbol2d.ScaleFactorLock;
        }
        catch (Exception e)
        {
          HandleError (e);
        }

        if (m_bIsLogging)
        {
          m_log.LogParameter("Return", "System.Boolean", bRetVal.ToString());
          m_log.LogFunctionEnd("Symbol2d.ScaleFactorLock");
        }

        return bRetVal;
      }
      set
      {
        if (m_bIsLogging)
        {
          m_log.LogFunctionStart("Symbol2d.ScaleFactorLock", this, 1);
          m_log.LogParameter("In", "System.Boolean", value.ToString());
        }
        try
        {
          this.ComRadSymbol2d.ScaleFactorLock = value;
        }
        catch (Exception e)
        {
          HandleError (e);
        }

        if (m_bIsLogging)
        {
          m_log.LogFunctionEnd("Symbol2d.ScaleFactorLock");
        }
      }
    }

    /// <summary>
    /// Scales the symbol through the engine, but only when the wrapper is not read-only.
    /// </summary>
    public void ScaleObject(double Factor)
    {
      bool bReadOnlyFlag = ReadOnly;
      // When ReadOnly is true the method returns at once, with no engine call, no log entry and no
      // error raised.
      if (!bReadOnlyFlag)
      {
        if (m_bIsLogging)
        {
          m_log.LogFunctionStart("Symbol2d.ScaleObject", this, 1);
          m_log.LogParameter("In", "System.Double", Factor.ToString());
        }

        try
        {
          this.ComRadSymbol2d.ScaleObject(Factor);
        }
        catch (Exception e)
        {
          HandleError (e);
        }

        if (m_bIsLogging)
        {
          m_log.LogFunctionEnd("Symbol2d.ScaleObject");
        }
      }
      
    }

    /// <summary>
    /// Sends the dash and gap lengths to the engine. Dashes is passed by ref but never reassigned
    /// here, and only DashCount is logged, not the array's elements.
    /// </summary>
    public void SetDashGap(int DashCount, ref double[] Dashes)
    {
      if (m_bIsLogging)
      {
        m_log.LogFunctionStart("Symbol2d.SetDashGap", this, 1);
        m_log.LogParameter("In", "System.Int32", DashCount.ToString());
      }
      try
      {
        this.ComRadSymbol2d.SetDashGap(DashCount, Dashes);
      }
      catch (Exception e)
      {
        HandleError (e);
      }

      if (m_bIsLogging)
      {
        m_log.LogFunctionEnd("Symbol2d.SetDashGap");
      }
    }

    /// <summary>
    /// Sets the origin from x and y; both values are logged and forwarded unchanged.
    /// </summary>
    public void SetOrigin(double x, double y)
    {
      if (m_bIsLogging)
      {
        m_log.LogFunctionStart("Symbol2d.SetOrigin", this, 2);
        m_log.LogParameter("In", "System.Double", x.ToString());
        m_log.LogParameter("In", "System.Double", y.ToString());
      }


      try
      {
        Valnovex.RAD2D.Interop.RAD2D.Symbol2d oComObj = ComRadSymbol2d;
        oComObj.SetOrigin(x,y);
      }
      catch (Exception e)
      {
        HandleError (e);
      }

      if (m_bIsLogging)
      {
        m_log.LogFunctionEnd("Symbol2d.SetOrigin");
      }
    }

    /// <summary>
    /// Sends the four rotation values to the engine in the same order in which GetRotations returns
    /// them.
    /// </summary>
    public void SetRotations(double Xx, double Xy, double Yx, double Yy)
    {
      if (m_bIsLogging){
        m_log.LogFunctionStart("Symbol2d.SetRotations", this, 1);
        m_log.LogParameter("In", "System.Double", Xx.ToString());
        m_log.LogParameter("In", "System.Double", Xy.ToString());
        m_log.LogParameter("In", "System.Double", Yx.ToString());
        m_log.LogParameter("In", "System.Double", Yy.ToString());
      }

      try{
        this.ComRadSymbol2d.SetRotations(Xx, Xy, Yx, Yy);
      }
      catch (Exception e)
      {
        HandleError(e);
      }

      if (m_bIsLogging)
      {
        m_log.LogFunctionEnd("Symbol2d.SetRotations");
      }
    }

    /// <summary>
    /// Wraps the engine's parameter object in a new Symbol2dParameters on every read; a null result
    /// raises RAD2dNullReturned.
    /// </summary>
    public Symbol2dParameters Symbol2dParameters
    {
      get
      {
        Symbol2dParameters rRetVal = null;
        if (m_bIsLogging)
        {
          m_log.LogFunctionStart("Symbol2d.Symbol2dParameters", this, 1);
        }

        rRetVal = null;
        Valnovex.RAD2D.Interop.RAD2D.Symbol2dParameters oSymbol2dParameters = null;
        try
        {
          oSymbol2dParameters = this.ComRadSymbol2d.Symbol2dParameters;
          if (oSymbol2dParameters != null)
          {
            rRetVal = new Symbol2dParameters(oSymbol2dParameters);
          }
          else
          {
            throw new RAD2dNullReturned("Null Symbol2dParameters returned", m_log);
          }

        }
        catch (Exception e)
        {
          HandleError (e);
        }

        if (m_bIsLogging)
        {
          m_log.LogParameter<Symbol2dParameter>("Return", rRetVal);
          m_log.LogFunctionEnd("Symbol2d.Symbol2dParameters");
        }

        return rRetVal;
      }
    }

    /// <summary>
    /// Read-only source document string, returned exactly as the engine gives it.
    /// </summary>
    public string SourceDoc
    {
      get
      {
        string sRetVal = null;
        if (m_bIsLogging)
        {
          m_log.LogFunctionStart("Symbol2d.SmartFrame2d", this, 1);
        }

        sRetVal = null;
        try
        {
          sRetVal = this.ComRadSymbol2d.SourceDoc;
        }
        catch (Exception e)
        {
          HandleError (e);
        }

        if (m_bIsLogging)
        {
          m_log.LogParameter("In", "System.String", sRetVal);
          m_log.LogFunctionEnd("Symbol2d.SmartFrame2d");
        }

        return sRetVal;
      }
    }

    /// <summary>
    /// Returns the engine's object type, converted by number to the managed ObjectType; igSymbol2d
    /// is only the placeholder.
    /// </summary>
    public override ObjectType Type
    {
      get{
        ObjectType rRetVal = ObjectType.igSymbol2d;
        if (m_bIsLogging)
        {
          m_log.LogFunctionStart("Symbol2d.Type", this, 1);
        }

        try
        {
          Valnovex.RAD2D.Interop.RAD2D.ObjectType oRetVal = this.ComRadSymbol2d.Type;
          rRetVal = (ObjectType)oRetVal;
        }
        catch (Exception e)
        {
          HandleError (e);
        }

        if (m_bIsLogging)
        {
          m_log.LogParameter("Return", rRetVal.GetType().ToString(), rRetVal.ToString());
          m_log.LogFunctionEnd("Symbol2d.Type");
        }

        return rRetVal;
      }
    }

    /// <summary>
    /// Read-only style units. The engine value is assigned without a cast, so both sides use the
    /// same enum type.
    /// </summary>
    public StyleUnitsConstants Units
    {
      get
      {
        StyleUnitsConstants eRetVal = StyleUnitsConstants.igPaperStyleUnits;

        if (m_bIsLogging)
        {
          m_log.LogFunctionStart("Symbol2d.Units", this, 1);
        }
        try
        {
          eRetVal = (Valnovex.RAD2D.StyleUnitsConstants)this.ComRadSymbol2d.Units;
        }
        catch (Exception e)
        {
          HandleError (e);
        }

        if (m_bIsLogging)
        {
          m_log.LogParameter("Return", eRetVal.GetType().ToString(), eRetVal.ToString());
          m_log.LogFunctionEnd("Symbol2d.Units");
        }

        return eRetVal;
      }
    }

    /// <summary>
    /// Calls the engine's Update with no arguments; nothing is returned and no wrapper state
    /// changes here.
    /// </summary>
    public void Update()
    {
      if (m_bIsLogging)
      {
        m_log.LogFunctionStart("Symbol2d.Update", this, 1);
      }

      try
      {
        this.ComRadSymbol2d.Update();
      }
      catch (Exception e)
      {
        HandleError (e);
      }

      if (m_bIsLogging)
      {
        m_log.LogFunctionEnd("Symbol2d.Update");
      }
    }

    /// <summary>
    /// Reads or sets the update option enum, passed to and from the engine without conversion.
    /// </summary>
    public OLEUpdateOptionConstant UpdateOptions
    {
      get
      {
        OLEUpdateOptionConstant eRetVal = OLEUpdateOptionConstant.igOLEAutomatic;
        if (m_bIsLogging)
        {
          m_log.LogFunctionStart("Symbol2d.UpdateOptions", this, 1);
        }

        try
        {
          eRetVal = (Valnovex.RAD2D.OLEUpdateOptionConstant)this.ComRadSymbol2d.UpdateOptions;
        }
        catch (Exception e)
        {
          HandleError (e);
        }

        if (m_bIsLogging)
        {
          m_log.LogParameter("Return", eRetVal.GetType().ToString(), eRetVal.ToString());
          m_log.LogFunctionEnd("Symbol2d.UpdateOptions");
        }

        return eRetVal;
      }
      set
      {
        if (m_bIsLogging)
        {
          m_log.LogFunctionStart("Symbol2d.UpdateOptions", this, 1);
          m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
        }

        try
        {
          this.ComRadSymbol2d.UpdateOptions = (Valnovex.RAD2D.Interop.RAD2D.OLEUpdateOptionConstant)value;
        }
        catch (Exception e)
        {
          HandleError (e);
        }

        if (m_bIsLogging)
        {
          m_log.LogFunctionEnd("Symbol2d.UpdateOptions");
        }
      }
    }

    /// <summary>
    /// Forwards the integer argument to the engine's UseActiveStyle unchanged.
    /// </summary>
    public void UseActiveStyle(int ForFutureUse)
    {
      if (m_bIsLogging)
      {
        m_log.LogFunctionStart("Symbol2d.UseActiveStyle", this, 1);
        m_log.LogParameter("In", "System.Int32", ForFutureUse.ToString());
      }
   
      try
      {
        this.ComRadSymbol2d.UseActiveStyle(ForFutureUse);
      }
      catch (Exception e)
      {
        HandleError (e);
      }

      if (m_bIsLogging)
      {
        m_log.LogFunctionEnd("Symbol2d.UseActiveStyle");
      }
    }

    /// <summary>
    /// Reads or sets the engine's photographic style scale flag, passed straight through in both
    /// directions.
    /// </summary>
    public bool UsePhotographicStyleScale
    {
      get
      {
        bool bRetVal = false;
        if (m_bIsLogging)
        {
          m_log.LogFunctionStart("Symbol2d.UsePhotographicStyleScale", this, 1);
        }
        bRetVal = false;
        try
        {
          Valnovex.RAD2D.Interop.RAD2D.Symbol2d oComObj = ComRadSymbol2d;
          bRetVal = oComObj.UsePhotographicStyleScale;
        }
        catch (Exception e)
        {
          HandleError (e);
        }

        if (m_bIsLogging)
        {
          m_log.LogParameter("Return", "System.Boolean", bRetVal.ToString());
          m_log.LogFunctionEnd("Symbol2d.UsePhotographicStyleScale");
        }

        return bRetVal;
      }
      set
      {
        if (m_bIsLogging)
        {
          m_log.LogFunctionStart("Symbol2d.UsePhotographicStyleScale", this, 1);
          m_log.LogParameter("In", "System.Boolean", value.ToString());
        }
        try
        {
          Valnovex.RAD2D.Interop.RAD2D.Symbol2d oComObj = ComRadSymbol2d;
          oComObj.UsePhotographicStyleScale = value;
        }
        catch (Exception e)
        {
          HandleError (e);
        }

        if (m_bIsLogging)
        {
          m_log.LogFunctionEnd("Symbol2d.UsePhotographicStyleScale"
            );
        }
      }
    }

    /// <summary>
    /// Reads or sets whether the symbol uses its own layer; HandlesSymbolLayers above is the
    /// read-only engine flag.
    /// </summary>
    public bool UseSymbolLayer
    {
      get
      {
        bool bRetVal = true;
        if (m_bIsLogging)
        {
          m_log.LogFunctionStart("Symbol2d.UseSymbolLayer", this, 1);
        }
        bRetVal = true;
        try
        {
          Valnovex.RAD2D.Interop.RAD2D.Symbol2d oComObj = ComRadSymbol2d;
          bRetVal = oComObj.UseSymbolLayer;
        }
        catch (Exception e)
        {
          HandleError (e);
        }

        if (m_bIsLogging)
        {
          m_log.LogParameter("Return", "System.Boolean", bRetVal.ToString());
          m_log.LogFunctionEnd("Symbol2d.UseSymbolLayer");
        }

        return bRetVal;
      }
      set
      {
        if (m_bIsLogging)
        {
          m_log.LogFunctionStart("Symbol2d.UseSymbolLayer", this, 1);
          m_log.LogParameter("In", "System.Boolean", value.ToString());
        }
        try
        {
          Valnovex.RAD2D.Interop.RAD2D.Symbol2d oComObj = ComRadSymbol2d;
          oComObj.UseSymbolLayer = value;
        }
        catch (Exception e)
        {
          HandleError (e);
        }

        if (m_bIsLogging)
        {
          m_log.LogFunctionEnd("Symbol2d.UseSymbolLayer");
        }
      }
    }

    /// <summary>
    /// Reads or sets the symbol's width as a double; no range or sign check is done here, and
    /// errors come back through HandleError.
    /// </summary>
    public double Width
    {
      get
      {
        double dRetVal = 0;

        if (m_bIsLogging)
        {
          m_log.LogFunctionStart("Symbol2d.Width", this, 1);
        }
        dRetVal = 0;
        try
        {
          Valnovex.RAD2D.Interop.RAD2D.Symbol2d oComObj = ComRadSymbol2d;
          dRetVal = oComObj.Width;
        }
        catch (Exception e)
        {
          HandleError (e);
        }

        if (m_bIsLogging)
        {
          m_log.LogParameter("Return", "System.Double", dRetVal.ToString());
          m_log.LogFunctionEnd("Symbol2d.Width");
        }

        return dRetVal;
      }
      set
      {
        if (m_bIsLogging)
        {
          m_log.LogFunctionStart("Symbol2d.Width", this, 1);
          m_log.LogParameter("In", "System.Double", value.ToString());
        }
        try
        {
          Valnovex.RAD2D.Interop.RAD2D.Symbol2d oComObj = ComRadSymbol2d;
          oComObj.Width = value;
        }
        catch (Exception e)
        {
          HandleError (e);
        }

        if (m_bIsLogging)
        {
          m_log.LogFunctionEnd("Symbol2d.Width");

        }
      }
    }

    /// <summary>
    /// Returns the managed wrapper for the object the engine reports through its Object property.
    /// </summary>
    public object Object
    {
      get
      {
        string sMethodName = "Symbol2d.Object";
        object target = null;
        // The log start sits inside the try here, so a logging failure also goes through
        // HandleError.
        try{
          if (m_bIsLogging)
          {
            m_log.LogFunctionStart(sMethodName, this, 1);
          }

          // Unwrapping happens in two steps, each with its own null check and message, so the log
          // shows whether the engine or the wrapper lookup returned nothing.
          object comObject = this.ComRadSymbol2d.Object;
          if (comObject == null)
          {
            throw new RAD2dNullReturned("Null interop Object returned from Symbol2d.Object", m_log);
          }
          target = ApplicationStarter.WrapperCacheManager.GetWrappedObject(comObject);

          if (target == null)
          {
            throw new RAD2dNullReturned("Null wrapped Object returned from Symbol2d.Object", m_log); 
          }
        }
        catch (Exception e)
        {
          HandleError (e);
        }
        if (m_bIsLogging)
        {
          m_log.LogParameter("Return", target);
          m_log.LogFunctionEnd(sMethodName);

        }

        return target;
      }
    }

    /// <summary>
    /// Explicit disposal path: it releases managed and engine resources through Dispose(true), then
    /// suppresses the finalizer so cleanup does not run a second time.
    /// </summary>
    internal override void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Disposal runs once. Managed cleanup happens only when bDisposing is true, and the base
    /// implementation runs on both paths.
    /// </summary>
    protected override void Dispose(bool bDisposing)
    {
      if (!m_bDisposed)
      {
        if (bDisposing)
        {
          // Only a wrapper that is still alive needs disposing; a reclaimed target has nothing
          // left to release.
          if (m_oDrawingObjects != null && m_oDrawingObjects.Target != null)
          {
            // The target is disposed through late binding after being taken from the weak
            // reference.
            dynamic oDrawingObjects = m_oDrawingObjects.Target;
            if (oDrawingObjects != null)
            {
              oDrawingObjects.Dispose();
              oDrawingObjects = null;
              // Clearing the field means a later DrawingObjects read would start from an empty
              // cache.
              m_oDrawingObjects = null;
            }
          }      
        }

        //Call Base Class Implementation.
        base.Dispose(bDisposing);

        // Set last, so a second call to Dispose or the finalizer finds it true and does nothing.
        m_bDisposed = true;
      }
    }
  }
}
