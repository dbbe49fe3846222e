/*
 * Every public member follows one cycle: read ComRadObject to fetch the underlying component, make
 * a single call on it, then call ReleaseComLinearPattern, usually in a finally block, so the held
 * reference goes back to null. ComRadObject finds the style by name in the parent document's
 * LinearPatterns collection, so the cached style name has to follow renames. Failures from
 * component calls are routed through HandleRADError, and when that returns, most members give back
 * the default they were initialised with. Calls must not overlap: fetching while a reference is
 * held, releasing when none is held, and disposing while one is held all throw
 * RAD2dComObjNotReleased.
 */
using System;
using System.Linq;

using Valnovex.RAD2D.Interop.RAD2D;
using Valnovex.RAD2D.Exceptions;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// Wrapper that keeps no live component reference between calls: it stores only the style name
    /// or position and the parent keys handed to the base class, and resolves the component again
    /// on every access.
    /// </summary>
    public class LinearPattern : TransientObjectBase
    {
        /// <summary>
        /// Set once Dispose(bool) has run its body, so the base class cleanup runs at most once for
        /// this instance.
        /// </summary>
        private bool m_bDisposed = false;
        /// <summary>
        /// Non-null only between a ComRadObject read and the matching ReleaseComLinearPattern call;
        /// both of those guard on this field to detect unpaired or overlapping use.
        /// </summary>
        private Valnovex.RAD2D.Interop.RAD2D.LinearPattern m_oComLinearPattern = null;
        /// <summary>
        /// Key used to index the document's LinearPatterns collection; set by the name-based
        /// constructor and kept in step by Rename.
        /// </summary>
        private string m_sStyleName = null;
        /// <summary>
        /// True only for instances made by the name-based constructor, which is the form BaseStyle
        /// returns; exposed through ReadOnly.
        /// </summary>
        private bool bReadOnly = false;
        /// <summary>
        /// Position given to the index-based constructor, stored here alongside the parent keys
        /// passed to the base class.
        /// </summary>
        private int m_iIndex = 0;

        #region Constructor/Destructor

        /// <summary>
        /// Builds a wrapper identified by parent cache key, parent key, parent type and position;
        /// this constructor leaves the style name null.
        /// </summary>
        internal LinearPattern(string sParentCacheKey, int iParentKey, Document oDocument, Interop.RAD2D.ObjectType parentType,
            int index)
            : base(sParentCacheKey, iParentKey, oDocument, parentType)
        {
            m_iIndex = index;
        }

        /// <summary>
        /// Builds a read-only wrapper identified by style name within a document, the form
        /// BaseStyle uses to return the style another one is based on.
        /// </summary>
        internal LinearPattern(string sParentCacheKey, Document oDocument, string styleName)
            : base(sParentCacheKey, oDocument)
        {
            m_sStyleName = styleName;
            bReadOnly = true;
        }

        /// <summary>
        /// Finalizer path: runs Dispose(false), so only the held-reference check, the base class
        /// cleanup and the disposed flag apply.
        /// </summary>
        ~LinearPattern()
        {
            Dispose(false);
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Resolves the component and stores it in m_oComLinearPattern. Each read must be followed
        /// by ReleaseComLinearPattern before the next read, because a read while the field is still
        /// set throws straight away.
        /// </summary>
        internal Interop.RAD2D.LinearPattern ComRadObject
        {
            get
            {
                if (m_oComLinearPattern != null)
                    throw new RAD2dComObjNotReleased("Calling GetComLinearPattern with COM object elevated.  m_oComLinearPattern should be null.",
                        m_log);

                // ParentObject is resolved by the base class from the keys given to the
                // constructor.
                object parent = ParentObject;

                if (parent != null)
                {
                    // Only a template document parent is searched here; for any other parent type
                    // the field stays null and the check below throws Rad2dInvalidComStyle.
                    if (ParentType == Interop.RAD2D.ObjectType.igDocument)
                    {
                        Document parentDoc = (Document)parent;
                        Interop.RAD2D.Document comDoc = parentDoc.GetInternalComDocument();
                        // The collection is an intermediate reference; it is released below
                        // whether or not the lookup succeeded.
                        Interop.RAD2D.LinearPatterns comLinearPatterns = (comDoc as Interop.RAD2D.Document).LinearPatterns;

                        try
                        {
                            // Indexed by the cached style name, or by the stored index when no
                            // name is set. If the indexer throws, the failure is logged and the
                            // field stays null, which the check below turns into an exception.
                            m_oComLinearPattern = comLinearPatterns[m_sStyleName != null ? (object)m_sStyleName : (object)m_iIndex];
                        }
                        catch
                        {
                            string sMessage = string.Format("Could not retrieve {0} from LinearPatterns collection",
                                m_sStyleName);
                            m_log.LogException(sMessage);
                        }

                        // Releasing the collection here means the pattern itself is the only
                        // component reference this getter leaves held.
                        Int32 iRelease = Marshal.ReleaseComObject(comLinearPatterns);
                    }
                    // Any parent that is found but yields no pattern ends in an exception, so past
                    // this point with a non-null parent the field always holds a live object.
                    if (m_oComLinearPattern == null)
                    {
                        throw new Rad2dInvalidComStyle("GetComLinearPattern failed",
                            m_log);
                    }
                }
                else
                {
                    // With no parent object, the failure is only logged and the getter returns the
                    // still-null field without throwing; some members test comObj for null for
                    // this reason.
                    string sMessage = string.Format("Error getting object from ParentObject");
                    m_log.LogException(sMessage);
                }
                return m_oComLinearPattern;
            }
        }

        /// <summary>
        /// Ends the fetch cycle. It throws if nothing is held, so each fetch must be released
        /// exactly once.
        /// </summary>
        internal void ReleaseComLinearPattern()
        {
            if (m_oComLinearPattern == null)
                throw new RAD2dComObjNotReleased("Calling ReleaseComLinearPattern with null COM object.  m_oComLinearPattern should not be null.",
                    m_log);

            // Drops this wrapper's hold on the component's runtime callable wrapper; clearing the
            // field next is what allows the following ComRadObject read.
            Int32 iRelease = Marshal.ReleaseComObject(m_oComLinearPattern);
            m_oComLinearPattern = null;
        }

        /// <summary>
        /// Reports whether this instance came from the name-based constructor.
        /// </summary>
        protected bool ReadOnly
        {
            get { return bReadOnly; }
        }
        #endregion

        #region Overriden Internal Methods
        /// <summary>
        /// Returns a freshly fetched component and leaves the field set, so the caller must call
        /// ReleaseComLinearPattern before this wrapper is used again.
        /// </summary>
        internal override object ComfromNet()
        {
            return ComRadObject;
        }


        #endregion
        #region Public Properties and Methods

        //Property: Application
        public WrapperApplication Application
        {
            get
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("LinearPattern.Application", this, 1); }

                WrapperApplication oValue = null;

                Valnovex.RAD2D.Interop.RAD2D.LinearPattern comObj = null;

                try
                {
                    // comObj is the same reference that ComRadObject stored in the field, so
                    // ReleaseComLinearPattern releases it.
                    comObj = ComRadObject;
                    if (comObj != null)
                    {
                        object app = comObj.Application;
                        // The component's application object is mapped to its wrapper through the
                        // shared wrapper cache rather than constructed here.
                        oValue = (WrapperApplication)(ApplicationStarter.WrapperCacheManager.GetWrappedObject(app));

                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearPattern.Application");

                }
                finally
                {
                    // Runs on every exit once a component is held, so the field is null again
                    // before the getter returns.
                    if (comObj != null)
                        ReleaseComLinearPattern();
                }

                // Unlike most getters here, a null result is never returned; it becomes
                // Rad2dExpectedObjectIsNullException.
                if (oValue == null)
                    throw new Rad2dExpectedObjectIsNullException("Application is null", m_log);
                if (m_bIsLogging) { m_log.LogParameter("Return", oValue); m_log.LogFunctionEnd("LinearPattern.Application"); }

                return oValue;
            }
        } //end of property: Application

        //Property: BaseStyle
        public LinearPattern BaseStyle
        {
            get
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("LinearPattern.BaseStyle", this, 1); }

                Valnovex.RAD2D.Interop.RAD2D.LinearPattern comObj = null;
                LinearPattern oValue = null;

                try
                {
                    comObj = ComRadObject;

                    // Reads through the field, which ComRadObject has just set to the same object
                    // as comObj.
                    Valnovex.RAD2D.Interop.RAD2D.LinearPattern baseStyle = m_oComLinearPattern.BaseStyle;
                    // A style with no base style makes this getter return null instead of
                    // throwing.
                    if (baseStyle != null)
                    {
                        string name = baseStyle.StyleName;
                        // The base style is identified again by its name, giving a read-only
                        // wrapper on the parent document that does its own fetch and release on
                        // each call.
                        oValue = new LinearPattern(ParentDocument.DocumentCacheKey, ParentDocument, name);

                        // Only the name was needed, so the base style's component reference is
                        // released straight away.
                        int iRelease = Marshal.ReleaseComObject(baseStyle);
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearPattern.BaseStyle");

                }
                finally
                {
                    // Runs on success and on failure, so the field is null again before the getter
                    // returns.
                    if (comObj != null)
                        ReleaseComLinearPattern();

                    if (m_bIsLogging) { m_log.LogParameter("Return", oValue); m_log.LogFunctionEnd("LinearPattern.BaseStyle"); }
                }

                return oValue;
            }
        } //end of property: BaseStyle

        //Property: BreakOnDirectionChange
        public bool BreakOnDirectionChange
        {
            get
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("LinearPattern.BreakOnDirectionChange", this, 1); }

                // Stays false if the read fails and HandleRADError returns without throwing.
                bool oValue = false;

                Valnovex.RAD2D.Interop.RAD2D.LinearPattern comObj = null;

                try
                {
                    comObj = ComRadObject;
                    oValue = comObj.BreakOnDirectionChange;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearPattern.BreakOnDirectionChange");

                }
                finally
                {
                    // The release in finally leaves m_oComLinearPattern null on every exit, which
                    // the next ComRadObject read depends on.
                    if (comObj != null)
                        ReleaseComLinearPattern();

                    if (m_bIsLogging) { m_log.LogParameter("Return", "System.Boolean", oValue.ToString()); m_log.LogFunctionEnd("LinearPattern.BreakOnDirectionChange"); }
                }

                return oValue;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("LinearPattern.BreakOnDirectionChange", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }

                Valnovex.RAD2D.Interop.RAD2D.LinearPattern comObj = null;

                try
                {
                    comObj = ComRadObject;
                    // The value goes to the component unchanged; nothing is checked or cached
                    // locally.
                    comObj.BreakOnDirectionChange = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearPattern.BreakOnDirectionChange");

                }
                finally
                {
                    if (comObj != null)
                        ReleaseComLinearPattern();

                    if (m_bIsLogging) { m_log.LogFunctionEnd("LinearPattern.BreakOnDirectionChange"); }
                }
            }
        } //end of property: BreakOnDirectionChange

        //Property: DashGapCount
        public int DashGapCount
        {
            get
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("LinearPattern.DashGapCount", this, 1); }

                // Returned as 0 if the read fails and HandleRADError returns without throwing.
                int oValue = 0;

                Valnovex.RAD2D.Interop.RAD2D.LinearPattern comObj = null;

                try
                {
                    comObj = ComRadObject;
                    oValue = comObj.DashGapCount;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearPattern.DashGapCount");

                }
                finally
                {
                    if (comObj != null)
                        ReleaseComLinearPattern();

                    if (m_bIsLogging) { m_log.LogParameter("Return", "System.Int32", oValue.ToString()); m_log.LogFunctionEnd("LinearPattern.DashGapCount"); }
                }

                return oValue;
            }
        } //end of property: DashGapCount

        //Property: Description
        public string Description
        {
            get
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("LinearPattern.Description", this, 1); }

                // Returned as null if the read fails and HandleRADError returns, so callers can
                // receive null here.
                string oValue = null;

                Valnovex.RAD2D.Interop.RAD2D.LinearPattern comObj = null;

                try
                {
                    comObj = ComRadObject;
                    oValue = comObj.Description;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearPattern.Description");

                }
                finally
                {
                    if (comObj != null)
                        ReleaseComLinearPattern();

                    if (m_bIsLogging) { m_log.LogParameter("Return", "System.String", oValue); m_log.LogFunctionEnd("LinearPattern.Description"); }
                }

                return oValue;
            }
        } //end of property: Description

        //Method: DisconnectBaseStyle
        public void DisconnectBaseStyle()
        {
            if (m_bIsLogging) { m_log.LogFunctionStart("LinearPattern.DisconnectBaseStyle", this, 0); }

            Valnovex.RAD2D.Interop.RAD2D.LinearPattern comObj = null;

            try
            {
                comObj = ComRadObject;
                // The wrapper keeps no base-style state of its own, so nothing local changes; a
                // later BaseStyle read asks the component again.
                comObj.DisconnectBaseStyle();
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in getting LinearPattern.DisconnectBaseStyle");

            }
            finally
            {
                if (comObj != null)
                    ReleaseComLinearPattern();

                if (m_bIsLogging) { m_log.LogFunctionEnd("LinearPattern.DisconnectBaseStyle"); }
            }

        } //end of DisconnectBaseStyle

        //Property: DisplayDashes
        public bool DisplayDashes
        {
            get
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("LinearPattern.DisplayDashes", this, 1); }

                // Stays false if the read fails and HandleRADError returns without throwing.
                bool oValue = false;

                Valnovex.RAD2D.Interop.RAD2D.LinearPattern comObj = null;

                try
                {
                    comObj = ComRadObject;
                    oValue = comObj.DisplayDashes;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearPattern.DisplayDashes");
                }
                finally
                {
                    if (comObj != null)
                        ReleaseComLinearPattern();

                    if (m_bIsLogging) { m_log.LogParameter("Return", "System.Boolean", oValue.ToString()); m_log.LogFunctionEnd("LinearPattern.DisplayDashes"); }
                }

                return oValue;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("LinearPattern.DisplayDashes", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }

                Valnovex.RAD2D.Interop.RAD2D.LinearPattern comObj = null;

                try
                {
                    comObj = ComRadObject;
                    // Passed through unchanged; the wrapper holds no copy of this setting.
                    comObj.DisplayDashes = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearPattern.DisplayDashes");

                }
                finally
                {
                    if (comObj != null)
                        ReleaseComLinearPattern();

                    if (m_bIsLogging) { m_log.LogFunctionEnd("LinearPattern.DisplayDashes"); }
                }
            }

        } //end of property: DisplayDashes

        //Property: FractionFirstDash
        public double FractionFirstDash
        {
            get
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("LinearPattern.FractionFirstDash", this, 1); }

                // Returned as 0.0 if the read fails and HandleRADError returns without throwing.
                double oValue = 0.0;

                Valnovex.RAD2D.Interop.RAD2D.LinearPattern comObj = null;

                try
                {
                    comObj = ComRadObject;
                    oValue = comObj.FractionFirstDash;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearPattern.FractionFirstDash");

                }
                finally
                {
                    if (comObj != null)
                        ReleaseComLinearPattern();

                    if (m_bIsLogging) { m_log.LogParameter("Return", "System.Double", oValue.ToString()); m_log.LogFunctionEnd("LinearPattern.FractionFirstDash"); }
                }

                return oValue;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("LinearPattern.FractionFirstDash", this, 1);
                    m_log.LogParameter("In", "System.Double", value.ToString());
                }

                Valnovex.RAD2D.Interop.RAD2D.LinearPattern comObj = null;

                try
                {
                    comObj = ComRadObject;
                    // The fraction is passed unchanged; no range check is made in this wrapper.
                    comObj.FractionFirstDash = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearPattern.FractionFirstDash");

                }
                finally
                {
                    if (comObj != null)
                        ReleaseComLinearPattern();

                    if (m_bIsLogging) { m_log.LogFunctionEnd("LinearPattern.FractionFirstDash"); }
                }
            }
        } //end of property: FractionFirstDash

        //Method: GetDashGap
        public void GetDashGap(ref int arrayCount, ref object dashGapArray)
        {
            if (m_bIsLogging) { m_log.LogFunctionStart("LinearPattern.GetDashGap", this, 0); }

            Valnovex.RAD2D.Interop.RAD2D.LinearPattern comObj = null;

            try
            {
                comObj = ComRadObject;
                // Both arguments are ref and passed straight through, so whatever the component
                // writes to them reaches the caller's variables.
                comObj.GetDashGap(ref arrayCount, ref dashGapArray);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in getting LinearPattern.GetDashGap");

            }
            finally
            {
                if (comObj != null)
                    ReleaseComLinearPattern();

                if (m_bIsLogging) { m_log.LogFunctionEnd("LinearPattern.GetDashGap"); }
            }

        } //end of GetDashGap

        //Method: GetPreview
        public Image GetPreview(int width, int height)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("LinearPattern.GetPreview", this, 2);
                m_log.LogParameter("In", "System.Int32", width.ToString());
                m_log.LogParameter("In", "System.Int32", height.ToString());
            }

            Valnovex.RAD2D.Interop.RAD2D.LinearPattern comObj = null;

            Image oValue = null;

            try
            {
                stdole.StdPicture ole1;
                ole1 = null;


                comObj = ComRadObject;
                // Width and height reach the component unchecked; the result is an OLE picture,
                // not a .NET image.
                ole1 = comObj.GetPreview(width, height);
                // Thrown inside the try, so a null picture goes through HandleRADError like any
                // other failure.
                if (ole1 == null)
                {
                    throw new RAD2dNullReturned("Could not return a valid object", m_log);
                }
                // Utilities.ConvertToImage turns the OLE picture into a System.Drawing.Image.
                oValue = Utilities.ConvertToImage(ole1);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in getting LinearPattern.Application");

            }
            finally
            {
                if (comObj != null)
                    ReleaseComLinearPattern();

                if (m_bIsLogging) { m_log.LogFunctionEnd("LinearPattern.GetPreview"); }
            }

            // Covers the case where HandleRADError returned without throwing, so this method never
            // returns null.
            if (oValue == null)
            {
                throw new RAD2dNullReturned("Could not return a valid object", m_log);
            }
            return oValue;
        } //end of GetPreview

        //Method: GetPreviewEx
        public Image GetPreviewEx(int width, int height, System.Drawing.Color backgroundColor)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("LinearPattern.GetPreviewEx", this, 3);
                m_log.LogParameter("In", "System.Int32", width.ToString());
                m_log.LogParameter("In", "System.Int32", height.ToString());
                m_log.LogParameter("In", backgroundColor);
            }

            Valnovex.RAD2D.Interop.RAD2D.LinearPattern comObj = null;

            Image oValue = null;

            try
            {
                stdole.StdPicture ole1;
                ole1 = null;


                comObj = ComRadObject;
                // Only red, green and blue are taken; the colour's alpha channel is dropped.
                byte r = backgroundColor.R;
                byte g = backgroundColor.G;
                byte b = backgroundColor.B;
                // Packs red into the low byte and blue into the high byte; for example R=255,
                // G=128, B=0 gives 0 | 128<<8 | 255 = 0x80FF = 33023.
                UInt32 iColor = (uint)(b << 16 | g << 8 | r);
                
                // The packed number is cast to ColorConstants to fit the parameter type; the cast
                // accepts any packed value, not only named members.
                ole1 = comObj.GetPreviewEx(width, height, (Interop.RAD2D.ColorConstants)iColor);
                if (ole1 == null)
                {
                    throw new RAD2dNullReturned("Could not return a valid object", m_log);
                }
                oValue = Utilities.ConvertToImage(ole1);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in getting LinearPattern.GetPreviewEx");

            }
            finally
            {
                if (comObj != null)
                    ReleaseComLinearPattern();

                if (m_bIsLogging) { m_log.LogFunctionEnd("LinearPattern.GetPreviewEx"); }
            }

            // Same rule as GetPreview: a null image is raised here rather than returned.
            if (oValue == null)
            {
                throw new RAD2dNullReturned("Could not return a valid object", m_log);
            }
            return oValue;
        } //end of GetPreviewEx

        //Property: InferredName
        public string InferredName
        {
            get
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("LinearPattern.InferredName", this, 1); }

                // Returned as null if the read fails and HandleRADError returns without throwing.
                string oValue = null;

                Valnovex.RAD2D.Interop.RAD2D.LinearPattern comObj = null;

                try
                {
                    comObj = ComRadObject;
                    oValue = comObj.InferredName;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearPattern.InferredName");

                }
                finally
                {
                    if (comObj != null)
                        ReleaseComLinearPattern();

                    if (m_bIsLogging) { m_log.LogParameter("Return", "System.String", oValue); m_log.LogFunctionEnd("LinearPattern.InferredName"); }
                }

                return oValue;
            }
        } //end of property: InferredName

        //Property: IsEditable
        public bool IsEditable
        {
            get
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("LinearPattern.IsEditable", this, 1); }

                // Stays false if the read fails and HandleRADError returns without throwing.
                bool oValue = false;

                Valnovex.RAD2D.Interop.RAD2D.LinearPattern comObj = null;

                try
                {
                    comObj = ComRadObject;
                    oValue = comObj.IsEditable;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearPattern.IsEditable");

                }
                finally
                {
                    if (comObj != null)
                        ReleaseComLinearPattern();

                    if (m_bIsLogging) { m_log.LogParameter("Return", "System.Boolean", oValue.ToString()); m_log.LogFunctionEnd("LinearPattern.IsEditable"); }
                }

                return oValue;
            }
        } //end of property: IsEditable

        //Property: IsInternal
        public bool IsInternal
        {
            get
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("LinearPattern.IsInternal", this, 1); }

                // Stays false if the read fails and HandleRADError returns without throwing.
                bool oValue = false;

                Valnovex.RAD2D.Interop.RAD2D.LinearPattern comObj = null;

                try
                {
                    comObj = ComRadObject;
                    oValue = comObj.IsInternal;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearPattern.IsInternal");

                }
                finally
                {
                    if (comObj != null)
                        ReleaseComLinearPattern();

                    if (m_bIsLogging) { m_log.LogParameter("Return", "System.Boolean", oValue.ToString()); m_log.LogFunctionEnd("LinearPattern.IsInternal"); }
                }

                return oValue;
            }
        } //end of property: IsInternal

        //Property: IsStyleUsed
        public bool IsStyleUsed
        {
            get
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("LinearPattern.IsStyleUsed", this, 1); }

                // Stays false if the read fails and HandleRADError returns without throwing.
                bool oValue = false;

                Valnovex.RAD2D.Interop.RAD2D.LinearPattern comObj = null;

                try
                {
                    comObj = ComRadObject;
                    oValue = comObj.IsStyleUsed;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearPattern.IsStyleUsed");

                }
                finally
                {
                    if (comObj != null)
                        ReleaseComLinearPattern();

                    if (m_bIsLogging) { m_log.LogParameter("Return", "System.Boolean", oValue.ToString()); m_log.LogFunctionEnd("LinearPattern.IsStyleUsed"); }
                }

                return oValue;
            }
        } //end of property: IsStyleUsed

        //Property: Key
        public string Key
        {
            get
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("LinearPattern.Key", this, 1); }

                // Returned as null if the read fails and HandleRADError returns without throwing.
                string oValue = null;

                Valnovex.RAD2D.Interop.RAD2D.LinearPattern comObj = null;

                try
                {
                    comObj = ComRadObject;
                    oValue = comObj.Key;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearPattern.Key");

                }
                finally
                {
                    if (comObj != null)
                        ReleaseComLinearPattern();

                    if (m_bIsLogging) { m_log.LogParameter("Return", "System.String", oValue); m_log.LogFunctionEnd("LinearPattern.Key"); }
                }

                return oValue;
            }
        } //end of property: Key

        //Property: Notes
        public string Notes
        {
            get
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("LinearPattern.Notes", this, 1); }

                // Returned as null if the read fails and HandleRADError returns without throwing.
                string oValue = null;

                Valnovex.RAD2D.Interop.RAD2D.LinearPattern comObj = null;

                try
                {
                    comObj = ComRadObject;
                    oValue = comObj.Notes;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearPattern.Notes");

                }
                finally
                {
                    if (comObj != null)
                        ReleaseComLinearPattern();

                    if (m_bIsLogging) { m_log.LogParameter("Return", "System.String", oValue); m_log.LogFunctionEnd("LinearPattern.Notes"); }
                }

                return oValue;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("LinearPattern.Notes", this, 1);
                    m_log.LogParameter("In", "System.String", value);
                }

                Valnovex.RAD2D.Interop.RAD2D.LinearPattern comObj = null;

                try
                {
                    comObj = ComRadObject;
                    // The string, including null or empty, is passed unchanged to the component.
                    comObj.Notes = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearPattern.Notes");

                }
                finally
                {
                    if (comObj != null)
                        ReleaseComLinearPattern();

                    if (m_bIsLogging) { m_log.LogFunctionEnd("LinearPattern.Notes"); }
                }
            }
        } //end of property: Notes

        //Property: Parent
        public override RADObject Parent
        {
            get
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("LinearPattern.Parent", this, 1); }

                // The declared type is RADObject, but the value built here is always a Document or
                // null.
                Document oValue = null;

                Valnovex.RAD2D.Interop.RAD2D.LinearPattern comObj = null;

                try
                {
                    comObj = ComRadObject;
                    object comParent = comObj.Parent;
                    // The parent is mapped through the shared wrapper cache; if the cache returns
                    // another wrapper type, the cast throws and HandleRADError handles it.
                    oValue = (Document)(ApplicationStarter.WrapperCacheManager.GetWrappedObject(comParent));

                    if (oValue == null)
                    {
                        // Thrown inside the try, so a missing parent wrapper is reported through
                        // HandleRADError.
                        throw new RAD2dNullReturned("Could not return LinearPatternObject", m_log);
                    }

                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearPattern.Parent");

                }
                finally
                {
                    if (comObj != null)
                        ReleaseComLinearPattern();
                }

                // Logging comes after the finally block here, so it is skipped if HandleRADError
                // throws.
                if (m_bIsLogging) { m_log.LogParameter("Return", oValue); m_log.LogFunctionEnd("LinearPattern.Parent"); }

                return oValue;
            }
        } //end of property: Parent

        //Property: Phasing
        public StrokeSequencePhaseConstants Phasing
        {
            get
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("LinearPattern.Phasing", this, 1); }

                // igPhaseNormal is returned when comObj is null or the read fails and
                // HandleRADError returns.
                StrokeSequencePhaseConstants oValue = StrokeSequencePhaseConstants.igPhaseNormal;

                Valnovex.RAD2D.Interop.RAD2D.LinearPattern comObj = null;

                try
                {
                    comObj = ComRadObject;
                    // comObj is null when ComRadObject found no parent object; the component read
                    // is then skipped.
                    if (comObj != null)
                    {
                        oValue = (Valnovex.RAD2D.StrokeSequencePhaseConstants)comObj.Phasing;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearPattern.Phasing");

                }
                finally
                {
                    if (comObj != null)
                        ReleaseComLinearPattern();

                    if (m_bIsLogging) { m_log.LogParameter("Return", oValue.GetType().ToString(), oValue.ToString()); m_log.LogFunctionEnd("LinearPattern.Phasing"); }
                }

                return oValue;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("LinearPattern.Phasing", this, 1);
                    m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                }

                Valnovex.RAD2D.Interop.RAD2D.LinearPattern comObj = null;

                try
                {
                    comObj = ComRadObject;
                    // With a null comObj the value is silently not applied.
                    if (comObj != null)
                    {
                        comObj.Phasing = (Valnovex.RAD2D.Interop.RAD2D.StrokeSequencePhaseConstants)value;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearPattern.Phasing");

                }
                finally
                {
                    if (comObj != null)
                        ReleaseComLinearPattern();

                    if (m_bIsLogging) { m_log.LogFunctionEnd("LinearPattern.Phasing"); }
                }
            }
        } //end of property: Phasing

        //Method: Rename
        public void Rename(string newName)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("LinearPattern.Rename", this, 1);
                m_log.LogParameter("In", "System.String", newName);
            }

            Valnovex.RAD2D.Interop.RAD2D.LinearPattern comObj = null;

            try
            {
                comObj = ComRadObject;
                // The component rename comes first; the cached name changes only if it returns
                // normally.
                comObj.Rename(newName);
                // ComRadObject looks the style up by m_sStyleName, so keeping the old name would
                // make later fetches index the collection with a name the style no longer carries.
                m_sStyleName = newName;
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in getting LinearPattern.Rename");

            }
            finally
            {
                if (comObj != null)
                    ReleaseComLinearPattern();

                if (m_bIsLogging) { m_log.LogFunctionEnd("LinearPattern.Rename"); }
            }

        } //end of Rename

        //Method: SetDashGap
        public void SetDashGap(int arrayCount, ref double[] dashGapArray)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("LinearPattern.SetDashGap", this, 2);
                m_log.LogParameter("In", "System.Int32", arrayCount.ToString());
                m_log.LogParameter("Ref", dashGapArray);
            }

            Valnovex.RAD2D.Interop.RAD2D.LinearPattern comObj = null;

            try
            {
                comObj = ComRadObject;
                // The count and the array are passed separately; this method does not compare
                // arrayCount with dashGapArray.Length.
                comObj.SetDashGap(arrayCount, dashGapArray);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in getting LinearPattern.SetDashGap");

            }
            finally
            {
                if (comObj != null)
                    ReleaseComLinearPattern();

                if (m_bIsLogging) { m_log.LogFunctionEnd("LinearPattern.SetDashGap"); }
            }

        } //end of SetDashGap

        //Method: SetIsEditable
        public System.Int32 SetIsEditable(System.Boolean flag)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("LinearPattern.SetIsEditable", this, 1);
                m_log.LogParameter("In", "System.Boolean", flag.ToString());
            }

            int iValue = 0;

            Valnovex.RAD2D.Interop.RAD2D.LinearPattern comObj = null;

            try
            {
                comObj = ComRadObject;
                // The component's integer result is returned as is; it is 0 if the call fails and
                // HandleRADError returns.
                iValue = comObj.SetIsEditable(flag);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in getting LinearPattern.SetIsEditable");

            }
            finally
            {
                if (comObj != null)
                    ReleaseComLinearPattern();

                if (m_bIsLogging) { m_log.LogFunctionEnd("LinearPattern.SetIsEditable"); }
            }

            return iValue;
        } //end of SetIsEditable

        //Property: Strokes
        public Strokes Strokes
        {
            get
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("LinearPattern.Strokes", this, 1); }

                Strokes oValue = null;

                Valnovex.RAD2D.Interop.RAD2D.LinearPattern comObj = null;
                Valnovex.RAD2D.Interop.RAD2D.Strokes comStrokes = null;

                try
                {
                    comObj = ComRadObject;
                    // comStrokes is handed to the new Strokes wrapper and, unlike the pattern
                    // itself, is not released in this method.
                    comStrokes = comObj.Strokes;
                    oValue = new Strokes(comStrokes);
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearPattern.Strokes");

                }
                finally
                {
                    if (comObj != null)
                        ReleaseComLinearPattern();
                }

                if (m_bIsLogging) { m_log.LogParameter<Stroke>("Return", oValue); m_log.LogFunctionEnd("LinearPattern.Strokes"); }

                // A failed read surfaces as RAD2dNullReturned, so callers never receive null.
                if (oValue == null)
                {
                    throw new RAD2dNullReturned("Could not return a valid object", m_log);
                }
                return oValue;
            }
        } //end of property: Strokes

        //Property: StyleName
        public string StyleName
        {
            get
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("LinearPattern.StyleName", this, 1); }

                string oValue = null;

                Valnovex.RAD2D.Interop.RAD2D.LinearPattern comObj = null;

                try
                {
                    comObj = ComRadObject;
                    // Read from the component each time rather than from the cached m_sStyleName.
                    oValue = comObj.StyleName;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearPattern.StyleName");

                }
                finally
                {
                    if (comObj != null)
                        ReleaseComLinearPattern();

                    if (m_bIsLogging) { m_log.LogParameter("Return", "System.String", oValue); m_log.LogFunctionEnd("LinearPattern.StyleName"); }
                }

                return oValue;
            }
        } //end of property: StyleName

        //Property: Type
        public override ObjectType Type
        {
            get
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("LinearPattern.Type", this, 1); }

                ObjectType oValue = ObjectType.igUnknownType;

                Valnovex.RAD2D.Interop.RAD2D.LinearPattern comObj = null;

                try
                {
                    comObj = ComRadObject;

                    Valnovex.RAD2D.Interop.RAD2D.ObjectType comValue = comObj.Type;
                    // The interop enum value is assigned directly with no mapping; igUnknownType
                    // remains if the read fails.
                    oValue = (ObjectType)comValue;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearPattern.Application");

                }
                finally
                {
                    if (comObj != null)
                        ReleaseComLinearPattern();

                    if (m_bIsLogging) { m_log.LogParameter("Return", oValue.GetType().ToString(), oValue.ToString()); m_log.LogFunctionEnd("LinearPattern.Type"); }
                }

                return oValue;
            }
        } //end of property: Type

        //Property: Units
        public StyleUnitsConstants Units
        {
            get
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("LinearPattern.Units", this, 1); }

                // igWorldStyleUnits is returned if the read fails and HandleRADError returns
                // without throwing.
                StyleUnitsConstants oValue = StyleUnitsConstants.igWorldStyleUnits;

                Valnovex.RAD2D.Interop.RAD2D.LinearPattern comObj = null;

                try
                {
                    comObj = ComRadObject;
                    oValue = (Valnovex.RAD2D.StyleUnitsConstants)comObj.Units;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearPattern.Units");

                }
                finally
                {
                    if (comObj != null)
                        ReleaseComLinearPattern();

                    if (m_bIsLogging) { m_log.LogParameter("Return", oValue.GetType().ToString(), oValue.ToString()); m_log.LogFunctionEnd("LinearPattern.Units"); }
                }

                return oValue;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("LinearPattern.Units", this, 1);
                    m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                }

                Valnovex.RAD2D.Interop.RAD2D.LinearPattern comObj = null;

                try
                {
                    comObj = ComRadObject;
                    // The enum value is passed unchanged; no local copy is kept.
                    comObj.Units = (Valnovex.RAD2D.Interop.RAD2D.StyleUnitsConstants)value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearPattern.Units");

                }
                finally
                {
                    if (comObj != null)
                        ReleaseComLinearPattern();

                    if (m_bIsLogging) { m_log.LogFunctionEnd("LinearPattern.Units"); }
                }
            }
        } //end of property: Units

        internal override void Dispose()
        {
            // Explicit disposal runs the full cleanup; the finalizer is then suppressed because
            // nothing remains for it to do.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        protected override void Dispose(bool bDisposing)
        {
            // Explicit disposal while a component is held between fetch and release throws, and this
            // runs before the disposed flag is checked, so even a repeated Dispose fails in that state.
            if (bDisposing && m_oComLinearPattern != null)
                throw new RAD2dComObjNotReleased("LinearPattern being disposed COM object elevated.  m_oComDimensinStyle should be null.",
                    m_log);

            // The flag turns repeat calls into no-ops, so base.Dispose runs once.
            if (!m_bDisposed)
            {
                // This class owns no managed resources of its own beyond what the base class
                // cleans up.
                if (bDisposing)
                {
                }
                base.Dispose(bDisposing);
                m_bDisposed = true;
            }
        }
        #endregion
    }
}
