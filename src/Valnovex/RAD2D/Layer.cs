/*
 * Wraps a COM layer object so managed callers can activate it and get or set its properties. Every
 * public member follows the same path: optionally log the start and any input, fetch the COM layer
 * through ComRadLayer, forward the call inside a try block, pass any exception to HandleRADError,
 * then log the return value and the end. The COM reference, m_bIsLogging and m_log come from
 * DrawingObjectBase and are shared by all members. DisplayColor converts between
 * System.Drawing.Color and the packed integer the COM side uses. Disposal forwards to the base
 * class at most once, whether it is reached from Dispose() or from the finalizer.
 */
using System;
using Valnovex.RAD2D.Exceptions;
using Valnovex.RAD2D.Interop.RAD2D;
namespace Valnovex.RAD2D
{
    /// <summary>
    /// Managed Code Object Model abstraction of a RADROAD 2D layer.
    /// </summary>
    public class Layer : DrawingObjectBase
    {
        /// <summary>
        /// Set after the first Dispose(bool) call, so a second call, whether from Dispose() or from
        /// the finalizer, never reaches base.Dispose again.
        /// </summary>
        private bool m_bDisposed = false;

        /// <summary>
        /// Constructs a managed Layer wrapper from a COM Layer instance.
        /// </summary>
        /// <param name = "line2d">COM Layer instance.</param>
        internal Layer(RAD2D.Interop.RAD2D.Layer line2d, ObjectType radObjectType, string oidRoadmap, bool readOnlyFlag)
            : base((Object) line2d, radObjectType, oidRoadmap, readOnlyFlag)
        { }

        /// <summary>
        /// Command finalization of the Layer object.  
        /// </summary>
        ~Layer()
        {
            // Runs only when Dispose() was not called, because Dispose() suppresses finalization;
            // passing false tells Dispose(bool) that the call comes from the finalizer.
            Dispose(false);
        }

        /// <summary>
        /// COM RAD2D layer getter.
        /// </summary>
        private RAD2D.Interop.RAD2D.Layer ComRadLayer
        {
            get
            {
                // The explicit cast yields null when the base holds no COM object and throws
                // InvalidCastException when it holds some other COM type. Every caller uses this
                // getter inside its own try block, so both exceptions end up in HandleRADError.
                RAD2D.Interop.RAD2D.Layer comRadLayer = (RAD2D.Interop.RAD2D.Layer)ComRadObject;
                if (null == comRadLayer)
                {
                    // Turns a missing reference into a named exception, rather than a
                    // NullReferenceException on the member call that follows.
                    throw new Rad2dStalePointerException("Layer is invalid/stale.");
                }
                return comRadLayer;
            }
        }

        #region Public Members

        /// <summary>
        /// Marks this layer as the active drawing layer.  Any objects created after layer has
        /// been activated are added to the active layer.
        /// </summary>
        public void Activate()
        {
            // Logging is checked both before and after the call, so with logging off the method
            // reduces to the single COM call plus error handling.
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Layer.Activate", this);
            }

            try
            {
                // Objects created after this call go to this layer, so the order of Activate and
                // object creation decides where new objects land.
                ComRadLayer.Activate();
            }
                catch (Exception ex)
            {
                     // The exception is not rethrown here. Whether the caller sees it depends on
                     // HandleRADError, and if that method returns, the end log below still runs.
                     HandleRADError(ex, "Error in Layer.Activate.");
            }
            
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Layer.Activate");
            }
        }

        /// <summary>
        /// Layer Description Value.
        /// </summary>
        public String Description
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Layer.Description", this);
                }

                // Stays null if the COM read fails and HandleRADError returns, so a caller may
                // receive null rather than an exception.
                string retVal = null;
                try
                {
                    retVal = ComRadLayer.Description;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting Layer.Description value ");
                }

                if (m_bIsLogging)
                {
                    // LogParameter takes the value as a string, so string properties pass retVal
                    // directly while the other types call ToString first.
                    m_log.LogParameter("Return", "System.String", retVal);
                    m_log.LogFunctionEnd("Layer.Description");
                }

                return retVal;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Layer.Description", this);
                    m_log.LogParameter("In", "System.String", value);
                }

                try
                {
                    // The value, including null, is handed to the COM layer unchanged; nothing is
                    // validated on the managed side.
                    ComRadLayer.Description = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in setting Layer.Description value ");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Layer.Description");
                }
            }
        }

        /// <summary>
        /// Defines if the layer is displayable.
        /// </summary>
        public Boolean Display
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Layer.Display", this);
                }

                // This false is what the getter returns when the COM read fails and HandleRADError
                // returns.
                Boolean retVal = false;
                try
                {
                    retVal = ComRadLayer.Display;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting Layer.Display value ");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", retVal.ToString());
                    m_log.LogFunctionEnd("Layer.Display");
                }

                return retVal;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                    m_log.LogFunctionStart("Layer.Display", this);
                }

                try
                {
                    ComRadLayer.Display = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in setting Layer.Display value ");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Layer.Display");
                }
            }
        }

        /// <summary>
        /// The RGB Color to be used when the layer is displayed.
        /// </summary>
        public System.Drawing.Color DisplayColor
        {

            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Layer.DisplayColor", this);
                }
                

                // new Color() is the empty color, whose ToArgb is 0; it is returned if the COM
                // read or the conversion fails and HandleRADError returns.
                int  retColorWin32 = 0;
                System.Drawing.Color  retColor = new System.Drawing.Color();
                try
                {
                    // The ColorConstants value is cast to its packed integer, with red in the low
                    // byte, then green, then blue, which is the layout FromWin32 reads. For
                    // example, 0x0000FF becomes red 255, green 0, blue 0.
                    retColorWin32 =  (int)ComRadLayer.DisplayColor;

                    // Convert from windows 32 int , using BGR mask.
                    retColor = System.Drawing.ColorTranslator.FromWin32(retColorWin32);

                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting Layer.DisplayColor value ");
                }

                if (m_bIsLogging)
                {
                    // The color is logged as its ARGB integer, so an empty color logs as 0.
                    m_log.LogParameter("Return",retColor.GetType().ToString(), retColor.ToArgb().ToString());
                    m_log.LogFunctionEnd("Layer.DisplayColor");
                }

                return retColor;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Layer.DisplayColor", this);
                    m_log.LogParameter("In", value.GetType().ToString() , value.ToArgb().ToString());
                }

                try
                {
                    // Convert a .NET Colorto a RGB Integer 
				 byte nRed =  value.R;
				 byte nGreen = value.G;
				 byte nBlue = value.B;
				 // Packs the bytes in the layout the getter's FromWin32 reads, with red lowest and
				 // blue in bits 16 to 23. For R=0x12, G=0x34, B=0x56 this gives 0x563412. The
				 // alpha of value is dropped, so a color read back comes with full alpha.
				 uint newcolor = (uint) ( ( (uint)nBlue ) << 16 | ((uint)nGreen) << 8 |(uint) nRed );
                 
                    // RGB Mask int will be passed to Layer.DisplayColor
                    ComRadLayer.DisplayColor =(Valnovex.RAD2D.Interop.RAD2D.ColorConstants) newcolor;


                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in setting Layer.DisplayColor value ");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Layer.DisplayColor");
                }
            }
        }

        /// <summary>
        /// The line style to use when the layer is displayed.
        /// </summary>
        public String DisplayLineStyle
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Layer.DisplayLineStyle", this);
                }
                

                string retVal = null;
                try
                {
                    // The style is passed through as an opaque string; this wrapper neither checks
                    // it nor maps it.
                    retVal = ComRadLayer.DisplayLineStyle;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting Layer.DisplayLineStyle value ");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", retVal);
                    m_log.LogFunctionEnd("Layer.DisplayLineStyle");
                }

                // As with Description, null reaches the caller when the read fails and the error
                // handler returns.
                return retVal;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Layer.DisplayLineStyle", this);
                    m_log.LogParameter("In", "System.String", value);
                }

                try
                {
                    ComRadLayer.DisplayLineStyle = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in setting Layer.DisplayLineStyle value ");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Layer.DisplayLineStyle");
                }
            }
        }

        /// <summary>
        /// The line width to use when the layer is displayed.
        /// </summary>
        public Double DisplayWidth
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Layer.DisplayWidth", this);
                }

                // 0.0 is returned on a handled failure, which a caller cannot tell apart from a
                // real zero width.
                Double retVal = 0.0;
                try
                {
                    retVal = ComRadLayer.DisplayWidth;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting Layer.DisplayWidth value ");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Double", retVal.ToString());
                    m_log.LogFunctionEnd("Layer.DisplayWidth");
                }

                return retVal;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Layer.DisplayWidth", this);
                    m_log.LogParameter("In", "System.Double", value.ToString());
                }

                try
                {
                    // The width goes to the COM layer as given, with no range check here.
                    ComRadLayer.DisplayWidth = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in setting Layer.DisplayWidth value ");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Layer.DisplayWidth");
                }
            }
        }

        /// <summary>
        /// Determine if a layers contains a selectable object.
        /// </summary>
        public Boolean IsEmpty
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Layer.IsEmpty", this);
                }

                // On a handled failure the getter returns false, which a caller cannot tell apart
                // from a layer that holds content.
                Boolean retVal = false;
                try
                {
                    retVal = ComRadLayer.IsEmpty;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting Layer.IsEmpty value ");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", retVal.ToString());
                    m_log.LogFunctionEnd("Layer.IsEmpty");
                }

                return retVal;
            }
        }

        /// <summary>
        /// Determine is a layers objects can be selected to allow locating.
        /// </summary>
        public Boolean Locate
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Layer.Locate", this);
                }

                Boolean retVal = false;
                try
                {
                    // The getter returns false on a handled failure, the same value as a layer
                    // whose objects cannot be picked.
                    retVal = ComRadLayer.Locate;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting Layer.Locate value ");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", retVal.ToString());
                    m_log.LogFunctionEnd("Layer.Locate");
                }

                return retVal;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                    m_log.LogFunctionStart("Layer.Locate", this);
                }

                try
                {
                    ComRadLayer.Locate = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in setting Layer.Locate value ");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Layer.Locate");
                }
            }
        }

        /// <summary>
        /// Layer name
        /// </summary>
        public String Name
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Layer.Name", this);
                }

                string retVal = null;
                try
                {
                    retVal = ComRadLayer.Name;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting Layer.Name value ");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", retVal);
                    m_log.LogFunctionEnd("Layer.Name");
                }

                return retVal;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Layer.Name", this);
                    m_log.LogParameter("In", "System.String", value);
                }

                try
                {
                    // No uniqueness or emptiness check is made here; any rule about layer names is
                    // left to the COM layer, and a rejection reaches HandleRADError.
                    ComRadLayer.Name = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in setting Layer.Name value ");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Layer.Name");
                }
            }
        }

        /// <summary>
        /// Object type value corresponding to a specific RAD object.
        /// </summary>
        public override ObjectType Type
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Layer.Type", this);
                }

                // Returned unchanged only if reading the COM type fails and HandleRADError
                // returns; otherwise the property returns whatever type the COM layer reports.
                ObjectType retVal = (ObjectType)RAD2D.Interop.RAD2D.ObjectType.igSymbol2d;
                try
                {
                    // The fully qualified interop enum is the same ObjectType the property
                    // returns, so the assignment below needs no conversion.
                    RAD2D.Interop.RAD2D.ObjectType radObjType = ComRadLayer.Type;
                    retVal = (ObjectType)radObjType;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting Layer.Type value.");
                }

                if (m_bIsLogging)
                {
                    // The enum is logged with its type name and member name.
                    m_log.LogParameter("Return", retVal.GetType().ToString(), retVal.ToString());
                    m_log.LogFunctionEnd("Layer.Type");
                }

                return retVal;
            }
        }

        #endregion

        // Dispose this object and suppress garbage collection.
        internal override void Dispose()
        {
            // Runs the shared disposal path with true, then stops the finalizer from running it a
            // second time.
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        // Dispose of the underlying COM object.  This function has no effect after first call.
        protected override void Dispose(bool bDisposing)
        {
            // The flag is set only after base.Dispose returns, so if that call throws, a later
            // Dispose call tries again.
            if (m_bDisposed == false)
            {
                base.Dispose(bDisposing);
                m_bDisposed = true;
            }
        }

    }
}
