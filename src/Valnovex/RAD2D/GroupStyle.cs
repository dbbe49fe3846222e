/*
 * Wraps one native style object of the drafting application and exposes its line settings
 * (autophase, dash pattern, color, linear name, units, width) to managed callers. The native style
 * is never kept between calls. Each public member first gets it through ComRadObject, which
 * resolves the parent (from the cached parent object, or by persist key through
 * ApplicationStarter) and reads that parent's Style. It then uses the style and releases it with
 * ReleaseComGroupStyle in a finally block. The field m_oComGroupStyle is the only state these
 * members share and must be null between calls; ComRadObject and Dispose both throw
 * RAD2dComObjNotReleased when it is not. Native errors go to HandleRADError, and if that returns,
 * getters hand back their preset default value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

using Valnovex.RAD2D;
using Valnovex.RAD2D.Interop.RAD2D;
using Valnovex.RAD2D.Exceptions;

namespace Valnovex.RAD2D
{
	/// <summary>
	///  Style used to define the appearance of objects in the drawing.
	/// </summary>
    public class GroupStyle : TransientObjectBase
    {
        /// <summary>
        /// Set after the base class has been disposed, so that base.Dispose runs at most once for
        /// this object.
        /// </summary>
        private Boolean m_bDisposed = false;
 
        /// <summary>
        /// 2D Graphics style name which is specified for the style properties.
        /// This is the name of a style definition in the style table.
        /// </summary>
        private String m_sStyleName = null;

        /// <summary> 
        /// The index to the instance of the GroupStyle in the parent
        /// The default is 0.
        /// </summary>
        private Int32 m_iIndex = 0;

        private Boolean bReadOnly = false;

        /// <summary>
        /// The COM GroupStyle object.
        /// </summary>
        private Interop.RAD2D.GroupStyle m_oComGroupStyle = null;

    #region Constructors/Destructor
        
        /// <summary>
        ///  Constructor for GroupStyle when the parent is a GraphicGroup or SimpleGraphicsBag or one of the 'special' 
        /// drawing objects in a drawing.
        /// </summary>
        /// <param name="sParentCacheKey">Re-verse lookup to find the COM Group</param>
        /// <param name="iParentKey">The Key to get the parent in the Dictionary</param>
        /// <param name="oDocument">to check for events etc</param>
        /// <param name="parentType">Is either GraphicGroup, SimpleGraphicsBag or one of the special drawing objects</param>
        /// <param name="index">The index to the instance in the parent object that is a GroupStyle</param>
        internal GroupStyle(String sParentCacheKey, Int32 iParentKey, Document oDocument, ObjectType parentType, Int32 index = 0)
            : base(sParentCacheKey, iParentKey, oDocument, (Interop.RAD2D.ObjectType)parentType)
        {
            // Stores the position of this style within its parent. The parent itself is found
            // later from the cache key, parent key and ParentType given to the base class.
            m_iIndex = index;
        }
 
        /// <summary>
        /// Constructor to create a GroupStyle with a default name.
        /// </summary>
        /// <param name="sParentCacheKey">The parent cache key.</param>
        /// <param name="oDocument">The document containing the style table.</param>
        /// <param name="styleName">The name of the style to be created.</param>
        internal GroupStyle(String sParentCacheKey, Document oDocument, String styleName)
            : base(sParentCacheKey, oDocument)
        {
            // Records the style table name. This constructor passes no parent type to the base
            // class.
            m_sStyleName = styleName;
        }

        ~GroupStyle()
        {
            // Finalizer path: only the base cleanup runs, with bDisposing false, so nothing
            // managed is touched.
            Dispose(false);
        }

        /// <summary>
        /// Reads the Style property of an already resolved native parent into m_oComGroupStyle,
        /// choosing the cast from ParentType. Only graphic groups (cast to SimpleDependencyObject),
        /// simple graphics bags and groups are handled. For any other ParentType the field stays
        /// null, and ComRadObject then turns that into Rad2dInvalidComObject. A cast that does not
        /// match raises InvalidCastException, which goes to HandleRADError.
        /// </summary>
        private void GetComGroupStyle(Object oComParent)
        {
            try
            {
                // First determine the type of the parent
                if ((ObjectType)ParentType == ObjectType.igSimpleDependencyObject)
                {
                    Interop.RAD2D.SimpleDependencyObject simpleDepend = (Interop.RAD2D.SimpleDependencyObject)oComParent;
                    m_oComGroupStyle = simpleDepend.Style;
                }
                else if ((ObjectType)ParentType == ObjectType.igSimpleGraphicsBag)
                {
                    Interop.RAD2D.SimpleGraphicsBag groupItem = (Interop.RAD2D.SimpleGraphicsBag)oComParent;
                    m_oComGroupStyle = groupItem.Style;
                }
                else if ((ObjectType)ParentType == ObjectType.igGroup)
                {
                    Interop.RAD2D.Group group = (Interop.RAD2D.Group)oComParent;
                    m_oComGroupStyle = group.Style;
                }
            }
            catch (System.Exception Ex)
            {
                HandleRADError(Ex, "Error in getting GroupStyle.LineWidth");
            }
        }

        /// <summary>
        /// Gets the COM object.
        /// </summary>
        /// <returns>The GroupStyle COM object</returns>
        internal Interop.RAD2D.GroupStyle ComRadObject
        {
            // Precondition: no style may be held already, so every acquisition must be paired with
            // ReleaseComGroupStyle before the next one. On success the returned object is also the
            // one stored in m_oComGroupStyle, which is what ReleaseComGroupStyle later releases.
            get
            {
                if (m_oComGroupStyle != null)
                {
                    throw new RAD2dComObjNotReleased("Calling GetComGroupStyle with COM object elevated.  oComGroupStyle should be null.", m_log);
                }
    
                try
                {
                    // ParentObject gives the parent from the cache. When it is null, the parent
                    // has to be fetched again from the application by its persist key.
                    Object oPermObj = ParentObject;   // Cast from cache
                    if (oPermObj == null)
                    {
                        Object Parent = ApplicationStarter.GetComObject(ParentPersistKey, ParentDocument);
                        if (Parent == null)
                        {
                            throw new Rad2dInvalidComObject("Could not retrieve COM object for GroupStyle.  GroupStyle is invalid", m_log);
                        }
                        // Only the style is kept. The freshly fetched parent reference is released
                        // right after its Style has been read, while the style reference lives on
                        // in m_oComGroupStyle.
                        GetComGroupStyle(Parent);
                        Int32 iCount = Marshal.ReleaseComObject(Parent);    
                    }
                    else
                    {
                        //  Attempting to get the style of a document - return the document style
                        Object oComParent = null;   // COM object could be Document or other drawing object.
                        // For a document parent, the native document is taken from the Document
                        // wrapper.
                        if ((ObjectType)ParentType == ObjectType.igDocument)
                        {
                            Document doc = (Document)oPermObj;
                            oComParent = doc.GetInternalComDocument();
                        }
                        else
                        {
                            // For any other cached parent, its own ComRadObject supplies the
                            // native object.
                            DrawingObjectBase drawingObject = (DrawingObjectBase)oPermObj;
                            oComParent = drawingObject.ComRadObject;
                        }
                        GetComGroupStyle(oComParent);
                    }
                }
                catch (System.Exception Exception)
                {
                    // Any failure in the block above, including the Rad2dInvalidComObject thrown
                    // inside it, ends up here and is only logged. The null check below decides
                    // whether the caller sees an exception.
                    m_log.LogException("GetComGroupStyle failed" + Exception.ToString());

                }
                
                // Whatever path was taken, a null style becomes Rad2dInvalidComObject, so callers
                // never receive null.
                if (m_oComGroupStyle == null)
                {
                    throw new Rad2dInvalidComObject("GetComGroupStyle failed", m_log);
                }
                return m_oComGroupStyle;
            }
        }

        /// <summary>
        /// Releases the held native style and clears the field, which restores the state that
        /// ComRadObject and Dispose require. Public members call this in finally, so it also runs
        /// after ComRadObject has failed. In that case the field is null, and the call only logs
        /// and returns.
        /// </summary>
        internal void ReleaseComGroupStyle()
        {
            if (m_oComGroupStyle == null)
            {
                m_log.LogException("Calling ReleaseComGroupStyle with null COM object.  oComGroupStyle should not be null.");
                return;   
            }
            Int32 iCount = Marshal.ReleaseComObject(m_oComGroupStyle);
            m_oComGroupStyle = null;

        }
#endregion

        /// <summary>
        /// Returns the bReadOnly field as it stands.
        /// </summary>
        protected Boolean ReadOnly
        {
            get
            {
                return bReadOnly;
            }
        }

        /// <summary>
        /// Hands out the held native style through ComRadObject. The caller must call
        /// ReleaseComGroupStyle afterwards, or the next access on this object throws
        /// RAD2dComObjNotReleased.
        /// </summary>
        internal override Object ComfromNet()
        {
            return ComRadObject;
        }
	
    #region Public API
        /// <summary>
        /// Each accessor here follows the same sequence: log the start, acquire the style, read or
        /// write the native value, then release in finally and log the end.
        /// </summary>
        public Boolean Autophase
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("GroupStyle.Autophase", this, eLogCommentType.eSource);
                }
                
                // false is what the caller gets when acquiring or reading fails and HandleRADError
                // returns.
                Boolean oRetVal = false; 
                Interop.RAD2D.GroupStyle oComRadGroupStyle = null;
                try
                {
                    oComRadGroupStyle = ComRadObject;
                    oRetVal = oComRadGroupStyle.Autophase;
                }
                catch (System.Exception Ex)
                {
                    HandleRADError(Ex, "Error in getting GroupStyle.Autophase");
                }
                finally
                {
                    // Runs even when the read failed, so the object is back in its released state
                    // before the result is logged and returned.
                    ReleaseComGroupStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.Boolean", oRetVal.ToString());
                        m_log.LogFunctionEnd("GroupStyle.Autophase");
                    }
                }
                return oRetVal;
            }
            // Writes the flag to the native style. A failed write goes to HandleRADError, and the
            // style is still released.
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("GroupStyle.Autophase", this, eLogCommentType.eSource);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }
                
                Interop.RAD2D.GroupStyle oComRadGroupStyle = null;
                try
                {
                    oComRadGroupStyle = ComRadObject;
                    oComRadGroupStyle.Autophase = value;
                }
                catch (System.Exception Ex)
                {
                    HandleRADError(Ex, "Error in getting GroupStyle.Autophase");
                }
                finally
                {
                    ReleaseComGroupStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("GroupStyle.Autophase");
                    }
                }
            }

        }
            
        /// <summary>
        /// Read-only count from the native style. It returns 0 when acquiring or reading fails and
        /// HandleRADError returns.
        /// </summary>
        public Int32 DashGapCount
        {
            get
            {
                Int32 oRetVal = 0; 
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("GroupStyle.DashGapCount", this, eLogCommentType.eSource);
                }
                
                Interop.RAD2D.GroupStyle oComRadGroupStyle = null;
                try
                {
                    oComRadGroupStyle = ComRadObject;
                    oRetVal = oComRadGroupStyle.DashGapCount;
                }
                catch (System.Exception Ex)
                {
                    HandleRADError(Ex, "Error in getting GroupStyle.DashGapCount");
                }
                finally
                {
                    ReleaseComGroupStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.Int32", oRetVal.ToString());
                        m_log.LogFunctionEnd("GroupStyle.DashGapCount");
                    }
                }
                return oRetVal;
            }
        }
            
        /// <summary>
        /// The logged return value may be null when the read failed, because oRetVal starts as
        /// null.
        /// </summary>
        public String DashName
        {
            get
            {
                String oRetVal = null; 
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("GroupStyle.DashName", this, eLogCommentType.eSource);
                }
                
                Interop.RAD2D.GroupStyle oComRadGroupStyle = null;
                try
                {
                    oComRadGroupStyle = ComRadObject;
                    oRetVal = oComRadGroupStyle.DashName;
                }
                catch (System.Exception Ex)
                {
                    HandleRADError(Ex, "Error in getting GroupStyle.DashName");
                }
                finally
                {
                    ReleaseComGroupStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.String", oRetVal);
                        m_log.LogFunctionEnd("GroupStyle.DashName");
                    }
                }
                return oRetVal;
            }
            // The incoming string is passed to the native style as given, including null.
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("GroupStyle.DashName", this, eLogCommentType.eSource);
                    m_log.LogParameter("In", "System.String", value);
                }
                
                Interop.RAD2D.GroupStyle oComRadGroupStyle = null;
                try
                {
                    oComRadGroupStyle = ComRadObject;
                    oComRadGroupStyle.DashName = value;
                }
                catch (System.Exception Ex)
                {
                    HandleRADError(Ex, "Error in getting GroupStyle.DashName");
                }
                finally
                {
                    ReleaseComGroupStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("GroupStyle.DashName");
                    }
                }
            }

        }
            
        /// <summary>
        /// The getter returns 0 on failure. The setter passes the value through without range
        /// checks.
        /// </summary>
        public Double DashStrokePercent
        {
            get
            {
                Double oRetVal = 0;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("GroupStyle.DashStrokePercent", this, eLogCommentType.eSource);
                }
                
                Interop.RAD2D.GroupStyle oComRadGroupStyle = null;
                try
                {
                    oComRadGroupStyle = ComRadObject;
                    oRetVal = oComRadGroupStyle.DashStrokePercent;
                }
                catch (System.Exception Ex)
                {
                    HandleRADError(Ex, "Error in getting GroupStyle.DashStrokePercent");
                }
                finally
                {
                    ReleaseComGroupStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.Double", oRetVal.ToString());
                        m_log.LogFunctionEnd("GroupStyle.DashStrokePercent");
                    }
                }
                return oRetVal;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("GroupStyle.DashStrokePercent", this, eLogCommentType.eSource);
                    m_log.LogParameter("In", "System.Double", value.ToString());
                }
                
                Interop.RAD2D.GroupStyle oComRadGroupStyle = null;
                try
                {
                    oComRadGroupStyle = ComRadObject;
                    oComRadGroupStyle.DashStrokePercent = value;
                }
                catch (System.Exception Ex)
                {
                    HandleRADError(Ex, "Error in getting GroupStyle.DashStrokePercent");
                }
                finally
                {
                    ReleaseComGroupStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("GroupStyle.DashStrokePercent");
                    }
                }
            }

        }
            
        /// <summary>
        /// When logging is on, the first DashCount entries of Dashes are logged before the style is
        /// acquired. Dashes must then be non-null and hold at least DashCount values, or the loop
        /// throws before any native call is made.
        /// </summary>
        public void GetDashGap(Int32 DashCount, ref Double[] Dashes)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("GroupStyle.GetDashGap", this, eLogCommentType.eSource);
                m_log.LogParameter("In", "System.Int32", DashCount.ToString());
                for (int count = 0; count < DashCount; count++)
                {
                    m_log.LogParameter("In", "System.Double", Dashes[count].ToString());
                }
            }

            Interop.RAD2D.GroupStyle oComRadGroupStyle = null;
            try
            {
                oComRadGroupStyle = ComRadObject;
                // Dashes is passed by ref, so the native call may assign a different array, and
                // that array becomes the caller's.
                oComRadGroupStyle.GetDashGap(DashCount, ref Dashes);
            }
            catch (System.Exception Ex)
            {
                HandleRADError(Ex, "Error in getting GroupStyle.GetDashGap");
            }
            finally
            {
                ReleaseComGroupStyle();
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("GroupStyle.GetDashGap");
                }
            }
        }

        /// <summary>
        /// Converts between the native color value and System.Drawing.Color. The getter and setter
        /// both use the Win32 COLORREF layout 0x00BBGGRR.
        /// </summary>
        public System.Drawing.Color LinearColor
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("GroupStyle.Color", this, eLogCommentType.eSource);
                }
                
                Interop.RAD2D.GroupStyle oComRadGroupStyle = null;
                // Color.Empty is returned if acquiring the style fails.
                System.Drawing.Color oRetVal = System.Drawing.Color.Empty;
                try
                {
                    oComRadGroupStyle = ComRadObject;
                    // Black is returned if the style was acquired but reading its color then
                    // fails.
                    oRetVal = System.Drawing.Color.Black;
                    Int32 iComColor = (Int32) oComRadGroupStyle.LinearColor;
                    // FromWin32 reads the value as 0x00BBGGRR and returns an opaque color. For
                    // example, 0x000000FF gives R=255, G=0, B=0.
                    oRetVal = System.Drawing.ColorTranslator.FromWin32(iComColor);
                }

                catch (System.Exception Ex)
                {
                    HandleRADError(Ex, "Error in getting GroupStyle.LinearColor");
                }
                finally
                {
                    ReleaseComGroupStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", oRetVal.GetType().ToString(), oRetVal.ToArgb().ToString());
                        m_log.LogFunctionEnd("GroupStyle.Color");
                    }
                }
                return oRetVal;
            }
            set
            {
                // This setter asks m_log.IsLogging() at call time, while the other members use the
                // m_bIsLogging field.
                if (m_log.IsLogging())
                {
                    m_log.LogFunctionStart("GroupStyle.Color", this, eLogCommentType.eSource);
                    m_log.LogParameter("In", value.GetType().ToString(), value.ToArgb().ToString());
                }

                Interop.RAD2D.GroupStyle oComRadGroupStyle = null;
                try
                {
                    oComRadGroupStyle = ComRadObject;
                    Byte r = value.R;
                    Byte g = value.G;
                    Byte b = value.B;
                    // Packs red into the low byte, green into the next byte and blue above them.
                    // For example, R=0x12, G=0x34, B=0x56 gives 0x00563412. The alpha channel is
                    // not carried over.
                    UInt32 colorRef = ((UInt32)(((Byte)(r) | ((UInt16)((Byte)(g)) << 8)) | (((UInt32)(Byte)(b)) << 16)));
                    // The packed value fits in 24 bits, so the cast to Int32 stays positive before
                    // it becomes a ColorConstants value.
                    oComRadGroupStyle.LinearColor = (Valnovex.RAD2D.Interop.RAD2D.ColorConstants)(Int32)colorRef;
                }
                catch (System.Exception Ex)
                {
                    HandleRADError(Ex, "Error in getting GroupStyle.LinearColor");
                }
                finally
                {
                    ReleaseComGroupStyle();
                    if (m_log.IsLogging())
                    {
                        m_log.LogFunctionEnd("GroupStyle.Color");
                    }
                }
            }
        }
            
        /// <summary>
        /// Same acquire, use and release sequence as DashName. A failed read returns null.
        /// </summary>
        public string LinearName
        {
            get
            {
                String oRetVal = null; 
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("GroupStyle.LinearName", this, eLogCommentType.eSource);
                }
                
                Interop.RAD2D.GroupStyle oComRadGroupStyle = null;
                try
                {
                    oComRadGroupStyle = ComRadObject;
                    oRetVal = oComRadGroupStyle.LinearName;
                }
                catch (System.Exception Ex)
                {
                    HandleRADError(Ex, "Error in getting GroupStyle.LinearName");
                }
                finally
                {
                    ReleaseComGroupStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.String", oRetVal);
                        m_log.LogFunctionEnd("GroupStyle.LinearName");
                    }
                }
                return oRetVal;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("GroupStyle.LinearName", this, eLogCommentType.eSource);
                    m_log.LogParameter("In", "System.String", value);
                }
                
                Interop.RAD2D.GroupStyle oComRadGroupStyle = null;
                try
                {
                    oComRadGroupStyle = ComRadObject;
                    oComRadGroupStyle.LinearName = value;
                }
                catch (System.Exception Ex)
                {
                    HandleRADError(Ex, "Error in getting GroupStyle.LinearName");
                }
                finally
                {
                    ReleaseComGroupStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("GroupStyle.LinearName");
                    }
                }
            }

        }
            
        /// <summary>
        /// Logs the whole Dashes array through the generic LogParameter overload, rather than only
        /// the first DashCount entries as GetDashGap does.
        /// </summary>
        public void SetDashGap(int DashCount, ref double[] Dashes)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("GroupStyle.SetDashGap", this, eLogCommentType.eSource);
                m_log.LogParameter("In", "System.Int32", DashCount.ToString());
                m_log.LogParameter<double>("Ref", Dashes);
            }

            Interop.RAD2D.GroupStyle oComRadGroupStyle = null;
            try
            {
                oComRadGroupStyle = ComRadObject;
                // As in GetDashGap, Dashes goes by ref, so the caller's array reference can be
                // replaced by the native call.
                oComRadGroupStyle.SetDashGap(DashCount, ref Dashes);
            }
            catch (System.Exception Ex)
            {
                HandleRADError(Ex, "Error in getting GroupStyle.SetDashGap");
            }
            finally
            {
                ReleaseComGroupStyle();
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("GroupStyle.SetDashGap");
                }
            }
        }
            
        public Valnovex.RAD2D.StyleUnitsConstants Units
        {
            get
            {
                // igWorldStyleUnits is returned when acquiring or reading fails and HandleRADError
                // returns.
                Valnovex.RAD2D.StyleUnitsConstants oRetVal = Valnovex.RAD2D.StyleUnitsConstants.igWorldStyleUnits;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("GroupStyle.Units", this, eLogCommentType.eSource);
                }
                
                Interop.RAD2D.GroupStyle oComRadGroupStyle = null;
                try
                {
                    oComRadGroupStyle = ComRadObject;
                    oRetVal = (Valnovex.RAD2D.StyleUnitsConstants)oComRadGroupStyle.Units;
                }
                catch (System.Exception Ex)
                {
                    HandleRADError(Ex, "Error in getting GroupStyle.Units");
                }
                finally
                {
                    ReleaseComGroupStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", oRetVal.GetType().ToString(), oRetVal.ToString());
                        m_log.LogFunctionEnd("GroupStyle.Units");
                    }
                }
                return oRetVal;
            }
        }

        /// <summary>
        /// Applies the application's active style to this native style. No caller input is
        /// involved.
        /// </summary>
        public void UseActiveStyle()
        {
            // The fixed value 0 is what is always passed as the native call's argument.
            int styleNameMatch = 0;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("GroupStyle.UseActiveStyle", this, eLogCommentType.eNone);
            }

            Interop.RAD2D.GroupStyle oComRadGroupStyle = null;
            try
            {
                oComRadGroupStyle = ComRadObject;
                oComRadGroupStyle.UseActiveStyle(styleNameMatch);
            }
            catch (System.Exception Ex)
            {
                HandleRADError(Ex, "Error in getting GroupStyle.UseActiveStyle");
            }
            finally
            {
                ReleaseComGroupStyle();
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("GroupStyle.UseActiveStyle");
                }
            }
        }

        /// <summary>
        /// The getter returns 0 on failure. The setter passes the value straight to the native
        /// style.
        /// </summary>
        public Double Width
        {
            get
            {
                Double oRetVal = 0;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("GroupStyle.Width", this, eLogCommentType.eSource);
                }
                
                Interop.RAD2D.GroupStyle oComRadGroupStyle = null;
                try
                {
                    oComRadGroupStyle = ComRadObject;
                    oRetVal = oComRadGroupStyle.Width;
                }
                catch (System.Exception Ex)
                {
                    HandleRADError(Ex, "Error in getting GroupStyle.Width");
                }
                finally
                {
                    ReleaseComGroupStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.Double", oRetVal.ToString());
                        m_log.LogFunctionEnd("GroupStyle.Width");
                    }
                }
                return oRetVal;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("GroupStyle.Width", this, eLogCommentType.eSource);
                    m_log.LogParameter("In", "System.Double", value.ToString());
                }
                
                Interop.RAD2D.GroupStyle oComRadGroupStyle = null;
                try
                {
                    oComRadGroupStyle = ComRadObject;
                    oComRadGroupStyle.Width = value;
                }
                catch (System.Exception Ex)
                {
                    HandleRADError(Ex, "Error in getting GroupStyle.Width");
                }
                finally
                {
                    ReleaseComGroupStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("GroupStyle.Width");
                    }
                }
            }
        }
    #endregion

    #region IDispose
        /// <summary>
        /// Runs the full dispose path and then suppresses finalization, so the finalizer will not
        /// run Dispose(false) a second time.
        /// </summary>
        internal override void Dispose()
        {
            Dispose(true); // Dispose of the managed and unmanaged resources.
            GC.SuppressFinalize(this);
        }

        protected override void Dispose(bool bDisposing)
        {
            // This check comes before the m_bDisposed guard. Disposing while a style is still held
            // therefore throws every time, including on a repeated Dispose and on the finalizer
            // path.
            if (m_oComGroupStyle != null)
            {
                throw new RAD2dComObjNotReleased("GroupStyle being disposed COM object elevated.  oComGroupStyle should be null.", m_log);
            }

            if (!m_bDisposed)
            {
                // Nothing managed is owned here yet. Only the base class releases resources.
                if (bDisposing)
                {
                    // Dispose managed objects owned by this class.
                }
                base.Dispose(bDisposing);
                // Set after the base dispose, so a throw from base.Dispose leaves the object still
                // counted as not disposed.
                m_bDisposed = true;
            }
        }
    #endregion
	}
}
