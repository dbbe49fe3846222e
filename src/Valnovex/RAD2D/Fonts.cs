/*
 * Wraps the engine's font collection. It exposes its count, lookup by 0-based position or by glyph
 * name, and enumeration. Both indexers convert the request into a call to the engine's Item
 * property and wrap each result in a new Font, so a font is never cached. Enumeration uses the
 * nested RemotableEnumerator, which keeps a position and calls back into Count and the position
 * indexer on every step, so each step asks the engine again. The collection's own engine reference
 * is released by the internal Dispose. Fonts handed out earlier keep their own references and are
 * released through their own Dispose.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Valnovex.RAD2D.Exceptions;
using Valnovex.RAD2D.Interop.RAD2D;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// The class represents a list of Font entities. Generally, Fonts are created automatically by RADDM for the  
    /// unique glyph representations that are needed for dimension text.
    /// <seealso cref="T:Valnovex.RAD2D.Font"/> 
    /// <seealso cref="T:Valnovex.RAD2D.Fonts"/> 
    /// <seealso cref="M:Valnovex.RAD2D.Dimension.Value"/>
    /// <seealso cref="M:Valnovex.RAD2D.Dimension.PreString"/>
    /// <seealso cref="M:Valnovex.RAD2D.Dimension.PostString"/>
    /// <seealso cref="M:Valnovex.RAD2D.Dimension.Tolerance"/>
    /// [00]
    /// </summary>
    public class Fonts : RADObject, IEnumerable<Font>
    {
        #region Private Class RemotableEnumerator

        /// <summary>
        /// Walks the collection through its 0-based indexer. It derives from MarshalByRefObject so
        /// that a remoting client works with a proxy to this enumerator instead of a serialized
        /// copy.
        /// </summary>
        private class RemotableEnumerator<TItemClass, TItemCollectionClass> : MarshalByRefObject,
            IEnumerator<TItemClass> where TItemClass : Font
            where TItemCollectionClass : Fonts
        {
            /// <summary>
            /// When true, MoveNext skips positions whose indexer result is null.
            /// </summary>
            private bool m_bCheckForNullElement;
            /// <summary>
            /// Starts at -1, before the first element, because MoveNext advances before anything is
            /// read.
            /// </summary>
            private int m_Index;
            private TItemCollectionClass m_CollectionInstance;

            public override object InitializeLifetimeService()
            {
                // A null lease means the remoting infrastructure never expires this object, so a
                // slow client can keep enumerating.
                return null; // live forever
            }

            public RemotableEnumerator(TItemCollectionClass studColl, bool bCheckForNullEntity = false)
            {
                m_Index = -1;
                m_CollectionInstance = studColl;
                m_bCheckForNullElement = bCheckForNullEntity;
            }

            /// <summary>
            /// Each read goes through the indexer and so creates a new Font wrapper. Two reads of
            /// Current at the same position return two distinct objects.
            /// </summary>
            public TItemClass Current => (TItemClass)m_CollectionInstance[m_Index];

            /// <summary>
            /// Clears the position and drops the collection reference. The enumerator can no longer
            /// be used after this.
            /// </summary>
            public void Dispose()
            {
                m_Index = -1;
                m_CollectionInstance = null;
            }

            object IEnumerator.Current
            {
                get
                {
                    try
                    {
                        return (TItemClass)m_CollectionInstance[m_Index];
                    }
                    catch (IndexOutOfRangeException)
                    {
                        // An IndexOutOfRangeException from the lookup is reported as
                        // InvalidOperationException, which is the exception IEnumerator.Current
                        // uses for a position outside the sequence.
                        throw new InvalidOperationException();
                    }
                }
            }

            public bool MoveNext()
            {
                bool bMoved = false;

                // Count asks the engine on every call. An empty collection returns false here
                // without moving the index.
                if (m_CollectionInstance.Count == 0)
                {
                    return bMoved;
                }

                if (m_bCheckForNullElement)
                {
                    TItemClass obj = null;

                    // Advances until an element is not null. For example, with Count 3 and a null
                    // at position 0, the index goes from -1 to 0 (null) and then to 1 (not null),
                    // where it stops.
                    do
                    {
                        m_Index++;
                        obj = (TItemClass)m_CollectionInstance[m_Index];

                        if (obj != null)
                        {
                            break;
                        }
                    } while (m_Index >= 0 && m_Index < m_CollectionInstance.Count);

                    if (obj != null)
                    {
                        bMoved = true;
                    }
                }
                else
                {
                    // Plain path. With Count 2, successive calls move the index from -1 to 0
                    // (true), 0 to 1 (true), and 1 to 2 (false).
                    m_Index++;

                    if ((m_Index >= 0) && (m_Index < (m_CollectionInstance.Count)))
                    {
                        bMoved = true;
                    }
                }

                return bMoved;
            }

            public void Reset()
            {
                // Restarting is not supported. Call GetEnumerator again to get a fresh enumerator
                // positioned before the first element.
                throw new System.NotSupportedException();
            }

            /// <summary>
            /// The explicit interface members from here on only forward to the public members
            /// above.
            /// </summary>
            TItemClass IEnumerator<TItemClass>.Current => Current;

            void IDisposable.Dispose()
            {
                Dispose();
            }

            bool IEnumerator.MoveNext()
            {
                return MoveNext();
            }

            void IEnumerator.Reset()
            {
                Reset();
            }
        }

        #endregion

        #region Private Members

        /// <summary>
        /// The wrapped engine collection. It is null after Dispose, and ComRadObject turns that
        /// null into a stale-pointer exception.
        /// </summary>
        private Interop.RAD2D.Fonts m_oComRadFonts = null;

        private bool m_bDisposed = false;

        #endregion Private Members

        #region Constructors

        internal Fonts(Interop.RAD2D.Fonts oComRadFonts)
        {
            m_oComRadFonts = oComRadFonts;
        }

        ~Fonts()
        {
        }

        #endregion Constructors

        #region Private Methods

        private Interop.RAD2D.Fonts ComRadObject
        {
            get
            {
                if (m_oComRadFonts == null)
                {
                    throw new Rad2dStalePointerException("The underlying COM Fonts object is invalid/stale.");
                }

                return m_oComRadFonts;
            }
        }        

        /// <summary>
        /// Returns a new wrapper on every call with no caching, so repeated lookups of the same
        /// font give separate Font objects.
        /// </summary>
        internal Font GetFont(Interop.RAD2D.Font oComRadFont)
        {
            Font objFont = new Font(oComRadFont);
            return objFont;
        }

        #endregion Private Methods

        #region Properties

        /// <summary>
        /// This property returns the number of Font objects in the collection. Generally, Fonts are created 
        /// automatically by RADDM for the unique glyph representations that are needed for dimension text. Generally
        /// the user does not need to use the font objects.
        /// Read-only
        /// <seealso cref="T:Valnovex.RAD2D.Font"/> 
        /// <seealso cref="T:Valnovex.RAD2D.Fonts"/> 
        /// <seealso cref="M:Valnovex.RAD2D.Dimension.Value"/>
        /// <seealso cref="M:Valnovex.RAD2D.Dimension.PreString"/>
        /// <seealso cref="M:Valnovex.RAD2D.Dimension.PostString"/>
        /// <seealso cref="M:Valnovex.RAD2D.Dimension.Tolerance"/>
        /// [00]
        /// </summary>
        public int Count
        {
            get
            {
                // Stays 0 if the engine call fails and HandleRADError returns.
                int Count = 0;

                if (m_bIsLogging) { m_log.LogFunctionStart("Fonts.Count", this); }

                try
                {
                    Count = ComRadObject.Count;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting Count");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Font.Count");
                }

                return Count;
            }
        }

        /// <summary>
        /// This property returns the Font object for the specified index. The index is 0-based.
        /// Read-only
        /// <seealso cref="T:Valnovex.RAD2D.Font"/> 
        /// <seealso cref="T:Valnovex.RAD2D.Fonts"/> 
        /// <seealso cref="M:Valnovex.RAD2D.Dimension.Value"/>
        /// <seealso cref="M:Valnovex.RAD2D.Dimension.PreString"/>
        /// <seealso cref="M:Valnovex.RAD2D.Dimension.PostString"/>
        /// <seealso cref="M:Valnovex.RAD2D.Dimension.Tolerance"/>
        /// [00]
        /// </summary>
        /// <param name="index"> Index of the font to be retrieved [In]</param>
        /// <returns>Font object for the specified index.</returns>
        public Font this[int index]
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Fonts.this", this);
                    m_log.LogParameter("In", "System.Int32", index.ToString());
                }

                Font objFont = null;
                
                // A negative index is rejected before the try block, so this exception goes
                // straight to the caller and not through HandleRADError. Logging of the call has
                // already started at this point.
                if (index < 0)
                {
                    throw new RAD2dInvalidInput("Fonts.this, Index should be >= 0", m_log);
                }

                try
                {
                    // The engine's Item is 1-based, so managed index 0 reads Item[1] and index 2
                    // reads Item[3]. The upper bound is not checked here, and any error the engine
                    // raises goes to HandleRADError.
                    Interop.RAD2D.Font objComFont = ComRadObject[(index + 1)];

                    // A null from the engine is turned into RAD2dNullReturned inside the try
                    // block, so it is reported through HandleRADError like an engine failure.
                    if (objComFont == null)
                    {
                        throw new RAD2dNullReturned($"Fonts.this[{index}] failed to return a Font Object.", m_log);
                    }

                    objFont = GetFont(objComFont);

                    if (objFont == null)
                    {
                        throw new RAD2dNullReturned($"Sections.this[{index}] failed to return a Section Object.", m_log);
                    }
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Fonts.this : Error getting Font");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", objFont);
                    m_log.LogFunctionEnd("Font.this");
                }

                return objFont;
            }
        }

        /// <summary>
        /// This property returns the Font object for the specified name. The name is unique-appearance, 
        /// system-generated identifier. Generally, Fonts are created automatically by RADDM for the unique 
        /// glyph representations that are needed for dimension text. Formatting strings and tolerances are 
        /// not part of this name.
        /// Read-only
        /// <seealso cref="T:Valnovex.RAD2D.Font"/> 
        /// <seealso cref="T:Valnovex.RAD2D.Fonts"/> 
        /// <seealso cref="M:Valnovex.RAD2D.Dimension.Value"/>
        /// <seealso cref="M:Valnovex.RAD2D.Dimension.PreString"/>
        /// <seealso cref="M:Valnovex.RAD2D.Dimension.PostString"/>
        /// <seealso cref="M:Valnovex.RAD2D.Dimension.Tolerance"/>
        /// [00]
        /// </summary>
        /// <param name="strName"> Name of the font to be retrieved[In]</param>
        /// <returns>Font object for the specified Name.</returns>
        public Font this[string strName]
        {
            get
            {
                // The name is checked before logging starts, and outside the try block, so an
                // empty or null name never reaches the engine or HandleRADError.
                if (string.IsNullOrEmpty(strName))
                {
                    throw new RAD2dInvalidInput("Fonts.this, Font Name provided is NULL or Empty.", m_log);
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Fonts.this", this);
                    m_log.LogParameter("In", "System.String", strName);
                }

                Font objFont = null;

                try
                {
                    // Uses the same engine Item property as the position indexer, here keyed by
                    // the glyph name.
                    Interop.RAD2D.Font objComFont = ComRadObject[strName];

                    if (objComFont == null)
                    {
                        throw new RAD2dNullReturned($"Fonts.this[{strName}] failed to return a Font Object.", m_log);
                    }

                    objFont = GetFont(objComFont);

                    if (objFont == null)
                    {
                        throw new RAD2dNullReturned($"Sections.this[{strName}] failed to return a Section Object.", m_log);
                    }
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Fonts.this : Error getting Font");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", objFont);
                    m_log.LogFunctionEnd("Font.this");
                }

                return objFont;
            }
        }

        #endregion Properties

        #region Methods

        public IEnumerator<Font> GetEnumerator()
        {
            // Each call returns a new enumerator positioned before the first element, with null
            // skipping turned off.
            return new RemotableEnumerator<Font, Fonts>(this);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion Methods

        #region Disposing

        /// <summary>
        /// Releases the engine collection and suppresses finalization. Font objects obtained
        /// earlier are not affected.
        /// </summary>
        internal void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool bDisposing)
        {
            if (!m_bDisposed)
            {
                if (bDisposing)
                {
                    //nothing else apart from this ext now
                }

                if (m_oComRadFonts != null)
                {
                    // Drops the runtime wrapper's reference count to zero at once. After this, any
                    // member that reads ComRadObject throws a stale-pointer exception.
                    int nRetVal = Marshal.FinalReleaseComObject(m_oComRadFonts);
                    m_oComRadFonts = null;
                }

                m_bDisposed = true;
            }
        }

        #endregion Disposing

    }
}
