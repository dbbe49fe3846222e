/*
 * Wraps one linear style of a drawing document so that each property read or write briefly obtains
 * the underlying COM linear style, uses it and releases it again. Every public member follows the
 * same sequence: optional logging of entry and inputs, a call to ComRadObject that resolves the
 * COM style from its parent, the COM call itself, error handling through HandleRADError, and
 * ReleaseComLinearStyle in a finally block. The parent can be a drawing element, one styled
 * segment of an element, a document's named style collection, or a text object. The single field
 * m_oComLinearStyle holds the COM object only during that window. ComRadObject refuses to run
 * while it is set and Dispose refuses to finish, so calls on one instance must not nest. Related
 * styles such as base styles, terminators and patterns come back as new wrappers identified by
 * style name within the parent document, not as live COM references.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using C = Valnovex.RAD2D.Interop.RAD2D;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// Encapsulates an iRAS linear style
    /// </summary>
    public class LinearStyle : TransientObjectBase
    {
        #region private members

        /// <summary>
        /// Set after the first disposal has run, so a second Dispose call does not run base.Dispose
        /// again.
        /// </summary>
        private bool m_bDisposed = false;

        /// <summary>
        /// The name of the style
        /// </summary>
        private String m_sStyleName = null;

        /// <summary>
        /// The indes of a style component
        /// </summary>
        private int m_iIndex = 0;

        /// <summary>
        /// Boolean to represent if a style is read-only.
        /// This is not actually used typed with LinearStyles
        /// </summary>
        private bool bReadOnly = false;

        /// <summary>
        /// The underlying COM Linear Style while it is elevated
        /// </summary>
        private Interop.RAD2D.LinearStyle m_oComLinearStyle = null;

        #endregion
        #region Constructors

        /// <summary>
        /// Initializes class via parent documents and styles
        /// </summary>
        /// <param name="sParentCacheKey">the PersistCacheKey for the parent document persistance key</param>
        /// <param name="iParentKey">the PersistCacheKey for the Linear Style component</param>
        /// <param name="oDocument">Document that contains style</param>
        /// <param name="parentType">type of parent</param>
        /// <param name="index">index of the styled segment, zero for the entire element</param>
        internal LinearStyle(string sParentCacheKey, int iParentKey, Document oDocument, Interop.RAD2D.ObjectType parentType, int index)
            :base(sParentCacheKey, iParentKey, oDocument, parentType)
        {
            // Zero selects the style of the whole element. Any other value is later passed to the
            // parent's GetSegmentedStyle as a segment number; for example, 2 asks a line string
            // for the style of its second differently styled segment.
            this.m_iIndex = index;
        }

        /// <summary>
        /// Identifies the style only by name within a document. The name is read by the igDocument
        /// branch of GetComLinearStyle, which looks it up in the document's LinearStyles
        /// collection. BaseStyle uses this constructor to wrap base styles, and Rename keeps the
        /// stored name current so later lookups still succeed.
        /// </summary>
        internal LinearStyle(string sParentCacheKey, Document oDocument, string styleName)
            : base(sParentCacheKey, oDocument)
        {
            // The segment index stays at zero for this form, so no segmented lookup is attempted.
            this.m_sStyleName = styleName;
        }
        /// <summary>
        /// Initializes Linear Style by required strings.
        /// </summary>
        /// <param name="oComParent"></param>
        /// <param name="parentType"></param>
        /// <param name="styleType">type of Linear Style to be Initialized</param>
        /// <param name="styleName">the name of the Linear Style</param>
        internal LinearStyle(object oComParent, Interop.RAD2D.ObjectType parentType,
                Interop.RAD2D.ObjectType styleType, string styleName)
        {
            // Always throws Rad2dInvalidClass. No instance can be built from a raw COM parent and
            // names; only the two constructors above produce a usable LinearStyle.
            throw new Exceptions.Rad2dInvalidClass("Linear Style with this constructor not supported", m_log);
        }
        /// <summary>
        /// Initializes Linear Style by required strings.
        /// </summary>
        /// <param name="oComParent"></param>
        /// <param name="parentType"></param>
        /// <param name="styleType">type of Linear Style to be Initialized</param>
        /// <param name="sStyleName">the name of the Linear Style</param>
        internal LinearStyle(object oComParent, Interop.RAD2D.ObjectType parentType,
                Interop.RAD2D.ObjectType styleType, string sStyleName, int iIndex)
        {
            // Like the overload above, this form always throws Rad2dInvalidClass, whatever index
            // is passed.
            throw new Exceptions.Rad2dInvalidClass("Linear Style with this constructor not supported", m_log);
        }

        /// <summary>
        /// Initializes class via com Linear Style object
        /// </summary>
        /// <param name="objComLinearStyle"></param>
        internal LinearStyle(Interop.RAD2D.LinearStyle objComLinearStyle)
        {
            // Wrapping an existing COM linear style directly is refused with Rad2dInvalidClass, so
            // every instance must be resolvable from a parent key or a document and name.
            throw new Exceptions.Rad2dInvalidClass("Linear Style with this constructor not supported", m_log);
        }

        #endregion

        /// <summary>
        /// Destroy object
        /// </summary>
        ~LinearStyle()
        {
            // The finalizer passes false, so Dispose(bool) runs without the managed-disposal flag
            // and does not throw if a COM style is held at that moment.
            Dispose(false);
        }


        // Obtain the COM Linear Style Object
        private void GetComLinearStyle(object oComParent)
        {
            // One local for each supported parent interface; only the one matching ParentType is
            // assigned on a given call.
            Interop.RAD2D.Line2d obj2dLine;
            Interop.RAD2D.LineString2d obj2dLineString;
            Interop.RAD2D.BSplineCurve2d obj2dBSplineCurve;
            Interop.RAD2D.ComplexString2d obj2dComplexString;
            Interop.RAD2D.Arc2d obj2dArc;
            Interop.RAD2D.Circle2d obj2dCircle;
            Interop.RAD2D.Ellipse2d obj2dEllipse;
            Interop.RAD2D.EllipticalArc2d obj2dEllipticalArc;
            Interop.RAD2D.Rectangle2d obj2dRectangle;
            Interop.RAD2D.Symbol2d obj2dSymbol;
            Interop.RAD2D.Point2d obj2dPoint;
            // These four doubles are ref arguments that GetSegmentedStyle fills alongside the
            // segment's style; all of them start at zero on each call.
            double wt = 0;
            double wl = 0;
            double wi = 0;
            double wr = 0;
            // Any exception from the casts or COM calls below is logged by the outer catch and not
            // rethrown. That leaves m_oComLinearStyle null, and ComRadObject then reports the
            // failure as Rad2dInvalidComObject.
            try
            {
                // ParentType selects the interop interface to cast the parent to. A parent type
                // not listed in this chain leaves the field null, which ComRadObject treats as a
                // failed lookup.
                if (ParentType == Interop.RAD2D.ObjectType.igLine2d)
                {
                    // The cast throws InvalidCastException if the object does not implement
                    // Line2d; the outer catch logs that.
                    obj2dLine = (Interop.RAD2D.Line2d)oComParent;
                    /**
                        * If iSegment is zero then the Linear Style refers to the
                        * entire element. Else a segment that has been styled 
                        * differently has been passed in.
                        */
                    if (m_iIndex == 0)
                    {
                        // Reading LinearStyle yields a COM reference that this instance now holds
                        // until ReleaseComLinearStyle.
                        m_oComLinearStyle = obj2dLine.LinearStyle;
                    }
                    else
                    {
                        // With m_iIndex 3, the line is asked for the style of segment 3, and the
                        // style comes back through the last ref argument straight into the field.
                        obj2dLine.GetSegmentedStyle(m_iIndex, ref wt, ref wl, ref wi, ref wr, ref m_oComLinearStyle);
                    }
                }
                else if (ParentType == Interop.RAD2D.ObjectType.igLineString2d)
                {
                    // Line strings follow the same pattern as lines: the whole-element style for
                    // index zero, otherwise the style of the indexed segment.
                    obj2dLineString = (Interop.RAD2D.LineString2d)oComParent;
                    /**
                        * If iSegment is zero then the Linear Style refers to the
                        * entire element. Else a segment that has been styled 
                        * differently has been passed in.
                        */
                    if (m_iIndex == 0)
                    {
                        m_oComLinearStyle = obj2dLineString.LinearStyle;
                    }
                    else
                    {
                        obj2dLineString.GetSegmentedStyle(m_iIndex, ref wt, ref wl, ref wi, ref wr, ref m_oComLinearStyle);
                    }
                }
                else if (ParentType == Interop.RAD2D.ObjectType.igBsplineCurve2d)
                {
                    // B-spline curves follow the same whole-element or segment rule as lines.
                    obj2dBSplineCurve = (Interop.RAD2D.BSplineCurve2d)oComParent;
                    /**
                        * If iSegment is zero then the Linear Style refers to the
                        * entire element. Else a segment that has been styled 
                        * differently has been passed in.
                        */
                    if (m_iIndex == 0)
                    {
                        m_oComLinearStyle = obj2dBSplineCurve.LinearStyle;
                    }
                    else
                    {
                        obj2dBSplineCurve.GetSegmentedStyle(m_iIndex, ref wt, ref wl, ref wi, ref wr, ref m_oComLinearStyle);
                    }
                }
                else if (ParentType == Interop.RAD2D.ObjectType.igComplexString2d)
                {
                    // Complex strings can carry per-segment styles, fetched through the same
                    // GetSegmentedStyle call shape.
                    obj2dComplexString = (Interop.RAD2D.ComplexString2d)oComParent;
                    /**
                        * If iSegment is zero then the Linear Style refers to the
                        * entire element. Else a segment that has been styled 
                        * differently has been passed in.
                        */
                    if (m_iIndex == 0)
                    {
                        m_oComLinearStyle = obj2dComplexString.LinearStyle;
                    }
                    else
                    {
                        obj2dComplexString.GetSegmentedStyle(m_iIndex, ref wt, ref wl, ref wi, ref wr,
                                                            ref m_oComLinearStyle);
                    }
                }
                else if (ParentType == Interop.RAD2D.ObjectType.igArc2d)
                {
                    // Arcs are handled the same way, with index zero meaning the whole arc.
                    obj2dArc = (Interop.RAD2D.Arc2d)oComParent;
                    /**
                        * If iSegment is zero then the Linear Style refers to the
                        * entire element. Else a segment that has been styled 
                        * differently has been passed in.
                        */
                    if (m_iIndex == 0)
                    {
                        m_oComLinearStyle = obj2dArc.LinearStyle;
                    }
                    else
                    {
                        obj2dArc.GetSegmentedStyle(m_iIndex, ref wt, ref wl, ref wi, ref wr, ref m_oComLinearStyle);
                    }
                }
                else if (ParentType == Interop.RAD2D.ObjectType.igLineString2d)
                {
                    obj2dLineString = (Interop.RAD2D.LineString2d)oComParent;
                    /**
                        * If iSegment is zero then the Linear Style refers to the
                        * entire element. Else a segment that has been styled 
                        * differently has been passed in.
                        */
                    if (m_iIndex == 0)
                    {
                        m_oComLinearStyle = obj2dLineString.LinearStyle;
                    }
                    else
                    {
                        obj2dLineString.GetSegmentedStyle(m_iIndex, ref wt, ref wl, ref wi, ref wr,
                                                            ref m_oComLinearStyle);
                    }
                }
                else if (ParentType == Interop.RAD2D.ObjectType.igCircle2d)
                {
                    // Circles follow the same rule; a nonzero index goes to GetSegmentedStyle.
                    obj2dCircle = (Interop.RAD2D.Circle2d)oComParent;
                    /**
                        * If iSegment is zero then the Linear Style refers to the
                        * entire element. Else a segment that has been styled 
                        * differently has been passed in.
                        */
                    if (m_iIndex == 0)
                    {
                        m_oComLinearStyle = obj2dCircle.LinearStyle;
                    }
                    else
                    {
                        obj2dCircle.GetSegmentedStyle(m_iIndex, ref wt, ref wl, ref wi, ref wr,
                                                            ref m_oComLinearStyle);
                    }
                }
                else if (ParentType == Interop.RAD2D.ObjectType.igEllipse2d)
                {
                    // Ellipses follow the same rule as circles.
                    obj2dEllipse = (Interop.RAD2D.Ellipse2d)oComParent;
                    /**
                        * If iSegment is zero then the Linear Style refers to the
                        * entire element. Else a segment that has been styled 
                        * differently has been passed in.
                        */
                    if (m_iIndex == 0)
                    {
                        m_oComLinearStyle = obj2dEllipse.LinearStyle;
                    }
                    else
                    {
                        obj2dEllipse.GetSegmentedStyle(m_iIndex, ref wt, ref wl, ref wi, ref wr,
                                                            ref m_oComLinearStyle);
                    }
                }
                else if (ParentType == Interop.RAD2D.ObjectType.igEllipticalArc2d)
                {
                    // Elliptical arcs follow the same rule as arcs.
                    obj2dEllipticalArc = (Interop.RAD2D.EllipticalArc2d)oComParent;
                    /**
                        * If iSegment is zero then the Linear Style refers to the
                        * entire element. Else a segment that has been styled 
                        * differently has been passed in.
                        */
                    if (m_iIndex == 0)
                    {
                        m_oComLinearStyle = obj2dEllipticalArc.LinearStyle;
                    }
                    else
                    {
                        obj2dEllipticalArc.GetSegmentedStyle(m_iIndex, ref wt, ref wl, ref wi, ref wr,
                                                            ref m_oComLinearStyle);
                    }
                }
                else if (ParentType == Interop.RAD2D.ObjectType.igRectangle2d)
                {
                    // Rectangles also accept a segment index and resolve it through
                    // GetSegmentedStyle.
                    obj2dRectangle = (Interop.RAD2D.Rectangle2d)oComParent;
                    /**
                        * If iSegment is zero then the Linear Style refers to the
                        * entire element. Else a segment that has been styled 
                        * differently has been passed in.
                        */
                    if (m_iIndex == 0)
                    {
                        m_oComLinearStyle = obj2dRectangle.LinearStyle;
                    }
                    else
                    {
                        obj2dRectangle.GetSegmentedStyle(m_iIndex, ref wt, ref wl, ref wi, ref wr,
                                                            ref m_oComLinearStyle);
                    }
                }
                else if (ParentType == Interop.RAD2D.ObjectType.igSymbol2d)
                {
                    // Symbols have no segmented branch: with a nonzero m_iIndex nothing is
                    // assigned, so ComRadObject throws Rad2dInvalidComObject for such an instance.
                    obj2dSymbol = (Interop.RAD2D.Symbol2d)oComParent;
                    /**
                        * If iSegment is zero then the Linear Style refers to the
                        * entire element.
                        */
                    if (m_iIndex == 0)
                    {
                        m_oComLinearStyle = obj2dSymbol.LinearStyle;
                    }
                }
                else if (ParentType == Interop.RAD2D.ObjectType.igPoint2d)
                {
                    // Points accept a segment index in the same way as the other element types.
                    obj2dPoint = (Interop.RAD2D.Point2d)oComParent;
                    /**
                        * If iSegment is zero then the Linear Style refers to the
                        * entire element. Else a segment that has been styled 
                        * differently has been passed in.
                        */
                    if (m_iIndex == 0)
                    {
                        m_oComLinearStyle = obj2dPoint.LinearStyle;
                    }
                    else
                    {
                        obj2dPoint.GetSegmentedStyle(m_iIndex, ref wt, ref wl, ref wi, ref wr, ref m_oComLinearStyle);
                    }
                }
                else if (ParentType == Interop.RAD2D.ObjectType.igDocument)
                {

                    // For a document parent the style is not taken from an element. It is looked
                    // up by m_sStyleName in the document's LinearStyles collection.
                    Interop.RAD2D.Document objDoc = (Interop.RAD2D.Document)oComParent;
                    Interop.RAD2D.LinearStyles objTextStyles = objDoc.LinearStyles;
                    try
                    {
                        // If the name is not in the collection, get_Item throws. The inner catch
                        // logs that and carries on so that the collection reference is still
                        // released on the next line.
                        m_oComLinearStyle = (Interop.RAD2D.LinearStyle)(objTextStyles.get_Item(m_sStyleName));
                    }
                    catch
                    {
                        string sException = string.Format("Could not retrieve {0} from LinearStyles collection", m_sStyleName);
                        m_log.LogException(sException);
                    }
                    // Releases only the collection's runtime callable wrapper; the style taken
                    // from it stays held in m_oComLinearStyle.
                    int oSuc = System.Runtime.InteropServices.Marshal.ReleaseComObject(objTextStyles);
                }
                else if (ParentType == Interop.RAD2D.ObjectType.igTextBox)
                {
                    try
                    {
                        // Text objects are reached through dynamic late binding, so LinearStyle is
                        // resolved at run time. A missing member raises a binder exception that
                        // goes to HandleRADError, not to the outer catch.
                        dynamic obj2dText = oComParent;
                        m_oComLinearStyle = obj2dText.LinearStyle;
                    }
                    catch (Exception myException)
                    {
                        HandleRADError(myException, "Error in getting LinearStyle Com Object.");
                    }
                }
            }
            catch (Exception e)
            {
                // Logs and swallows the exception; the null field is the only signal passed back
                // to ComRadObject.
                m_log.LogException(e.ToString());
            }
        }

        /// <summary>
        /// Logs the exception when bLogging is true and then rethrows the same exception object
        /// with throw e.
        /// </summary>
        private void HandleError(Exception e, bool bLogging)
        {
            if (bLogging)
            {
                m_log.LogException(e.ToString());
            }

            throw e;
        }
        #region Private Internal Properties

        /// <summary>
        /// Elevates the COM style. It resolves the parent, fills m_oComLinearStyle through
        /// GetComLinearStyle and returns that same reference. The caller then owns it and must call
        /// ReleaseComLinearStyle before any other member of this instance is used.
        /// </summary>
        internal Interop.RAD2D.LinearStyle ComRadObject
        {
            get
            {
                // Prevents nesting. A second elevation before release would replace the held
                // reference without releasing it, so this throws RAD2dComObjNotReleased instead.
                if (m_oComLinearStyle != null)
                {
                    throw new Valnovex.RAD2D.Exceptions.RAD2dComObjNotReleased("Calling GetComLinearStyle with COM object elevated.  objComLinearStyle should be null.", m_log);
                }
                object oComParent;
                try
                {
                    // ParentObject is the parent's wrapper when one is held; null means only the
                    // persist key is known.
                    oComParent = ParentObject;
                    if (oComParent == null)
                    {
                        // Fetches the parent COM object by ParentPersistKey within ParentDocument.
                        // Null here means the parent cannot be found, and the style is reported as
                        // invalid.
                        oComParent = ApplicationStarter.GetComObject(ParentPersistKey, ParentDocument);
                        if (oComParent == null)
                        {
                            throw new Exceptions.Rad2dInvalidComObject("Could not retrieve COM object for LinearStyle.  LinearStyle is invalid", m_log);
                        }
                        // GetComLinearStyle reads m_iIndex, ParentType and m_sStyleName, which are
                        // set by the constructor.
                        GetComLinearStyle(oComParent);
                        // The parent fetched by key is released as soon as the style has been
                        // taken from it; only the style stays elevated.
                        int oSuc = System.Runtime.InteropServices.Marshal.ReleaseComObject(oComParent);
                    }
                    else
                    {
                        object oParent = null;
                        // A wrapped parent is either the Document, whose COM document comes from
                        // GetInternalComDocument, or a drawing element deriving from
                        // DrawingObjectBase, whose own ComRadObject yields its COM object.
                        if (ParentType == Interop.RAD2D.ObjectType.igDocument)
                        {
                            Document tDocument = (Document)oComParent;
                            oParent = tDocument.GetInternalComDocument();
                        }
                        else
                        {
                            // The cast throws InvalidCastException for any other wrapper type. The
                            // catch below logs it and rethrows it.
                            DrawingObjectBase tDOB = (DrawingObjectBase)oComParent;
                            oParent = tDOB.ComRadObject;
                        }
                        GetComLinearStyle(oParent);
                    }


                }
                catch (Exception ex)
                {
                    // Logs with a prefix and rethrows, so callers see the original exception type.
                    m_log.LogException("GetComLinearStyle failed" + ex.ToString());
                    throw ex;
                }
                // GetComLinearStyle swallows its own failures, so a null field here is the only
                // sign that the lookup failed. This includes an unknown parent type, a missing
                // style name or a symbol with a segment index.
                if (m_oComLinearStyle == null)
                {
                    throw new Exceptions.Rad2dInvalidComObject("GetComLinearStyle failed", m_log);
                }
                // The returned object and the field are the same reference; releasing through
                // either releases both.
                return m_oComLinearStyle;
            }
        }
        //
        // Release the COM Linear Style
        //
        internal void ReleaseComLinearStyle()
        {
            // Releasing when nothing is elevated is not an error; it only logs. This happens in
            // the finally blocks when ComRadObject itself threw before assigning the field.
            if (m_oComLinearStyle == null)
            {
                if (m_bIsLogging == true)
                {
                    m_log.LogException("Calling ReleaseComLinearStyle with null COM object.  objComLinearStyle should not be null.");
                }
            }
            else
            {
                // ReleaseComObject decrements the runtime callable wrapper's reference count for
                // the held style.
                int iNumReleased =
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_oComLinearStyle);
                // Clearing the field is what lets the next ComRadObject call pass its guard and
                // lets Dispose complete.
                m_oComLinearStyle = null;
            }
        }
        /// <summary>
        /// Exposes bReadOnly to derived classes; it starts false.
        /// </summary>
        protected bool ReadOnly
        {
            get { return bReadOnly; }
        }
        #endregion

        /// <summary>
        /// Hands out an elevated style. The caller must call ReleaseComLinearStyle afterwards, or
        /// every later member on this instance throws RAD2dComObjNotReleased.
        /// </summary>
        internal override object ComfromNet()
        {
            return ComRadObject;
        }


        #region Public methods

        /// <summary>
        /// Adds style component to LinearStyle
        /// </summary>
        /// <returns>New Index of style component</returns>
        public int AddStyleComponent()
        {
            // Entry, input and return logging in every member happen only while m_bIsLogging is
            // true.
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("LinearStyle.AddStyleComponent", this, 1);
            }
            int iResult = 0;
            C.LinearStyle objLinearStyle = null;
            try
            {
                // Elevation happens inside the try so that a failed lookup reaches HandleRADError
                // like any COM error. In that case the finally's release only logs, because the
                // field is still null.
                objLinearStyle = ComRadObject;
                // The COM style appends a component and returns its index, which is passed back
                // unchanged.
                iResult = objLinearStyle.AddStyleComponent();
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in getting LinearStyle.AddStyleComponent");
            }
            finally
            {
                // Runs whether or not the COM call succeeded. It restores the unelevated state
                // that every other member of this instance requires.
                ReleaseComLinearStyle();
            }
            if (m_bIsLogging == true)
            {
                m_log.LogParameter("Return", "System.Int32", iResult.ToString());
                m_log.LogFunctionEnd("LinearStyle.AddStyleComponent");
            }

            // If HandleRADError returns without throwing, the 0 set at the start is returned.
            return iResult;
        }

        /// <summary>
        /// Gets the application for this instance
        /// </summary>
        public WrapperApplication Application
        {
            get
            {
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("LinearStyle.Application", this, 1);
                }
                WrapperApplication oResult = null;
                C.LinearStyle objLinearStyle = null;
                try
                {
                    // ComRadObject never returns null, so the test below always passes once it has
                    // returned.
                    objLinearStyle = ComRadObject;
                    if (objLinearStyle != null)
                    {
                        object objApp = objLinearStyle.Application;
                        // The COM application object is mapped to its managed wrapper through the
                        // wrapper cache; the cast throws if the cache holds another type for it.
                        oResult = (WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(objApp);
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearStyle.Application");
                }
                finally
                {
                    ReleaseComLinearStyle();
                }
                // A missing wrapper is not returned as null; it is raised as
                // Rad2dExpectedObjectIsNullException after any COM error has been handled.
                if (oResult == null)
                {
                    throw new Exceptions.Rad2dExpectedObjectIsNullException("Application is null", m_log);
                }
                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", oResult);
                    m_log.LogFunctionEnd("LinearStyle.Application");
                }
                return oResult;
            }
        }

        /// <summary>
        /// Gets the base style.
        /// </summary>
        public LinearStyle BaseStyle
        {
            get
            {
                LinearStyle oLinearStyle = null;
                C.LinearStyle objLinearStyle = null;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("LinearStyle.BaseStyle", this, 1);
                }
                try
                {
                    objLinearStyle = ComRadObject;
                    // objLinearStyle and m_oComLinearStyle are the same reference here, because
                    // ComRadObject returns the field.
                    C.LinearStyle objBaseStyle = m_oComLinearStyle.BaseStyle;
                    if (objBaseStyle != null)
                    {
                        // The name is read before the base style's COM reference is released two
                        // lines later.
                        string name = objBaseStyle.StyleName;
                        // The base style is wrapped by name in the parent document, so each later
                        // access to it resolves the style again through the document's
                        // LinearStyles collection.
                        oLinearStyle = new LinearStyle(ParentDocument.DocumentCacheKey, ParentDocument, name);
                        // Only the base style's own reference is released here; the elevated style
                        // is released in the finally block.
                        int iSuc = System.Runtime.InteropServices.Marshal.ReleaseComObject(objBaseStyle);
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearStyle.BaseStyle");
                }
                finally
                {
                    ReleaseComLinearStyle();
                    if (m_bIsLogging == true)
                    {
                        m_log.LogParameter("Return", oLinearStyle);
                        m_log.LogFunctionEnd("LinearStyle.BaseStyle");
                    }
                }

                // Null when the COM style reports no base style, or when an error was handled
                // without rethrowing.
                return oLinearStyle;
            }
        }

        /// <summary>
        /// Gets or sets the LinearStyle's color
        /// </summary>
        public System.Drawing.Color Color
        {
            get
            {
                C.LinearStyle objLinearStyle = null;
                // The default colour is what is returned if ComRadObject fails before the fallback
                // below is set.
                System.Drawing.Color eResult = new System.Drawing.Color();
                int iColor;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("LinearStyle.Color", this, 1);
                }
                try
                {
                    objLinearStyle = ComRadObject;

                    // Black is the result if reading Color throws and HandleRADError returns.
                    eResult = System.Drawing.Color.Black;
                    // The COM colour is a ColorConstants value in Win32 layout, with red in the
                    // lowest byte.
                    iColor = (int)objLinearStyle.Color;
                    // FromWin32 turns, for example, 0x563412 back into red 0x12, green 0x34 and
                    // blue 0x56 with full opacity.
                    eResult = System.Drawing.ColorTranslator.FromWin32(iColor);
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearStyle.Color");
                }
                finally
                {
                    ReleaseComLinearStyle();
                    if (m_bIsLogging == true)
                    {
                        // The colour is logged as its ARGB integer, not by name.
                        m_log.LogParameter("Return", eResult.GetType().ToString(), eResult.ToArgb().ToString());
                        m_log.LogFunctionEnd("LinearStyle.Color");
                    }
                }
                return eResult;
            }
            set
            {
                // This setter asks m_log.IsLogging() directly instead of reading m_bIsLogging.
                if (m_log.IsLogging())
                {
                    m_log.LogFunctionStart("LinearStyle.Color", this, 1);
                    m_log.LogParameter("In", value.GetType().ToString(), value.ToArgb().ToString());
                }
                C.LinearStyle objLinearStyle = null;
                try
                {
                    objLinearStyle = ComRadObject;
                    byte bytRed = 0;
                    byte bytGreen = 0;
                    byte bytBlue = 0;
                    uint lngRGBValue;



                    // Only red, green and blue are taken; the alpha channel of value is dropped.
                    bytRed = value.R;
                    bytGreen = value.G;
                    bytBlue = value.B;
                    // Packs the colour in Win32 order, blue high and red low. Red 0x12, green 0x34
                    // and blue 0x56 give 0x563412, and the mask keeps the result within 24 bits.
                    lngRGBValue = (UInt32)((bytBlue << 16) | (bytGreen << 8) | (bytRed)) & 0xFFFFFF;

                    // The packed integer is cast to the interop ColorConstants type that the COM
                    // property expects.
                    objLinearStyle.Color = (C.ColorConstants)lngRGBValue;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearStyle.Color");
                }
                finally
                {
                    ReleaseComLinearStyle();
                    if (m_log.IsLogging())
                    {
                        m_log.LogFunctionEnd("LinearStyle.Color");
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the color lock setting 
        /// </summary>
        public bool ColorLock
        {
            get
            {
                bool bResult = false;
                C.LinearStyle objLinearStyle = null;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("LinearStyle.ColorLock", this, 1);
                }
                try
                {
                    objLinearStyle = ComRadObject;
                    // The lock flag is passed through unchanged; false is returned if the read
                    // fails and HandleRADError returns.
                    bResult = objLinearStyle.ColorLock;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearStyle.ColorLock");
                }
                finally
                {
                    ReleaseComLinearStyle();
                    if (m_bIsLogging == true)
                    {
                        m_log.LogParameter("Return", "System.Boolean", bResult.ToString());
                        m_log.LogFunctionEnd("LinearStyle.ColorLock");
                    }
                }
                return bResult;
            }
            set
            {
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("LinearStyle.ColorLock", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }
                C.LinearStyle objLinearStyle = null;
                try
                {
                    objLinearStyle = ComRadObject;
                    // Writes the lock flag directly; the COM style decides what the lock affects.
                    objLinearStyle.ColorLock = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearStyle.ColorLock");
                }
                finally
                {
                    ReleaseComLinearStyle();
                    if (m_bIsLogging == true)
                    {
                        m_log.LogFunctionEnd("LinearStyle.ColorLock");
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the crossover orientation
        /// <seealso cref="Enums.CrossoverOrientationConstants"/>
        /// </summary>
        public CrossoverOrientationConstants CrossoverOrientation
        {
            get
            {
                // igCrossoverOrientationNone is returned if reading fails and HandleRADError
                // returns.
                CrossoverOrientationConstants eResult = CrossoverOrientationConstants.igCrossoverOrientationNone;

                C.LinearStyle objLinearStyle = null;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("LinearStyle.CrossoverOrientation", this, 1);
                }
                try
                {
                    objLinearStyle = ComRadObject;
                    // Assigned without conversion, so the wrapper exposes the interop enumeration
                    // itself.
                    eResult = (Valnovex.RAD2D.CrossoverOrientationConstants)objLinearStyle.CrossoverOrientation;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearStyle.CrossoverOrientation");
                }
                finally
                {
                    ReleaseComLinearStyle();
                    if (m_bIsLogging == true)
                    {
                        m_log.LogParameter("Return", eResult.GetType().ToString(), eResult.ToString());
                        m_log.LogFunctionEnd("LinearStyle.CrossoverOrientation");
                    }
                }

                return eResult;
            }
            set
            {
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("LinearStyle.CrossoverOrientation", this, 1);
                    // The enum value is logged by its name although the label says System.Int32.
                    m_log.LogParameter("In", "System.Int32", value.ToString());
                }
                C.LinearStyle objLinearStyle = null;
                try
                {
                    objLinearStyle = ComRadObject;
                    // Any value of the enumeration is sent unchecked; rejection is left to the COM
                    // side, whose errors go to HandleRADError.
                    objLinearStyle.CrossoverOrientation = (Valnovex.RAD2D.Interop.RAD2D.CrossoverOrientationConstants)value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearStyle.CrossoverOrientation");
                }
                finally
                {
                    ReleaseComLinearStyle();
                    if (m_bIsLogging == true)
                    {
                        m_log.LogFunctionEnd("LinearStyle.CrossoverOrientation");
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the dash type
        /// </summary>
        public string DashType
        {
            get
            {
                C.LinearStyle objLinearStyle = null;
                String sResult = null;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("LinearStyle.DashType", this, 1);
                }
                try
                {
                    objLinearStyle = ComRadObject;
                    // Null is returned when the read fails and HandleRADError returns.
                    sResult = objLinearStyle.DashType;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearStyle.DashType");
                }
                finally
                {
                    ReleaseComLinearStyle();
                    if (m_bIsLogging == true)
                    {
                        m_log.LogParameter("Return", "System.String", sResult);
                        m_log.LogFunctionEnd("LinearStyle.DashType");
                    }
                }
                return sResult;
            }
            set
            {
                C.LinearStyle objLinearStyle = null;
                if (m_log.IsLogging())
                {
                    m_log.LogFunctionStart("LinearStyle.DashType", this, 1);
                    // A null value is logged and sent to the COM property as is.
                    m_log.LogParameter("In", "System.String", value);
                }
                try
                {
                    objLinearStyle = ComRadObject;
                    // The dash type is a string name passed straight to the COM style.
                    objLinearStyle.DashType = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearStyle.DashType");
                }
                finally
                {
                    ReleaseComLinearStyle();
                    if (m_log.IsLogging())
                    {
                        m_log.LogFunctionEnd("LinearStyle.DashType");
                    }
                }
            }
        }

        /// <summary>
        /// Deletes style component
        /// </summary>
        /// <param name="iStyleComponentIndex">The index of the style component</param>
        public void DeleteStyleComponent(int iStyleComponentIndex)
        {
            C.LinearStyle objLinearStyle = null;
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("LinearStyle.DeleteStyleComponent", this, 1);
                m_log.LogParameter("In", "System.Int32", iStyleComponentIndex.ToString());
            }
            try
            {
                objLinearStyle = ComRadObject;
                // The component index is passed through unchecked; an out-of-range index surfaces
                // as a COM error handled by HandleRADError.
                objLinearStyle.DeleteStyleComponent(iStyleComponentIndex);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in getting LinearStyle.DeleteStyleComponent");
            }
            finally
            {
                ReleaseComLinearStyle();
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd("LinearStyle.DeleteStyleComponent");
                }
            }
        }

        /// <summary>
        /// Gets the description of the style
        /// </summary>
        public string Description
        {
            get
            {
                C.LinearStyle objLinearStyle = null;
                string sResult = null;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("LinearStyle.Description", this, 1);
                }
                try
                {
                    objLinearStyle = ComRadObject;
                    // Description is read-only in this wrapper; there is no setter.
                    sResult = objLinearStyle.Description;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearStyle.Description");
                }
                finally
                {
                    ReleaseComLinearStyle();
                    if (m_bIsLogging == true)
                    {
                        m_log.LogParameter("Return", "System.String", sResult);
                        m_log.LogFunctionEnd("LinearStyle.Description");
                    }
                }
                return sResult;
            }
        }

        /// <summary>
        /// Disconnects the base style from the current linear style
        /// </summary>
        public void DisconnectBaseStyle()
        {
            C.LinearStyle objLinearStyle = null;
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("LinearStyle.DisconnectBaseStyle", this, 0);
            }
            try
            {
                objLinearStyle = ComRadObject;
                // After this call the COM style's base-style link is gone, so a later BaseStyle
                // read may return null.
                objLinearStyle.DisconnectBaseStyle();
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in getting LinearStyle.DisconnectBaseStyle");
            }
            finally
            {
                ReleaseComLinearStyle();
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd("LinearStyle.DisconnectBaseStyle");
                }
            }
        }

        /// <summary>
        /// Gets or sets whether the style is excluded from printing
        /// </summary>
        public bool DoNotPrint
        {
            get
            {
                bool bResult = false;
                C.LinearStyle objLinearStyle = null;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("LinearStyle.DoNotPrint", this, 1);
                }
                try
                {
                    objLinearStyle = ComRadObject;
                    // False is the fallback when reading the print flag fails and HandleRADError
                    // returns.
                    bResult = objLinearStyle.DoNotPrint;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearStyle.DoNotPrint");
                }
                finally
                {
                    ReleaseComLinearStyle();
                    if (m_bIsLogging == true)
                    {
                        m_log.LogParameter("Return", "System.Boolean", bResult.ToString());
                        m_log.LogFunctionEnd("LinearStyle.DoNotPrint");
                    }
                }

                return bResult;
            }
            set
            {
                C.LinearStyle objLinearStyle = null;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("LinearStyle.DoNotPrint", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }
                try
                {
                    objLinearStyle = ComRadObject;
                    // Writes the print-exclusion flag on the COM style itself, so it affects
                    // everything that shares this style.
                    objLinearStyle.DoNotPrint = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearStyle.DoNotPrint");
                }
                finally
                {
                    ReleaseComLinearStyle();
                    if (m_bIsLogging == true)
                    {
                        m_log.LogFunctionEnd("LinearStyle.DoNotPrint");
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the dash cap
        /// <seealso cref="Enums.DashCapTypeConstants"/>
        /// </summary>
        public DashCapTypeConstants DashCap
        {
            get
            {
                // igDashCapTypeFlat is returned if the read fails and HandleRADError returns.
                DashCapTypeConstants eResult = DashCapTypeConstants.igDashCapTypeFlat;
                C.LinearStyle objLinearStyle = null;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("LinearStyle.DashCap", this, 1);
                }
                try
                {
                    objLinearStyle = ComRadObject;
                    // The interop enumeration is returned unchanged.
                    eResult = (Valnovex.RAD2D.DashCapTypeConstants)objLinearStyle.DashCap;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearStyle.DashCap");
                }
                finally
                {
                    ReleaseComLinearStyle();
                    if (m_bIsLogging == true)
                    {
                        m_log.LogParameter("Return", eResult.GetType().ToString(), eResult.ToString());
                        m_log.LogFunctionEnd("LinearStyle.DashCap");
                    }
                }

                return eResult;
            }
            set
            {
                C.LinearStyle objLinearStyle = null;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("LinearStyle.DashCap", this, 1);
                    m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                }
                try
                {
                    objLinearStyle = ComRadObject;
                    // Sets the cap drawn at the ends of each dash.
                    objLinearStyle.DashCap = (Valnovex.RAD2D.Interop.RAD2D.DashCapTypeConstants)value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearStyle.DashCap");
                }
                finally
                {
                    ReleaseComLinearStyle();
                    if (m_bIsLogging == true)
                    {
                        m_log.LogFunctionEnd("LinearStyle.DashCap");
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the end cap
        /// <seealso cref="Enums.EndCapTypeConstants"/>
        /// </summary>
        public EndCapTypeConstants EndCap
        {
            get
            {
                // igEndCapTypeFlat is the fallback when the read fails.
                EndCapTypeConstants eResult = EndCapTypeConstants.igEndCapTypeFlat;
                C.LinearStyle objLinearStyle = null;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("LinearStyle.EndCap", this, 1);
                }
                try
                {
                    objLinearStyle = ComRadObject;
                    // Read straight from the COM style; no mapping between enumerations is
                    // involved.
                    eResult = (Valnovex.RAD2D.EndCapTypeConstants)objLinearStyle.EndCap;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearStyle.EndCap");
                }
                finally
                {
                    ReleaseComLinearStyle();
                    if (m_bIsLogging == true)
                    {
                        m_log.LogParameter("Return", eResult.GetType().ToString(), eResult.ToString());
                        m_log.LogFunctionEnd("LinearStyle.EndCap");
                    }
                }
                return eResult;
            }
            set
            {
                C.LinearStyle objLinearStyle = null;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("LinearStyle.EndCap", this, 1);
                    m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                }
                try
                {
                    objLinearStyle = ComRadObject;
                    // Sets the cap used at the two ends of the whole stroke.
                    objLinearStyle.EndCap = (Valnovex.RAD2D.Interop.RAD2D.EndCapTypeConstants)value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearStyle.EndCap");
                }
                finally
                {
                    ReleaseComLinearStyle();
                    if (m_bIsLogging == true)
                    {
                        m_log.LogFunctionEnd("LinearStyle.EndCap");
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the point style for the end terminator of a line
        /// </summary>
        public PointStyle EndTerminator
        {
            get
            {
                // Stays null when the line has no end terminator.
                PointStyle eResult = null;
                C.LinearStyle objLinearStyle = null;
                C.PointStyle objPointStyle = null;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("LinearStyle.EndTerminator", this, 1);
                }
                try
                {
                    objLinearStyle = ComRadObject;
                    // ComRadObject never returns null, so this check always passes once it has
                    // returned.
                    if (objLinearStyle != null)
                    {
                        // A second COM reference, separate from the style, that the finally block
                        // releases.
                        objPointStyle = objLinearStyle.EndTerminator;
                        if (objPointStyle != null)
                        {
                            // The terminator is wrapped by its style name in the parent document
                            // rather than by holding the COM point style.
                            eResult = new PointStyle(ParentDocument.DocumentCacheKey, ParentDocument, objPointStyle.StyleName);
                        }
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearStyle.EndTerminator");
                }
                finally
                {
                    ReleaseComLinearStyle();
                    // Releases the point style even when building the wrapper failed, as long as
                    // it was obtained.
                    if (null != objPointStyle)
                    {
                        int iSucc = System.Runtime.InteropServices.Marshal.ReleaseComObject(objPointStyle);
                    }
                    objPointStyle = null;
                    if (m_bIsLogging == true)
                    {
                        m_log.LogParameter("Return", eResult);
                        m_log.LogFunctionEnd("LinearStyle.EndTerminator");
                    }
                }
                return eResult;
            }
            set
            {
                C.LinearStyle objLinearStyle = null;
                C.PointStyle objPointStyle = null;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("LinearStyle.EndTerminator", this, 1);
                    // A null terminator is logged as an empty string.
                    if (value != null)
                        m_log.LogParameter("In", value.ToString() as IEnumerable<char>);
                    else
                        m_log.LogParameter("In", "" as IEnumerable<char>);
                }
                try
                {
                    objLinearStyle = ComRadObject;
                    if (null != value)
                    {
                        // Elevates the point style wrapper to get its COM object.
                        // ReleaseComPointStyle returns it to the unelevated state once the
                        // assignment is done.
                        objPointStyle = value.ComRadObject;
                        objLinearStyle.EndTerminator = objPointStyle;
                    }
                    else
                        objLinearStyle.EndTerminator = null;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearStyle.EndTerminator");
                }
                finally
                {
                    ReleaseComLinearStyle();
                    // The point style is released whenever it was elevated, even if the
                    // assignment failed.
                    if (null != objPointStyle)
                        value.ReleaseComPointStyle();
                    if (m_bIsLogging == true)
                    {
                        m_log.LogFunctionEnd("LinearStyle.EndTerminator");
                    }
                }
            }
        }

        /// <summary>
        /// Returns a picture object representation of an Iras's LinearStyle 
        /// </summary>
        /// <param name="width">Width of picture in pixels</param>
        /// <param name="height">Height of picture in pixels</param>
        /// <remarks>
        /// A Picture object is created that is an internal representation of a 
        /// bit mapped image.This image is passed as the return value.
        /// </remarks>
        /// <returns>Image repesented as a .NET object</returns>
        public System.Drawing.Image GetPreview(int width, int height)
        {
            C.LinearStyle objLinearStyle = null;
            // Stays null on any failure, which the check after the finally turns into an
            // exception.
            System.Drawing.Image iResult = null;
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("LinearStyle.GetPreview", this, 2);
                m_log.LogParameter("In", "System.Int32", width.ToString());
                m_log.LogParameter("In", "System.Int32", height.ToString());
            }
            try
            {
                stdole.StdPicture comPicture = null;
                objLinearStyle = ComRadObject;
                // Width and height are pixel sizes passed unchanged to the COM preview call.
                comPicture = objLinearStyle.GetPreview(width, height);
                if (comPicture == null)
                {
                    // Thrown inside the try, so it first goes to HandleRADError like any COM
                    // error.
                    throw new Exceptions.RAD2dNullReturned("Could not return a valid object", m_log);
                }
                // Converts the COM picture into a System.Drawing.Image for the caller.
                iResult = Utilities.ConvertToImage(comPicture);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in getting LinearStyle.GetPreview");
            }
            finally
            {
                ReleaseComLinearStyle();
                if (m_bIsLogging == true)
                {
                    // The image is logged only when one was produced.
                    if (null != iResult)
                        m_log.LogParameter("Return", iResult);
                    m_log.LogFunctionEnd("LinearStyle.GetPreview");
                }
            }
            // If HandleRADError returned without throwing, a missing image is still raised here,
            // so callers never receive null.
            if (iResult == null)
            {
                throw new Exceptions.RAD2dNullReturned("Could not return a valid object", m_log);
            }
            return iResult;
        }

        /// <summary>
        /// Returns a picture object representation of an Iras's LinearStyle 
        /// </summary>
        /// <param name="width">Width of picture in pixels</param>
        /// <param name="height">Height of picture in pixels</param>
        /// <param name="backgroundColor">Backgroung of image</param>
        /// <remarks>
        /// A Picture object is created that is an internal representation of a 
        /// bit mapped image.This image is passed as the return value.
        /// </remarks>
        /// <returns>Image repesented as a .NET object</returns>
        public System.Drawing.Image GetPreviewEx(int width, int height, System.Drawing.Color backgroundColor)
        {
            C.LinearStyle objLinearStyle = null;
            System.Drawing.Image iResult = null;
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("LinearStyle.GetPreviewEx", this, 3);
                m_log.LogParameter("In", "System.Int32", width.ToString());
                m_log.LogParameter("In", "System.Int32", height.ToString());
                m_log.LogParameter("In", backgroundColor.GetType().ToString(), backgroundColor.ToArgb().ToString());
            }
            try
            {
                // Null until the COM call below returns a picture.
                stdole.StdPicture comPicture = null;
                objLinearStyle = ComRadObject;

                byte bytRed = 0;
                byte bytGreen = 0;
                byte bytBlue = 0;
                uint lngRGBValue;

                bytRed = backgroundColor.R;
                bytGreen = backgroundColor.G;
                bytBlue = backgroundColor.B;
                // The background colour is packed exactly as in the Color setter. White (255, 255,
                // 255) gives 0xFFFFFF, and its alpha channel is ignored.
                lngRGBValue = (UInt32)((bytBlue << 16) | (bytGreen << 8) | (bytRed)) & 0xFFFFFF;

                // Same preview as GetPreview, but drawn over the given background colour.
                comPicture = objLinearStyle.GetPreviewEx(width, height, (C.ColorConstants)lngRGBValue);
                if (comPicture == null)
                {
                    throw new Exceptions.RAD2dNullReturned("Could not return a valid object", m_log);
                }
                // Any conversion failure goes to HandleRADError and leaves iResult null.
                iResult = Utilities.ConvertToImage(comPicture);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in getting LinearStyle.GetPreviewEx");
            }
            finally
            {
                ReleaseComLinearStyle();
                if (m_bIsLogging == true)
                {
                    if (null != iResult)
                        m_log.LogParameter("Return", iResult);
                    m_log.LogFunctionEnd("LinearStyle.GetPreviewEx");
                }
            }
            // As in GetPreview, the caller gets either an image or an exception, never null.
            if (iResult == null)
            {
                throw new Exceptions.RAD2dNullReturned("Could not return a valid object", m_log);
            }
            return iResult;
        }

        /// <summary>
        /// Gets inferredname of stylename
        /// </summary>
        public string InferredName
        {
            get
            {
                String sResult = null;
                C.LinearStyle objLinearStyle = null;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("LinearStyle.InferredName", this, 1);
                }
                try
                {
                    objLinearStyle = ComRadObject;
                    if (objLinearStyle != null)
                    {
                        // Null is returned when the read fails and HandleRADError returns.
                        sResult = objLinearStyle.InferredName;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearStyle.InferredName");
                }
                finally
                {
                    ReleaseComLinearStyle();
                    if (m_bIsLogging == true)
                    {
                        m_log.LogParameter("Return", "System.String", sResult);
                        m_log.LogFunctionEnd("LinearStyle.InferredName");
                    }
                }
                return sResult;
            }
        }

        /// <summary>
        /// Checks if the style can be edited.This will return true for all styles 
        /// except dimensions which are used in a horizontal or vertical mode.
        /// </summary>
        public bool IsEditable
        {
            get
            {
                bool bResult = false;
                C.LinearStyle objLinearStyle = null;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("LinearStyle.IsEditable", this, 1);
                }
                try
                {
                    objLinearStyle = ComRadObject;
                    // Passed through from the COM style; false is the fallback on a handled error.
                    bResult = objLinearStyle.IsEditable;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearStyle.IsEditable");
                }
                finally
                {
                    ReleaseComLinearStyle();
                    if (m_bIsLogging == true)
                    {
                        m_log.LogParameter("Return", "System.Boolean", bResult.ToString());
                        m_log.LogFunctionEnd("LinearStyle.IsEditable");
                    }
                }
                return bResult;
            }
        }

        /// <summary>
        /// checks if style is Internal StyleTypeConstants. Internal style types can't be deleted and 
        /// are not supposed to be changed
        /// </summary>
        public bool IsInternal
        {
            get
            {
                bool bResult = false;
                C.LinearStyle objLinearStyle = null;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("LinearStyle.IsInternal", this, 1);
                }
                try
                {
                    objLinearStyle = ComRadObject;
                    // False is returned if the read fails and HandleRADError returns.
                    bResult = objLinearStyle.IsInternal;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearStyle.IsInternal");
                }
                finally
                {
                    ReleaseComLinearStyle();
                    if (m_bIsLogging == true)
                    {
                        m_log.LogParameter("Return", "System.Boolean", bResult.ToString());
                        m_log.LogFunctionEnd("LinearStyle.IsInternal");
                    }
                }

                return bResult;
            }
        }

        /// <summary>
        /// if style is used to display something in IRAS
        /// </summary>
        public bool IsStyleUsed
        {
            get
            {
                // Starts true, so a handled failure reports the style as used.
                bool bResult = true;
                C.LinearStyle objLinearStyle = null;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("LinearStyle.IsStyleUsed", this, 1);
                }
                try
                {
                    objLinearStyle = ComRadObject;
                    // Whether the style is in use is decided by the COM style, not by this
                    // wrapper.
                    bResult = objLinearStyle.IsStyleUsed;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearStyle.IsStyleUsed");
                }
                finally
                {
                    ReleaseComLinearStyle();
                    if (m_bIsLogging == true)
                    {
                        m_log.LogParameter("Return", "System.Boolean", bResult.ToString());
                        m_log.LogFunctionEnd("LinearStyle.IsStyleUsed");
                    }
                }

                return bResult;
            }
        }

        /// <summary>
        /// Gets or sets Join 
        /// <seealso cref="Enums.JoinTypeConstants"/>
        /// </summary>
        public JoinTypeConstants Join
        {
            get
            {
                // igJoinTypeRound is the fallback when reading the join fails.
                JoinTypeConstants eResult = JoinTypeConstants.igJoinTypeRound;
                C.LinearStyle objLinearStyle = null;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("LinearStyle.Join", this, 1);
                }
                try
                {
                    objLinearStyle = ComRadObject;
                    eResult = (Valnovex.RAD2D.JoinTypeConstants)objLinearStyle.Join;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearStyle.Join");
                }
                finally
                {
                    ReleaseComLinearStyle();
                    if (m_bIsLogging == true)
                    {
                        m_log.LogParameter("Return", eResult.GetType().ToString(), eResult.ToString());
                        m_log.LogFunctionEnd("LinearStyle.Join");
                    }
                }

                return eResult;
            }
            set
            {
                C.LinearStyle objLinearStyle = null;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("LinearStyle.Join", this, 1);
                    m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                }
                try
                {
                    objLinearStyle = ComRadObject;
                    // Sets how connected segments are joined; the value is passed unchanged.
                    objLinearStyle.Join = (Valnovex.RAD2D.Interop.RAD2D.JoinTypeConstants)value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearStyle.Join");
                }
                finally
                {
                    ReleaseComLinearStyle();
                    if (m_bIsLogging == true)
                    {
                        m_log.LogFunctionEnd("LinearStyle.Join");
                    }
                }
            }
        }

        /// <summary>
        /// Gets key of linear style
        /// </summary>
        public string Key
        {
            get
            {
                String sResult = null;
                C.LinearStyle objLinearStyle = null;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("LinearStyle.Key", this, 1);
                }
                try
                {
                    objLinearStyle = ComRadObject;
                    // ComRadObject never returns null, so this guard always passes once it has
                    // returned.
                    if (objLinearStyle != null)
                    {
                        // Null is returned if reading the key fails and HandleRADError returns.
                        sResult = objLinearStyle.Key;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearStyle.Key");
                }
                finally
                {
                    ReleaseComLinearStyle();
                    if (m_bIsLogging == true)
                    {
                        m_log.LogParameter("Return", "System.String", sResult);
                        m_log.LogFunctionEnd("LinearStyle.Key");
                    }
                }
                return sResult;
            }
        }

        /// <summary>
        /// Name of linear style
        /// </summary>
        public string Name
        {
            get
            {
                String sResult = null;
                C.LinearStyle objLinearStyle = null;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("LinearStyle.Name", this, 1);
                }
                try
                {
                    objLinearStyle = ComRadObject;
                    // Name is a separate COM property from StyleName and InferredName; each is
                    // read on its own.
                    sResult = objLinearStyle.Name;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearStyle.Name");
                }
                finally
                {
                    ReleaseComLinearStyle();
                    if (m_bIsLogging == true)
                    {
                        m_log.LogParameter("Return", "System.String", sResult);
                        m_log.LogFunctionEnd("LinearStyle.Name");
                    }
                }

                return sResult;
            }
        }

        /// <summary>
        /// Gets or sets the notes
        /// </summary>
        public string Notes
        {
            get
            {
                String sResult = null;
                C.LinearStyle objLinearStyle = null;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("LinearStyle.Notes", this, 1);
                }
                try
                {
                    objLinearStyle = ComRadObject;
                    // Null is returned if reading the notes fails and HandleRADError returns.
                    sResult = objLinearStyle.Notes;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearStyle.Notes");
                }
                finally
                {
                    ReleaseComLinearStyle();
                    if (m_bIsLogging == true)
                    {
                        m_log.LogParameter("Return", "System.String", sResult);
                        m_log.LogFunctionEnd("LinearStyle.Notes");
                    }
                }
                return sResult;
            }
            set
            {
                C.LinearStyle objLinearStyle = null;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("LinearStyle.Notes", this, 1);
                    m_log.LogParameter("In", "System.String", value);
                }
                try
                {
                    objLinearStyle = ComRadObject;
                    // Notes are stored on the COM style; a null value is passed through.
                    objLinearStyle.Notes = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearStyle.Notes");
                }
                finally
                {
                    ReleaseComLinearStyle();
                    if (m_bIsLogging == true)
                    {
                        m_log.LogFunctionEnd("LinearStyle.Notes");
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the offset of the style
        /// </summary>
        public double Offset
        {
            get
            {
                // Zero is the fallback when reading the offset fails.
                double lResult = 0;
                C.LinearStyle objLinearStyle = null;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("LinearStyle.Offset", this, 1);
                }
                try
                {
                    objLinearStyle = ComRadObject;
                    lResult = objLinearStyle.Offset;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearStyle.Offset");
                }
                finally
                {
                    ReleaseComLinearStyle();
                    if (m_bIsLogging == true)
                    {
                        m_log.LogParameter("Return", "System.Double", lResult.ToString());
                        m_log.LogFunctionEnd("LinearStyle.Offset");
                    }
                }
                return lResult;
            }
            set
            {
                C.LinearStyle objLinearStyle = null;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("LinearStyle.Offset", this, 1);
                    m_log.LogParameter("In", "System.Double", value.ToString());
                }
                try
                {
                    objLinearStyle = ComRadObject;
                    // The offset is sent as given, in the style's current Units.
                    objLinearStyle.Offset = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearStyle.Offset");
                }
                finally
                {
                    ReleaseComLinearStyle();
                    if (m_bIsLogging == true)
                    {
                        m_log.LogFunctionEnd("LinearStyle.Offset");
                    }
                }
            }
        }

        /// <summary>
        /// Retrieves the parent 
        /// </summary>
        public override Valnovex.RAD2D.RADObject Parent
        {
            get
            {
                // Stays null on a handled failure and is then returned as null.
                Document eResult = null;
                C.LinearStyle objLinearStyle = null;
                C.Document objParentDoc;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("LinearStyle.Parent", this, 1);
                }
                try
                {
                    objLinearStyle = ComRadObject;
                    // The COM parent of a linear style is typed as a Document.
                    objParentDoc = objLinearStyle.Parent;
                    // Maps the COM document to its managed wrapper; the cast throws if the cache
                    // returns another wrapper type.
                    eResult = (Document)ApplicationStarter.WrapperCacheManager.GetWrappedObject(objParentDoc);
                    if (eResult == null)
                    {
                        // Thrown inside the try, so it goes to HandleRADError rather than straight
                        // to the caller.
                        throw new Exceptions.RAD2dNullReturned("Could not return LinearstyleObject", m_log);
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearStyle.Parent");
                }
                finally
                {
                    ReleaseComLinearStyle();
                }
                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", eResult);
                    m_log.LogFunctionEnd("LinearStyle.Parent");
                }
                return eResult;
            }
        }

        /// <summary>
        /// Gets or sets the pattern of a linear
        /// </summary>
        public LinearPattern Pattern
        {
            get
            {
                LinearPattern eResult = null;
                C.LinearStyle objLinearStyle = null;
                C.LinearPattern objPattern = null;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("LinearStyle.Pattern", this, 1);
                }
                try
                {
                    objLinearStyle = ComRadObject;
                    objPattern = objLinearStyle.Pattern;
                    if (objPattern != null)
                    {
                        // The pattern is wrapped by its style name in the parent document, like
                        // the terminators.
                        eResult = new LinearPattern(ParentDocument.DocumentCacheKey, ParentDocument, objPattern.StyleName);
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearStyle.Pattern");
                }
                finally
                {
                    ReleaseComLinearStyle();
                    if (null != objPattern)
                    {
                        int iSucc = System.Runtime.InteropServices.Marshal.ReleaseComObject(objPattern);
                    }
                    objPattern = null;
                }
                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", eResult);
                    m_log.LogFunctionEnd("LinearStyle.Pattern");
                }

                return eResult;
            }
            set
            {
                // Reads the logging state once, so that the start and end entries are written
                // consistently.
                bool isLogging = m_log.IsLogging();
                C.LinearStyle objLinearStyle = null;
                if (isLogging == true)
                {
                    m_log.LogFunctionStart("LinearStyle.Pattern", this, 1);
                    m_log.LogParameter("In", value);
                }
                try
                {
                    objLinearStyle = ComRadObject;
                    if (null != value)
                        objLinearStyle.Pattern = value.ComRadObject;
                    else
                        objLinearStyle.Pattern = null;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearStyle.Pattern");
                }
                finally
                {
                    ReleaseComLinearStyle();
                    // The pattern is released even when the assignment failed, as long as a
                    // pattern was passed in.
                    if (null != value)
                        value.ReleaseComLinearPattern();
                }
                if (isLogging == true)
                {
                    m_log.LogFunctionEnd("LinearStyle.Pattern");
                }
            }
        }

        /// <summary>
        /// Renames linear style
        /// </summary>
        /// <param name="newName">New Name for linear style</param>
        public void Rename(string newName)
        {
            C.LinearStyle objLinearStyle = null;
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("LinearStyle.Rename", this, 1);
                m_log.LogParameter("In", "System.String", newName);
            }
            try
            {
                objLinearStyle = ComRadObject;
                // The COM style is renamed first; if that throws, the stored name is left
                // unchanged.
                objLinearStyle.Rename(newName);
                // Keeps the name used by the igDocument lookup in step with the COM style, so
                // later calls on a document-owned style still find it.
                m_sStyleName = newName;
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in getting LinearStyle.Rename");
            }
            finally
            {
                ReleaseComLinearStyle();
            }
            if (m_log.IsLogging())
            {
                // Ends the log entry through LogFunctionEndToFile instead of LogFunctionEnd.
                m_log.LogFunctionEndToFile("LinearStyle.Rename");
            }
        }

        /// <summary>
        /// Gets or sets the point style for the start terminator of a line
        /// </summary>
        public PointStyle StartTerminator
        {
            get
            {
                // Stays null when the line has no start terminator.
                PointStyle eResult = null;
                C.LinearStyle objLinearStyle = null;
                C.PointStyle objPointStyle = null;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("LinearStyle.StartTerminator", this, 1);
                }
                try
                {
                    objLinearStyle = ComRadObject;
                    if (objLinearStyle != null)
                    {
                        objPointStyle = objLinearStyle.StartTerminator;
                        if (objPointStyle != null)
                        {
                            // Wrapped by style name within the parent document, as EndTerminator
                            // does.
                            eResult = new PointStyle(ParentDocument.DocumentCacheKey, ParentDocument, objPointStyle.StyleName);
                        }
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearStyle.StartTerminator");
                }
                finally
                {
                    ReleaseComLinearStyle();
                    // The start terminator's COM reference is released whenever it was obtained.
                    if (null != objPointStyle)
                    {
                        int iSucc = System.Runtime.InteropServices.Marshal.ReleaseComObject(objPointStyle);
                    }
                    objPointStyle = null;
                    if (m_bIsLogging == true)
                    {
                        m_log.LogParameter("Return", eResult);
                        m_log.LogFunctionEnd("LinearStyle.StartTerminator");
                    }
                }
                return eResult;
            }
            set
            {
                C.LinearStyle objLinearStyle = null;
                C.PointStyle objPointStyle = null;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("LinearStyle.StartTerminator", this, 1);
                    if (value != null)
                        m_log.LogParameter("In", value);
                    else
                        m_log.LogParameter("In", "null", "null");
                }
                try
                {
                    objLinearStyle = ComRadObject;
                    if (null != value)
                    {
                        // Elevate, assign, then release the point style, in the same order as the
                        // EndTerminator setter.
                        objPointStyle = value.ComRadObject;
                        objLinearStyle.StartTerminator = objPointStyle;
                    }
                    else
                        objLinearStyle.StartTerminator = null;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearStyle.StartTerminator");
                }
                finally
                {
                    ReleaseComLinearStyle();
                    if (null != objPointStyle)
                        value.ReleaseComPointStyle();
                }
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd("LinearStyle.StartTerminator");
                }
            }
        }

        /// <summary>
        /// Gets Number of Components in Linear Style
        /// </summary>
        public int StyleComponentCount
        {
            get
            {
                int iResult = 0;
                C.LinearStyle objLinearStyle = null;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("LinearStyle.StyleComponentCount", this, 1);
                }
                try
                {
                    objLinearStyle = ComRadObject;
                    // Zero is the fallback when the count cannot be read.
                    iResult = objLinearStyle.StyleComponentCount;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearStyle.StyleComponentCount");
                }
                finally
                {
                    ReleaseComLinearStyle();
                    if (m_bIsLogging == true)
                    {
                        m_log.LogParameter("Return", "System.Int32", iResult.ToString());
                        m_log.LogFunctionEnd("LinearStyle.StyleComponentCount");
                    }
                }
                return iResult;
            }
        }

        /// <summary>
        /// Gets or Sets the index of the Style component of a Linear Style object that is a line.
        /// </summary>
        public int StyleComponentIndex
        {
            get
            {
                int iResult = 0;
                C.LinearStyle objLinearStyle = null;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("LinearStyle.StyleComponentIndex", this, 1);
                }
                try
                {
                    objLinearStyle = ComRadObject;
                    // Reads which component of the COM style is currently selected; zero is
                    // returned on a handled failure.
                    iResult = objLinearStyle.StyleComponentIndex;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearStyle.StyleComponentIndex");
                }
                finally
                {
                    ReleaseComLinearStyle();
                    if (m_bIsLogging == true)
                    {
                        m_log.LogParameter("Return", "System.Int32", iResult.ToString());
                        m_log.LogFunctionEnd("LinearStyle.StyleComponentIndex");
                    }
                }
                return iResult;
            }
            set
            {
                C.LinearStyle objLinearStyle = null;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("LinearStyle.StyleComponentIndex", this, 1);
                    m_log.LogParameter("In", "System.Int32", value.ToString());
                }
                try
                {
                    objLinearStyle = ComRadObject;
                    // Selects a component by index on the COM style; the value is not
                    // range-checked here.
                    objLinearStyle.StyleComponentIndex = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearStyle.StyleComponentIndex");
                }
                finally
                {
                    ReleaseComLinearStyle();
                    if (m_bIsLogging == true)
                    {
                        m_log.LogFunctionEnd("LinearStyle.StyleComponentIndex");
                    }
                }
            }
        }

        /// <summary>
        /// Gets the name of the style
        /// </summary>
        public string StyleName
        {
            get
            {
                string sResult = null;
                C.LinearStyle objLinearStyle = null;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("LinearStyle.StyleName", this, 1);
                }
                try
                {
                    objLinearStyle = ComRadObject;
                    // Unlike the stored m_sStyleName, this always reads the current name from the
                    // COM style.
                    sResult = objLinearStyle.StyleName;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearStyle.StyleName");
                }
                finally
                {
                    ReleaseComLinearStyle();
                    if (m_bIsLogging == true)
                    {
                        m_log.LogParameter("Return", "System.String", sResult);
                        m_log.LogFunctionEnd("LinearStyle.StyleName");
                    }
                }
                return sResult;
            }
        }

        /// <summary>
        /// Gets or sets the transparency for this LinearStyle
        /// </summary>
        public int Transparency
        {
            get
            {
                int iResult = 0;
                C.LinearStyle objLinearStyle = null;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("LinearStyle.Transparency", this, 1);
                }
                try
                {
                    objLinearStyle = ComRadObject;
                    // An integer transparency read from the COM style; zero is the fallback.
                    iResult = objLinearStyle.Transparency;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearStyle.Transparency");
                }
                finally
                {
                    ReleaseComLinearStyle();
                    if (m_bIsLogging == true)
                    {
                        m_log.LogParameter("Return", "System.Int32", iResult.ToString());
                        m_log.LogFunctionEnd("LinearStyle.Transparency");
                    }
                }

                return iResult;
            }
            set
            {
                C.LinearStyle objLinearStyle = null;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("LinearStyle.Transparency", this, 1);
                    m_log.LogParameter("In", "System.Int32", value.ToString());
                }
                try
                {
                    objLinearStyle = ComRadObject;
                    // Passed through unchecked; range limits are enforced, if at all, by the COM
                    // style.
                    objLinearStyle.Transparency = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearStyle.Transparency");
                }
                finally
                {
                    ReleaseComLinearStyle();
                    if (m_bIsLogging == true)
                    {
                        m_log.LogFunctionEnd("LinearStyle.Transparency");
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the units for the distances of the style
        /// </summary>
        public StyleUnitsConstants Units
        {
            get
            {
                // igWorldStyleUnits is the fallback when the read fails.
                StyleUnitsConstants eResult = StyleUnitsConstants.igWorldStyleUnits;
                C.LinearStyle objLinearStyle = null;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("LinearStyle.Units", this, 1);
                }
                try
                {
                    objLinearStyle = ComRadObject;
                    eResult = (Valnovex.RAD2D.StyleUnitsConstants)objLinearStyle.Units;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearStyle.Units");
                }
                finally
                {
                    ReleaseComLinearStyle();
                    if (m_bIsLogging == true)
                    {
                        m_log.LogParameter("Return", eResult.GetType().ToString(), eResult.ToString());
                        m_log.LogFunctionEnd("LinearStyle.Units");
                    }
                }
                return eResult;
            }
            set
            {
           
                C.LinearStyle objLinearStyle = null;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("LinearStyle.Units", this, 1);
                    m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                }
                try
                {
                    objLinearStyle = ComRadObject;
                    // Changing the units changes how the COM style interprets its width and offset
                    // distances.
                    objLinearStyle.Units = (Valnovex.RAD2D.Interop.RAD2D.StyleUnitsConstants)value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearStyle.Units");
                }
                finally
                {
                    ReleaseComLinearStyle();
                    if (m_bIsLogging == true)
                    {
                        m_log.LogFunctionEnd("LinearStyle.Units");
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the width of the style
        /// </summary>
        public double Width
        {
            get
            {
                // Zero is the fallback when the width cannot be read.
                double lResult = 0;
                C.LinearStyle objLinearStyle = null;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("LinearStyle.Width", this, 1);
                }
                try
                {
                    objLinearStyle = ComRadObject;
                    lResult = objLinearStyle.Width;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearStyle.Width");
                }
                finally
                {
                    ReleaseComLinearStyle();
                    if (m_bIsLogging == true)
                    {
                        m_log.LogParameter("Return", "System.Double", lResult.ToString());
                        m_log.LogFunctionEnd("LinearStyle.Width");
                    }
                }
                return lResult;
            }
            set
            {
                C.LinearStyle objLinearStyle = null;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("LinearStyle.Width", this, 1);
                    m_log.LogParameter("In", "System.Double", value.ToString());
                }
                try
                {
                    objLinearStyle = ComRadObject;
                    // Sent as given, in the style's current Units.
                    objLinearStyle.Width = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearStyle.Width");
                }
                finally
                {
                    ReleaseComLinearStyle();
                    if (m_bIsLogging == true)
                    {
                        m_log.LogFunctionEnd("LinearStyle.Width");
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the width lock setting
        /// </summary>
        public bool WidthLock
        {
            get
            {
                bool bResult = false;
                C.LinearStyle objLinearStyle = null;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("LinearStyle.WidthLock", this, 1);
                }
                try
                {
                    objLinearStyle = ComRadObject;
                    // False is the fallback when the lock flag cannot be read.
                    bResult = objLinearStyle.WidthLock;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearStyle.WidthLock");
                }
                finally
                {
                    ReleaseComLinearStyle();
                    if (m_bIsLogging == true)
                    {
                        m_log.LogParameter("Return", "System.Boolean", bResult.ToString());
                        m_log.LogFunctionEnd("LinearStyle.WidthLock");
                    }
                }
                return bResult;
            }
            set
            {
                C.LinearStyle objLinearStyle = null;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("LinearStyle.WidthLock", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }
                try
                {
                    objLinearStyle = ComRadObject;
                    // Writes the width lock flag on the COM style.
                    objLinearStyle.WidthLock = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearStyle.WidthLock");
                }
                finally
                {
                    ReleaseComLinearStyle();
                    if (m_bIsLogging == true)
                    {
                        m_log.LogFunctionEnd("LinearStyle.WidthLock");
                    }
                }
            }
        }

        /// <summary>
        /// Gets The object type of this Linear Style
        /// </summary>
        public override ObjectType Type
        {
            get
            {
                // igUnknownType is returned if the type cannot be read and HandleRADError returns.
                ObjectType eResult = ObjectType.igUnknownType;
                C.LinearStyle objLinearStyle = null;
                C.ObjectType objType;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("LinearStyle.Type", this, 1);
                }
                try
                {
                    objLinearStyle = ComRadObject;
                    // The COM type is assigned to the wrapper's ObjectType without conversion.
                    objType = objLinearStyle.Type;
                    eResult = (ObjectType)objType;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearStyle.Type");
                }
                finally
                {
                    ReleaseComLinearStyle();
                    if (m_bIsLogging == true)
                    {
                        m_log.LogParameter("Return", eResult.GetType().ToString(), eResult.ToString());
                        m_log.LogFunctionEnd("LinearStyle.Type");
                    }
                }
                return eResult;
            }
        }

        /// <summary>
        /// Reads only the base style's name from the COM style, without building a wrapper as
        /// BaseStyle does.
        /// </summary>
        public string BaseStyleName
        {
            get
            {
                string sResult = null;
                C.LinearStyle objLinearStyle = null;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("LinearStyle.BaseStyleName", this, 1);
                }
                try
                {
                    objLinearStyle = ComRadObject;
                    // Null is returned if the read fails and HandleRADError returns.
                    sResult = objLinearStyle.BaseStyleName;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LinearStyle.BaseStyleName");
                }
                finally
                {
                    ReleaseComLinearStyle();
                    if (m_bIsLogging == true)
                    {
                        m_log.LogParameter("Return", "System.String", sResult);
                        m_log.LogFunctionEnd("LinearStyle.BaseStyleName");
                    }
                }
                return sResult;
            }
        }

        #endregion

        #region Private methods

        //
        // IDisposable
        //
        internal override void Dispose()
        {
            // Explicit disposal passes true and then stops the finalizer, so disposal runs only
            // once through this path.
            Dispose(true);
            // Without this, the finalizer would later call Dispose(false) on an object that is
            // already disposed.
            GC.SuppressFinalize(this);
        }

        //
        // IDisposable
        //
        protected override void Dispose(bool bDisposing)
        {
            // Disposing while a COM style is elevated throws RAD2dComObjNotReleased, so every
            // member must release before the wrapper is disposed. The finalizer path skips this
            // check.
            if (bDisposing && m_oComLinearStyle != null)
            {
                throw new Exceptions.RAD2dComObjNotReleased("LinearStyle being disposed COM object elevated.  objComLinearStyle should be null.", m_log);

            }
            // Guards base.Dispose so that repeated calls after the first do nothing.
            if (!m_bDisposed)
            {
                // The base class receives the same flag, telling it whether disposal came from
                // Dispose or from the finalizer.
                base.Dispose(bDisposing);

                m_bDisposed = true;
            }
        }

        #endregion
    }
}
