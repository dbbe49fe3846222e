/*
 * Exposes one COM smart-frame object to managed callers through a wrapper class that adds logging,
 * error routing and type conversion around the interop SmartFrame2d. Every member runs the same
 * sequence: a log entry when m_bIsLogging is set, one call on the COM object fetched through
 * ComRadSmartFrame inside a try, any exception handed to HandleRADError, then a log exit and the
 * return of a local that was given a default before the try. Colours cross the boundary as
 * 0x00BBGGRR integers, packed by hand on the way in and unpacked by ColorTranslator.FromWin32 on
 * the way out. Two pieces of state outlive a single call: a cached integer persist key used to
 * build AttributeSets, and a weak reference to the DrawingObjects wrapper, which Dispose(true)
 * disposes.
 */
using Valnovex.RAD2D.Exceptions;
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using Valnovex.RAD2D.Interop.RAD2D;


namespace Valnovex.RAD2D
{
    /// <summary>
    /// Managed face of one interop SmartFrame2d; the COM object is handed to the base constructor
    /// and read back through base.ComRadObject, and the logger, ReadOnly flag, Document, OIDRoadmap
    /// and HandleRADError used below are all reached through the base class.
    /// </summary>
    public class SmartFrame2d : DrawingObjectBaseEx
    {
        #region Private Members
        /// <summary>
        /// Weak cache for the DrawingObjects wrapper created by the DrawingObjects getter; because
        /// the reference is weak, the wrapper can be collected once no caller holds it, after which
        /// the getter builds a fresh one. It is null until the first read and is set back to null
        /// by Dispose(true) when it disposes a live target.
        /// </summary>
        private WeakReference m_oDrawingObjects = null;
        /// <summary>
        /// Becomes true at the end of the first completed Dispose(bool) call, so a later explicit
        /// Dispose or the finalizer neither disposes the cached wrapper again nor calls
        /// base.Dispose a second time.
        /// </summary>
        private bool m_bDisposed = false;
        #endregion
			
        #region Constructors
        /// <summary>
        /// Internal, so instances are created only inside this assembly; all four arguments go
        /// straight to the base constructor, and nothing else is set here, so the persist key and
        /// the DrawingObjects cache start empty and are filled on first use.
        /// </summary>
        internal SmartFrame2d(Valnovex.RAD2D.Interop.RAD2D.SmartFrame2d smartFrame2d, Valnovex.RAD2D.Interop.RAD2D.ObjectType radObjectType,
            string oidRoadmap, bool readOnlyFlag) :
            base(smartFrame2d, (ObjectType)radObjectType, oidRoadmap, readOnlyFlag)
        {
			
        }
        #endregion
					
        #region Destructors
        /// <summary>
        /// Runs only when Dispose() was never called, because Dispose() calls GC.SuppressFinalize
        /// on this object.
        /// </summary>
        ~SmartFrame2d()
        {
            // Passes false so the managed DrawingObjects wrapper is not touched from the finalizer
            // thread, where other managed objects may already be finalized; only
            // base.Dispose(false) does work on this path.
            Dispose(false);
        }
        #endregion
			
        #region Helper Properties
        /// <summary>
        /// Single access point for the COM object; every member of this class reads it, and almost
        /// all of them read it inside their own try block, so a missing COM reference becomes
        /// Rad2dStalePointerException that reaches HandleRADError rather than the caller directly.
        /// </summary>
        private Valnovex.RAD2D.Interop.RAD2D.SmartFrame2d ComRadSmartFrame
        {
            get
            {
                // Explicit cast from the base reference back to the interop type given to the
                // constructor; for a COM object of another interface the cast throws
                // InvalidCastException.
                Valnovex.RAD2D.Interop.RAD2D.SmartFrame2d ComRadObject = (Valnovex.RAD2D.Interop.RAD2D.SmartFrame2d)base.ComRadObject;
                if (ComRadObject == null)
                {
                    throw new Rad2dStalePointerException("Group is invalid/stale.", m_log);
                }
                return ComRadObject;
            }

        }

        /// <summary>
        /// Lazily reads the object's persist key from COM, parses it as an int and caches it in
        /// m_iComPersistKey, with 0 meaning not fetched yet. Example: get_Key(false) returns
        /// "4711", TryParse stores 4711, and later reads return 4711 with no COM call. A key that
        /// parses to 0 cannot be told apart from the unfetched state, so it is read from COM again
        /// on every access.
        /// </summary>
        private int ComPersistKey
        {
            get
            {
                if (m_iComPersistKey == 0)
                {
                    string sComPersistKey = null;
                    // Any COM failure is replaced by Rad2dExpectedObjectIsNullException, so the
                    // caller sees this exception type and message rather than the original COM
                    // exception.
                    try
                    {
                        sComPersistKey = ComRadSmartFrame.get_Key(false);
                    }
                    catch
                    {
                        throw new Rad2dExpectedObjectIsNullException("Could not get PersistKey from Com Object", m_log);
                    }
                    // TryParse fails for null, for non-numeric text and for numbers outside the
                    // Int32 range; for example "12a" and "3000000000" both lead to the throw
                    // below, and m_iComPersistKey stays 0.
                    bool bConverted = int.TryParse(sComPersistKey, out m_iComPersistKey);
                    if (!bConverted)
                    {
                        throw new Rad2dExpectedObjectIsNullException("Could not get PersistKey from Com Object", m_log);
                    }
                }
                return m_iComPersistKey;

            }

        }

        #endregion
			
        #region Public Properties
        //----------START PROPERTY COMMENT BLOCK----------
        /// <summary>
        /// Returns the AttributeSets object for the object.
        /// </summary>
        //----------END PROPERTY COMMENT BLOCK----------
        /// <returns>
        /// The AttributeSets
        /// </returns>
        public override AttributeSets AttributeSets
        {
            // Builds a new AttributeSets wrapper on every read from the road map, the persist key,
            // Document and the igAttributeSets object type; nothing is cached, so two reads return
            // two distinct instances that describe the same sets.
            get
            {
                AttributeSets oAttributeSets_ = null;
                //----------START GETTER LOG CHECK----------
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartFrame2d.AttributeSets", this, 1);
                }
                //----------END GETTER LOG CHECK----------
                //----------START GETTER BODY----------
                try
                {
                    // ComPersistKey is evaluated here inside the try, so a failure to fetch or
                    // parse the key is routed through HandleRADError like any COM failure.
                    oAttributeSets_ = new AttributeSets(OIDRoadmap, ComPersistKey, Document, Valnovex.RAD2D.Interop.RAD2D.ObjectType.igAttributeSets); 
                    if (oAttributeSets_ == null)
                    {
                        throw new RAD2dNullReturned("SmartFrame2d.AttributeSets: AttributeSets is null!", m_log);
                    }
                }
                catch (System.Exception ex)
                {
                    // If HandleRADError returns instead of throwing, the getter goes on and
                    // returns null to the caller.
                    HandleRADError(ex);
                }
                //----------END GETTER BODY----------
                //----------START GETTER LOG COMMENT BLOCK----------
                if (m_bIsLogging)
                {
                    // Uses the object overload of LogParameter, so the logger receives the wrapper
                    // itself rather than a type name and string value.
                    m_log.LogParameter("Return", oAttributeSets_);
                    m_log.LogFunctionEnd("SmartFrame2d.AttributeSets");
                }
                //----------END GETTER LOG COMMENT BLOCK----------
                //----------START GETTER RETURN----------
                return oAttributeSets_;
                //----------END GETTER RETURN----------
            }
        }

        //----------START PROPERTY COMMENT BLOCK----------
        /// <summary>
        /// Determines whether (for linked graphics only) to automatically update the link when the source document is saved.
        /// </summary>
        //----------END PROPERTY COMMENT BLOCK----------
        /// <returns>
        /// Boolean value indicating the current setting of the Smart Frame object's AutomaticLinkUpdate property.
        /// </returns>
        //----------START PROPERTY COMMENT BLOCK----------
        /// <param name = "value">
        /// Boolean value where True (the default) means link should be automatically updated and False means link should not be automatically updated.
        /// </param>
        //----------END PROPERTY COMMENT BLOCK----------
        public bool AutomaticLinkUpdate
        {
            //----------START NON INDEXED GETTER CODE----------
            get
            {
                // False is also what the getter returns when the COM read fails and HandleRADError
                // returns, so a false result on its own does not prove that automatic update is
                // switched off.
                bool bAutomaticLinkUpdate_ = false;
                //----------START GETTER LOG CHECK----------
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartFrame2d.AutomaticLinkUpdate", this, 1);
                }
                //----------END GETTER LOG CHECK----------
                //----------START GETTER BODY----------
                try
                {
                    // Read straight from COM on each access; nothing is cached, so a change made
                    // in the host application shows up on the next read.
                    bAutomaticLinkUpdate_ = ComRadSmartFrame.AutomaticLinkUpdate;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }
                //----------END GETTER BODY----------
                //----------START GETTER LOG COMMENT BLOCK----------
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", bAutomaticLinkUpdate_.ToString());
                    m_log.LogFunctionEnd("SmartFrame2d.AutomaticLinkUpdate");
                }
                //----------END GETTER LOG COMMENT BLOCK----------
                //----------START GETTER RETURN----------
                return bAutomaticLinkUpdate_;
                //----------END GETTER RETURN----------
            }
            //----------END NON INDEXED GETTER CODE----------

            //----------START NON INDEXED SETTER CODE----------
            set
            {
                // Setter
                if (ReadOnly == false)
                {
                    //---------- START SETTER LOG CHECK----------
                    if (m_bIsLogging)
                    {
                        // Reached only when ReadOnly is false; on a read-only wrapper the whole
                        // setter, log entry included, is skipped, so a rejected write leaves no
                        // trace in the log.
                        m_log.LogFunctionStart("SmartFrame2d.AutomaticLinkUpdate", this, 1);
                        m_log.LogParameter("In", "System.String", value.ToString());
                    }
                    //----------END SETTER LOG CHECK----------
                    //----------START SETTER BODY----------
                    try
                    {
                        // The value is forwarded unchanged; this wrapper makes no check against
                        // IsLink, so whether the setting has any effect on an embedded graphic is
                        // left to the COM object.
                        ComRadSmartFrame.AutomaticLinkUpdate = value;
                    }
                    catch (System.Exception ex)
                    {
                        HandleRADError(ex);
                    }

                    //----------END SETTER BODY----------
                    //----------START SETTER LOG COMMENT BLOCK----------
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("SmartFrame2d.AutomaticLinkUpdate");
                    }

                    //----------END SETTER LOG COMMENT BLOCK----------
                }
            }
            //----------END NON INDEXED SETTER CODE----------
        }

        //----------START PROPERTY COMMENT BLOCK----------
        /// <summary>
        /// Specifies the SmartFrame border color. 
        /// Borders can be made invisible by setting Border_Visible to FALSE. 
        /// See ColorConstants for possible color values.
        /// </summary>
        //----------END PROPERTY COMMENT BLOCK----------
        /// <returns>
        /// The System.Drawing.Color specifying the SmartFrame border color
        /// </returns>
        //----------START PROPERTY COMMENT BLOCK----------
        /// <param name = "value">
        /// The System.Drawing.Color specifying the SmartFrame border color
        /// </param>
        //----------END PROPERTY COMMENT BLOCK----------
        public Color BorderColor
        {
            //----------START NON INDEXED GETTER CODE----------
            get
            {
                // Receives the packed 0x00BBGGRR integer from COM before it is turned into a
                // Color.
                int iBorderColor_ = 0;
                // Red is the placeholder that reaches the caller when the COM read fails and
                // HandleRADError returns, so a red result can mean either a red border or a failed
                // read.
                Color oBorderColor_ = Color.Red;
                //----------START GETTER LOG CHECK----------
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartFrame2d.BorderColor", this, 1);
                }
                //----------END GETTER LOG CHECK----------
                //----------START GETTER BODY----------
                try
                {
                    // The ColorConstants value is cast to int, keeping its bit pattern; any 24-bit
                    // colour can come back here, not only named constants.
                    iBorderColor_ = (int)ComRadSmartFrame.BorderColor;
                    oBorderColor_ = new Color();
                    // FromWin32 treats the low byte as red, the next as green and the third as
                    // blue, and gives a colour with alpha 255; for example 0x563412 becomes
                    // R=0x12, G=0x34, B=0x56.
                    oBorderColor_ = System.Drawing.ColorTranslator.FromWin32(iBorderColor_);
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }
                //----------END GETTER BODY----------
                //----------START GETTER LOG COMMENT BLOCK----------
                if (m_bIsLogging)
                {
                    // The Color is logged by its ToString form with its type name, unlike the
                    // layer colour methods, which log the ARGB integer.
                    m_log.LogParameter("Return", oBorderColor_.GetType().ToString(), oBorderColor_.ToString());
                    m_log.LogFunctionEnd("SmartFrame2d.BorderColor");
                }

                //----------END GETTER LOG COMMENT BLOCK----------
                //----------START GETTER RETURN----------
                return oBorderColor_;
                //----------END GETTER RETURN----------
            }
            //----------END NON INDEXED GETTER CODE----------

            //----------START NON INDEXED SETTER CODE----------
            set
            {
                // Scratch values for packing the colour; the byte components widen to int before
                // the shifts, so no bits are lost.
                int iBorderColor;
                byte iBlue, iGreen, iRed;

                // Setter
                if (ReadOnly == false)
                {
                    //---------- START SETTER LOG CHECK----------
                    if (m_bIsLogging)
                    {
                        // Logged only inside the ReadOnly gate, so attempts on read-only wrappers
                        // produce no log entry.
                        m_log.LogFunctionStart("SmartFrame2d.BorderColor", this, 1);
                        m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                    }
                    //----------END SETTER LOG CHECK----------
                    //----------START SETTER BODY----------
                    iRed = value.R;
                    iGreen = value.G;
                    iBlue = value.B;
                    // Packs the colour as 0x00BBGGRR, the reverse of ARGB order: R=0x12, G=0x34,
                    // B=0x56 gives 0x563412 (5649426), and pure red gives 0x0000FF (255). Alpha is
                    // dropped, so a half-transparent colour is stored opaque and reads back with
                    // alpha 255. The packing runs before the try because it cannot fail.
                    iBorderColor = (iBlue << 16 | iGreen << 8 | iRed) & 0xffffff;

                    try
                    {
                        // C# enums accept values that match no named member, so any packed colour
                        // passes through this cast unchanged and COM receives the exact integer.
                        ComRadSmartFrame.BorderColor = (Valnovex.RAD2D.Interop.RAD2D.ColorConstants)iBorderColor;
                    }
                    catch (System.Exception ex)
                    {
                        HandleRADError(ex);
                    }

                    //----------END SETTER BODY----------
                    //----------START SETTER LOG COMMENT BLOCK----------
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("SmartFrame2d.BorderColor");
                    }

                    //----------END SETTER LOG COMMENT BLOCK----------
                }
            }
            //----------END NON INDEXED SETTER CODE----------
        }

        //----------START PROPERTY COMMENT BLOCK----------
        /// <summary>
        /// Sets or returns the name of the DashType that defines the SmartFrame border line dash pattern. 
        /// See the DashType object.
        /// </summary>
        //----------END PROPERTY COMMENT BLOCK----------
        /// <returns>
        /// The name of the DashType that defines the SmartFrame border line dash pattern
        /// </returns>
        //----------START PROPERTY COMMENT BLOCK----------
        /// <param name = "value">
        /// The name of the DashType as String that defines the SmartFrame border line dash pattern.
        /// </param>
        //----------END PROPERTY COMMENT BLOCK----------
        public string BorderDashTypeName
        {
            //----------START NON INDEXED GETTER CODE----------
            get
            {
                // Null is returned when the COM read fails and HandleRADError returns, which
                // callers cannot tell apart from a COM result of null.
                string sBorderDashTypeName_ = null;
                //----------START GETTER LOG CHECK----------
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartFrame2d.BorderDashTypeName", this, 1);
                }
                //----------END GETTER LOG CHECK----------
                //----------START GETTER BODY----------
                try
                {
                    // The name is passed back as COM gives it; no lookup against the document's
                    // dash types is made here.
                    sBorderDashTypeName_ = ComRadSmartFrame.BorderDashTypeName;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }
                //----------END GETTER BODY----------
                //----------START GETTER LOG COMMENT BLOCK----------
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", sBorderDashTypeName_);
                    m_log.LogFunctionEnd("SmartFrame2d.BorderDashTypeName");
                }
                //----------END GETTER LOG COMMENT BLOCK----------
                //----------START GETTER RETURN----------
                return sBorderDashTypeName_;
                //----------END GETTER RETURN----------
            }
            //----------END NON INDEXED GETTER CODE----------

            //----------START NON INDEXED SETTER CODE----------
            set
            {
                // Setter
                if (ReadOnly == false)
                {
                    //---------- START SETTER LOG CHECK----------
                    if (m_bIsLogging)
                    {
                        // Both log calls, like the assignment below, run only for writable
                        // wrappers.
                        m_log.LogFunctionStart("SmartFrame2d.BorderDashTypeName", this, 1);
                        m_log.LogParameter("In", "System.String", value);
                    }
                    //----------END SETTER LOG CHECK----------
                    //----------START SETTER BODY----------
                    try
                    {
                        // Null or an unknown dash name is forwarded unchanged; any rejection
                        // arrives from COM as an exception and goes to HandleRADError.
                        ComRadSmartFrame.BorderDashTypeName = value;
                    }
                    catch (System.Exception ex)
                    {
                        HandleRADError(ex);
                    }

                    //----------END SETTER BODY----------
                    //----------START SETTER LOG COMMENT BLOCK----------
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("SmartFrame2d.BorderDashTypeName");
                    }

                    //----------END SETTER LOG COMMENT BLOCK----------
                }
            }
            //----------END NON INDEXED SETTER CODE----------
        }

        //----------START PROPERTY COMMENT BLOCK----------
        /// <summary>
        /// Specifies whether the SmartFrame border is part of print. 
        /// Borders can be made invisible by setting Border_Visible to FALSE.
        /// </summary>
        //----------END PROPERTY COMMENT BLOCK----------
        /// <returns>
        /// Boolean value indicating whether the SmartFrame border is part of print.
        /// </returns>
        //----------START PROPERTY COMMENT BLOCK----------
        /// <param name = "value">
        /// Boolean value specifying whether the SmartFrame border is part of print where True means border is part of print and False means border is not part of print.
        /// </param>
        //----------END PROPERTY COMMENT BLOCK----------
        public bool BorderPrinted
        {
            //----------START NON INDEXED GETTER CODE----------
            get
            {
                // Default false also stands for a failed read when HandleRADError returns, so it
                // can read as "not printed" after an error.
                bool bBorderPrinted_ = false;
                //----------START GETTER LOG CHECK----------
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartFrame2d.BorderPrinted", this, 1);
                }
                //----------END GETTER LOG CHECK----------
                //----------START GETTER BODY----------
                try
                {
                    // Independent of BorderVisible on the wrapper side; each flag is read and
                    // written through its own COM property.
                    bBorderPrinted_ = ComRadSmartFrame.BorderPrinted;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }
                //----------END GETTER BODY----------
                //----------START GETTER LOG COMMENT BLOCK----------
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", bBorderPrinted_.ToString());
                    m_log.LogFunctionEnd("SmartFrame2d.BorderPrinted");
                }
                //----------END GETTER LOG COMMENT BLOCK----------
                //----------START GETTER RETURN----------
                return bBorderPrinted_;
                //----------END GETTER RETURN----------
            }
            //----------END NON INDEXED GETTER CODE----------

            //----------START NON INDEXED SETTER CODE----------
            set
            {
                // Setter
                if (ReadOnly == false)
                {
                    //---------- START SETTER LOG CHECK----------
                    if (m_bIsLogging)
                    {
                        // Skipped together with the assignment on read-only wrappers.
                        m_log.LogFunctionStart("SmartFrame2d.BorderPrinted", this, 1);
                        m_log.LogParameter("In", "System.Boolean", value.ToString());
                    }
                    //----------END SETTER LOG CHECK----------
                    //----------START SETTER BODY----------
                    try
                    {
                        // Forwarded as a plain Boolean with no interaction with BorderVisible in
                        // this code; any coupling between the two is up to COM.
                        ComRadSmartFrame.BorderPrinted = value;
                    }
                    catch (System.Exception ex)
                    {
                        HandleRADError(ex);
                    }

                    //----------END SETTER BODY----------
                    //----------START SETTER LOG COMMENT BLOCK----------
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("SmartFrame2d.BorderPrinted");
                    }

                    //----------END SETTER LOG COMMENT BLOCK----------
                }
            }
            //----------END NON INDEXED SETTER CODE----------
        }

        //----------START PROPERTY COMMENT BLOCK----------
        /// <summary>
        /// Specifies whether the SmartFrame border is visible.
        /// </summary>
        //----------END PROPERTY COMMENT BLOCK----------
        /// <returns>
        /// Boolean value indicating whether the SmartFrame border is visible.
        /// </returns>
        //----------START PROPERTY COMMENT BLOCK----------
        /// <param name = "value">
        /// Boolean value specifying whether the SmartFrame border is visible where True means border is visible and False means border is not visible.
        /// </param>
        //----------END PROPERTY COMMENT BLOCK----------
        public bool BorderVisible
        {
            //----------START NON INDEXED GETTER CODE----------
            get
            {
                // A failed read with a returning HandleRADError yields false, the same as a hidden
                // border.
                bool bBorderVisible_ = false;
                //----------START GETTER LOG CHECK----------
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartFrame2d.BorderVisible", this, 1);
                }
                //----------END GETTER LOG CHECK----------
                //----------START GETTER BODY----------
                try
                {
                    // Read fresh from COM on every access; there is no cached visibility state in
                    // the wrapper.
                    bBorderVisible_ = ComRadSmartFrame.BorderVisible;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }
                //----------END GETTER BODY----------
                //----------START GETTER LOG COMMENT BLOCK----------
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", bBorderVisible_.ToString());
                    m_log.LogFunctionEnd("SmartFrame2d.BorderVisible");
                }

                //----------END GETTER LOG COMMENT BLOCK----------
                //----------START GETTER RETURN----------
                return bBorderVisible_;
                //----------END GETTER RETURN----------
            }
            //----------END NON INDEXED GETTER CODE----------

            //----------START NON INDEXED SETTER CODE----------
            set
            {
                // Setter
                if (ReadOnly == false)
                {
                    //---------- START SETTER LOG CHECK----------
                    if (m_bIsLogging)
                    {
                        // Reached only for writable wrappers; the type label passed with the value
                        // does not change what COM receives.
                        m_log.LogFunctionStart("SmartFrame2d.BorderVisible", this, 1);
                        m_log.LogParameter("In", "System.String", value.ToString());
                    }
                    //----------END SETTER LOG CHECK----------
                    //----------START SETTER BODY----------
                    try
                    {
                        // The flag goes to COM as given; BorderColor, BorderWidth and the other
                        // border settings are kept by COM while the border is hidden, as the
                        // summary of BorderColor implies.
                        ComRadSmartFrame.BorderVisible = value;
                    }
                    catch (System.Exception ex)
                    {
                        HandleRADError(ex);
                    }

                    //----------END SETTER BODY----------
                    //----------START SETTER LOG COMMENT BLOCK----------
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("SmartFrame2d.BorderVisible");
                    }

                    //----------END SETTER LOG COMMENT BLOCK----------
                }
            }
            //----------END NON INDEXED SETTER CODE----------
        }

        //----------START PROPERTY COMMENT BLOCK----------
        /// <summary>
        /// Specifies the SmartFrame border line width, which must be in the range {0, 2, 4, 6, 8, 10}. 
        /// Borders can be made invisible by setting Border_Visible to FALSE. 
        /// You can use the Units property of the Slab object to change the width units.
        /// </summary>
        //----------END PROPERTY COMMENT BLOCK----------
        /// <returns>
        /// The SmartFrame border line width.
        /// </returns>
        //----------START PROPERTY COMMENT BLOCK----------
        /// <param name = "value">
        /// The System.Drawing as double range {0, 2, 4, 6, 8, 10} to specify the SmartFrame border line width.
        /// </param>
        //----------END PROPERTY COMMENT BLOCK----------
        public double BorderWidth
        {
            //----------START NON INDEXED GETTER CODE----------
            get
            {
                // 0.0 is returned both for a zero-width border and for a failed read when
                // HandleRADError returns.
                double dBorderWidth_ = 0.0;
                //----------START GETTER LOG CHECK----------
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartFrame2d.BorderWidth", this, 1);
                }
                //----------END GETTER LOG CHECK----------
                //----------START GETTER BODY----------
                try
                {
                    // The width comes back in whatever units COM uses; no conversion is applied
                    // here.
                    dBorderWidth_ = ComRadSmartFrame.BorderWidth;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }
                //----------END GETTER BODY----------
                //----------START GETTER LOG COMMENT BLOCK----------
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Double", dBorderWidth_.ToString());
                    m_log.LogFunctionEnd("SmartFrame2d.BorderWidth");
                }

                //----------END GETTER LOG COMMENT BLOCK----------
                //----------START GETTER RETURN----------
                return dBorderWidth_;
                //----------END GETTER RETURN----------
            }
            //----------END NON INDEXED GETTER CODE----------

            //----------START NON INDEXED SETTER CODE----------
            set
            {
                // Setter
                if (ReadOnly == false)
                {
                    //---------- START SETTER LOG CHECK----------
                    if (m_bIsLogging)
                    {
                        // The setter, logging included, runs only for writable wrappers.
                        m_log.LogFunctionStart("SmartFrame2d.BorderWidth", this, 1);
                        m_log.LogParameter("In", "System.String", value.ToString());
                    }
                    //----------END SETTER LOG CHECK----------
                    //----------START SETTER BODY----------
                    try
                    {
                        // The summary limits widths to {0, 2, 4, 6, 8, 10}, but nothing here
                        // checks that, so a value such as 3.0 reaches COM unchanged and any
                        // rejection arrives as an exception for HandleRADError.
                        ComRadSmartFrame.BorderWidth = value;
                    }
                    catch (System.Exception ex)
                    {
                        HandleRADError(ex);
                    }
                    //----------END SETTER BODY----------
                    //----------START SETTER LOG COMMENT BLOCK----------
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("SmartFrame2d.BorderWidth");
                    }
                    //----------END SETTER LOG COMMENT BLOCK----------
                }
            }
            //----------END NON INDEXED SETTER CODE----------
        }
        #endregion
			
        #region Public Methods
        //----------START METHOD COMMENT BLOCK----------
        /// <summary>
        /// Allows to change the Frame used in conjunction with the SmartFrame2d.Crop property.
        /// </summary>
        //----------END METHOD COMMENT BLOCK----------
        public void ChangeCrop(double Top, double Bottom, double Left, double Right)
        {
            // On a read-only wrapper the whole method, including its log entry, is skipped and the
            // crop stays as it was.
            if (ReadOnly == false)
            {
                //---------- START METHOD LOG CHECK----------
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartFrame2d.ChangeCrop", this, 0);
                    m_log.LogParameter("In", "System.Double", Top.ToString());
                    m_log.LogParameter("In", "System.Double", Bottom.ToString());
                    m_log.LogParameter("In", "System.Double", Left.ToString());
                    m_log.LogParameter("In", "System.Double", Right.ToString());
                }
                //----------END METHOD LOG CHECK----------
                //----------START METHOD BODY CODE----------
                try
                {
                    // The four boundaries are forwarded in Top, Bottom, Left, Right order,
                    // matching this method's parameters; reordering arguments at a call site crops
                    // the wrong sides, since the values are all doubles and no compile error
                    // results.
                    ComRadSmartFrame.ChangeCrop(Top, Bottom, Left, Right);
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }
                //----------END METHOD BODY CODE----------
                //----------START METHOD LOG COMMENT BLOCK----------
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("SmartFrame2d.ChangeCrop");
                }
                //----------END METHOD LOG COMMENT BLOCK----------
            }
        }

        //----------START METHOD COMMENT BLOCK----------
        /// <summary>
        /// Allows to change the Source for an object per the SmartFrame2d.Insertion_Type property.
        /// </summary>
        //----------END METHOD COMMENT BLOCK----------
        public void ChangeSource(OLEInsertionTypeConstant insertionType, string SourceDoc, bool bReplaceAllLinks)
        {
            // The ReadOnly gate covers the whole method, so on read-only wrappers the source is
            // left unchanged and nothing is logged.
            if (ReadOnly == false)
            {
                // System.Reflection.Missing.Value tells COM interop that the optional overwrite
                // argument is omitted, so the COM method uses its own default; this wrapper gives
                // callers no way to set that argument.
                object optbOverwriteFileIfAlreadyExists = System.Reflection.Missing.Value;
                //---------- START METHOD LOG CHECK----------
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartFrame2d.ChangeSource", this, 4);
                    // The insertion type is logged by its enum name, while COM receives its
                    // integer value below.
                    m_log.LogParameter("In", insertionType.GetType().ToString(), insertionType.ToString());
                    m_log.LogParameter("In", "System.String", SourceDoc);
                    m_log.LogParameter("In", "System.Boolean", bReplaceAllLinks.ToString());
                }
                //----------END METHOD LOG CHECK----------
                //----------START METHOD BODY CODE----------
                try
                {
                    // The enum is cast to int because the COM signature takes the insertion type
                    // as an integer; the cast keeps the numeric value, so both enums must share
                    // numbering.
                    ComRadSmartFrame.ChangeSource((int)insertionType, SourceDoc, optbOverwriteFileIfAlreadyExists, bReplaceAllLinks);
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }
                //----------END METHOD BODY CODE----------
                //----------START METHOD LOG COMMENT BLOCK----------
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("SmartFrame2d.ChangeSource");
                }
                //----------END METHOD LOG COMMENT BLOCK----------
            }
        }

        //----------START PROPERTY COMMENT BLOCK----------
        /// <summary>
        /// Returns a Boolean output screen.
        /// </summary>
        //----------END PROPERTY COMMENT BLOCK----------
        /// <returns>
        /// Boolean value indicating whether the SmartFrame contents will be visible in the model.
        /// </returns>
        //----------START PROPERTY COMMENT BLOCK----------
        /// <param name = "value">
        /// Boolean value that returns a True if the contents of the SmartFrame (the actual object it represents) will be visible in model or False if not.
        /// </param>
        //----------END PROPERTY COMMENT BLOCK----------
        public bool ContentsVisible
        {
            //----------START GETTER CODE----------
            get
            {
                // False is returned both when the contents are hidden and when the read fails and
                // HandleRADError returns.
                bool bContentsVisible_ = false;
                //----------START GETTER LOG CHECK----------
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartFrame2d.ContentsVisible", this, 1);
                }
                //----------END GETTER LOG CHECK----------
                //----------START GETTER BODY----------
                try
                {
                    // Read from COM on every access, with no caching in the wrapper.
                    bContentsVisible_ = ComRadSmartFrame.ContentsVisible;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }
                //----------END GETTER BODY----------
                //----------START GETTER LOG COMMENT BLOCK----------
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("SmartFrame2d.ContentsVisible");
                    m_log.LogParameter("In", "System.Boolean", bContentsVisible_.ToString());
                }
                //----------END GETTER LOG COMMENT BLOCK----------
                //----------START GETTER RETURN----------
                return bContentsVisible_;
                //----------END GETTER RETURN----------
            }
            //----------END GETTER CODE----------

            //----------START SETTER CODE----------
            set
            {
                //---------- START SETTER LOG CHECK----------
                if (m_bIsLogging)
                {
                    // This setter has no ReadOnly gate, so unlike BorderVisible it logs and writes
                    // even on a read-only wrapper.
                    m_log.LogFunctionStart("SmartFrame2d.ContentsVisible", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }
                //----------END SETTER LOG CHECK----------
                //----------START SETTER BODY----------
                try
                {
                    // Forwarded unchanged; the frame itself stays in place, only the visibility of
                    // what it shows is set through COM.
                    ComRadSmartFrame.ContentsVisible = value;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }
                //----------END SETTER BODY----------
                //----------START SETTER LOG COMMENT BLOCK----------
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("SmartFrame2d.ContentsVisible");
                }
                //----------END SETTER LOG COMMENT BLOCK----------
            }
            //----------END SETTER CODE----------
        }

        //----------START METHOD COMMENT BLOCK----------
        /// <summary>
        /// Allows you to create an external document file from one stored as an embedded source.
        /// </summary>
        //----------END METHOD COMMENT BLOCK----------
        public void CreateDocumentFromEmbed(string InputFileName, out string OutputFileName, object bOverwriteFileIfAlreadyExists)
        {
            // OutputFileName must be definitely assigned before it can be passed by ref below;
            // starting from null also means the caller gets null when the COM call fails and
            // HandleRADError returns.
            OutputFileName = null;
            //---------- START METHOD LOG CHECK----------
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("SmartFrame2d.CreateDocumentFromEmbed", this, 3);
                // Only the input name is logged at entry; the created file name and the overwrite
                // argument are logged after the call.
                m_log.LogParameter("In", "System.String", InputFileName);
            }
            //----------END METHOD LOG CHECK----------
            //----------START METHOD BODY CODE----------
            try
            {
                // OutputFileName goes by ref so COM can write the created file's name into it;
                // bOverwriteFileIfAlreadyExists is handed over as an object without conversion, so
                // callers may pass a Boolean or Missing.Value.
                ComRadSmartFrame.CreateDocumentFromEmbed(InputFileName, ref OutputFileName, bOverwriteFileIfAlreadyExists);
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex);
            }
            //----------END METHOD BODY CODE----------
            //----------START METHOD LOG COMMENT BLOCK----------
            if (m_bIsLogging)
            {
                // Logged after the call so the log shows the name COM wrote, or null if it wrote
                // nothing.
                m_log.LogParameter("Out", "System.String", OutputFileName);
                m_log.LogParameter("In", bOverwriteFileIfAlreadyExists);
                m_log.LogFunctionEnd("SmartFrame2d.CreateDocumentFromEmbed");
            }
            //----------END METHOD LOG COMMENT BLOCK----------
        }

        //----------START METHOD COMMENT BLOCK----------
        /// <summary>
        /// Creates a link to the specified source.
        /// </summary>
        //----------END METHOD COMMENT BLOCK----------
        public void CreateLink(string strSourceDoc = null, object objSourceItem = null)
        {
            //---------- START METHOD LOG CHECK----------
            if (m_bIsLogging)
            {
                // Both arguments are optional and default to null, so a call with no arguments is
                // logged with two empty values.
                m_log.LogFunctionStart("SmartFrame2d.CreateLink", this, 2);
                m_log.LogParameter("In", "System.String", strSourceDoc);
                // Convert.ToString tolerates null, so logging does not throw for the default
                // source item; the COM call still receives the original object.
                m_log.LogParameter("In", Convert.ToString(objSourceItem));
            }
            //----------END METHOD LOG CHECK----------
            //----------START METHOD BODY CODE----------
            try
            {
                // Both values pass through as given, including nulls; what a link with no source
                // document means is decided by COM, and there is no ReadOnly gate here.
                ComRadSmartFrame.CreateLink(strSourceDoc, objSourceItem);
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex);
            }
            //----------END METHOD BODY CODE----------
            //----------START METHOD LOG COMMENT BLOCK----------
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("SmartFrame2d.CreateLink");
            }
            //----------END METHOD LOG COMMENT BLOCK----------
        }

        //----------START PROPERTY COMMENT BLOCK----------
        /// <summary>
        /// Specifies the bottom crop boundary as a unitless percentage of the overall size of the source file. 
        /// If SmartFrame has no source attached LINK SOURCE REFERENCE FAILURE, this property cannot be used.
        /// </summary>
        //----------END PROPERTY COMMENT BLOCK----------
        /// <returns>
        /// The bottom crop boundary as a unitless percentage of the overall size of the source file. 
        /// </returns>
        //----------START PROPERTY COMMENT BLOCK----------
        /// <param name = "value">
        /// Double Value indicating the percentage for bottom crop boundary as a unitless percentage of the overall size of the source file. 
        /// </param>
        //----------END PROPERTY COMMENT BLOCK----------
        public double CropBottom
        {
            //----------START NON INDEXED GETTER CODE----------
            get
            {
                // 0.0 is the fallback on a failed read, which is also a valid crop value, so a
                // zero here is ambiguous after an error.
                double dCropBottom_ = 0.0;
                //----------START GETTER LOG CHECK----------
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartFrame2d.CropBottom", this, 1);
                }
                //----------END GETTER LOG CHECK----------
                //----------START GETTER BODY----------
                try
                {
                    // The value comes back exactly as COM stores it; the percentage unit in the
                    // summary belongs to COM and nothing here converts it.
                    dCropBottom_ = ComRadSmartFrame.CropBottom;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }
                //----------END GETTER BODY----------
                //----------START GETTER LOG COMMENT BLOCK----------
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Double", dCropBottom_.ToString());
                    m_log.LogFunctionEnd("SmartFrame2d.CropBottom");
                }
                //----------END GETTER LOG COMMENT BLOCK----------
                //----------START GETTER RETURN----------
                return dCropBottom_;
                //----------END GETTER RETURN----------
            }
            //----------END NON INDEXED GETTER CODE----------

            //----------START NON INDEXED SETTER CODE----------
            set
            {
                // Setter
                if (ReadOnly == false)
                {
                    //---------- START SETTER LOG CHECK----------
                    if (m_bIsLogging)
                    {
                        // Runs only on writable wrappers; read-only ones skip logging and the
                        // write alike.
                        m_log.LogFunctionStart("SmartFrame2d.CropBottom", this, 1);
                        m_log.LogParameter("In", "System.Double", value.ToString());
                    }
                    //----------END SETTER LOG CHECK----------
                    //----------START SETTER BODY----------
                    try
                    {
                        // Forwarded unchanged, with no range check here, so out-of-range values
                        // are accepted or rejected by COM alone.
                        ComRadSmartFrame.CropBottom = value;
                    }
                    catch (System.Exception ex)
                    {
                        HandleRADError(ex);
                    }

                    //----------END SETTER BODY----------
                    //----------START SETTER LOG COMMENT BLOCK----------
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("SmartFrame2d.CropBottom");
                    }

                    //----------END SETTER LOG COMMENT BLOCK----------
                }
            }
            //----------END NON INDEXED SETTER CODE----------
        }

        //----------START PROPERTY COMMENT BLOCK----------
        /// <summary>
        /// Specifies the left crop boundary as a unitless percentage of the overall size of the source file. 
        /// If SmartFrame has no source attached LINK SOURCE REFERENCE FAILURE, this property cannot be used.
        /// </summary>
        //----------END PROPERTY COMMENT BLOCK----------
        /// <returns>
        /// The left crop boundary as a unitless percentage of the overall size of the source file. 
        /// </returns>
        //----------START PROPERTY COMMENT BLOCK----------
        /// <param name = "value">
        /// Double Value indicating the percentage for left crop boundary as a unitless percentage of the overall size of the source file. 
        /// </param>
        //----------END PROPERTY COMMENT BLOCK----------
        public double CropLeft
        {
            //----------START NON INDEXED GETTER CODE----------
            get
            {
                // Same fallback rule as the other crop getters: 0.0 when the read fails and
                // HandleRADError returns.
                double dCropLeft_ = 0.0;
                //----------START GETTER LOG CHECK----------
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartFrame2d.CropLeft", this, 1);
                }
                //----------END GETTER LOG CHECK----------
                //----------START GETTER BODY----------
                try
                {
                    // Read fresh on each access, so CropLeft reflects changes made by ChangeCrop
                    // or by the host application.
                    dCropLeft_ = ComRadSmartFrame.CropLeft;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }
                //----------END GETTER BODY----------
                //----------START GETTER LOG COMMENT BLOCK----------
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Double", dCropLeft_.ToString());
                    m_log.LogFunctionEnd("SmartFrame2d.CropLeft");
                }
                //----------END GETTER LOG COMMENT BLOCK----------
                //----------START GETTER RETURN----------
                return dCropLeft_;
                //----------END GETTER RETURN----------
            }
            //----------END NON INDEXED GETTER CODE----------

            //----------START NON INDEXED SETTER CODE----------
            set
            {
                // Setter
                if (ReadOnly == false)
                {
                    //---------- START SETTER LOG CHECK----------
                    if (m_bIsLogging)
                    {
                        // Gated by ReadOnly like the other crop setters.
                        m_log.LogFunctionStart("SmartFrame2d.CropLeft", this, 1);
                        m_log.LogParameter("In", "System.Double", value.ToString());
                    }
                    //----------END SETTER LOG CHECK----------
                    //----------START SETTER BODY----------
                    try
                    {
                        // Written directly to COM; to change all four sides in one COM call use
                        // ChangeCrop instead of four separate property writes.
                        ComRadSmartFrame.CropLeft = value;
                    }
                    catch (System.Exception ex)
                    {
                        HandleRADError(ex);
                    }

                    //----------END SETTER BODY----------
                    //----------START SETTER LOG COMMENT BLOCK----------
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("SmartFrame2d.CropLeft");
                    }

                    //----------END SETTER LOG COMMENT BLOCK----------
                }
            }
            //----------END NON INDEXED SETTER CODE----------
        }

        //----------START PROPERTY COMMENT BLOCK----------
        /// <summary>
        /// Specifies the right crop boundary as a unitless percentage of the overall size of the source file. 
        /// If SmartFrame has no source attached LINK SOURCE REFERENCE FAILURE, this property cannot be used.
        /// </summary>
        //----------END PROPERTY COMMENT BLOCK----------
        /// <returns>
        /// The right crop boundary as a unitless percentage of the overall size of the source file. 
        /// </returns>
        //----------START PROPERTY COMMENT BLOCK----------
        /// <param name = "value">
        /// Double Value indicating the percentage for right crop boundary as a unitless percentage of the overall size of the source file. 
        /// </param>
        //----------END PROPERTY COMMENT BLOCK----------
        public double CropRight
        {
            //----------START NON INDEXED GETTER CODE----------
            get
            {
                // Default returned on a failed read when HandleRADError returns.
                double dCropRight_ = 0.0;
                //----------START GETTER LOG CHECK----------
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartFrame2d.CropRight", this, 1);
                }
                //----------END GETTER LOG CHECK----------
                //----------START GETTER BODY----------
                try
                {
                    // No caching; each read is a COM round trip.
                    dCropRight_ = ComRadSmartFrame.CropRight;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }
                //----------END GETTER BODY----------
                //----------START GETTER LOG COMMENT BLOCK----------
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Double", dCropRight_.ToString());
                    m_log.LogFunctionEnd("SmartFrame2d.CropRight");
                }
                //----------END GETTER LOG COMMENT BLOCK----------
                //----------START GETTER RETURN----------
                return dCropRight_;
                //----------END GETTER RETURN----------
            }
            //----------END NON INDEXED GETTER CODE----------

            //----------START NON INDEXED SETTER CODE----------
            set
            {
                // Setter
                if (ReadOnly == false)
                {
                    //---------- START SETTER LOG CHECK----------
                    if (m_bIsLogging)
                    {
                        // Only writable wrappers reach this log entry and the assignment below.
                        m_log.LogFunctionStart("SmartFrame2d.CropRight", this, 1);
                        m_log.LogParameter("In", "System.Double", value.ToString());
                    }
                    //----------END SETTER LOG CHECK----------
                    //----------START SETTER BODY----------
                    try
                    {
                        // Passed to COM unchanged, without checking it against CropLeft or the
                        // other sides.
                        ComRadSmartFrame.CropRight = value;
                    }
                    catch (System.Exception ex)
                    {
                        HandleRADError(ex);
                    }

                    //----------END SETTER BODY----------
                    //----------START SETTER LOG COMMENT BLOCK----------
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("SmartFrame2d.CropRight");
                    }

                    //----------END SETTER LOG COMMENT BLOCK----------
                }
            }
            //----------END NON INDEXED SETTER CODE----------
        }

        //----------START PROPERTY COMMENT BLOCK----------
        /// <summary>
        /// Specifies the top crop boundary as a unitless percentage of the overall size of the source file. 
        /// If SmartFrame has no source attached LINK SOURCE REFERENCE FAILURE, this property cannot be used.
        /// </summary>
        //----------END PROPERTY COMMENT BLOCK----------
        /// <returns>
        /// Double value indicating Top Crop Boundary. 
        /// </returns>
        //----------START PROPERTY COMMENT BLOCK----------
        /// <param name = "value">
        /// <paramref>
        /// Double value indicating Top Crop Boundary. 
        /// </paramref>
        /// </param>
        //----------END PROPERTY COMMENT BLOCK----------
        public double CropTop
        {
            //----------START NON INDEXED GETTER CODE----------
            get
            {
                // 0.0 stands for both a zero crop and a failed read when HandleRADError returns.
                double dCropTop_ = 0.0;
                //----------START GETTER LOG CHECK----------
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartFrame2d.CropTop", this, 1);
                }
                //----------END GETTER LOG CHECK----------
                //----------START GETTER BODY----------
                try
                {
                    // The top boundary is read from COM on every access.
                    dCropTop_ = ComRadSmartFrame.CropTop;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }
                //----------END GETTER BODY----------
                //----------START GETTER LOG COMMENT BLOCK----------
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Double", dCropTop_.ToString());
                    m_log.LogFunctionEnd("SmartFrame2d.CropTop");
                }
                //----------END GETTER LOG COMMENT BLOCK----------
                //----------START GETTER RETURN----------
                return dCropTop_;
                //----------END GETTER RETURN----------
            }
            //----------END NON INDEXED GETTER CODE----------

            //----------START NON INDEXED SETTER CODE----------
            set
            {
                // Setter
                if (ReadOnly == false)
                {
                    //---------- START SETTER LOG CHECK----------
                    if (m_bIsLogging)
                    {
                        // Logging and the write below are both skipped on read-only wrappers.
                        m_log.LogFunctionStart("SmartFrame2d.CropTop", this, 1);
                        m_log.LogParameter("In", "System.Double", value.ToString());
                    }
                    //----------END SETTER LOG CHECK----------
                    //----------START SETTER BODY----------
                    try
                    {
                        // Forwarded as given; whether the frame has a source to crop is checked by
                        // COM, not here.
                        ComRadSmartFrame.CropTop = value;
                    }
                    catch (System.Exception ex)
                    {
                        HandleRADError(ex);
                    }

                    //----------END SETTER BODY----------
                    //----------START SETTER LOG COMMENT BLOCK----------
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("SmartFrame2d.CropTop");
                    }

                    //----------END SETTER LOG COMMENT BLOCK----------
                }
            }
            //----------END NON INDEXED SETTER CODE----------
        }

        //----------START METHOD COMMENT BLOCK----------
        /// <summary>
        /// Performs a specified action, as defined by a verb.
        /// </summary>
        //----------END METHOD COMMENT BLOCK----------
        public void DoVerb(int verb = 0)
        {
            //---------- START METHOD LOG CHECK----------
            if (m_bIsLogging)
            {
                // No ReadOnly gate guards verbs, so they run on read-only wrappers too.
                m_log.LogFunctionStart("SmartFrame2d.DoVerb", this, 1);
                // Logged through the object overload, which boxes the int.
                m_log.LogParameter("In", verb);
            }
            //----------END METHOD LOG CHECK----------
            //----------START METHOD BODY CODE----------
            try
            {
                // The default 0 is forwarded as an int; callers that hold a verb name, such as one
                // returned by ObjectVerbs, use the string overload instead.
                ComRadSmartFrame.DoVerb(verb);
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex);
            }
            //----------END METHOD BODY CODE----------
            //----------START METHOD LOG COMMENT BLOCK----------
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("SmartFrame2d.DoVerb");
            }
            //----------END METHOD LOG COMMENT BLOCK----------
        }

        //----------START METHOD COMMENT BLOCK----------
        /// <summary>
        /// Performs a specified action, as defined by a verb.
        /// </summary>
        //----------END METHOD COMMENT BLOCK----------
        public void DoVerb(string verb)
        {
            //---------- START METHOD LOG CHECK----------
            if (m_bIsLogging)
            {
                // Entry is logged under the same name as the int overload, so the log does not
                // show which overload ran except through the parameter value.
                m_log.LogFunctionStart("SmartFrame2d.DoVerb", this, 1);
                m_log.LogParameter("In", verb);
            }
            //----------END METHOD LOG CHECK----------
            //----------START METHOD BODY CODE----------
            try
            {
                // A literal null argument binds to this overload because an int cannot be null;
                // the string is forwarded to COM unchanged.
                ComRadSmartFrame.DoVerb(verb);
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex);
            }
            //----------END METHOD BODY CODE----------
            //----------START METHOD LOG COMMENT BLOCK----------
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("SmartFrame2d.DoVerb");
            }
            //----------END METHOD LOG COMMENT BLOCK----------
        }


        //----------START PROPERTY COMMENT BLOCK----------
        /// <summary>
        /// Returns the description of the graphics file associated with the active SmartFrame2d object.
        /// </summary>
        
        //----------END PROPERTY COMMENT BLOCK----------
        /// <returns>
        /// String value indicating the description of the graphics file associated with the active SmartFrame2d object
        /// </returns>
        //----------START PROPERTY COMMENT BLOCK----------
        /// <param name = "value">
        /// String value indicating the description of the graphics file associated with the active SmartFrame2d object. 
        /// </param> 
        //----------END PROPERTY COMMENT BLOCK----------
        public string Description
        {
            //----------START NON INDEXED GETTER CODE----------
            get
            {
                // Null comes back when the COM read fails and HandleRADError returns.
                string sDescription_ = null;
                //----------START GETTER LOG CHECK----------
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartFrame2d.Description", this, 1);
                }
                //----------END GETTER LOG CHECK----------
                //----------START GETTER BODY----------
                try
                {
                    // Read straight from COM on every access.
                    sDescription_ = ComRadSmartFrame.Description;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }
                //----------END GETTER BODY----------
                //----------START GETTER LOG COMMENT BLOCK----------
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", sDescription_);
                    m_log.LogFunctionEnd("SmartFrame2d.Description");
                }
                //----------END GETTER LOG COMMENT BLOCK----------
                //----------START GETTER RETURN----------
                return sDescription_;
                //----------END GETTER RETURN----------
            }
            //----------END NON INDEXED GETTER CODE----------

            //----------START NON INDEXED SETTER CODE----------
            set
            {
                // Setter
                if (ReadOnly == false)
                {
                    //---------- START SETTER LOG CHECK----------
                    if (m_bIsLogging)
                    {
                        // Reached only on writable wrappers.
                        m_log.LogFunctionStart("SmartFrame2d.Description", this, 1);
                        m_log.LogParameter("In", "System.String", value);
                    }
                    //----------END SETTER LOG CHECK----------
                    //----------START SETTER BODY----------
                    try
                    {
                        // Forwarded unchanged, null included; any length or content rule is COM's.
                        ComRadSmartFrame.Description = value;
                    }
                    catch (System.Exception ex)
                    {
                        HandleRADError(ex);
                    }

                    //----------END SETTER BODY----------
                    //----------START SETTER LOG COMMENT BLOCK----------
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("SmartFrame2d.Description");
                    }

                    //----------END SETTER LOG COMMENT BLOCK----------
                }
            }
            //----------END NON INDEXED SETTER CODE----------
        }

        //----------START PROPERTY COMMENT BLOCK----------
        /// <summary>
        /// Returns a DrawingObjects collection that contains the objects contained within the source of the active SmartFrame2d object.
        /// </summary>
        //----------END PROPERTY COMMENT BLOCK----------
        /// <returns>
        /// DrawingObjects collection that contains the objects contained within the source of the active SmartFrame2d object.
        /// </returns>
        public DrawingObjects DrawingObjects
        {
            //----------START NON INDEXED GETTER CODE----------
            get
            {
                //----------START GETTER LOG CHECK----------
                if (m_bIsLogging)
                {
                    // The log entry is written even when a cached wrapper is returned without
                    // touching COM.
                    m_log.LogFunctionStart("SmartFrame2d.DrawingObjects", this, 1);
                }
                //----------END GETTER LOG CHECK----------
                //----------START GETTER BODY----------
                Valnovex.RAD2D.DrawingObjects oDrawingObjectsWrapper_ = null;
                try
                {
                    // Rebuilds the wrapper when nothing is cached yet or the weakly held wrapper
                    // has been collected; otherwise the existing wrapper is reused, so repeated
                    // reads return the same instance while some caller keeps it alive.
                    if (m_oDrawingObjects != null)
                    {
                        oDrawingObjectsWrapper_ = (Valnovex.RAD2D.DrawingObjects)m_oDrawingObjects.Target;
                    }
                    if (oDrawingObjectsWrapper_ == null)
                    {
                        // Only the rebuild path calls COM; reads served from the cache skip it
                        // entirely.
                        Valnovex.RAD2D.Interop.RAD2D.DrawingObjects oDrawingObjects_ = ComRadSmartFrame.DrawingObjects;
                        if (oDrawingObjects_ == null)
                        {
                            // A null COM collection is turned into RAD2dComFailure so that
                            // HandleRADError receives a clear failure rather than a null wrapper.
                            throw new RAD2dComFailure("Failed to get the ComObject.", m_log);
                        }
                        // The COM collection is wrapped in the managed DrawingObjects class and
                        // only a weak reference to that wrapper is kept here; Dispose(true) later
                        // disposes it if it is still alive.
                        oDrawingObjectsWrapper_ = new Valnovex.RAD2D.DrawingObjects(oDrawingObjects_);
                        m_oDrawingObjects = new WeakReference(oDrawingObjectsWrapper_);
                    }                     
                }
                catch (System.Exception ex)
                {
                    // This getter hands HandleRADError a message naming the property, unlike most
                    // members here, which pass only the exception.
                    HandleRADError(ex, "Error in getting SmartFrame2d.DrawingObjects value.");
                }
                //----------END GETTER BODY----------
                //----------START GETTER LOG COMMENT BLOCK----------
                if (m_bIsLogging)
                {
                    // The WeakReference object itself is logged, not its target.
                    m_log.LogParameter("Return", m_oDrawingObjects); 
                	m_log.LogFunctionEnd("SmartFrame2d.DrawingObjects");
                }
                //----------END GETTER LOG COMMENT BLOCK----------
                //----------START GETTER RETURN----------
                return oDrawingObjectsWrapper_;
                //----------END GETTER RETURN----------
            }
            //----------END NON INDEXED GETTER CODE----------
        }

        //----------START METHOD COMMENT BLOCK----------
        /// <summary>
        /// Sizes the SmartFrame to the bounding box of an object.
        /// </summary>
        //----------END METHOD COMMENT BLOCK----------
        public void Fit()
        {
            // On read-only wrappers the frame is not resized and nothing is logged.
            if (ReadOnly == false)
            {
                //---------- START METHOD LOG CHECK----------
                if (m_bIsLogging)
                {
                    // The parameter count passed to the logger is 0, matching the method's empty
                    // parameter list.
                    m_log.LogFunctionStart("SmartFrame2d.Fit", this, 0);
                }
                //----------END METHOD LOG CHECK----------
                //----------START METHOD BODY CODE----------
                try
                {
                    // A single COM call does the fitting; the new size is read back through Range
                    // or the other geometry members.
                    ComRadSmartFrame.Fit();
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }
                //----------END METHOD BODY CODE----------
                //----------START METHOD LOG COMMENT BLOCK----------
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("SmartFrame2d.Fit");
                }
                //----------END METHOD LOG COMMENT BLOCK----------
            }
        }

        //----------START METHOD COMMENT BLOCK----------
        /// <summary>
        /// Returns the clipping Boundary2d that has been set in SetClippingBoundary2d.
        /// </summary>
        //----------END METHOD COMMENT BLOCK----------
        public void GetClippingBoundary(out Boundary2d oBoundary2d)
        {
            //---------- START METHOD LOG CHECK----------
            if (m_bIsLogging)
            {
                // Entry is logged before the out value is known; the boundary is logged at exit.
                m_log.LogFunctionStart("SmartFrame2d.GetClippingBoundary", this, 1);
            }
            //----------END METHOD LOG CHECK----------
            //----------START METHOD BODY CODE----------
            oBoundary2d = null;
            // Starts null and is passed by ref so COM can hand back its Boundary2d object.
            Valnovex.RAD2D.Interop.RAD2D.Boundary2d oRadBoundary2d = null;
            try
            {
                // There is no ReadOnly gate here since the method only reads.
                ComRadSmartFrame.GetClippingBoundary(ref oRadBoundary2d);
                // WrapperCacheManager maps the COM boundary to its managed wrapper; the explicit
                // cast throws InvalidCastException when the wrapper found is of another type, and
                // that exception goes to HandleRADError.
                oBoundary2d = (Boundary2d)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oRadBoundary2d);
                if (oBoundary2d == null)
                {
                    // A null wrapper becomes Rad2dExpectedObjectIsNullException, so the caller
                    // receives null only if HandleRADError returns rather than throws.
                    throw new Rad2dExpectedObjectIsNullException("Clipping Boundary is null", m_log);
                }
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex);
            }
            //----------END METHOD BODY CODE----------
            //----------START METHOD LOG COMMENT BLOCK----------
            if (m_bIsLogging)
            {
                // Logs the out value, which is still null after a failure that HandleRADError let
                // through.
                m_log.LogParameter("Out", oBoundary2d);
                m_log.LogFunctionEnd("SmartFrame2d.GetClippingBoundary");
            }
            //----------END METHOD LOG COMMENT BLOCK----------
        }

        //----------START METHOD COMMENT BLOCK----------
        /// <summary>
        /// Get Key point support on document level
        /// </summary>
        //----------END METHOD COMMENT BLOCK----------
        public override void GetKeyPoint(int index, out double x, out double y, out double z, out KeyPointType keyPointType, out HandleType handleType)
        {
            // Interop enum locals receive COM's values; the public out parameters use the managed
            // KeyPointType and HandleType enums and are filled from these after the call.
            Valnovex.RAD2D.Interop.RAD2D.KeyPointType enumKeyPointType = default(Valnovex.RAD2D.Interop.RAD2D.KeyPointType);
            Valnovex.RAD2D.Interop.RAD2D.HandleType enumHandleType = default(Valnovex.RAD2D.Interop.RAD2D.HandleType);
            //---------- START METHOD LOG CHECK----------
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("SmartFrame2d.GetKeyPoint", this, 6);
                // Only the index is logged on entry; all five outputs are logged on exit.
                m_log.LogParameter("In", "System.Int32", index.ToString());
            }
            //----------END METHOD LOG CHECK----------
            //----------START METHOD BODY CODE----------
            x = 0.0;
            // Outputs get placeholder values first because C# requires out parameters to be
            // assigned on every path, including the one where the COM call fails and
            // HandleRADError returns; x, y and z then go to COM by ref directly.
            y = 0.0;
            z = 0.0;
            // The centre and connected-to-next placeholders are what a caller sees after a failed
            // call that HandleRADError let through.
            keyPointType = KeyPointType.igKeyPointCenter;
            handleType = HandleType.igHandleConnectedToNext;
            try
            {
                ComRadSmartFrame.GetKeyPoint(index, ref x, ref y, ref z, ref enumKeyPointType, ref enumHandleType);
                // Casts between the interop and managed enums keep the numeric value, so they rely
                // on both enums using the same numbering; a member numbered differently on one
                // side would map to another name here.
                keyPointType = (KeyPointType)enumKeyPointType;
                handleType = (HandleType)enumHandleType;
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex);
            }
            //----------END METHOD BODY CODE----------
            //----------START METHOD LOG COMMENT BLOCK----------
            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", "System.Double", x.ToString());
                m_log.LogParameter("Out", "System.Double", y.ToString());
                m_log.LogParameter("Out", "System.Double", z.ToString());
                m_log.LogParameter("Out", keyPointType.GetType().ToString(), keyPointType.ToString());
                m_log.LogParameter("Out", handleType.GetType().ToString(), handleType.ToString());
                m_log.LogFunctionEnd("SmartFrame2d.GetKeyPoint");
            }
            //----------END METHOD LOG COMMENT BLOCK----------
        }

        //----------START METHOD COMMENT BLOCK----------
        /// <summary>
        /// Allows you to get the color override for the source objects in a specific named layer. 
        /// passing NULL for the Layer you will get the color override for the non layer objects, if any.
        /// </summary>
        //----------END METHOD COMMENT BLOCK----------
        public void GetLayerColor(string Layer, out Color oColor)
        {
            // Receives the packed 0x00BBGGRR value that COM writes back.
            int iColor_;
            //---------- START METHOD LOG CHECK----------
            if (m_bIsLogging)
            {
                // Parameter count 2 covers the layer name and the out colour.
                m_log.LogFunctionStart("SmartFrame2d.GetLayerColor", this, 2);
                m_log.LogParameter("In", "System.String", Layer);
            }
            //----------END METHOD LOG CHECK----------
            //----------START METHOD BODY CODE----------
            iColor_ = 0;
            // Red is the placeholder returned when the COM call fails and HandleRADError returns.
            oColor = Color.Red;
            try
            {
                // Layer is forwarded without any check, so null reaches COM, which the summary
                // ties to objects on no layer.
                ComRadSmartFrame.GetLayerColor(Layer, ref iColor_);
                // FromWin32 reverses the packing used by SetLayerColor; for example 255 comes back
                // as opaque red and 0xFF8000 as R=0, G=128, B=255.
                oColor = System.Drawing.ColorTranslator.FromWin32(iColor_);
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex);
            }
            //----------END METHOD BODY CODE----------
            //----------START METHOD LOG COMMENT BLOCK----------
            if (m_bIsLogging)
            {
                // Logged as the ARGB integer, so alpha shows in the top byte; opaque red logs as
                // -65536.
                m_log.LogParameter("Out", oColor.GetType().ToString(), oColor.ToArgb().ToString());
                m_log.LogFunctionEnd("SmartFrame2d.GetLayerColor");
            }
            //----------END METHOD LOG COMMENT BLOCK----------
        }

        //----------START METHOD COMMENT BLOCK----------
        /// <summary>
        /// Allows you to get the object display status(if layer is present) or overall display state (if passed NULL), 
        /// for the specified layer, set by SmartFrame2d.SetLayerDisplay.
        /// </summary>
        //----------END METHOD COMMENT BLOCK----------
        public void GetLayerDisplay(string Layer, out bool Display)
        {
            //---------- START METHOD LOG CHECK----------
            if (m_bIsLogging)
            {
                // Layer is logged before the call and may be null.
                m_log.LogFunctionStart("SmartFrame2d.GetLayerDisplay", this, 2);
                m_log.LogParameter("In", "System.String", Layer);
            }
            //----------END METHOD LOG CHECK----------
            //----------START METHOD BODY CODE----------
            Display = false;
            try
            {
                // Unlike GetLayerLocate, no null or empty check guards Layer here, so null reaches
                // COM; Display goes by ref so COM can overwrite the false it starts with.
                ComRadSmartFrame.GetLayerDisplay(Layer, ref Display);
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex);
            }
            //----------END METHOD BODY CODE----------
            //----------START METHOD LOG COMMENT BLOCK----------
            if (m_bIsLogging)
            {
                // Logs the value COM returned, or false when HandleRADError let a failure through.
                m_log.LogParameter("Out", "System.Boolean", Display.ToString());
                m_log.LogFunctionEnd("SmartFrame2d.GetLayerDisplay");
            }
            //----------END METHOD LOG COMMENT BLOCK----------
        }

        //----------START METHOD COMMENT BLOCK----------
        /// <summary>
        /// Allows you to get the color override for the source objects in a specific layer group.
        /// </summary>
        //----------END METHOD COMMENT BLOCK----------
        public void GetLayerGroupColor(string LayerGroup, out Color oColor)
        {
            // Holds the packed colour written by COM for the layer group.
            int iColor_;
            //---------- START METHOD LOG CHECK----------
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("SmartFrame2d.GetLayerGroupColor", this, 2);
                // The group name is logged as given, null included.
                m_log.LogParameter("In", "System.String", LayerGroup);
            }
            //----------END METHOD LOG CHECK----------
            //----------START METHOD BODY CODE----------
            iColor_ = 0;
            // Red again serves as the result when the COM call fails and HandleRADError returns.
            oColor = Color.Red;
            try
            {
                // The group name is not checked here; no overall or no-layer meaning for null is
                // given by this method's summary, so any such handling is COM's.
                ComRadSmartFrame.GetLayerGroupColor(LayerGroup, ref iColor_);
                // Unpacked with the same FromWin32 rule as GetLayerColor, so values written by
                // SetLayerGroupColor come back with the same RGB and alpha 255.
                oColor = System.Drawing.ColorTranslator.FromWin32(iColor_);
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex);
            }
            //----------END METHOD BODY CODE----------
            //----------START METHOD LOG COMMENT BLOCK----------
            if (m_bIsLogging)
            {
                // ARGB integer in the log, matching GetLayerColor's format.
                m_log.LogParameter("Out", oColor.GetType().ToString(), oColor.ToArgb().ToString());
                m_log.LogFunctionEnd("SmartFrame2d.GetLayerGroupColor");
            }
            //----------END METHOD LOG COMMENT BLOCK----------
        }

        //----------START METHOD COMMENT BLOCK----------
        /// <summary>
        /// Allows you to get the object display status (if group with this name exists) or overall display state 
        /// (if passed NULL), for the specified layer group, 
        /// set by SmartFrame2d.SetLayerGroupDisplay.
        /// </summary>
        //----------END METHOD COMMENT BLOCK----------
        public void GetLayerGroupDisplay(string Layer, out bool Display)
        {
            //---------- START METHOD LOG CHECK----------
            if (m_bIsLogging)
            {
                // The parameter named Layer carries the layer group name here.
                m_log.LogFunctionStart("SmartFrame2d.GetLayerGroupDisplay", this, 2);
                m_log.LogParameter("In", "System.String", Layer);
            }
            //----------END METHOD LOG CHECK----------
            //----------START METHOD BODY CODE----------
            Display = false;
            try
            {
                // Forwarded without a null check; the summary describes null as a request for the
                // overall display state.
                ComRadSmartFrame.GetLayerGroupDisplay(Layer, ref Display);
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex);
            }
            //----------END METHOD BODY CODE----------
            //----------START METHOD LOG COMMENT BLOCK----------
            if (m_bIsLogging)
            {
                // The logged value is whatever COM wrote into Display, or false after a failure
                // that HandleRADError let through.
                m_log.LogParameter("Out", "System.Boolean", Display.ToString());
                m_log.LogFunctionEnd("SmartFrame2d.GetLayerGroupDisplay");
            }
            //----------END METHOD LOG COMMENT BLOCK----------
        }

        //----------START METHOD COMMENT BLOCK----------
        /// <summary>
        /// Returns the LineStyle in layer group.
        /// </summary>
        //----------END METHOD COMMENT BLOCK----------
        public void GetLayerGroupLineStyle(string LayerGroup, out string LineStyle)
        {
            //---------- START METHOD LOG CHECK----------
            if (m_bIsLogging)
            {
                // Logs the group name before the call; the style name is logged on exit.
                m_log.LogFunctionStart("SmartFrame2d.GetLayerGroupLineStyle", this, 2);
                m_log.LogParameter("In", "System.String", LayerGroup);
            }
            //----------END METHOD LOG CHECK----------
            //----------START METHOD BODY CODE----------
            LineStyle = null;
            // LineStyle starts null before the try, so a caller sees null when the COM call fails
            // and HandleRADError returns.
            try
            {
                // LineStyle goes by ref so COM can write the style name for the group into it.
                ComRadSmartFrame.GetLayerGroupLineStyle(LayerGroup, ref LineStyle);
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex);
            }
            //----------END METHOD BODY CODE----------
            //----------START METHOD LOG COMMENT BLOCK----------
            if (m_bIsLogging)
            {
                // Logs the style name COM returned, or null.
                m_log.LogParameter("Out", "System.String", LineStyle);
                m_log.LogFunctionEnd("SmartFrame2d.GetLayerGroupLineStyle");
            }
            //----------END METHOD LOG COMMENT BLOCK----------
        }

        //----------START METHOD COMMENT BLOCK----------
        /// <summary>
        /// Allows you to get the locatability status of all objects in the specified layer group using SmartFrame2d.SetLayerGroupLocate.
        /// </summary>
        //----------END METHOD COMMENT BLOCK----------
        public void GetLayerGroupLocate(string LayerGroup, out bool Locate)
        {
            //---------- START METHOD LOG CHECK----------
            if (m_bIsLogging)
            {
                // Group name logged as given.
                m_log.LogFunctionStart("SmartFrame2d.GetLayerGroupLocate", this, 2);
                m_log.LogParameter("In", "System.String", LayerGroup);
            }
            //----------END METHOD LOG CHECK----------
            //----------START METHOD BODY CODE----------
            Locate = false;
            // Locate starts false and is overwritten through the ref argument below.
            try
            {
                // Forwarded without checking the group name; the value set by SetLayerGroupLocate
                // is what COM reports here.
                ComRadSmartFrame.GetLayerGroupLocate(LayerGroup, ref Locate);
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex);
            }
            //----------END METHOD BODY CODE----------
            //----------START METHOD LOG COMMENT BLOCK----------
            if (m_bIsLogging)
            {
                // After a failure that HandleRADError let through this logs false, the same as a
                // group that cannot be located.
                m_log.LogParameter("Out", "System.Boolean", Locate.ToString());
                m_log.LogFunctionEnd("SmartFrame2d.GetLayerGroupLocate");
            }
            //----------END METHOD LOG COMMENT BLOCK----------
        }

        //----------START METHOD COMMENT BLOCK----------
        /// <summary>
        /// Allows you to get the list of layer group names from the source of a SmartFrame2d object.
        /// </summary>
        //----------END METHOD COMMENT BLOCK----------
        public void GetLayerGroupNames(out Collection<string> layerGroupNames)
        {
            // Untyped holder needed because the COM method takes the name list by ref as an
            // object, that is a variant.
            object strLayerGroupNames;
            string[] LayerGroupNames;
            //---------- START METHOD LOG CHECK----------
            if (m_bIsLogging)
            {
                // Parameter count 1 covers the single out collection.
                m_log.LogFunctionStart("SmartFrame2d.GetLayerGroupNames", this, 1);
            }
            //----------END METHOD LOG CHECK----------
            //----------START METHOD BODY CODE----------
            layerGroupNames = new Collection<string>();
            // The collection is created before the try, so callers get an empty collection rather
            // than null when the COM call fails and HandleRADError returns.
            try
            {
                // A one-element string array seeds the variant so the COM method receives a string
                // array rather than an empty variant; the result is read back from the same
                // variable afterwards.
                LayerGroupNames = new string[1];
                strLayerGroupNames = LayerGroupNames;
                ComRadSmartFrame.GetLayerGroupNames(ref strLayerGroupNames);
                // Cast back to string[]; if COM returns an array of another element type, such as
                // object[], the cast throws InvalidCastException, which HandleRADError receives.
                LayerGroupNames = (string[])strLayerGroupNames;
                if (LayerGroupNames != null)
                {
                    // Names are copied in COM's order into the Collection<string>.
                    foreach (string strLayerName in LayerGroupNames)
                    {
                        layerGroupNames.Add(strLayerName);
                    }
                }
                else
                {
                    throw new RAD2D.Exceptions.RAD2dNullReturned("SmartFrame2d.GetLayerGroupNames failed", m_log);
                }
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex);
            }
            //----------END METHOD BODY CODE----------
            //----------START METHOD LOG COMMENT BLOCK----------
            if (m_bIsLogging)
            {
                // Logs the whole collection through the object overload.
                m_log.LogParameter("Out", layerGroupNames);
                m_log.LogFunctionEnd("SmartFrame2d.GetLayerGroupNames");
            }
            //----------END METHOD LOG COMMENT BLOCK----------
        }

        //----------START METHOD COMMENT BLOCK----------
        /// <summary>
        /// Allows you to get the line widths of the source objects in a specific layer group.
        /// </summary>
        //----------END METHOD COMMENT BLOCK----------
        public void GetLayerGroupWidth(string LayerGroup, out double Width)
        {
            // Width must be definitely assigned before it is passed by ref below; 0 is also what
            // the caller sees when HandleRADError returns after a failure.
            Width = 0;
            //---------- START METHOD LOG CHECK----------
            if (m_bIsLogging)
            {
                // The entry is logged before the name check, so a rejected call leaves a start
                // entry with no matching end entry.
                m_log.LogFunctionStart("SmartFrame2d.GetLayerGroupWidth", this, 2);
                m_log.LogParameter("In", "System.String", LayerGroup);
            }
            //----------END METHOD LOG CHECK----------
            //----------START METHOD BODY CODE----------
            if (string.IsNullOrEmpty(LayerGroup))
            {
                // Thrown outside the try, so RAD2dInvalidInput reaches the caller directly without
                // passing through HandleRADError, for null and empty group names alike.
                throw new RAD2D.Exceptions.RAD2dInvalidInput("SmartFrame2d.GetLayerGroupWidth, Index should not be null", m_log);
            }
            try
            {
                // Width goes by ref so COM can write the group's line width into it.
                ComRadSmartFrame.GetLayerGroupWidth(LayerGroup, ref Width);
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex);
            }
            //----------END METHOD BODY CODE----------
            //----------START METHOD LOG COMMENT BLOCK----------
            if (m_bIsLogging)
            {
                // Logs the width COM wrote, or 0 after a failure let through by HandleRADError.
                m_log.LogParameter("Out", "System.Double", Width.ToString());
                m_log.LogFunctionEnd("SmartFrame2d.GetLayerGroupWidth");
            }
            //----------END METHOD LOG COMMENT BLOCK----------
        }

        //----------START METHOD COMMENT BLOCK----------
        /// <summary>
        /// Allows you to get the LineStyle override for the source objects in a specific layer. 
        /// passing NULL for the Layer you will get the LineStyle override for the non layer objects, if any.
        /// </summary>
        //----------END METHOD COMMENT BLOCK----------
        public void GetLayerLineStyle(string Layer, out string LineStyle)
        {
            // The out string must be assigned before the early throw and before it is passed by
            // ref.
            LineStyle = "";
            //---------- START METHOD LOG CHECK----------
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("SmartFrame2d.GetLayerLineStyle", this, 2);
                // Layer is logged before validation, so rejected names still appear in the log.
                m_log.LogParameter("In", "System.String", Layer);
            }
            //----------END METHOD LOG CHECK----------
            //----------START METHOD BODY CODE----------
            if (string.IsNullOrEmpty(Layer))
            {
                // Null and empty names are rejected before COM is called, and outside the try, so
                // the exception goes straight to the caller; the no-layer case described in the
                // summary cannot be reached through this method.
                throw new RAD2D.Exceptions.RAD2dInvalidInput("SmartFrame2d.GetLayerLineStyle, Layer should not be null", m_log);
            }
            try
            {
                // LineStyle is passed by ref for COM to fill with the layer's style name.
                ComRadSmartFrame.GetLayerLineStyle(Layer, ref LineStyle);
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex);
            }
            //----------END METHOD BODY CODE----------
            //----------START METHOD LOG COMMENT BLOCK----------
            if (m_bIsLogging)
            {
                // Logs the style name returned by COM.
                m_log.LogParameter("Out", "System.String", LineStyle);
                m_log.LogFunctionEnd("SmartFrame2d.GetLayerLineStyle");
            }
            //----------END METHOD LOG COMMENT BLOCK----------
        }

        //----------START METHOD COMMENT BLOCK----------
        /// <summary>
        /// Allows you to get the locatability status of objects in the specified layer, defined using SmartFrame2d.SetLayerLocate.
        /// </summary>
        //----------END METHOD COMMENT BLOCK----------
        public void GetLayerLocate(string Layer, out bool Locate)
        {
            // Assigned at entry because Locate is used as a ref argument and because the early
            // throw below leaves the method with the out already set.
            Locate = false;
            //---------- START METHOD LOG CHECK----------
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("SmartFrame2d.GetLayerLocate", this, 2);
                // The layer name is logged before it is checked.
                m_log.LogParameter("In", "System.String", Layer);
            }
            //----------END METHOD LOG CHECK----------
            //----------START METHOD BODY CODE----------
            if (string.IsNullOrEmpty(Layer))
            {
                // Thrown outside the try, so this exception bypasses HandleRADError and reaches
                // the caller directly.
                throw new RAD2D.Exceptions.RAD2dInvalidInput("SmartFrame2d.GetLayerLocate, Layer should not be null", m_log);
            }
            try
            {
                // Locate comes back through the ref argument; the value set by SetLayerLocate is
                // what COM reports.
                ComRadSmartFrame.GetLayerLocate(Layer, ref Locate);
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex);
            }
            //----------END METHOD BODY CODE----------
            //----------START METHOD LOG COMMENT BLOCK----------
            if (m_bIsLogging)
            {
                // After a failure let through by HandleRADError this logs false.
                m_log.LogParameter("Out", "System.Boolean", Locate.ToString());
                m_log.LogFunctionEnd("SmartFrame2d.GetLayerLocate");
            }
            //----------END METHOD LOG COMMENT BLOCK----------
        }

        //----------START METHOD COMMENT BLOCK----------
        /// <summary>
        /// Allows you to get the list of layer names in a SmartFrame2d Object.
        /// </summary>
        //----------END METHOD COMMENT BLOCK----------
        public void GetLayerNames(out Collection<string> layerNames)
        {
            // Variant holder for the name array exchanged with COM by ref.
            object strLayerNamescom;
            string[] LayerNames;

            //---------- START METHOD LOG CHECK----------
            if (m_bIsLogging)
            {
                // Parameter count 1 covers the single out collection.
                m_log.LogFunctionStart("SmartFrame2d.GetLayerNames", this, 1);
            }
            //----------END METHOD LOG CHECK----------
            //----------START METHOD BODY CODE----------
            strLayerNamescom = null;
            // Created before the try so callers never receive null for the collection.
            layerNames = new Collection<string>();
            try
            {
                // One-element seed array so the variant passed to COM already holds a string
                // array.
                LayerNames = new string[1];
                strLayerNamescom = LayerNames;
                ComRadSmartFrame.GetLayerNames(ref strLayerNamescom);
                // Cast back and copied in COM's order; a cast failure or a null array goes to
                // HandleRADError and leaves the collection empty.
                LayerNames = (string[])strLayerNamescom;
                if (layerNames != null)
                {
                    foreach (string strLayerName in LayerNames)
                    {
                        layerNames.Add(strLayerName);
                    }
                }
            }
            catch(System.Exception ex)
            {
                HandleRADError(ex);
            }
            //----------END METHOD BODY CODE----------
            //----------START METHOD LOG COMMENT BLOCK----------
            if (m_bIsLogging)
            {
                // Logs the collection object on exit.
                m_log.LogParameter("Out", layerNames);
                m_log.LogFunctionEnd("SmartFrame2d.GetLayerNames");
            }
            //----------END METHOD LOG COMMENT BLOCK----------
        }

        //----------START METHOD COMMENT BLOCK----------
        /// <summary>
        /// Allows you to get the line widths of the source objects in a specific layer.
        /// </summary>
        //----------END METHOD COMMENT BLOCK----------
        public void GetLayerWidth(string Layer, out double Width)
        {
            // Definite assignment for the ref argument below; 0 is also the result after a failure
            // that HandleRADError lets through.
            Width = 0;
            //---------- START METHOD LOG CHECK----------
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("SmartFrame2d.GetLayerWidth", this, 2);
                // Layer is logged before the check, so a rejected call leaves an entry with no
                // exit record.
                m_log.LogParameter("In", "System.String", Layer);
            }
            //----------END METHOD LOG CHECK----------
            //----------START METHOD BODY CODE----------
            if (string.IsNullOrEmpty(Layer))
            {
                // Raised outside the try, so the caller receives RAD2dInvalidInput directly for
                // null or empty layer names.
                throw new RAD2D.Exceptions.RAD2dInvalidInput("SmartFrame2d.GetLayerLocate, Layer should not be null", m_log);
            }
            try
            {
                // Width comes back from COM through the ref argument.
                ComRadSmartFrame.GetLayerWidth(Layer, ref Width);
            }
            catch(System.Exception ex)
            {
                HandleRADError(ex);
            }
            //----------END METHOD BODY CODE----------
            //----------START METHOD LOG COMMENT BLOCK----------
            if (m_bIsLogging)
            {
                // Logs the width written by COM.
                m_log.LogParameter("Out", "System.Double", Width.ToString());
                m_log.LogFunctionEnd("SmartFrame2d.GetLayerWidth");
            }
            //----------END METHOD LOG COMMENT BLOCK----------
        }

        //----------START METHOD COMMENT BLOCK----------
        /// <summary>
        /// Returns the X and Y coordinates of an active SmartFrame object origin (location).
        /// </summary>
        //----------END METHOD COMMENT BLOCK----------
        public void GetOrigin(out double x, out double y)
        {
            // Both outs are zeroed first so they are assigned on every path and can be passed by
            // ref.
            x = 0;
            y = 0;
            //---------- START METHOD LOG CHECK----------
            if (m_bIsLogging)
            {
                // Parameter count 2 covers the two out coordinates.
                m_log.LogFunctionStart("SmartFrame2d.GetOrigin", this, 2);
            }
            //----------END METHOD LOG CHECK----------
            //----------START METHOD BODY CODE----------
            try
            {
                // x and y go to COM by ref and come back as the frame's origin; zeros remain when
                // the call fails and HandleRADError returns, which looks the same as an origin at
                // 0,0.
                ComRadSmartFrame.GetOrigin(ref x, ref y);
            }
            catch(System.Exception ex)
            {
                HandleRADError(ex);
            }
            //----------END METHOD BODY CODE----------
            //----------START METHOD LOG COMMENT BLOCK----------
            if (m_bIsLogging)
            {
                // Both coordinates are logged on exit, after COM has written them.
                m_log.LogParameter("Out", "System.Double", x.ToString());
                m_log.LogParameter("Out", "System.Double", y.ToString());
                m_log.LogFunctionEnd("SmartFrame2d.GetOrigin");
            }
            //----------END METHOD LOG COMMENT BLOCK----------
        }

        //----------START METHOD COMMENT BLOCK----------
        /// <summary>
        /// Gets translation,scale and Rotation for the Smartframe2d object.
        /// </summary>
        //----------END METHOD COMMENT BLOCK----------
        public void GetTranslation(out double transX, out double transY, out double scale, out double Rotation)
        {
            // All four outs start at 0, so a failed call let through by HandleRADError reports
            // zero scale, which no working frame would normally return.
            transX = 0;
            transY = 0;
            scale = 0;
            Rotation = 0;
            //---------- START METHOD LOG CHECK----------
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("SmartFrame2d.GetTranslation", this, 2);
            }
            //----------END METHOD LOG CHECK----------
            //----------START METHOD BODY CODE----------
            try
            {
                // All four values come from one COM call and so describe the same state;
                // SetTranslation takes them in the same order, so read values can be adjusted and
                // written back.
                ComRadSmartFrame.GetTranslation(ref transX, ref transY, ref scale, ref Rotation);
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex);
            }
            //----------END METHOD BODY CODE----------
            //----------START METHOD LOG COMMENT BLOCK----------
            if (m_bIsLogging)
            {
                // Each value is logged separately, in the order of the parameter list.
                m_log.LogParameter("Out", "System.Double", transX.ToString());
                m_log.LogParameter("Out", "System.Double", transY.ToString());
                m_log.LogParameter("Out", "System.Double", scale.ToString());
                m_log.LogParameter("Out", "System.Double", Rotation.ToString());
                m_log.LogFunctionEnd("SmartFrame2d.GetTranslation");
            }
            //----------END METHOD LOG COMMENT BLOCK----------
        }


        //----------START METHOD COMMENT BLOCK----------
        /// <summary>
        /// Checks for the existence of an AttributeSet in the SmartFrame2d object. 
        /// Note that this method does not perform case sensitive matches.
        /// </summary>
        //----------END METHOD COMMENT BLOCK----------
        public override bool IsAttributeSetPresent(string sAttributeSet)
        {
            // False is the result both for a missing set and for a failure that HandleRADError
            // lets through.
            bool bIsAttributeSetPresent_ = false;
            //---------- START METHOD LOG CHECK----------
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("SmartFrame2d.IsAttributeSetPresent", this, 2);
                // Parameter count 2 covers the name and the return value.
                m_log.LogParameter("In", "System.String", sAttributeSet);
            }
            //----------END METHOD LOG CHECK----------
            //----------START METHOD BODY CODE----------
            try
            {
                // Uses the COM indexed getter get_IsAttributeSetPresent with the name unchanged;
                // matching, including the case rule in the summary, happens on the COM side.
                bIsAttributeSetPresent_ = ComRadSmartFrame.get_IsAttributeSetPresent(sAttributeSet);
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex);
            }
            //----------END METHOD BODY CODE----------
            //----------START METHOD LOG COMMENT BLOCK----------
            if (m_bIsLogging)
            {
                // Logs the Boolean result returned to the caller.
                m_log.LogParameter("Return", "System.Boolean", bIsAttributeSetPresent_.ToString());
                m_log.LogFunctionEnd("SmartFrame2d.IsAttributeSetPresent");
            }
            //----------END METHOD LOG COMMENT BLOCK----------
            //----------START METHOD RETURN CODE----------
            return bIsAttributeSetPresent_;
            //----------END METHOD RETURN CODE----------
        }

        //----------START METHOD COMMENT BLOCK----------
        /// <summary>
        /// Checks if the SmartFrame has been used as a background.
        /// </summary>
        //----------END METHOD COMMENT BLOCK----------
        public bool IsBackground
        {
            //----------START GETTER CODE----------
            get
            {
                // Read-only property, so there is no setter and no ReadOnly gate to consider.
                bool bIsBackground_ = false;
                //----------START GETTER LOG CHECK----------
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartFrame2d.IsBackground", this, 1);
                }
                //----------END GETTER LOG CHECK----------
                //----------START GETTER BODY----------
                try
                {
                    // Read from COM on each access; whether the frame is a background is not
                    // cached here.
                    bIsBackground_ = ComRadSmartFrame.IsBackground;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }
                //----------END GETTER BODY----------
                //----------START GETTER LOG COMMENT BLOCK----------
                if (m_bIsLogging)
                {
                    // Logged result is false after a failure let through by HandleRADError.
                    m_log.LogParameter("Return", "System.Boolean", bIsBackground_.ToString());
                    m_log.LogFunctionEnd("SmartFrame2d.IsBackground");
                }
                //----------END GETTER LOG COMMENT BLOCK----------
                //----------START GETTER RETURN----------
                return bIsBackground_;
                //----------END GETTER RETURN----------
            }
            //----------END GETTER CODE----------

        }

        //----------START METHOD COMMENT BLOCK----------
        /// <summary>
        /// Allows you to determine whether the active document object is linked.
        /// </summary>
        //----------END METHOD COMMENT BLOCK----------
        public bool IsLink
        {
            //----------START GETTER CODE----------
            get
            {
                // Default false is indistinguishable from an embedded graphic after a failure.
                bool bIsLink_ = false;
                //----------START GETTER LOG CHECK----------
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartFrame2d.IsLink", this, 1);
                }
                //----------END GETTER LOG CHECK----------
                //----------START GETTER BODY----------
                try
                {
                    // AutomaticLinkUpdate, LinkMoniker, IsLinkPublic and CreateLink all concern
                    // linked graphics, and this flag is read from COM on every access, so it
                    // reflects a link just created.
                    bIsLink_ = ComRadSmartFrame.IsLink;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }
                //----------END GETTER BODY----------
                //----------START GETTER LOG COMMENT BLOCK----------
                if (m_bIsLogging)
                {
                    // Logs the link flag on exit.
                    m_log.LogParameter("Return", "System.Boolean", bIsLink_.ToString());
                    m_log.LogFunctionEnd("SmartFrame2d.IsLink");
                }
                //----------END GETTER LOG COMMENT BLOCK----------
                //----------START GETTER RETURN----------
                return bIsLink_;
                //----------END GETTER RETURN----------
            }
            //----------END GETTER CODE----------

        }

        //----------START PROPERTY COMMENT BLOCK----------
        /// <summary>
        /// Returns whether the SmartFrame is linked and whether the link is made public. Also used to determine if the link is private and currently locked for editing in another instance or user account.
        /// Use this property to set the link as public or private rather than directly setting the IsProtected property directly (that is, setting IsProtected to False for a private link will not succeed).
        /// </summary>
        //----------END PROPERTY COMMENT BLOCK----------
        /// <returns>
        /// Boolean value indicating whether the SmartFrame is linked and whether the link is made public.
        /// </returns>
        //----------START PROPERTY COMMENT BLOCK----------
        /// <param name = "value">
        /// Boolean value specifying whether the SmartFrame is linked and whether the link is made public where True means the link is public and False means the link is private
        /// </param>
        //----------END PROPERTY COMMENT BLOCK----------
        public bool IsLinkPublic
        {
            //----------START NON INDEXED GETTER CODE----------
            get
            {
                // False stands for both a private or unlinked frame and a failed read.
                bool bIsLinkPublic_ = false;
                //----------START GETTER LOG CHECK----------
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartFrame2d.IsLinkPublic", this, 1);
                }
                //----------END GETTER LOG CHECK----------
                //----------START GETTER BODY----------
                try
                {
                    // Read fresh from COM, so changes made through the setter or by another
                    // session show up immediately.
                    bIsLinkPublic_ = ComRadSmartFrame.IsLinkPublic;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }
                //----------END GETTER BODY----------
                //----------START GETTER LOG COMMENT BLOCK----------
                if (m_bIsLogging)
                {
                    // Logs the value returned to the caller.
                    m_log.LogParameter("Return", "System.Boolean", bIsLinkPublic_.ToString());
                    m_log.LogFunctionEnd("SmartFrame2d.IsLinkPublic");
                }
                //----------END GETTER LOG COMMENT BLOCK----------
                //----------START GETTER RETURN----------
                return bIsLinkPublic_;
                //----------END GETTER RETURN----------
            }
            //----------END NON INDEXED GETTER CODE----------

            //----------START NON INDEXED SETTER CODE----------
            set
            {
                // Setter
                if (ReadOnly == false)
                {
                    //---------- START SETTER LOG CHECK----------
                    if (m_bIsLogging)
                    {
                        // Reached only on writable wrappers, together with the write below.
                        m_log.LogFunctionStart("SmartFrame2d.IsLinkPublic", this, 1);
                        m_log.LogParameter("In", "System.Boolean", value.ToString());
                    }
                    //----------END SETTER LOG CHECK----------
                    //----------START SETTER BODY----------
                    try
                    {
                        // Forwarded as given; whether a private link can change state is decided
                        // by COM, and a refusal arrives as an exception for HandleRADError.
                        ComRadSmartFrame.IsLinkPublic = value;
                    }
                    catch (System.Exception ex)
                    {
                        HandleRADError(ex);
                    }

                    //----------END SETTER BODY----------
                    //----------START SETTER LOG COMMENT BLOCK----------
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("SmartFrame2d.IsLinkPublic");
                    }

                    //----------END SETTER LOG COMMENT BLOCK----------
                }
            }
            //----------END NON INDEXED SETTER CODE----------
        }

        //----------START PROPERTY COMMENT BLOCK----------
        /// <summary>
        /// Returns or specifies the name of the layer in the DrawingStyle object to which an object belongs.
        /// </summary>
        //----------END PROPERTY COMMENT BLOCK----------
        /// <returns>
        /// Name of the layer in the DrawingStyle object to which an object belongs.
        /// </returns>
        //----------START PROPERTY COMMENT BLOCK----------
        /// <param name = "value">
        /// String value to specifying the Name of the layer in the DrawingStyle object to which an object belongs.
        /// </param>
        //----------END PROPERTY COMMENT BLOCK----------
        public override string Layer
        {
            //----------START NON INDEXED GETTER CODE----------
            get
            {
                // Null is returned only when HandleRADError lets a failure through.
                string sLayer_ = null;
                //----------START GETTER LOG CHECK----------
                if (m_bIsLogging)
                {
                    // Entry logged before the COM read.
                    m_log.LogFunctionStart("SmartFrame2d.Layer", this, 1);
                }
                //----------END GETTER LOG CHECK----------
                //----------START GETTER BODY----------
                try
                {
                    // The COM layer name is taken as given, with no mapping to the DrawingStyle
                    // collection.
                    sLayer_ = ComRadSmartFrame.Layer;
                    if (string.IsNullOrEmpty(sLayer_))
                    {
                        // A null or empty layer name is treated as a failure and thrown inside the
                        // try, so HandleRADError decides whether the caller sees an exception or a
                        // null result.
                        throw new RAD2dNullReturned("SmartFrame2d.Layer", m_log);
                    }
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }
                //----------END GETTER BODY----------
                //----------START GETTER LOG COMMENT BLOCK----------
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", sLayer_);
                    m_log.LogFunctionEnd("SmartFrame2d.Layer");
                }
                //----------END GETTER LOG COMMENT BLOCK----------
                //----------START GETTER RETURN----------
                return sLayer_;
                //----------END GETTER RETURN----------
            }
            //----------END NON INDEXED GETTER CODE----------

            //----------START NON INDEXED SETTER CODE----------
            set
            {
                // Setter
                if (ReadOnly == false)
                {
                    //---------- START SETTER LOG CHECK----------
                    try
                    {
                        // Logging sits inside the try in this setter, so an exception from
                        // value.ToString() on a null value goes to HandleRADError and the COM
                        // assignment below is skipped.
                        if (m_bIsLogging)
                        {
                            m_log.LogFunctionStart("SmartFrame2d.Layer", this, 1);
                            m_log.LogParameter("In", "System.String", value.ToString());
                        }
                        //----------END SETTER LOG CHECK----------
                        //----------START SETTER BODY----------
                        ComRadSmartFrame.Layer = value;
                    }
                    catch (System.Exception ex)
                    {
                       HandleRADError(ex);
                    }

                    //----------END SETTER BODY----------
                    //----------START SETTER LOG COMMENT BLOCK----------
                    if (m_bIsLogging)
                    {
                        // Exit entry is written even when the assignment failed and HandleRADError
                        // returned.
                        m_log.LogFunctionEnd("SmartFrame2d.Layer");
                    }

                    //----------END SETTER LOG COMMENT BLOCK----------
                }
            }
            //----------END NON INDEXED SETTER CODE----------
        }

        //----------START PROPERTY COMMENT BLOCK----------
        /// <summary>
        /// Allows you to check if any layer settings are overridden. 
        /// If a user sets any layer-specific viewing option using the layer browser and then opens a picture browser, 
        /// this property will return SmartFrame2d.LayerSettingsModified true.
        /// </summary>
        //----------END PROPERTY COMMENT BLOCK----------
        /// <returns>
        /// Boolean value that returns true if any of the layer settings are modified by the user.
        /// </returns>
        public bool LayerSettingsModified
        {
            //----------START NON INDEXED GETTER CODE----------
            get
            {
                // False is also returned after a failed read let through by HandleRADError.
                bool bLayerSettingsModified_ = false;
                //----------START GETTER LOG CHECK----------
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartFrame2d.LayerSettingsModified", this, 1);
                }
                //----------END GETTER LOG CHECK----------
                //----------START GETTER BODY----------
                try
                {
                    // Read-only flag from COM; the wrapper has no way to reset it.
                    bLayerSettingsModified_ = ComRadSmartFrame.LayerSettingsModified;
                }
                catch(System.Exception ex)
                {
                    HandleRADError(ex);
                }
                //----------END GETTER BODY----------
                //----------START GETTER LOG COMMENT BLOCK----------
                if (m_bIsLogging)
                {
                    // Logs the flag returned to the caller.
                    m_log.LogParameter("Return", "System.Boolean", bLayerSettingsModified_.ToString());
                    m_log.LogFunctionEnd("SmartFrame2d.LayerSettingsModified");
                }
                //----------END GETTER LOG COMMENT BLOCK----------
                //----------START GETTER RETURN----------
                return bLayerSettingsModified_;
                //----------END GETTER RETURN----------
            }
            //----------END NON INDEXED GETTER CODE----------

        }

        //----------START METHOD COMMENT BLOCK----------
        /// <summary>
        /// Returns the full moniker for a linked graphic or NULL if no moniker is specified.
        /// </summary>
        //----------END METHOD COMMENT BLOCK----------
        public string LinkMoniker
        {
            //----------START GETTER CODE----------
            get
            {
                //----------START GETTER LOG CHECK----------
                if (m_bIsLogging)
                {
                    // Parameter count 2 is passed to the logger here, though the property takes no
                    // parameters.
                    m_log.LogFunctionStart("SmartFrame2d.LinkMoniker", this, 2);
                }
                //----------END GETTER LOG CHECK----------
                string sLinkMoniker_ = "";
                // The initial result is replaced by whatever the COM getter returns, null
                // included.
                try
                {
                    // Missing.Value fills the optional argument of the COM indexed getter
                    // get_LinkMoniker, so COM applies its own default for it.
                    sLinkMoniker_ = ComRadSmartFrame.get_LinkMoniker(System.Reflection.Missing.Value);
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }
                //----------START GETTER LOG COMMENT BLOCK----------
                if (m_bIsLogging)
                {
                    // Logs the moniker as returned, which per the summary may be null.
                    m_log.LogParameter("Return", "System.String", sLinkMoniker_);
                    m_log.LogFunctionEnd("SmartFrame2d.LinkMoniker");
                }
                //----------END GETTER LOG COMMENT BLOCK----------
                //----------START GETTER RETURN----------
                return sLinkMoniker_;
                //----------END GETTER RETURN----------
            }
            //----------END GETTER CODE----------

        }

        //----------START PROPERTY COMMENT BLOCK----------
        /// <summary>
        /// Specifies the margin value. 
        /// If the margin is greater than 0, the current frame boundary is inset by (updated Margin property). 
        /// This is particularly useful when the underlying source contains geometry (such as a border) that you do not want to view as part of a placed graphic.
        /// </summary>
        //----------END PROPERTY COMMENT BLOCK----------
        /// <returns>
        /// The margin value. 
        /// </returns>
        //----------START PROPERTY COMMENT BLOCK----------
        /// <param name = "value">
        /// Double value indicating the margin value. 
        /// </param>
        //----------END PROPERTY COMMENT BLOCK----------
        public double Margin
        {
            //----------START NON INDEXED GETTER CODE---------- 
            get
            {
                // 0.0 is returned both for no margin and for a failed read let through by
                // HandleRADError.
                double dMargin_ = 0.0;
                //----------START GETTER LOG CHECK----------
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartFrame2d.Margin", this, 1);
                }
                //----------END GETTER LOG CHECK----------
                //----------START GETTER BODY----------
                try
                {
                    // The margin is read from COM on each access, in COM's units.
                    dMargin_ = ComRadSmartFrame.Margin;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }
                //----------END GETTER BODY----------
                //----------START GETTER LOG COMMENT BLOCK----------
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Double", dMargin_.ToString());
                    m_log.LogFunctionEnd("SmartFrame2d.Margin");
                }
                //----------END GETTER LOG COMMENT BLOCK----------
                //----------START GETTER RETURN----------
                return dMargin_;
                //----------END GETTER RETURN----------
            }
            //----------END NON INDEXED GETTER CODE----------

            //----------START NON INDEXED SETTER CODE----------
            set
            {
                //---------- START SETTER LOG CHECK----------
                if (m_bIsLogging)
                {
                    // This setter has no ReadOnly gate, so it logs and writes even for read-only
                    // wrappers.
                    m_log.LogFunctionStart("SmartFrame2d.Margin", this, 1);
                    m_log.LogParameter("In", "System.Double", value.ToString());
                }
                //----------END SETTER LOG CHECK----------
                //----------START SETTER BODY----------
                try
                {
                    // Forwarded unchanged; no sign or range check is made here, so negative values
                    // reach COM as given.
                    ComRadSmartFrame.Margin = value;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }

                //----------END SETTER BODY----------
                //----------START SETTER LOG COMMENT BLOCK----------
                if (m_bIsLogging)
                {
                    // Exit logged whether or not COM accepted the value.
                    m_log.LogFunctionEnd("SmartFrame2d.Margin");
                }

                //----------END SETTER LOG COMMENT BLOCK----------
            }
            //----------END NON INDEXED SETTER CODE----------
        }

        //----------START PROPERTY COMMENT BLOCK----------
        /// <summary>
        /// Returns a document that contains the DrawingGraphic in the SmartFrame object
        /// </summary>
        //----------END PROPERTY COMMENT BLOCK----------
        /// <returns>
        /// Document that contains the DrawingGraphic in the SmartFrame object.
        /// </returns>
        public Document Object
        {
            //----------START NON INDEXED GETTER CODE----------
            get
            {
                // Holds the raw COM object returned by the Object property before wrapping.
                object oDocument_;
                // Null is what the caller gets when either check below fails and HandleRADError
                // returns.
                Document ioRADDocument = null;
                //----------START GETTER LOG CHECK----------
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartFrame2d.Object", this, 1);
                }
                //----------END GETTER LOG CHECK----------
                //----------START GETTER BODY----------
                try
                {
                    // Returns the embedded or linked content as a plain object; only the cast
                    // below gives it a managed type.
                    oDocument_ = ComRadSmartFrame.Object;
                    if (oDocument_ == null)
                    {
                        // A null from COM is reported as RAD2dCreationFailed, created without the
                        // logger, unlike the other exceptions raised in this class.
                        throw new RAD2dCreationFailed("RadNetAutomation SmartFrame2d Object property Failed!! COM object Property returned NULL");
                    }
                    // The COM object is exchanged for its managed wrapper through
                    // WrapperCacheManager; a wrapper of another type makes this cast throw
                    // InvalidCastException, which HandleRADError receives.
                    ioRADDocument = (Document)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oDocument_);
                    if (ioRADDocument == null)
                    {
                        // A null wrapper is treated as a failure, so the caller never receives
                        // null unless HandleRADError returns.
                        throw new RAD2dCreationFailed("RadNetAutomation SmartFrame2d Object property Failed!! Document to be returned is NULL");
                    }
                }
                catch (System.Exception ex)
                {
                   HandleRADError(ex);
                }
                //----------END GETTER BODY----------
                //----------START GETTER LOG COMMENT BLOCK----------
                if (m_bIsLogging)
                {
                    // Logs the wrapper returned to the caller.
                    m_log.LogParameter("Return", ioRADDocument);
                    m_log.LogFunctionEnd("SmartFrame2d.Object");
                }
                //----------END GETTER LOG COMMENT BLOCK----------
                //----------START GETTER RETURN----------
                return ioRADDocument;
                //----------END GETTER RETURN----------
            }
            //----------END NON INDEXED GETTER CODE----------

        }

        //----------START PROPERTY COMMENT BLOCK----------
        /// <summary>
        /// Sets or returns the direction angle for the X-axis of the object with respect to the horizontal (X-axis).
        /// </summary>
        //----------END PROPERTY COMMENT BLOCK----------
        /// <returns>
        /// Current value of the property ObjectRotationAngle 
        /// </returns>
        //----------START PROPERTY COMMENT BLOCK----------
        /// <param name = "value">
        /// Returns the current value of the property ObjectRotationAngle 
        /// </param>
        //----------END PROPERTY COMMENT BLOCK----------
        public double ObjectRotationAngle
        {
            //----------START NON INDEXED GETTER CODE----------
            get
            {
                // A local despite its m_ prefix; nothing is cached between reads.
                double m_dObjectRotationAngle = 0.0;
                //----------START GETTER LOG CHECK----------
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartFrame2d.ObjectRotationAngle", this, 1);
                }
                //----------END GETTER LOG CHECK----------
                //----------START GETTER BODY----------
                try
                {
                    // Read from COM on every access.
                    m_dObjectRotationAngle = ComRadSmartFrame.ObjectRotationAngle;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }
                //----------END GETTER BODY----------
                //----------START GETTER LOG COMMENT BLOCK----------
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Double", m_dObjectRotationAngle.ToString());
                    m_log.LogFunctionEnd("SmartFrame2d.ObjectRotationAngle");
                }
                //----------END GETTER LOG COMMENT BLOCK----------
                //----------START GETTER RETURN----------
                return m_dObjectRotationAngle;
                //----------END GETTER RETURN----------
            }
            //----------END NON INDEXED GETTER CODE----------

            //----------START NON INDEXED SETTER CODE----------
            set
            {
                //---------- START SETTER LOG CHECK----------
                if (m_bIsLogging)
                {
                    // No ReadOnly gate here, so the angle can be changed on read-only wrappers.
                    m_log.LogFunctionStart("SmartFrame2d.ObjectRotationAngle", this, 1);
                    m_log.LogParameter("In", "System.Double", value.ToString());
                }
                //----------END SETTER LOG CHECK----------
                //----------START SETTER BODY----------
                try
                {
                    // Forwarded unchanged; units and any normalisation of the angle are COM's.
                    ComRadSmartFrame.ObjectRotationAngle = value;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }

                //----------END SETTER BODY----------
                //----------START SETTER LOG COMMENT BLOCK----------
                if (m_bIsLogging)
                {
                    // Exit logged after the write attempt, successful or not.
                    m_log.LogFunctionEnd("SmartFrame2d.ObjectRotationAngle");
                }

                //----------END SETTER LOG COMMENT BLOCK----------
            }
            //----------END NON INDEXED SETTER CODE----------
        }

        //----------START PROPERTY COMMENT BLOCK----------
        /// <summary>
        /// Returns the type of the source attached to SmartFrame as a human-readable string (exactly as appears in the task bar). 
        /// If no source is attached the string ObjectType.igSmartFrame is returned.
        /// </summary>
        
        //----------END PROPERTY COMMENT BLOCK----------
        /// <returns>
        /// The type of the source attached to SmartFrame as a human-readable string.
        /// </returns>
        public string ObjectType
        {
            //----------START NON INDEXED GETTER CODE----------
            get
            {
                // Null is returned only after a failure that HandleRADError lets through.
                string sType_ = null;
                //----------START GETTER LOG CHECK----------
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartFrame2d.ObjectType", this, 1);
                }
                //----------END GETTER LOG CHECK----------
                //----------START GETTER BODY----------
                try
                {
                    // COM's descriptive text for the attached source, distinct from the Type
                    // property, which returns an ObjectType enum value.
                    sType_ = ComRadSmartFrame.ObjectType;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }
                //----------END GETTER BODY----------
                //----------START GETTER LOG COMMENT BLOCK----------
                if (m_bIsLogging)
                {
                    // Logs the type string returned by COM.
                    m_log.LogParameter("Return", "System.String", sType_);
                    m_log.LogFunctionEnd("SmartFrame2d.ObjectType");
                }
                //----------END GETTER LOG COMMENT BLOCK----------
                //----------START GETTER RETURN----------
                return sType_;
                //----------END GETTER RETURN----------
            }
            //----------END NON INDEXED GETTER CODE----------

        }

        //----------START METHOD COMMENT BLOCK----------
        /// <summary>
        /// Returns one of the verb strings representing the actions that you can take on the source object 
        /// attached to SmartFrame (by invoking the SmartFrame2d.GetVerbs).
        /// </summary>
        //----------END METHOD COMMENT BLOCK----------
        public string ObjectVerbs(int index)
        {
            //---------- START METHOD LOG CHECK----------
            if (m_bIsLogging)
            {
                // Parameter count 2 covers the index and the returned verb.
                m_log.LogFunctionStart("SmartFrame2d.ObjectVerbs", this, 2);
                m_log.LogParameter("In", "System.Int32", index.ToString());
            }
            //----------END METHOD LOG CHECK----------
            //----------START METHOD BODY CODE----------
            string strObjectVerbs_ = null;
            try
            {
                // The index is passed unchanged to get_ObjectVerbs; ObjectVerbsCount gives the
                // number of verbs, and the string returned can be handed to DoVerb(string).
                strObjectVerbs_ = ComRadSmartFrame.get_ObjectVerbs(index);
                if (string.IsNullOrEmpty(strObjectVerbs_))
                {
                    // A null or empty verb is treated as a failure, so a valid index with a blank
                    // name also reaches HandleRADError.
                    throw new RAD2dNullReturned("SmartFrame2d.ObjectVerbs", m_log);
                }
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex);
            }
            //----------END METHOD BODY CODE----------
            //----------START METHOD LOG COMMENT BLOCK----------
            if (m_bIsLogging)
            {
                // Logs the verb, or null after a failure let through by HandleRADError.
                m_log.LogParameter("Return", "System.String", strObjectVerbs_);
                m_log.LogFunctionEnd("SmartFrame2d.ObjectVerbs");
            }
            //----------END METHOD LOG COMMENT BLOCK----------
            //----------START METHOD RETURN CODE----------
            return strObjectVerbs_;
            //----------END METHOD RETURN CODE----------
        }

        //----------START PROPERTY COMMENT BLOCK----------
        /// <summary>
        /// Returns the number of verbs available for the source object attached to SmartFrame.
        /// </summary>
        //----------END PROPERTY COMMENT BLOCK----------
        /// <returns>
        /// The number of verbs available for the source object attached to SmartFrame.
        /// </returns>
        public int ObjectVerbsCount
        {
            //----------START NON INDEXED GETTER CODE----------
            get
            {
                // 0 is returned both for a source with no verbs and for a failed read.
                int iObjectVerbsCount_ = 0;
                //----------START GETTER LOG CHECK----------
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartFrame2d.ObjectVerbsCount", this, 1);
                }
                //----------END GETTER LOG CHECK----------
                //----------START GETTER BODY----------
                try
                {
                    // Read from COM on each access, so it follows changes of source made through
                    // ChangeSource.
                    iObjectVerbsCount_ = ComRadSmartFrame.ObjectVerbsCount;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }
                //----------END GETTER BODY----------
                //----------START GETTER LOG COMMENT BLOCK----------
                if (m_bIsLogging)
                {
                    // Logs the count returned to the caller.
                    m_log.LogParameter("Return", "System.Int32", iObjectVerbsCount_.ToString());
                    m_log.LogFunctionEnd("SmartFrame2d.ObjectVerbsCount");
                }
                //----------END GETTER LOG COMMENT BLOCK----------
                //----------START GETTER RETURN----------
                return iObjectVerbsCount_;
                //----------END GETTER RETURN----------
            }
            //----------END NON INDEXED GETTER CODE----------

        }

        //----------START PROPERTY COMMENT BLOCK----------
        /// <summary>
        /// Returns whether the SmartFrame is selectable in point-and-drag mode.
        /// </summary>
        public bool ProtectFromSelection
        {
            //----------START NON INDEXED GETTER CODE----------
            get
            {
                // Named bSelectable_, but it holds ProtectFromSelection exactly as COM returns it,
                // not its inverse.
                bool bSelectable_ = false;
                //----------START GETTER LOG CHECK----------
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartFrame2d.ProtectFromSelection", this, 1);
                }
                //----------END GETTER LOG CHECK----------
                //----------START GETTER BODY----------
                try
                {
                    // Read straight from COM; there is no local copy of the flag.
                    bSelectable_ = ComRadSmartFrame.ProtectFromSelection;
                }
                catch(System.Exception ex)
                {
                    HandleRADError(ex);
                }
                //----------END GETTER BODY----------
                //----------START GETTER LOG COMMENT BLOCK----------
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", bSelectable_.ToString());
                    m_log.LogFunctionEnd("SmartFrame2d.ProtectFromSelection");
                }
                //----------END GETTER LOG COMMENT BLOCK----------
                //----------START GETTER RETURN----------
                return bSelectable_;
                //----------END GETTER RETURN----------
            }
            //----------END NON INDEXED GETTER CODE----------

            //----------START NON INDEXED SETTER CODE----------
            set
            {
                //---------- START SETTER LOG CHECK----------
                if (m_bIsLogging)
                {
                    // This setter is not gated by ReadOnly, so it always reaches COM.
                    m_log.LogFunctionStart("SmartFrame2d.ProtectFromSelection", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }
                //----------END SETTER LOG CHECK----------
                //----------START SETTER BODY----------
                try
                {
                    // Forwarded as given; the flag only affects selection in the host application,
                    // the wrapper's own methods still work on the frame.
                    ComRadSmartFrame.ProtectFromSelection = value;
                }
                catch(System.Exception ex)
                {
                    HandleRADError(ex);
                }
                //----------END SETTER BODY----------
                //----------START SETTER LOG COMMENT BLOCK----------
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("SmartFrame2d.ProtectFromSelection");
                }
                //----------END SETTER LOG COMMENT BLOCK----------
            }
            //----------END NON INDEXED SETTER CODE----------
        }

        //----------START METHOD COMMENT BLOCK----------
        /// <summary>
        /// Returns the range (XMin, Ymin, XMax, YMax) of the smart frame object in 
        /// the native units of the object at the time the object was created.
        /// </summary>
        //----------END METHOD COMMENT BLOCK----------
        public override void Range(out double XMinimum, out double YMinimum, out double XMaximum, out double YMaximum)
        {
            // All four outs are zeroed so they are assigned on the failure path as well; a failed
            // call let through by HandleRADError reports a zero-size range at 0,0.
            XMinimum = 0;
            YMinimum = 0;
            XMaximum = 0;
            YMaximum = 0;
            //---------- START METHOD LOG CHECK----------
            if (m_bIsLogging)
            {
                // Parameter count 4 covers the four out values.
                m_log.LogFunctionStart("SmartFrame2d.Range", this, 4);
            }
            //----------END METHOD LOG CHECK----------
            //----------START METHOD BODY CODE----------
            try
            {
                // COM fills the values by ref in XMin, YMin, XMax, YMax order, the same as this
                // method's parameters.
                ComRadSmartFrame.Range(ref XMinimum, ref YMinimum, ref XMaximum, ref YMaximum);
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex);
            }
            //----------END METHOD BODY CODE----------
            //----------START METHOD LOG COMMENT BLOCK----------
            if (m_bIsLogging)
            {
                // The range is logged value by value on exit.
                m_log.LogParameter("Out", "System.Double", XMinimum.ToString());
                m_log.LogParameter("Out", "System.Double", YMinimum.ToString());
                m_log.LogParameter("Out", "System.Double", XMaximum.ToString());
                m_log.LogParameter("Out", "System.Double", YMaximum.ToString());
                m_log.LogFunctionEnd("SmartFrame2d.Range");
            }
            //----------END METHOD LOG COMMENT BLOCK----------
        }

        //----------START PROPERTY COMMENT BLOCK----------
        /// <summary>
        /// Returns or specifies the direction angle for the X-axis of the object with respect to the horizontal (X-axis).
        /// </summary>
        //----------END PROPERTY COMMENT BLOCK----------
        /// <returns>
        /// The direction angle for the X-axis of the object with respect to the horizontal (X-axis).
        /// </returns>
        //----------START PROPERTY COMMENT BLOCK----------
        /// <param name = "value">
        /// The double for the direction angle for the X-axis of the object with respect to the horizontal (X-axis).
        /// </param>
        //----------END PROPERTY COMMENT BLOCK----------
        public double RotationAngle
        {
            //----------START NON INDEXED GETTER CODE----------
            get
            {
                // 0.0 is returned for an unrotated frame and also after a failure let through by
                // HandleRADError.
                double dRotationAngle_ = 0.0;
                //----------START GETTER LOG CHECK----------
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartFrame2d.RotationAngle", this, 1);
                }
                //----------END GETTER LOG CHECK----------
                //----------START GETTER BODY----------
                try
                {
                    // RotationAngle is read from its own COM property, separate from
                    // ObjectRotationAngle.
                    dRotationAngle_ = ComRadSmartFrame.RotationAngle;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }
                //----------END GETTER BODY----------
                //----------START GETTER LOG COMMENT BLOCK----------
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Double", dRotationAngle_.ToString());
                    m_log.LogFunctionEnd("SmartFrame2d.RotationAngle");
                }
                //----------END GETTER LOG COMMENT BLOCK----------
                //----------START GETTER RETURN----------
                return dRotationAngle_;
                //----------END GETTER RETURN----------
            }
            //----------END NON INDEXED GETTER CODE----------

            //----------START NON INDEXED SETTER CODE----------
            set
            {
                //---------- START SETTER LOG CHECK----------
                if (m_bIsLogging)
                {
                    // No ReadOnly gate, so this writes even on read-only wrappers.
                    m_log.LogFunctionStart("SmartFrame2d.RotationAngle", this, 1);
                    m_log.LogParameter("In", "System.Double", value.ToString());
                }
                //----------END SETTER LOG CHECK----------
                //----------START SETTER BODY----------
                try
                {
                    // Forwarded unchanged; the rotation also appears in the Rotation value
                    // returned by GetTranslation.
                    ComRadSmartFrame.RotationAngle = value;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }

                //----------END SETTER BODY----------
                //----------START SETTER LOG COMMENT BLOCK----------
                if (m_bIsLogging)
                {
                    // Exit logged regardless of the write's outcome.
                    m_log.LogFunctionEnd("SmartFrame2d.RotationAngle");
                }

                //----------END SETTER LOG COMMENT BLOCK----------
            }
            //----------END NON INDEXED SETTER CODE----------
        }

        //----------START PROPERTY COMMENT BLOCK----------
        /// <summary>
        /// Returns or specifies the scale of an active SmartFrame object.
        /// </summary>
        //----------END PROPERTY COMMENT BLOCK----------
        /// <returns>
        /// The scale of an active SmartFrame object
        /// </returns>
        //----------START PROPERTY COMMENT BLOCK----------
        /// <param name = "value">
        /// The scale of an active SmartFrame object
        /// </param>
        //----------END PROPERTY COMMENT BLOCK----------
        public double ScaleFactor
        {
            //----------START NON INDEXED GETTER CODE----------
            get
            {
                // 0.0 after a failure is not a usable scale, which makes failed reads easy to spot
                // when HandleRADError returns.
                double dScaleFactor_ = 0.0;
                //----------START GETTER LOG CHECK----------
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartFrame2d.ScaleFactor", this, 1);
                }
                //----------END GETTER LOG CHECK----------
                //----------START GETTER BODY----------
                try
                {
                    // Read from COM on each access; the same scale is also reported by
                    // GetTranslation.
                    dScaleFactor_ = ComRadSmartFrame.ScaleFactor;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }
                //----------END GETTER BODY----------
                //----------START GETTER LOG COMMENT BLOCK----------
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Double", dScaleFactor_.ToString());
                    m_log.LogFunctionEnd("SmartFrame2d.ScaleFactor");
                }
                //----------END GETTER LOG COMMENT BLOCK----------
                //----------START GETTER RETURN----------
                return dScaleFactor_;
                //----------END GETTER RETURN----------
            }
            //----------END NON INDEXED GETTER CODE----------

            //----------START NON INDEXED SETTER CODE----------
            set
            {
                // Setter
                if (ReadOnly == false)
                {
                    //---------- START SETTER LOG CHECK----------
                    if (m_bIsLogging)
                    {
                        // Only writable wrappers log and write here.
                        m_log.LogFunctionStart("SmartFrame2d.ScaleFactor", this, 1);
                        m_log.LogParameter("In", "System.Double", value.ToString());
                    }
                    //----------END SETTER LOG CHECK----------
                    //----------START SETTER BODY----------
                    try
                    {
                        // Forwarded unchanged; zero or negative scales are accepted or refused by
                        // COM alone.
                        ComRadSmartFrame.ScaleFactor = value;
                    }
                    catch (System.Exception ex)
                    {
                        HandleRADError(ex);
                    }

                    //----------END SETTER BODY----------
                    //----------START SETTER LOG COMMENT BLOCK----------
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("SmartFrame2d.ScaleFactor");
                    }

                    //----------END SETTER LOG COMMENT BLOCK----------
                }
            }
            //----------END NON INDEXED SETTER CODE----------
        }

        //----------START METHOD COMMENT BLOCK----------
        /// <summary>
        /// Scales the object by a specified percentage.
        /// </summary>
        //----------END METHOD COMMENT BLOCK----------
        public void ScaleObject(double Factor)
        {
            //---------- START METHOD LOG CHECK----------
            if (m_bIsLogging)
            {
                // No ReadOnly gate, unlike the ScaleFactor setter, so the object is scaled even on
                // read-only wrappers.
                m_log.LogFunctionStart("SmartFrame2d.ScaleObject", this, 1);
                m_log.LogParameter("In", "System.Double", Factor.ToString());
            }
            //----------END METHOD LOG CHECK----------
            //----------START METHOD BODY CODE----------
            try
            {
                // Factor is forwarded unchanged; the resulting scale can be read back through
                // ScaleFactor.
                ComRadSmartFrame.ScaleObject(Factor);
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex);
            }
            //----------END METHOD BODY CODE----------
            //----------START METHOD LOG COMMENT BLOCK----------
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("SmartFrame2d.ScaleObject");
            }
            //----------END METHOD LOG COMMENT BLOCK----------
        }

        //----------START METHOD COMMENT BLOCK----------
        /// <summary>
        /// Sets a Boundary2d object to be used to clip the source attached to SmartFrame.
        /// </summary>
        //----------END METHOD COMMENT BLOCK----------
        public void SetClippingBoundary(Boundary2d oBoundary)
        {
            // Skipped entirely, logging included, on read-only wrappers.
            if (ReadOnly == false)
            {
                //---------- START METHOD LOG CHECK----------
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartFrame2d.SetClippingBoundary", this, 1);
                    // The boundary wrapper is logged through the object overload.
                    m_log.LogParameter("In", oBoundary);
                }
                //----------END METHOD LOG CHECK----------
                //----------START METHOD BODY CODE----------
                try
                {
                    // Unwraps the managed boundary to its COM object; a null argument throws
                    // NullReferenceException here, inside the try, and a COM object of another
                    // type fails the cast, both ending in HandleRADError.
                    Valnovex.RAD2D.Interop.RAD2D.Boundary2d oRadBoundary = (Valnovex.RAD2D.Interop.RAD2D.Boundary2d)oBoundary.ComRadObject;
                    // The same boundary can be read back as a managed wrapper with
                    // GetClippingBoundary.
                    ComRadSmartFrame.SetClippingBoundary(oRadBoundary);
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }
                //----------END METHOD BODY CODE----------
                //----------START METHOD LOG COMMENT BLOCK----------
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("SmartFrame2d.SetClippingBoundary");
                }
                //----------END METHOD LOG COMMENT BLOCK----------
            }
        }

        //----------START METHOD COMMENT BLOCK----------
        /// <summary>
        /// Allows you to set the color override for the source objects in a specific named layer. 
        /// passing NULL for the Layer you will set the color override for the non layer objects, if any.
        /// </summary>
        //----------END METHOD COMMENT BLOCK----------
        public void SetLayerColor(string Layer, Color layerColor)
        {
            // Components are bytes and widen to int in the shifts below.
            byte iRed, iGreen, iBlue;
            int iColor;

            //---------- START METHOD LOG CHECK----------
            if (m_bIsLogging)
            {
                // Parameter count 2 covers the layer name and the colour.
                m_log.LogFunctionStart("SmartFrame2d.SetLayerColor", this, 2);
                m_log.LogParameter("In", "System.String", Layer);
                // The colour is logged as its ARGB integer, so alpha still shows in the log even
                // though it is dropped below.
                m_log.LogParameter("In", layerColor.GetType().ToString(), layerColor.ToArgb().ToString());
            }
            //----------END METHOD LOG CHECK----------
            //----------START METHOD BODY CODE----------
            iRed = layerColor.R;
            iGreen = layerColor.G;
            iBlue = layerColor.B;
            // Same 0x00BBGGRR packing as BorderColor: R=0, G=128, B=255 packs to 0xFF8000
            // (16744448), and GetLayerColor turns that back into the same RGB with alpha 255.
            iColor = (iBlue << 16 | iGreen << 8 | iRed) & 0xffffff;
            try
            {
                // Null Layer is forwarded unchanged; the packing runs before the try because it
                // cannot fail.
                ComRadSmartFrame.SetLayerColor(Layer, (Valnovex.RAD2D.Interop.RAD2D.ColorConstants)iColor);
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex);
            }
            //----------END METHOD BODY CODE----------
            //----------START METHOD LOG COMMENT BLOCK----------
            if (m_bIsLogging)
            {
                // Exit logged whether or not COM accepted the override.
                m_log.LogFunctionEnd("SmartFrame2d.SetLayerColor");
            }
            //----------END METHOD LOG COMMENT BLOCK----------
        }

        //----------START METHOD COMMENT BLOCK----------
        /// <summary>
        /// Allows you to set the object display status (if layer is present) or overall display state (if passed NULL), 
        /// for the specified layer.
        /// </summary>
        //----------END METHOD COMMENT BLOCK----------
        public void SetLayerDisplay(string Layer, bool Display)
        {
            //---------- START METHOD LOG CHECK----------
            if (m_bIsLogging)
            {
                // No ReadOnly gate guards the per-layer setters, so they write even on read-only
                // wrappers.
                m_log.LogFunctionStart("SmartFrame2d.SetLayerDisplay", this, 2);
                m_log.LogParameter("In", "System.String", Layer);
                m_log.LogParameter("In", "System.Boolean", Display.ToString());
            }
            //----------END METHOD LOG CHECK----------
            //----------START METHOD BODY CODE----------
            try
            {
                // Layer goes to COM unchanged, null included; GetLayerDisplay reads the same
                // setting back.
                ComRadSmartFrame.SetLayerDisplay(Layer, Display);
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex);
            }
            //----------END METHOD BODY CODE----------
            //----------START METHOD LOG COMMENT BLOCK----------
            if (m_bIsLogging)
            {
                // Exit logged after the attempt.
                m_log.LogFunctionEnd("SmartFrame2d.SetLayerDisplay");
            }
            //----------END METHOD LOG COMMENT BLOCK----------
        }

        //----------START METHOD COMMENT BLOCK----------
        /// <summary>
        /// Allows you to set the color override for the source objects in a specific layer group.
        /// if no Group with matching attribute found it will create a new one.
        /// </summary>
        //----------END METHOD COMMENT BLOCK----------
        public void SetLayerGroupColor(string LayerGroup, Color layerColor)
        {
            // Scratch components for the packed colour.
            byte iRed, iGreen, iBlue;
            int iColor;

            //---------- START METHOD LOG CHECK----------
            if (m_bIsLogging)
            {
                // Logs the group name and the ARGB value before packing.
                m_log.LogFunctionStart("SmartFrame2d.SetLayerGroupColor", this, 2);
                m_log.LogParameter("In", "System.String", LayerGroup);
                m_log.LogParameter("In", layerColor.GetType().ToString(), layerColor.ToArgb().ToString());
            }
            //----------END METHOD LOG CHECK----------
            //----------START METHOD BODY CODE----------
            iRed = layerColor.R;
            iGreen = layerColor.G;
            iBlue = layerColor.B;
            // Packs to 0x00BBGGRR exactly as SetLayerColor does; for example opaque blue, R=0,
            // G=0, B=255, becomes 0xFF0000.
            iColor = (iBlue << 16 | iGreen << 8 | iRed) & 0xffffff;
            try
            {
                // The group name is forwarded unchanged; creating a missing group, as the summary
                // describes, happens on the COM side.
                ComRadSmartFrame.SetLayerGroupColor(LayerGroup, (Valnovex.RAD2D.Interop.RAD2D.ColorConstants)iColor);
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex);
            }
            //----------END METHOD BODY CODE----------
            //----------START METHOD LOG COMMENT BLOCK----------
            if (m_bIsLogging)
            {
                // Exit entry written after the COM call returns or fails.
                m_log.LogFunctionEnd("SmartFrame2d.SetLayerGroupColor");
            }
            //----------END METHOD LOG COMMENT BLOCK----------
        }

        //----------START METHOD COMMENT BLOCK----------
        /// <summary>
        /// Allows you to set the object display status (if group with this name exists) or overall display state 
        /// (if passed NULL), for the specified layer group.
        /// </summary>
        //----------END METHOD COMMENT BLOCK----------
        public void SetLayerGroupDisplay(string LayerGroup, bool Display)
        {
            //---------- START METHOD LOG CHECK----------
            if (m_bIsLogging)
            {
                // Both arguments are logged before the call.
                m_log.LogFunctionStart("SmartFrame2d.SetLayerGroupDisplay", this, 2);
                m_log.LogParameter("In", "System.String", LayerGroup);
                m_log.LogParameter("In", "System.Boolean", Display.ToString());
            }
            //----------END METHOD LOG CHECK----------
            //----------START METHOD BODY CODE----------
            try
            {
                // Null group names are forwarded; GetLayerGroupDisplay reads the value back.
                ComRadSmartFrame.SetLayerGroupDisplay(LayerGroup, Display);
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex);
            }
            
            //----------END METHOD BODY CODE----------
            //----------START METHOD LOG COMMENT BLOCK----------
            if (m_bIsLogging)
            {
                // Exit logged regardless of outcome.
                m_log.LogFunctionEnd("SmartFrame2d.SetLayerGroupDisplay");
            }
            //----------END METHOD LOG COMMENT BLOCK----------
        }

        //----------START METHOD COMMENT BLOCK----------
        /// <summary>
        /// Sets the LineStyle in layer group.
        /// </summary>
        //----------END METHOD COMMENT BLOCK----------
        public void SetLayerGroupLineStyle(string LayerGroup, string LineStyle)
        {
            //---------- START METHOD LOG CHECK----------
            if (m_bIsLogging)
            {
                // Group and style names are logged as given.
                m_log.LogFunctionStart("SmartFrame2d.SetLayerGroupLineStyle", this, 2);
                m_log.LogParameter("In", "System.String", LayerGroup);
                m_log.LogParameter("In", "System.String", LineStyle);
            }
            //----------END METHOD LOG CHECK----------
            //----------START METHOD BODY CODE----------
            try
            {
                // No check that the style name exists; COM reports unknown names as exceptions for
                // HandleRADError. GetLayerGroupLineStyle returns the stored name.
                ComRadSmartFrame.SetLayerGroupLineStyle(LayerGroup, LineStyle);
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex);
            }
            //----------END METHOD BODY CODE----------
            //----------START METHOD LOG COMMENT BLOCK----------
            if (m_bIsLogging)
            {
                // Exit entry after the attempt.
                m_log.LogFunctionEnd("SmartFrame2d.SetLayerGroupLineStyle");
            }
            //----------END METHOD LOG COMMENT BLOCK----------
        }

        //----------START METHOD COMMENT BLOCK----------
        /// <summary>
        /// Allows you to set the locatability status of all objects in the specified layer group. 
        /// To get the locatability status, use SmartFrame2d.GetLayerGroupLocate.
        /// </summary>
        //----------END METHOD COMMENT BLOCK----------
        public void SetLayerGroupLocate(string LayerGroup, bool Locate)
        {
            //---------- START METHOD LOG CHECK----------
            if (m_bIsLogging)
            {
                // Logs the group name and the requested state.
                m_log.LogFunctionStart("SmartFrame2d.SetLayerGroupLocate", this, 2);
                m_log.LogParameter("In", "System.String", LayerGroup);
                m_log.LogParameter("In", "System.Boolean", Locate.ToString());
            }
            //----------END METHOD LOG CHECK----------
            //----------START METHOD BODY CODE----------
            try
            {
                // Forwarded as given; the matching getter is GetLayerGroupLocate.
                ComRadSmartFrame.SetLayerGroupLocate(LayerGroup, Locate);
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex);
            }
            //----------END METHOD BODY CODE----------
            //----------START METHOD LOG COMMENT BLOCK----------
            if (m_bIsLogging)
            {
                // Exit logged regardless of whether COM accepted the state.
                m_log.LogFunctionEnd("SmartFrame2d.SetLayerGroupLocate");
            }
            //----------END METHOD LOG COMMENT BLOCK----------
        }

        //----------START METHOD COMMENT BLOCK----------
        /// <summary>
        /// Allows you to set the line widths of the source objects in a specific layer group.
        /// if no Group with matching attribute found it will create a new one.
        /// </summary>
        //----------END METHOD COMMENT BLOCK----------
        public void SetLayerGroupWidth(string LayerGroup, double Width)
        {
            //---------- START METHOD LOG CHECK----------
            if (m_bIsLogging)
            {
                // Logs both values before the call.
                m_log.LogFunctionStart("SmartFrame2d.SetLayerGroupWidth", this, 2);
                m_log.LogParameter("In", "System.String", LayerGroup);
                m_log.LogParameter("In", "System.Double", Width.ToString());
            }
            //----------END METHOD LOG CHECK----------
            //----------START METHOD BODY CODE----------
            try
            {
                // Width goes to COM without any range check here; GetLayerGroupWidth reads it
                // back.
                ComRadSmartFrame.SetLayerGroupWidth(LayerGroup, Width);
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex);
            }
            //----------END METHOD BODY CODE----------
            //----------START METHOD LOG COMMENT BLOCK----------
            if (m_bIsLogging)
            {
                // Exit entry written after the COM call.
                m_log.LogFunctionEnd("SmartFrame2d.SetLayerGroupWidth");
            }
            //----------END METHOD LOG COMMENT BLOCK----------
        }

        //----------START METHOD COMMENT BLOCK----------
        /// <summary>
        /// Allows you to set the LineStyle override for the source objects in a specific layer. 
        /// passing NULL for the Layer you will set the LineStyle override for the non layer objects, if any.
        /// </summary>
        //----------END METHOD COMMENT BLOCK----------
        public void SetLayerLineStyle(string Layer, string LineStyle)
        {
            //---------- START METHOD LOG CHECK----------
            if (m_bIsLogging)
            {
                // Both names are logged before the call, null included.
                m_log.LogFunctionStart("SmartFrame2d.SetLayerLineStyle", this, 2);
                m_log.LogParameter("In", "System.String", Layer);
                m_log.LogParameter("In", "System.String", LineStyle);
            }
            //----------END METHOD LOG CHECK----------
            //----------START METHOD BODY CODE----------
            try
            {
                // Unlike GetLayerLineStyle, this setter passes null or empty Layer names through
                // to COM.
                ComRadSmartFrame.SetLayerLineStyle(Layer, LineStyle);
            }
            catch(System.Exception ex)
            {
                HandleRADError(ex);
            }
            //----------END METHOD BODY CODE----------
            //----------START METHOD LOG COMMENT BLOCK----------
            if (m_bIsLogging)
            {
                // Exit logged after the attempt.
                m_log.LogFunctionEnd("SmartFrame2d.SetLayerLineStyle");
            }
            //----------END METHOD LOG COMMENT BLOCK----------
        }

        //----------START METHOD COMMENT BLOCK----------
        /// <summary>
        /// Allows you to set the locatability status of all objects currently in the specified layer.
        /// </summary>
        //----------END METHOD COMMENT BLOCK----------
        public void SetLayerLocate(string Layer, bool Locate)
        {
            //---------- START METHOD LOG CHECK----------
            if (m_bIsLogging)
            {
                // Logs the layer name and the locate flag.
                m_log.LogFunctionStart("SmartFrame2d.SetLayerLocate", this, 2);
                m_log.LogParameter("In", "System.String", Layer);
                m_log.LogParameter("In", "System.Boolean", Locate.ToString());
            }
            //----------END METHOD LOG CHECK----------
            //----------START METHOD BODY CODE----------
            try
            {
                // Forwarded without the null or empty check that GetLayerLocate applies to its
                // argument.
                ComRadSmartFrame.SetLayerLocate(Layer, Locate);
            }
            catch(System.Exception ex)
            {
                HandleRADError(ex);
            }
            //----------END METHOD BODY CODE----------
            //----------START METHOD LOG COMMENT BLOCK----------
            if (m_bIsLogging)
            {
                // Exit logged regardless of the outcome.
                m_log.LogFunctionEnd("SmartFrame2d.SetLayerLocate");
            }
            //----------END METHOD LOG COMMENT BLOCK----------
        }

        //----------START METHOD COMMENT BLOCK----------
        /// <summary>
        /// Allows you to set the line widths of the source objects in a specific layer.
        /// </summary>
        //----------END METHOD COMMENT BLOCK----------
        public void SetLayerWidth(string Layer, double Width)
        {
            //---------- START METHOD LOG CHECK----------
            if (m_bIsLogging)
            {
                // Logs both inputs before the COM call.
                m_log.LogFunctionStart("SmartFrame2d.SetLayerWidth", this, 2);
                m_log.LogParameter("In", "System.String", Layer);
                m_log.LogParameter("In", "System.Double", Width.ToString());
            }
            //----------END METHOD LOG CHECK----------
            //----------START METHOD BODY CODE----------
            try
            {
                // Layer and width pass through unchanged; GetLayerWidth, which rejects null or
                // empty names, reads the value back.
                ComRadSmartFrame.SetLayerWidth(Layer, Width);
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex);
            }
            //----------END METHOD BODY CODE----------
            //----------START METHOD LOG COMMENT BLOCK----------
            if (m_bIsLogging)
            {
                // Exit entry written after the COM call.
                m_log.LogFunctionEnd("SmartFrame2d.SetLayerWidth");
            }
            //----------END METHOD LOG COMMENT BLOCK----------
        }

        //----------START METHOD COMMENT BLOCK----------
        /// <summary>
        /// Sets the X and Y coordinates of an active SmartFrame object origin (location).
        /// </summary>
        //----------END METHOD COMMENT BLOCK----------
        public void SetOrigin(double x, double y)
        {
            // The origin is left unchanged, and nothing logged, on read-only wrappers.
            if (ReadOnly == false)
            {
                //---------- START METHOD LOG CHECK----------
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartFrame2d.SetOrigin", this, 2);
                    m_log.LogParameter("In", "System.Double", x.ToString());
                    m_log.LogParameter("In", "System.Double", y.ToString());
                }
                //----------END METHOD LOG CHECK----------
                //----------START METHOD BODY CODE----------
                try
                {
                    // Coordinates go to COM unchanged, in the same units GetOrigin returns.
                    ComRadSmartFrame.SetOrigin(x, y);
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }
                //----------END METHOD BODY CODE----------
                //----------START METHOD LOG COMMENT BLOCK----------
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("SmartFrame2d.SetOrigin");
                }
                //----------END METHOD LOG COMMENT BLOCK----------
            }
        }

        //----------START METHOD COMMENT BLOCK----------
        /// <summary>
        /// Sets translation,scale and Rotation for the Smartframe2d object.
        /// </summary>
        //----------END METHOD COMMENT BLOCK----------
        public void SetTranslation(double transX, double transY, double scale, double Rotation)
        {
            // Read-only wrappers skip the whole update, so translation, scale and rotation stay as
            // they were.
            if (ReadOnly == false)
            {
                //---------- START METHOD LOG CHECK----------
                if (m_bIsLogging)
                {
                    // Parameter count 4 matches the four values logged below.
                    m_log.LogFunctionStart("SmartFrame2d.SetTranslation", this, 4);
                    m_log.LogParameter("In", "System.Double", transX.ToString());
                    m_log.LogParameter("In", "System.Double", transY.ToString());
                    m_log.LogParameter("In", "System.Double", scale.ToString());
                    m_log.LogParameter("In", "System.Double", Rotation.ToString());
                }
                //----------END METHOD LOG CHECK----------
                //----------START METHOD BODY CODE----------
                try
                {
                    // All four values go to COM in one call, in the same order GetTranslation
                    // returns them, so scale and rotation change together with the position.
                    ComRadSmartFrame.SetTranslation(transX, transY, scale, Rotation);
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }
                //----------END METHOD BODY CODE----------
                //----------START METHOD LOG COMMENT BLOCK----------
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("SmartFrame2d.SetTranslation");
                }
                //----------END METHOD LOG COMMENT BLOCK----------
            }
        }

        //----------START PROPERTY COMMENT BLOCK----------
        /// <summary>
        /// Returns or specifies the bounding shape box of the SmartFrame object or its contents. 
        /// If returns or specifies the BoundaryFrame, then Frame represents the bounding box of the entire object, place holder picture , and so on. 
        /// If the SmartFrame2d represents a picture, then it is a bounding box of the entire picture. 
        /// If the SmartFrame2d represents an OLE object, then it is the place holder bounding box of the object. 
        /// If the returns or specifies the ContentFrame option, then Frame represents the bounding box of the actual graphics inside the OLE object, picture, and so on.
        /// </summary>
        //----------END PROPERTY COMMENT BLOCK----------
        /// <returns>
        /// The bounding shape box of the SmartFrame object.
        /// </returns>
        //----------START PROPERTY COMMENT BLOCK----------
        /// <param name = "value">
        /// The bounding shape box of the SmartFrame object or its content to be set.
        /// </param>
        //----------END PROPERTY COMMENT BLOCK----------
        public FrameShapeConstants ShapeOption
        {
            //----------START NON INDEXED GETTER CODE----------
            get
            {
                // igBoundaryFrame is the fallback returned when the COM read fails and
                // HandleRADError returns.
                FrameShapeConstants eShapeOption_ = FrameShapeConstants.igBoundaryFrame;
                //----------START GETTER LOG CHECK----------
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartFrame2d.ShapeOption", this, 1);
                }
                //----------END GETTER LOG CHECK----------
                //----------START GETTER BODY----------
                try
                {
                    // The enum is read straight from COM; both the wrapper and COM use
                    // FrameShapeConstants, so no conversion is needed.
                    eShapeOption_ = ComRadSmartFrame.ShapeOption;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }
                //----------END GETTER BODY----------
                //----------START GETTER LOG COMMENT BLOCK----------
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", eShapeOption_.GetType().ToString(), eShapeOption_.ToString());
                    m_log.LogFunctionEnd("SmartFrame2d.ShapeOption");
                }
                //----------END GETTER LOG COMMENT BLOCK----------
                //----------START GETTER RETURN----------
                return eShapeOption_;
                //----------END GETTER RETURN----------
            }
            //----------END NON INDEXED GETTER CODE----------

            //----------START NON INDEXED SETTER CODE----------
            set
            {
                // Setter
                if (ReadOnly == false)
                {
                    //---------- START SETTER LOG CHECK----------
                    if (m_bIsLogging)
                    {
                        // Logged only on writable wrappers.
                        m_log.LogFunctionStart("SmartFrame2d.ShapeOption", this, 1);
                        m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                    }
                    //----------END SETTER LOG CHECK----------
                    //----------START SETTER BODY----------
                    try
                    {
                        // Forwarded unchanged; the meaning of each option is given in the summary
                        // above.
                        ComRadSmartFrame.ShapeOption = value;
                    }
                    catch (System.Exception ex)
                    {
                        HandleRADError(ex);
                    }

                    //----------END SETTER BODY----------
                    //----------START SETTER LOG COMMENT BLOCK----------
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("SmartFrame2d.ShapeOption");
                    }

                    //----------END SETTER LOG COMMENT BLOCK----------
                }
            }
            //----------END NON INDEXED SETTER CODE----------
        }

        //----------START PROPERTY COMMENT BLOCK----------
        /// <summary>
        /// Allows you to specify SmartFrame2d styles as they are defined in the Drawing Sheet Styles.
        /// </summary>
        //----------END PROPERTY COMMENT BLOCK----------
        /// <returns>
        /// SmartFrame2dStyle value specifying the SmartFrame2d style as they are defined in the Drawing Sheet Styles.
        /// </returns>
        //----------START PROPERTY COMMENT BLOCK----------
        /// <param name = "value">
        /// The SmartFrame2dStyle value specifying the SmartFrame2d style as they are defined in the Drawing Sheet Styles.
        /// </param>
        //----------END PROPERTY COMMENT BLOCK----------
        public SmartFrame2dStyle Style
        {
            //----------START NON INDEXED GETTER CODE----------
            get
            {
                // Null is returned when building the style wrapper fails and HandleRADError
                // returns.
                SmartFrame2dStyle oStyle = null;
                //----------START GETTER LOG CHECK----------
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartFrame2d.Style", this, 1);
                }
                //----------END GETTER LOG CHECK----------
                //----------START GETTER BODY----------
                try
                {
                    // Builds a new SmartFrame2dStyle each time from the road map, Document and the
                    // name of the COM style; if the COM Style is null, reading Name throws
                    // NullReferenceException, which HandleRADError receives.
                    oStyle = new SmartFrame2dStyle(OIDRoadmap, Document, ComRadSmartFrame.Style.Name);
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }
                //----------END GETTER BODY----------
                //----------START GETTER LOG COMMENT BLOCK----------
                if (m_bIsLogging)
                {
                    // Logs the new style wrapper.
                    m_log.LogParameter("Return", oStyle);
                    m_log.LogFunctionEnd("SmartFrame2d.Style");
                }
                //----------END GETTER LOG COMMENT BLOCK----------
                //----------START GETTER RETURN----------
                return oStyle;
                //----------END GETTER RETURN----------
            }
            //----------END NON INDEXED GETTER CODE----------

            //----------START NON INDEXED SETTER CODE----------
            set
            {
                // Setter
                if (ReadOnly == false)
                {
                    //---------- START SETTER LOG CHECK----------
                    if (m_bIsLogging)
                    {
                        // Only writable wrappers reach this point.
                        m_log.LogFunctionStart("SmartFrame2d.Style", this, 1);
                        m_log.LogParameter("In", value);
                    }
                    //----------END SETTER LOG CHECK----------
                    //----------START SETTER BODY----------
                    try
                    {
                        // Only the COM object of the given style is assigned; a null style throws
                        // NullReferenceException here, inside the try, and reaches HandleRADError.
                        ComRadSmartFrame.Style = value.ComRadObject;
                    }
                    catch (System.Exception ex)
                    {
                        HandleRADError(ex);
                    }

                    //----------END SETTER BODY----------
                }
            }
            //----------END NON INDEXED SETTER CODE----------
        }


        //----------START PROPERTY COMMENT BLOCK----------
        /// <summary>
        /// Allows you to inspect whether the SmartFrame supports layers.
        /// </summary>
        //----------END PROPERTY COMMENT BLOCK----------
        /// <returns>
        /// Boolean value, returns TRUE if layers are supported FALSE else.
        /// </returns>
        public bool SupportsLayers
        {
            //----------START NON INDEXED GETTER CODE----------
            get
            {
                // False is returned both when layers are unsupported and after a failed read.
                bool bSupportsLayers_ = false;
                //----------START GETTER LOG CHECK----------
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartFrame2d.SupportsLayers", this, 1);
                }
                //----------END GETTER LOG CHECK----------
                //----------START GETTER BODY----------
                try
                {
                    // Read from COM on each access; none of the per-layer methods in this class
                    // consult it before calling COM.
                    bSupportsLayers_ = ComRadSmartFrame.SupportsLayers;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }
                //----------END GETTER BODY----------
                //----------START GETTER LOG COMMENT BLOCK----------
                if (m_bIsLogging)
                {
                    // Logs the flag returned to the caller.
                    m_log.LogParameter("Return", "System.Boolean", bSupportsLayers_.ToString());
                    m_log.LogFunctionEnd("SmartFrame2d.SupportsLayers");
                }
                //----------END GETTER LOG COMMENT BLOCK----------
                //----------START GETTER RETURN----------
                return bSupportsLayers_;
                //----------END GETTER RETURN----------
            }
            //----------END NON INDEXED GETTER CODE----------

        }

        //----------START PROPERTY COMMENT BLOCK----------
        /// <summary>
        /// Allows you to specify whether the schematic frame should consider the current sheet scale size.
        /// </summary>
        //----------END PROPERTY COMMENT BLOCK----------
        /// <returns>
        /// Boolean value specifying whether the schematic frame should consider the current sheet scale size.
        /// </returns>
        //----------START PROPERTY COMMENT BLOCK----------
        /// <param name = "value">
        /// Boolean value specifying whether the schematic frame should consider the current sheet scale size where True means the schematic frame should consider the current sheet scale size 
        /// and False means schematic frame should not consider the current sheet scale size.
        /// </param>
        //----------END PROPERTY COMMENT BLOCK----------
        public bool TreatAsPaperSpace
        {
            //----------START NON INDEXED GETTER CODE----------
            get
            {
                // False after a failed read looks the same as the setting being off.
                bool bTreatAsPaperSpace_ = false;
                //----------START GETTER LOG CHECK----------
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartFrame2d.TreatAsPaperSpace", this, 1);
                }
                //----------END GETTER LOG CHECK----------
                //----------START GETTER BODY----------
                try
                {
                    // Read straight from COM.
                    bTreatAsPaperSpace_ = ComRadSmartFrame.TreatAsPaperSpace;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }
                //----------END GETTER BODY----------
                //----------START GETTER LOG COMMENT BLOCK----------
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", bTreatAsPaperSpace_.ToString());
                    m_log.LogFunctionEnd("SmartFrame2d.TreatAsPaperSpace");
                }
                //----------END GETTER LOG COMMENT BLOCK----------
                //----------START GETTER RETURN----------
                return bTreatAsPaperSpace_;
                //----------END GETTER RETURN----------
            }
            //----------END NON INDEXED GETTER CODE----------

            //----------START NON INDEXED SETTER CODE----------
            set
            {
                // Setter                
                if (ReadOnly == false)
                {
                    //---------- START SETTER LOG CHECK----------
                    if (m_bIsLogging)
                    {
                        // Reached only on writable wrappers.
                        m_log.LogFunctionStart("SmartFrame2d.TreatAsPaperSpace", this, 1);
                        m_log.LogParameter("In", "System.Boolean", value.ToString());
                    }
                    //----------END SETTER LOG CHECK----------
                    //----------START SETTER BODY----------
                    try
                    {
                        // Forwarded as given; any rescaling this causes is done by COM.
                        ComRadSmartFrame.TreatAsPaperSpace = value;
                    }
                    catch (System.Exception ex)
                    {
                        HandleRADError(ex);
                    }

                    //----------END SETTER BODY----------
                    //----------START SETTER LOG COMMENT BLOCK----------
                    if (m_bIsLogging)
                    {
                        // Exit logged after the write attempt.
                        m_log.LogFunctionEnd("SmartFrame2d.TreatAsPaperSpace");
                    }

                    //----------END SETTER LOG COMMENT BLOCK----------
                }
            }
            //----------END NON INDEXED SETTER CODE----------
        }

        //----------START PROPERTY COMMENT BLOCK----------
        /// <summary>
        /// Gets the type of the SmartFrame as defined by ObjectType.
        /// </summary>
        //----------END PROPERTY COMMENT BLOCK----------
        /// <returns>
        /// The type of the SmartFrame as defined by ObjectType.
        /// </returns>
        public override ObjectType Type
        {
            //----------START NON INDEXED GETTER CODE----------
            get
            {
                // igDocument is the fallback returned when the COM read fails and HandleRADError
                // returns.
                Valnovex.RAD2D.ObjectType enumType_ = Valnovex.RAD2D.ObjectType.igDocument;
                //----------START GETTER LOG CHECK----------
               if (m_bIsLogging)
               {
                   // Entry logged before the COM read.
                   m_log.LogFunctionStart("SmartFrame2d.Type", this, 1);
               }
               //----------END GETTER LOG CHECK----------
               //----------START GETTER BODY----------
               try
               {
                   // Reads the interop ObjectType, which differs from the ObjectType string
                   // property above.
                   Valnovex.RAD2D.Interop.RAD2D.ObjectType enumType = ComRadSmartFrame.Type;
                   // Converted to the managed ObjectType by numeric cast, so both enums must share
                   // their numbering.
                   enumType_ = (Valnovex.RAD2D.ObjectType)enumType;
                }
                catch (System.Exception ex)
                {
                    // The message passed here names the property, as in the DrawingObjects getter.
                    HandleRADError(ex, "Error in getting  SmartFrame2d.Type value.");
                }
                finally
                {
                    //----------END GETTER BODY----------
                    //----------START GETTER LOG COMMENT BLOCK----------
                    if (m_bIsLogging)
                    {
                        // Logging sits in finally, so the exit entry is written even when
                        // HandleRADError throws.
                        m_log.LogParameter("Return", enumType_.GetType().ToString(), enumType_.ToString());
                        m_log.LogFunctionEnd("SmartFrame2d.Type");
                    }
                    //----------END GETTER LOG COMMENT BLOCK----------
                }
                //----------START GETTER RETURN----------
                return enumType_;
                //----------END GETTER RETURN----------
            }
            //----------END NON INDEXED GETTER CODE----------

        }

        //----------START PROPERTY COMMENT BLOCK----------
        /// <summary>
        /// Used to update the SmartFrame2d object.
        /// </summary>
        public void Update()
        {
            // Setter
            if (ReadOnly == false)
            {
                //---------- START SETTER LOG CHECK----------
                if (m_bIsLogging)
                {
                    // The update, like its logging, runs only on writable wrappers.
                    m_log.LogFunctionStart("SmartFrame2d.Update", this, 1);
                }
                //----------END SETTER LOG CHECK----------
                //----------START SETTER BODY----------
                try
                {
                    // One COM call refreshes the frame; the wrapper holds no state that needs
                    // updating afterwards.
                    ComRadSmartFrame.Update();
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }

                //----------END SETTER BODY----------
                //----------START SETTER LOG COMMENT BLOCK----------
                if (m_bIsLogging)
                {
                    // Exit logged whether or not the update succeeded.
                    m_log.LogFunctionEnd("SmartFrame2d.Update");
                }

                //----------END SETTER LOG COMMENT BLOCK----------
            }
        }

        //----------START PROPERTY COMMENT BLOCK----------
        /// <summary>
        /// Specifies whether the photographic style scale should be used for the object which will thereafter continue to use the photographic-style scale.
        /// </summary>
        //----------END PROPERTY COMMENT BLOCK----------
        /// <returns>
        /// Boolean value indicating whether the photographic style scale should be used for the object which will thereafter continue to use the photographic-style scale.
        /// </returns>
        //----------START PROPERTY COMMENT BLOCK----------
        /// <param name = "value">
        ///  Boolean value where True indicates that the photographic-style scale framing should be used; thereafter, the object will continue to use a photographic-style scale.
        /// </param>
        //----------END PROPERTY COMMENT BLOCK----------
        public bool UsePhotographicStyleScale
        {
            //----------START NON INDEXED GETTER CODE----------
            get
            {
                // False after a failure let through by HandleRADError looks the same as the
                // setting being off.
                bool bUsePhotographicStyle_ = false;
                //----------START GETTER LOG CHECK----------
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartFrame2d.UsePhotographicStyleScale", this, 1);
                }
                //----------END GETTER LOG CHECK----------
                //----------START GETTER BODY----------
                try
                {
                    // Read from COM on each access.
                    bUsePhotographicStyle_ = ComRadSmartFrame.UsePhotographicStyleScale;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }
                //----------END GETTER BODY----------
                //----------START GETTER LOG COMMENT BLOCK----------
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", bUsePhotographicStyle_.ToString());
                    m_log.LogFunctionEnd("SmartFrame2d.UsePhotographicStyleScale");
                }
                //----------END GETTER LOG COMMENT BLOCK----------
                //----------START GETTER RETURN----------
                return bUsePhotographicStyle_;
                //----------END GETTER RETURN----------
            }
            //----------END NON INDEXED GETTER CODE----------

            //----------START NON INDEXED SETTER CODE----------
            set
            {
                //---------- START SETTER LOG CHECK----------
                if (m_bIsLogging)
                {
                    // No ReadOnly gate here, so the setting changes even on read-only wrappers.
                    m_log.LogFunctionStart("SmartFrame2d.UsePhotographicStyleScale", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }
                //----------END SETTER LOG CHECK----------
                //----------START SETTER BODY----------
                try
                {
                    // Forwarded unchanged; per the summary the choice persists on the object after
                    // this call.
                    ComRadSmartFrame.UsePhotographicStyleScale = value;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }

                //----------END SETTER BODY----------
                //----------START SETTER LOG COMMENT BLOCK----------
                if (m_bIsLogging)
                {
                    // Exit logged after the attempt.
                    m_log.LogFunctionEnd("SmartFrame2d.UsePhotographicStyleScale");
                }

                //----------END SETTER LOG COMMENT BLOCK----------
            }
            //----------END NON INDEXED SETTER CODE----------
        }

        /// <summary>
        /// Reads the COM GetSSN property and returns it as a string; on failure HandleRADError gets
        /// a message naming the read and, if it returns, the result stays at its initial value.
        /// </summary>
        public string GetSSN()
        {
            string sSSN_ = "";
            //---------- START METHOD LOG CHECK----------
            if (m_bIsLogging)
            {
                // Parameter count 0, as the method takes no arguments.
                m_log.LogFunctionStart("SmartFrame2d.GetSSN", this, 0);
            }
            //----------END METHOD LOG CHECK----------
            //----------START METHOD BODY CODE----------
            try
            {
                // GetSSN is a property on the COM object, read without parentheses.
                sSSN_ = ComRadSmartFrame.GetSSN;
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex, "Unable to get the SSN for the SmartFrame2d.");
            }
            //----------END METHOD BODY CODE----------
            //----------START METHOD LOG COMMENT BLOCK----------
            if (m_bIsLogging)
            {
                // Logs the string returned to the caller.
                m_log.LogParameter("Return", "System.String", sSSN_);
                m_log.LogFunctionEnd("SmartFrame2d.GetSSN");
            }
            //----------END METHOD LOG COMMENT BLOCK----------

            return sSSN_;
        }

        /// <summary>
        /// Forwards the string to COM unchanged and without a ReadOnly gate; failures reach
        /// HandleRADError with a message naming the set operation, and GetSSN reads the value back.
        /// </summary>
        public void SetSSN(string sSSN)
        {
            //---------- START METHOD LOG CHECK----------
            if (m_bIsLogging)
            {
                // Logs the incoming value before the COM call.
                m_log.LogFunctionStart("SmartFrame2d.SetSSN", this, 1);
                m_log.LogParameter("In", "System.String", sSSN);
            }
            //----------END METHOD LOG CHECK----------
            //----------START METHOD BODY CODE----------
            try
            {
                // Null is forwarded as given; no format check is made here.
                ComRadSmartFrame.SetSSN(sSSN);
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex, "Unable to set the SSN for the SmartFrame2d.");
            }
            //----------END METHOD BODY CODE----------
            //----------START METHOD LOG COMMENT BLOCK----------
            if (m_bIsLogging)
            {
                // Exit logged whether or not COM accepted the value.
                m_log.LogFunctionEnd("SmartFrame2d.SetSSN");
            }
            //----------END METHOD LOG COMMENT BLOCK----------
        }
        #endregion
					
        #region Private Methods
        #endregion
			
        #region Protected Methods
        #endregion
			
        #region Internal Methods
        /// <summary>
        /// Explicit disposal path: runs the managed cleanup, then keeps the finalizer from running
        /// a second, unmanaged-only pass.
        /// </summary>
        internal override void Dispose()
        {
            // True means the cached DrawingObjects wrapper may be disposed, which is allowed only
            // on this explicit path.
            Dispose(true);
            // Without this the finalizer would still run later and call Dispose(false) on an
            // already disposed object.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// bDisposing is true when called from Dispose() and false when called from the finalizer;
        /// only the true path touches the managed wrapper, while base.Dispose runs on both.
        /// </summary>
        protected override void Dispose(bool bDisposing)
        {
            // Guards against repeated calls, so each object is cleaned up at most once.
            if (m_bDisposed == false)
            {
                if (bDisposing == true)
                {
                    // Removing reference to our wrapper object (this , data type would be something like Valnovex.RAD2D.XXXXX)
                    if (m_oDrawingObjects != null)
                    {
                        // Checks that the weakly held wrapper is still alive; a collected wrapper
                        // needs no disposal.
                        if (m_oDrawingObjects.Target != null)
                        {
                            // dynamic binds Dispose at run time, so the call compiles without
                            // Dispose being resolved on the static type; a missing method would
                            // surface as a RuntimeBinderException from this line.
                            dynamic oTemp = m_oDrawingObjects.Target;
                            if (oTemp != null)
                            {
                                oTemp.Dispose();
                                oTemp = null;
                                // The reference is cleared only when a live target was disposed;
                                // if the target was already collected, the dead WeakReference
                                // stays in the field.
                                m_oDrawingObjects = null;
                            }
                        }
                    }
                    // DO NOT dispose ComRadDocument and/or ComRadObject unless you are the owner of that object !!!!
                }
                // Called on both paths after the local cleanup, so the base class always gets its
                // own chance to release what it holds.
                base.Dispose(bDisposing);
                // Set last, so an exception from the cleanup above leaves the object marked not
                // disposed and a later call tries again.
                m_bDisposed = true;
            }
        }
        #endregion
			
        #region Static Methods
        #endregion
			
        #region Event Handlers
        #endregion
			
    }
}
