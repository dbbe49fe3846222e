/*
 * Wraps one font object from the drafting engine and exposes its glyph name and font type as
 * read-only properties. Both getters read the engine object through the ComRadObject guard, which
 * throws a stale-pointer exception once the wrapper has been released. Each getter follows the
 * same steps: log the start, call the engine, send any exception to HandleRADError, log the
 * result, and return either the engine value or a preset default. The engine reference is released
 * once, by whichever runs first of the internal Dispose and the finalizer.
 */
using System;
using System.Runtime.InteropServices;
using Valnovex.RAD2D.Exceptions;
using Valnovex.RAD2D.Interop.RAD2D;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// This class represents a Font entity.Fonts are created automatically by RADDM for the unique glyph representations 
    /// that are needed for dimension text.
    /// <seealso cref="T:Valnovex.RAD2D.Font"/> 
    /// <seealso cref="T:Valnovex.RAD2D.Fonts"/> 
    /// <seealso cref="M:Valnovex.RAD2D.Dimension.Value"/>
    /// <seealso cref="M:Valnovex.RAD2D.Dimension.PreString"/>
    /// <seealso cref="M:Valnovex.RAD2D.Dimension.PostString"/>
    /// <seealso cref="M:Valnovex.RAD2D.Dimension.Tolerance"/>
    /// [00]
    /// </summary>
    public class Font : RADObject
    {
        #region Private members

        /// <summary>
        /// Set after the first release so that a later call, such as the finalizer running after an
        /// explicit Dispose, does nothing.
        /// </summary>
        private bool m_bDisposed = false;

        /// <summary>
        /// The wrapped engine font. It is null after disposal, and ComRadObject turns that null
        /// into a stale-pointer exception.
        /// </summary>
        private Interop.RAD2D.Font m_ComFont = null;

        #endregion Private members

        #region Constructors

        /// <summary>
        /// Fonts.GetFont wraps each engine font through this constructor. The wrapper takes over
        /// the reference and releases it when disposed.
        /// </summary>
        internal Font(Interop.RAD2D.Font objComFont)
        {
            m_ComFont = objComFont;
        }

        /// <summary>
        /// Finalizer path: it releases the engine reference if Dispose was never called, and it
        /// passes false so that no other managed object is touched during finalization.
        /// </summary>
        ~Font()
        {
            Dispose(false);
        }

        #endregion Constructors

        #region Disposing

        /// <summary>
        /// Explicit release. Finalization is then suppressed because the finalizer would have
        /// nothing left to do.
        /// </summary>
        internal void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected void Dispose(bool bDisposing)
        {
            if (!m_bDisposed)
            {
                if (bDisposing)
                {
                    //nothing else apart from this ext now
                }

                if (m_ComFont != null)
                {
                    // FinalReleaseComObject lowers the runtime wrapper's reference count to zero,
                    // so the engine object is let go at once instead of waiting for garbage
                    // collection. The returned count is not used.
                    int nRetVal = Marshal.FinalReleaseComObject(m_ComFont);
                    m_ComFont = null;
                }

                m_bDisposed = true;
            }
        }

        #endregion Disposing

        #region Private Method

        private Interop.RAD2D.Font ComRadObject
        {
            get
            {
                // The field is copied to a local so that the null test and the return both see the
                // same reference.
                Interop.RAD2D.Font objLocalFont = m_ComFont;

                if (objLocalFont == null)
                {
                    throw new Rad2dStalePointerException("Font is invalid/stale.");
                }

                return objLocalFont;
            }
        }

        #endregion Private Method

        #region Properties

        /// <summary>
        /// <p> This property returns the name/unique identifier of the glyph associated with the Font. 
        /// It is RADDM-generated, and is unique for unique-appearances of text. The formatting strings and 
        /// tolerances are not part of this name.</p>
        /// <p> The Font class and this property are automatically created by RADDM for dimension text
        /// and tolerances. Generally the user does not need to use this property or any other properties 
        /// of Font.</p>
        /// Read-only
        /// <see cref="T:Valnovex.RAD2D.Font"/> 
        /// <see cref="T:Valnovex.RAD2D.Fonts"/> 
        /// <see cref="M:Valnovex.RAD2D.Dimension.Value"/>
        /// <see cref="M:Valnovex.RAD2D.Dimension.PreString"/>
        /// <see cref="M:Valnovex.RAD2D.Dimension.PostString"/>
        /// <see cref="M:Valnovex.RAD2D.Dimension.Tolerance"/>
        /// [00]
        /// </summary>
        public string Name
        {
            get
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("Font.Name", this); }

                // Stays null if the engine call throws and HandleRADError returns, so a caller in
                // that case gets null.
                string strName = null;

                try
                {
                    strName = ComRadObject.Name;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting Name");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", strName);
                    m_log.LogFunctionEnd("Font.Name");
                }

                return strName;
            }
        }

        /// <summary>
        /// <p>This property returns whether the font being used for dimension text is the system font or some other
        /// TrueType font.</p>
        /// <p> The Font class and this property are automatically created by RADDM for dimension text
        /// and tolerances. Generally the user does not need to use this property or any other properties 
        /// of Font.</p>
        /// Read-only
        /// <see cref="T:Valnovex.RAD2D.Font"/> 
        /// <see cref="T:Valnovex.RAD2D.Fonts"/> 
        /// <see cref="M:Valnovex.RAD2D.Dimension.Value"/>
        /// <see cref="M:Valnovex.RAD2D.Dimension.PreString"/>
        /// <see cref="M:Valnovex.RAD2D.Dimension.PostString"/>
        /// <see cref="M:Valnovex.RAD2D.Dimension.Tolerance"/>
        /// [00]
        /// </summary>
        public FontTypeConstants Type
        {
            get
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("Font.Type", this); }

                // igFontTypeTrue is what the caller gets when the engine call fails and
                // HandleRADError returns.
                FontTypeConstants retVal = FontTypeConstants.igFontTypeTrue;

                try
                {
                    // The engine's value is cast straight into the managed enum without a range
                    // check, so a value the enum does not name comes through as a number.
                    retVal = (FontTypeConstants)ComRadObject.Type;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting Type");
                }

                if (m_bIsLogging)
                {
                    // Logs the value being returned, including its enum type name.
                    m_log.LogParameter("In", retVal.GetType().ToString(), retVal.ToString());
                    m_log.LogFunctionEnd("Font.Type");
                }

                return retVal;
            }
        }

        #endregion Properties

        #region Methods

        #endregion Methods
    }
}
