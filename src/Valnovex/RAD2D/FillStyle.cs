/*
 * Gives automation callers a managed view of one fill style in a drawing document, forwarding each
 * property read or write to the COM fill style object. Every accessor follows the same sequence:
 * optionally log entry and inputs, fetch a fresh COM reference through ComRadObject, read or write
 * one member, pass any exception to HandleRADError, then in a finally block release the reference
 * through ReleaseComFillStyle and log the result and exit. The field m_oComFillStyle is the state
 * that links these steps: it must be null before a fetch, holds the reference only for one call,
 * and must be null again before Dispose. Colours are converted between System.Drawing.Color and
 * the COM 24-bit value in both directions.
 */
using System;
using System.Linq;
using Valnovex.RAD2D.Interop.RAD2D;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// This class will wrap the COM interface FillStyle 
    /// </summary>
    /// <remarks>
    /// <p>
    /// The wrapper exposes the properties and
    /// methods of the underlying COM component.  Since
    /// it is a wrapper around the default COM interface,
    /// it also makes the following possible:
    /// <ul>
    /// <li>logging of entry and exit points of user
    /// calls.</li>
    /// <li>logging of the parameters passed into all
    /// functions.</li>
    /// </ul>
    ///</p>
    ///<p>
    ///The general use of this class is for external users
    ///of this assembly to obtain a reference to this 
    ///class from another wrapper class and later call public methods or properties
    ///in this class.
    /// </p>
    /// </remarks>
    public class FillStyle : TransientObjectBase
    {
        /// <summary>
        /// Holds the COM fill style only between a ComRadObject fetch and the matching
        /// ReleaseComFillStyle; at any other time it is null, and both the ComRadObject getter and
        /// Dispose throw if it is not.
        /// </summary>
        private Valnovex.RAD2D.Interop.RAD2D.FillStyle m_oComFillStyle;
        /// <summary>
        /// Set once Dispose(bool) has run, so base.Dispose is reached at most once however many
        /// times disposal is requested.
        /// </summary>
        private bool m_bDisposed = false;
        /// <summary>
        /// Key used to look the style up in the document's FillStyles collection; the name-based
        /// constructor sets it and the Name setter keeps it current.
        /// </summary>
        private string m_sStyleName = null;
        /// <summary>
        /// True only for instances made with the name-based constructor; exposed to subclasses
        /// through ReadOnly.
        /// </summary>
        private bool bReadOnly = false;
        /// <summary>
        /// Position given to the index-based constructor.
        /// </summary>
        private int m_iIndex = 0;

        /// <summary>
        /// Builds a wrapper tied to its parent through the cache key, parent key and parent type,
        /// and records a position instead of a style name.
        /// </summary>
        internal FillStyle(string sParentCacheKey, Int32 iParentKey,
            Valnovex.RAD2D.Document oDocument, ObjectType parentType,int index)
            : base(sParentCacheKey, iParentKey, oDocument, (Interop.RAD2D.ObjectType)parentType)
        {
            m_iIndex = index;
        }

        /// <summary>
        /// Builds a wrapper for a named style in a document's FillStyles collection; the name
        /// becomes the key ComRadObject uses for lookup, and the instance is marked read-only.
        /// </summary>
        internal FillStyle(string sParentCacheKey,
            Document oDocument, string styleName)
            : base(sParentCacheKey, oDocument)
        {
            m_sStyleName = styleName;
            bReadOnly = true;
        }

        /// <summary>
        /// Runs only when Dispose() was not called, because Dispose() suppresses finalization; it
        /// passes false, following the standard dispose pattern.
        /// </summary>
        ~FillStyle()
        {
            Dispose(false);
        }

        /// <summary>
        /// Returns a freshly fetched COM reference, so the caller takes on the duty to call
        /// ReleaseComFillStyle afterwards; the next fetch throws while the field is still set.
        /// </summary>
        internal override object ComfromNet()
        {
            return this.ComRadObject;
        }
        /// <summary>
        /// Gets the reference to the underlying COM interface
        /// </summary>
        internal Interop.RAD2D.FillStyle ComRadObject
        {

            // Each read performs a fresh lookup rather than returning a cached reference, and
            // stores the result in m_oComFillStyle so that ReleaseComFillStyle can free exactly
            // that reference.
            get
            {
                // Guards the one-fetch-one-release rule: a second fetch before release, for
                // example from a nested accessor call, throws here instead of overwriting the
                // reference already held.
                if (this.m_oComFillStyle != null)
                {
                    throw new Exceptions.RAD2dComObjNotReleased(
                        "Calling GetComFillStyle with COM object elevated." +
                        "  m_oComFillStyle should be null.",
                         this.m_log);
                }

                // ParentObject is resolved by the base class from the keys given at construction;
                // a missing parent ends the fetch with an exception before any COM call is made.
                Object oParent = this.ParentObject;

                if (oParent == null)
                {
                    throw new Exceptions.Rad2dTransientObjectInvalidParent(
                        "Missing parent for FillStyle", this.m_log);
                }
                
                
                // Only a document parent is handled; for any other parent type the field stays
                // null and the check below throws Rad2dInvalidComStyle.
                if ((ObjectType)this.ParentType == ObjectType.igDocument)
                {
                    Document oParentDocument = (Document)oParent;
                    Valnovex.RAD2D.Interop.RAD2D.Document oDoc
                        = oParentDocument.GetInternalComDocument();

                    // The collection is a separate COM reference of its own, released below once
                    // the style has been read from it.
                    Valnovex.RAD2D.Interop.RAD2D.FillStyles oFillStyles
                        = oDoc.FillStyles;

                    try
                    {
                        // Looks the style up by name, or by the stored index when no name is
                        // set; the reference returned here is the one ReleaseComFillStyle later
                        // frees.
                        this.m_oComFillStyle = (this.m_sStyleName != null)
                            ? oFillStyles.get__Item(this.m_sStyleName)
                            : oFillStyles[this.m_iIndex];
                    }
                    catch 
                    {
                        // A failed lookup is logged and not rethrown here; the field then stays
                        // null, and the check below turns that into an exception, so the caller
                        // still sees a failure.
                        String sErrMsg = string.Format(
                            "Could not retrieve {0} from FillStyles collection",
                            this.m_sStyleName);
                        this.m_log.LogException(sErrMsg);
                    }

                    // Released whether or not the lookup succeeded, so the collection reference
                    // does not outlive this getter; the returned count is not used.
                    System.Int32 iStat
                        = System.Runtime.InteropServices.Marshal.ReleaseComObject(
                            oFillStyles);
                }


                // Covers both a failed lookup and a non-document parent, so a caller never
                // receives null from this getter.
                if (this.m_oComFillStyle == null)
                {
                    throw new Exceptions.Rad2dInvalidComStyle(
                        "GetComFillStyle failed", this.m_log);
                }


                return this.m_oComFillStyle;

            }
        }

        /// <summary>
        /// Release the reference to the COM interface of this object.
        /// </summary>
        /// <remarks>
        /// Call this method after you are done with the COM
        /// interface.  This will allow the parent object to be
        /// released if needed.
        /// </remarks>
        internal void ReleaseComFillStyle()
        {
            // Throws when nothing is held, so every call must come after a successful fetch and
            // must not be repeated for the same fetch.
            if (this.m_oComFillStyle == null)
            {
                throw new Exceptions.RAD2dComObjNotReleased(
                    "Calling ReleaseComFillStyle with null COM object." + 
                    "  m_oComFillStyle should not be null.",
                    this.m_log);
            }

            // Decrements the runtime callable wrapper's reference count for this object; clearing
            // the field afterwards lets the next accessor fetch again.
            Int32 iStat =
                System.Runtime.InteropServices.Marshal.ReleaseComObject(
                this.m_oComFillStyle);

            this.m_oComFillStyle = null;
        }

        /// <summary>
        /// True when the instance was created from a style name through the second constructor.
        /// </summary>
        protected Boolean ReadOnly
        {
            get
            {
                return this.bReadOnly;
            }
        }
        /// <summary>
        /// Reads or writes the COM BaseStyleName string; like every property below, each access
        /// costs one lookup in the document's FillStyles collection and one release.
        /// </summary>
        public String BaseStyleName
        {
            get
            {
                // Stays null if the COM read does not complete and HandleRADError returns rather
                // than throws.
                String sName = null;
                if (this.m_bIsLogging == true)
                {
                    // Entry is logged before the fetch, so a failing fetch still appears in the
                    // log with its matching end entry from the finally block.
                    this.m_log.LogFunctionStart("FillStyle.BaseStyleName", this, 1);
                }
                Valnovex.RAD2D.Interop.RAD2D.FillStyle oFillStyle = null;

                try
                {
                    // ComRadObject throws rather than returning null, so the null test below holds
                    // whenever it is reached.
                    oFillStyle = this.ComRadObject;
                    if (oFillStyle != null)
                    {
                        sName = oFillStyle.BaseStyleName;
                    }
                }
                catch (System.Exception e)
                {
                    // All failures, including those from ComRadObject itself, go through the
                    // shared error handler with a message naming the member.
                    this.HandleRADError(e, "Error in getting FillStyle.BaseStyleName");
                }
                finally
                {
                    // Runs on every path so the field is cleared before the next accessor; the
                    // return value is logged only after the release.
                    if (oFillStyle != null)
                    {
                        this.ReleaseComFillStyle();
                    }

                    if (this.m_bIsLogging == true)
                    {
                        this.m_log.LogParameter("Return", "System.String", sName);
                        this.m_log.LogFunctionEnd("FillStyle.BaseStyleName");
                    }
                }
                return sName;
            }
            // Writes go straight to the COM style with no checking in this wrapper; the same
            // fetch, write and release sequence as the getter applies.
            set
            {
                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("FillStyle.BaseStyleName", this, 1);
                    this.m_log.LogParameter("In", "System.String", value);
                }
                Valnovex.RAD2D.Interop.RAD2D.FillStyle oFillStyle = null;
                try
                {
                    oFillStyle = this.ComRadObject;

                    oFillStyle.BaseStyleName = value;


                }
                catch (System.Exception e)
                {
                    this.HandleRADError(e, "Error in getting FillStyle.BaseStyleName");
                }
                finally
                {
                    if (oFillStyle != null)
                    {
                        this.ReleaseComFillStyle();
                    }

                    if (this.m_bIsLogging == true)
                    {
                        this.m_log.LogFunctionEnd("FillStyle.BaseStyleName");
                    }
                }

            }
        }
        /// <summary>
        /// Converts between the COM Color member, a 24-bit integer, and System.Drawing.Color.
        /// </summary>
        public System.Drawing.Color Color
        {
            get
            {
                // Black is returned if the COM read does not complete and the error handler
                // returns.
                System.Drawing.Color oHtmlColor = System.Drawing.Color.Black;
                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("FillStyle.Color", this, 1);
                }
                Valnovex.RAD2D.Interop.RAD2D.FillStyle oFillStyle = null;

                try
                {
                    oFillStyle = this.ComRadObject;
                    // The COM value is taken as a Win32 COLORREF-style integer, with red in the
                    // lowest byte and blue in the third.
                    Int32 oColor = (Int32)(oFillStyle.Color);

                    oHtmlColor = new System.Drawing.Color();
                    // FromWin32 reads red, green and blue from the low three bytes and gives an
                    // opaque colour; for 0x1E140A it yields R=10, G=20, B=30, A=255. The empty
                    // Color constructed just above is replaced here.
                    oHtmlColor = System.Drawing.ColorTranslator.FromWin32(oColor);


                }
                catch (System.Exception e)
                {
                    this.HandleRADError(e, "Error in getting FillStyle.Color");
                }
                finally
                {
                    if (oFillStyle != null)
                    {
                        this.ReleaseComFillStyle();
                    }

                    if (this.m_bIsLogging == true)
                    {
                        // Logs the ARGB integer rather than a colour name, so logged values can be
                        // compared directly as numbers.
                        this.m_log.LogParameter("Return", oHtmlColor.GetType().ToString(), oHtmlColor.ToArgb().ToString());
                        this.m_log.LogFunctionEnd("FillStyle.Color");
                    }
                }
                return oHtmlColor;
            }
            set
            {
                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("FillStyle.Color", this, 1);
                    this.m_log.LogParameter("In", value.GetType().ToString(), value.ToArgb().ToString());
                }
                // Only the three colour channels are read; alpha is not carried over, so reading
                // the colour back always gives A=255.
                byte R = value.R;
                byte G = value.G;
                byte B = value.B;

                // Packs blue into bits 16-23, green into 8-15 and red into 0-7; for R=10, G=20,
                // B=30 this gives 0x1E0000 | 0x1400 | 0x0A = 0x1E140A (1971210). The mask keeps
                // the top byte zero.
                UInt32 oColor
                = ((((UInt32)B) << 16) | (UInt32)((((UInt16)G) << 8) | R)) & 0x00FFFFFF;

                Valnovex.RAD2D.Interop.RAD2D.FillStyle oFillStyle = null;
                try
                {
                    oFillStyle = this.ComRadObject;

                    // The packed integer is cast to the COM ColorConstants type, which carries the
                    // raw colour value to the COM member.
                    oFillStyle.Color = (Valnovex.RAD2D.Interop.RAD2D.ColorConstants)oColor;


                }
                catch (System.Exception e)
                {
                    this.HandleRADError(e, "Error in getting FillStyle.Color");
                }
                finally
                {
                    if (oFillStyle != null)
                    {
                        this.ReleaseComFillStyle();
                    }

                    if (this.m_bIsLogging == true)
                    {
                        this.m_log.LogFunctionEnd("FillStyle.Color");
                    }
                }

            }
        }
        /// <summary>
        /// Exposes the COM integer flag as a Boolean in both directions.
        /// </summary>
        public Boolean FillBackground
        {
            get
            {
                // True is returned if the COM read does not complete and the error handler
                // returns.
                Boolean bRetVal = true;
                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("FillStyle.FillBackground", this, 1);
                }
                Valnovex.RAD2D.Interop.RAD2D.FillStyle oFillStyle = null;

                try
                {
                    oFillStyle = this.ComRadObject;
                    Int32 iRetVal = (Int32)oFillStyle.FillBackground;
                    // Any nonzero value counts as true; 1 and -1 both give true, and only 0 gives
                    // false.
                    bRetVal = (iRetVal == 0) ? false : true;
                }
                catch (System.Exception e)
                {
                    this.HandleRADError(e, "Error in getting FillStyle.FillBackground");
                }
                finally
                {
                    if (oFillStyle != null)
                    {
                        this.ReleaseComFillStyle();
                    }

                    if (this.m_bIsLogging == true)
                    {
                        this.m_log.LogParameter("Return", "System.Boolean", bRetVal.ToString());
                        this.m_log.LogFunctionEnd("FillStyle.FillBackground");
                    }
                }
                return bRetVal;
            }
            set
            {
                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("FillStyle.FillBackground", this, 1);
                    this.m_log.LogParameter("In", "System.Boolean", value.ToString());
                }
                Valnovex.RAD2D.Interop.RAD2D.FillStyle oFillStyle = null;
                try
                {
                    oFillStyle = this.ComRadObject;

                    // True is written as 1 and false as 0, which the getter reads back as the same
                    // Boolean.
                    Int32 iBoolVal = (value == true) ? 1 : 0;
                    oFillStyle.FillBackground = iBoolVal;


                }
                catch (System.Exception e)
                {
                    this.HandleRADError(e, "Error in getting FillStyle.FillBackground");
                }
                finally
                {
                    if (oFillStyle != null)
                    {
                        this.ReleaseComFillStyle();
                    }

                    if (this.m_bIsLogging == true)
                    {
                        this.m_log.LogFunctionEnd("FillStyle.FillBackground");
                    }
                }

            }
        }
        /// <summary>
        /// Same conversion as Color, applied to the COM FillColor member instead of Color.
        /// </summary>
        public System.Drawing.Color FillColor
        {
            get
            {
                // Black is returned if the COM read does not complete and the error handler
                // returns.
                System.Drawing.Color oHtmlColor = System.Drawing.Color.Black;
                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("FillStyle.FillColor", this, 1);
                }
                Valnovex.RAD2D.Interop.RAD2D.FillStyle oFillStyle = null;

                try
                {
                    oFillStyle = this.ComRadObject;
                    Int32 oColor = (Int32)(oFillStyle.FillColor);

                    oHtmlColor = new System.Drawing.Color();
                    // Same COLORREF reading as in Color: red from the lowest byte, blue from the
                    // third, alpha set to 255.
                    oHtmlColor = System.Drawing.ColorTranslator.FromWin32(oColor);


                }
                catch (System.Exception e)
                {
                    this.HandleRADError(e, "Error in getting FillStyle.FillColor");
                }
                finally
                {
                    if (oFillStyle != null)
                    {
                        this.ReleaseComFillStyle();
                    }

                    if (this.m_bIsLogging == true)
                    {
                        this.m_log.LogParameter("Return", oHtmlColor.GetType().ToString(), oHtmlColor.ToArgb().ToString());
                        this.m_log.LogFunctionEnd("FillStyle.FillColor");
                    }
                }
                return oHtmlColor;
            }
            set
            {
                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("FillStyle.FillColor", this, 1);
                    this.m_log.LogParameter("In", value.GetType().ToString(), value.ToArgb().ToString());
                }
                // Alpha is dropped here as in the Color setter.
                byte R = value.R;
                byte G = value.G;
                byte B = value.B;

                // Same packing as Color: red in bits 0-7, green in 8-15, blue in 16-23, so R=255,
                // G=0, B=0 becomes 0x0000FF.
                UInt32 oColor
                = ((((UInt32)B) << 16) | (UInt32)((((UInt16)G) << 8) | R)) & 0x00FFFFFF;

                Valnovex.RAD2D.Interop.RAD2D.FillStyle oFillStyle = null;
                try
                {
                    oFillStyle = this.ComRadObject;

                    oFillStyle.FillColor = (Valnovex.RAD2D.Interop.RAD2D.ColorConstants)oColor;


                }
                catch (System.Exception e)
                {
                    this.HandleRADError(e, "Error in getting FillStyle.FillColor");
                }
                finally
                {
                    if (oFillStyle != null)
                    {
                        this.ReleaseComFillStyle();
                    }

                    if (this.m_bIsLogging == true)
                    {
                        this.m_log.LogFunctionEnd("FillStyle.FillColor");
                    }
                }

            }
        }
        /// <summary>
        /// Passes the COM integer through unchanged in both directions; no range is checked here.
        /// </summary>
        public Int32 FillTransparency
        {
            get
            {
                // -1 is returned if the COM read does not complete and the error handler returns.
                Int32 iRetVal = -1;
                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("FillStyle.FillTransparency", this, 1);
                }
                Valnovex.RAD2D.Interop.RAD2D.FillStyle oFillStyle = null;

                try
                {
                    oFillStyle = this.ComRadObject;
                    iRetVal = oFillStyle.FillTransparency;
                }
                catch (System.Exception e)
                {
                    this.HandleRADError(e, "Error in getting FillStyle.FillTransparency");
                }
                finally
                {
                    if (oFillStyle != null)
                    {
                        this.ReleaseComFillStyle();
                    }

                    if (this.m_bIsLogging == true)
                    {
                        this.m_log.LogParameter("Return", "System.Int32", iRetVal.ToString());
                        this.m_log.LogFunctionEnd("FillStyle.FillTransparency");
                    }
                }
                return iRetVal;
            }
            set
            {
                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("FillStyle.FillTransparency", this, 1);
                    this.m_log.LogParameter("In", "System.Int32", value.ToString());
                }
                Valnovex.RAD2D.Interop.RAD2D.FillStyle oFillStyle = null;
                try
                {
                    oFillStyle = this.ComRadObject;

                    oFillStyle.FillTransparency = value;


                }
                catch (System.Exception e)
                {
                    this.HandleRADError(e, "Error in getting FillStyle.FillTransparency");
                }
                finally
                {
                    if (oFillStyle != null)
                    {
                        this.ReleaseComFillStyle();
                    }

                    if (this.m_bIsLogging == true)
                    {
                        this.m_log.LogFunctionEnd("FillStyle.FillTransparency");
                    }
                }

            }
        }
        /// <summary>
        /// Reads and writes the COM Boolean directly; SetIsEditable below makes the same change as
        /// a method with an integer result.
        /// </summary>
        public Boolean IsEditable
        {
            get
            {
                // True is returned if the COM read does not complete and the error handler
                // returns.
                Boolean iRetVal = true;
                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("FillStyle.IsEditable", this, 1);
                }
                Valnovex.RAD2D.Interop.RAD2D.FillStyle oFillStyle = null;

                try
                {
                    oFillStyle = this.ComRadObject;
                    iRetVal = oFillStyle.IsEditable;
                }
                catch (System.Exception e)
                {
                    this.HandleRADError(e, "Error in getting FillStyle.IsEditable");
                }
                finally
                {
                    if (oFillStyle != null)
                    {
                        this.ReleaseComFillStyle();
                    }

                    if (this.m_bIsLogging == true)
                    {
                        this.m_log.LogParameter("Return", "System.Boolean", iRetVal.ToString());
                        this.m_log.LogFunctionEnd("FillStyle.IsEditable");
                    }
                }
                return iRetVal;
            }
            set
            {
                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("FillStyle.IsEditable", this, 1);
                    this.m_log.LogParameter("In", "System.Boolean", value.ToString());
                }
                Valnovex.RAD2D.Interop.RAD2D.FillStyle oFillStyle = null;
                try
                {
                    oFillStyle = this.ComRadObject;

                    oFillStyle.IsEditable = value;


                }
                catch (System.Exception e)
                {
                    this.HandleRADError(e, "Error in getting FillStyle.IsEditable");
                }
                finally
                {
                    if (oFillStyle != null)
                    {
                        this.ReleaseComFillStyle();
                    }

                    if (this.m_bIsLogging == true)
                    {
                        this.m_log.LogFunctionEnd("FillStyle.IsEditable");
                    }
                }

            }
        }
        /// <summary>
        /// Reads or writes the COM Name string; a new name is passed through unchanged.
        /// </summary>
        public String Name
        {
            get
            {
                String sRetVal;
                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("FillStyle.Name", this, 1);
                }
                // Null is returned if the COM read does not complete and the error handler
                // returns.
                sRetVal = null;
                Valnovex.RAD2D.Interop.RAD2D.FillStyle oFillStyle = null;

                try
                {
                    oFillStyle = this.ComRadObject;
                    if (oFillStyle != null)
                    {
                        sRetVal = oFillStyle.Name;
                    }
                }
                catch (System.Exception e)
                {
                    this.HandleRADError(e, "Error in getting FillStyle.Active");
                }
                finally
                {
                    if (oFillStyle != null)
                    {
                        this.ReleaseComFillStyle();
                    }

                    if (this.m_bIsLogging == true)
                    {
                        this.m_log.LogParameter("Return", "System.String", sRetVal);
                        this.m_log.LogFunctionEnd("FillStyle.Name");
                    }
                }
                return sRetVal;
            }
            set
            {
                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("FillStyle.Name", this, 1);
                    this.m_log.LogParameter("In", "System.String", value);
                }
                Valnovex.RAD2D.Interop.RAD2D.FillStyle oFillStyle = null;
                try
                {
                    // The lookup here still uses the stored name, fetched before the new name is
                    // written; the stored name is then updated to match.
                    oFillStyle = this.ComRadObject;
                    if (oFillStyle != null)
                    {
                        oFillStyle.Name = value;
                        this.m_sStyleName = value;
                    }
                }
                catch (System.Exception e)
                {
                    this.HandleRADError(e, "Error in getting FillStyle.Name");
                }
                finally
                {
                    if (oFillStyle != null)
                    {
                        this.ReleaseComFillStyle();
                    }

                    if (this.m_bIsLogging == true)
                    {
                        this.m_log.LogFunctionEnd("FillStyle.Name");
                    }
                }

            }
        }
        /// <summary>
        /// Reads or writes the COM PatternName string unchanged.
        /// </summary>
        public String PatternName
        {
            get
            {
                String sPatternName;
                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("FillStyle.PatternName", this, 1);
                }
                // Null is returned if the COM read does not complete and the error handler
                // returns.
                sPatternName = null;
                Valnovex.RAD2D.Interop.RAD2D.FillStyle oFillStyle = null;

                try
                {
                    oFillStyle = this.ComRadObject;
                    if (oFillStyle != null)
                    {
                        sPatternName = oFillStyle.PatternName;
                    }
                }
                catch (System.Exception e)
                {
                    this.HandleRADError(e, "Error in getting FillStyle.PatternName");
                }
                finally
                {
                    if (oFillStyle != null)
                    {
                        this.ReleaseComFillStyle();
                    }

                    if (this.m_bIsLogging == true)
                    {
                        this.m_log.LogParameter("Return", "System.String", sPatternName);
                        this.m_log.LogFunctionEnd("FillStyle.PatternName");
                    }
                }
                return sPatternName;
            }
            set
            {
                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("FillStyle.PatternName", this, 1);
                    this.m_log.LogParameter("In", "System.String", value);
                }
                Valnovex.RAD2D.Interop.RAD2D.FillStyle oFillStyle = null;
                try
                {
                    oFillStyle = this.ComRadObject;
                    if (oFillStyle != null)
                    {
                        oFillStyle.PatternName = value;
                    }
                }
                catch (System.Exception e)
                {
                    this.HandleRADError(e, "Error in getting FillStyle.PatternName");
                }
                finally
                {
                    if (oFillStyle != null)
                    {
                        this.ReleaseComFillStyle();
                    }

                    if (this.m_bIsLogging == true)
                    {
                        this.m_log.LogFunctionEnd("FillStyle.PatternName");
                    }
                }

            }
        }
        /// <summary>
        /// Read-only in this wrapper: there is no setter, so the pattern type can only be read.
        /// </summary>
        public Int32 PatternType
        {
            get
            {
                Int32 iPatternType;
                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("FillStyle.PatternType", this, 1);
                }
                // 0 is returned if the COM read does not complete and the error handler returns.
                iPatternType = 0;
                Valnovex.RAD2D.Interop.RAD2D.FillStyle oFillStyle = null;

                try
                {
                    oFillStyle = this.ComRadObject;
                    if (oFillStyle != null)
                    {
                        iPatternType = oFillStyle.PatternType;
                    }
                }
                catch (System.Exception e)
                {
                    this.HandleRADError(e, "Error in getting FillStyle.PatternType");
                }
                finally
                {
                    if (oFillStyle != null)
                    {
                        this.ReleaseComFillStyle();
                    }

                    if (this.m_bIsLogging == true)
                    {
                        this.m_log.LogParameter("Return", "System.Int32", iPatternType.ToString());
                        this.m_log.LogFunctionEnd("FillStyle.PatternType");
                    }
                }
                return iPatternType;
            }
        }
        /// <summary>
        /// Pass-through of the COM Rotation value; its unit and range are whatever the COM object
        /// uses, with no conversion here.
        /// </summary>
        public Double Rotation
        {
            get
            {
                Double dRotation;
                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("FillStyle.Rotation", this, 1);
                }
                // 0.0 is returned if the COM read does not complete and the error handler returns.
                dRotation = 0.0;
                Valnovex.RAD2D.Interop.RAD2D.FillStyle oFillStyle = null;

                try
                {
                    oFillStyle = this.ComRadObject;
                    if (oFillStyle != null)
                    {
                        dRotation = oFillStyle.Rotation;
                    }
                }
                catch (System.Exception e)
                {
                    this.HandleRADError(e, "Error in getting FillStyle.Rotation");
                }
                finally
                {
                    if (oFillStyle != null)
                    {
                        this.ReleaseComFillStyle();
                    }

                    if (this.m_bIsLogging == true)
                    {
                        this.m_log.LogParameter("Return", "System.Double", dRotation.ToString());
                        this.m_log.LogFunctionEnd("FillStyle.Rotation");
                    }
                }
                return dRotation;
            }
            set
            {
                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("FillStyle.Rotation", this, 1);
                    this.m_log.LogParameter("In", "System.Double", value.ToString());
                }
                Valnovex.RAD2D.Interop.RAD2D.FillStyle oFillStyle = null;
                try
                {
                    oFillStyle = this.ComRadObject;
                    if (oFillStyle != null)
                    {
                        oFillStyle.Rotation = value;
                    }
                }
                catch (System.Exception e)
                {
                    this.HandleRADError(e, "Error in getting FillStyle.Rotation");
                }
                finally
                {
                    if (oFillStyle != null)
                    {
                        this.ReleaseComFillStyle();
                    }

                    if (this.m_bIsLogging == true)
                    {
                        this.m_log.LogFunctionEnd("FillStyle.Rotation");
                    }
                }

            }
        }
        /// <summary>
        /// Pass-through of the COM ScaleFactor value, with no conversion or checking here.
        /// </summary>
        public Double ScaleFactor
        {
            get
            {
                Double dScaleFactor;
                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("FillStyle.ScaleFactor", this, 1);
                }
                // 0.0 is returned if the COM read does not complete and the error handler returns.
                dScaleFactor = 0.0;
                Valnovex.RAD2D.Interop.RAD2D.FillStyle oFillStyle = null;

                try
                {
                    oFillStyle = this.ComRadObject;
                    if (oFillStyle != null)
                    {
                        dScaleFactor = oFillStyle.ScaleFactor;
                    }
                }
                catch (System.Exception e)
                {
                    this.HandleRADError(e, "Error in getting FillStyle.ScaleFactor");
                }
                finally
                {
                    if (oFillStyle != null)
                    {
                        this.ReleaseComFillStyle();
                    }

                    if (this.m_bIsLogging == true)
                    {
                        this.m_log.LogParameter("Return", "System.Double", dScaleFactor.ToString());
                        this.m_log.LogFunctionEnd("FillStyle.ScaleFactor");
                    }
                }
                return dScaleFactor;
            }
            set
            {
                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("FillStyle.ScaleFactor", this, 1);
                    this.m_log.LogParameter("In", "System.Double", value.ToString());
                }
                Valnovex.RAD2D.Interop.RAD2D.FillStyle oFillStyle = null;
                try
                {
                    oFillStyle = this.ComRadObject;
                    if (oFillStyle != null)
                    {
                        oFillStyle.ScaleFactor = value;
                    }
                }
                catch (System.Exception e)
                {
                    this.HandleRADError(e, "Error in getting FillStyle.ScaleFactor");
                }
                finally
                {
                    if (oFillStyle != null)
                    {
                        this.ReleaseComFillStyle();
                    }

                    if (this.m_bIsLogging == true)
                    {
                        this.m_log.LogFunctionEnd("FillStyle.ScaleFactor");
                    }
                }

            }
        }
        /// <summary>
        /// Method form of the editability change: it forwards the flag and returns the COM method's
        /// integer result, or 0 if the call does not complete and the error handler returns.
        /// </summary>
        public Int32 SetIsEditable(Boolean flag)
        {
            Int32 iRetVal = 0;
            if (this.m_bIsLogging == true)
            {
                this.m_log.LogFunctionStart("FillStyle.SetIsEditable", this, 1);
                this.m_log.LogParameter("In", "System.Boolean", flag.ToString());
            }
            Valnovex.RAD2D.Interop.RAD2D.FillStyle oFillStyle = null;

            try
            {
                oFillStyle = this.ComRadObject;
                iRetVal = oFillStyle.SetIsEditable(flag);
            }
            catch (System.Exception e)
            {
                this.HandleRADError(e, "Error in getting FillStyle.SetIsEditable");
            }
            finally
            {
                if (oFillStyle != null)
                {
                    this.ReleaseComFillStyle();
                }

                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogParameter("Return", "System.Int32", iRetVal.ToString());
                    this.m_log.LogFunctionEnd("FillStyle.SetIsEditable");
                }
            }
            return iRetVal;
        }
        /// <summary>
        /// Pass-through of the COM Spacing value, with no conversion or checking here.
        /// </summary>
        public Double Spacing
        {
            get
            {
                Double dSpacing;
                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("FillStyle.Spacing", this, 1);
                }
                // 0.0 is returned if the COM read does not complete and the error handler returns.
                dSpacing = 0.0;
                Valnovex.RAD2D.Interop.RAD2D.FillStyle oFillStyle = null;

                try
                {
                    oFillStyle = this.ComRadObject;
                    if (oFillStyle != null)
                    {
                        dSpacing = oFillStyle.Spacing;
                    }
                }
                catch (System.Exception e)
                {
                    this.HandleRADError(e, "Error in getting FillStyle.Spacing");
                }
                finally
                {
                    if (oFillStyle != null)
                    {
                        this.ReleaseComFillStyle();
                    }

                    if (this.m_bIsLogging == true)
                    {
                        this.m_log.LogParameter("Return", "System.Double", dSpacing.ToString());
                        this.m_log.LogFunctionEnd("FillStyle.Spacing");
                    }
                }
                return dSpacing;
            }
            set
            {
                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("FillStyle.Spacing", this, 1);
                    this.m_log.LogParameter("In", "System.Double", value.ToString());
                }
                Valnovex.RAD2D.Interop.RAD2D.FillStyle oFillStyle = null;
                try
                {
                    oFillStyle = this.ComRadObject;
                    if (oFillStyle != null)
                    {
                        oFillStyle.Spacing = value;
                    }
                }
                catch (System.Exception e)
                {
                    this.HandleRADError(e, "Error in getting FillStyle.Spacing");
                }
                finally
                {
                    if (oFillStyle != null)
                    {
                        this.ReleaseComFillStyle();
                    }

                    if (this.m_bIsLogging == true)
                    {
                        this.m_log.LogFunctionEnd("FillStyle.Spacing");
                    }
                }

            }
        }
        /// <summary>
        /// Separate from FillTransparency: this maps to the COM member named Transparency, passed
        /// through unchanged in both directions.
        /// </summary>
        public Int32 Transparency
        {
            get
            {
                Int32 iTransparency;
                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("FillStyle.Transparency", this, 1);
                }
                // 0 is returned if the COM read does not complete and the error handler returns.
                iTransparency = 0;
                Valnovex.RAD2D.Interop.RAD2D.FillStyle oFillStyle = null;

                try
                {
                    oFillStyle = this.ComRadObject;
                    if (oFillStyle != null)
                    {
                        iTransparency = oFillStyle.Transparency;
                    }
                }
                catch (System.Exception e)
                {
                    this.HandleRADError(e, "Error in getting FillStyle.Transparency");
                }
                finally
                {
                    if (oFillStyle != null)
                    {
                        this.ReleaseComFillStyle();
                    }

                    if (this.m_bIsLogging == true)
                    {
                        this.m_log.LogParameter("Return", "System.Int32", iTransparency.ToString());
                        this.m_log.LogFunctionEnd("FillStyle.Transparency");
                    }
                }
                return iTransparency;
            }
            set
            {
                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("FillStyle.Transparency", this, 1);
                    this.m_log.LogParameter("In", "System.Boolean", value.ToString());
                }
                Valnovex.RAD2D.Interop.RAD2D.FillStyle oFillStyle = null;
                try
                {
                    oFillStyle = this.ComRadObject;
                    if (oFillStyle != null)
                    {
                        oFillStyle.Transparency = value;
                    }
                }
                catch (System.Exception e)
                {
                    this.HandleRADError(e, "Error in getting FillStyle.Transparency");
                }
                finally
                {
                    if (oFillStyle != null)
                    {
                        this.ReleaseComFillStyle();
                    }

                    if (this.m_bIsLogging == true)
                    {
                        this.m_log.LogFunctionEnd("FillStyle.Transparency");
                    }
                }

            }
        }
        /// <summary>
        /// Answers the base class's type query by asking the COM object each time instead of
        /// returning a fixed value.
        /// </summary>
        public override ObjectType Type
        {
            get
            {
                // igUnknownType is returned if the COM read does not complete and the error
                // handler returns.
                ObjectType eType = ObjectType.igUnknownType;
                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("FillStyle.Type", this, 1);
                }
                Valnovex.RAD2D.Interop.RAD2D.FillStyle oFillStyle = null;

                try
                {
                    oFillStyle = this.ComRadObject;
                    Valnovex.RAD2D.Interop.RAD2D.ObjectType eComType = oFillStyle.Type;
                    // Cast by numeric value from the interop enum to this assembly's ObjectType,
                    // so the two enums must keep matching values for the result to be right.
                    eType = (ObjectType)eComType;

                }
                catch (System.Exception e)
                {
                    this.HandleRADError(e, "Error in getting FillStyle.Type");
                }
                finally
                {
                    if (oFillStyle != null)
                    {
                        this.ReleaseComFillStyle();
                    }

                    if (this.m_bIsLogging == true)
                    {
                        this.m_log.LogParameter("Return", eType.GetType().ToString(), eType.ToString());
                        this.m_log.LogFunctionEnd("FillStyle.Type");
                    }
                }
                return eType;
            }
        }
        /// <summary>
        /// Reads or writes the COM Units value; the enum value is passed through without
        /// conversion.
        /// </summary>
        public StyleUnitsConstants Units
        {
            get
            {
                // World units are returned if the COM read does not complete and the error handler
                // returns.
                StyleUnitsConstants eUnits = StyleUnitsConstants.igWorldStyleUnits;
                if (this.m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("FillStyle.Units", this, 1);
                }
                Valnovex.RAD2D.Interop.RAD2D.FillStyle oFillStyle = null;

                try
                {
                    oFillStyle = this.ComRadObject;
                    eUnits = (Valnovex.RAD2D.StyleUnitsConstants)oFillStyle.Units;
                }
                catch (System.Exception e)
                {
                    this.HandleRADError(e, "Error in getting FillStyle.Units");
                }
                finally
                {
                    if (oFillStyle != null)
                    {
                        this.ReleaseComFillStyle();
                    }

                    if (this.m_bIsLogging == true)
                    {
                        this.m_log.LogParameter("Return", eUnits.GetType().ToString(), eUnits.ToString());
                        this.m_log.LogFunctionEnd("FillStyle.Units");
                    }
                }
                return eUnits;
            }
            set
            {
                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("FillStyle.Units", this, 1);
                    this.m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                }
                Valnovex.RAD2D.Interop.RAD2D.FillStyle oFillStyle = null;

                try
                {
                    oFillStyle = this.ComRadObject;
                    oFillStyle.Units = (Valnovex.RAD2D.Interop.RAD2D.StyleUnitsConstants)value;
                }
                catch (System.Exception e)
                {
                    this.HandleRADError(e, "Error in getting FillStyle.Units");
                }
                finally
                {
                    if (oFillStyle != null)
                    {
                        this.ReleaseComFillStyle();
                    }

                    if (this.m_bIsLogging == true)
                    {
                        this.m_log.LogFunctionEnd("FillStyle.Units");
                    }
                }
            }
        }
        /// <summary>
        /// Separate from ScaleFactor: this maps to the COM member named scale, with the same get
        /// and set sequence and no conversion.
        /// </summary>
        public Double scale
        {
            get
            {
                double dRetVal;
                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("FillStyle.scale", this, 1);
                }
                // 0.0 is returned if the COM read does not complete and the error handler returns.
                dRetVal = 0.0;
                Valnovex.RAD2D.Interop.RAD2D.FillStyle oFillStyle = null;

                try
                {
                    oFillStyle = this.ComRadObject;
                    if (oFillStyle != null)
                    {
                        dRetVal = oFillStyle.scale;
                    }
                }
                catch (System.Exception e)
                {
                    this.HandleRADError(e, "Error in getting FillStyle.scale");
                }
                finally
                {
                    if (oFillStyle != null)
                    {
                        this.ReleaseComFillStyle();
                    }

                    if (this.m_bIsLogging == true)
                    {
                        this.m_log.LogParameter("Return", "System.Double", dRetVal.ToString());
                        this.m_log.LogFunctionEnd("FillStyle.scale");
                    }
                }
                return dRetVal;
            }
            set
            {
                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("FillStyle.scale", this, 1);
                    this.m_log.LogParameter("In", "System.Double", value.ToString());
                }
                Valnovex.RAD2D.Interop.RAD2D.FillStyle oFillStyle = null;
                try
                {
                    oFillStyle = this.ComRadObject;
                    if (oFillStyle != null)
                    {
                        oFillStyle.scale = value;
                    }
                }
                catch (System.Exception e)
                {
                    this.HandleRADError(e, "Error in getting FillStyle.scale");
                }
                finally
                {
                    if (oFillStyle != null)
                    {
                        this.ReleaseComFillStyle();
                    }

                    if (this.m_bIsLogging == true)
                    {
                        this.m_log.LogFunctionEnd("FillStyle.scale");
                    }
                }

            }
        }
        /// <summary>
        /// Disposes and then suppresses the finalizer, so cleanup does not run a second time from
        /// the finalizer thread.
        /// </summary>
        internal override void Dispose()
        {
            Dispose(true);

            System.GC.SuppressFinalize(this);
        }

        protected override void Dispose(Boolean bDisposing)
        {
            // An explicit Dispose while a fetched reference is still held throws, which makes an
            // unmatched ComRadObject fetch visible at disposal; the finalizer skips the check.
            if (bDisposing && this.m_oComFillStyle != null)
            {
                throw new Exceptions.RAD2dComObjNotReleased(
                    "FillStyle being disposed COM object elevated." + 
                    "  m_oComFillStyle should be null.", this.m_log);
            }

            // Later calls do nothing beyond the check above, because the flag is set after the
            // first base disposal.
            if (this.m_bDisposed == false)
            {
                base.Dispose(bDisposing);

                this.m_bDisposed = true;
            }
        }
    }
}
