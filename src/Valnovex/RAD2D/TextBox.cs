/*
 * Exposes a text box held by a COM drawing engine through a managed wrapper, so callers work with
 * .NET types while every read and write is forwarded to the COM object. Every member reaches that
 * object through ComRadTextBox, which casts the base class's ComRadObject and throws a
 * stale-pointer exception when it is null. Each member follows one shape: optional entry logging,
 * the COM call inside a try whose catch hands any exception to HandleRADError, then optional exit
 * logging of the result. Setters and ScaleObject test ReadOnly first and quietly leave the COM
 * object alone when it is set. AttributeSets and Style build new wrappers from the roadmap, the
 * lazily cached persist key and the owning document, while Edit obtains its wrapper through the
 * sheet cache.
 */
using System;
using System.Windows.Forms;


using Valnovex.RAD2D.Exceptions;
using Valnovex.RAD2D.Interop.RADNetBridge;
using System.Runtime.InteropServices;
using System.Drawing;
using Valnovex.RAD2D.Interop.RAD2D;

namespace Valnovex.RAD2D
{
	/// <summary>
	/// TextBox class, provides properties and methods.
	/// </summary>
	public class TextBox : DrawingObjectBaseEx
    {
        #region Fields
        /// <summary>
        /// Becomes true the first time Dispose(bool) runs. Because it is tested before base.Dispose
        /// is called, the base cleanup runs at most once per instance, whether cleanup starts from
        /// Dispose() or from the finalizer. Both can be reached on the same object only if
        /// Dispose() is called first, since that call suppresses finalization.
        /// </summary>
        private bool m_bDisposed = false;
        #endregion

        #region Constructors

        /// <summary>
        /// Hands the COM text box, its object type, the roadmap string and the read-only flag
        /// straight to the base class and keeps no state of its own. The COM object given here is
        /// what ComRadTextBox later reads back through ComRadObject. The constructor is internal,
        /// so outside code gets instances from within this library rather than building them.
        /// </summary>
        internal TextBox(Valnovex.RAD2D.Interop.RAD2D.TextBox textBox, Interop.RAD2D.ObjectType radObjectType, string oidRoadmap, bool readOnlyFlag)
            : base(textBox, (ObjectType)radObjectType, oidRoadmap, readOnlyFlag)
		{
		}

        /// <summary>
        /// Default dtor
        /// </summary>
        ~TextBox()
        {
            // The runtime reaches this finalizer only if Dispose() was never called, because
            // Dispose() suppresses finalization. Passing false tells Dispose(bool) that cleanup is
            // running on the finalizer path rather than from an explicit call, and the base class
            // receives that same flag.
            Dispose(false);
        }
        #endregion Constructors

        #region Properties

        /// <summary>
        /// RAD Com TextBox object
        /// </summary>
        internal Valnovex.RAD2D.Interop.RAD2D.TextBox ComRadTextBox
        {
            get
            {
                // A failed cast to the interop TextBox interface throws InvalidCastException here
                // instead of yielding null. Only a null ComRadObject reaches the stale-pointer
                // test below. Every property and method calls this getter from inside its own try
                // block, so either exception ends up in that member's HandleRADError call.
                Interop.RAD2D.TextBox tb = (Interop.RAD2D.TextBox)ComRadObject;

                // A null COM object means the wrapper no longer points at a live text box. The
                // exception carries the shared logger, and because each caller reaches this getter
                // inside its own try, it goes to HandleRADError exactly like a failing COM call
                // would.
                if (tb == null)
                {
                    throw new Rad2dStalePointerException("TextBox is invalid/stale.", m_log);
                }
                return tb;
            }
        }

        /// <summary>
        /// Fetches the COM object's key string on first use, parses it as an Int32 and stores it in
        /// m_iComPersistKey. Later reads skip the COM call as long as the stored value is not 0. A
        /// key that really parses to 0 is therefore fetched and parsed again on every read.
        /// AttributeSets and Style use this number to build their wrappers.
        /// </summary>
        private int ComPersistKey
        {
            get
            {
                // Zero serves as the "not fetched yet" marker for the cache field. Any non-zero
                // key, negative ones included, is kept for the lifetime of the wrapper and is not
                // checked against the COM object again.
                if (0 == m_iComPersistKey)
                {
                    string sPersistKey = null;
                    // Any failure inside this try, including the stale-pointer exception thrown by
                    // ComRadTextBox itself, is replaced by Rad2dExpectedObjectIsNullException. The
                    // original exception and its message are not passed on, so the log shows only
                    // this fixed text.
                    try
                    {
                        // The false argument goes unchanged to the COM get_Key call. Whatever
                        // string the COM object returns is parsed below with no trimming or other
                        // changes.
                        sPersistKey = ComRadTextBox.get_Key(false);
                    }
                    catch
                    {
                        throw new Rad2dExpectedObjectIsNullException("Could not get PersistKey from Com Object", m_log);
                    }
                    // TryParse writes straight into the cache field. A null or non-numeric string,
                    // or one outside the Int32 range, makes it fail and leaves the field at 0, so
                    // the next read tries the COM call again. For example, a key of "4711" caches
                    // 4711, and every later read returns that value without calling COM.
                    bool bParseSuccess = Int32.TryParse(sPersistKey, out m_iComPersistKey);
                    if (false == bParseSuccess)
                    {
                        throw new Rad2dExpectedObjectIsNullException("Could not get PersistKey from Com Object", m_log);
                    }
                }
                return m_iComPersistKey;
            }
        }               

        /// <summary>
        /// Get the AttributeSets collection for the textbox. This property only has a getter.
        /// </summary>
        public override AttributeSets AttributeSets
        {
            // Constructs a new AttributeSets wrapper on every read. Nothing is cached in this
            // getter, so two reads give two separate instances that describe the same COM text box
            // through the same roadmap, persist key and document.
            get
            {
                AttributeSets oAttributeSets = null;
                string sErrorMessage;
                
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("TextBox.AttributeSets", this, 1);
                }
                // ComPersistKey is read inside this try. A missing or unparsable key therefore
                // reaches HandleRADError with the message built below instead of escaping to the
                // caller directly.
                try
                {
                    // The object type passed to the wrapper is igTextBox, which is the
                    // same type Style later passes when it builds its TextStyle.
                    Valnovex.RAD2D.Interop.RAD2D.ObjectType radObjType = Interop.RAD2D.ObjectType.igTextBox;
                    oAttributeSets = new AttributeSets(this.OIDRoadmap, this.ComPersistKey, this.Document, radObjType);
                    if (null == oAttributeSets)
                    {
                        throw new RAD2dNullReturned("Null oAttributeSets returned.", m_log);
                    }
                }
                catch (Exception ex)
                {
                    // The message is the fixed prefix followed directly by the exception text,
                    // with no separator. A key failure, for example, yields "oAttributeSets
                    // failedCould not get PersistKey from Com Object".
                    sErrorMessage = "oAttributeSets failed" + ex.Message.ToString();
                    HandleRADError(ex, sErrorMessage);
                }
                finally
                {
                    // This logging sits in a finally block, unlike the exit logging of the other
                    // members. The end entry is therefore written even if HandleRADError throws.
                    // The return value is logged only when a wrapper was actually built.
                    if (m_bIsLogging)
                    {
                        if (null != oAttributeSets)
                            m_log.LogParameter("Return", oAttributeSets);
                        m_log.LogFunctionEnd("TextBox.AttributeSets");
                    }
                }
                // If HandleRADError returns instead of throwing, the caller receives null here, so
                // callers must check for null before using the collection.
                return oAttributeSets;
            }
        }

        /// <summary>
        /// Determines if there is a border line on the frame containing the text box.
        /// </summary>
        public bool Border
        {
            // Reads the COM Border flag. The result starts as true, so if the COM read fails and
            // HandleRADError returns, the caller is told that a border is present.
            get
            {
                bool oRetVal = true;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("TextBox.Border", this, 1);
                }
                try
                {
                    oRetVal = ComRadTextBox.Border;
                }
                catch (Exception ex)
                {
                    // The empty message passes only the exception itself. All the property and
                    // method wrappers below follow this same call shape, except Edit, which
                    // supplies its own message.
                    HandleRADError(ex, "");
                }
                if (m_bIsLogging)
                {
                    // The boolean is logged with its CLR type name and its "True" or "False" text.
                    // The same pair of values, type name and text, is used for every value-typed
                    // return below.
                    m_log.LogParameter("Return", oRetVal.GetType().ToString(), oRetVal.ToString());
                    m_log.LogFunctionEnd("TextBox.Border");
                }
                return oRetVal;
            }
            // Unlike most setters in this class, the entry and exit logging sit outside the
            // ReadOnly test. On a read-only box the attempted value still shows in the log, but
            // the COM property is not changed.
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("TextBox.Border", this, 1);
                    m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                }
                // A read-only wrapper skips the COM write without raising any exception, so the
                // caller gets no signal that the value was ignored.
                if (ReadOnly == false)
                {
                    try
                    {
                        ComRadTextBox.Border = value;
                    }
                    catch (Exception ex)
                    {
                        HandleRADError(ex, "");
                    }

                }
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("TextBox.Border");
                }
            }
        }

        /// <summary>
        /// Gets or sets the color of the border line if the Border property is True and Text Border type is igTextBorderCapsule.
        /// </summary>
        public System.Drawing.Color BorderLineColor
        {
            get
            {
                // AliceBlue is just the value returned when the COM read fails and HandleRADError
                // returns. It is not a colour the engine reports, so a caller cannot tell it apart
                // from a box that really is AliceBlue.
                System.Drawing.Color oRetVal = System.Drawing.Color.AliceBlue;
                int iCol;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("TextBox.BorderLineColor", this, 1);
                }
                try
                {
                    // The COM property is a ColorConstants value holding a colour packed as
                    // 0x00BBGGRR, the same layout the setter builds. Casting it to Int32 gives the
                    // integer that ColorTranslator.FromWin32 expects.
                    iCol = (Int32)ComRadTextBox.BorderLineColor;
                    oRetVal = new System.Drawing.Color();
                    // FromWin32 reads the low byte as red, the next byte as green and the third as
                    // blue, mirroring the setter. A colour written as R=255, G=128, B=0 is stored
                    // as 0x0080FF (33023) and reads back with those same components and full
                    // opacity.
                    oRetVal = System.Drawing.ColorTranslator.FromWin32(iCol);
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "");
                }
                if (m_bIsLogging)
                {
                    // ToArgb puts alpha in the top byte of a signed integer, so an opaque colour
                    // logs as a negative number. Opaque red, for example, logs as -65536.
                    m_log.LogParameter("Return", oRetVal.GetType().ToString(), oRetVal.ToArgb().ToString());
                    m_log.LogFunctionEnd("TextBox.BorderLineColor");
                }
                return oRetVal;
            }
            set
            {
                byte iRed, iGreen, iBlue;
                uint uiCol;
                // The ReadOnly test comes before the logging. A read-only box skips both the log
                // entries and the write, so the attempted change leaves no trace in the log.
                if (ReadOnly == false)
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("TextBox.BorderLineColor", this, 1);
                        m_log.LogParameter("In", value.GetType().ToString(), value.ToArgb().ToString());
                    }
                    try
                    {
                        iRed = value.R;
                        iGreen = value.G;
                        iBlue = value.B;
                        // Packs blue into the high byte and red into the low byte, giving the
                        // 0x00BBGGRR layout that the getter decodes. For example, R=18, G=52, B=86
                        // gives (86<<16)|(52<<8)|18 = 0x563412 = 5649426. The alpha of the
                        // incoming colour is never read, so a translucent colour is written as
                        // fully opaque.
                        uiCol = (((UInt32)iBlue << 16) | ((UInt32)iGreen << 8) | iRed);
                        // Masking keeps only the low 24 bits. The packed value therefore stays
                        // within 0 to 16777215, which fits in a non-negative Int32 before the enum
                        // cast.
                        uiCol &= 0xffffff;
                        // Casting an integer to an enum does not check that it names a defined
                        // member, so any packed colour reaches the COM property as it is. The
                        // engine decides whether to accept the value, and if it rejects it the
                        // error goes to HandleRADError.
                        ComRadTextBox.BorderLineColor = (Valnovex.RAD2D.Interop.RAD2D.ColorConstants)(Int32)uiCol;
                    }
                    catch (Exception ex)
                    {
                        HandleRADError(ex, "");
                    }
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("TextBox.BorderLineColor");
                    }
                }
            }
        }

        /// <summary>
        /// Passes the border line style through as the string the COM object uses, with no
        /// translation in either direction. The getter starts from null, so a failed read that does
        /// not throw returns null.
        /// </summary>
        public string BorderLineStyle
        {
            get
            {
                string oRetVal = null;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("TextBox.BorderLineStyle", this, 1);
                }
                try
                {
                    oRetVal = ComRadTextBox.BorderLineStyle;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "");
                }
                if (m_bIsLogging)
                {
                    // The return is logged with a fixed type name instead of GetType(), so a null
                    // style goes to the logger as it is rather than being dereferenced.
                    m_log.LogParameter("Return", "System.String", oRetVal);
                    m_log.LogFunctionEnd("TextBox.BorderLineStyle");
                }
                return oRetVal;
            }
            set
            {
                // Here too the ReadOnly test comes before the logging, so a style change on a
                // read-only box is neither logged nor sent to the COM object.
                if (ReadOnly == false)
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("TextBox.BorderLineStyle", this, 1);
                        m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                    }
                    try
                    {
                        ComRadTextBox.BorderLineStyle = value;
                    }
                    catch (Exception ex)
                    {
                        HandleRADError(ex, "");
                    }
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("TextBox.BorderLineStyle");
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the transparency of the border line.
        /// </summary>
        public int BorderLineTransparency
        {
            get
            {
                // The transparency is an integer passed through unchecked in both directions. Any
                // range limit belongs to the COM property, and a value it rejects raises an
                // exception that goes to HandleRADError. A failed read that does not throw returns
                // 0.
                int oRetVal = 0;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("TextBox.BorderLineTransparency", this, 1);
                }
                try
                {
                    oRetVal = ComRadTextBox.BorderLineTransparency;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oRetVal.GetType().ToString(), oRetVal.ToString());
                    m_log.LogFunctionEnd("TextBox.BorderLineTransparency");
                }
                return oRetVal;
            }
            set
            {
                if (ReadOnly == false)
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("TextBox.BorderLineTransparency", this, 1);
                        m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                    }
                    try
                    {
                        // No clamping or conversion is applied before the write, so the value the
                        // caller gives is the value the COM object receives.
                        ComRadTextBox.BorderLineTransparency = value;
                    }
                    catch (Exception ex)
                    {
                        HandleRADError(ex, "");
                    }
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("TextBox.BorderLineTransparency");
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the border line width.
        /// </summary>
        public double BorderLineWidth
        {
            get
            {
                // The width is returned in whatever units the COM object reports, with no
                // conversion in this wrapper. The initial 0.0 is what the caller gets if the read
                // fails and HandleRADError returns.
                double oRetVal = 0.0;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("TextBox.BorderLineWidth", this, 1);
                }
                try
                {
                    oRetVal = ComRadTextBox.BorderLineWidth;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oRetVal.GetType().ToString(), oRetVal.ToString());
                    m_log.LogFunctionEnd("TextBox.BorderLineWidth");
                }
                return oRetVal;
            }
            set
            {
                if (ReadOnly == false)
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("TextBox.BorderLineWidth", this, 1);
                        m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                    }
                    try
                    {
                        // The width goes to the COM property unchanged. Zero or negative values
                        // are not filtered here, so whether they are accepted is up to the engine.
                        ComRadTextBox.BorderLineWidth = value;
                    }
                    catch (Exception ex)
                    {
                        HandleRADError(ex, "");
                    }
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("TextBox.BorderLineWidth");
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the offset between the border line and text extent.
        /// </summary>
        public double BorderOffset
        {
            get
            {
                // The offset between the border and the text extent is read directly from the COM
                // object. If the read fails and HandleRADError returns, the caller gets 0.0.
                double oRetVal = 0.0;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("TextBox.BorderOffset", this, 1);
                }
                try
                {
                    oRetVal = ComRadTextBox.BorderOffset;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oRetVal.GetType().ToString(), oRetVal.ToString());
                    m_log.LogFunctionEnd("TextBox.BorderOffset");
                }
                return oRetVal;
            }
            set
            {
                if (ReadOnly == false)
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("TextBox.BorderOffset", this, 1);
                        m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                    }
                    try
                    {
                        // As with the other double-valued setters, the value is forwarded as it
                        // is. Its units are those of the COM object, and no unit switch is applied
                        // here.
                        ComRadTextBox.BorderOffset = value;
                    }
                    catch (Exception ex)
                    {
                        HandleRADError(ex, "");
                    }
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("TextBox.BorderOffset");
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the text border type.
        /// </summary>
        public TextBorderTypeConstants BorderType
        {
            get
            {
                // The initial value is igTextBorderCapsule, which is also the border type that
                // BorderLineColor applies to. A failed read that does not throw therefore reports
                // a capsule border.
                TextBorderTypeConstants oRetVal = TextBorderTypeConstants.igTextBorderCapsule;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("TextBox.BorderType", this, 1);
                }
                try
                {
                    oRetVal = (Valnovex.RAD2D.TextBorderTypeConstants)ComRadTextBox.BorderType;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oRetVal.GetType().ToString(), oRetVal.ToString());
                    m_log.LogFunctionEnd("TextBox.BorderType");
                }
                return oRetVal;
            }
            set
            {
                if (ReadOnly == false)
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("TextBox.BorderType", this, 1);
                        m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                    }
                    try
                    {
                        // The enum value is forwarded unchecked. An integer cast to
                        // TextBorderTypeConstants that names no member is left for the COM object
                        // to accept or reject.
                        ComRadTextBox.BorderType = (Valnovex.RAD2D.Interop.RAD2D.TextBorderTypeConstants)value;
                    }
                    catch (Exception ex)
                    {
                        HandleRADError(ex, "");
                    }
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("TextBox.BorderType");
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the offset between the bottom of the text and the bottom of the textbox frame.
        /// </summary>
        public double BottomMargin
        {
            get
            {
                // The bottom margin is read with no unit conversion. BottomMargin, LeftMargin,
                // RightMargin and TopMargin are separate COM properties, and changing one here
                // does not touch the others.
                double oRetVal = 0.0;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("TextBox.BottomMargin", this, 1);
                }
                try
                {
                    oRetVal = ComRadTextBox.BottomMargin;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oRetVal.GetType().ToString(), oRetVal.ToString());
                    m_log.LogFunctionEnd("TextBox.BottomMargin");
                }
                return oRetVal;
            }
            set
            {
                if (ReadOnly == false)
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("TextBox.BottomMargin", this, 1);
                        m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                    }
                    try
                    {
                        // The margin is written directly. Any resizing of the frame that follows
                        // is done by the engine, not by this wrapper.
                        ComRadTextBox.BottomMargin = value;
                    }
                    catch (Exception ex)
                    {
                        HandleRADError(ex, "");
                    }
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("TextBox.BottomMargin");
                    }
                }
            }
        }

        /// <summary>
        /// Determines if the textbox frame is filled.
        /// </summary>
        public bool Fill
        {
            get
            {
                // The result starts as true, so a failed read that does not throw reports the
                // frame as filled, just as Border reports a border.
                bool oRetVal = true;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("TextBox.Fill", this, 1);
                }
                try
                {
                    oRetVal = ComRadTextBox.Fill;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oRetVal.GetType().ToString(), oRetVal.ToString());
                    m_log.LogFunctionEnd("TextBox.Fill");
                }
                return oRetVal;
            }
            // As in the Border setter, logging wraps the ReadOnly test. A fill change on a
            // read-only box is therefore logged with its value, even though it is never applied.
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("TextBox.Fill", this, 1);
                    m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                }
                if (ReadOnly == false)
                {
                    try
                    {
                        ComRadTextBox.Fill = value;
                    }
                    catch (Exception ex)
                    {
                        HandleRADError(ex, "");
                    }
                }
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("TextBox.Fill");
                }
            }
        }

        /// <summary>
        /// Gets or sets the color of the fill defined for the textbox frame.
        /// </summary>
        public System.Drawing.Color FillColor
        {
            get
            {
                System.Drawing.Color oRetVal = System.Drawing.Color.AliceBlue;
                int iCol;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("TextBox.FillColor", this, 1);
                }
                try
                {
                    // Decoded the same way as BorderLineColor: the packed 0x00BBGGRR integer is
                    // turned into a Color with full opacity.
                    iCol = (Int32)ComRadTextBox.FillColor;
                    oRetVal = new System.Drawing.Color();
                    oRetVal = System.Drawing.ColorTranslator.FromWin32(iCol);
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "");
                }
                if (m_bIsLogging)
                {
                    // This logs the Color's ToString form, either its known name or its A, R, G
                    // and B components, rather than the single ToArgb integer that BorderLineColor
                    // logs. The two colour properties therefore leave differently shaped log
                    // lines.
                    m_log.LogParameter("Return", oRetVal.GetType().ToString(), oRetVal.ToString());
                    m_log.LogFunctionEnd("TextBox.FillColor");
                }
                return oRetVal;
            }
            set
            {
                byte iRed, iGreen, iBlue;
                uint uiCol;
                if (ReadOnly == false)
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("TextBox.FillColor", this, 1);
                        // The incoming colour is logged in its ToString form before any packing,
                        // so the log shows its alpha even though alpha is dropped when it is
                        // written.
                        m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                    }
                    try
                    {
                        iRed = value.R;
                        iGreen = value.G;
                        iBlue = value.B;
                        // Uses the same packing as BorderLineColor. Pure green, R=0, G=255, B=0,
                        // gives 0x00FF00 = 65280, and a white fill, 255 in each channel, gives
                        // 0xFFFFFF = 16777215.
                        uiCol = (((UInt32)iBlue << 16) | ((UInt32)iGreen << 8) | iRed);
                        uiCol &= 0xffffff;
                        ComRadTextBox.FillColor = (Valnovex.RAD2D.Interop.RAD2D.ColorConstants)(Int32)uiCol;
                    }
                    catch (Exception ex)
                    {
                        HandleRADError(ex, "");
                    }
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("TextBox.FillColor");
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the transparency (or the level of the translucency) of the fill defined for the textbox frame. 0 is an opaque fill and 100 is a transparent fill.
        /// </summary>
        /// <value>The fill transparency.</value>
        public int FillTransparency
        {
            get
            {
                // A failed read that does not throw returns 0. The getter does not check the value
                // against the 0 to 100 scale described above; it returns whatever the COM object
                // reports.
                int oRetVal = 0;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("TextBox.FillTransparency", this, 1);
                }
                try
                {
                    oRetVal = ComRadTextBox.FillTransparency;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oRetVal.GetType().ToString(), oRetVal.ToString());
                    m_log.LogFunctionEnd("TextBox.FillTransparency");
                }
                return oRetVal;
            }
            set
            {
                if (ReadOnly == false)
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("TextBox.FillTransparency", this, 1);
                        m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                    }
                    try
                    {
                        // The integer goes to the COM property unchanged. A value outside 0 to 100
                        // is not clamped here, and any error the engine raises goes to
                        // HandleRADError.
                        ComRadTextBox.FillTransparency = value;
                    }
                    catch (Exception ex)
                    {
                        HandleRADError(ex, "");
                    }
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("TextBox.FillTransparency");
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the direction for the flow of the text block.
        /// </summary>
        /// <value>The flow direction.</value>
        public TextFlowDirectionConstants FlowDirection
        {
            get
            {
                // The initial value igTextLeftToRight is what the caller gets if the COM read
                // fails and HandleRADError returns.
                TextFlowDirectionConstants oRetVal = TextFlowDirectionConstants.igTextLeftToRight;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("TextBox.FlowDirection", this, 1);
                }
                try
                {
                    oRetVal = (Valnovex.RAD2D.TextFlowDirectionConstants)ComRadTextBox.FlowDirection;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oRetVal.GetType().ToString(), oRetVal.ToString());
                    m_log.LogFunctionEnd("TextBox.FlowDirection");
                }
                return oRetVal;
            }
            set
            {
                if (ReadOnly == false)
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("TextBox.FlowDirection", this, 1);
                        m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                    }
                    try
                    {
                        // The flow direction enum is forwarded as given. Its interplay with
                        // FlowOrientation is handled entirely by the engine, not by this wrapper.
                        ComRadTextBox.FlowDirection = (Valnovex.RAD2D.Interop.RAD2D.TextFlowDirectionConstants)value;
                    }
                    catch (Exception ex)
                    {
                        HandleRADError(ex, "");
                    }
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("TextBox.FlowDirection");
                    }
                }
            }
        }

        /// <summary>
        /// Gets and sets the orientation of the text block
        /// </summary>
        public TextFlowOrientationConstants FlowOrientation
        {
            get
            {
                // A failed read that does not throw reports igTextHorizontal.
                TextFlowOrientationConstants oRetVal = TextFlowOrientationConstants.igTextHorizontal;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("TextBox.FlowOrientation", this, 1);
                }
                try
                {
                    oRetVal = (Valnovex.RAD2D.TextFlowOrientationConstants)ComRadTextBox.FlowOrientation;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oRetVal.GetType().ToString(), oRetVal.ToString());
                    m_log.LogFunctionEnd("TextBox.FlowOrientation");
                }
                return oRetVal;
            }
            set
            {
                if (ReadOnly == false)
                {
                    if (m_bIsLogging)
                    {
                        // Unlike the other setters, only the entry line is logged here. The
                        // incoming value is logged further down, after the COM write.
                        m_log.LogFunctionStart("TextBox.FlowOrientation", this, 1);
                    }
                    try
                    {
                        ComRadTextBox.FlowOrientation = (Valnovex.RAD2D.Interop.RAD2D.TextFlowOrientationConstants)value;
                    }
                    catch (Exception ex)
                    {
                        HandleRADError(ex, "");
                    }
                    if (m_bIsLogging)
                    {
                        // Because the value is logged after the write, next to the end entry, it
                        // appears in the log even when the write failed and HandleRADError
                        // returned.
                        m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                        m_log.LogFunctionEnd("TextBox.FlowOrientation");
                    }
                }
            }
        }

        /// <summary>
        /// Gets the coordinates of the indicated key point.
        /// </summary>
        /// <param name="index">The int representing the key point that you want to return.</param>
        /// <param name="x">The X coordinate of the key point without any transformation.</param>
        /// <param name="y">The Y coordinate of the key point without any transformation.</param>
        /// <param name="z">The Z coordinate of the key point without any transformation.</param>
        /// <param name="keyPointType">A KeyPointTypeConstants enumeration specifying the type of key point.</param>
        /// <param name="handleType">A HandleTypeConstants enumeration specifying the type of key point.</param>
        public override void GetKeyPoint(int index, out double x, out double y, out double z, out KeyPointType keyPointType, out HandleType handleType)
        {
            // The out parameters must be definitely assigned before they can be passed by ref to
            // the COM call. These starting values are what the caller receives if the call fails
            // and HandleRADError returns.
            x = 0.0;
            y = 0.0;
            z = 0.0;
            keyPointType = KeyPointType.igKeyPointStart;
            handleType = HandleType.igHandleNone;

            // The COM call fills its own key point and handle enumerations. These COM-side locals
            // are converted afterwards into the wrapper's KeyPointType and HandleType out
            // parameters.
            Valnovex.RAD2D.Interop.RAD2D.KeyPointType kpType_com = default(Valnovex.RAD2D.Interop.RAD2D.KeyPointType);
            Valnovex.RAD2D.Interop.RAD2D.HandleType handleType_com = default(Valnovex.RAD2D.Interop.RAD2D.HandleType);


            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("TextBox.GetKeyPoint", this, 6);
                // Only the index is logged on entry. The five outputs are logged together after
                // the call, with whatever values they hold at that point.
                m_log.LogParameter("In", index.GetType().ToString(), index.ToString());
            }
            try
            {
                // The index is forwarded unchecked. Which indices are valid, and what happens
                // outside that range, is up to the COM object.
                ComRadTextBox.GetKeyPoint(index, ref x, ref y, ref z, ref kpType_com, ref handleType_com);
                // The conversion keeps the numeric value unchanged. A number with no matching name
                // in the wrapper enum still converts, and its ToString in the log shows the bare
                // integer.
                keyPointType = (KeyPointType)kpType_com;
                handleType = (HandleType)handleType_com;
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "");
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", x.GetType().ToString(), x.ToString());
                m_log.LogParameter("Out", y.GetType().ToString(), y.ToString());
                m_log.LogParameter("Out", z.GetType().ToString(), z.ToString());
                m_log.LogParameter("Out", keyPointType.GetType().ToString(), keyPointType.ToString());
                m_log.LogParameter("Out", handleType.GetType().ToString(), handleType.ToString());
                m_log.LogFunctionEnd("TextBox.GetKeyPoint");
            }
        }

        /// <summary>
        /// Gets the origin of the shape.
        /// </summary>
        /// <param name="x">
        /// The x-coordinate of the origin
        /// </param>
        /// <param name="y">
        /// The y-coordinate of the origin
        /// </param>
        /// <param name="z">
        /// The z- coordinate of the origin
        /// </param>
        public void GetOrigin(out double x, out double y, out double z)
        {
            // The coordinates start at the origin point 0, 0, 0. The caller receives that point if
            // the COM call fails and HandleRADError returns.
            x = 0.0;
            y = 0.0;
            z = 0.0;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("TextBox.GetOrigin", this, 3);
            }
            try
            {
                // The three doubles are filled by reference in a single COM call. SetOrigin sends
                // the same three values the other way.
                ComRadTextBox.GetOrigin(ref x, ref y, ref z);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "");
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", x.GetType().ToString(), x.ToString());
                m_log.LogParameter("Out", y.GetType().ToString(), y.ToString());
                m_log.LogParameter("Out", z.GetType().ToString(), z.ToString());
                m_log.LogFunctionEnd("TextBox.GetOrigin");
            }
        }

        /// <summary>
        /// Gets and sets the height of the text frame.
        /// </summary>
        public double Height
        {
            get
            {
                // The frame height comes straight from the COM object. Depending on HeightLock,
                // the engine may compute it from the text, so a value written through the setter
                // may not be the one read back.
                double oRetVal = 0.0;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("TextBox.Height", this, 1);
                }
                try
                {
                    oRetVal = ComRadTextBox.Height;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oRetVal.GetType().ToString(), oRetVal.ToString());
                    m_log.LogFunctionEnd("TextBox.Height");
                }
                return oRetVal;
            }
            set
            {
                if (ReadOnly == false)
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("TextBox.Height", this, 1);
                        m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                    }
                    try
                    {
                        // The height is written unchecked. Whether the engine keeps it, given the
                        // current HeightLock and MinimumHeight, is decided by the engine, not by
                        // this wrapper.
                        ComRadTextBox.Height = value;
                    }
                    catch (Exception ex)
                    {
                        HandleRADError(ex, "");
                    }
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("TextBox.Height");
                    }
                }
            }
        }

        /// <summary>
        /// Gets and sets HeightLock attribute for the textbox.
        /// </summary>
        public TextBoxLockConstants HeightLock
        {
            get
            {
                // A failed read that does not throw reports igTextBoxLockAuto, which is also the
                // initial value WidthLock uses.
                TextBoxLockConstants oRetVal = TextBoxLockConstants.igTextBoxLockAuto;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("TextBox.HeightLock", this, 1);
                }
                try
                {
                    oRetVal = (Valnovex.RAD2D.TextBoxLockConstants)ComRadTextBox.HeightLock;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oRetVal.GetType().ToString(), oRetVal.ToString());
                    m_log.LogFunctionEnd("TextBox.HeightLock");
                }
                return oRetVal;
            }
            set
            {
                if (ReadOnly == false)
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("TextBox.HeightLock", this, 1);
                        m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                    }
                    try
                    {
                        // Changing the lock only updates the COM attribute. This wrapper does not
                        // adjust Height or MinimumHeight to match the new lock.
                        ComRadTextBox.HeightLock = (Valnovex.RAD2D.Interop.RAD2D.TextBoxLockConstants)value;
                    }
                    catch (Exception ex)
                    {
                        HandleRADError(ex, "");
                    }
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("TextBox.HeightLock");
                    }
                }
            }
        }

        /// <summary>
        /// Gets and sets the horizontal justification attribute of the text object. 
        /// </summary>
        public TextHorizontalJustificationConstants HorizontalJustification
        {
            get
            {
                // The initial value igHorizontalShapeCenter is returned if the read fails and
                // HandleRADError returns.
                TextHorizontalJustificationConstants oRetVal = TextHorizontalJustificationConstants.igHorizontalShapeCenter;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("TextBox.HorizontalJustification", this, 1);
                }
                try
                {
                    oRetVal = (Valnovex.RAD2D.TextHorizontalJustificationConstants)ComRadTextBox.HorizontalJustification;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oRetVal.GetType().ToString(), oRetVal.ToString());
                    m_log.LogFunctionEnd("TextBox.HorizontalJustification");
                }
                return oRetVal;
            }
            set
            {
                if (ReadOnly == false)
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("TextBox.HorizontalJustification", this, 1);
                        m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                    }
                    try
                    {
                        // The horizontal part of the justification is written through its own COM
                        // property. The combined Justification attribute below is a separate
                        // member of this class.
                        ComRadTextBox.HorizontalJustification = (Valnovex.RAD2D.Interop.RAD2D.TextHorizontalJustificationConstants)value;
                    }
                    catch (Exception ex)
                    {
                        HandleRADError(ex, "");
                    }
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("TextBox.HorizontalJustification");
                    }
                }
            }
        }

        /// <summary>
        /// Determines whether any attributes of the specified attribute set have been added to the TextBox.
        /// </summary>
        /// <param name="sAttributeSetName">
        /// Name of the AttributeSet
        /// </param>
        /// <returns>True if set attributes exist for the AttributeSet on this text box, false otherwise.</returns>
        public override bool IsAttributeSetPresent(String sAttributeSetName)
        {
            // The result starts as true, so if the COM query fails and HandleRADError returns, the
            // caller is told the set is present. A caller that branches on this result gets a
            // positive answer on error.
            bool oRetVal = true;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("TextBox.IsAttributeSetPresent", this, 2);
                // The set name is logged as given; a null name is passed to the logger, and then
                // to the COM query, unchanged.
                m_log.LogParameter("In", "System.String", sAttributeSetName);
            }
            try
            {
                // Taking a local copy means the stale check and the cast in ComRadTextBox run once
                // for this call.
                Interop.RAD2D.TextBox textBox = ComRadTextBox;
                // get_IsAttributeSetPresent is the indexed-property accessor on the COM interface.
                // The set name is passed to it with no trimming or case folding.
                oRetVal = textBox.get_IsAttributeSetPresent(sAttributeSetName);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "");
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", oRetVal.GetType().ToString(), oRetVal.ToString());
                m_log.LogFunctionEnd("TextBox.IsAttributeSetPresent");
            }
            return oRetVal;
        }

        /// <summary>
        /// Gets and sets the name of the layer that the text box is assigned to.
        /// </summary>
        public override string Layer
        {
            get
            {
                // Reads the layer name as a string. A failed read that does not throw leaves the
                // result at null.
                string oRetVal = null;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("TextBox.Layer", this, 1);
                }
                try
                {
                    oRetVal = ComRadTextBox.Layer;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", oRetVal);
                    m_log.LogFunctionEnd("TextBox.Layer");
                }
                return oRetVal;
            }
            set
            {
                if (ReadOnly == false)
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("TextBox.Layer", this, 1);
                        m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                    }
                    try
                    {
                        // The layer name is written as given. Whether a name that matches no
                        // existing layer is accepted is decided by the COM object, and any error
                        // it raises goes to HandleRADError.
                        ComRadTextBox.Layer = value;
                    }
                    catch (Exception ex)
                    {
                        HandleRADError(ex, "");
                    }
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("TextBox.Layer");
                    }
                }
            }
        }

        /// <summary>
        /// Gets and sets the offset between the left edge of the text and the left edge of the textbox frame.
        /// </summary>
        public double LeftMargin
        {
            get
            {
                // A failed read that does not throw returns 0.0 for the left margin, which cannot
                // be told apart from a real zero margin.
                double oRetVal = 0.0;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("TextBox.LeftMargin", this, 1);
                }
                try
                {
                    oRetVal = ComRadTextBox.LeftMargin;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oRetVal.GetType().ToString(), oRetVal.ToString());
                    m_log.LogFunctionEnd("TextBox.LeftMargin");
                }
                return oRetVal;
            }
            set
            {
                if (ReadOnly == false)
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("TextBox.LeftMargin", this, 1);
                        m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                    }
                    try
                    {
                        // The margin is forwarded with no unit conversion, in the same units the
                        // getter reports.
                        ComRadTextBox.LeftMargin = value;
                    }
                    catch (Exception ex)
                    {
                        HandleRADError(ex, "");
                    }
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("TextBox.LeftMargin");
                    }
                }
            }
        }

        /// <summary>
        /// Gets and sets the minimum height of the text frame. A positive value is only used when the Height Lock setting is igTextBoxLockMinHeight. 
        /// </summary>
        public double MinimumHeight
        {
            get
            {
                double oRetVal = 0.0;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("TextBox.MinimumHeight", this, 1);
                }
                try
                {
                    // The stored minimum is returned whatever the current HeightLock, so a
                    // positive value read here need not be in effect.
                    oRetVal = ComRadTextBox.MinimumHeight;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oRetVal.GetType().ToString(), oRetVal.ToString());
                    m_log.LogFunctionEnd("TextBox.MinimumHeight");
                }
                return oRetVal;
            }
            set
            {
                if (ReadOnly == false)
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("TextBox.MinimumHeight", this, 1);
                        m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                    }
                    try
                    {
                        // This setter writes the minimum regardless of the current HeightLock.
                        // Setting the lock is a separate call through the HeightLock property.
                        ComRadTextBox.MinimumHeight = value;
                    }
                    catch (Exception ex)
                    {
                        HandleRADError(ex, "");
                    }
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("TextBox.MinimumHeight");
                    }
                }
            }
        }

        /// <summary>
        /// Gets and sets the minimum width of the text frame. A positive value is only used when the Width Lock setting is igTextBoxLockMinWidth. 
        /// </summary>
        public double MinimumWidth
        {
            get
            {
                double oRetVal = 0.0;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("TextBox.MinimumWidth", this, 1);
                }
                try
                {
                    // The getter returns the stored minimum width even when WidthLock makes the
                    // engine ignore it.
                    oRetVal = ComRadTextBox.MinimumWidth;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oRetVal.GetType().ToString(), oRetVal.ToString());
                    m_log.LogFunctionEnd("TextBox.MinimumWidth");
                }
                return oRetVal;
            }
            set
            {
                if (ReadOnly == false)
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("TextBox.MinimumWidth", this, 1);
                        m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                    }
                    try
                    {
                        // As with MinimumHeight, the value is written whatever the current
                        // WidthLock, which is changed through the WidthLock property.
                        ComRadTextBox.MinimumWidth = value;
                    }
                    catch (Exception ex)
                    {
                        HandleRADError(ex, "");
                    }
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("TextBox.MinimumWidth");
                    }
                }
            }
        }

        /// <summary>
        /// Gets and sets the default behavior for paragraph separators in the Paragraph Search command; if the value is True, empty paragraphs are skipped. 
        /// </summary>
        public bool ParagraphSeparators
        {
            get
            {
                // A failed read that does not throw returns true.
                bool oRetVal = true;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("TextBox.ParagraphSeparators", this, 1);
                }
                try
                {
                    oRetVal = ComRadTextBox.ParagraphSeparators;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oRetVal.GetType().ToString(), oRetVal.ToString());
                    m_log.LogFunctionEnd("TextBox.ParagraphSeparators");
                }
                return oRetVal;
            }
            // This is one of the four setters, with Border, Fill and Shadow, whose logging runs
            // outside the ReadOnly test. It therefore logs attempts even on read-only boxes.
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("TextBox.ParagraphSeparators", this, 1);
                    m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                }
                if (ReadOnly == false)
                {
                    try
                    {
                        ComRadTextBox.ParagraphSeparators = value;
                    }
                    catch (Exception ex)
                    {
                        HandleRADError(ex, "");
                    }
                }
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("TextBox.ParagraphSeparators");
                }
            }
        }

        /// <summary>
        /// Get the minimums and maximums of the axis aligned bounding box of the shape.
        /// </summary>
        /// <param name="xMinimum">
        /// X minimum
        /// </param>
        /// <param name="yMinimum">
        /// Y minimum
        /// </param>
        /// <param name="xMaximum">
        /// X maximum
        /// </param>
        /// <param name="yMaximum">
        /// Y maximum
        /// </param>
        public override void Range(out double xMinimum, out double yMinimum, out double xMaximum, out double yMaximum)
        {
            // All four bounds start at 0.0. The caller receives a zero-sized box at the origin if
            // the COM call fails and HandleRADError returns.
            xMinimum = 0.0;
            yMinimum = 0.0;
            xMaximum = 0.0;
            yMaximum = 0.0;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("TextBox.Range", this, 4);
            }
            try
            {
                // The four values come back by reference from one COM call, as minimum x, minimum
                // y, maximum x, maximum y. The wrapper's parameter order mirrors that order.
                ComRadTextBox.Range(ref xMinimum, ref yMinimum, ref xMaximum, ref yMaximum);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "");
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", xMinimum.GetType().ToString(), xMinimum.ToString());
                m_log.LogParameter("Out", yMinimum.GetType().ToString(), yMinimum.ToString());
                m_log.LogParameter("Out", xMaximum.GetType().ToString(), xMaximum.ToString());
                m_log.LogParameter("Out", yMaximum.GetType().ToString(), yMaximum.ToString());
                m_log.LogFunctionEnd("TextBox.Range");
            }
        }

        /// <summary>
        /// Gets and sets the offset between the right edge of the text and the right edge of the textbox frame.
        /// </summary>
        public double RightMargin
        {
            get
            {
                // The right margin is read unconverted, like the other three margins. A failed
                // read that does not throw returns 0.0.
                double oRetVal = 0.0;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("TextBox.RightMargin", this, 1);
                }
                try
                {
                    oRetVal = ComRadTextBox.RightMargin;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oRetVal.GetType().ToString(), oRetVal.ToString());
                    m_log.LogFunctionEnd("TextBox.RightMargin");
                }
                return oRetVal;
            }
            set
            {
                if (ReadOnly == false)
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("TextBox.RightMargin", this, 1);
                        m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                    }
                    try
                    {
                        // The margin is written directly. Any reflow of the text is the engine's
                        // work, not this wrapper's.
                        ComRadTextBox.RightMargin = value;
                    }
                    catch (Exception ex)
                    {
                        HandleRADError(ex, "");
                    }
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("TextBox.RightMargin");
                    }
                }
            }
        }

        /// <summary>
        /// Gets and sets the rotation angle of the text box.
        /// </summary>
        public double RotationAngle
        {
            get
            {
                double oRetVal = 0.0;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("TextBox.RotationAngle", this, 1);
                }
                try
                {
                    // The angle is returned exactly as the COM object reports it, with no
                    // conversion between degrees and radians here.
                    oRetVal = ComRadTextBox.RotationAngle;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oRetVal.GetType().ToString(), oRetVal.ToString());
                    m_log.LogFunctionEnd("TextBox.RotationAngle");
                }
                return oRetVal;
            }
            set
            {
                if (ReadOnly == false)
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("TextBox.RotationAngle", this, 1);
                        m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                    }
                    try
                    {
                        // The angle is forwarded unnormalised. A value such as 720 or -90 reaches
                        // the COM property unchanged.
                        ComRadTextBox.RotationAngle = value;
                    }
                    catch (Exception ex)
                    {
                        HandleRADError(ex, "");
                    }
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("TextBox.RotationAngle");
                    }
                }
            }
        }

        /// <summary>
        /// Scales the height of text frame
        /// </summary>
        /// <param name="Factor">
        /// The scaling factor for the object
        /// </param>
        public void ScaleObject(double Factor)
        {
            // The ReadOnly test comes before the logging, so a scale request on a read-only box
            // leaves no log entry. The factor is passed through unchecked, including zero or
            // negative values.
            if (ReadOnly == false)
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("TextBox.ScaleObject", this, 1);
                    m_log.LogParameter("In", Factor.GetType().ToString(), Factor.ToString());
                }
                try
                {
                    // Scaling is done entirely by the COM method. This wrapper reads no size back
                    // afterwards, so Height and Width must be read again to see the result.
                    ComRadTextBox.ScaleObject(Factor);
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "");
                }
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("TextBox.ScaleObject");
                }
            }
        }

        /// <summary>
        /// Sets the origin of the shape
        /// </summary>
        /// <param name="x">
        /// position in X axis.
        /// </param>
        /// <param name="y">
        /// position in Y axis.
        /// </param>
        /// <param name="z">
        /// position in Z axis.
        /// </param>
        public void SetOrigin(double x, double y, double z)
        {
            // All three coordinates are logged before the call, in the order x, y, z.
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("TextBox.SetOrigin", this, 3);
                m_log.LogParameter("In", x.GetType().ToString(), x.ToString());
                m_log.LogParameter("In", y.GetType().ToString(), y.ToString());
                m_log.LogParameter("In", z.GetType().ToString(), z.ToString());
            }
            try
            {
                // The coordinates are forwarded unchanged as one COM call, and GetOrigin returns
                // them the same way.
                ComRadTextBox.SetOrigin(x, y, z);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "");
            }
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("TextBox.SetOrigin");
            }
        }

        /// <summary>
        /// Gets and sets a flag that determines if a drop shadow is defined for the frame containing the text extent.
        /// </summary>
        public bool Shadow
        {
            get
            {
                // The initial true value makes a failed read that does not throw report a drop
                // shadow as present.
                bool oRetVal = true;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("TextBox.Shadow", this, 1);
                }
                try
                {
                    oRetVal = ComRadTextBox.Shadow;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oRetVal.GetType().ToString(), oRetVal.ToString());
                    m_log.LogFunctionEnd("TextBox.Shadow");
                }
                return oRetVal;
            }
            // The logging wraps the ReadOnly test, as in Border and Fill, so attempted changes on
            // a read-only box still show in the log.
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("TextBox.Shadow", this, 1);
                    m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                }
                if (ReadOnly == false)
                {
                    try
                    {
                        ComRadTextBox.Shadow = value;
                    }
                    catch (Exception ex)
                    {
                        HandleRADError(ex, "");
                    }
                }
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("TextBox.Shadow");
                }
            }
        }

        /// <summary>
        /// Gets and sets the shadow offset of the  textbox frame.
        /// </summary>
        public double ShadowOffset
        {
            get
            {
                // The shadow offset is a separate COM property from Shadow. A nonzero offset can
                // be read back even while Shadow is false.
                double oRetVal = 0.0;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("TextBox.ShadowOffset", this, 1);
                }
                try
                {
                    oRetVal = ComRadTextBox.ShadowOffset;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oRetVal.GetType().ToString(), oRetVal.ToString());
                    m_log.LogFunctionEnd("TextBox.ShadowOffset");
                }
                return oRetVal;
            }
            set
            {
                if (ReadOnly == false)
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("TextBox.ShadowOffset", this, 1);
                        m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                    }
                    try
                    {
                        // The offset is written unchecked and in the COM object's units, whether
                        // or not Shadow is currently true.
                        ComRadTextBox.ShadowOffset = value;
                    }
                    catch (Exception ex)
                    {
                        HandleRADError(ex, "");
                    }
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("TextBox.ShadowOffset");
                    }
                }
            }
        }

        /// <summary>
        /// Gets the TextStyle of the the text box.
        /// </summary>
        public TextStyle Style
        {
            get
            {
                // Like AttributeSets, this builds a new TextStyle on every read from the roadmap,
                // the persist key and the document, so repeated reads return distinct instances.
                TextStyle oTxtStyle = null;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("TextBox.Style", this, 1);
                }
                try
                {
                    Interop.RAD2D.ObjectType radObjectType = Interop.RAD2D.ObjectType.igTextBox;
                    // The object type given is igTextBox, the same one AttributeSets
                    // uses, and the final argument is 0. A persist key failure from ComPersistKey
                    // surfaces here and goes to HandleRADError.
                    oTxtStyle = new TextStyle(OIDRoadmap, ComPersistKey, Document, radObjectType, 0);
                    if (null == oTxtStyle)
                    {
                        throw new RAD2dNullReturned("Null oTextStyle object returned.", m_log);
                    }
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "");
                }
                if (m_bIsLogging)
                {
                    // The wrapper is logged as an object, so a null result from a failed build is
                    // passed to the logger as null.
                    m_log.LogParameter("Return", (object)oTxtStyle);
                    m_log.LogFunctionEnd("TextBox.Style");
                }
                return oTxtStyle;
            }
        }

        /// <summary>
        /// Gets and sets the string defining the textbox frame text characteristics. 
        /// </summary>
        public string Text
        {
            get
            {
                // The text string is returned as the COM object gives it. A failed read that does
                // not throw returns null.
                string oRetVal = null;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("TextBox.Text", this, 1);
                }
                try
                {
                    oRetVal = ComRadTextBox.Text;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", oRetVal);
                    m_log.LogFunctionEnd("TextBox.Text");
                }
                return oRetVal;
            }
            set
            {
                if (ReadOnly == false)
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("TextBox.Text", this, 1);
                        m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                    }
                    try
                    {
                        // The string is handed to the COM property unchanged, with no escaping or
                        // trimming applied by this wrapper.
                        ComRadTextBox.Text = value;
                    }
                    catch (Exception ex)
                    {
                        HandleRADError(ex, "");
                    }
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("TextBox.Text");
                    }
                }
            }
        }

        /// <summary>
        /// Gets and sets the alignment set for text in the frame containing the text extent.
        /// </summary>
        public TextAlignmentConstants TextBoxAlignment
        {
            get
            {
                // The initial value igTextAlignRight is what the caller gets if the COM read fails
                // and HandleRADError returns.
                TextAlignmentConstants oRetVal = TextAlignmentConstants.igTextAlignRight;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("TextBox.TextBoxAlignment", this, 1);
                }
                try
                {
                    oRetVal = (Valnovex.RAD2D.TextAlignmentConstants)ComRadTextBox.TextBoxAlignment;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oRetVal.GetType().ToString(), oRetVal.ToString());
                    m_log.LogFunctionEnd("TextBox.TextBoxAlignment");
                }
                return oRetVal;
            }
            set
            {
                if (ReadOnly == false)
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("TextBox.TextBoxAlignment", this, 1);
                        m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                    }
                    try
                    {
                        // The alignment enum is forwarded unchecked, like the other enum-typed
                        // setters.
                        ComRadTextBox.TextBoxAlignment = (Valnovex.RAD2D.Interop.RAD2D.TextAlignmentConstants)value;
                    }
                    catch (Exception ex)
                    {
                        HandleRADError(ex, "");
                    }
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("TextBox.TextBoxAlignment");
                    }
                }
            }
        }

        /// <summary>
        /// Gets and sets the offset between the top of the text and the top of the textbox frame.
        /// </summary>
        public double TopMargin
        {
            get
            {
                // A failed read that does not throw returns 0.0 for the top margin.
                double oRetVal = 0.0;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("TextBox.TopMargin", this, 1);
                }
                try
                {
                    oRetVal = ComRadTextBox.TopMargin;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oRetVal.GetType().ToString(), oRetVal.ToString());
                    m_log.LogFunctionEnd("TextBox.TopMargin");
                }
                return oRetVal;
            }
            set
            {
                if (ReadOnly == false)
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("TextBox.TopMargin", this, 1);
                        m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                    }
                    try
                    {
                        // The top margin is written directly, independently of BottomMargin.
                        ComRadTextBox.TopMargin = value;
                    }
                    catch (Exception ex)
                    {
                        HandleRADError(ex, "");
                    }
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("TextBox.TopMargin");
                    }
                }
            }
        }

        /// <summary>
        /// Gets and sets the style units associated with the text extent.
        /// </summary>
        public StyleUnitsConstants Units
        {
            get
            {
                // A failed read that does not throw reports igWorldStyleUnits.
                StyleUnitsConstants oRetVal = StyleUnitsConstants.igWorldStyleUnits;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("TextBox.Units", this, 1);
                }
                try
                {
                    oRetVal = (Valnovex.RAD2D.StyleUnitsConstants)ComRadTextBox.Units;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oRetVal.GetType().ToString(), oRetVal.ToString());
                    m_log.LogFunctionEnd("TextBox.Units");
                }
                return oRetVal;
            }
            set
            {
                if (ReadOnly == false)
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("TextBox.Units", this, 1);
                        m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                    }
                    try
                    {
                        // Only paper and world style units are forwarded. Any other value,
                        // including an integer cast to the enum, is dropped without an exception,
                        // and the log shows only the normal entry and exit lines, so the caller
                        // cannot tell the write was skipped.
                        if (value == StyleUnitsConstants.igPaperStyleUnits ||
                             value == StyleUnitsConstants.igWorldStyleUnits
                            )
                        {
                            ComRadTextBox.Units = (Valnovex.RAD2D.Interop.RAD2D.StyleUnitsConstants)value;
                        }
                    }
                    catch (Exception ex)
                    {
                        HandleRADError(ex, "");
                    }
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("TextBox.Units");
                    }
                }
            }
        }

        /// <summary>
        /// Gets and sets the vertical justification attribute of the text object. 
        /// </summary>
        public TextVerticalJustificationConstants VerticalJustification
        {
            get
            {
                // The initial value igVerticalShapeBottom is returned if the read fails and
                // HandleRADError returns.
                TextVerticalJustificationConstants oRetVal = TextVerticalJustificationConstants.igVerticalShapeBottom;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("TextBox.VerticalJustification", this, 1);
                }
                try
                {
                    oRetVal = (Valnovex.RAD2D.TextVerticalJustificationConstants)ComRadTextBox.VerticalJustification;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oRetVal.GetType().ToString(), oRetVal.ToString());
                    m_log.LogFunctionEnd("TextBox.VerticalJustification");
                }
                return oRetVal;
            }
            set
            {
                if (ReadOnly == false)
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("TextBox.VerticalJustification", this, 1);
                        m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                    }
                    try
                    {
                        // The vertical part of the justification is written on its own.
                        // HorizontalJustification and Justification are set separately.
                        ComRadTextBox.VerticalJustification = (Valnovex.RAD2D.Interop.RAD2D.TextVerticalJustificationConstants)value;
                    }
                    catch (Exception ex)
                    {
                        HandleRADError(ex, "");
                    }
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("TextBox.VerticalJustification");
                    }
                }
            }
        }

        /// <summary>
        /// Gets and sets the width of the text frame.
        /// </summary>
        public double Width
        {
            get
            {
                // Like Height, the width may be computed by the engine under WidthLock, so the
                // value read here can differ from the last value written.
                double oRetVal = 0.0;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("TextBox.Width", this, 1);
                }
                try
                {
                    oRetVal = ComRadTextBox.Width;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oRetVal.GetType().ToString(), oRetVal.ToString());
                    m_log.LogFunctionEnd("TextBox.Width");
                }
                return oRetVal;
            }
            set
            {
                if (ReadOnly == false)
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("TextBox.Width", this, 1);
                        m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                    }
                    try
                    {
                        // The width is forwarded unchecked and with no unit conversion.
                        ComRadTextBox.Width = value;
                    }
                    catch (Exception ex)
                    {
                        HandleRADError(ex, "");
                    }
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("TextBox.Width");
                    }
                }
            }
        }

        /// <summary>
        /// Gets and sets WidthLock attribute for the textbox.
        /// </summary>
        public TextBoxLockConstants WidthLock
        {
            get
            {
                // A failed read that does not throw reports igTextBoxLockAuto, the same value
                // HeightLock falls back to.
                TextBoxLockConstants oRetVal = TextBoxLockConstants.igTextBoxLockAuto;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("TextBox.WidthLock", this, 1);
                }
                try
                {
                    oRetVal = (Valnovex.RAD2D.TextBoxLockConstants)ComRadTextBox.WidthLock;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oRetVal.GetType().ToString(), oRetVal.ToString());
                    m_log.LogFunctionEnd("TextBox.WidthLock");
                }
                return oRetVal;
            }
            set
            {
                if (ReadOnly == false)
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("TextBox.WidthLock", this, 1);
                        m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                    }
                    try
                    {
                        // Changing the lock does not touch MinimumWidth or Width here; any
                        // follow-on resizing is done by the engine.
                        ComRadTextBox.WidthLock = (Valnovex.RAD2D.Interop.RAD2D.TextBoxLockConstants)value;
                    }
                    catch (Exception ex)
                    {
                        HandleRADError(ex, "");
                    }
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("TextBox.WidthLock");
                    }
                }
            }
        }

        /// <summary>
        /// Gets and sets Justification attribute for the textbox. HorizontalJustification and VerticalJustification correspond to the X and Y components of this attribute.
        /// </summary>
        public TextJustificationConstants Justification
        {
            get
            {
                // A failed read that does not throw reports igTextJustifyBase.
                TextJustificationConstants oRetVal = TextJustificationConstants.igTextJustifyBase;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("TextBox.Justification", this, 1);
                }
                try
                {
                    oRetVal = (Valnovex.RAD2D.TextJustificationConstants)ComRadTextBox.Justification;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oRetVal.GetType().ToString(), oRetVal.ToString());
                    m_log.LogFunctionEnd("TextBox.Justification");
                }
                return oRetVal;
            }
            set
            {
                if (ReadOnly == false)
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("TextBox.Justification", this, 1);
                        m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                    }
                    try
                    {
                        // The combined justification is written through its own COM property.
                        // Whether the horizontal and vertical properties change with it is decided
                        // by the engine.
                        ComRadTextBox.Justification = (Valnovex.RAD2D.Interop.RAD2D.TextJustificationConstants)value;
                    }
                    catch (Exception ex)
                    {
                        HandleRADError(ex, "");
                    }
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("TextBox.Justification");
                    }
                }
            }
        }

        /// <summary>
        /// Gets and sets the PlacementType attribute for the textbox. This property must correspond to a valid TextPlacementTypeConstants specified for the Text Style.
        /// </summary>
        public TextPlacementTypeConstants PlacementType
        {
            get
            {
                // The initial value igTextBoxType is what the caller gets if the COM read fails
                // and HandleRADError returns.
                TextPlacementTypeConstants oRetVal = TextPlacementTypeConstants.igTextBoxType;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("TextBox.PlacementType", this, 1);
                }
                try
                {
                    oRetVal = (Valnovex.RAD2D.TextPlacementTypeConstants)ComRadTextBox.PlacementType;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oRetVal.GetType().ToString(), oRetVal.ToString());
                    m_log.LogFunctionEnd("TextBox.PlacementType");
                }
                return oRetVal;
            }
            set
            {
                if (ReadOnly == false)
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("TextBox.PlacementType", this, 1);
                        m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                    }
                    try
                    {
                        // The placement type is not checked against the text style here. A value
                        // the engine refuses raises an exception that goes to HandleRADError.
                        ComRadTextBox.PlacementType = (Valnovex.RAD2D.Interop.RAD2D.TextPlacementTypeConstants)value;
                    }
                    catch (Exception ex)
                    {
                        HandleRADError(ex, "");
                    }
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("TextBox.PlacementType");
                    }
                }
            }
        }

        /// <summary>
        /// Gets and sets VerticalAlignment attribute for the textbox.
        /// </summary>
        public TextVerticalAlignmentConstants VerticalAlignment
        {
            get
            {
                // A failed read that does not throw reports igTextHzAlignBottom.
                TextVerticalAlignmentConstants oRetVal = TextVerticalAlignmentConstants.igTextHzAlignBottom;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("TextBox.VerticalAlignment", this, 1);
                }
                try
                {
                    oRetVal = (Valnovex.RAD2D.TextVerticalAlignmentConstants)ComRadTextBox.VerticalAlignment;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oRetVal.GetType().ToString(), oRetVal.ToString());
                    m_log.LogFunctionEnd("TextBox.VerticalAlignment");
                }
                return oRetVal;
            }
            set
            {
                if (ReadOnly == false)
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("TextBox.VerticalAlignment", this, 1);
                        m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                    }
                    try
                    {
                        // The vertical alignment enum is forwarded unchanged to the COM property.
                        ComRadTextBox.VerticalAlignment = (Valnovex.RAD2D.Interop.RAD2D.TextVerticalAlignmentConstants)value;
                    }
                    catch (Exception ex)
                    {
                        HandleRADError(ex, "");
                    }
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("TextBox.VerticalAlignment");
                    }
                }
            }
        }

        /// <summary>
        /// Gets the name of the TextBox object.
        /// </summary>
        /// <param name="RecurseFlag">
        /// The recursive flag
        /// </param>
        /// <returns>
        /// Returns the name of the TextBox
        /// </returns>
        public string Name(bool RecurseFlag)
        {
            // The name starts as null, so the caller receives null if the COM call fails and
            // HandleRADError returns.
            string oRetVal = null;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("TextBox.Name", this, 2);
            }

            if (m_bIsLogging)
            {
                // The recurse flag is logged in its own block, after the start entry, with its
                // type name and its "True" or "False" text.
                m_log.LogParameter("In", RecurseFlag.GetType().ToString(), RecurseFlag.ToString());
            }

            try
            {
                // get_Name is the indexed-property accessor on the COM interface. The flag is
                // passed through unchanged, so its effect depends entirely on the COM object.
                oRetVal = ComRadTextBox.get_Name(RecurseFlag);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "");
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", "System.String", oRetVal);
                m_log.LogFunctionEnd("TextBox.Name");
            }
            return oRetVal;
        }

        /// <summary>
        /// Gets the object type of the TextBox.
        /// </summary>
        public override ObjectType Type
        {
            get
            {
                // A failed read that does not throw reports igUnknownType, a value no live text
                // box returns.
                ObjectType oRetVal = ObjectType.igUnknownType;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("TextBox.Type", this, 1);
                }
                try
                {
                    // The interop ObjectType is assigned directly to the result. This getter asks
                    // the COM object for its type each time instead of using the type given to the
                    // constructor.
                    Interop.RAD2D.ObjectType radObjectType = ComRadTextBox.Type;
                    oRetVal = (ObjectType)radObjectType;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oRetVal.GetType().ToString(), oRetVal.ToString());
                    m_log.LogFunctionEnd("TextBox.Type");
                }
                return oRetVal;
            }
        }

        /// <summary>
        /// Gets the TextEdit object for this TextFrame.
        /// </summary>
        public TextEdit Edit
        {
            get
            {
                // The result is null until a wrapper is obtained. A failure anywhere in the lookup
                // leaves it null for the caller if HandleRADError returns.
                TextEdit oTxtEdit = null;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("TextBox.Edit", this, 1);
                }
                try
                {
                    // Reading the COM Edit property returns the engine's text edit object. It is
                    // wrapped below instead of being handed out raw.
                    Interop.RAD2D.TextEdit textEdit_com = ComRadTextBox.Edit;

                    if (null == textEdit_com)
                    {
                        throw new Rad2dInvalidComObject("TextEdit COM object is null", m_log);
                    }
                    if (null != textEdit_com)
                    {
                        // The shared cache on this object's cache entry is cast to SheetCacheItem.
                        // A cache of another type throws InvalidCastException, which is caught
                        // below and goes to HandleRADError.
                        Valnovex.RAD2D.Internal.SheetCacheItem sheetCache = (Valnovex.RAD2D.Internal.SheetCacheItem)CacheItem.Cache;
                        // The cache key is this box's unique id with "EDit" appended, so each text
                        // box asks the cache under a key of its own for its edit wrapper.
                        string sGUIID = this.GetUniqueID() + "EDit";
                        // The cache is asked for a wrapper of type igRADTextEdit under that key,
                        // with false, null and 0 for its remaining arguments. Its result is cast
                        // to TextEdit, so an object of another type raises InvalidCastException.
                        oTxtEdit = (TextEdit)(sheetCache.GetWrappedObject(textEdit_com, (ObjectType)Interop.RAD2D.ObjectType.igTextEdit,
                            sGUIID, false, null, 0));
                        if (null == oTxtEdit)
                        {
                            throw new RAD2dNullReturned("Null oTextEdit object returned.", m_log);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Unlike the other members, this passes a fixed message to HandleRADError. The
                    // same text accompanies every failure in this getter, whether a null COM
                    // object, a bad cast or a null wrapper.
                    HandleRADError(ex, "Unexpected exception in TextBox Edit property.");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", (object)oTxtEdit);
                    m_log.LogFunctionEnd("TextBox.Edit");
                }
                return oTxtEdit;
            }
        }
        #endregion Properties

        #region Methods                
        ///<summary>
        ///Releases the wrapper and suppresses finalization.
        ///</summary>
        internal override void Dispose()
        {
            // Runs the shared cleanup on the explicit path. Dispose(bool) records that it has run,
            // so a second call does nothing.
            Dispose(true);

            // Finalization is suppressed after cleanup, so the finalizer will not call
            // Dispose(false) again for this instance.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Method to handle explicit and non-explicit garbage collection and dispose-cleanup
        /// </summary>
        /// <param name="bDisposing">True if the method is called explicitly</param>
        protected override void Dispose(bool bDisposing)
        {
            // This guard makes repeated disposal harmless. Only the first call reaches
            // base.Dispose and sets the flag.
            if (!m_bDisposed)
            {
                // Call the Dispose method of the parent class.
                base.Dispose(bDisposing);
                // The flag is set after the base call returns. If base.Dispose throws, the flag
                // stays false and a later call will try the base cleanup again.
                m_bDisposed = true;
            }
        }
        #endregion
    }
}
