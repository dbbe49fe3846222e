/*
 * Wraps a COM text character style so that .NET callers can read and change its font name, color,
 * size, style, units, language ID, base style name and editable flag, and can get its name, type,
 * description and owning application. Each public member gets the COM object through ComRadObject,
 * makes one call on it, and releases it with ReleaseComTextCharStyle, so the wrapper holds no COM
 * reference between calls. ComRadObject finds the object from the parent, either from a document's
 * named style collection or from a text style's CharStyle. Optional logging records entry,
 * parameters, return value and exit of each member.
 */
using System;
using System.Runtime.InteropServices;


namespace Valnovex.RAD2D
{
    /// <summary>
    /// Only one COM reference is held at a time, in m_oComTextCharStyle. ComRadObject refuses to
    /// fetch while it is set, and Dispose refuses to run while it is set, so every fetch must be
    /// paired with ReleaseComTextCharStyle before the next member is used.
    /// </summary>
    public class TextCharStyle : TransientObjectBase
    {

        #region "Constructors"

        /// <summary>
        /// Builds a wrapper addressed through its parent's cache key, parent key and parent type.
        /// When that type matches ParentTypeTextStyle, the COM object is later read from the
        /// parent's CharStyle property.
        /// </summary>
        internal TextCharStyle(string sParentCacheKey, int iParentKey, Document oDocument, Interop.RAD2D.ObjectType parentType, int index)
            : base(sParentCacheKey, iParentKey, oDocument, parentType)
        {

            m_iIndex = index;

        }

        /// <summary>
        /// Builds a wrapper for a style looked up by name. m_sStyleName is read only in the
        /// document branch of GetComTextCharStyle, as the key into the document's TextCharStyles
        /// collection.
        /// </summary>
        internal TextCharStyle(string sParentCacheKey, Document oDocument, string styleName)
            : base(sParentCacheKey, oDocument)
        {

            m_sStyleName = styleName;


        }

        /// <summary>
        /// Runs Dispose(false) when the object is collected without an explicit Dispose; Dispose()
        /// suppresses this through GC.SuppressFinalize.
        /// </summary>
        ~TextCharStyle()
        {
            Dispose(false);
        }

        #endregion

        #region "Methods"

        /// <summary>
        /// Finds the style from an already obtained COM parent and stores it in m_oComTextCharStyle
        /// without releasing it; ComRadObject hands that reference out and ReleaseComTextCharStyle
        /// later frees it. If ParentType matches neither constant, the field stays null and
        /// ComRadObject then throws.
        /// </summary>
        private void GetComTextCharStyle(object oComParent)
        {
            Interop.RAD2D.TextStyle oComTextStyle = null;
            Interop.RAD2D.TextCharStyles oComCharStyles = null;
            int iRefCnt = 0;

            try
            {
                // A document parent yields the style by name: the document's TextCharStyles
                // collection is indexed with m_sStyleName.
                if ((int)ParentType == ParentTypeDocument)
                {
                    Interop.RAD2D.Document oComDoc = (Interop.RAD2D.Document)oComParent;
                    oComCharStyles = oComDoc.TextCharStyles;
                    m_oComTextCharStyle = oComCharStyles[m_sStyleName];
                }
                else if ((int)ParentType == ParentTypeTextStyle)
                {
                    // A text style parent exposes its single character style directly through
                    // CharStyle, so no collection or name is involved.
                    oComTextStyle = (Interop.RAD2D.TextStyle)oComParent;

                    m_oComTextCharStyle = oComTextStyle.CharStyle;
                    
                }
            }
            catch (Exception ex)
            {
                // Errors from casting the parent or from the COM lookup go to HandleRADError. The
                // field may then still be null, which ComRadObject checks after this returns.
                HandleRADError(ex, "Error in getting TextCharStyle.Application");
            }
            finally
            {
                // Releases only the collection fetched here, on success or failure. The style
                // itself stays referenced by m_oComTextCharStyle, and the parent object passed in
                // is not released here.
                if (oComCharStyles != null)
                {
                    iRefCnt = Marshal.ReleaseComObject(oComCharStyles);
                }
            }
        }

        /// <summary>
        /// Returns the COM style object and leaves it referenced in m_oComTextCharStyle; callers
        /// must call ReleaseComTextCharStyle when done, normally in a finally block. The parent COM
        /// object comes from the .NET parent wrapper or, if none is assigned, from
        /// ApplicationStarter by the parent's persist key. Any failure along the way is logged and
        /// ends in a Rad2dInvalidComObject exception, so a returned value is never null.
        /// </summary>
        internal Interop.RAD2D.TextCharStyle ComRadObject
        {
            get
            {
                // A non-null field means an earlier fetch was not released, and fetching again
                // would overwrite and lose that reference, so this throws RAD2dComObjNotReleased
                // instead.
                if (m_oComTextCharStyle != null)
                {
                    throw new Valnovex.RAD2D.Exceptions.RAD2dComObjNotReleased("Calling GetComTextCharStyle with COM object elevated.  objComTextCharStyle should be null.", m_log);
                } 

                // ParentObject is read once so that the null test and the casts below all use the
                // same value.
                Object oObject = ParentObject; 

                try
                {
                    if (oObject == null)
                    {
                        // Parent has not been assigned yet.  This can happen if deserializing.  Just get the top level ComObject for the parent
                        Object o = ApplicationStarter.GetComObject(ParentPersistKey, ParentDocument);

                        // A null top-level object is reported by throwing. That exception is
                        // caught and logged below, and the null check after the try then throws
                        // Rad2dInvalidComObject again.
                        if (o == null)
                        {

                            
                            throw new Valnovex.RAD2D.Exceptions.Rad2dInvalidComObject("Could not retrieve COM object for TextCharStyle.  TextCharStyle is invalid", m_log);
                        }
                        

                        
                        GetComTextCharStyle(o);



                        // The top-level object was fetched only to reach the style, so it is
                        // released as soon as GetComTextCharStyle has taken the style from it.
                        int iRefCnt = Marshal.ReleaseComObject(o);
                    }
                    else
                    {
                        Object oParentCom = null;

                        // Get the COM parent from the .NET parent
                        if ((int)ParentType == ParentTypeDocument)
                        {
                            // A Document parent supplies its internal COM document, which
                            // GetComTextCharStyle uses as the owner of the TextCharStyles
                            // collection.
                            Document oDoc = (Document)oObject;

                            oParentCom = oDoc.GetInternalComDocument();
                        }
                        else // It should be a DrawingObject
                        {
                            // Any other parent is cast to DrawingObjectBase and its ComRadObject
                            // is passed on. A parent of another type throws InvalidCastException,
                            // which the catch below logs.
                            DrawingObjectBase doBase = (DrawingObjectBase)oObject;

                            oParentCom = doBase.ComRadObject;
                        }

                        GetComTextCharStyle(oParentCom);
                    }
                }
                catch (Exception e)
                {

                    // Exceptions are logged rather than rethrown here; the null check below turns
                    // any failure into a single Rad2dInvalidComObject.
                    this.m_log.LogException("GetComTextCharStyle failed"  + e.ToString());
                }

                // Covers both a caught exception and a parent type that matched neither branch in
                // GetComTextCharStyle.
                if (m_oComTextCharStyle == null)
                {
                    
                    throw new Valnovex.RAD2D.Exceptions.Rad2dInvalidComObject("GetComTextCharStyle failed", m_log);
                }

                return m_oComTextCharStyle;

            }
        }


        /// <summary>
        /// Ends the fetch begun by ComRadObject. It releases the held COM reference and clears the
        /// field so that the next ComRadObject call passes its guard.
        /// </summary>
        internal void ReleaseComTextCharStyle()
        {
            // Reached when ComRadObject failed before setting the field but a finally block still
            // calls this. The problem is logged instead of thrown, so an exception already in
            // flight is not replaced by a second one.
            if (m_oComTextCharStyle == null)
            {
                this.m_log.LogException("Calling ReleaseComTextCharStyle with null COM object.  objComTextCharStyle should not be null.");
            }
            else
            {
                int  iRefCnt = Marshal.ReleaseComObject(m_oComTextCharStyle);

                // Clearing the field is what lets ComRadObject and Dispose accept this object
                // again.
                m_oComTextCharStyle = null;
            }
        }

        #endregion

        #region  "Properties"

        /// <summary>
        /// Reads bReadOnly, which starts as false.
        /// </summary>
        protected bool ReadOnly
        {
            get
            {
                return this.bReadOnly;
            }
        }
      
        /// <summary>
        /// Gives the base class the raw COM object through ComRadObject, so the held-reference rule
        /// applies: ReleaseComTextCharStyle must be called before this wrapper's next member is
        /// used.
        /// </summary>
        internal override object ComfromNet()
        {
            return this.ComRadObject;
        }
       

        /// <summary>
        /// Returns the application wrapper that owns this style, looked up in WrapperCacheManager
        /// from the COM Application object. It throws Rad2dExpectedObjectIsNullException when no
        /// wrapper comes back.
        /// </summary>
        public WrapperApplication Application
        {
            get
            {
                WrapperApplication oRet;
                Interop.RAD2D.TextCharStyle oComTextStyle;
                Object oRawCom;

                // Logging happens only when m_bIsLogging is true; every member in this class uses
                // this start, parameter and end pattern.
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("TextCharStyle.Application", this);
                }


                // Declare the value holder
                oRet = null;
                oComTextStyle = null;

                try
                {
                    oComTextStyle = this.ComRadObject;

                    if (oComTextStyle != null)
                    {

                        // The application is read from the style object, so the owner is reached
                        // through the style rather than through the parent.
                        oRawCom = oComTextStyle.Application;
                        // GetWrappedObject maps the raw COM object to its .NET wrapper, and the
                        // cast expects the cache to return a WrapperApplication.
                        oRet = (WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oRawCom);


                        // The style reference is released once the application wrapper has been
                        // obtained.
                        ReleaseComTextCharStyle();
                       
                    }

                    
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting TextCharStyle.Application");
                }
                finally
                {
                    if (m_oComTextCharStyle != null)
                    {
                        ReleaseComTextCharStyle();
                    }
                }

                // Also reached when the lookup failed and HandleRADError did not rethrow, so
                // callers never receive null from this property.
                if (oRet == null)
                {
                    throw new Valnovex.RAD2D.Exceptions.Rad2dExpectedObjectIsNullException("Application is null", m_log);
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", oRet);
                    m_log.LogFunctionEnd("TextCharStyle.Application");
                }

                return oRet;
            }
        }


        /// <summary>
        /// Gets or sets the name of the style this one is based on, passed straight through to the
        /// COM property.
        /// </summary>
        public string BaseStyleName
        {
            get
            {
                // Stays null if the fetch or the COM read fails and HandleRADError does not
                // rethrow.
                string sRet = null;
                Interop.RAD2D.TextCharStyle oComTextStyle;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("TextCharStyle.BaseStyleName", this);
                }

                // Get pointer to COM object
                oComTextStyle = null;

                try
                {
                    oComTextStyle = this.ComRadObject;

                    // Call the method on the COM object
                    if (oComTextStyle != null)
                    {
                        sRet = oComTextStyle.BaseStyleName;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting TextCharStyle.BaseStyleName");
                }
                finally
                {
                   
                    // Runs on success and on failure, so the reference taken by ComRadObject is
                    // given back before the next access.
                    ReleaseComTextCharStyle();

                    if (m_bIsLogging == true)
                    {
                        m_log.LogParameter("Return", "System.String", sRet);
                        m_log.LogFunctionEnd("TextCharStyle.BaseStyleName");
                    }
                }
                
                
                return sRet;
            }
            // Writes the base style name. The COM object is used without a null test, because
            // ComRadObject never returns null.
            set
            {
                Interop.RAD2D.TextCharStyle  oComTextStyle;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("TextCharStyle.BaseStyleName", this);
                    m_log.LogParameter("In", "System.String", value.ToString());
                }

                // Get pointer to COM object
                oComTextStyle = null;

                try
                {
                    oComTextStyle = this.ComRadObject;

                    oComTextStyle.BaseStyleName = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting TextCharStyle.BaseStyleName");
                }
                finally
                {
                  
                    ReleaseComTextCharStyle();

                    if (m_bIsLogging == true)
                    {
                        m_log.LogFunctionEnd("TextCharStyle.BaseStyleName");
                    }
                }
                
               
            }
        }


        /// <summary>
        /// Converts between System.Drawing.Color and the COM color value. The COM value holds red
        /// in the low byte, green in the next byte and blue in the third, and alpha is not carried.
        /// </summary>
        public System.Drawing.Color Color
        {
            get
            {
                // Black is returned when the read fails and HandleRADError does not rethrow.
                System.Drawing.Color tmpRet = System.Drawing.Color.Black;
                int colorVal;
                Interop.RAD2D.TextCharStyle  oComTextStyle;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("TextCharStyle.Color", this);
                }

                // Get pointer to COM object
                oComTextStyle = null;

                try
                {
                    oComTextStyle = this.ComRadObject;

                    colorVal = (int)oComTextStyle.Color;

                    tmpRet = new System.Drawing.Color();

                    // FromWin32 reads the value as red, green and blue from the low byte up, the
                    // same layout the setter builds. For example, 0x0080FF gives R=255, G=128,
                    // B=0.
                    tmpRet = System.Drawing.ColorTranslator.FromWin32(colorVal);
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting TextCharStyle.Color");
                }
                finally
                {
                    
                    ReleaseComTextCharStyle();

                    if (m_bIsLogging == true)
                    {
                        m_log.LogParameter("Return", tmpRet.GetType().ToString(), tmpRet.ToArgb().ToString());
                        m_log.LogFunctionEnd("TextCharStyle.Color");
                    }
                }
               
                
                return tmpRet;
            }
            // Packs the color's red, green and blue bytes into one integer for the COM property;
            // the alpha byte of value is dropped.
            set
            {
                byte iR, iG, iB;
                uint iColor;
                Interop.RAD2D.TextCharStyle  oComTextStyle;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("TextCharStyle.Color", this);
                    m_log.LogParameter("In", value.GetType().ToString(), value.ToArgb().ToString());
                }

                iR = value.R;
                iG = value.G;
                iB = value.B;

                // Red goes in bits 0 to 7, green in bits 8 to 15 and blue in bits 16 to 23. For
                // R=255, G=128, B=0 the result is 0x0080FF, which is 33023.
                iColor = (uint)((iB << 16) | (iG << 8) | iR);

                iColor = (uint)iColor & 0xFFFFFFFF;


                // Get pointer to COM object
                oComTextStyle = null;

                try
                {
                    oComTextStyle = this.ComRadObject;

                    // The packed integer is cast to ColorConstants, so any RGB value can be
                    // passed, not only the named constants.
                    oComTextStyle.Color = (Interop.RAD2D.ColorConstants)iColor;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting TextCharStyle.Color");
                }
                finally
                { 

                    
                    ReleaseComTextCharStyle();

                    if (m_bIsLogging == true)
                    {
                        m_log.LogFunctionEnd("TextCharStyle.Color");
                    }
                }
                
            }
        }



        /// <summary>
        /// Gets or sets the font name through the COM fontname property.
        /// </summary>
        public string FontName
        {
            get
            {
                string sRet = null;
                Interop.RAD2D.TextCharStyle  oComTextStyle;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("TextCharStyle.FontName", this);
                }


                // Get pointer to COM object
                oComTextStyle = null;

                try
                {
                    oComTextStyle = this.ComRadObject;

                    sRet = oComTextStyle.fontname;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "could not get FontName on TextCharStyle");
                }
                finally
                {
                    ReleaseComTextCharStyle();

                    if (m_bIsLogging == true)
                    {
                        m_log.LogParameter("Return", "System.String", sRet);
                        m_log.LogFunctionEnd("TextCharStyle.FontName");
                    }
                }
               
                
                return sRet;
            }
            // value is passed on unchanged; no check is made on it here.
            set
            {
                Interop.RAD2D.TextCharStyle oComTextStyle;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("TextCharStyle.FontName", this);
                    m_log.LogParameter("In", "System.String", value);
                }

                try
                {
                    oComTextStyle = this.ComRadObject;

                    oComTextStyle.fontname = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "could not get FontName on TextCharStyle.");
                }
                finally
                {
                    
                    ReleaseComTextCharStyle();
                    if (m_bIsLogging == true)
                    {
                        m_log.LogFunctionEnd("TextCharStyle.FontName");
                    }
                }
                
            }
        }



        /// <summary>
        /// Returns the COM style's description for the given paper units and precision. Both
        /// integers are passed through unchecked, and null is returned when the call fails and
        /// HandleRADError does not rethrow.
        /// </summary>
        public string Description(int paperUnits, int precision)
        {
            string sRet = null;
            Interop.RAD2D.TextCharStyle oComTextStyle;

            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("TextCharStyle.Description", this, 3);
                m_log.LogParameter("In", "System.Int32", paperUnits.ToString());
                m_log.LogParameter("In", "System.Int32", precision.ToString());
            }

            // Get pointer to COM object
            oComTextStyle = null;

            try
            {
                oComTextStyle = this.ComRadObject;

                // Call the method on the COM object
                sRet = oComTextStyle.get_Description(paperUnits, precision);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in getting TextCharStyle.Description");
            }
            finally
            {
               
                ReleaseComTextCharStyle();

                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", "System.String", sRet);
                    m_log.LogFunctionEnd("TextCharStyle.Description");
                }
            }
          
           


            return sRet;
        }

        /// <summary>
        /// Reads the text size into textSize and its size type into sizeType. Both parameters are
        /// ref, so their incoming values are also handed to the COM call.
        /// </summary>
        public void GetTextSize(ref double textSize, ref TextSizeTypeConstants sizeType)
        {
            Interop.RAD2D.TextSizeTypeConstants compSizeType;
            Interop.RAD2D.TextCharStyle oComTextStyle;

            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("TextCharStyle.GetTextSize", this, 2);
                m_log.LogParameter("Ref", "System.Double", textSize.ToString());
                m_log.LogParameter("Ref", sizeType.GetType().ToString(), sizeType.ToString());
            }

            // The wrapper enum is cast by numeric value to the interop enum, and back again after
            // the call, so TextSizeTypeConstants must keep the same numbering as its interop
            // counterpart.
            compSizeType = (Interop.RAD2D.TextSizeTypeConstants)sizeType;

            // Get pointer to COM object
            oComTextStyle = null;

            try
            {
                oComTextStyle = this.ComRadObject;

                // Call the method on the COM object
                oComTextStyle.GetTextSize(ref textSize, ref compSizeType);


                // Copied back only after the COM call succeeds; if the call fails, sizeType keeps
                // its incoming value.
                sizeType = (TextSizeTypeConstants)compSizeType;
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in getting TextCharStyle.GetTextSize");
            }
            finally
            {
               
                ReleaseComTextCharStyle();

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd("TextCharStyle.GetTextSize");
                }
            }
            
            
            
        }



        /// <summary>
        /// Gets or sets whether the style may be edited, passed straight through to the COM
        /// property.
        /// </summary>
        public bool IsEditable
        {
            get
            {
                // true is returned when the read fails and HandleRADError does not rethrow.
                bool bRet = true;
                Interop.RAD2D.TextCharStyle oComTextStyle;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("TextCharStyle.IsEditable", this);
                }

                // Get pointer to COM object
                oComTextStyle = null;

                try
                {
                    oComTextStyle = this.ComRadObject;

                    bRet = oComTextStyle.IsEditable;
                }
                catch (Exception e)
                {
                   HandleRADError(e, "Error in getting TextCharStyle.IsEditable");
                }
                finally
                {

                    //Release COM pointer
                    ReleaseComTextCharStyle();
                    if (m_bIsLogging == true)
                    {
                        m_log.LogParameter("Return", "System.Boolean", bRet.ToString());
                        m_log.LogFunctionEnd("TextCharStyle.IsEditable");
                    }
                }
                
                
                return bRet;
            }
            set
            {
                Interop.RAD2D.TextCharStyle oComTextStyle;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("TextCharStyle.IsEditable", this);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }

                // Get pointer to COM object
                oComTextStyle = null;

                try
                {
                    oComTextStyle = this.ComRadObject;

                    oComTextStyle.IsEditable = value;
                }
                catch (Exception e)
                {
                   HandleRADError(e, "Error in getting TextCharStyle.IsEditable");
                }
                finally
                {
                    


                    //Release COM pointer
                    ReleaseComTextCharStyle();
                    if (m_bIsLogging == true)
                    {
                        m_log.LogFunctionEnd("TextCharStyle.IsEditable");
                    }
                }
               
                
            }
        }


        /// <summary>
        /// Gets or sets the style's language ID as an integer.
        /// </summary>
        public int LangID
        {
            get
            {
                // -1 is returned when the read fails and HandleRADError does not rethrow.
                int iRet = -1;
                Interop.RAD2D.TextCharStyle oComTextStyle;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("TextCharStyle.LangID", this);
                }

                // Get pointer to COM object
                oComTextStyle = null;

                try
                {
                    oComTextStyle = this.ComRadObject;


                    iRet = oComTextStyle.LangID;
                }
                catch (Exception e)
                {
                   HandleRADError(e, "Error in getting TextCharStyle.LangID");
                }
                finally
                {

                    //Release COM pointer
                    ReleaseComTextCharStyle();
                    if (m_bIsLogging == true)
                    {
                        m_log.LogParameter("Return", "System.Int32", iRet.ToString());
                        m_log.LogFunctionEnd("TextCharStyle.LangID");
                    }
                }
                
                
                return iRet;
            }
            set
            {
                Interop.RAD2D.TextCharStyle  oComTextStyle;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("TextCharStyle.LangID", this);
                    m_log.LogParameter("In", "System.Int32", value.ToString());

                }

                // Get pointer to COM object
                oComTextStyle = null;

                try
                {
                    oComTextStyle = this.ComRadObject;

                    oComTextStyle.LangID = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting TextCharStyle.LangID");
                }
                finally
                {
                    //Release COM pointer
                    ReleaseComTextCharStyle();
                    if (m_bIsLogging == true)
                    {
                        m_log.LogFunctionEnd("TextCharStyle.LangID");
                    }
                }
                
               
            }
        }


        /// <summary>
        /// Returns the style's name from the COM object; this property has no setter.
        /// </summary>
        public string Name
        {
            get
            {
                string sRet = null;
                Interop.RAD2D.TextCharStyle oComTextStyle;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("TextCharStyle.Name", this);
                }

                // Get pointer to COM object
                oComTextStyle = null;

                try
                {
                    oComTextStyle = this.ComRadObject;

                    sRet = oComTextStyle.Name;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting TextCharStyle.Name");
                }
                finally
                {
                    
                    //Release COM pointer
                    ReleaseComTextCharStyle();
                    if (m_bIsLogging == true)
                    {
                        m_log.LogParameter("Return", "System.String", sRet);
                        m_log.LogFunctionEnd("TextCharStyle.Name");
                    }
                }
                
                
                return sRet;
            }
        }


        /// <summary>
        /// Sets the text size and size type in one COM call. The size type is cast to the interop
        /// enum by numeric value, as in GetTextSize.
        /// </summary>
        public void SetTextSize(double textSize, TextSizeTypeConstants sizeType)
        {
            Interop.RAD2D.TextCharStyle oComTextStyle;

            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("TextCharStyle.SetTextSize", this, 2);
                m_log.LogParameter("In", "System.Double", textSize.ToString());
                m_log.LogParameter("In", sizeType.GetType().ToString(), sizeType.ToString());
            }

            // Get pointer to COM object
            oComTextStyle = null;

            try
            {
                oComTextStyle = this.ComRadObject;

                // Call the method on the COM object
                oComTextStyle.SetTextSize(textSize, (Interop.RAD2D.TextSizeTypeConstants)sizeType);
            }
            catch (Exception e)
            {
                
               HandleRADError(e, "Error in getting TextCharStyle.SetTextSize");
            }
            finally
            {
                
                ReleaseComTextCharStyle();
                
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd("TextCharStyle.SetTextSize");
                }
                
            }
           
        }

        /// <summary>
        /// Gets or sets the character style. Both directions cast between the wrapper and interop
        /// CharacterStyleConstants by numeric value.
        /// </summary>
        public CharacterStyleConstants Style
        {
            get
            {
                // Plain is returned when the read fails and HandleRADError does not rethrow.
                CharacterStyleConstants tmpRet = CharacterStyleConstants.igCharacterStylePlain;
                Interop.RAD2D.TextCharStyle oComTextStyle;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("TextCharStyle.Style", this);
                }

                // Get pointer to COM object
                oComTextStyle = null;

                try
                {
                    oComTextStyle = this.ComRadObject;


                    tmpRet = (CharacterStyleConstants)oComTextStyle.Style;
                }
                catch (Exception e)
                {
                   HandleRADError(e, "Error in getting TextCharStyle.Style");
                }
                finally
                {

                    //Release COM pointer
                    ReleaseComTextCharStyle();
                    if (m_bIsLogging == true)
                    {
                        m_log.LogParameter("Return", tmpRet.GetType().ToString(), tmpRet.ToString());
                        m_log.LogFunctionEnd("TextCharStyle.Style");
                    }
                }
                
                
                return tmpRet;
            }
            set
            {
                Interop.RAD2D.TextCharStyle oComTextStyle;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("TextCharStyle.Style", this);
                    m_log.LogParameter("In", "System.Int32", value.ToString());
                }

                // Get pointer to COM object
                oComTextStyle = null;

                try
                {
                    oComTextStyle = this.ComRadObject;

                    oComTextStyle.Style = (Interop.RAD2D.CharacterStyleConstants)value;
                }
                catch (Exception e)
                {
                   HandleRADError(e, "Error in getting TextCharStyle.Style");
                }

                finally
                {
                    
                    //Release COM pointer
                    ReleaseComTextCharStyle();
                    if (m_bIsLogging == true)
                    {
                        m_log.LogFunctionEnd("TextCharStyle.Style");
                    }
                }
                
                
            }
        }

        /// <summary>
        /// Gets or sets the text size as a double. Unlike GetTextSize and SetTextSize, no size type
        /// is read or passed.
        /// </summary>
        public double TextSize
        {
            get
            {
                // 0.0 is returned when the read fails and HandleRADError does not rethrow.
                double tmpRet = 0.0;
                Interop.RAD2D.TextCharStyle oComTextStyle;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("TextCharStyle.TextSize", this);
                }

                // Get pointer to COM object
                oComTextStyle = null;

                try
                {
                    oComTextStyle = this.ComRadObject;


                    tmpRet = oComTextStyle.TextSize;
                }
                catch (Exception e)
                {
                    
                   HandleRADError(e, "Error in getting TextCharStyle.TextSize");
                }
                finally
                {

                    
                    //Release COM pointer
                    ReleaseComTextCharStyle();
                    if (m_bIsLogging == true)
                    {
                        m_log.LogParameter("Return", "System.Double", tmpRet.ToString());
                        m_log.LogFunctionEnd("TextCharStyle.TextSize");
                    }
                }
                
                
                return tmpRet;
            }
            set
            {
                Interop.RAD2D.TextCharStyle  oComTextStyle;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("TextCharStyle.TextSize", this);
                    m_log.LogParameter("In", "System.Double", value.ToString());

                }

                // Get pointer to COM object
                oComTextStyle = null;

                try
                {
                    oComTextStyle = this.ComRadObject;

                    oComTextStyle.TextSize = value;
                }
                catch (Exception e)
                {
                   HandleRADError(e, "Error in getting TextCharStyle.TextSize");
                }
                finally
                { 
                    
                    ReleaseComTextCharStyle();
                    if (m_bIsLogging == true)
                    {
                        m_log.LogFunctionEnd("TextCharStyle.TextSize");
                    }
                }
                
            }
        }

        /// <summary>
        /// Reports the COM object's type, cast by numeric value from the interop ObjectType to the
        /// wrapper's ObjectType.
        /// </summary>
        public override ObjectType Type
        {
            get
            {
                // igUnknownType is returned when the read fails and HandleRADError does not
                // rethrow.
                ObjectType oRet = ObjectType.igUnknownType;
                Interop.RAD2D.TextCharStyle oComChar;

                Interop.RAD2D.ObjectType eObjectType;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("TextCharStyle.Type", this);
                }

                // Get pointer to COM object
                oComChar = null;

                try
                {
                    oComChar = this.ComRadObject;

                    // Call the method on the COM object
                    eObjectType = oComChar.Type;

                    oRet = (ObjectType)eObjectType;
                }
                catch (Exception e)
                {
                   HandleRADError(e, "Cannot get TextCharStyle type.");
                }
                finally
                {
                   // Release COM pointer
                    ReleaseComTextCharStyle();

                    if (m_bIsLogging == true)
                    {
                        m_log.LogParameter("Return", oRet.GetType().ToString(), oRet.ToString() );
                        m_log.LogFunctionEnd("TextCharStyle.Type");
                    }
                }
                

                return oRet;
            }
        }

        /// <summary>
        /// Gets or sets the units of the style, cast by numeric value between the wrapper and
        /// interop StyleUnitsConstants.
        /// </summary>
        public StyleUnitsConstants Units
        {
            get
            {
                // igWorldStyleUnits is returned when the read fails and HandleRADError does not
                // rethrow.
                StyleUnitsConstants tmpRet = StyleUnitsConstants.igWorldStyleUnits;
                Interop.RAD2D.TextCharStyle oComTextStyle;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("TextCharStyle.Units", this);
                }

                // Get pointer to COM object
                oComTextStyle = null;

                try
                {
                    oComTextStyle = this.ComRadObject;

                    tmpRet = (StyleUnitsConstants)oComTextStyle.Units;
                }
                catch (Exception e)
                {
                   HandleRADError(e, "Error in getting TextCharStyle.Units");
                }

                finally
                {
                    
                    //Release COM pointer
                    ReleaseComTextCharStyle();
                    if (m_bIsLogging == true)
                    {
                        m_log.LogParameter("Return", tmpRet.GetType().ToString(), tmpRet.ToString());
                        m_log.LogFunctionEnd("TextCharStyle.Units");
                    }

                }
                


                return tmpRet;
            }
            set
            {
                Interop.RAD2D.TextCharStyle oComTextStyle;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("TextCharStyle.Units", this);
                    m_log.LogParameter("In", value.GetType().ToString(), value.ToString());

                }

                // Get pointer to COM object
                oComTextStyle = null;

                try
                {
                    oComTextStyle = this.ComRadObject;

                    oComTextStyle.Units = (Interop.RAD2D.StyleUnitsConstants)value;
                }
                catch (Exception e)
                {
                    
                    HandleRADError(e, "Error in getting TextCharStyle.Units");
                }
                finally
                {
                    
                    //Release COM pointer
                    ReleaseComTextCharStyle();
                    if (m_bIsLogging == true)
                    {
                        m_log.LogFunctionEnd("TextCharStyle.Units");
                    }
                }
                

            }
        }

        #endregion

        #region  "IDisposable Support"

        /// <summary>
        /// Explicit disposal. Suppressing finalization means ~TextCharStyle will not call
        /// Dispose(false) afterwards.
        /// </summary>
        internal override void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }


        /// <summary>
        /// Throws RAD2dComObjNotReleased while a COM reference is still held, before any state
        /// changes, so a missed release is reported instead of hidden. Calls after the first
        /// completed one do nothing.
        /// </summary>
        protected override void Dispose(bool bDisposing)
        {

            if (m_oComTextCharStyle != null)
            {
                throw new Valnovex.RAD2D.Exceptions.RAD2dComObjNotReleased("TextCharStyle being disposed COM object elevated.  objComTextCharStyle should be null.", m_log);
            }

            if (!(m_bDisposed))
            {
                if (bDisposing)
                {
                }

                // The base class is disposed once, guarded by m_bDisposed.
                base.Dispose(bDisposing);

                m_bDisposed = true;
            }
        }
        #endregion

        #region  "Local variables"

        /// <summary>
        /// Compared with ParentType cast to int to choose the document branch, where the style is
        /// looked up by name.
        /// </summary>
        private const int ParentTypeDocument = 2130689632;

        /// <summary>
        /// Compared with ParentType cast to int to choose the text style branch, where the style is
        /// read from CharStyle.
        /// </summary>
        private const int ParentTypeTextStyle = 1207747380;

        /// <summary>
        /// Set after the first completed Dispose so that later calls skip base.Dispose.
        /// </summary>
        private bool m_bDisposed = false;

        /// <summary>
        /// Key into the document's TextCharStyles collection; it is null unless the name
        /// constructor was used.
        /// </summary>
        private string m_sStyleName = null;

        private bool bReadOnly = false;

        /// <summary>
        /// The one COM reference this wrapper may hold. It is non-null only between a ComRadObject
        /// call and the matching ReleaseComTextCharStyle.
        /// </summary>
        private Interop.RAD2D.TextCharStyle m_oComTextCharStyle = null;

        private int m_iIndex = 0;

        #endregion
    }
}
