/*
 * Wraps one point style, found by name in a document, so that every public member fetches a fresh
 * COM reference through ComRadObject, uses it, and hands it back through ReleaseComPointStyle,
 * usually in a finally block. The held reference lives in one shared field that must be null
 * before each fetch, so fetch and release must strictly alternate, and a nested fetch on the same
 * instance throws. Failures in each member go to HandleRADError, and where an object is expected a
 * null result raises Rad2dExpectedObjectIsNullException. Graphics attached to the style are
 * wrapped by type, and groups are walked recursively into a flat collection of geometry wrappers.
 * Logging brackets each public member when m_bIsLogging is set.
 */
using System;





using System.Collections.ObjectModel;

using System.Drawing;

using System.Drawing.Imaging;





using IntPtr = System.IntPtr;

using Interop = Valnovex.RAD2D.Interop;

using Valnovex.RAD2D;

using Valnovex.RAD2D.Interop.RAD2D;

using Valnovex.RAD2D.Exceptions;





namespace Valnovex.RAD2D

{
    /// <summary>
    /// Keeps no live COM reference between calls. Only the style name (or index) and the parent
    /// link held by the base class persist, so the wrapper works as long as they still resolve in
    /// the document's PointStyles collection.
    /// </summary>
    public class PointStyle : TransientObjectBase

    {

        #region Variables



        #region Private





        /// <summary>
        /// Set only by the ComRadObject getter and cleared only by ReleaseComPointStyle. A non-null
        /// value means a fetch is outstanding, and both the getter and Dispose throw in that state.
        /// </summary>
        private Valnovex.RAD2D.Interop.RAD2D.PointStyle m_oComPointStyle = null;

        /// <summary>
        /// Guards Dispose(bool) so the base dispose runs once, however many times Dispose or the
        /// finalizer reaches it.
        /// </summary>
        private bool m_bDisposed = false;

        /// <summary>
        /// The key passed to PointStyles.get_Item on each fetch. Rename keeps it in step with the
        /// document after a successful rename.
        /// </summary>
        private string m_sStyleName = null;

        /// <summary>
        /// The position in the document's PointStyles collection given to the parent-key
        /// constructor; fetches use it when no style name is set.
        /// </summary>
        private int m_iIndex = 0;

        /// <summary>
        /// True only for instances built by the name-based constructor. Derived classes read it
        /// through ReadOnly.
        /// </summary>
        private bool bReadOnly = false;

        #endregion



        #region Internal



        #endregion



        #region Protected



        #endregion



        #endregion



        #region Constructors



        



        /// <summary>
        /// Forwards the parent cache key, parent key, document and parent type to the base and keeps
        /// the index. It sets neither the style name nor the read-only flag.
        /// </summary>
        internal PointStyle(string sParentCacheKey, int iParentKey, Document oDocument, Interop.RAD2D.ObjectType parentType, int index) : 



            base(sParentCacheKey, iParentKey, oDocument, parentType)

        {

            m_iIndex = index;

        }



        /// <summary>
        /// Binds the wrapper to a style by name. The base receives only the cache key and the
        /// document, and the name is what every later fetch looks up.
        /// </summary>
        internal PointStyle(string sParentCacheKey, Document oDocument, string styleName) : 



            base(sParentCacheKey, oDocument)

        {

            m_sStyleName = styleName;

            bReadOnly = true;

        }



        /// <summary>
        /// Runs Dispose(false). Dispose(false) does not throw while a COM reference is held, so
        /// the finalizer path does not need the field to be null.
        /// </summary>
        ~PointStyle()

        {

            Dispose(false);

        }



        #region Interface Object



        /// <summary>
        /// Each get resolves the style anew. It requires no outstanding fetch, takes the parent,
        /// and when the parent is a document looks up m_sStyleName, or m_iIndex when no name is set,
        /// in that document's PointStyles collection. For any other parent type no lookup happens,
        /// the field stays null and the final check throws Rad2dInvalidComStyle. The caller owns the result and must call
        /// ReleaseComPointStyle exactly once before the next get.
        /// </summary>
        internal Valnovex.RAD2D.Interop.RAD2D.PointStyle ComRadObject

        {

            get

            {

                



                // A reference still held here means an earlier fetch was never released. Refusing
                // keeps the single field from being overwritten while a reference is still held.
                if (m_oComPointStyle != null)

                {

                    throw new RAD2dComObjNotReleased("Calling GetComPointStyle with COM object elevated.  m_oComPointStyle should be null.", m_log);

                }

                // Supplied by the base class. Without a parent the style cannot be resolved, so
                // the getter throws Rad2dTransientObjectInvalidParent.
                object oParents = ParentObject;

                if (oParents == null)

                {

                    throw new Rad2dTransientObjectInvalidParent("Missing parent for PointStyle", m_log);

                }



                if (ParentType == Interop.RAD2D.ObjectType.igDocument)

                {

                    Document oDocument = (Document)oParents ;

                    Valnovex.RAD2D.Interop.RAD2D.Document oDoc = oDocument.GetInternalComDocument();

                    Valnovex.RAD2D.Interop.RAD2D.PointStyles oPointStyles = oDoc.PointStyles;

                    // A failed lookup, such as a name the collection does not contain, is only
                    // logged. Control then falls through to the null check below, which turns it
                    // into Rad2dInvalidComStyle.
                    try

                    {

                        m_oComPointStyle = (m_sStyleName != null ? oPointStyles.get_Item(m_sStyleName) : oPointStyles[m_iIndex]) as Valnovex.RAD2D.Interop.RAD2D.PointStyle;

                    }

                    catch (System.Exception ex)

                    {

                        string sErr = string.Format("Could not retrieve {0} from PointStyles collection", m_sStyleName);

                        m_log.LogException(sErr);

                    }

                    // The collection is needed only for the lookup, so its reference is released
                    // at once, whether or not the lookup succeeded.
                    int iNumRef = System.Runtime.InteropServices.Marshal.ReleaseComObject(oPointStyles);

                }

                if (m_oComPointStyle == null)

                {

                    throw new Rad2dInvalidComStyle("GetComPointStyle failed", m_log);

                }

                return m_oComPointStyle;

            }

        }





        /// <summary>
        /// Must follow a successful ComRadObject get, because calling it with nothing held throws.
        /// That is why callers check their local copy for null before releasing. Clearing the field
        /// afterwards is what lets the next get proceed.
        /// </summary>
        internal void ReleaseComPointStyle()

        {

            if (m_oComPointStyle == null)

            {

                throw new RAD2dComObjNotReleased("Calling ReleaseComPointStyle with null COM object.  m_oComPointStyle should not be null.",m_log);

            }

            int iRefCount = System.Runtime.InteropServices.Marshal.ReleaseComObject(m_oComPointStyle);

            m_oComPointStyle = null;

        }

        /// <summary>
        /// Reports the flag set by the name-based constructor. It is false for wrappers made by the
        /// parent-key constructor.
        /// </summary>
        protected bool ReadOnly

        {

            get

            {

                return bReadOnly;

            }

        }





        /// <summary>
        /// Returns a freshly fetched COM style, so the caller takes on the duty to release it.
        /// Another fetch on this instance before ReleaseComPointStyle throws.
        /// </summary>
        internal override object ComfromNet()

        {

            return this.ComRadObject;

        }



        #endregion





        #endregion



        #region Interface



        /// <summary>
        /// Wraps the style's COM application through the wrapper cache and releases the style once
        /// the wrapper is obtained.
        /// </summary>
        public WrapperApplication Application

        {

            get

            {

                if (m_bIsLogging)

                {

                    m_log.LogFunctionStart("PointStyle.Application", this, FunctionGroups.PUBLICPROPERTY);

                }

                WrapperApplication retObj = null;

                Interop.RAD2D.PointStyle rad2dobj = null;

                try

                {

                    rad2dobj = this.ComRadObject;

                    if (rad2dobj != null)

                    {

                        object getComObject = rad2dobj.Application;

                        retObj = (WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(getComObject);

                    }

                }

                catch (System.Exception e)

                {

                    HandleRADError(e, "Error in getting PointStyle.Application");

                }

                finally

                {

                    if (rad2dobj != null)

                    {

                        ReleaseComPointStyle();

                    }

                }

                // If HandleRADError returns instead of throwing, retObj is still null here and
                // this check raises the exception.
                if (retObj == null)

                    throw new Rad2dExpectedObjectIsNullException("Application is null", m_log);

                if (m_bIsLogging)

                {

                    m_log.LogParameter("Return", retObj);

                    m_log.LogFunctionEnd("PointStyle.Application");

                }

                return retObj;

            }




        }

        #region Methods





        /// <summary>

        /// Copies the graphical element to the specified Sheet. It is up to the caller to dispose of the object on the sheet when needed.

        /// </summary>

        /// <param name="sheet"> Sheet to which the graphic element is to be copied.</param>

        /// <returns> The object created on the sheet</returns>

        public Object CopyGraphicToSheet(Sheet sheet)

        {

            if (m_bIsLogging)

            {

                m_log.LogFunctionStart("PointStyle.DisconnectBaseStyle", this, FunctionGroups.PUBLICMETHOD);

            }

            object retObj = null;

            Interop.RAD2D.PointStyle rad2dObj = null;

            try

            {

                // Fetched before the sheet is touched. If GetComSheet or the copy throws, the
                // finally block still sees a non-null rad2dObj and releases the style.
                rad2dObj = this.ComRadObject;

                Interop.RAD2D.Sheet comSheet = sheet.GetComSheet();

                Object radObj = rad2dObj.CopyGraphicToSheet(comSheet);

                // The copy is wrapped through the wrapper cache, which chooses the wrapper by the
                // type the copy produced. That is why the method returns object.
                retObj = ApplicationStarter.WrapperCacheManager.GetWrappedObject(radObj);

            }

            catch (System.Exception e)

            {

                HandleRADError(e, "Error in getting PointStyle.CopyGraphicToSheet");

            }

            finally

            {

                if (rad2dObj != null)

                {

                    this.ReleaseComPointStyle();

                }

                if (m_bIsLogging)

                {

                    m_log.LogFunctionEnd("PointStyle.DisconnectBaseStyle");

                }

            }

            // Reached with null when the copy or the wrapping failed and HandleRADError returned.
            if (retObj == null)

            {

                throw new Rad2dExpectedObjectIsNullException("Graphic is null", m_log);

            }

            return retObj;

        }





        /// <summary>
        /// Asks the style for a preview picture of the given size and converts the returned
        /// StdPicture to a System.Drawing.Image with Utilities.ConvertToImage. Width and height are
        /// passed through unchecked.
        /// </summary>
        public System.Drawing.Image GetPreview(Int32 width, Int32 height)

        {

            if (m_bIsLogging)

            {

                m_log.LogFunctionStart("PointStyle.GetPreview", this, FunctionGroups.PRIVATEMETHOD);

                m_log.LogParameter("In", "System.Int32", width.ToString());

                m_log.LogParameter("In", "System.Int32", height.ToString());

            }

            Interop.RAD2D.PointStyle rad2dObj = null;

            System.Drawing.Image retImage = null;

            try

            {

                stdole.StdPicture comStdPicture = null;

                rad2dObj = this.ComRadObject;

                comStdPicture = rad2dObj.GetPreview(width, height);

                // A null picture throws inside the try, so it is routed through HandleRADError
                // like any COM failure. The check after finally covers the case where that handler
                // returns.
                if (comStdPicture == null)

                {

                    throw new Rad2dExpectedObjectIsNullException("preview is null", m_log);

                }

                retImage = Utilities.ConvertToImage(comStdPicture);

            }

            catch (System.Exception e)

            {

                HandleRADError(e, "Error in getting PointStyle.GetPreview");

            }

            finally

            {

                if (rad2dObj != null)

                {

                    this.ReleaseComPointStyle();

                }

                if (m_bIsLogging)

                {

                    m_log.LogFunctionEnd("PointStyle.GetPreview");

                }

            }

            if (retImage == null)

            {

                throw new Rad2dExpectedObjectIsNullException("preview is null", m_log);

            }

            return retImage;

        }



        /// <summary>
        /// Follows the same flow as GetPreview, with a background colour packed into the COM colour
        /// value before the call.
        /// </summary>
        public System.Drawing.Image GetPreviewEx(Int32 intWidth, Int32 intHeight, Color backgroundColor)

        {

            stdole.StdPicture comStdPicture = null;

            if (m_bIsLogging)

            {

                m_log.LogFunctionStart("PointStyle.GetPreviewEx", this, FunctionGroups.PRIVATEPROPERTY);

                m_log.LogParameter("In", "System.Int32", intWidth.ToString());

                m_log.LogParameter("In", "System.Int32", intHeight.ToString());

                m_log.LogParameter("In", backgroundColor);

            }

            Interop.RAD2D.PointStyle rad2dObj = null;

            System.Drawing.Image retImage = null;

            try

            {

                rad2dObj = this.ComRadObject;

                int iColorTemp = backgroundColor.R;

                int iGreenTemp = backgroundColor.G;

                int iBlueTemp = backgroundColor.B;

                // Packs red into the low byte, green into the next byte and blue into the third,
                // leaving the top byte zero. For example, R=255, G=128, B=0 gives 0x0080FF, which
                // is 33023. The alpha channel of backgroundColor is not used.
                uint iColorCom = (uint)((iBlueTemp << 16) | (iGreenTemp << 8) | (iColorTemp));

                iColorCom &= 0xffffffff;

                // The packed integer is cast to ColorConstants so it can be passed as that enum
                // parameter, even when it matches no named member.
                comStdPicture = rad2dObj.GetPreviewEx(intWidth, intHeight, (Interop.RAD2D.ColorConstants)iColorCom);



                if (comStdPicture == null)

                {

                    throw new Rad2dExpectedObjectIsNullException("preview is null", m_log);

                }

                retImage = Utilities.ConvertToImage(comStdPicture);

            }

            catch (System.Exception e)

            {

                HandleRADError(e, "Error in getting PointStyle.Application");

            }

            finally

            {

                if (rad2dObj != null)

                {

                    this.ReleaseComPointStyle();

                }

                if (m_bIsLogging)

                {

                    m_log.LogFunctionEnd("PointStyle.GetPreviewEx");

                }

            }

            if (retImage == null)

            {

                throw new Rad2dExpectedObjectIsNullException("preview is null", m_log);

            }

            return retImage;



        }

        /// <summary>
        /// Builds a standalone wrapper for a COM graphic of a listed type and returns null for any
        /// other type. Every wrapper gets a new random cache key and the same ownership flag.
        /// </summary>
        private RADObject GetGraphicWrapper(System.Object comRadObject, ObjectType radObjectType)

        {

            RADObject wrapperObject = null;

            // The key is the first eight bytes of a new GUID read as a 64-bit integer and printed
            // in decimal. It can therefore be negative, and it is unique only with high
            // probability.
            byte[] b = Guid.NewGuid().ToByteArray();

            long i = BitConverter.ToInt64(b, 0);

            string s = i.ToString();

            // Passed unchanged to every wrapper constructor below as its ownership argument.
            bool ownCom = false;

            switch(radObjectType)

            {

                case ObjectType.igCircle2d:

                    wrapperObject = new Circle2d((Interop.RAD2D.Circle2d)comRadObject, (Interop.RAD2D.ObjectType)radObjectType, s, ownCom);

                    break;

                    

                    case ObjectType.igArc2d:

                      wrapperObject = new Arc2d((Interop.RAD2D.Arc2d)comRadObject, (Interop.RAD2D.ObjectType)radObjectType, s, ownCom);

                    break;

               

                    case ObjectType.igComplexString2d:

                       wrapperObject = new ComplexString2d((Interop.RAD2D.ComplexString2d)comRadObject, radObjectType, s, ownCom);

                    break;

               

                    case ObjectType.igBsplineCurve2d:

                       wrapperObject = new BSplineCurve2d((Interop.RAD2D.BSplineCurve2d)comRadObject, (Interop.RAD2D.ObjectType)radObjectType, s, ownCom);

                    break;

               

                    case ObjectType.igEllipse2d:

                       wrapperObject = new Ellipse2d((Interop.RAD2D.Ellipse2d)comRadObject, (Interop.RAD2D.ObjectType)radObjectType, s, ownCom);

                    break;

               

                    case ObjectType.igRectangle2d:

                       wrapperObject = new Rectangle2d((Interop.RAD2D.Rectangle2d)comRadObject, (Interop.RAD2D.ObjectType)radObjectType, s, ownCom);

                    break;

               

                    case ObjectType.igLine2d:

                       wrapperObject = new Line2d((Interop.RAD2D.Line2d)comRadObject, (Interop.RAD2D.ObjectType)radObjectType, s, ownCom);

                    break;

               

                    case ObjectType.igTextBox: 

                       wrapperObject = new TextBox((Interop.RAD2D.TextBox)comRadObject, (Interop.RAD2D.ObjectType)radObjectType, s, ownCom);

                    break;

               

                    case ObjectType.igPoint2d:

                       wrapperObject = new Point2d((Interop.RAD2D.Point2d)comRadObject, (Interop.RAD2D.ObjectType)radObjectType, s, ownCom);

                    break;

               

                    case ObjectType.igGroup: //-637360432:

                       wrapperObject = new Group((Interop.RAD2D.Group)comRadObject, (Interop.RAD2D.ObjectType)radObjectType, s, ownCom);

                    break;

               

                    case ObjectType.igBoundary2d: 

                       wrapperObject = new Boundary2d((Interop.RAD2D.Boundary2d)comRadObject, (Interop.RAD2D.ObjectType)radObjectType, s, ownCom);

                    break;

               

                    case ObjectType.igSymbol2d:

                       wrapperObject = new Symbol2d((Interop.RAD2D.Symbol2d)comRadObject, radObjectType, s, ownCom);

                    break;

               

                    case ObjectType.igLineString2d:

                       wrapperObject = new LineString2d((Interop.RAD2D.LineString2d)comRadObject, radObjectType, s, ownCom);

                    break;



               // Any type outside the thirteen listed cases writes a log entry and leaves
               // wrapperObject null.
               default:

                    m_log.LogFunctionEnd("Erro cannot ger Wrapper ....");

                    break;

            }

            return wrapperObject;

        }



        #region Properties



        /// <summary>
        /// The getter reads the style's graphic and wraps it by type through GetGraphicWrapper. The
        /// setter hands the COM object of the given wrapper to the style.
        /// </summary>
        public object Graphic

        {

            get

            {

                Interop.RAD2D.PointStyle rad2dObj = null;

                RADObject retObj = null;

                try

                {

                    rad2dObj = this.ComRadObject;

                    object comGraphicObj = rad2dObj.Graphic;

                    // A style without a graphic, or with a graphic of an unlisted type, leaves
                    // retObj null. The check after finally turns that into
                    // Rad2dExpectedObjectIsNullException.
                    if (comGraphicObj != null)

                    {

                        ObjectType radObjectType = (ObjectType)ApplicationStarter.GetRADObjectType(comGraphicObj);

                        retObj = GetGraphicWrapper(comGraphicObj, radObjectType);

                    }

                }

                catch (System.Exception e)

                {

                    HandleRADError(e, "Error in getting PointStyle.Graphic");

                }

                finally

                {

                    if (rad2dObj != null)

                    {

                        this.ReleaseComPointStyle();

                    }

                }

                if (retObj == null)

                    throw new Rad2dExpectedObjectIsNullException("GraphicObject is null", m_log);

                return retObj;

            }

            set

            {

                if (m_bIsLogging)

                {

                    m_log.LogFunctionStart("PointStyle.Notes", this, FunctionGroups.PUBLICPROPERTY);

                }

                Valnovex.RAD2D.Interop.RAD2D.PointStyle rad2dObj = null;

                try

                {

                    rad2dObj = this.ComRadObject;

                    // The value must derive from DrawingObjectBase. Any other type, or null,
                    // throws inside the try and is routed to HandleRADError.
                    object comRadObject = ((DrawingObjectBase)value).ComRadObject;

                    rad2dObj.Graphic = comRadObject;

                }

                catch (System.Exception e)

                {

                    HandleRADError(e, "Error in getting PointStyle.Graphic");

                }

                finally

                {

                    if (rad2dObj != null)

                    {

                        ReleaseComPointStyle();

                    }

                    if (m_bIsLogging)

                    {

                        m_log.LogFunctionEnd("PointStyle.Graphic");

                    }

                }

            }

        }



        /// <summary>

        /// This is a RECURSIVE function which will create a colleciton of Geometries from an 

        /// "abstract" geometry. If that is itself is based on another geometry then this function

        /// will call itself to generate the geometry on which to base itself ...

        /// NB : It is only intended to work on (or may still work even if there are more levels)

        /// "text" geometry.

        /// </summary>

        /// <param name="oGraphics"> the output collection of geometries</param>

        public void CreateGraphicsFromOwner(DrawingObjectBase oGraphicOwner, ref Collection<Object> oGraphics)

        {

            // Never fetches this style's own COM object, so no release is needed here. Any
            // exception, including one thrown in a nested call, goes to HandleRADError, and items
            // added before the failure stay in oGraphics.
            try

            {

                object oGraphic = oGraphicOwner.ComRadObject;



                if (oGraphic != null)

                {

                    Valnovex.RAD2D.Interop.RAD2D.ObjectType ogo = ApplicationStarter.GetRADObjectType(oGraphic);

                    // Only an owner whose COM object is a group is expanded. Any other owner,
                    // including a symbol or complex string passed down from the loop below, adds
                    // nothing.
                    if ((int)ogo == (int)Interop.RAD2D.ObjectType.igGroup) //-637360432;

                    {

                        Valnovex.RAD2D.Interop.RAD2D.Group oOwnerGroup = (Valnovex.RAD2D.Interop.RAD2D.Group)oGraphic;

                        int iGroupCount = oOwnerGroup.Count;

                        // Group items are indexed from 1 to Count inclusive, so an empty group
                        // adds nothing.
                        for (int gi = 1; gi <= iGroupCount; gi++)

                        {

                            object oObj = oOwnerGroup.get_Item(gi);

                            Interop.RAD2D.ObjectType objType = ApplicationStarter.GetRADObjectType(oObj);

                            // Groups, symbols and complex strings are wrapped and recursed into,
                            // so nested groups are flattened in item order. For example, a group
                            // holding a line and a subgroup of two circles yields one line
                            // geometry followed by two circle geometries.
                            if ((int)objType == (int)Interop.RAD2D.ObjectType.igGroup) //-637360432)

                            {

                                // Call function recursively in this case

                                DrawingObjectBase oCollGrp = (DrawingObjectBase)GetGraphicWrapper(oObj, (ObjectType)objType);

                                CreateGraphicsFromOwner(oCollGrp, ref oGraphics);

                            }

                            else if ((int)objType == (int)Interop.RAD2D.ObjectType.igSymbol2d) //1906059870)

                            {

                                // Call function recursively in this case

                                DrawingObjectBase oCollSym = (DrawingObjectBase)GetGraphicWrapper(oObj, (ObjectType)objType);

                                CreateGraphicsFromOwner(oCollSym, ref oGraphics);

                            }

                            else if ((int)objType == (int)Interop.RAD2D.ObjectType.igComplexString2d) //928044128)

                            {

                                // Call function recursively in this case

                                DrawingObjectBase oCollCmpStr = (DrawingObjectBase)GetGraphicWrapper(oObj, (ObjectType)objType);

                                CreateGraphicsFromOwner(oCollCmpStr, ref oGraphics);

                            }

                            else

                            {

                                // Every other item is converted and added exactly as returned, so
                                // a boundary or an unlisted type adds a null entry to the
                                // collection.
                                Object oRetGeo = CreateGeometryFromOwner(oObj, objType);

                                oGraphics.Add(oRetGeo);

                            }

                        }

                    }

                }

            }

            catch (System.Exception e)

            {

                HandleRADError(e, "Error from CreATING gRAPHIC FROM OWNER");

            }

        }



        /// <summary>
        /// Converts one COM graphic into a geometry wrapper by casting it to the type named by
        /// radObjectType and calling its GetGeometry. The type passed in must match the object, or
        /// the cast throws. Returns null for boundaries and unlisted types.
        /// </summary>
        internal RADObject CreateGeometryFromOwner(object oGrapicMember, Valnovex.RAD2D.Interop.RAD2D.ObjectType radObjectType)

        {

            RADObject retObj = null;



            switch ((Interop.RAD2D.ObjectType)radObjectType)

            {

                case Interop.RAD2D.ObjectType.igLine2d: //760091584:

                    {

                        Valnovex.RAD2D.Interop.RAD2D.Line2d oCurve = (Valnovex.RAD2D.Interop.RAD2D.Line2d)oGrapicMember;

                        Valnovex.RAD2D.Interop.RAD2D.LineGeometry2d comGeom = oCurve.GetGeometry();



                        retObj = new LineGeometry2d(comGeom);

                        break;

                    }



                case Interop.RAD2D.ObjectType.igLineString2d:

                    {

                        Valnovex.RAD2D.Interop.RAD2D.LineString2d loCurve = (Valnovex.RAD2D.Interop.RAD2D.LineString2d)oGrapicMember;

                        Valnovex.RAD2D.Interop.RAD2D.LineStringGeometry2d comLSGeom = loCurve.GetGeometry();

                        retObj = new LineStringGeometry2d(comLSGeom);

                        break;

                    }



                // Boundaries are recognised but produce no geometry. Only log entries are written,
                // and null is returned.
                case Interop.RAD2D.ObjectType.igBoundary2d:

                    {

                        m_log.LogFunctionEnd("Unhandled graphic type");

                        m_log.LogFunctionEnd("In CreateGeometryFromOwner");

                        break;

                    }



                case Interop.RAD2D.ObjectType.igCircle2d: //-1876241792:

                    {

                        Valnovex.RAD2D.Interop.RAD2D.Circle2d oCirc = (Valnovex.RAD2D.Interop.RAD2D.Circle2d)oGrapicMember;

                        Valnovex.RAD2D.Interop.RAD2D.CircleGeometry2d comCircGeom = oCirc.GetGeometry();



                        retObj = new CircleGeometry2d(comCircGeom);

                         break;

                    }



                case Interop.RAD2D.ObjectType.igArc2d: //-1654322688:

                    {

                        Valnovex.RAD2D.Interop.RAD2D.Arc2d oArc = (Valnovex.RAD2D.Interop.RAD2D.Arc2d)oGrapicMember;

                        Valnovex.RAD2D.Interop.RAD2D.ArcGeometry2d comGeom = oArc.GetGeometry();



                        retObj = new ArcGeometry2d(comGeom);

                        break;

                    }



                case Interop.RAD2D.ObjectType.igEllipse2d: //-1555480560:

                    {

                        Valnovex.RAD2D.Interop.RAD2D.Ellipse2d oEllpse = (Valnovex.RAD2D.Interop.RAD2D.Ellipse2d)oGrapicMember;

                        Valnovex.RAD2D.Interop.RAD2D.EllipseGeometry2d comEllGeom = oEllpse.GetGeometry();



                        retObj = new EllipseGeometry2d(comEllGeom);

                        break;

                    }



                case Interop.RAD2D.ObjectType.igBsplineCurve2d: //-1803336960:

                    {

                        Valnovex.RAD2D.Interop.RAD2D.BSplineCurve2d oBSpC = (Valnovex.RAD2D.Interop.RAD2D.BSplineCurve2d)oGrapicMember;

                        Valnovex.RAD2D.Interop.RAD2D.BSplineCurveGeometry2d comBSpCG = oBSpC.GetGeometry();



                        retObj = new BSplineCurveGeometry2d(comBSpCG);

                        break;

                    }





                case Interop.RAD2D.ObjectType.igPoint2d: //-1728529392:

                    {

                        Valnovex.RAD2D.Interop.RAD2D.Point2d oPt = (Valnovex.RAD2D.Interop.RAD2D.Point2d)oGrapicMember;

                        Valnovex.RAD2D.Interop.RAD2D.PointGeometry2d comGeom = oPt.GetGeometry();



                        retObj = new PointGeometry2d(comGeom);

                        break;

                    }



                case Interop.RAD2D.ObjectType.igRectangle2d:

                    {

                        Valnovex.RAD2D.Interop.RAD2D.Rectangle2d oRect = (Valnovex.RAD2D.Interop.RAD2D.Rectangle2d)oGrapicMember;

                        Valnovex.RAD2D.Interop.RAD2D.RectangleGeometry2d comRectGeom = oRect.GetGeometry();

                        retObj = new RectangleGeometry2d(comRectGeom);

                        break;

                    }



                // A text box has no geometry fetched here, so its extent is turned into a
                // rectangle geometry instead.
                case Interop.RAD2D.ObjectType.igTextBox:

                    {

                        // First, get the range of the textbox

                        double x1 = 0;

                        double y1 = 0;

                        double x2 = 0;

                        double y2 = 0;

                        Valnovex.RAD2D.Interop.RAD2D.RectangleGeometry2d oTxtRect = null;



                        Valnovex.RAD2D.Interop.RAD2D.TextBox otxt = (Valnovex.RAD2D.Interop.RAD2D.TextBox)oGrapicMember;

                        // Range fills the two corner coordinates through the ref arguments, for
                        // example (0,0) and (20,5).
                        otxt.Range(ref x1, ref y1, ref x2, ref y2);



                        // Now create a geometry a U Dir derived

                        GeometryServices oGOS = null;

                        // Reading Application fetches and releases this style's COM object. This
                        // branch therefore works only while no fetch on this instance is
                        // outstanding, which holds when it is reached from
                        // CreateGraphicsFromOwner.
                        oGOS = Application.RADApplication.GeometryServices;



                        oTxtRect = (Valnovex.RAD2D.Interop.RAD2D.RectangleGeometry2d)oGOS.CreateRectangleGeometry2d();

                        

                        // The rectangle is defined by the two corners from Range. With (0,0) and
                        // (20,5) it spans 20 by 5 units.
                        oTxtRect.DefineBy2Points(x1, y1, x2, y2);



                        // Finally, convert to a Wrapper Geom.



                        retObj = new RectangleGeometry2d(oTxtRect);

                        break;

                    }



                // Any type outside the listed cases writes a log entry and leaves retObj null.
                default:

                    m_log.LogFunctionEnd("Erroe cannot Create Geometry ....");

                    break;

            }

            return retObj;

        }









        /// <summary>
        /// Follows the pattern shared by the simple members below: fetch, read one COM property,
        /// release in finally, then log the result. If HandleRADError returns instead of throwing,
        /// the default value, here null, is returned.
        /// </summary>
        public string InferredName

        {

            get

            {

                if (m_bIsLogging)

                {

                    m_log.LogFunctionStart("PointStyle.InferredName", this, FunctionGroups.PUBLICPROPERTY);

                }

                string retValue = null;

                Valnovex.RAD2D.Interop.RAD2D.PointStyle rad2dObj = null;

                try

                {

                    rad2dObj = this.ComRadObject;

                    retValue = rad2dObj.InferredName;

                }

                catch (System.Exception e)

                {

                    HandleRADError(e, "Error in getting PointStyle.InferredName");

                }

                finally

                {

                    // The null check matters because a failed fetch throws before assignment, and
                    // ReleaseComPointStyle would throw with nothing held.
                    if (rad2dObj != null)

                    {

                        this.ReleaseComPointStyle();

                    }

                    if (m_bIsLogging)

                    {

                        m_log.LogParameter("Return", "System.String", retValue);

                        m_log.LogFunctionEnd("PointStyle.InferredName");

                    }

                }

                return retValue;

            }



        }



        /// <summary>
        /// Reads the flag from the COM style on each call. On the failure path it returns false,
        /// which looks the same as a real false.
        /// </summary>
        public bool IsEditable

        {

            get

            {

                if (m_bIsLogging)

                {

                    m_log.LogFunctionStart("PointStyle.IsEditable", this, FunctionGroups.PUBLICPROPERTY);

                }

                bool retValue = false;

                Valnovex.RAD2D.Interop.RAD2D.PointStyle rad2dObj = null;

                try

                {

                    rad2dObj = this.ComRadObject;

                    retValue = rad2dObj.IsEditable;

                }

                catch (System.Exception e)

                {

                    HandleRADError(e, "Error in getting PointStyle.IsEditable");

                }

                finally

                {

                    if (rad2dObj != null)

                    {

                        this.ReleaseComPointStyle();

                    }

                    if (m_bIsLogging)

                    {

                        m_log.LogParameter("Return", "System.Boolean", retValue.ToString());

                        m_log.LogFunctionEnd("PointStyle.IsEditable");

                    }

                }

                return retValue;

            }

        }



        /// <summary>
        /// Asks the COM style whether the given style is used. The argument may be any object
        /// exposing a ComRadObject member, because that member is read through dynamic binding.
        /// </summary>
        public Boolean IsGivenStyleUsed(object objStyle)

        {

            if (m_bIsLogging)

            {

                m_log.LogFunctionStart("PointStyle.IsGivenStyleUsed", this, FunctionGroups.PUBLICPROPERTY);

                m_log.LogParameter("In", objStyle);

            }

            Boolean retValue = false;

            Interop.RAD2D.PointStyle rad2dObj = null;

            try

            {

                rad2dObj = this.ComRadObject;

                object oObjTmp = objStyle;

                // The member is resolved at run time. A null argument, or one without a readable
                // ComRadObject, throws a binder exception that the catch below handles, and false
                // is returned if HandleRADError returns.
                dynamic record = oObjTmp;

                object comRadObj = record.ComRadObject;



                retValue = rad2dObj.IsGivenStyleUsed(comRadObj);

                // The argument's COM reference is released once the answer has been obtained.
                if (comRadObj != null)

                {

                    PointStyle oStyleArg = objStyle as PointStyle;

                    if (oStyleArg != null)

                    {

                        oStyleArg.ReleaseComPointStyle();

                    }

                    else

                    {

                        int iTemp = System.Runtime.InteropServices.Marshal.ReleaseComObject(comRadObj);

                    }

                }

            }

            catch (System.Exception e)

            {

                HandleRADError(e, "Error in getting PointStyle.IsGivenStyleUsed");

            }

            finally

            {

                if (rad2dObj != null)

                {

                    this.ReleaseComPointStyle();

                }

                if (m_bIsLogging)

                {

                    m_log.LogParameter("Return", "System.Boolean", retValue.ToString());

                    m_log.LogFunctionEnd("PointStyle.IsGivenStyleUsed");

                }

            }

            return retValue;

        }



        /// <summary>
        /// Uses the same fetch, read and release flow, returning false on the failure path.
        /// </summary>
        public bool IsInternal

        {

            get

            {

                if (m_bIsLogging)

                {

                    m_log.LogFunctionStart("PointStyle.IsInternal", this, FunctionGroups.PUBLICPROPERTY);

                }

                bool retValue = false;

                Valnovex.RAD2D.Interop.RAD2D.PointStyle rad2dObj = null;

                try

                {

                    rad2dObj = this.ComRadObject;

                    retValue = rad2dObj.IsInternal;

                }

                catch (System.Exception e)

                {

                    HandleRADError(e, "Error in getting PointStyle.IsInternal");

                }

                finally

                {

                    if (rad2dObj != null)

                    {

                        this.ReleaseComPointStyle();

                    }

                    if (m_bIsLogging)

                    {

                        m_log.LogParameter("Return", "System.Boolean", retValue.ToString());

                        m_log.LogFunctionEnd("PointStyle.IsInternal");

                    }

                }

                return retValue;

            }





        }



        /// <summary>
        /// Reports the COM style's in-use flag, or false on the failure path.
        /// </summary>
        public bool IsStyleUsed

        {

            get

            {

                if (m_bIsLogging)

                {

                    m_log.LogFunctionStart("PointStyle.IsStyleUsed", this, FunctionGroups.PUBLICPROPERTY);

                }

                bool retValue = false;

                Valnovex.RAD2D.Interop.RAD2D.PointStyle rad2dObj = null;

                try

                {

                    rad2dObj = this.ComRadObject;

                    retValue = rad2dObj.IsStyleUsed;

                }

                catch (System.Exception e)

                {

                    HandleRADError(e, "Error in getting PointStyle.IsStyleUsed");

                }

                finally

                {

                    if (rad2dObj != null)

                    {

                        this.ReleaseComPointStyle();

                    }

                    if (m_bIsLogging)

                    {

                        m_log.LogParameter("Return", "System.Boolean", retValue.ToString());

                        m_log.LogFunctionEnd("PointStyle.IsStyleUsed");

                    }

                }

                return retValue;

            }

        }



        /// <summary>
        /// Returns the COM Key, not m_sStyleName, or null on the failure path.
        /// </summary>
        public string Key

        {

            get

            {

                if (m_bIsLogging)

                {

                    m_log.LogFunctionStart("PointStyle.Key", this, FunctionGroups.PUBLICPROPERTY);

                }

                string retValue = null;

                Valnovex.RAD2D.Interop.RAD2D.PointStyle rad2dObj = null;

                try

                {

                    rad2dObj = this.ComRadObject;

                    retValue = rad2dObj.Key;

                }

                catch (System.Exception e)

                {

                    HandleRADError(e, "Error in getting PointStyle.Key");

                }

                finally

                {

                    if (rad2dObj != null)

                    {

                        this.ReleaseComPointStyle();

                    }

                    if (m_bIsLogging)

                    {

                        m_log.LogParameter("Return", "System.String", retValue);

                        m_log.LogFunctionEnd("PointStyle.Key");

                    }

                }

                return retValue;

            }

        }



        /// <summary>
        /// The getter and the setter each do one fetch and one release. The setter passes value
        /// through unchanged, including null.
        /// </summary>
        public string Notes

        {

            get

            {

                string sRet = null;

                if (m_bIsLogging)

                {

                    m_log.LogFunctionStart("PointStyle.Notes", this, FunctionGroups.PUBLICPROPERTY);

                }

                Interop.RAD2D.PointStyle rad2dObj = null;

                try

                {

                    rad2dObj = this.ComRadObject;

                    sRet = rad2dObj.Notes;

                }

                catch (System.Exception e)

                {

                    HandleRADError(e, "Error in getting PointStyle.Notes");

                }

                finally

                {

                    if (rad2dObj != null)

                    {

                        this.ReleaseComPointStyle();

                    }

                    if (m_bIsLogging)

                    {

                        m_log.LogParameter("Return", "System.String", sRet);

                        m_log.LogFunctionEnd("PointStyle.Notes");

                    }

                }

                return sRet;

            }

            set

            {

                if (m_bIsLogging)

                {

                    m_log.LogFunctionStart("PointStyle.Notes", this, FunctionGroups.PUBLICPROPERTY);

                    m_log.LogParameter("In", "System.String", value);

                }

                Interop.RAD2D.PointStyle rad2dObj = null;

                try

                {

                    rad2dObj = this.ComRadObject;

                    rad2dObj.Notes = value;

                }

                catch (System.Exception e)

                {

                    HandleRADError(e, "Error in getting PointStyle.Notes");

                }

                finally

                {

                    if (rad2dObj != null)

                    {

                        this.ReleaseComPointStyle();

                    }

                    if (m_bIsLogging)

                    {

                        m_log.LogFunctionEnd("PointStyle.Notes");

                    }

                }

            }

        }





        /// <summary>
        /// Always yields a Document, because the COM style's Parent is typed as a document and is
        /// wrapped through the cache.
        /// </summary>
        public override RADObject Parent

        {

            get

            {

                if (m_bIsLogging)

                {

                    m_log.LogFunctionStart("PointStyle.Parent", this, FunctionGroups.PUBLICPROPERTY);

                }

                Document retObj = null;

                Interop.RAD2D.PointStyle rad2dObj = null;

                try

                {

                    rad2dObj = this.ComRadObject;

                    Interop.RAD2D.Document getComObject = rad2dObj.Parent;

                    retObj = (Document)ApplicationStarter.WrapperCacheManager.GetWrappedObject(getComObject); ;

                    // Throwing inside the try routes a missing wrapper through HandleRADError. If
                    // that handler returns, retObj stays null for the caller.
                    if (retObj == null)

                    {

                        throw new RAD2dNullReturned("Could not return PointStyle ParentObject" ,m_log);

                    }



                }

                catch (System.Exception e)

                {

                    HandleRADError(e, "Error in getting PointStyle.Parent");

                }

                finally

                {

                    if (rad2dObj != null)

                    {

                        this.ReleaseComPointStyle();

                    }

                }

                // Logged after the finally block, so the returned value is recorded even when the
                // error path left it null.
                if (m_bIsLogging)

                {

                    m_log.LogParameter("Return", retObj);

                    m_log.LogFunctionEnd("PointStyle.Parent");

                }

                return retObj;

            }

        }



        /// <summary>
        /// Renames the style in the document and keeps this wrapper's lookup name in step.
        /// </summary>
        public void Rename(string strNewName)

        {

            if (m_bIsLogging)

            {

                m_log.LogFunctionStart("PointStyle.Rename", this, FunctionGroups.PUBLICPROPERTY);

                m_log.LogParameter("In", "System.String", strNewName);

            }

            Interop.RAD2D.PointStyle rad2dObj = null;

            try

            {

                rad2dObj = this.ComRadObject;

                rad2dObj.Rename(strNewName);

                // Updated only after the COM rename succeeds, so the next fetch looks up the new
                // name. If Rename throws, the old name stays and still resolves. The release in
                // finally uses the reference already held, so the name change does not affect it.
                m_sStyleName = strNewName;

            }

            catch (System.Exception e)

            {

                HandleRADError(e, "Error in getting PointStyle.Rename");

            }

            finally

            {

                if (rad2dObj != null)

                {

                    this.ReleaseComPointStyle();

                }

                if (m_bIsLogging)

                {

                    m_log.LogFunctionEnd("PointStyle.Rename");

                }

            }

        }



        /// <summary>
        /// Returns the integer from the COM call unchanged, or 0 when the failure path returns.
        /// </summary>
        public Int32 SetIsEditable(Boolean flag)

        {

            Int32 retValue = 0;

            if (m_bIsLogging)

            {

                m_log.LogFunctionStart("PointStyle.SetIsEditable", this, FunctionGroups.PUBLICPROPERTY);

                m_log.LogParameter("In", "System.Boolean", flag.ToString());

            }

            Interop.RAD2D.PointStyle rad2dObj = null;

            try

            {

                rad2dObj = this.ComRadObject;

                retValue = rad2dObj.SetIsEditable(flag);

            }

            catch (System.Exception e)

            {

                HandleRADError(e, "Error in getting PointStyle.SetIsEditable");

            }

            finally

            {

                if (rad2dObj != null)

                {

                    this.ReleaseComPointStyle();

                }

                if (m_bIsLogging)

                {

                    m_log.LogParameter("Return", "System.Int32", retValue.ToString());

                    m_log.LogFunctionEnd("PointStyle.SetIsEditable");

                }

            }

            return retValue;

        }

        /// <summary>
        /// Read from the COM object on each call rather than from m_sStyleName, and null on the
        /// failure path.
        /// </summary>
        public string StyleName

        {

            get

            {

                string retValue = null;

                if (m_bIsLogging)

                {

                    m_log.LogFunctionStart("PointStyle.StyleName", this, FunctionGroups.PUBLICPROPERTY);

                }

                Interop.RAD2D.PointStyle rad2dObj = null;

                try

                {

                    rad2dObj = this.ComRadObject;

                    retValue = rad2dObj.StyleName;



                }

                catch (System.Exception e)

                {

                    HandleRADError(e, "Error in getting PointStyle.StyleName");

                }

                finally

                {

                    if (rad2dObj != null)

                    {

                        this.ReleaseComPointStyle();

                    }

                    if (m_bIsLogging)

                    {

                        m_log.LogParameter("Return", "System.String", retValue);

                        m_log.LogFunctionEnd("PointStyle.StyleName");

                    }

                }

                return retValue;

            }



        }



        /// <summary>
        /// The COM enum value is cast by its underlying number into the returned ObjectType.
        /// igUnknownType is returned on the failure path.
        /// </summary>
        public override ObjectType Type

        {

            get

            {

                ObjectType retValue = ObjectType.igUnknownType;

                if (m_bIsLogging)

                {

                    m_log.LogFunctionStart("PointStyle.Type", this, FunctionGroups.PUBLICPROPERTY);

                }



                Interop.RAD2D.PointStyle rad2dObj = null;

                try

                {

                    rad2dObj = this.ComRadObject;

                    Interop.RAD2D.ObjectType comEnumType = rad2dObj.Type;

                    retValue = (ObjectType)comEnumType;

                }

                catch (System.Exception e)

                {

                    HandleRADError(e, "Error in getting PointStyle.Type");

                }

                finally

                {

                    if (rad2dObj != null)

                    {

                        this.ReleaseComPointStyle();

                    }

                    if (m_bIsLogging)

                    {

                        m_log.LogParameter("Return", retValue.GetType().ToString(), retValue.ToString());

                        m_log.LogFunctionEnd("PointStyle.Type");

                    }

                }

                return retValue;

            }

        }



        /// <summary>
        /// The getter casts the COM enum to StyleUnitsConstants and returns igWorldStyleUnits on
        /// the failure path.
        /// </summary>
        public StyleUnitsConstants Units

        {

            get

            {

                StyleUnitsConstants retValue = StyleUnitsConstants.igWorldStyleUnits;

                if (m_bIsLogging)

                {

                    m_log.LogFunctionStart("PointStyle.Units", this, FunctionGroups.PUBLICPROPERTY);

                }



                Interop.RAD2D.PointStyle rad2dObj = null;

                try

                {

                    rad2dObj = this.ComRadObject;

                    Interop.RAD2D.StyleUnitsConstants comEnumType = rad2dObj.Units;

                    retValue = (StyleUnitsConstants)comEnumType;

                }

                catch (System.Exception e)

                {

                    HandleRADError(e, "Error in getting PointStyle.Units");

                }

                finally

                {

                    if (rad2dObj != null)

                    {

                        this.ReleaseComPointStyle();

                    }

                    if (m_bIsLogging)

                    {

                        m_log.LogParameter("Return", retValue.GetType().ToString(), retValue.ToString());

                        m_log.LogFunctionEnd("PointStyle.Units");

                    }

                }

                return retValue;

            }

            set

            {

                if (m_bIsLogging)

                {

                    m_log.LogFunctionStart("PointStyle.Units", this, FunctionGroups.PUBLICPROPERTY);

                    m_log.LogParameter("In", value.GetType().ToString(), value.ToString());

                }

                Interop.RAD2D.PointStyle rad2dObj = null;

                try

                {

                    rad2dObj = this.ComRadObject;

                    // Cast through int, so the numeric value passes to the COM enum unchanged.
                    rad2dObj.Units = (Interop.RAD2D.StyleUnitsConstants)((int)value);



                }

                catch (System.Exception e)

                {

                    HandleRADError(e, "Error in getting PointStyle.Units");

                }

                finally

                {

                    if (rad2dObj != null)

                    {

                        this.ReleaseComPointStyle();

                    }

                    if (m_bIsLogging)

                    {

                        m_log.LogFunctionEnd("PointStyle.Units");

                    }

                }

            }

        }

        #endregion



        #endregion





        #endregion



        #region Base Dispose Pattern



        /// <summary>
        /// Disposes and then suppresses finalization, so the finalizer will not run Dispose(false)
        /// afterwards.
        /// </summary>
        internal override void Dispose()

        {

            Dispose(true);

            GC.SuppressFinalize(this);

        }



        protected override void Dispose(bool bDisposing)

        {

            // Checked before the disposed flag, so even a repeated Dispose throws while a COM
            // reference is outstanding. The finalizer path skips this check.
            if (bDisposing && m_oComPointStyle != null)

            {

                throw new Valnovex.RAD2D.Exceptions.RAD2dComObjNotReleased("PointStyle being disposed COM object elevated.  m_oComPointStyle should be null.", m_log);

            }

            if (!m_bDisposed)

            {

                // No managed resource is released here. The parent document is left to its own
                // owner.
                if (bDisposing)

                {

                    // Do not dispose of the parent object

                }

                // The flag is set after the base call, so if the base throws, a later Dispose runs
                // the base dispose again.
                base.Dispose(bDisposing);

                m_bDisposed = true;

            }

        }



        #endregion



    }

}
