/*
 * Wraps one text style of a drawing document in .NET members that hold the underlying COM style
 * object only for the length of one call. Each member follows the same path. ComRadObject looks
 * the style up by name in the parent document's TextStyles collection and stores it in
 * m_oComStyleObject. The value is then read or written, and ReleaseComTextStyle releases the
 * object and clears the field in a finally block. That field is the only shared state, so acquire
 * and release must strictly alternate; acquiring twice, or disposing while it is set, throws
 * RAD2dComObjNotReleased. Enums cross between wrapper and interop types by numeric cast, and
 * errors go to HandleRADError.
 */
using Valnovex.RAD2D.Exceptions;
using System;
using System.Linq;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// No COM reference is kept between calls, only the parent keys, the document and a style name,
    /// so every member call resolves the style again from the document's collection.
    /// </summary>
    public class TextStyle : TransientObjectBase
    {
        /// <summary>
        /// Non-null only between a ComRadObject get and the matching ReleaseComTextStyle call; both
        /// of those and Dispose check its state before acting.
        /// </summary>
        private Interop.RAD2D.TextStyle m_oComStyleObject = null;
        /// <summary>
        /// Set once the base class has been disposed, so repeated Dispose calls reach base.Dispose
        /// at most once.
        /// </summary>
        private bool                    m_bDisposed = false;
        /// <summary>
        /// The key passed to the TextStyles collection on every acquire; only the name-based
        /// constructor sets it.
        /// </summary>
        private string m_sStyleName = null;     //name of style
        /// <summary>
        /// True only for instances built by the name-based constructor; exposed through ReadOnly.
        /// </summary>
        private bool bReadOnly = false;         //style is read only


        private int m_iIndex = 0; //for indexing TextStyles collection

        // Set while an acquire is in progress and left set when it fails, so the matching
        // release in a finally block can tell a failed acquire from a missing one.
        private bool m_bAcquireFailed = false;

        //ctors
        internal TextStyle(string sParentCacheKey, int iParentKey, Document oDocument, Interop.RAD2D.ObjectType parentType, int index)
            : base(sParentCacheKey, iParentKey, oDocument, parentType)
        {
            m_iIndex = index;
        }
        /// <summary>
        /// The style is identified only by styleName, which ComRadObject later hands to
        /// TextStyles.get_Item, and the instance is flagged read only.
        /// </summary>
        internal TextStyle(string sParentCacheKey, Document oDocument, string styleName)
            : base(sParentCacheKey, oDocument)
        {
            m_sStyleName = styleName;
            bReadOnly = true;
        }

        /// <summary>
        /// Runs only when Dispose was not called, since Dispose suppresses finalization; passing
        /// false marks the finalizer path.
        /// </summary>
        ~TextStyle()
        {
            Dispose(false);
        }

        //property with side effects!
        internal Interop.RAD2D.TextStyle ComRadObject
        {
            // Each get acquires a fresh COM style and leaves it in m_oComStyleObject; the caller
            // owns it and must call ReleaseComTextStyle exactly once, normally in a finally block,
            // before the next get or Dispose.
            get
            {
                // Refuses nesting, because a second acquire without a release would overwrite the
                // first runtime callable wrapper held in the field.
                if (m_oComStyleObject != null)
                {
                    throw new RAD2dComObjNotReleased("Calling GetComTextStyle with COM object elevated.  m_oComStyleObject should be null.", m_log);
                }

                // ParentObject comes from the base class; without a parent there is no collection
                // to search, so this throws before any COM call.
                m_bAcquireFailed = true;
                object oParent = this.ParentObject;
                if (oParent == null)
                {
                    throw new Rad2dTransientObjectInvalidParent("Missing parent for TextStyle", m_log);
                }
                // ParentType holds the interop enum while ObjectType here is the wrapper enum, so
                // both are compared as integers; only a document parent is resolved, and any other
                // parent leaves the field null and ends in the Rad2dInvalidComObject throw below.
                if ((int)(this.ParentType) == ((int)(ObjectType.igDocument)))
                {
                    //wrapper collections handling
                    Document oParentDoc = (Document)oParent;
                    // The COM document behind the wrapper supplies the TextStyles collection,
                    // fetched anew on each acquire.
                    Interop.RAD2D.Document oComDoc = ((Document)oParentDoc).GetInternalComDocument();
                    Interop.RAD2D.TextStyles oComTextStyles = oComDoc.TextStyles;
                    try
                    {
                        // get_Item takes a VARIANT index, so the style name, or the stored index
                        // when no name is set, is boxed to object for the lookup.
                        m_oComStyleObject = oComTextStyles.get_Item(m_sStyleName != null ? (object)m_sStyleName : (object)m_iIndex);
                    }
                    catch
                    {
                        // A lookup failure is only logged here; the field stays null and the check
                        // below turns it into Rad2dInvalidComObject, so every failed acquire
                        // surfaces as the same exception type.
                        string sError = String.Format("Could not retrieve {0} from TextStyles collection", m_sStyleName);
                        m_log.LogException(sError);
                    }
                    // The collection's runtime callable wrapper is released straight after the
                    // lookup so only the style itself is held past this point; the returned count
                    // is not used.
                    int iRefCount = System.Runtime.InteropServices.Marshal.ReleaseComObject(oComTextStyles);
                }

                // Null here means either the lookup threw or the parent is not a document.
                if (m_oComStyleObject == null)
                {
                    throw new Rad2dInvalidComObject("GetComTextStyle failed", m_log);
                }
                m_bAcquireFailed = false;
                return m_oComStyleObject;
            }
        }

        //requested to release the com object
        internal void ReleaseComTextStyle()
        {
            // Releasing twice, or without a prior acquire attempt, throws instead of being ignored;
            // the release that follows a failed acquire just clears that state.
            if (m_oComStyleObject == null)
            {
                if (m_bAcquireFailed)
                {
                    m_bAcquireFailed = false;
                    return;
                }
                throw new RAD2dComObjNotReleased("Calling ReleaseComTextStyle with null COM object.  m_oComStyleObject should not be null.", m_log);
            }

            // Marshal.ReleaseComObject decrements the runtime callable wrapper's reference count;
            // clearing the field next restores the state ComRadObject requires for the next
            // acquire.
            int iRefCount = System.Runtime.InteropServices.Marshal.ReleaseComObject(m_oComStyleObject);
            m_oComStyleObject = null;
        }

        //property is read only
        protected bool ReadOnly
        {
            get
            {
                // True for name-built instances, false for index-built ones.
                return bReadOnly;
            }
        }

        //creates a single TextCharStyle for a given TextCharStyle
        private TextCharStyle CreateTextCharStyleWrapper(string sName)
        {
            // The new wrapper gets this style's document and its document cache key, plus only the
            // character style's name.
            TextCharStyle oTextCharStyle = new TextCharStyle(this.ParentDocument.DocumentCacheKey, this.ParentDocument, sName);
            return oTextCharStyle;
        }
        internal override object ComfromNet()
        {
            // Hands out the COM style through the acquiring getter, so whoever calls this takes on
            // the duty to call ReleaseComTextStyle.
            return this.ComRadObject;
        }
        //properties
        public double AfterSpacing
        {
            get
            {
                // Returned as 0 when the COM read fails and HandleRADError returns without
                // throwing.
                double dAfterSpacing = 0;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("TextStyle.AfterSpacing", this, 1);
                }

                Interop.RAD2D.TextStyle oComTextStyle = null;
                try
                {
                    oComTextStyle = this.ComRadObject;
                    dAfterSpacing = oComTextStyle.AfterSpacing;
                }
                catch(Exception oEx)
                {
                    HandleRADError(oEx, "Error in getting TextStyle AfterSpacing");
                }
                finally
                {
                    // Releasing in finally means an exception from the property read still leaves
                    // the field cleared for the next call.
                    this.ReleaseComTextStyle();
                    if (m_bIsLogging)
                    {
                        // Logged after the release, so the entry shows the value actually
                        // returned, including the fallback 0 after a failed read.
                        m_log.LogParameter("Return", "System.Double", dAfterSpacing.ToString());
                        m_log.LogFunctionEnd("TextStyle.AfterSpacing");
                    }
                }
                return dAfterSpacing;

            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("TextStyle.AfterSpacing", this, 1);
                    // The incoming value is logged before the COM style is acquired, so it appears
                    // in the log even when the write fails.
                    m_log.LogParameter("In", "System.Double", value.ToString());
                }

                Interop.RAD2D.TextStyle oComTextStyle = null;
                try
                {
                    oComTextStyle = this.ComRadObject;
                    // Forwarded unchanged; no range check is made on this side.
                    oComTextStyle.AfterSpacing = value;
                }
                catch(Exception oEx)
                {
                    HandleRADError(oEx, "Error in getting TextStyle AfterSpacing");
                }
                finally
                {
                    this.ReleaseComTextStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("TextStyle.AfterSpacing");
                    }
                }

            }
        }
        public TextAlignmentConstants Alignment
        {
            get
            {
                // Left alignment is the result whenever the read fails and HandleRADError returns.
                TextAlignmentConstants eAlignment = TextAlignmentConstants.igTextAlignLeft;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("TextStyle.Alignment", this, 1);
                }

                Interop.RAD2D.TextStyle oComTextStyle = null;
                try
                {
                    oComTextStyle = this.ComRadObject;
                    // The cast is by number from the interop enum to the wrapper enum, so both
                    // enums must keep identical values for each alignment.
                    eAlignment = (TextAlignmentConstants)oComTextStyle.Alignment;

                }
                catch(Exception oEx)
                {
                    HandleRADError(oEx, "Error in getting TextStyle Alignment");
                }
                finally
                {
                    this.ReleaseComTextStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", eAlignment.GetType().ToString(), eAlignment.ToString());
                        m_log.LogFunctionEnd("TextStyle.Alignment");
                    }

                }
                return eAlignment;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("TextStyle.Alignment", this, 1);
                    m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                }

                Interop.RAD2D.TextStyle oComTextStyle = null;
                try
                {
                    oComTextStyle = this.ComRadObject;
                    // Same numeric cast in the other direction; an undefined wrapper value is
                    // passed on as its raw number.
                    oComTextStyle.Alignment = (Interop.RAD2D.TextAlignmentConstants)value;
                }
                catch(Exception oEx)
                {
                    HandleRADError(oEx, "Error in getting TextStyle Alignment");
                }
                finally
                {
                    this.ReleaseComTextStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("TextStyle.Alignment");
                    }
                }
            }
        }
        public string Name
        {
            get
            {
                string sName = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("TextStyle.Name", this, 1);
                }

                Interop.RAD2D.TextStyle oComTextStyle = null;
                try
                {
                    oComTextStyle = this.ComRadObject;
                    // Cast to string, so a null from COM is returned and logged as null.
                    sName = (string)oComTextStyle.Name;

                }
                catch(Exception oEx)
                {
                    HandleRADError(oEx, "Error in getting TextStyle Name");
                }
                finally
                {
                    this.ReleaseComTextStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.String", sName);
                        m_log.LogFunctionEnd("TextStyle.Name");
                    }
                }
                return sName;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("TextStyle.Name", this, 1);
                    m_log.LogParameter("In", "System.String", value);
                }

                Interop.RAD2D.TextStyle oComTextStyle = null;
                try
                {
                    oComTextStyle = this.ComRadObject;
                    // Passed without the null or empty check that BaseStyleName and CharStyleName
                    // apply.
                    oComTextStyle.Name = value;
                }
                catch(Exception oEx)
                {
                    HandleRADError(oEx, "Error in getting TextStyle Name");
                }
                finally
                {
                    this.ReleaseComTextStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("TextStyle.Name");
                    }

                }
            }
        }
        /// <summary>
        /// Read-only and never returns null: a missing wrapper becomes
        /// Rad2dExpectedObjectIsNullException, thrown after the COM style has been released.
        /// </summary>
        public WrapperApplication Application
        {
            get
            {
                WrapperApplication oApplication = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("TextStyle.Application", this, 1);
                }

                Interop.RAD2D.TextStyle oComTextStyle = null;
                try
                {
                    oComTextStyle = this.ComRadObject;
                    // The COM application object is read only to serve as the key for the wrapper
                    // cache lookup below.
                    Object oActiveDocument = oComTextStyle.Application;
                    // GetWrappedObject maps the COM object to a wrapper through the shared cache,
                    // and the result is cast to WrapperApplication.
                    oApplication = (WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oActiveDocument);

                }
                catch(Exception oEx)
                {
                    HandleRADError(oEx, "Error in getting TextStyle AfterSpacing");
                }
                finally
                {
                    this.ReleaseComTextStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", (object)oApplication);
                        m_log.LogFunctionEnd("TextStyle.Application");
                    }
                }

                // This check sits after the finally block, so the COM style is already released
                // when it throws.
                if (oApplication == null)
                {
                    throw new Rad2dExpectedObjectIsNullException("WrapperApplication is null", m_log);
                }

                return oApplication;
            }
        }
        public string BaseStyleName
        {
            get
            {
                string sBaseStyleName = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("TextStyle.BaseStyleName", this, 1);
                }

                Interop.RAD2D.TextStyle oComTextStyle = null;
                try
                {
                    oComTextStyle = this.ComRadObject;
                    sBaseStyleName = (string)oComTextStyle.BaseStyleName;

                }
                catch(Exception oEx)
                {
                    HandleRADError(oEx, "Error in getting TextStyle BaseStyleName");
                }
                finally
                {
                    this.ReleaseComTextStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.String", sBaseStyleName);
                        m_log.LogFunctionEnd("TextStyle.BaseStyleName");
                    }
                }
                return sBaseStyleName;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("TextStyle.BaseStyleName", this, 1);
                }
                // Runs before the COM style is acquired, so throwing here needs no release; null
                // and empty strings are both rejected.
                if (String.IsNullOrEmpty(value))
                {
                    throw new RAD2dInvalidInput("New BaseStyleName name is null", m_log);
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("In", "System.String", value);
                }

                Interop.RAD2D.TextStyle oComTextStyle = null;
                try
                {
                    oComTextStyle = this.ComRadObject;
                    oComTextStyle.BaseStyleName = value;

                }
                catch(Exception oEx)
                {
                    HandleRADError(oEx, "Error in getting TextStyle BaseStyleName");
                }
                finally
                {
                    this.ReleaseComTextStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("TextStyle.BaseStyleName");
                    }

                }
            }
        }
        public double BeforeSpacing
        {
            get
            {
                // 0 is the fallback result when the read fails and HandleRADError returns.
                double dBeforeSpacing = 0;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("TextStyle.BeforeSpacing", this, 1);
                }

                Interop.RAD2D.TextStyle oComTextStyle = null;
                try
                {
                    oComTextStyle = this.ComRadObject;
                    dBeforeSpacing = oComTextStyle.BeforeSpacing;

                }
                catch(Exception oEx)
                {
                    HandleRADError(oEx, "Error in getting TextStyle BeforeSpacing");
                }
                finally
                {
                    this.ReleaseComTextStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.Double", dBeforeSpacing.ToString());
                        m_log.LogFunctionEnd("TextStyle.BeforeSpacing");
                    }
                }
                return dBeforeSpacing;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("TextStyle.BeforeSpacing", this, 1);
                    m_log.LogParameter("In", "System.Double", value.ToString());
                }

                Interop.RAD2D.TextStyle oComTextStyle = null;
                try
                {
                    oComTextStyle = this.ComRadObject;
                    // Forwarded unchanged; no range check is made on this side.
                    oComTextStyle.BeforeSpacing = value;

                }
                catch(Exception oEx)
                {
                    HandleRADError(oEx, "Error in getting TextStyle BeforeSpacing");
                }
                finally
                {
                    this.ReleaseComTextStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("TextStyle.BeforeSpacing");
                    }

                }

            }
        }
        /// <summary>
        /// Each call here handles two COM objects, the style and its character style, and releases
        /// each separately.
        /// </summary>
        public TextCharStyle CharStyle
        {
            get
            {
                Interop.RAD2D.TextStyle oComTextStyle = null;
                Interop.RAD2D.TextCharStyle oComTextCharStyle = null;
                TextCharStyle oTextCharStyle = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("TextStyle.CharStyle", this, 1);
                }

                try
                {
                    oComTextStyle = this.ComRadObject;
                    oComTextCharStyle = oComTextStyle.CharStyle;
                    // Only the name is read from the COM character style; the wrapper built next
                    // does not hold the COM object.
                    string sName = oComTextCharStyle.Name;
                    oTextCharStyle = this.CreateTextCharStyleWrapper(sName);

                }
                catch(Exception oEx)
                {
                    HandleRADError(oEx, "Error in getting TextStyles.CharStyle");
                }
                finally
                {
                    // Checked for null because the character style is unset when the acquire or
                    // the CharStyle read failed; it is released before the style that produced it.
                    if (oComTextCharStyle != null)
                    {
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(oComTextCharStyle);
                    }
                    this.ReleaseComTextStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", (object)oTextCharStyle);
                        m_log.LogFunctionEnd("TextStyle.CharStyle");
                    }
                }
                // A null result here means the wrapper was never built, and is raised as
                // Rad2dExpectedObjectIsNullException after both releases.
                if (oTextCharStyle == null)
                {
                    throw new Rad2dExpectedObjectIsNullException("Application is null", m_log);
                }
                return oTextCharStyle;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("TextStyle.CharStyle", this, 1);
                    m_log.LogParameter("In", (object)value);
                }

                Interop.RAD2D.TextStyle oComTextStyle = null;
                try
                {
                    oComTextStyle = this.ComRadObject;
                    // value.ComRadObject acquires the character style through the TextCharStyle
                    // wrapper, and value.ReleaseComTextCharStyle in finally releases it again.
                    oComTextStyle.CharStyle = value.ComRadObject;

                }
                catch(Exception oEx)
                {
                    HandleRADError(oEx, "Error in getting TextStyles.CharStyle");
                }
                finally
                {
                    // The character style is released before the text style, the reverse of the
                    // order they were acquired.
                    value.ReleaseComTextCharStyle();
                    this.ReleaseComTextStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("TextStyle.CharStyle");
                    }
                }
            }
        }
        public string CharStyleName
        {
            get
            {
                string sCharStyleName = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("TextStyle.CharStyleName", this, 1);
                }

                Interop.RAD2D.TextStyle oComTextStyle = null;
                try
                {
                    oComTextStyle = this.ComRadObject;
                    sCharStyleName = (string)oComTextStyle.CharStyleName;

                }
                catch(Exception oEx)
                {
                    HandleRADError(oEx, "Error in getting TextStyle.CharStyleName");
                }
                finally
                {
                    this.ReleaseComTextStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.String", sCharStyleName);
                        m_log.LogFunctionEnd("TextStyle.CharStyleName");
                    }
                }
                return sCharStyleName;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("TextStyle.CharStyleName", this, 1);
                }

                // Same check as BaseStyleName, before any COM call: null and empty names are
                // rejected.
                if (String.IsNullOrEmpty(value))
                {
                    throw new RAD2dInvalidInput("New CharStyleName name is null", m_log);
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("In", "System.String", value);
                }

                Interop.RAD2D.TextStyle oComTextStyle = null;
                try
                {
                    oComTextStyle = this.ComRadObject;
                    oComTextStyle.CharStyleName = value;

                }
                catch(Exception oEx)
                {
                    HandleRADError(oEx, "Error in getting TextStyle.CharStyleName");
                }
                finally
                {
                    this.ReleaseComTextStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("TextStyle.CharStyleName");
                    }
                }
            }
        }

        //methods
        public string Description(int paperUnits, int precision)
        {
            // The logging flag is read once, so the start and end entries are both written or both
            // skipped even if logging is switched on or off during the call.
            bool bIsLogging = m_bIsLogging;

            string sDescription = null;
            if (bIsLogging)
            {
                m_log.LogFunctionStart("TextStyle.Description", this, 3);
                m_log.LogParameter("In", "System.Int32", paperUnits.ToString());
                m_log.LogParameter("In", "System.Int32", precision.ToString());
            }

            Interop.RAD2D.TextStyle oComTextStyle = null;
            try
            {
                oComTextStyle = this.ComRadObject;
                // get_Description is the COM parameterized property; paperUnits and precision are
                // passed through unchecked.
                sDescription = oComTextStyle.get_Description(paperUnits, precision);

            }
            catch(Exception oEx)
            {
                HandleRADError(oEx, "Error in getting TextStyle.Description");
            }
            finally
            {
                this.ReleaseComTextStyle();
                if (bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", sDescription);
                    m_log.LogFunctionEnd("TextStyle.Description");
                }
            }
            return sDescription;
        }
        public void GetLineLeading(ref double lineSpacingValue, ref LeadingTypeConstants lineSpacingType)
        {
            // The COM method needs an interop enum by ref, so this local receives the leading type
            // and is cast back into the wrapper enum afterwards.
            Interop.RAD2D.LeadingTypeConstants theLeadingType = default(Interop.RAD2D.LeadingTypeConstants);

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("TextStyle.GetLineLeading", this, 3);
                // The incoming ref values are logged; the values COM writes back are not.
                m_log.LogParameter("Ref", "System.Double", lineSpacingValue.ToString());
                m_log.LogParameter("Ref", lineSpacingType.GetType().ToString(), lineSpacingType.ToString());
            }

            Interop.RAD2D.TextStyle oComTextStyle = null;
            try
            {
                oComTextStyle = this.ComRadObject;
                // lineSpacingValue is passed straight through by ref, so the caller's variable
                // receives the COM value directly.
                oComTextStyle.GetLineLeading(ref lineSpacingValue, ref theLeadingType);
                // Reached only when the COM call succeeded; on failure lineSpacingType keeps the
                // caller's value.
                lineSpacingType = (LeadingTypeConstants)theLeadingType;
            }
            catch(Exception oEx)
            {
                HandleRADError(oEx, "Error in getting TextStyle.GetLineLeading");
            }
            finally
            {
                this.ReleaseComTextStyle();
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("TextStyle.GetLineLeading");
                }
            }


        }
        public bool IsEditable
        {
            get
            {
                // Defaults to true, so a failed read reports the style as editable when
                // HandleRADError returns.
                bool bIsEditable = true;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("TextStyle.IsEditable", this, 1);
                }

                Interop.RAD2D.TextStyle oComTextStyle = null;
                try
                {
                    oComTextStyle = this.ComRadObject;
                    bIsEditable = oComTextStyle.IsEditable;

                }
                catch(Exception oEx)
                {
                    HandleRADError(oEx, "Error in getting TextStyle.IsEditable");
                }
                finally
                {
                    this.ReleaseComTextStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.Boolean", bIsEditable.ToString());
                        m_log.LogFunctionEnd("TextStyle.IsEditable");
                    }
                }
                return bIsEditable;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("TextStyle.IsEditable", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }

                Interop.RAD2D.TextStyle oComTextStyle = null;
                try
                {
                    oComTextStyle = this.ComRadObject;
                    oComTextStyle.IsEditable = value;

                }
                catch(Exception oEx)
                {
                    HandleRADError(oEx, "Error in getting TextStyle.IsEditable");
                }
                finally
                {
                    this.ReleaseComTextStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("TextStyle.IsEditable");
                    }
                }

            }
        }
        public double LineSpacing

        {
            get
            {
                double LineSpacingValue = 0;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("TextStyle.LineSpacing", this, 1);
                }

                Interop.RAD2D.TextStyle oComTextStyle = null;
                try
                {
                    oComTextStyle = this.ComRadObject;
                    // The COM value is cast to double on read; the setter passes the double
                    // through unchanged.
                    LineSpacingValue = (double)oComTextStyle.LineSpacing;

                }
                catch(Exception oEx)
                {
                    HandleRADError(oEx, "Error in getting TextStyle LineSpacing");
                }
                finally
                {
                    this.ReleaseComTextStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.Double", LineSpacingValue.ToString());
                        m_log.LogFunctionEnd("TextStyle.LineSpacing");
                    }
                }
                return LineSpacingValue;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("TextStyle.LineSpacing", this, 1);
                    m_log.LogParameter("In", "System.Double", value.ToString());
                }

                Interop.RAD2D.TextStyle oComTextStyle = null;
                try
                {
                    oComTextStyle = this.ComRadObject;
                    oComTextStyle.LineSpacing = value;

                }
                catch(Exception oEx)
                {
                    HandleRADError(oEx, "Error in getting TextStyle LineSpacing");
                }
                finally
                {
                    this.ReleaseComTextStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("TextStyle.LineSpacing");
                    }
                }

            }
        }

        public void SetLineLeading(double lineSpacingValue, LeadingTypeConstants lineSpacingType)
        {
            // Converted before logging and before the COM style is acquired; the numeric cast does
            // not validate, so a value with no interop match is passed on as its raw number.
            Interop.RAD2D.LeadingTypeConstants theLeadingType = (Interop.RAD2D.LeadingTypeConstants)lineSpacingType;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("TextStyle.SetLineLeading", this, 3);
                m_log.LogParameter("In", "System.Double", lineSpacingValue.ToString());
                m_log.LogParameter("In", lineSpacingType.GetType().ToString(), lineSpacingType.ToString());
            }

            Interop.RAD2D.TextStyle oComTextStyle = null;
            try
            {
                oComTextStyle = this.ComRadObject;
                oComTextStyle.SetLineLeading(lineSpacingValue, theLeadingType);

            }
            catch(Exception oEx)
            {
                HandleRADError(oEx, "Error in getting TextStyle SetLineLeading");
            }
            finally
            {
                this.ReleaseComTextStyle();
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("TextStyle.SetLineLeading");
                }
            }
        }

        public override ObjectType Type
        {
            get
            {
                // Reported by the COM style itself rather than by the base class; igUnknownType is
                // the result when the read fails and HandleRADError returns.
                ObjectType eObjectType = ObjectType.igUnknownType;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("TextStyle.Type", this, 1);
                }

                Interop.RAD2D.TextStyle oComTextStyle = null;
                try
                {
                    oComTextStyle = this.ComRadObject;
                    Interop.RAD2D.ObjectType oComObjectType = oComTextStyle.Type;
                    // Numeric cast from the interop enum to the wrapper enum, relying on matching
                    // values.
                    eObjectType = (ObjectType)oComObjectType;

                }
                catch(Exception oEx)
                {
                    HandleRADError(oEx, "Error in getting TextStyle.Type");
                }
                finally
                {
                    this.ReleaseComTextStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", eObjectType.GetType().ToString(), eObjectType.ToString());
                        m_log.LogFunctionEnd("TextStyle.Type");
                    }
                }
                return eObjectType;
            }
        }
        public StyleUnitsConstants Units
        {
            get
            {
                // igPaperStyleUnits is only the fallback result when the read fails.
                StyleUnitsConstants eStyleUnits = StyleUnitsConstants.igPaperStyleUnits;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("TextStyle.Units", this, 1);
                }

                Interop.RAD2D.TextStyle oComTextStyle = null;
                try
                {
                    oComTextStyle = this.ComRadObject;
                    eStyleUnits = (StyleUnitsConstants)oComTextStyle.Units;

                }
                catch(Exception oEx)
                {
                    HandleRADError(oEx, "Error in getting TextStyle.Units");
                }
                finally
                {
                    this.ReleaseComTextStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", eStyleUnits.GetType().ToString(), eStyleUnits.ToString());
                        m_log.LogFunctionEnd("TextStyle.Units");
                    }
                }
                return eStyleUnits;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("TextStyle.Units", this, 1);
                    m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                }

                Interop.RAD2D.TextStyle oComTextStyle = null;
                try
                {
                    oComTextStyle = this.ComRadObject;
                    // Cast inside try after the acquire; like the other enum casts, it does not
                    // check the value.
                    Interop.RAD2D.StyleUnitsConstants eStyleUnit = (Interop.RAD2D.StyleUnitsConstants)value;
                    oComTextStyle.Units = eStyleUnit;

                }
                catch(Exception oEx)
                {
                    HandleRADError(oEx, "Error in getting TextStyle.Units");
                }
                finally
                {
                    this.ReleaseComTextStyle();
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("TextStyle.Units");
                    }

                }
            }
        }

        /// <summary>
        /// SuppressFinalize after Dispose(true) keeps the finalizer from running Dispose(false)
        /// later.
        /// </summary>
        internal override void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        protected override void Dispose(bool bDisposing)
        {
            // Disposing while a COM style is still held is refused, whether or not this instance
            // was disposed before.
            if (m_oComStyleObject != null)
            {
                throw new RAD2dComObjNotReleased("TextStyle being disposed COM object elevated.  m_oComStyleObject should be null.", m_log);
            }

            // The flag is set only after base.Dispose returns, so if the base throws, a later
            // Dispose tries again.
            if (!m_bDisposed)
            {
                base.Dispose(bDisposing);
                m_bDisposed = true;
            }
        }


    }

}
