/*
 * Wraps the application's COM dynamics display so .NET code can draw temporary geometry, handles,
 * images and text into a display buffer, then clear it or end the add sequence. Each public call
 * logs its inputs, fetches the COM object through ComRadObject, converts .NET values to COM form
 * and sends any failure to HandleRADError, with end logging in a finally block. Colors are packed
 * from System.Drawing.Color into the native integer layout, and geometry wrappers are unwrapped to
 * their COM objects by exact type. Dispose or the finalizer releases the COM pointer, after which
 * most members throw a stale-pointer exception.
 */
using System;
using Valnovex.RAD2D.Exceptions;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// Provides access to a special graphics buffer enabling the display of temporary graphical information without altering the graphic database.
    /// </summary>
    /// <seealso cref="Valnovex.RAD2D.EventHandlers"/>
    /// <remarks>The item is not to be created manually. The Create Display function of the Event Handlers Interface is used in conjunction with the Rendering Function to display the information.</remarks>
    public class DynamicsDisplay2d : RADObject, IDisposable
    {

        #region private member variable

        /// <summary>
        /// Guards Dispose so the COM pointer is released only once.
        /// </summary>
        private bool m_bDisposed = false;

        private Interop.RAD2D.DynamicsDisplay2d m_oComRadDynamicsDisplay2d = null;
        #endregion
        /// <summary>
        /// There is no null check here: a null pointer is stored as given and only shows up when a
        /// member reads ComRadObject.
        /// </summary>
        internal DynamicsDisplay2d(Interop.RAD2D.DynamicsDisplay2d oComRadDynamicsDisplay2d)
        {
            m_oComRadDynamicsDisplay2d = oComRadDynamicsDisplay2d;
        }

        /// <summary>
        /// Destructor releases underlying COM pointers.
        /// </summary>
        ~DynamicsDisplay2d()
        {
            //clean up the managed resources belonging to this object
            Dispose(false);
        }

        #region property get
        private Interop.RAD2D.DynamicsDisplay2d ComRadObject
        {
            get
            {
                // Reads the field once into a local so the null check and the returned value refer
                // to the same reference.
                Interop.RAD2D.DynamicsDisplay2d oComRadDynamicsDisplay2d = m_oComRadDynamicsDisplay2d;
                if (oComRadDynamicsDisplay2d == null)
                {
                    throw new Rad2dStalePointerException("DynamicsDisplay2d  is invalid/stale.");
                }
                return oComRadDynamicsDisplay2d;
            }
        }

        /// <summary>
        /// Unwraps a .NET geometry wrapper into its COM geometry by exact runtime type: GetType()
        /// == typeof(...) does not match subclasses, so a type derived from LineGeometry2d, for
        /// example, falls through to the invalid-input branch. Any failure, including that one,
        /// goes to HandleRADError under the AddGeometry label, and the method never returns null: a
        /// null result after the handler throws Rad2dInvalidComObject.
        /// </summary>
        private object GetComGeometryObject(object GeometryObj)
        {
            object oComRADObjGeometryObj = null;
            try
            {
                    // Each branch casts to one concrete wrapper and asks it for its internal COM
                    // geometry; supporting another geometry type needs another branch in this
                    // chain.
                    if (GeometryObj.GetType() == typeof(LineGeometry2d))
                    {
                        LineGeometry2d oLineGeometry2d;
                        oLineGeometry2d = (LineGeometry2d)GeometryObj;
                        oComRADObjGeometryObj = oLineGeometry2d.GetInternalComRadLineGeometry2d();
                    }
                    else if (GeometryObj.GetType() == typeof(CircleGeometry2d))
                    {
                        CircleGeometry2d oCircleGeometry2d;
                        oCircleGeometry2d = (CircleGeometry2d)GeometryObj;
                        oComRADObjGeometryObj = oCircleGeometry2d.GetInternalComRadCircleGeometry2d();
                    }
                    else if (GeometryObj.GetType() == typeof(ArcGeometry2d))
                    {
                        ArcGeometry2d oArcGeometry2d;
                        oArcGeometry2d = (ArcGeometry2d)GeometryObj;
                        oComRADObjGeometryObj = oArcGeometry2d.GetInternalComRadArcGeometry2d();
                    }
                    else if (GeometryObj.GetType() == typeof(ChamferGeometry2d))
                    {
                        ChamferGeometry2d oChamferGeometry2d;
                        oChamferGeometry2d = (ChamferGeometry2d)GeometryObj;
                        oComRADObjGeometryObj = oChamferGeometry2d.GetInternalComRadChamferGeometry2d();
                    }
                    else if (GeometryObj.GetType() == typeof(EllipseGeometry2d))
                    {
                        EllipseGeometry2d oEllipseGeometry2d;
                        oEllipseGeometry2d = (EllipseGeometry2d)GeometryObj;
                        oComRADObjGeometryObj = oEllipseGeometry2d.GetInternalComRadEllipseGeometry2d();
                    }
                    else if (GeometryObj.GetType() == typeof(EllipticalArcGeometry2d))
                    {
                        EllipticalArcGeometry2d oEllipticalArcGeometry2d;
                        oEllipticalArcGeometry2d = (EllipticalArcGeometry2d)GeometryObj;
                        oComRADObjGeometryObj = oEllipticalArcGeometry2d.GetInternalComRadEllipticalArcGeometry2d();
                    }
                    else if (GeometryObj.GetType() == typeof(FilletGeometry2d))
                    {
                        FilletGeometry2d oFilletGeometry2d;
                        oFilletGeometry2d = (FilletGeometry2d)GeometryObj;
                        oComRADObjGeometryObj = oFilletGeometry2d.GetInternalComRadFilletGeometry2d();
                    }
                    else if (GeometryObj.GetType() == typeof(LineStringGeometry2d))
                    {
                        LineStringGeometry2d oLineStringGeometry2d;
                        oLineStringGeometry2d = (LineStringGeometry2d)GeometryObj;
                        oComRADObjGeometryObj = oLineStringGeometry2d.GetInternalComRadLineStringGeometry2d();
                    }
                    else if (GeometryObj.GetType() == typeof(PointGeometry2d))
                    {
                        PointGeometry2d oPointGeometry2d;
                        oPointGeometry2d = (PointGeometry2d)GeometryObj;
                        oComRADObjGeometryObj = oPointGeometry2d.GetInternalComRadPointGeometry2d();

                    }
                    else if (GeometryObj.GetType() == typeof(BSplineCurveGeometry2d))
                    {
                        BSplineCurveGeometry2d oBSplineCurveGeometry2d;
                        oBSplineCurveGeometry2d = (BSplineCurveGeometry2d)GeometryObj;
                        oComRADObjGeometryObj = oBSplineCurveGeometry2d.GetInternalComRadBSplineCurveGeometry2d();
                    }
                    else if (GeometryObj.GetType() == typeof(RectangleGeometry2d))
                    {
                        RectangleGeometry2d oRectangleGeometry2d;
                        oRectangleGeometry2d = (RectangleGeometry2d)GeometryObj;
                        oComRADObjGeometryObj = oRectangleGeometry2d.GetInternalComRadRectangleGeometry2d();
                    }
                    else
                    {
                        // Any other type is rejected; the exception is caught just below and
                        // passed to HandleRADError.
                        throw new RAD2dInvalidInput("Invalid Input it must be a Geometry Object", m_log);
                    }  
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in  DynamicsDisplay2d.AddGeometry");
            }
            // Reached when the handler returned after a failure, or when a wrapper handed back a
            // null COM object.
            if (oComRADObjGeometryObj == null)
            {
                throw new Rad2dInvalidComObject("Com Object is NULL", m_log);
            }
            
            return oComRADObjGeometryObj;
        }

        #endregion

        #region ComfromNet
        /// <summary>
        /// Gives other wrappers the raw COM display for their own COM calls; it throws once this
        /// object is disposed.
        /// </summary>
        internal override object ComfromNet()
        {
            return ComRadObject;
        }
        #endregion

        #region Functions

        /// <summary>
        /// Adds a geometry element to the display object.
        /// 
        /// This method allows adding a geometry element to the display object. The user can add any 2-D geometry object, including LineGeometry2d, CircleGeometry2d, ArcGeometry2d, etc.
        /// </summary>
        /// <param name="GeometryObj">Any valid 2-D geometry object (that is, fully initialized). </param>
        /// <param name="Color">Color in which to display the geometry component.</param>
        /// <param name="DynLineWt">Set Dynamic Line Wt</param>
        /// <param name="DynLineStyle">Dynamic Line Style</param>
        /// <remarks>C#'s built in Color shall be respected. (Generally for .Net binding classes instead of using ColorConstants we have to respect C# Color class). Native RAD ColorConstant will be translated according to data above. </remarks>
        public void AddGeometry(object GeometryObj, System.Drawing.Color cColor, DynamicsLineWeightConstants cDynLineWt, DynamicsLineStyleConstants cDynLineStyle)
        {
            //To avoid unnecessary wrapping
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("DynamicsDisplay2d.AddGeometry", this, 4);
                m_log.LogParameter("In", GeometryObj);
                m_log.LogParameter("In", cColor.GetType().ToString(), cColor.ToArgb().ToString());
                m_log.LogParameter("In", cDynLineWt.GetType().ToString(), cDynLineWt.ToString());
                m_log.LogParameter("In", cDynLineStyle.GetType().ToString(), cDynLineStyle.ToString());
            }
            try
            {
                // Null is checked before unwrapping because GetComGeometryObject calls GetType()
                // on its argument.
                if (GeometryObj == null)
                {
                    throw new RAD2dInvalidInput("Input Geometry object is Null", m_log);
                }
                //Extract the R, G, B and reverse them which gives the input color as native RAD color.
                byte R = cColor.R;
                byte G = cColor.G;
                byte B = cColor.B;
                // Packs the channels with red in the low byte and blue in the high byte, dropping
                // alpha: pure red (255, 0, 0) becomes 0x0000FF = 255, pure blue (0, 0, 255)
                // becomes 0xFF0000 = 16711680, and (16, 32, 48) becomes 0x302010 = 3153936.
                uint iColor = (uint)(B << 16 | G << 8 | R);
                Interop.RAD2D.DynamicsDisplay2d oComRadDynamicsDisplay2d = ComRadObject;

                object oComRADObj = null;
                oComRADObj = GetComGeometryObject(GeometryObj);
                
                // The packed value is cast to the COM color enumeration, so values that match no
                // named member are still passed as plain numbers; the line weight and style enums
                // are passed as given.
                oComRadDynamicsDisplay2d.AddGeometry(oComRADObj, (Interop.RAD2D.ColorConstants)iColor, (Valnovex.RAD2D.Interop.RAD2D.DynamicsLineWeightConstants)cDynLineWt, (Valnovex.RAD2D.Interop.RAD2D.DynamicsLineStyleConstants)cDynLineStyle);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in  DynamicsDisplay2d.AddGeometry");
            }
            finally
            {
                // Logging the end in finally records it whether the call succeeded or
                // HandleRADError threw.
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("DynamicsDisplay2d.AddGeometry");
                }
            }
        }

        /// <summary>
        /// Adds a graphical handle to the display object.
        /// </summary>
        /// <param name="X">X coordinate at which to add handle.</param>
        /// <param name="Y">Y coordinate at which to add handle.</param>
        /// <param name="HandleStyle">Specifies handle color</param>
        public void AddHandle(double dblX, double dblY, HandleStyleConstants cHandleStyle)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("DynamicsDisplay2d.AddHandle", this, 3);
                m_log.LogParameter("In", "System.Double", dblX.ToString());
                m_log.LogParameter("In", "System.Double", dblY.ToString());
                m_log.LogParameter("In", cHandleStyle.GetType().ToString(), cHandleStyle.ToString());
            }
            try
            {
                Interop.RAD2D.DynamicsDisplay2d oComRadDynamicsDisplay2d = ComRadObject;
                // Coordinates and handle style are passed to COM without checks here.
                oComRadDynamicsDisplay2d.AddHandle(dblX, dblY, (Valnovex.RAD2D.Interop.RAD2D.HandleStyleConstants)cHandleStyle);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in  DynamicsDisplay2d.AddHandle");
            }
            finally
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("DynamicsDisplay2d.AddHandle");
                }
            }
        }

        /// <summary>
        /// Adds an image to the display object.
        /// </summary>
        /// <param name="X">Image left justification point.</param>
        /// <param name="Y">Image bottom justification point.</param>
        /// <param name="Image">Reference to a Windows NT OLE Picture, specifying image to place at specified coordinates.</param>
        /// <param name="BitmapJustification">Enumeration specifying the bitmap justification point of the placed image.</param>
        /// <param name="ImageMask"></param>
        public void AddImage(double dblX, double dblY, System.Drawing.Image objImage, BitmapJustificationConstants cBitmapJustfctn, DrawingObjectBase objImageMask = null
            , System.Drawing.Color? TransparentColor = null, System.Drawing.Color? ForeColor = null, System.Drawing.Color? BackColor = null)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("DynamicsDisplay2d.AddImage", this, 4);
                m_log.LogParameter("In", "System.Double", dblX.ToString());
                m_log.LogParameter("In", "System.Double", dblY.ToString());
                m_log.LogImageParameter("In", objImage);
                m_log.LogParameter("In", cBitmapJustfctn.GetType().ToString(), cBitmapJustfctn.ToString());
            }
            try
            {
                // Optional colors start as null objects, which is what COM receives for any color
                // not supplied.
                object TransparentColor_In = null; object ForeColor_In = null; object BackColor_In = null;

                object ComObjImageMask = null;
                stdole.StdPicture imgPicture = null;
                // The System.Drawing image is converted to a stdole picture, the form passed to
                // the COM AddImage.
                imgPicture = Utilities.ConvertToIPicture(objImage);
                // Without a mask, null is passed; otherwise the mask's underlying COM object is
                // sent instead of its wrapper.
                if (objImageMask != null)
                {
                    ComObjImageMask = objImageMask.ComRadObject;
                }


                // A color counts as supplied only when it has a value and is not Color.Empty; it
                // is then packed with red in the low byte, so (0, 128, 255) becomes 0xFF8000 =
                // 16744448.
                if (TransparentColor.HasValue && TransparentColor != System.Drawing.Color.Empty)
                {
                    byte R = TransparentColor.Value.R;
                    byte G = TransparentColor.Value.G;
                    byte B = TransparentColor.Value.B;
                    uint iColor = (uint)(B << 16 | G << 8 | R);
                    // The enum value is boxed into an object variable, so the COM call receives
                    // either it or null.
                    TransparentColor_In = (Interop.RAD2D.ColorConstants) iColor;
                }

                // Same rule and packing as the transparent color.
                if (ForeColor.HasValue && ForeColor != System.Drawing.Color.Empty)
                {
                    byte R = ForeColor.Value.R;
                    byte G = ForeColor.Value.G;
                    byte B = ForeColor.Value.B;
                    uint iColor = (uint)(B << 16 | G << 8 | R);
                    ForeColor_In = (Interop.RAD2D.ColorConstants) iColor;
                }

                // Same rule and packing as the transparent color.
                if (BackColor.HasValue && BackColor != System.Drawing.Color.Empty)
                {
                    byte R = BackColor.Value.R;
                    byte G = BackColor.Value.G;
                    byte B = BackColor.Value.B;
                    uint iColor = (uint)(B << 16 | G << 8 | R);
                    BackColor_In = (Interop.RAD2D.ColorConstants) iColor;
                }

                Interop.RAD2D.DynamicsDisplay2d oComRadDynamicsDisplay2d = ComRadObject;
                // Arguments follow the COM call's order: position, picture, justification, mask,
                // then the three optional colors.
                oComRadDynamicsDisplay2d.AddImage(dblX, dblY, imgPicture, (Valnovex.RAD2D.Interop.RAD2D.BitmapJustificationConstants)cBitmapJustfctn, ComObjImageMask, TransparentColor_In, ForeColor_In, BackColor_In);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in  DynamicsDisplay2d.AddImage");
            }
            finally
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("DynamicsDisplay2d.AddImage");
                }
            }
        }

        /// <summary>
        /// Adds the specified text to the final output image at the verb specific point and with the specified transformation.
        /// </summary>
        /// <param name="X">The X coordinate of the text base point.</param>
        /// <param name="Y">The Y coordinate of the text base point.</param>
        /// <param name="Angle">The rotation angle of the text string.</param>
        /// <param name="Text">The actual text string to add to view as text.</param>
        /// <param name="FontName">The font name of the text string.</param>
        /// <param name="Size">The font size of the text string.</param>
        /// <param name="IsBold">A Boolean value specifying whether or not to use bold text.</param>
        /// <param name="IsItalic">A Boolean value specifying whether or not to use italic text.</param>
        /// <param name="IsUnderlined">A Boolean value specifying whether or not to use underlined text.</param>
        /// <param name="Color">The color of the text string.</param>
        /// <param name="TextHorizontalJustification">The horizontal justification of the text string.</param>
        /// <param name="TextVerticalJustification">The vertical justification of the text string.</param>
        /// <param name="UsePaperUnitStyle"></param>
        public void AddText(double dblX, double dblY, double dblAngle, string strText, string strFontName, double dblSize, bool blnIsBold, bool blnIsItalic, bool blnIsUnderlined, System.Drawing.Color cColor, TextHorizontalJustificationConstants cTxtHorizontalJustification, TextVerticalJustificationConstants cTxtVerticalJustification, bool blnUsePaperUnitStyle = false)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("DynamicsDisplay2d.AddText", this, 13);
                m_log.LogParameter("In", "System.Double", dblX.ToString());
                m_log.LogParameter("In", "System.Double", dblY.ToString());
                m_log.LogParameter("In", "System.Double", dblAngle.ToString());
                m_log.LogParameter("In", "System.String", strText);
                m_log.LogParameter("In", "System.String", strFontName);
                m_log.LogParameter("In", "System.Double", dblSize.ToString());
                m_log.LogParameter("In", "System.Boolean", blnIsBold.ToString());
                m_log.LogParameter("In", "System.Boolean", blnIsItalic.ToString());
                m_log.LogParameter("In", "System.Boolean", blnIsUnderlined.ToString());
                m_log.LogParameter("In", cColor.GetType().ToString(), cColor.ToArgb().ToString());
                m_log.LogParameter("In", cTxtHorizontalJustification.GetType().ToString(), cTxtHorizontalJustification.ToString());
                m_log.LogParameter("In", cTxtVerticalJustification.GetType().ToString(), cTxtVerticalJustification.ToString());
                m_log.LogParameter("In", "System.Boolean", blnUsePaperUnitStyle.ToString());
            }
            try
            {
                //Extract the R, G, B and reverse them which gives the input color as native RAD color.
                byte R = cColor.R;
                byte G = cColor.G;
                byte B = cColor.B;
                // Same packing as AddGeometry with alpha dropped: yellow (255, 255, 0) becomes
                // 0x00FFFF = 65535.
                uint iColor = (uint)(B << 16 | G << 8 | R);
                Interop.RAD2D.DynamicsDisplay2d oComRadDynamicsDisplay2d = ComRadObject;
                // Text, font name, size, angle and style flags are passed to COM without checks
                // here; blnUsePaperUnitStyle is false when omitted.
                oComRadDynamicsDisplay2d.AddText(dblX, dblY, dblAngle, strText, strFontName, dblSize, blnIsBold, blnIsItalic, blnIsUnderlined
                    ,(Interop.RAD2D.ColorConstants) iColor , (Valnovex.RAD2D.Interop.RAD2D.TextHorizontalJustificationConstants)cTxtHorizontalJustification, (Valnovex.RAD2D.Interop.RAD2D.TextVerticalJustificationConstants)cTxtVerticalJustification, blnUsePaperUnitStyle);

            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in  DynamicsDisplay2d.AddText");
            }
            finally
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("DynamicsDisplay2d.AddText");
                }
            }
        }

        /// <summary>
        /// Clears the display buffer. This method must be called before updating the display with new information.
        /// </summary>
        public void Clear()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("DynamicsDisplay2d.Clear", this, 1);
            }
            try
            {
                // Unlike the other members, Clear checks the field first, so after Dispose it does
                // nothing instead of throwing a stale-pointer exception.
                if (m_oComRadDynamicsDisplay2d != null)
                {
                    Interop.RAD2D.DynamicsDisplay2d oComRadDynamicsDisplay2d = ComRadObject;
                    oComRadDynamicsDisplay2d.Clear();
                }
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in  DynamicsDisplay2d.Clear");
            }
            finally
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("DynamicsDisplay2d.Clear");
                }
            }
        }

        /// <summary>
        /// Instructs the dynamics display object to end its current display process.
        /// 
        /// This method must be called when display must end.
        /// </summary>
        public void EndAdd()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("DynamicsDisplay2d.EndAdd", this, 1);
            }
            try
            {
                Interop.RAD2D.DynamicsDisplay2d oComRadDynamicsDisplay2d = ComRadObject;
                // No local state changes here; the wrapper stays usable until Dispose.
                oComRadDynamicsDisplay2d.EndAdd();
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in  DynamicsDisplay2d.EndAdd");
            }
            finally
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("DynamicsDisplay2d.EndAdd");
                }
            }
        }
        #endregion


        #region properties

        /// <summary>
        /// Returns the priority in the display list.
        /// </summary>
        public int Priority
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("DynamicsDisplay2d.Priority", this, 1);
                }
                // Stays 0 when the COM read fails and HandleRADError returns without throwing.
                int iPriority = 0;
                try
                {
                    Interop.RAD2D.DynamicsDisplay2d oComRadDynamicsDisplay2d = ComRadObject;
                    iPriority = oComRadDynamicsDisplay2d.Priority;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in  DynamicsDisplay2d.Priority");
                }
                finally
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("DynamicsDisplay2d.Priority");
                    }
                }
                return iPriority;
            }
        } // EO function

            /// <summary>
            /// Sets the SheetWindow object.
            /// 
            /// C++ code to invoke this method in RAD:
            /// dynamicsDisplay2d-&gt;SetWindow(sheetWindow);
            /// 
            /// C# code to invoke this method in RAD.NET:
            /// dynamicsDisplay2d.SetWindow(sheetWindow);
            /// </summary>
            /// <param name="SheetWindow">SheetWindow object used by DynamicsDisplay2d</param>
        public void SetWindow(SheetWindow objSheetWindow)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("DynamicsDisplay2d.SetWindow", this, 1);
                m_log.LogParameter("In", objSheetWindow);
            }
            try
            {
                // The wrapper and then its COM object are checked; either failure throws inside
                // the try and so reaches HandleRADError rather than going directly to the caller.
                if (objSheetWindow == null)
                {
                    throw new RAD2dInvalidInput("Input SheetWindow object is Null", m_log);
                }
                Interop.RAD2D.DynamicsDisplay2d oComRadDynamicsDisplay2d = ComRadObject;
                Interop.RAD2D.SheetWindow oComRadSheetWindow = objSheetWindow.ComRadObject;
                if (oComRadSheetWindow == null)
                {
                    throw new Rad2dInvalidComObject(" COM object of SheetWindow is Null", m_log);
                }
                oComRadDynamicsDisplay2d.SetWindow(oComRadSheetWindow);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in  DynamicsDisplay2d.SetWindow");
            }
            finally
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("DynamicsDisplay2d.SetWindow");
                }
            }
        } // EO function

        /// <summary>
        /// Returns the object type for the class instance that exposes it.
        /// </summary>
        public override ObjectType Type
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("DynamicsDisplay2d.Type", this, 1);
                }
                // igCircle2d is only a starting value; it is returned unchanged when the COM read
                // fails and HandleRADError returns without throwing.
                ObjectType rtn = ObjectType.igCircle2d;
                try
                {
                    Interop.RAD2D.DynamicsDisplay2d oComRadDynamicsDisplay2d = ComRadObject;
                    rtn = (ObjectType)oComRadDynamicsDisplay2d.Type;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in  DynamicsDisplay2d.Type");
                }
                finally
                {
                    if (m_bIsLogging)
                    {
                        // Logged in finally, so a failed read logs the starting value.
                        m_log.LogParameter("Return", rtn.GetType().ToString(), rtn.ToString());
                        m_log.LogFunctionEnd("DynamicsDisplay2d.Type");
                    }
                }
                return rtn;
            }
        }// EO function
        #endregion

        /// <summary>
        /// Releases object.
        /// </summary>
        public void Dispose()
        {
            //clean up the managed resources belonging to this object
            Dispose(true);

            //clean up the unmanaged resources belonging to this object
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases object.
        /// </summary>
        protected void Dispose(bool bDisposing)
        {
            // Repeat calls do nothing; the finalizer path passes false but releases the same COM
            // pointer, because nothing below depends on bDisposing.
            if (m_bDisposed == false)
            {
                if (bDisposing == true)
                {
                    //There are no managed objects within this COM wrapper 
                    //that we control, fellow .NET objects will have to handle this on their own 
                    //by keeping an appropriate reference which will hold upto garbage collection.
                }
                if (m_oComRadDynamicsDisplay2d != null)
                {
                    int iReleaseCount;
                    // Drops the wrapper's COM reference count to zero at once; after the field is
                    // cleared, every member except Clear throws from ComRadObject.
                    iReleaseCount = System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_oComRadDynamicsDisplay2d);
                    m_oComRadDynamicsDisplay2d = null;
                }
                m_bDisposed = true;
            }
        }
    }
}
