/*
 * Wraps one COM backdrop object and exposes its grid, margin, outline, snap-indicator and
 * sheet-colour settings as .NET properties. Every accessor follows the same sequence: optionally
 * log entry and arguments, forward the call through ComRadObject inside a try block, pass any
 * exception to HandleRADError, then optionally log the result and exit. Enum values are cast by
 * number between the wrapper and interop enums, and colours are converted between
 * System.Drawing.Color and the packed 0x00BBGGRR integer the COM side uses. The COM reference is
 * owned by this instance and released by Dispose or the finalizer, after which every accessor
 * fails through ComRadObject.
 */
using System;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// Object model wrapper for M# type Backdrop
    /// </summary>
    public class Backdrop : RADObject, IDisposable
    {
        /// <summary>
        /// Guards Dispose(bool) so the COM release runs at most once, whether Dispose or the
        /// finalizer gets there first.
        /// </summary>
        private bool m_bDisposed = false;
        /// <summary>
        /// Sole reference to the wrapped COM object; it is non-null from construction until Dispose
        /// nulls it, and ComRadObject treats null as a stale wrapper.
        /// </summary>
        private Interop.RAD2D.Backdrop m_comRadBackdrop = null;

        #region constructors and destructors
        /// <summary>
        /// Internal, so only code in this assembly can create a wrapper; the instance takes
        /// ownership of the passed COM reference and releases it on dispose.
        /// </summary>
        internal Backdrop(Interop.RAD2D.Backdrop objComBackdrop)
        {
            // parameter validation
            if (null == objComBackdrop)
                throw new ArgumentNullException("objComBackdrop");

            // Stored only after the null check, which keeps ComRadObject from throwing during
            // normal use before disposal.
            m_comRadBackdrop = objComBackdrop;
        }

        /// <summary>
        /// Runs only when Dispose was never called, because Dispose suppresses finalization; it
        /// passes false so only the COM release runs, not the empty managed-cleanup branch.
        /// </summary>
        ~Backdrop()
        {
            Dispose(false);
        }
        #endregion // constructors and destructors
        /// <summary>
        /// Every accessor reaches the COM object through this property rather than the field, so
        /// use after Dispose throws Rad2dStalePointerException instead of a null reference error.
        /// </summary>
        private Interop.RAD2D.Backdrop ComRadObject
        {
            get
            {
                // Null here means Dispose already ran; because accessors call this inside their
                // try blocks, the stale-pointer exception is routed to HandleRADError like any COM
                // failure.
                if (m_comRadBackdrop == null)
                {
                    throw new Exceptions.Rad2dStalePointerException("Backdrop is invalid/stale.");
                }

                return m_comRadBackdrop;
            }
        }

        /// <summary>
        /// Gives the base class the raw COM object for calls that need it; unlike the property
        /// accessors, it has no try block, so a stale wrapper throws straight to the caller.
        /// </summary>
        internal override Object ComfromNet()
        {
            return ComRadObject;
        }
        #region Properties
        /// <summary>
        /// Gets or sets object type CustomSheetColor, synopsis Return or set the sheet color as COLORREF.
        /// Type: System.Drawing.Color
        /// </summary>
        public System.Drawing.Color CustomSheetColor
        {
            // If the COM read fails and the handler returns, the default-constructed Color is
            // returned, which has all components zero and logs as ARGB 0.
            get
            {
                // default return value
                System.Drawing.Color varReturn = new System.Drawing.Color();

                // Logging is checked at entry and exit separately, so entry and exit lines are
                // written only while the flag is set.
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Backdrop.CustomSheetColor",this, 1);
                }
                // The COM read and the conversion share one try block, so a failure in either
                // leaves the default value in place.
                try
                {
                    // The COM value is a ColorConstants enum holding a packed integer; the cast to
                    // int keeps its bits unchanged for FromWin32.
                    int x = (int)ComRadObject.CustomSheetColor;
                    // FromWin32 reads the low byte as red, the next as green and the third as
                    // blue, and gives full alpha; for example 0x1E140A (1971210) becomes R=10,
                    // G=20, B=30, A=255.
                    varReturn = System.Drawing.ColorTranslator.FromWin32(x); // convert to System.Drawing.Color
                }
                catch (Exception ex)
                {
                    // If HandleRADError returns instead of throwing, execution continues and the
                    // default colour is returned and logged as if it were read.
                    HandleRADError(ex, "Error in getting Backdrop.CustomSheetColor value.");
                    // do not do anything, error handler must throw or log the exception
                }
                if (m_bIsLogging)
                {
                    // The colour is logged as its ToArgb integer, so a returned colour shows alpha
                    // 255 in the high byte and a failed read shows 0.
                    m_log.LogParameter("Return", varReturn.GetType().ToString(), varReturn.ToArgb().ToString());
                    m_log.LogFunctionEnd("Backdrop.CustomSheetColor");
                }
                // return the result
                return varReturn;
            }

            // Only red, green and blue reach the COM object; the alpha component is dropped, so a
            // translucent colour is stored as opaque.
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Backdrop.CustomSheetColor",this, 1);
                    // The incoming value is logged before conversion, including its alpha, even
                    // though alpha is not sent on.
                    m_log.LogParameter("In", value.GetType().ToString(), value.ToArgb().ToString());
                }
                try
                {

                    // R, G and B are read directly from the struct, so named colours such as
                    // Color.Red work the same as ones built with FromArgb.
                    byte R = value.R; byte G = value.G; byte B = value.B;
                    // Packs the channels as 0x00BBGGRR with blue in the high byte: R=10, G=20,
                    // B=30 gives 30·65536 + 20·256 + 10 = 1971210 (0x1E140A), the same layout
                    // FromWin32 reads in the getter.
                    uint nColor = ((uint)B << 16 | (uint)G << 8 | (uint)R) & 0xFFFFFFFF;

                    // The packed integer is cast to the interop colour enum because the COM
                    // property is typed that way; any RGB combination is passed, not only named
                    // enum members.
                    ComRadObject.CustomSheetColor = (Interop.RAD2D.ColorConstants)nColor;
                }
                catch (Exception ex)
                {
                    // A failed write is handed to the handler; if it returns, the setter finishes
                    // silently with the COM value unchanged as far as this code knows.
                    HandleRADError(ex, "Error in setting  Backdrop.CustomSheetColor value.");
                    // do not do anything, error handler must throw or log the exception
                }
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Backdrop.CustomSheetColor");
                }
            }
        }

        /// <summary>
        /// Gets or sets object type DynamicGridSpacing, synopsis 
        /// Type: DynamicGridSpacingConstants
        /// </summary>
        public DynamicGridSpacingConstants DynamicGridSpacing
        {
            // igDynamicGridCoarse is the value returned and logged when the COM read fails and the
            // handler returns.
            get
            {
                // default return value
                DynamicGridSpacingConstants varReturn = DynamicGridSpacingConstants.igDynamicGridCoarse;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Backdrop.DynamicGridSpacing",this, 1);
                }
                try
                {
                    // The interop enum is cast to the wrapper enum by number, so a value with no
                    // matching wrapper member passes through unchanged and logs as its number.
                    varReturn = (DynamicGridSpacingConstants)ComRadObject.DynamicGridSpacing;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting Backdrop.DynamicGridSpacing value.");
                    // do not do anything, error handler must throw or log the exception
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", varReturn.GetType().ToString(), varReturn.ToString());
                    m_log.LogFunctionEnd("Backdrop.DynamicGridSpacing");
                }
                // return the result
                return varReturn;
            }

            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Backdrop.DynamicGridSpacing",this, 1);
                    m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                }
                try
                {
						// The cast is numeric with no range check; an undefined wrapper value is
						// sent to the COM object as is, and any rejection comes back as an
						// exception to the handler.
						ComRadObject.DynamicGridSpacing = (Interop.RAD2D.DynamicGridSpacingConstants)value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in setting  Backdrop.DynamicGridSpacing value.");
                    // do not do anything, error handler must throw or log the exception
                }
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Backdrop.DynamicGridSpacing");
                }
            }
        }

        /// <summary>
        /// Gets or sets object type GridColor, synopsis 
        /// Type: System.Drawing.Color
        /// </summary>
        public System.Drawing.Color GridColor
        {
            // Reads the same packed 0x00BBGGRR layout as CustomSheetColor and falls back to the
            // zero Color on failure.
            get
            {
                // default return value
                System.Drawing.Color varReturn = new System.Drawing.Color();

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Backdrop.GridColor",this, 1);
                }
                try
                {
                    int x = (int)ComRadObject.GridColor;
                    // A returned colour is unnamed, so comparing it with a named colour such as
                    // Color.Black by == fails even when the channels match; compare ToArgb values
                    // instead.
                    varReturn = System.Drawing.ColorTranslator.FromWin32(x); // convert to System.Drawing.Color
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting Backdrop.GridColor value.");
                    // do not do anything, error handler must throw or log the exception
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", varReturn.GetType().ToString(), varReturn.ToArgb().ToString());
                    m_log.LogFunctionEnd("Backdrop.GridColor");
                }
                // return the result
                return varReturn;
            }

            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Backdrop.GridColor",this, 1);
                    m_log.LogParameter("In", value.GetType().ToString(), value.ToArgb().ToString());
                }
                try
                {

                    // As with CustomSheetColor, alpha is discarded and only the three channels are
                    // packed.
                    byte R = value.R; byte G = value.G; byte B = value.B;
                    // Blue goes in bits 16–23, green in 8–15 and red in 0–7; for example pure red
                    // (255, 0, 0) packs to 255 and pure blue to 16711680.
                    uint nColor = ((uint)B << 16 | (uint)G << 8 | (uint)R) & 0xFFFFFFFF;

                    // Writing through the property here differs from GetGridColor, which reads
                    // through a COM method; both are decoded with FromWin32.
                    ComRadObject.GridColor = (Interop.RAD2D.ColorConstants)nColor;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in setting  Backdrop.GridColor value.");
                    // do not do anything, error handler must throw or log the exception
                }
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Backdrop.GridColor");
                }
            }
        }
        /// <summary>
        /// 
        /// object type Backdrop, synopsis Return the current background grid color.
        /// </summary>

        public System.Drawing.Color GetGridColor()
        {

            // default return value
            System.Drawing.Color varReturn = new System.Drawing.Color();

            // Reads the grid colour through the COM GetGridColor method instead of the GridColor
            // property, and logs with 0 instead of the 1 the property accessors pass.
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Backdrop.GetGridColor",this, 0);
            }
            try
            {
                // The method's return is cast to int and decoded the same way as the property
                // getters, so the two reads give equal colours when the COM object reports the
                // same packed value.
                int x = (int)ComRadObject.GetGridColor();
                varReturn = System.Drawing.ColorTranslator.FromWin32(x); // convert to System.Drawing.Color
            }
            catch (Exception ex)
            {
                // On failure the default zero Color is returned if the handler does not throw.
                HandleRADError(ex, "Error in  Backdrop.GetGridColor.");
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", varReturn.GetType().ToString(), varReturn.ToArgb().ToString());
                m_log.LogFunctionEnd("Backdrop.GetGridColor");
            }
            // return the result
            return varReturn;
        }
        /// <summary>
        /// Gets or sets object type GridDisplay, synopsis Specify whether the gridlines display or not.
        /// Type: System.Boolean
        /// </summary>
        public bool GridDisplay
        {
            // The boolean properties from here share one shape: the default false is returned on a
            // failed read, and values pass to and from COM without conversion.
            get
            {
                // default return value
                bool varReturn = false;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Backdrop.GridDisplay",this, 1);
                }
                try
                {
                    varReturn = ComRadObject.GridDisplay;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting Backdrop.GridDisplay value.");
                    // do not do anything, error handler must throw or log the exception
                }
                if (m_bIsLogging)
                {
                    // The type name is written as a literal rather than through GetType, so the
                    // log text for booleans is fixed.
                    m_log.LogParameter("Return", "System.Boolean", varReturn.ToString());
                    m_log.LogFunctionEnd("Backdrop.GridDisplay");
                }
                // return the result
                return varReturn;
            }

            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Backdrop.GridDisplay",this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }
                try
                {
                    // Assigned directly; a COM failure leaves the setter returning normally if the
                    // handler does not throw.
                    ComRadObject.GridDisplay = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in setting  Backdrop.GridDisplay value.");
                    // do not do anything, error handler must throw or log the exception
                }
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Backdrop.GridDisplay");
                }
            }
        }

        /// <summary>
        /// Gets or sets object type GridSnapTo, synopsis Specify whether items can be snapped to the grid.
        /// Type: System.Boolean
        /// </summary>
        public bool GridSnapTo
        {
            // Returns false when the read fails and the handler returns, which cannot be told
            // apart from snapping being off.
            get
            {
                // default return value
                bool varReturn = false;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Backdrop.GridSnapTo",this, 1);
                }
                try
                {
                    varReturn = ComRadObject.GridSnapTo;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting Backdrop.GridSnapTo value.");
                    // do not do anything, error handler must throw or log the exception
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", varReturn.ToString());
                    m_log.LogFunctionEnd("Backdrop.GridSnapTo");
                }
                // return the result
                return varReturn;
            }

            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Backdrop.GridSnapTo",this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }
                try
                {
                    // The flag is forwarded unchanged; this wrapper does not tie it to GridDisplay
                    // or GridType.
                    ComRadObject.GridSnapTo = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in setting  Backdrop.GridSnapTo value.");
                    // do not do anything, error handler must throw or log the exception
                }
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Backdrop.GridSnapTo");
                }
            }
        }

        /// <summary>
        /// Gets or sets object type GridType, synopsis Specify the type of grid the user will see in the request.
        /// Type: GridTypeConstants
        /// </summary>
        public GridTypeConstants GridType
        {
            // igGridDynamic is the value returned when the COM read fails and the handler returns.
            get
            {
                // default return value
                GridTypeConstants varReturn = GridTypeConstants.igGridDynamic;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Backdrop.GridType",this, 1);
                }
                try
                {
                    // Numeric cast between enums; an undefined value is returned as is rather than
                    // mapped to the default.
                    varReturn = (GridTypeConstants)ComRadObject.GridType;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting Backdrop.GridType value.");
                    // do not do anything, error handler must throw or log the exception
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", varReturn.GetType().ToString(), varReturn.ToString());
                    m_log.LogFunctionEnd("Backdrop.GridType");
                }
                // return the result
                return varReturn;
            }

            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Backdrop.GridType",this, 1);
                    m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                }
                try
                {
						// No validation before the cast; the COM object decides whether the value
						// is acceptable.
						ComRadObject.GridType = (Interop.RAD2D.GridTypeConstants)value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in setting  Backdrop.GridType value.");
                    // do not do anything, error handler must throw or log the exception
                }
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Backdrop.GridType");
                }
            }
        }

        /// <summary>
        /// Gets or sets object type MarginColor, synopsis 
        /// Type: System.Drawing.Color
        /// </summary>
        public System.Drawing.Color MarginColor
        {
            // Same decoding as the other colour getters; a failed read yields the zero Color.
            get
            {
                // default return value
                System.Drawing.Color varReturn = new System.Drawing.Color();

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Backdrop.MarginColor",this, 1);
                }
                try
                {
                    int x = (int)ComRadObject.MarginColor;
                    varReturn = System.Drawing.ColorTranslator.FromWin32(x); // convert to System.Drawing.Color
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting Backdrop.MarginColor value.");
                    // do not do anything, error handler must throw or log the exception
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", varReturn.GetType().ToString(), varReturn.ToArgb().ToString());
                    m_log.LogFunctionEnd("Backdrop.MarginColor");
                }
                // return the result
                return varReturn;
            }

            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Backdrop.MarginColor",this, 1);
                    m_log.LogParameter("In", value.GetType().ToString(), value.ToArgb().ToString());
                }
                try
                {

                    // Alpha is dropped here too, so a margin colour set with partial transparency
                    // is read back with A=255.
                    byte R = value.R; byte G = value.G; byte B = value.B;
                    // Packing example: (0, 128, 255) gives 255·65536 + 128·256 + 0 = 16744448.
                    uint nColor = ((uint)B << 16 | (uint)G << 8 | (uint)R) & 0xFFFFFFFF;

                    // The packed value is sent as the interop colour enum, as with the grid and
                    // sheet colours.
                    ComRadObject.MarginColor = (Interop.RAD2D.ColorConstants)nColor;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in setting  Backdrop.MarginColor value.");
                    // do not do anything, error handler must throw or log the exception
                }
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Backdrop.MarginColor");
                }
            }
        }

        /// <summary>
        /// Gets or sets object type MarginDisplay, synopsis 
        /// Type: System.Boolean
        /// </summary>
        public bool MarginDisplay
        {
            // A failed read returns false, the same as a margin that is turned off.
            get
            {
                // default return value
                bool varReturn = false;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Backdrop.MarginDisplay",this, 1);
                }
                try
                {
                    varReturn = ComRadObject.MarginDisplay;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting Backdrop.MarginDisplay value.");
                    // do not do anything, error handler must throw or log the exception
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", varReturn.ToString());
                    m_log.LogFunctionEnd("Backdrop.MarginDisplay");
                }
                // return the result
                return varReturn;
            }

            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Backdrop.MarginDisplay",this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }
                try
                {
                    ComRadObject.MarginDisplay = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in setting  Backdrop.MarginDisplay value.");
                    // do not do anything, error handler must throw or log the exception
                }
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Backdrop.MarginDisplay");
                }
            }
        }

        /// <summary>
        /// Gets or sets object type OutlineDisplay, synopsis Specify whether the request outline displays or not.
        /// Type: System.Boolean
        /// </summary>
        public bool OutlineDisplay
        {
            // Same pattern as the other flags; false is also the failure default.
            get
            {
                // default return value
                bool varReturn = false;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Backdrop.OutlineDisplay",this, 1);
                }
                try
                {
                    varReturn = ComRadObject.OutlineDisplay;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting Backdrop.OutlineDisplay value.");
                    // do not do anything, error handler must throw or log the exception
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", varReturn.ToString());
                    m_log.LogFunctionEnd("Backdrop.OutlineDisplay");
                }
                // return the result
                return varReturn;
            }

            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Backdrop.OutlineDisplay",this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }
                try
                {
                    ComRadObject.OutlineDisplay = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in setting  Backdrop.OutlineDisplay value.");
                    // do not do anything, error handler must throw or log the exception
                }
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Backdrop.OutlineDisplay");
                }
            }
        }

        /// <summary>
        /// Gets or sets object type SnapPointIndicator, synopsis Specify whether the snap point indicators display or not.
        /// Type: System.Boolean
        /// </summary>
        public bool SnapPointIndicator
        {
            // Read failures are indistinguishable from the indicator being off unless the handler
            // throws.
            get
            {
                // default return value
                bool varReturn = false;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Backdrop.SnapPointIndicator",this, 1);
                }
                try
                {
                    varReturn = ComRadObject.SnapPointIndicator;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting Backdrop.SnapPointIndicator value.");
                    // do not do anything, error handler must throw or log the exception
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", varReturn.ToString());
                    m_log.LogFunctionEnd("Backdrop.SnapPointIndicator");
                }
                // return the result
                return varReturn;
            }

            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Backdrop.SnapPointIndicator",this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }
                try
                {
                    ComRadObject.SnapPointIndicator = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in setting  Backdrop.SnapPointIndicator value.");
                    // do not do anything, error handler must throw or log the exception
                }
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Backdrop.SnapPointIndicator");
                }
            }
        }

        /// <summary>
        /// Gets or sets object type StaticGridIndexCount, synopsis 
        /// Type: System.Int32
        /// </summary>
        public int StaticGridIndexCount
        {
            // A failed read returns 0, which is also a possible real value.
            get
            {
                // default return value
                int varReturn = 0;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Backdrop.StaticGridIndexCount",this, 1);
                }
                try
                {
                    // The integer is passed through unchanged, with no range check on the wrapper
                    // side.
                    varReturn = ComRadObject.StaticGridIndexCount;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting Backdrop.StaticGridIndexCount value.");
                    // do not do anything, error handler must throw or log the exception
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", varReturn.ToString());
                    m_log.LogFunctionEnd("Backdrop.StaticGridIndexCount");
                }
                // return the result
                return varReturn;
            }

            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Backdrop.StaticGridIndexCount",this, 1);
                    m_log.LogParameter("In", "System.Int32", value.ToString());
                }
                try
                {
                    // Negative or zero values are forwarded as given; any rejection comes from the
                    // COM object as an exception sent to the handler.
                    ComRadObject.StaticGridIndexCount = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in setting  Backdrop.StaticGridIndexCount value.");
                    // do not do anything, error handler must throw or log the exception
                }
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Backdrop.StaticGridIndexCount");
                }
            }
        }

        /// <summary>
        /// Gets or sets object type StaticGridSpacing, synopsis 
        /// Type: System.Double
        /// </summary>
        public double StaticGridSpacing
        {
            // new System.Double() is 0.0, which is returned when the read fails.
            get
            {
                // default return value
                double varReturn = new System.Double();

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Backdrop.StaticGridSpacing",this, 1);
                }
                try
                {
                    varReturn = ComRadObject.StaticGridSpacing;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting Backdrop.StaticGridSpacing value.");
                    // do not do anything, error handler must throw or log the exception
                }
                if (m_bIsLogging)
                {
                    // The value is logged with the current culture's formatting, so the decimal
                    // separator in the log depends on the thread culture.
                    m_log.LogParameter("Return", "System.Double", varReturn.ToString());
                    m_log.LogFunctionEnd("Backdrop.StaticGridSpacing");
                }
                // return the result
                return varReturn;
            }

            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Backdrop.StaticGridSpacing",this, 1);
                    m_log.LogParameter("In", "System.Double", value.ToString());
                }
                try
                {
                    // The double is forwarded unchanged; units and valid range are set by the COM
                    // object.
                    ComRadObject.StaticGridSpacing = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in setting  Backdrop.StaticGridSpacing value.");
                    // do not do anything, error handler must throw or log the exception
                }
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Backdrop.StaticGridSpacing");
                }
            }
        }

        /// <summary>
        /// Gets or sets object type Type, synopsis 
        /// Type: ObjectType
        /// </summary>
        public ObjectType Type
        {
            // igActiveXControlWindow is only the fallback for a failed read, not a claim about
            // what a backdrop reports.
            get
            {
                // default return value
                ObjectType varReturn = ObjectType.igActiveXControlWindow;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Backdrop.Type",this, 1);
                }
                try
                {
                    // Numeric enum cast, so a COM value with no wrapper member is returned
                    // unchanged.
                    varReturn = (ObjectType)ComRadObject.Type;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting Backdrop.Type value.");
                    // do not do anything, error handler must throw or log the exception
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", varReturn.GetType().ToString(), varReturn.ToString());
                    m_log.LogFunctionEnd("Backdrop.Type");
                }
                // return the result
                return varReturn;
            }

            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Backdrop.Type",this, 1);
                    m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                }
                try
                {
						// The setter forwards the value like the other enum properties; whether
						// the COM object accepts it is left to the COM object, with failures going
						// to the handler.
						ComRadObject.Type = (Interop.RAD2D.ObjectType)value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in setting  Backdrop.Type value.");
                    // do not do anything, error handler must throw or log the exception
                }
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Backdrop.Type");
                }
            }
        }

        /// <summary>
        /// Gets or sets object type UseCustomSheetColor, synopsis 
        /// Type: System.Boolean
        /// </summary>
        public bool UseCustomSheetColor
        {
            // Returns false on a failed read; the flag is independent of the CustomSheetColor
            // value in this wrapper.
            get
            {
                // default return value
                bool varReturn = false;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Backdrop.UseCustomSheetColor",this, 1);
                }
                try
                {
                    varReturn = ComRadObject.UseCustomSheetColor;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting Backdrop.UseCustomSheetColor value.");
                    // do not do anything, error handler must throw or log the exception
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", varReturn.ToString());
                    m_log.LogFunctionEnd("Backdrop.UseCustomSheetColor");
                }
                // return the result
                return varReturn;
            }

            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Backdrop.UseCustomSheetColor",this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }
                try
                {
                    ComRadObject.UseCustomSheetColor = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in setting  Backdrop.UseCustomSheetColor value.");
                    // do not do anything, error handler must throw or log the exception
                }
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Backdrop.UseCustomSheetColor");
                }
            }
        }

        /// <summary>
        /// Gets or sets object type UseOutlineDuringFit, synopsis 
        /// Type: System.Boolean
        /// </summary>
        public bool UseOutlineDuringFit
        {
            // Same boolean pattern; false doubles as the failure default.
            get
            {
                // default return value
                bool varReturn = false;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Backdrop.UseOutlineDuringFit",this, 1);
                }
                try
                {
                    // Read directly from the COM property with no conversion.
                    varReturn = ComRadObject.UseOutlineDuringFit;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting Backdrop.UseOutlineDuringFit value.");
                    // do not do anything, error handler must throw or log the exception
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", varReturn.ToString());
                    m_log.LogFunctionEnd("Backdrop.UseOutlineDuringFit");
                }
                // return the result
                return varReturn;
            }

            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Backdrop.UseOutlineDuringFit",this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }
                try
                {
                    ComRadObject.UseOutlineDuringFit = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in setting  Backdrop.UseOutlineDuringFit value.");
                    // do not do anything, error handler must throw or log the exception
                }
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Backdrop.UseOutlineDuringFit");
                }
            }
        }
        #endregion // Properties

        #region IDisposable Members

        /// <summary>
        /// Explicit disposal releases the COM object immediately instead of waiting for the
        /// finalizer.
        /// </summary>
        public void Dispose()
        {
            // Passes true to mark the call as coming from user code, although only the COM release
            // does any work.
            Dispose(true);
            // take this object off the finalization queue
            // to prevent finalization code since it is already disposed
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Shared by Dispose and the finalizer; m_bDisposed makes repeated calls do nothing.
        /// </summary>
        protected void Dispose(bool bDisposing)
        {
            // After the first pass sets m_bDisposed, later calls skip the release, so calling
            // ComRadObject on the nulled field never happens here.
            if (!m_bDisposed)
            {
                // Holds no managed cleanup; the COM release below runs on both the Dispose and
                // finalizer paths.
                if (bDisposing)
                {
                }

                // clean up unmanaged objects  
                if (ComRadObject != null)
                {
                    // FinalReleaseComObject drops every runtime reference to the COM object at
                    // once, so other wrappers sharing the same COM reference lose it too.
                    int refCount = System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_comRadBackdrop);
                    // Nulling the field makes every later accessor throw
                    // Rad2dStalePointerException through ComRadObject.
                    m_comRadBackdrop = null;
                }

                // Set last, so the flag is set only after the release code has run.
                m_bDisposed = true;
            }
        }

        #endregion    //IDisposable Members 
    }
}
