/*
 * Wraps one frame style of a drawing document and forwards each setting to the matching COM style
 * object. The code fetches that object only when it is needed and hands it back right after use.
 * ComRadObject finds the style by its stored name in the parent document's style collection and
 * keeps the result in a single field. ReleaseComSmartFrame2dStyle empties that field again.
 * ComRadObject throws while the field is occupied, so every property and method must pair exactly
 * one acquisition with one release before the next access starts. Dispose refuses to run while a
 * reference is still held, and renaming through Name updates the stored name so later lookups
 * still find the style.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;

using ValnovexPDS = Valnovex.RAD2D.Interop.RAD2D;
using Valnovex.RAD2D.Exceptions;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// Represents a style for a SmartFrame object in a RAD document.   The style determines the behavior and the look of a SmartFrame.  
    /// Values for new SmartFrames can be set in the SmartFrameStyle. 
    /// The Document SmartFrameStyles Collection consists of a set of SmartFrame2dStyle objects. 
    /// SmartFrame2dStyle objects contain properties that represent SmartFrame write-only behaviors settable by the user or by its templates.  
    /// SmartFrame behaviors and contents are always linked to a SmartFrame style when they are used with a SmartFrame.
    /// The SmartFrame inherits any changes made to the linked style.  Changes to the style will be reflected in all SmartFrames linked to it.
    /// </summary>
    public class SmartFrame2dStyle : TransientObjectBase
    {
        /// <summary>
        /// Holds the COM style only between a ComRadObject call and the matching
        /// ReleaseComSmartFrame2dStyle call, and is null at all other times. ComRadObject and
        /// Dispose both treat a non-null value here as an acquisition that was never released, and
        /// both throw.
        /// </summary>
        private ValnovexPDS.SmartFrame2dStyle m_oComSmartFrame2dStyle;
        /// <summary>
        /// Becomes true once the base disposal has run, so repeated Dispose calls reach
        /// base.Dispose at most once.
        /// </summary>
        private bool                      m_bDisposed            = false;
        /// <summary>
        /// Lookup key that ComRadObject uses against the document's SmartFrame2dStyles collection.
        /// The behavior-defaults constructor fills it, and the Name setter keeps it in step after a
        /// rename.
        /// </summary>
        private string                    m_sStyleName           = null;
        /// <summary>
        /// True only for wrappers built through the behavior-defaults constructor; it is fixed at
        /// construction and read through the protected ReadOnly property.
        /// </summary>
        private bool			  bReadOnly		 = false;
        /// <summary>
        /// Receives the index argument of the collection constructor; the other constructors leave
        /// it at zero.
        /// </summary>
        private int                       m_iIndex 	         = 0;

        /// <summary>
        /// Create SmartFrame2dStyle from SmartFrame2dStyles collection
        /// </summary>
        /// <param name="sParentCacheKey">Parent Document Cache key used for transients</param>
        /// <param name="iParentKey">Parent Document Key</param>
        /// <param name="oDocument">Parent Document</param>
        /// <param name="parentType">ObjectType of Parent</param>
        /// <param name="index">Index of the style in the document's SmartFrame2dStyles collection</param>
        internal SmartFrame2dStyle(string sParentCacheKey, int iParentKey, Document oDocument, ValnovexPDS.ObjectType parentType, int index )
            : base(sParentCacheKey, iParentKey, oDocument, parentType)
        {
            // Only the index is recorded here. The base constructor keeps the parent cache key,
            // parent key, document and parent type, which ComRadObject later reads through
            // ParentObject and ParentType to reach the owning document.
            m_iIndex = index;
        }

        /// <summary>
        /// Create SmartFrame2dStyle from SmartFrame Behavior defaults
        /// </summary>
        /// <param name="sParentCacheKey">Parent Document Cache key used for transients</param>
        /// <param name="oDocument">Parent Document</param>
        /// <param name="styleName">Name of the Behavior Default</param>
        internal SmartFrame2dStyle(string sParentCacheKey, Document oDocument, string styleName)
            : base(sParentCacheKey, oDocument)
        {
            // The name is all ComRadObject needs to find this style again, so no COM reference is
            // taken at construction. The wrapper is marked read-only because it stands for a
            // behavior-defaults style; BehaviorDefaults and FrameDefaults create their results
            // through this constructor.
            m_sStyleName = styleName;
	    bReadOnly = true;
        }

        /// <summary>
        /// Create SmartFrame2dStyle from COM SmartFrame2dStyle object
        /// </summary>
        /// <param name="objComSmartFrame2dStyle">COM SmartFrame2dStyle object</param>
        internal SmartFrame2dStyle(ValnovexPDS.SmartFrame2dStyle objComSmartFrame2dStyle)
            : base((objComSmartFrame2dStyle ?? throw new System.ArgumentNullException("objComSmartFrame2dStyle")).Parent, ValnovexPDS.ObjectType.igDocument)
        {
            // This constructor takes an already fetched COM style, so null is rejected at once
            // with ArgumentNullException instead of failing later inside a property. The style's
            // document becomes the parent, and only its name is kept, so that ComRadObject finds
            // the style again with the field still null.
            m_sStyleName = objComSmartFrame2dStyle.Name;
        }

         /// <summary>
         /// Destructor 
         /// </summary>
        ~SmartFrame2dStyle()
        {
             // Passing false tells Dispose(bool) that the call comes from the finalizer. The
             // once-only base disposal still applies; the held-reference check does not.
             Dispose(false);
        }

        #region Marshalling
        /// <summary>
        /// Returns interop value
        /// </summary>
        internal override object ComfromNet()
        {
            // Gives the COM layer the live style obtained through ComRadObject. The reference
            // stays in the field afterwards, so ReleaseComSmartFrame2dStyle must run before this
            // wrapper's next property access, or that access will throw RAD2dComObjNotReleased.
            return ComRadObject;
        }
        #endregion

        #region COM Helper
        /// <summary>
        /// Returns an instance of the COM SmartFrame2dStyle object
        /// </summary>
        internal ValnovexPDS.SmartFrame2dStyle ComRadObject
        {
            get
            {
                // Precondition: the previous access must have released its reference. A non-null
                // field means an acquisition was never released. The getter then throws rather
                // than overwrite the field, because overwriting would leave the earlier runtime
                // callable wrapper with nothing left to release it.
                if (m_oComSmartFrame2dStyle != null)
                {
                    throw new RAD2dComObjNotReleased
                        ("Calling GetComSmartFrame2dStyle with COM object elevated.  objComSmartFrame2dStyle should be null.", m_log);
                }
                try
                {
                    // ParentObject and ParentType come from the base class. Only a document parent
                    // is resolved. For any other parent type the field stays null, and the check
                    // after the try block throws Rad2dInvalidComObject.
                    Object oParent = ParentObject;

                    // Check for Document
                    if (ParentType == ValnovexPDS.ObjectType.igDocument)
                    {                        
                        // Casts the parent object to the wrapper Document. A null parent stays
                        // null through the cast and is caught by the test just below.
                        Document oDocument = (Document)oParent;

                        if (oDocument == null)
                        {
                            throw new RAD2dCreationFailed("Creation of Document Failed.", m_log);
                        }

                        // Reaches the document's underlying COM object, which owns the
                        // SmartFrame2dStyles collection searched next.
                        ValnovexPDS.Document oRADDocument = oDocument.GetInternalComDocument();

                        if (oRADDocument == null)
                        {
                            throw new RAD2dCreationFailed("Creation of Document Failed.", m_log);
                        }

                        // The collection is a separate COM object, fetched again on every lookup.
                        // It is released at the end of this branch once the style has been taken
                        // from it, so each acquisition leaves no extra reference behind.
                        ValnovexPDS.SmartFrame2dStyles oSmartFrame2dStyles = oRADDocument.SmartFrame2dStyles;
                        try
                        {
                            // Looks the style up by name, or by the stored index when no name is
                            // set. After a rename through the Name setter the stored name already
                            // holds the new value, so this lookup still matches the renamed style.
                            m_oComSmartFrame2dStyle = (m_sStyleName != null) ? oSmartFrame2dStyles.get__Item( m_sStyleName )
                                : (ValnovexPDS.SmartFrame2dStyle)oSmartFrame2dStyles.get_Item( m_iIndex );
                        }
                        catch
                        {
                        	// A failed lookup is logged but not rethrown. The field stays null, so
                        	// the null check after the outer try block reports it as
                        	// Rad2dInvalidComObject.
                        	string sMsg = String.Format("Could not retrieve {0} from SmartFrame2dStyles collection", m_sStyleName);
                        	m_log.LogException(sMsg);
                        }

                        // Lowers the collection's runtime callable wrapper count; the count
                        // returned into i is not read.
                        int i = Marshal.ReleaseComObject(oSmartFrame2dStyles);
                    }
                }
                catch (System.Exception e)
                {
                    // A failure while resolving the document or the collection is logged with its
                    // full text and then thrown again, so the caller receives the same exception
                    // object.
                    m_log.LogException("GetComSmartFrame2dStyle failed" + e.ToString());
                    throw e;
                }

                // Guarantees that the getter either returns a non-null style or throws. Callers of
                // ComRadObject therefore never see null from it.
                if (m_oComSmartFrame2dStyle == null)
                {
                    throw new Rad2dInvalidComObject("GetComSmartFrame2dStyle failed", m_log);
                }

                return m_oComSmartFrame2dStyle;
            }
        }

        /// <summary>
        /// Releases COM SmartFrame2dStyle object
        /// </summary>
        internal void ReleaseComSmartFrame2dStyle()
        {
            // A second release is tolerated: it finds null, writes a mismatch message to the log
            // and returns without touching COM. The finally blocks below reach this branch
            // whenever ComRadObject itself threw, because nothing was acquired.
            if (m_oComSmartFrame2dStyle == null)
            {
                m_log.LogException("Calling ReleaseComSmartFrame2dStyle with null COM object.  objComSmartFrame2dStyle should not be null.");
                return;
            }

            // Marshal.ReleaseComObject decrements the reference count of the runtime callable
            // wrapper; the remaining count in i is ignored.
            int i = Marshal.ReleaseComObject(m_oComSmartFrame2dStyle);
            // Clearing the field is what lets the next ComRadObject call pass its precondition
            // check. Dispose also relies on the field being null.
            m_oComSmartFrame2dStyle = null;
            return;
        }

        /// <summary>
        /// Generic error handler
        /// </summary>
        /// <param name="e">The generated exception</param>
        private void HandleError(Exception e)
        {
            Type typCaught = e.GetType();
            if (m_bIsLogging)
                m_log.LogException(e.ToString());

            if (typCaught == typeof(Rad2dStalePointerException))
                throw e;

            if (typCaught == typeof(RAD2dNullReturned))
                throw e;

            throw new Rad2dException(e.Message);
        }
        #endregion
        #region Private

	/// <summary>
	/// Tells derived code whether this wrapper stands for behavior defaults. The flag has no setter
	/// and only the name-based constructor turns it on.
	/// </summary>
	protected bool ReadOnly
	{
	    get {return bReadOnly;}
	}
        #endregion

        #region public Methods

        #region public SmartFrame2dStyle Properties

         /// <summary>
        /// Returns the WrapperApplication object to which the document belongs
        /// </summary>
        public new WrapperApplication Application
        {   // Document_get_Application
            // Maps the COM application object back to its .NET wrapper through the shared wrapper
            // cache instead of creating a new WrapperApplication, so callers get the instance that
            // the cache already tracks.
            get
            {
                if (m_bIsLogging)
                   m_log.LogFunctionStart("SmartFrame2dStyle.Application", this, 1);
                
                WrapperApplication rv = null;
                ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;

                try
                {
                    oSmartFrame2dStyle = ComRadObject;
                    if (oSmartFrame2dStyle != null)
                    {
                        Object oApplication = oSmartFrame2dStyle.Application;
                        // GetWrappedObject looks up the wrapper for the COM object, and the result
                        // is cast to WrapperApplication; a null result becomes RAD2dNullReturned
                        // on the next lines.
                        rv = (WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oApplication);
                        if (rv == null)
                        {
                            throw new RAD2dNullReturned("Application is null", m_log);
                        }
                        // The release comes after the application wrapper has been found, so the
                        // field is back to null before logging and returning.
                        ReleaseComSmartFrame2dStyle();
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting SmartFrame2dStyle.Application");
                }
                // rv is logged exactly as it will be returned. If the lookup failed and the
                // handler let execution continue, both the logged value and the returned value are
                // null.
                if (m_bIsLogging) 
                {
                  m_log.LogParameter("Return", rv);
                  m_log.LogFunctionEnd("SmartFrame2dStyle.Application");
                }          
                return rv;
            }
        }

        /// <summary>
        /// Returns the behavior defaults style of the SmartFrame2dStyle
        /// </summary>
        public SmartFrame2dStyle BehaviorDefaults
        {
            // Returns a new read-only wrapper that refers to the behavior-defaults style by name,
            // not the COM object itself. Each access to the returned wrapper fetches that style
            // afresh from the document's collection, using the same acquire and release cycle as
            // here.
            get
            {
                if (m_bIsLogging)
                   m_log.LogFunctionStart("SmartFrame2dStyle.BehaviorDefaults", this, 1);
                
                SmartFrame2dStyle Default = null;
                object oBehaviorDefaults = null;

                ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;

                try
                {
                    oSmartFrame2dStyle = ComRadObject;
                    // Uses the name-based constructor. The new wrapper therefore carries this
                    // document's cache key and the defaults style's name read from _Name, and has
                    // ReadOnly set to true. The COM behavior-defaults object is used only to read
                    // that name.
                    var oDefaults = oSmartFrame2dStyle.BehaviorDefaults;
                    oBehaviorDefaults = oDefaults;
                    Default = new SmartFrame2dStyle( ParentDocument.DocumentCacheKey, ParentDocument, oDefaults._Name );
                    if( Default == null )
                    {
                        throw new RAD2dNullReturned("Null SmartFrame2dStyle returned", m_log);
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting SmartFrame2dStyle.Application");
                }
                finally
                {
                    if (oBehaviorDefaults != null)
                        Marshal.ReleaseComObject(oBehaviorDefaults);
                    ReleaseComSmartFrame2dStyle();
                }
                if (m_bIsLogging) 
                {
                  m_log.LogParameter("Return", Default);
                  m_log.LogFunctionEnd("SmartFrame2dStyle.BehaviorDefaults");
                }          
                return Default;
            }
        }

        /// <summary>
        /// Gets or sets color of border of SmartFrame2d
        /// </summary>        
        public System.Drawing.Color BorderColor
        {
           
	    // The COM property holds a Win32 color value, with red in the low byte, then green, then
	    // blue. The getter turns it into a System.Drawing.Color before returning.
	    get
	    {
                if (m_bIsLogging) 
                   m_log.LogFunctionStart("SmartFrame2dStyle.BorderColor",this, 1);
		
		int iBorderColor = 0;
		// Starts as the empty Color, which is what gets returned if the COM read does not complete
		// and execution continues past the handler.
		System.Drawing.Color BorderColor = new System.Drawing.Color();
		    
		    ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;
		    try
		    {
			oSmartFrame2dStyle = ComRadObject;
			iBorderColor = (int) oSmartFrame2dStyle.BorderColor;
			// ColorTranslator.FromWin32 reads red from bits 0 to 7, green from 8 to 15 and blue
			// from 16 to 23, and always sets alpha to 255. For the value 33023 (0x0080FF) it
			// returns R 255, G 128, B 0.
			BorderColor = System.Drawing.ColorTranslator.FromWin32( iBorderColor );
		    }
		    catch (Exception e)
		    {
			HandleRADError(e, "Error in getting SmartFrame2dStyle.BorderColor");
		    }
		    finally
		    {
			ReleaseComSmartFrame2dStyle();
		    }
		    if (m_bIsLogging) 
		    {
		      // Logs the color as its ARGB integer. A color read from COM therefore always shows
		      // alpha 255 in the top byte of the logged number.
		      m_log.LogParameter("Return",BorderColor.GetType().ToString(),BorderColor.ToArgb().ToString());
		      m_log.LogFunctionEnd("SmartFrame2dStyle.BorderColor");
		    }
		return BorderColor;
	    }
	    // Packs the incoming color into the blue-green-red layout that the COM property uses, the
	    // reverse of the conversion in the getter.
	    set
	    {
		if (m_bIsLogging) 
		{
		  m_log.LogFunctionStart("SmartFrame2dStyle.BorderColor",this, 1);
		  m_log.LogParameter("In", value.GetType().ToString(),value.ToArgb().ToString());
		}
		
		byte tempRed = value.R;
		byte tempGreen = value.G;
		byte tempBlue = value.B;

		// Blue goes into bits 16 to 23, green into bits 8 to 15 and red into bits 0 to 7. For R
		// 255, G 128, B 0 the packed value is 0x0080FF, which is 33023 in decimal.
		uint color = (((uint)tempBlue << 16) | ((uint)tempGreen << 8) | ((uint)tempRed));
		// Alpha never enters the packed value. Setting a translucent color and reading it back
		// therefore returns the same red, green and blue with alpha 255.
		color &= 0xffffff;	// only care about bottom 24 bits.  

		ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;

		try
		{

		    oSmartFrame2dStyle = ComRadObject;
		    // The packed value is cast to ColorConstants only to match the COM property's type.
		    // Any 24-bit RGB value is passed, not just named members of that enumeration.
		    oSmartFrame2dStyle.BorderColor = (ValnovexPDS.ColorConstants) color;
		    ReleaseComSmartFrame2dStyle();
		}
		catch(Exception e)
		{
		    HandleRADError(e, "Error in getting SmartFrame2dStyle.BorderColor");
		}
		if (m_bIsLogging) 
		  m_log.LogFunctionEnd("SmartFrame2dStyle.BorderColor");
	    }
         }
   
        /// <summary>
        /// Returns the name of the Border dash type for the SmartFrame2d
        /// </summary>
        public string BorderDashTypeName
        {
            // Passes the dash type name straight through from COM. A null name is logged and
            // returned as null.
            get
            {
                if (m_bIsLogging) 
                   m_log.LogFunctionStart("SmartFrame2dStyle.BorderDashTypeName",this, 0);

                string BorderDashTypeName = null;
                ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;
                try	
                {
                    oSmartFrame2dStyle = ComRadObject;
                    BorderDashTypeName = oSmartFrame2dStyle.BorderDashTypeName;
                    ReleaseComSmartFrame2dStyle();
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting SmartFrame2dStyle.BorderDashTypeName");
                }
                if (m_bIsLogging)
                {
                   m_log.LogParameter("Return","System.String",BorderDashTypeName);
                   m_log.LogFunctionEnd("SmartFrame2dStyle.BorderDashTypeName");
		}
                return BorderDashTypeName;
            }
             set
            {
                if (m_bIsLogging) 
                {
                  m_log.LogFunctionStart("SmartFrame2dStyle.BorderDashTypeName",this, 1);
                  m_log.LogParameter("In","System.String",value);
                }
                
                ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;
                try
                {
                    oSmartFrame2dStyle = ComRadObject;
                    // The name is handed to COM unchanged, and no check is made here first; a name
                    // that COM rejects surfaces as an exception passed to HandleRADError.
                    oSmartFrame2dStyle.BorderDashTypeName = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting SmartFrame2dStyle.BorderDashTypeName");
                }
                finally
                {
                    ReleaseComSmartFrame2dStyle();
                }
                if (m_bIsLogging)
                    m_log.LogFunctionEnd("SmartFrame2dStyle.BorderDashTypeName");
            }
        }
         

        /// <summary>
        /// Get and set the printed state for the SmartFrame2d Behavior
        /// </summary>
        public Boolean BorderPrinted
        {
            // Follows the same fetch, read and release sequence as the earlier getters. bRetVal
            // starts false, so false is returned if the read does not complete and the handler
            // lets execution continue.
            get
            {
                Boolean bRetVal = false;

                if (m_bIsLogging) 
                  m_log.LogFunctionStart("SmartFrame2dStyle.BorderPrinted", this, 0);

                ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;

                try	
                {
                    oSmartFrame2dStyle = ComRadObject;
                    bRetVal = oSmartFrame2dStyle.BorderPrinted;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting SmartFrame2dStyle.BorderPrinted");
                }
                finally
                {
                    ReleaseComSmartFrame2dStyle();
                }
                if (m_bIsLogging)
                {
                   m_log.LogParameter("Return", "System.Boolean", bRetVal.ToString() );
                   m_log.LogFunctionEnd("PointStyles.BorderPrinted");
                }
                return bRetVal;
            }
            set
            {
                if (m_bIsLogging) 
                {
                    m_log.LogFunctionStart("SmartFrame2dStyle.BorderPrinted", this, 1);
                    m_log.LogParameter("In","System.Boolean", value.ToString() );
                }

                ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;

                try
                {
                    oSmartFrame2dStyle = ComRadObject;
                    // Writes the flag on the shared style. Every frame linked to this style sees
                    // the change, not just one frame.
                    oSmartFrame2dStyle.BorderPrinted = value;
                    ReleaseComSmartFrame2dStyle();
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting SmartFrame2dStyle.BorderPrinted");
                }
                if (m_bIsLogging) 
                    m_log.LogFunctionEnd("PointStyles.BorderPrinted");
             }
        }

        /// <summary>
        /// Get or Set the visible state of the SmartFrame2d Border Behavior
        /// </summary>
        public Boolean BorderVisible
        {
            // From here on, getters and setters release in a finally block. The field returns to
            // null whether or not the COM call throws, so the next property access can acquire
            // again.
            get
            {
                Boolean bRetVal=false;

                if (m_bIsLogging) 
                   m_log.LogFunctionStart("SmartFrame2dStyle.BorderVisible",this, 1);
                
                ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;

                try	
                {
                    oSmartFrame2dStyle = ComRadObject;
                    bRetVal = oSmartFrame2dStyle.BorderVisible;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting SmartFrame2dStyle.BorderVisible");
                }
                finally
                {
                	// Runs after the catch. Even if HandleRADError throws, the release and the
                	// closing log lines happen before the exception leaves the getter.
                	ReleaseComSmartFrame2dStyle();
			if( m_bIsLogging )
			{
				m_log.LogParameter("System.Boolean", "System.Boolean", bRetVal.ToString() );
				m_log.LogFunctionEnd("SmartFrame2dStyle.BorderVisible");
			}
		}
                return bRetVal;
            }
            set
            {
                if (m_bIsLogging) 
                {
                  m_log.LogFunctionStart("SmartFrame2dStyle.BorderVisible",this, 1);
                  m_log.LogParameter("In","System.Boolean", value.ToString() );
                }
                
                ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;

                try	
                {
                    oSmartFrame2dStyle = ComRadObject;
                    // Sets the visibility flag on the style object; the finally block below clears
                    // the held reference afterwards.
                    oSmartFrame2dStyle.BorderVisible = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting SmartFrame2dStyle.BorderVisible");
                }
                finally
                {
                	ReleaseComSmartFrame2dStyle();
                	if (m_bIsLogging)
                    	   m_log.LogFunctionEnd("SmartFrame2dStyle.BorderVisible");
                }
            }
        }

        /// <summary>
        /// Returns Border width in mm
        /// </summary>
        public double BorderWidth
        {
            // Returns the COM width unchanged; no unit conversion is applied on this side.
            get
            {
                if (m_bIsLogging) 
                   m_log.LogFunctionStart("SmartFrame2dStyle.BorderWidth", this, 1);
                
                 ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;

                double dRetVal = 0.0;
                try	
                {
                    oSmartFrame2dStyle = ComRadObject;
                    dRetVal = oSmartFrame2dStyle.BorderWidth;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting SmartFrame2dStyle.BorderWidth");
                }
                finally
                {
                	// If ComRadObject itself threw, nothing was acquired. This call then finds a
                	// null field, logs its mismatch message and returns, so the original error is
                	// still what reaches the caller.
                	ReleaseComSmartFrame2dStyle();
                	if (m_bIsLogging)
                	{
                	   m_log.LogParameter("Return", "System.Double", dRetVal.ToString());
                	   m_log.LogFunctionEnd("SmartFrame2dStyle.BorderWidth");
                	}
        	}
        	return dRetVal;
            }
            set
            {
                if (m_bIsLogging) 
                {
                   m_log.LogFunctionStart("SmartFrame2dStyle.BorderWidth", this, 1);
                   m_log.LogParameter("In", "System.Double", value.ToString());
                }
                
                ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;
                try	
                {
                    oSmartFrame2dStyle = ComRadObject;
                    // The width goes to COM without a range check. Zero, negative or very large
                    // values are left to the COM object to accept or reject.
                    oSmartFrame2dStyle.BorderWidth = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting SmartFrame2dStyle.BorderWidth");
                }
                finally
                {
                	ReleaseComSmartFrame2dStyle();
                	if (m_bIsLogging) 
                	   m_log.LogFunctionEnd("SmartFrame2dStyle.BorderWidth");
        	}
            }
         }

        /// <summary>
        /// Get and set the visible state of the SmartFrame2d Contents
        /// </summary>
        public Boolean ContentsVisible
        {
            // Reads whether the frame's contents are shown. This is separate from BorderVisible,
            // so the contents and the border can be hidden independently.
            get
            {
                if (m_bIsLogging) 
                   m_log.LogFunctionStart("SmartFrame2dStyle.ContentsVisible",this, 1);
                
                Boolean bRetVal = false;
                 ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;

                try	
                {
                    oSmartFrame2dStyle = ComRadObject;
                    bRetVal = oSmartFrame2dStyle.ContentsVisible;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting SmartFrame2dStyle.ContentsVisible");
                }
                finally
                {
                	ReleaseComSmartFrame2dStyle();
                	if (m_bIsLogging)
                	{
                	   m_log.LogParameter("Return", "System.Boolean", bRetVal.ToString() );
                	   m_log.LogFunctionEnd("SmartFrame2dStyle.ContentsVisible");
                	}
        	}
        	return bRetVal;
            }
            set
            {
                if (m_bIsLogging) 
                {
                   m_log.LogFunctionStart("SmartFrame2dStyle.ContentsVisible",this, 1);
                   m_log.LogParameter("In", "System.Boolean", value.ToString() );
                }
                
                ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;
                try	
                {
                    oSmartFrame2dStyle = ComRadObject;
                    // Writes the flag; the finally block releases the COM style whether or not the
                    // assignment throws.
                    oSmartFrame2dStyle.ContentsVisible = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting SmartFrame2dStyle.ContentsVisible");
                }
                finally
                {
                	ReleaseComSmartFrame2dStyle();
                	if (m_bIsLogging) 
                	   m_log.LogFunctionEnd("SmartFrame2dStyle.ContentsVisible");
        	}
            }
        }
        
        /// <summary>
        /// Gets and Sets the bottom crop of the SmartFrame2d
        /// </summary>
        public double CropBottom
        {
            // Each crop side is a separate property with its own full cycle. Reading or setting
            // all four sides costs four lookups through the document's collection, one per access.
            get 
            {
                if (m_bIsLogging) 
                   m_log.LogFunctionStart("SmartFrame2dStyle.CropBottom", this, 1);
                
                // 0.0 is the value returned when the COM read does not complete and execution
                // continues past the handler. Callers cannot tell it apart from a real zero crop.
                double dRetVal = 0.0;
                ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;
                try	
                {
                    oSmartFrame2dStyle = ComRadObject;
                    dRetVal = oSmartFrame2dStyle.CropBottom;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting SmartFrame2dStyle.CropBottom");
                }
                finally
                {
                	ReleaseComSmartFrame2dStyle();
                	if (m_bIsLogging)
                	{
                	   m_log.LogParameter("Return", "System.Double", dRetVal.ToString() );
                	   m_log.LogFunctionEnd("SmartFrame2dStyle.CropBottom");
                	}
        	}
        	return dRetVal;
            }
            // Writes the bottom crop as given; no conversion or clamping happens on this side.
            set
            {
		    if (m_bIsLogging) 
		    {
			m_log.LogFunctionStart("SmartFrame2dStyle.CropBottom", this, 1);
			m_log.LogParameter("In", "System.Double", value.ToString() );
		    }
		    
		    ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;
		    try	
		    {
			oSmartFrame2dStyle = ComRadObject;
			oSmartFrame2dStyle.CropBottom = value;
		    }
		    catch (Exception e)
		    {
			    HandleRADError(e, "Error in getting SmartFrame2dStyle.CropBottom");
		    }
		    finally
		    {
			    ReleaseComSmartFrame2dStyle();
			    if (m_bIsLogging) 
				m_log.LogFunctionEnd("SmartFrame2dStyle.CropBottom");
		    }
            }
        }

        /// <summary>
        /// Gets and Sets the left crop of the SmartFrame2d
        /// </summary>
        public double CropLeft
        {
            // Same cycle as CropBottom, applied to the left side.
            get
            {
                if (m_bIsLogging) 
                   m_log.LogFunctionStart("SmartFrame2dStyle.CropLeft", this, 1);
               
               double dRetVal = 0.0; 
               ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;
                try	
                {
                    oSmartFrame2dStyle = ComRadObject;
                    dRetVal = oSmartFrame2dStyle.CropLeft;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting SmartFrame2dStyle.CropLeft");
                }
                finally
                {
                	ReleaseComSmartFrame2dStyle();
                	if(m_bIsLogging) 
                	{
                	   m_log.LogParameter("Return", "System.Double", dRetVal.ToString() );
                	   m_log.LogFunctionEnd("SmartFrame2dStyle.CropLeft");
                	}
        	}
        	return dRetVal;
            }
            set
            {
                if (m_bIsLogging) 
                {
                  m_log.LogFunctionStart("SmartFrame2dStyle.CropLeft", this, 1);
                  m_log.LogParameter("In", "System.Double", value.ToString() );
                }
                
                ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;
                try	
                {
                    oSmartFrame2dStyle = ComRadObject;
                    // The left crop is passed through unchanged, like the other three sides.
                    oSmartFrame2dStyle.CropLeft = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting SmartFrame2dStyle.CropLeft");
                }
                finally
                {
                	ReleaseComSmartFrame2dStyle();
                	if (m_bIsLogging) 
                	   m_log.LogFunctionEnd("SmartFrame2dStyle.CropLeft");
        	}
            }
        }

        /// <summary>
        /// Gets and Sets the Right crop of the SmartFrame2d
        /// </summary>
        public double CropRight
        {
            // Same cycle as CropBottom, applied to the right side.
            get
            {
                if (m_bIsLogging) 
                   m_log.LogFunctionStart("SmartFrame2dStyle.CropRight", this, 1);
                
                 ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;
                double dRetVal = 0.0;
                try	
                {
                    oSmartFrame2dStyle = ComRadObject;
                    dRetVal = oSmartFrame2dStyle.CropRight;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting SmartFrame2dStyle.CropRight");
                }
                finally
                {
                	ReleaseComSmartFrame2dStyle();
                	if (m_bIsLogging)
                	{
                	   m_log.LogParameter("Return", "System.Double", dRetVal.ToString() );
                	   m_log.LogFunctionEnd("SmartFrame2dStyle.CropRight");
                	}
        	}
        	return dRetVal;
            }
            set
            {
                if (m_bIsLogging) 
                {
                   m_log.LogFunctionStart("SmartFrame2dStyle.CropRight", this, 1);
                   m_log.LogParameter("In", "System.Double", value.ToString() );
                }
                
                ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;
                try	
                {
                    oSmartFrame2dStyle = ComRadObject;
                    oSmartFrame2dStyle.CropRight = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting SmartFrame2dStyle.CropRight");
                }
                finally
                {
                	ReleaseComSmartFrame2dStyle();
                	if (m_bIsLogging) 
                	   m_log.LogFunctionEnd("SmartFrame2dStyle.CropRight");
        	}
            }
        }

        /// <summary>
        /// Gets and Sets the Top crop of the SmartFrame2d
        /// </summary>
        public double CropTop
        {
            // Same cycle as CropBottom, applied to the top side.
            get
            {
                if (m_bIsLogging) 
                   m_log.LogFunctionStart("SmartFrame2dStyle.CropTop", this, 1);
                
               ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;
                double dRetVal = 0.0;
                try	
                {
                    oSmartFrame2dStyle = ComRadObject;
                    dRetVal = oSmartFrame2dStyle.CropTop;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting SmartFrame2dStyle.CropTop");
                }
                finally
                {
                	ReleaseComSmartFrame2dStyle();
                	if (m_bIsLogging)
                	{
                	   m_log.LogParameter("Return", "System.Double", dRetVal.ToString() );
                	   m_log.LogFunctionEnd("SmartFrame2dStyle.CropTop");
                	}
        	}
        	return dRetVal;
            }
            set
            {
                if (m_bIsLogging) 
                {
                   m_log.LogFunctionStart("SmartFrame2dStyle.CropTop", this, 1);
                   m_log.LogParameter("In", "System.Double", value.ToString() );
                }
                
                ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;
                try	
                {
                    oSmartFrame2dStyle = ComRadObject;
                    // Writing one side leaves the other three untouched; each setter changes
                    // exactly one COM property.
                    oSmartFrame2dStyle.CropTop = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting SmartFrame2dStyle.CropTop");
                }
                finally
                {
                	ReleaseComSmartFrame2dStyle();
                	if (m_bIsLogging) 
                	   m_log.LogFunctionEnd("SmartFrame2dStyle.CropTop");
        	}
            }
        }

        /// <summary>
        /// Get and set crop by handle permission for the SmartFrame2d
        /// </summary>
        public Boolean CropByHandleAllowed
        {
            // The permission flags that follow (crop by handle, object dimensions, frame
            // dimensions, panning, move, rotate, scale) are independent booleans on the COM style.
            // Each read or write repeats the whole acquire and release cycle.
            get
            {
                if (m_bIsLogging) 
                   m_log.LogFunctionStart("SmartFrame2dStyle.CropByHandleAllowed", this, 1);
                
                Boolean bRetVal = false;

                ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;
                try	
                {
                    oSmartFrame2dStyle = ComRadObject;
                    bRetVal = oSmartFrame2dStyle.CropByHandleAllowed;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting SmartFrame2dStyle.CropByHandleAllowed");
                }
                finally
                {
                	ReleaseComSmartFrame2dStyle();
                	if (m_bIsLogging)
                	{
                	   m_log.LogParameter("Return", "System.Boolean", bRetVal.ToString() );
                	   m_log.LogFunctionEnd("SmartFrame2dStyle.CropByHandleAllowed");
                	}
        	}
        	return bRetVal;
            }
            set
            {
		    if (m_bIsLogging) 
		    {
			m_log.LogFunctionStart("SmartFrame2dStyle.CropByHandleAllowed", this, 1);
			// The incoming boolean is logged as a string type name, while the value is written to
			// COM as a boolean below.
			m_log.LogParameter("In", "System.String", value.ToString() );
		    }
		    
		    ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;
		    try	
		    {
			oSmartFrame2dStyle = ComRadObject;
			oSmartFrame2dStyle.CropByHandleAllowed = value;
		    }
		    catch (Exception e)
		    {
			    HandleRADError(e, "Error in getting SmartFrame2dStyle.CropByHandleAllowed");
		    }
		    finally
		    {
			    ReleaseComSmartFrame2dStyle();
			    if (m_bIsLogging) 
				m_log.LogFunctionEnd("SmartFrame2dStyle.CropByHandleAllowed");
		    }
            }
        }

	    /// <summary>
	    /// Get and set crop by object permissions for the SmartFrame2d
	    /// </summary>
	    public Boolean CropByObjectDimensionsAllowed
	    {
		// Reads the permission to crop by object dimensions; false is returned if the read does
		// not complete.
		get
		{
		    if (m_bIsLogging) 
		       m_log.LogFunctionStart("SmartFrame2dStyle.CropByObjectDimensionsAllowed", this, 1);

		    Boolean bRetVal = false;

		    ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;
		    try	
		    {
			oSmartFrame2dStyle = ComRadObject;
			bRetVal = oSmartFrame2dStyle.CropByObjectDimensionsAllowed;
		    }
		    catch (Exception e)
		    {
			HandleRADError(e, "Error in getting SmartFrame2dStyle.CropByObjectDimensionsAllowed");
		    }
		    finally
		    {
			ReleaseComSmartFrame2dStyle();
			if (m_bIsLogging)
			{
			   m_log.LogParameter("Return", "System.Boolean", bRetVal.ToString() );
			   m_log.LogFunctionEnd("SmartFrame2dStyle.CropByObjectDimensionsAllowed");
			}
	    	    }
	    	    return bRetVal;
		}
		set
		{
		    if (m_bIsLogging) 
		    {
			m_log.LogFunctionStart("SmartFrame2dStyle.CropByObjectDimensionsAllowed", this, 1);
			m_log.LogParameter("In", "System.Boolean", value.ToString() );
		    }
		    
		    ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;
		    try	
		    {
			oSmartFrame2dStyle = ComRadObject;
			oSmartFrame2dStyle.CropByObjectDimensionsAllowed = value;
		    }
		    catch (Exception e)
		    {
			    HandleRADError(e, "Error in getting SmartFrame2dStyle.CropByObjectDimensionsAllowed");
		    }
		    finally
		    {
			    ReleaseComSmartFrame2dStyle();
			    if (m_bIsLogging) 
				m_log.LogFunctionEnd("SmartFrame2dStyle.CropByObjectDimensionsAllowed");
		    }
		}
	    }

	    /// <summary>
	    /// Get and set crop by frame permission for the SmartFrame2d
	    /// </summary>
	    public Boolean CropByFrameDimensionsAllowed
	    {
		// Reads the permission to crop by frame dimensions, a separate COM flag from the
		// object-dimensions permission above.
		get
		{
		    if (m_bIsLogging) 
		       m_log.LogFunctionStart("SmartFrame2dStyle.CropByFrameDimensionsAllowed", this, 1);

		    Boolean bRetVal = false;

		    ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;
		    try	
		    {
			oSmartFrame2dStyle = ComRadObject;
			bRetVal = oSmartFrame2dStyle.CropByFrameDimensionsAllowed;
		    }
		    catch (Exception e)
		    {
			HandleRADError(e, "Error in getting SmartFrame2dStyle.CropByFrameDimensionsAllowed");
		    }
		    finally
		    {
			ReleaseComSmartFrame2dStyle();
			if (m_bIsLogging)
			{
			   m_log.LogParameter("Return", "System.Boolean", bRetVal.ToString() );
			   m_log.LogFunctionEnd("SmartFrame2dStyle.CropByFrameDimensionsAllowed");
			}
	    	    }
	    	    return bRetVal;
		}
		set
		{
		    if (m_bIsLogging) 
		    {
			m_log.LogFunctionStart("SmartFrame2dStyle.CropByFrameDimensionsAllowed", this, 1);
			m_log.LogParameter("In", "System.Boolean", value.ToString() );
		    }
		    
		    ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;
		    try	
		    {
			oSmartFrame2dStyle = ComRadObject;
			oSmartFrame2dStyle.CropByFrameDimensionsAllowed = value;
		    }
		    catch (Exception e)
		    {
			    HandleRADError(e, "Error in getting SmartFrame2dStyle.CropByFrameDimensionsAllowed");
		    }
		    finally
		    {
			    ReleaseComSmartFrame2dStyle();
			    if (m_bIsLogging) 
				m_log.LogFunctionEnd("SmartFrame2dStyle.CropByFrameDimensionsAllowed");
		    }
		}
	    }

        /// <summary>
        /// Get and set dynamic panning permission for the SmartFrame2d
        /// </summary>
        public Boolean DynamicPanningAllowed
        {
            // Reads the dynamic panning permission straight from the COM style.
            get
            {
                if (m_bIsLogging) 
                   m_log.LogFunctionStart("SmartFrame2dStyle.DynamicPanningAllowed", this, 1);
                
                Boolean bRetVal = false;
                ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;
                try	
                {
                    oSmartFrame2dStyle = ComRadObject;
                    bRetVal = oSmartFrame2dStyle.DynamicPanningAllowed;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting SmartFrame2dStyle.DynamicPanningAllowed");
                }
                finally
                {
                	ReleaseComSmartFrame2dStyle();
                	if (m_bIsLogging)
                	{ 
                	   m_log.LogParameter("Return", "System.Boolean", bRetVal.ToString() );
                	   m_log.LogFunctionEnd("SmartFrame2dStyle.DynamicPanningAllowed");
                	}
        	}
        	return bRetVal;
            }
            set
            {
                if (m_bIsLogging) 
                {
                   m_log.LogFunctionStart("SmartFrame2dStyle.DynamicPanningAllowed", this, 1);
                   m_log.LogParameter("In", "System.Boolean", value.ToString() );
                }
                
                ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;
                try	
                {
                    oSmartFrame2dStyle = ComRadObject;
                    oSmartFrame2dStyle.DynamicPanningAllowed = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting SmartFrame2dStyle.DynamicPanningAllowed");
                }
                finally
                {
                	ReleaseComSmartFrame2dStyle();
                	if (m_bIsLogging) 
                	   m_log.LogFunctionEnd("SmartFrame2dStyle.DynamicPanningAllowed");
        	}
            }
        }

        /// <summary>
        /// Returns the SmartFrame Frame Behavior Defaults
        /// </summary>
        public SmartFrame2dStyle FrameDefaults
        {  
            // Builds its result exactly like BehaviorDefaults, from the name of the COM
            // behavior-defaults style. Both properties therefore return wrappers that look up the
            // same style.
            get
            {   
                if (m_bIsLogging) 
                   m_log.LogFunctionStart("SmartFrame2dStyle.FrameDefaults", this, 1);
                
                ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;
		    	SmartFrame2dStyle	FrameDefaults = null;

                try	
                {
                	oSmartFrame2dStyle = ComRadObject;
        			// The wrapper is created while this style's reference is still held; the
        			// finally block releases it once the name has been read.
        			FrameDefaults = new SmartFrame2dStyle( ParentDocument.DocumentCacheKey, ParentDocument, oSmartFrame2dStyle.BehaviorDefaults._Name );
                    if( FrameDefaults == null )
                    {
                        throw new RAD2dNullReturned("Null SmartFrame2dStyle returned", m_log);
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting SmartFrame2dStyle.FrameDefaults");
                }
                finally
                {
                	ReleaseComSmartFrame2dStyle();
                	if (m_bIsLogging)
                	{
                	   m_log.LogParameter("Return", FrameDefaults );
                	   m_log.LogFunctionEnd("SmartFrame2dStyle.FrameDefaults");
                	}
        	}
        	return FrameDefaults;
            }
        }
        #endregion
        #region SmartFrame2dStyle Methods

        /// <summary>
        /// Returns the current origin (x, y) of the SmartFrame2dStyle
        /// </summary>
        /// <param name="x">SmartFrame2dStyle object origin X</param>
        /// <param name="y">SmartFrame2dStyle object origin Y </param>
        public void GetOrigin(ref double x, ref double y)
        {
             // x and y are passed by reference straight into the COM call, which writes the origin
             // into the caller's variables. The values logged at the start are the incoming ones,
             // and the results are not logged.
             if (m_bIsLogging) 
             {
              m_log.LogFunctionStart("SmartFrame2dStyle.SmartFrame2d", this, 2 );
              m_log.LogParameter("Ref", "System.Double", x.ToString() );
              m_log.LogParameter("Ref", "System.Double", y.ToString() );
	     }
            
	    ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;
            try	
            {
            	oSmartFrame2dStyle = ComRadObject;
                // The ref parameters go directly to COM, so the values come back in the caller's
                // own variables without a copy kept here.
                oSmartFrame2dStyle.GetOrigin(ref x, ref y);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in getting SmartFrame2dStyle.GetOrigin");
            }
            finally
            {
            	ReleaseComSmartFrame2dStyle();
            	if (m_bIsLogging)
            	   m_log.LogFunctionEnd("SmartFrame2dStyle.SmartFrame2d");
            }
        }

        /// <summary>
        /// Get or set the connection state of the SmartFrame2d link to the SmartFrame2dStyle. 
	    /// If IsLinkPublic returns True, then this style can be used as a template to be selected in the Copy or Paste operations
        /// </summary>
        public Boolean IsLinkPublic
        {
            // Reads the flag that controls whether this style is offered as a template in copy and
            // paste; the value comes straight from COM.
            get
            {
                if (m_bIsLogging) 
                   m_log.LogFunctionStart("SmartFrame2dStyle.IsLinkPublic", this, 1);
                
                Boolean bRetVal = false;
                ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;
                try	
                {
                    oSmartFrame2dStyle = ComRadObject;
                    bRetVal = oSmartFrame2dStyle.IsLinkPublic;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting SmartFrame2dStyle.IsLinkPublic");
                }
                finally
                {
                	ReleaseComSmartFrame2dStyle();
                	if (m_bIsLogging)
                	{
                	   m_log.LogParameter("Return", "System.Boolean", bRetVal.ToString() );
                	   m_log.LogFunctionEnd("SmartFrame2dStyle.IsLinkPublic");
                	}
                }
        		return bRetVal;
            }
            set
            {
                if (m_bIsLogging) 
                {
                   m_log.LogFunctionStart("SmartFrame2dStyle.IsLinkPublic", this, 1);
                   m_log.LogParameter("In", "System.Boolean", value.ToString() );
                }
                
                ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;
                try	
                {
                    oSmartFrame2dStyle = ComRadObject;
                    // Changing the flag affects the shared style, so it applies wherever this
                    // style is offered, not to a single frame.
                    oSmartFrame2dStyle.IsLinkPublic = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting SmartFrame2dStyle.IsLinkPublic");
                }
                finally
                {
                    ReleaseComSmartFrame2dStyle();
                    if (m_bIsLogging)
                       m_log.LogFunctionEnd("SmartFrame2dStyle.IsLinkPublic");
		}
            }
        }

        /// <summary>
        /// Returns or sets the locate children flag
        /// </summary>
        public Boolean LocateChildren
        {
            // Reads the locate-children flag from the COM style, returning false if the read does
            // not complete.
            get
            {
                if (m_bIsLogging) 
                   m_log.LogFunctionStart("SmartFrame2dStyle.LocateChildren", this, 1);
                
                Boolean bRetVal = false;
                ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;
                try	
                {
                    oSmartFrame2dStyle = ComRadObject;
                    bRetVal = oSmartFrame2dStyle.LocateChildren;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting SmartFrame2dStyle.LocateChildren");
                }
                finally
                {
                	ReleaseComSmartFrame2dStyle();
                	if (m_bIsLogging)
                	{
                       m_log.LogParameter("Return", "System.Boolean", bRetVal.ToString() );
                       m_log.LogFunctionEnd("SmartFrame2dStyle.LocateChildren");
                	}
		}
                return bRetVal;
            }
            set
            {
                if (m_bIsLogging) 
                {
                   m_log.LogFunctionStart("SmartFrame2dStyle.LocateChildren", this, 1);
                   m_log.LogParameter("In", "System.Boolean", value.ToString() );
                }
                
                ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;
                try	
                {
                    oSmartFrame2dStyle = ComRadObject;
                    oSmartFrame2dStyle.LocateChildren = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting SmartFrame2dStyle.LocateChildren");
                }
                finally
                {
                	ReleaseComSmartFrame2dStyle();
                	if (m_bIsLogging)
                	   m_log.LogFunctionEnd("SmartFrame2dStyle.LocateChildren");
		}
            }
        }

        /// <summary>
        /// Gets or sets the margin to allow for growth or shrink of the contents
        /// </summary>
        public double Margin
        {
            // Returns the COM margin unchanged; rv stays 0.0 if the read does not complete.
            get
            {
                if (m_bIsLogging) 
                   m_log.LogFunctionStart("SmartFrame2dStyle.Margin", this, 1);
                
                ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;
                double rv = 0.0;

                try	
                {
                    oSmartFrame2dStyle = ComRadObject;
                    rv = oSmartFrame2dStyle.Margin;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting SmartFrame2dStyle.Margin");
                }
                finally
                {
                	ReleaseComSmartFrame2dStyle();
                	if (m_bIsLogging)
                	{
                	   m_log.LogParameter("Return", "System.Double", rv.ToString() );
                	   m_log.LogFunctionEnd("SmartFrame2dStyle.Margin");
                	}
        	}
        	return rv;
            }
            set
            {
                if (m_bIsLogging) 
                {
                   m_log.LogFunctionStart("SmartFrame2dStyle.Margin", this, 1);
                   m_log.LogParameter("In", "System.Double", value.ToString() );
                }
                
                ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;
                try	
                {
                    oSmartFrame2dStyle = ComRadObject;
                    // The margin is passed through without a range check.
                    oSmartFrame2dStyle.Margin = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting SmartFrame2dStyle.Margin");
                }
                finally
                {
                	ReleaseComSmartFrame2dStyle();
                	if (m_bIsLogging) 
                	   m_log.LogFunctionEnd("SmartFrame2dStyle.Margin");
		}
            }
        }

        /// <summary>
        /// SmartFrame2dStyle_get_MoveByDragAllowed
        /// </summary>
        public Boolean MoveByDragAllowed
        {
            // Reads the drag-move permission; each call repeats the full acquire and release
            // cycle.
            get
            {
                if (m_bIsLogging) 
                   m_log.LogFunctionStart("SmartFrame2dStyle.MoveByDragAllowed", this, 1);
                
                Boolean bRetVal = false;
                
                ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;
                try	
                {
                    oSmartFrame2dStyle = ComRadObject;
                    bRetVal = oSmartFrame2dStyle.MoveByDragAllowed;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting SmartFrame2dStyle.MoveByDragAllowed");
                }
                finally
                {
                	ReleaseComSmartFrame2dStyle();
                	if (m_bIsLogging)
                	{
                	   m_log.LogParameter("Return", "System.Boolean", bRetVal.ToString() );
                	   m_log.LogFunctionEnd("SmartFrame2dStyle.MoveByDragAllowed");
                	}
			}
                return bRetVal;
            }
            set
            {
                if (m_bIsLogging) 
                {
                   m_log.LogFunctionStart("SmartFrame2dStyle.MoveByDragAllowed", this, 1);
                   m_log.LogParameter("In", "System.Boolean", value.ToString() );
                }
                
                ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;
                try	
                {
                    oSmartFrame2dStyle = ComRadObject;
                    oSmartFrame2dStyle.MoveByDragAllowed = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting SmartFrame2dStyle.MoveByDragAllowed");
                }
                finally
                {
                	ReleaseComSmartFrame2dStyle();
                	if (m_bIsLogging) 
                	   m_log.LogFunctionEnd("SmartFrame2dStyle.MoveByDragAllowed");
				}
            }
        }

        /// <summary>
        /// Gets the permission level for moving by offset
        /// </summary>
	    public Boolean MoveByOffsetAllowed
	    {
		    // Reads the move-by-offset permission, a separate COM flag from MoveByDragAllowed.
		    get
		    {
			    if (m_bIsLogging) 
				m_log.LogFunctionStart("SmartFrame2dStyle.MoveByDragAllowed", this, 1);

			    Boolean bRetVal = false;
			    ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;
			    try	
			    {
				oSmartFrame2dStyle = ComRadObject;
				bRetVal = oSmartFrame2dStyle.MoveByOffsetAllowed;

			    }
			    catch (Exception e)
			    {
				HandleRADError(e, "Error in getting SmartFrame2dStyle.MoveByOffsetAllowed");
			    }
			    finally
			    {
				ReleaseComSmartFrame2dStyle();
				if (m_bIsLogging)
				{
				   m_log.LogParameter("Return", "System.Boolean", bRetVal.ToString() );
				   m_log.LogFunctionEnd("SmartFrame2dStyle.MoveByDragAllowed");
				}
                }
                return bRetVal;
            }
            set
            {
                if (m_bIsLogging) 
                {
                   m_log.LogFunctionStart("SmartFrame2dStyle.MoveByDragAllowed", this, 1);
                   m_log.LogParameter("In", "System.Boolean", value.ToString() );
                }
                
                ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;
                try	
                {
                    oSmartFrame2dStyle = ComRadObject;
                    oSmartFrame2dStyle.MoveByOffsetAllowed = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting SmartFrame2dStyle.MoveByOffsetAllowed");
                }
                finally
                {
                	ReleaseComSmartFrame2dStyle();
                	if (m_bIsLogging) 
                	   m_log.LogFunctionEnd("SmartFrame2dStyle.MoveByDragAllowed");
				}
            }
        }
        
	    /// <summary>
	    /// Returns or sets the name of the style
	    /// </summary>
        public string Name
	    {
		// Reads the name through the COM _Name member. StyleName below reads the same member, so
		// the two getters return the same text.
		get
		{
		    if (m_bIsLogging) 
		       m_log.LogFunctionStart("SmartFrame2dStyle.Name", this, 1);

		    string sStyleName = null; 

		    ValnovexPDS.SmartFrame2dStyle	oSmartFrame2dStyle = null;
		    try	
		    {
			    oSmartFrame2dStyle = ComRadObject;
			    // The name read here does not update m_sStyleName; only the setter changes the
			    // stored lookup key.
			    sStyleName = oSmartFrame2dStyle._Name;
		    }
		    catch (Exception e)
		    {
			HandleRADError(e, "Error in getting SmartFrame2dStyle.Name");
		    }
		    finally
		    {
			    ReleaseComSmartFrame2dStyle();
			    if (m_bIsLogging)
			    {
				    m_log.LogParameter("Return", "System.String", sStyleName);
				    m_log.LogFunctionEnd("SmartFrame2dStyle.Name");
			    }
		    }
		    return sStyleName;
		}
		// Renames the style in COM and then updates the stored lookup key to match.
		set
		{
			if (m_bIsLogging) 
			{
				m_log.LogFunctionStart("SmartFrame2dStyle.Name", this, 1);
				m_log.LogParameter("In", "System.String", value.ToString() );
			}

			ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;
			try	
			{
				oSmartFrame2dStyle = ComRadObject;
				oSmartFrame2dStyle.Name = value;
				// The key is updated only after the COM rename has succeeded. If the COM
				// assignment throws, this line is skipped and the stored name still matches the
				// style's actual name. Without this step, the next ComRadObject call would search
				// for the old name and throw Rad2dInvalidComObject.
				m_sStyleName = value;
			}
			catch (Exception e)
			{
				HandleRADError(e, "Error in getting SmartFrame2dStyle.Name");
			}
			finally
			{
				ReleaseComSmartFrame2dStyle();
				if (m_bIsLogging)
				   m_log.LogFunctionEnd("SmartFrame2dStyle.Name");
			}
		}
	    }

	    /// <summary>
	    /// Returns or sets the non proportional scaling for the SmartFrame2d
	    /// </summary>
		public Boolean NonProportionalScalingAllowed
		{
			// Reads the permission for non-proportional scaling directly from COM.
			get
			{
			    if (m_bIsLogging) 
				m_log.LogFunctionStart("SmartFrame2dStyle.NonProportionalScalingAllowed", this, 1);

			    Boolean bRetVal = false;
			    ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;
			    try	
			    {
				    oSmartFrame2dStyle = ComRadObject;
				    bRetVal = oSmartFrame2dStyle.NonProportionalScalingAllowed;
			    }
			    catch (Exception e)
			    {
				HandleRADError(e, "Error in getting SmartFrame2dStyle.NonProportionalScalingAllowed");
			    }
			    finally
			    {
				    ReleaseComSmartFrame2dStyle();
				    if (m_bIsLogging)
				    {
					    m_log.LogParameter("Return", "System.Boolean", bRetVal.ToString() );
					    m_log.LogFunctionEnd("SmartFrame2dStyle.NonProportionalScalingAllowed");
				    }
				}
			    return bRetVal;
			}
			set
			{
			    if (m_bIsLogging) 
			    {
				m_log.LogFunctionStart("SmartFrame2dStyle.NonProportionalScalingAllowed", this, 1);
				m_log.LogParameter("In", "System.Boolean", value.ToString() );
			    }

			    ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;
			    try	
			    {
				oSmartFrame2dStyle = ComRadObject;
				oSmartFrame2dStyle.NonProportionalScalingAllowed = value;
			    }
			    catch (Exception e)
			    {
				    HandleRADError(e, "Error in getting SmartFrame2dStyle.NonProportionalScalingAllowed");
			    }
			    finally
			    {
				    ReleaseComSmartFrame2dStyle();
				    if (m_bIsLogging) 
					m_log.LogFunctionEnd("SmartFrame2dStyle.NonProportionalScalingAllowed");
			    }
			}
		}

        /// <summary>
        /// SmartFrame2dStyle_get_Parent
        /// </summary>
		public override RADObject Parent
		    {
			// Resolves the style's COM parent back to the wrapper Document through the shared
			// cache. Only a document parent is supported.
			get
			{
			    Document myDocument = null;

			    if( m_bIsLogging )
				m_log.LogFunctionStart( "SmartFrame2dStyle.Parent", this, 1 );

			    ValnovexPDS.SmartFrame2dStyle oStyle = null;
			    try
			    {
				oStyle = ComRadObject;
				// A guard on the acquired style; it reports a missing style with
				// Rad2dExpectedObjectIsNullException.
				if( oStyle == null )
				{
				    throw new Rad2dExpectedObjectIsNullException( "Failed to get The COM Style" , m_log );
				}
    			
				// The COM Parent is typed as object, so its actual type is tested next.
				Object oParent = oStyle.Parent;

				ValnovexPDS.Document oSTDDocument;
				// The as cast yields null for any COM type other than the document interface,
				// without throwing, which selects the error branch below.
				oSTDDocument = oParent as ValnovexPDS.Document;
				if( oSTDDocument != null )
				{
				    // GetWrappedObject returns the wrapper the cache holds for this COM document,
				    // so callers get the existing Document instance rather than a new one.
				    myDocument = (Document)ApplicationStarter.WrapperCacheManager
										.GetWrappedObject( oSTDDocument );
				}
				else
				{
				    // A non-document parent raises an exception that goes to HandleRADError like
				    // any COM failure. myDocument then stays null.
				    throw new Rad2dExpectedObjectIsNullException( "Got to figure out parent of Document!!!" );
				}
	     
			    }
			    catch (Exception e)
			    {
				HandleRADError(e, "Error in getting SmartFrame2dStyle.Parent");
			    }
			    finally
			    {
				ReleaseComSmartFrame2dStyle();
				if( m_bIsLogging ) 
				{
				    m_log.LogParameter( "Return", myDocument );
				    m_log.LogFunctionEnd( "LinearStyle.Parent" );
				}
			    }

			    return myDocument;
			}
		    }


	    /// <summary>
	    /// Returns or sets the placement method of the frame
	    /// </summary>
	    public PlacementMethodConstants Placement
	    {
		// Passes the placement enumeration straight through from COM, with no mapping between the
		// value sets.
		get
		{
		    if( m_bIsLogging )
			m_log.LogFunctionStart("SmartFrame2dStyle.Placement", this, 1);

		    ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;
		    // igByCascadeMethod is the value returned when the COM read does not complete and
		    // execution continues past the handler.
		    PlacementMethodConstants placementEnum = PlacementMethodConstants.igByCascadeMethod;
		    try	
		    {
			oSmartFrame2dStyle = ComRadObject;
			placementEnum = (Valnovex.RAD2D.PlacementMethodConstants)oSmartFrame2dStyle.Placement;
		    }
		    catch (Exception e)
		    {
			HandleRADError(e, "Error in getting SmartFrame2dStyle.Placement");
		    }
		    finally
		    {
			ReleaseComSmartFrame2dStyle();
			if (m_bIsLogging)
			{
			   m_log.LogParameter("Return", placementEnum.GetType().ToString(), placementEnum.ToString() );
			   m_log.LogFunctionEnd("SmartFrame2dStyle.Placement");
			}
		    }
		    return placementEnum;
		}
		set
		{
		    if (m_bIsLogging) 
		    {
			m_log.LogFunctionStart("SmartFrame2dStyle.Placement", this, 1);
			// The enumeration is logged under an integer type name, but its ToString gives the
			// member name, not the number.
			m_log.LogParameter("In", "System.Int32", value.ToString() );
		    }

		    ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;
		    try	
		    {
			oSmartFrame2dStyle = ComRadObject;
			oSmartFrame2dStyle.Placement = (Valnovex.RAD2D.Interop.RAD2D.PlacementMethodConstants)value;
		    }
		    catch (Exception e)
		    {
			    HandleRADError(e, "Error in getting SmartFrame2dStyle.Placement");
		    }
		    finally
		    {
			    ReleaseComSmartFrame2dStyle();
			    if (m_bIsLogging) 
				m_log.LogFunctionEnd("SmartFrame2dStyle.Placement");
		    }
		}
	    }

	    /// <summary>
	    /// Returns or sets the printed state of the SmartFrame2d
	    /// </summary>
	    public Boolean Printed
	    {
		// Reads the frame's own printed flag. It is a separate COM property from BorderPrinted,
		// which covers only the border.
		get
		{
		    if (m_bIsLogging) 
		       m_log.LogFunctionStart("SmartFrame2dStyle.Printed", this, 1);

		    Boolean bRetVal = false;
		    ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;
		    try	
		    {
			oSmartFrame2dStyle = ComRadObject;
			bRetVal = oSmartFrame2dStyle.Printed;
		    }
		    catch (Exception e)
		    {
			HandleRADError(e, "Error in getting SmartFrame2dStyle.Printed");
		    }
		    finally
		    {
			ReleaseComSmartFrame2dStyle();
			if (m_bIsLogging)
			{
			   m_log.LogParameter("Return", "System.Boolean", bRetVal.ToString());
			   m_log.LogFunctionEnd("SmartFrame2dStyle.Printed");
			}
		    }
		    return bRetVal;
		}
		set
		{
		    if( m_bIsLogging )
		    {
			m_log.LogFunctionStart( "SmartFrame2dStyle.Printed", this, 1);
			m_log.LogParameter( "In", "System.Boolean", value.ToString() );
		    }

		    ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;
		    try	
		    {
			oSmartFrame2dStyle = ComRadObject;
			oSmartFrame2dStyle.Printed = value;
		    }
		    catch (Exception e)
		    {
			HandleRADError(e, "Error in getting SmartFrame2dStyle.Printed");
		    }
		    finally
		    {
			ReleaseComSmartFrame2dStyle();
			if (m_bIsLogging) 
			    m_log.LogFunctionEnd("SmartFrame2dStyle.Printed");
		    }
		}
	    }

	    /// <summary>
	    /// Reads the protect-from-selection flag; false is returned if the read does not complete.
	    /// </summary>
	    public Boolean ProtectFromSelection
	    {
		get
		{
		    if (m_bIsLogging) 
		       m_log.LogFunctionStart("SmartFrame2dStyle.ProtectFromSelection", this, 1);

		    Boolean bRetVal = false;
		    ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;
		    try	
		    {
			oSmartFrame2dStyle = ComRadObject;
			bRetVal = oSmartFrame2dStyle.ProtectFromSelection;
		    }
		    catch (Exception e)
		    {
			    HandleRADError(e, "Error in getting SmartFrame2dStyle.ProtectFromSelection");
		    }
		    finally
		    {
			ReleaseComSmartFrame2dStyle();
			if (m_bIsLogging)
			{
			   m_log.LogParameter("Return", "System.Boolean", bRetVal.ToString() );
			   m_log.LogFunctionEnd("SmartFrame2dStyle.ProtectFromSelection");
			}
		    }
		    return bRetVal;
		}
		set
		{
		    if (m_bIsLogging) 
		    {
			m_log.LogFunctionStart("SmartFrame2dStyle.ProtectFromSelection", this, 1);
			m_log.LogParameter("In", "System.Boolean", value.ToString() );
		    }

		    ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;
		    try	
		    {
			oSmartFrame2dStyle = ComRadObject;
			oSmartFrame2dStyle.ProtectFromSelection = value;
		    }
		    catch (Exception e)
		    {
			    HandleRADError(e, "Error in getting SmartFrame2dStyle.ProtectFromSelection");
		    }
		    finally
		    {
			ReleaseComSmartFrame2dStyle();
			if (m_bIsLogging) 
			    m_log.LogFunctionEnd("SmartFrame2dStyle.ProtectFromSelection");
		    }
		}
	    }

	    /// <summary>
	    /// Reads the permission to rotate with a handle; it is separate from RotateByKeyinAllowed.
	    /// </summary>
	    public Boolean RotateByHandleAllowed
	    {
		get
		{
		    if (m_bIsLogging) 
		       m_log.LogFunctionStart("SmartFrame2dStyle.RotateByHandleAllowed", this, 1);

		    ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;
		    Boolean bRetVal = false;

		    try	
		    {
			oSmartFrame2dStyle = ComRadObject;
			bRetVal = oSmartFrame2dStyle.RotateByHandleAllowed;
		    }
		    catch (Exception e)
		    {
			HandleRADError(e, "Error in getting SmartFrame2dStyle.RotateByHandleAllowed");
		    }
		    finally
		    {
			ReleaseComSmartFrame2dStyle();
			if (m_bIsLogging)
			{
			   m_log.LogParameter("Return", "System.Boolean", bRetVal.ToString() );
			   m_log.LogFunctionEnd("SmartFrame2dStyle.RotateByHandleAllowed");
			}
		    }
		    return bRetVal;
		}
		set
		{
		    if (m_bIsLogging)
		    {
			m_log.LogFunctionStart("SmartFrame2dStyle.RotateByHandleAllowed", this, 1);
			m_log.LogParameter("In", "System.Boolean", value.ToString() );
		    }

		    ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;
		    try	
		    {
			oSmartFrame2dStyle = ComRadObject;
			oSmartFrame2dStyle.RotateByHandleAllowed = value;
		    }
		    catch (Exception e)
		    {
			    HandleRADError(e, "Error in getting SmartFrame2dStyle.RotateByHandleAllowed");
		    }
		    finally
		    {
			ReleaseComSmartFrame2dStyle();
			if (m_bIsLogging) 
			    m_log.LogFunctionEnd("SmartFrame2dStyle.RotateByHandleAllowed");
		    }
		}
	    }

	    /// <summary>
	    /// Reads the permission to rotate by typed-in value; it is independent of the handle
	    /// permission above.
	    /// </summary>
	    public Boolean RotateByKeyinAllowed
	    {
		get
		{
		    if (m_bIsLogging) 
		       m_log.LogFunctionStart("SmartFrame2dStyle.RotateByKeyinAllowed", this, 1);
		       
		    Boolean bRetVal = false;
		    ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;
		    try	
		    {
			oSmartFrame2dStyle = ComRadObject;
			bRetVal = oSmartFrame2dStyle.RotateByKeyinAllowed;
		    }
		    catch (Exception e)
		    {
			HandleRADError(e, "Error in getting SmartFrame2dStyle.RotateByKeyinAllowed");
		    }
		    finally
		    {
			ReleaseComSmartFrame2dStyle();
			if (m_bIsLogging)
			{
			   m_log.LogParameter("Return", "System.Boolean", bRetVal.ToString() );
			   m_log.LogFunctionEnd("SmartFrame2dStyle.RotateByKeyinAllowed");
			}
		    }
		    return bRetVal;
		}
		set
		{
		    if (m_bIsLogging) 
		    {
			m_log.LogFunctionStart("SmartFrame2dStyle.RotateByKeyinAllowed", this, 1);
			m_log.LogParameter("In", "System.Boolean", value.ToString() );
		    }

		    ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;
		    try	
		    {
			oSmartFrame2dStyle = ComRadObject;
			oSmartFrame2dStyle.RotateByKeyinAllowed = value;
		    }
		    catch (Exception e)
		    {
			    HandleRADError(e, "Error in getting SmartFrame2dStyle.RotateByKeyinAllowed");
		    }
		    finally
		    {
			ReleaseComSmartFrame2dStyle();
			if (m_bIsLogging) 
			    m_log.LogFunctionEnd("SmartFrame2dStyle.RotateByKeyinAllowed");
		    }
		}
	    }
	    /// <summary>
	    /// Returns or sets the rotation of the SmartFrame2d
	    /// </summary>
	    public double Rotation
	    {
		    // Returns the COM rotation as a double; no unit conversion is applied on this side.
		    get
		    {
			    if (m_bIsLogging)
				    m_log.LogFunctionStart("SmartFrame2dStyle.Rotation", this, 1);

			    double rotation = 0;
			    ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;
			    try
			    {
				    oSmartFrame2dStyle = ComRadObject;
				    rotation = oSmartFrame2dStyle.Rotation;
			    }
			    catch (Exception e)
			    {
				    HandleRADError(e, "Error in getting SmartFrame2dStyle.Rotation");
			    }
			    finally
			    {
				    ReleaseComSmartFrame2dStyle();
				    if (m_bIsLogging)
				    {
					    m_log.LogParameter("Return", "System.Double", rotation.ToString());
					    m_log.LogFunctionEnd("SmartFrame2dStyle.Rotation");
				    }
			    }
			    return rotation;
		    }
		    set
		    {
			    if (m_bIsLogging)
			    {
				    m_log.LogFunctionStart("SmartFrame2dStyle.Rotation", this, 1);
				    m_log.LogParameter("In", "System.Boolean", value.ToString());
			    }

			    ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;
			    try
			    {
				    oSmartFrame2dStyle = ComRadObject;
				    // The rotation is written unchanged; there is no normalization to a range
				    // here.
				    oSmartFrame2dStyle.Rotation = value;
			    }
			    catch (Exception e)
			    {
				    HandleRADError(e, "Error in getting SmartFrame2dStyle.Rotation");
			    }
			    finally
			    {
				    ReleaseComSmartFrame2dStyle();
				    if (m_bIsLogging)
					    m_log.LogFunctionEnd("SmartFrame2dStyle.Rotation");
			    }
		    }
	    }

	    /// <summary>
	    /// SmartFrame2dStyle_get_ScaleByHandleAllowed
	    /// </summary>
	    public Boolean ScaleByHandleAllowed
	    {
		// Reads the permission to scale with a handle, returning false if the read does not
		// complete.
		get
		{
		    if (m_bIsLogging) 
		       m_log.LogFunctionStart("SmartFrame2dStyle.ScaleByHandleAllowed", this, 1);
		       
		    Boolean bRetVal = false;
		    ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;
		    try	
		    {
			oSmartFrame2dStyle = ComRadObject;
			bRetVal = oSmartFrame2dStyle.ScaleByHandleAllowed;
		    }
		    catch (Exception e)
		    {
			HandleRADError(e, "Error in getting SmartFrame2dStyle.ScaleByHandleAllowed");
		    }
		    finally
		    {
			ReleaseComSmartFrame2dStyle();
			if (m_bIsLogging)
			{
			   m_log.LogParameter("Return", "System.Boolean", bRetVal.ToString() );
			   m_log.LogFunctionEnd("SmartFrame2dStyle.ScaleByHandleAllowed");
			}
		    }
		    return bRetVal;
		}
		set
		{
		    if (m_bIsLogging) 
		    {
			m_log.LogFunctionStart("SmartFrame2dStyle.ScaleByHandleAllowed", this, 1);
			m_log.LogParameter("In", "System.Boolean", value.ToString() );
		    }

		    ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;
		    try	
		    {
			oSmartFrame2dStyle = ComRadObject;
			oSmartFrame2dStyle.ScaleByHandleAllowed = value;
		    }
		    catch (Exception e)
		    {
			    HandleRADError(e, "Error in getting SmartFrame2dStyle.ScaleByHandleAllowed");
		    }
		    finally
		    {
			ReleaseComSmartFrame2dStyle();
			if (m_bIsLogging) 
			    m_log.LogFunctionEnd("SmartFrame2dStyle.ScaleByHandleAllowed");
		    }
		}
	    }

	    /// <summary>
	    /// SmartFrame2dStyle_get_ScaleByKeyinAllowed
	    /// </summary>
	    public Boolean ScaleByKeyinAllowed
	    {
		// Reads the permission to scale by typed-in value, a separate flag from
		// ScaleByHandleAllowed.
		get
		{
		    if (m_bIsLogging) 
		       m_log.LogFunctionStart("SmartFrame2dStyle.ScaleByKeyinAllowed", this, 1);
		       
		    Boolean bRetVal = false;
		    ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;
		    try	
		    {
			oSmartFrame2dStyle = ComRadObject;
			bRetVal = oSmartFrame2dStyle.ScaleByKeyinAllowed;
		    }
		    catch (Exception e)
		    {
			HandleRADError(e, "Error in getting SmartFrame2dStyle.ScaleByKeyinAllowed");
		    }
		    finally
		    {
			ReleaseComSmartFrame2dStyle();
			if (m_bIsLogging)
			{
			   m_log.LogParameter("Return", "System.Boolean", bRetVal.ToString() );
			   m_log.LogFunctionEnd("SmartFrame2dStyle.ScaleByKeyinAllowed");
			}
		    }
		    return bRetVal;
		}
		set
		{
		    if (m_bIsLogging) 
		    {
			m_log.LogFunctionStart("SmartFrame2dStyle.ScaleByKeyinAllowed", this, 1);
			m_log.LogParameter("In", "System.Boolean", value.ToString() );
		    }

		    ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;
		    try	
		    {
			oSmartFrame2dStyle = ComRadObject;
			oSmartFrame2dStyle.ScaleByKeyinAllowed = value;
		    }
		    catch (Exception e)
		    {
			    HandleRADError(e, "Error in getting SmartFrame2dStyle.ScaleByKeyinAllowed");
		    }
		    finally
		    {
			ReleaseComSmartFrame2dStyle();
			if (m_bIsLogging) 
			    m_log.LogFunctionEnd("SmartFrame2dStyle.ScaleByKeyinAllowed");
		    }
		}
	    }

	    /// <summary>
	    /// Returns the scale factor as stored in COM. 0.0 is returned only when the read does not
	    /// complete, so a zero result points to a failed read rather than a real setting.
	    /// </summary>
	    public double  ScaleFactor
	    {
		get
		{
		    if (m_bIsLogging) 
		       m_log.LogFunctionStart("SmartFrame2dStyle.ScaleFactor", this, 1);
		       
		    double bRetVal = 0.0;
		    ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;
		    try	
		    {
			oSmartFrame2dStyle = ComRadObject;
			bRetVal = oSmartFrame2dStyle.ScaleFactor;
		    }
		    catch (Exception e)
		    {
			HandleRADError(e, "Error in getting SmartFrame2dStyle.ScaleFactor");
		    }
		    finally
		    {
			ReleaseComSmartFrame2dStyle();
			if (m_bIsLogging)
			{
			   m_log.LogParameter("Return", "System.Double", bRetVal.ToString() );
			   m_log.LogFunctionEnd("SmartFrame2dStyle.ScaleByHandleAllowed");
			}
		    }
		    return bRetVal;
		}
		set
		{
		    if (m_bIsLogging) 
		    {
			m_log.LogFunctionStart("SmartFrame2dStyle.ScaleFactor", this, 1);
			m_log.LogParameter("In", "System.Double", value.ToString() );
		    }

		    ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;
		    try	
		    {
			oSmartFrame2dStyle = ComRadObject;
			// The factor is passed through without checking for zero or negative values.
			oSmartFrame2dStyle.ScaleFactor = value;
		    }
		    catch (Exception e)
		    {
			    HandleRADError(e, "Error in getting SmartFrame2dStyle.ScaleFactor");
		    }
		    finally
		    {
			ReleaseComSmartFrame2dStyle();
			if (m_bIsLogging) 
			    m_log.LogFunctionEnd("SmartFrame2dStyle.ScaleFactor");
		    }
		}
	    }

	    /// <summary>
	    /// Sets the the current origin (x, y) of the SmartFrame2dStyle.
	    /// </summary>
	    /// <param name="x">SmartFrame2dStyle object origin X</param>
	    /// <param name="y">SmartFrame2dStyle object origin Y </param>
	    public void SetOrigin(double x , double y)
	    {
		// Counterpart of GetOrigin: x and y are passed by value and written to the COM style in a
		// single call.
		if (m_bIsLogging) 
		{
		    m_log.LogFunctionStart("SmartFrame2dStyle.SetOrigin",this, 2);
		    m_log.LogParameter("In", "System.Double",x.ToString() );
		    m_log.LogParameter("In", "System.Double",y.ToString() );
		}
		
		ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;
		try	
		{
			oSmartFrame2dStyle = ComRadObject;
			// Both coordinates go in one call, so the COM side never sees a half-updated origin.
			oSmartFrame2dStyle.SetOrigin(x, y );
		}
		catch (Exception e)
		{
		    HandleRADError(e, "Error in getting SmartFrame2dStyle.SetOrigin");
		}
		finally
		{
			ReleaseComSmartFrame2dStyle();
			if (m_bIsLogging) 
			    m_log.LogFunctionEnd("SmartFrame2dStyle.SetOrigin");
		}
	    }
	    
	/// <summary>
	/// Returns the shape option for the SmartFrame2d object
	/// </summary>
	public FrameShapeConstants ShapeOption
	{
		// Passes the frame shape enumeration straight through from COM.
		get
		{
		    if (m_bIsLogging) 
		       m_log.LogFunctionStart("SmartFrame2dStyle.ShapeOption", this, 1);

		    // igBoundaryFrame is returned when the COM read does not complete and execution
		    // continues past the handler.
		    FrameShapeConstants shape = FrameShapeConstants.igBoundaryFrame;
		    ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;
		    try	
		    {
			oSmartFrame2dStyle = ComRadObject;
			shape = oSmartFrame2dStyle.ShapeOption;
		    }
		    catch (Exception e)
		    {
			HandleRADError(e, "Error in getting SmartFrame2dStyle.ShapeOption");
		    }
		    finally
		    {
			ReleaseComSmartFrame2dStyle();
			if (m_bIsLogging)
			{
			   m_log.LogParameter("Return", shape.GetType().ToString(), shape.ToString() );
			   m_log.LogFunctionEnd("SmartFrame2dStyle.ShapeOption");
			}
		    }
		    return shape;
		}
		set
		{
		    if (m_bIsLogging) 
		    {
			m_log.LogFunctionStart("SmartFrame2dStyle.ShapeOption", this, 1);
			m_log.LogParameter("In", "System.Int32", value.ToString() );
		    }

		    ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;
		    try	
		    {
			oSmartFrame2dStyle = ComRadObject;
			oSmartFrame2dStyle.ShapeOption = value;
		    }
		    catch (Exception e)
		    {
			HandleRADError(e, "Error in getting SmartFrame2dStyle.ShapeOption");
		    }
		    finally
		    {
			ReleaseComSmartFrame2dStyle();
			if (m_bIsLogging) 
			    m_log.LogFunctionEnd("SmartFrame2dStyle.ShapeOption");
		    }
		}
	}

       /// <summary>
       /// Returns the size mode option for the SmartFrame2d object
       /// </summary>
	public SizeModeConstants SizeMode
	    {
		// Passes the size mode enumeration straight through from COM.
		get
		{
		    if (m_bIsLogging) 
		       m_log.LogFunctionStart("SmartFrame2dStyle.SizeMode", this, 1);

		    ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;
		    // igFrameChangesSize is returned when the COM read does not complete and execution
		    // continues past the handler.
		    SizeModeConstants rv = SizeModeConstants.igFrameChangesSize;
		    try	
		    {
			oSmartFrame2dStyle = ComRadObject;
			rv = (Valnovex.RAD2D.SizeModeConstants)oSmartFrame2dStyle.SizeMode;
		    }
		    catch (Exception e)
		    {
			HandleRADError(e, "Error in getting SmartFrame2dStyle.SizeMode");
		    }
		    finally
		    {
			ReleaseComSmartFrame2dStyle();
			if (m_bIsLogging)
			{
			   m_log.LogParameter("Return", rv.GetType().ToString(), rv.ToString() );
			   m_log.LogFunctionEnd("SmartFrame2dStyle.SizeMode");
			}
		    }
		    return rv;
		}
		set
		{
		    if (m_bIsLogging) 
		    {
			m_log.LogFunctionStart("SmartFrame2dStyle.SizeMode", this, 1);
			m_log.LogParameter("In", "System.Int32", value.ToString() );
		    }

		    ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;
		    try	
		    {
			oSmartFrame2dStyle = ComRadObject;
			oSmartFrame2dStyle.SizeMode = (Valnovex.RAD2D.Interop.RAD2D.SizeModeConstants)value;
		    }
		    catch (Exception e)
		    {
			HandleRADError(e, "Error in getting SmartFrame2dStyle.SizeMode");
		    }
		    finally
		    {
			ReleaseComSmartFrame2dStyle();
			if (m_bIsLogging) 
			    m_log.LogFunctionEnd("SmartFrame2dStyle.SizeMode");
		    }
		}
	}
	
        /// <summary>
        /// Returns the style name
        /// </summary>
	public string StyleName
	    {
		// Has no setter; a rename goes through Name, which also updates the stored lookup key.
		get
		{
		    if (m_bIsLogging) 
		       m_log.LogFunctionStart("SmartFrame2dStyle.StyleName", this, 1);

		    string sStyleName = null;

		    ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;
		    try	
		    {
			oSmartFrame2dStyle = ComRadObject;
			sStyleName = oSmartFrame2dStyle._Name;
		    }
		    catch (Exception e)
		    {
			HandleRADError(e, "Error in getting SmartFrame2dStyle.StyleName");
		    }
		    finally
		    {
			ReleaseComSmartFrame2dStyle();
			if (m_bIsLogging)
			{
			   m_log.LogParameter("Return", "System.String", sStyleName );
			   m_log.LogFunctionEnd("SmartFrame2dStyle.StyleName");
			}
		    }
		    return sStyleName;
		}
	}
	
        /// <summary>
        /// Returns or sets the style update option
        /// </summary>
	public UpdateOptionConstants UpdateOption
	    {
		// Passes the update option straight through between the caller and COM.
		get
		{
		    if (m_bIsLogging) 
		       m_log.LogFunctionStart("SmartFrame2dStyle.SizeMode", this, 1);

		    ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;
		    // igUpdateAutomatic is returned when the COM read does not complete and execution
		    // continues past the handler.
		    UpdateOptionConstants rv = UpdateOptionConstants.igUpdateAutomatic;
		    try	
		    {
			oSmartFrame2dStyle = ComRadObject;
			rv = (Valnovex.RAD2D.UpdateOptionConstants)oSmartFrame2dStyle.UpdateOption;
		    }
		    catch (Exception e)
		    {
			HandleRADError(e, "Error in getting SmartFrame2dStyle.UpdateOption");
		    }
		    finally
		    {
			ReleaseComSmartFrame2dStyle();
			if (m_bIsLogging)
			{
			   m_log.LogParameter("Return", rv.GetType().ToString(), rv.ToString() );
			   m_log.LogFunctionEnd("SmartFrame2dStyle.UpdateOption");
			}
		    }
		    return rv;
		}
		set
		{
		    if (m_bIsLogging) 
		    {
			m_log.LogFunctionStart("SmartFrame2dStyle.UpdateOption", this, 1);
			m_log.LogParameter("In", "System.Int32", value.ToString() );
		    }

		    ValnovexPDS.SmartFrame2dStyle oSmartFrame2dStyle = null;
		    try	
		    {
			oSmartFrame2dStyle = ComRadObject;
			oSmartFrame2dStyle.UpdateOption = (Valnovex.RAD2D.Interop.RAD2D.UpdateOptionConstants)value;
		    }
		    catch (Exception e)
		    {
			HandleRADError(e, "Error in getting SmartFrame2dStyle.UpdateOption");
		    }
		    finally
		    {
			ReleaseComSmartFrame2dStyle();
			if (m_bIsLogging) 
			    m_log.LogFunctionEnd("SmartFrame2dStyle.SizeMode");
		    }
		}
	}
			        #endregion
        #endregion

        #region IDisposable Members
        /// <summary>
        /// Explicit disposal: runs the managed path and then stops the finalizer from running
        /// Dispose a second time.
        /// </summary>
        internal override void Dispose()
        {
        	Dispose(true);
	      	// Called after Dispose(true) returns. If that call throws because a COM reference is
	      	// still held, finalization stays registered.
	      	GC.SuppressFinalize(this);
        }

        protected override void  Dispose(bool bDisposing)
        {
	    	// Explicit disposal requires that no COM reference is held. A non-null field means an
	    	// acquisition was never released, and the method throws before any base cleanup.
	    	if (bDisposing && m_oComSmartFrame2dStyle != null)
			{
			   throw new RAD2dComObjNotReleased
					   ("LinearStyle being disposed COM object elevated.  m_oComSmartFrame2dStyle should be null.", m_log);
			}
		
	        // Makes disposal idempotent: a second call skips base.Dispose.
	        if (m_bDisposed == false)
	        {
	            // Base cleanup receives the same flag, so it can tell an explicit call from a
	            // finalizer call.
	            base.Dispose(bDisposing);

	            // Set only after base.Dispose returns. If the base throws, a later Dispose call
	            // will try the base cleanup again.
	            m_bDisposed = true;
	        }
		}
        #endregion
    }//end class
}//end namespace
