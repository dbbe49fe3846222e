/*
 * Wraps a document's COM dimension style collection for scripts, acquiring a fresh COM reference
 * for every call and releasing it before the call returns. Each public member reads ComRadObject
 * inside a try, which fetches the collection from the parent Document and stores it in
 * m_oComRadDimensionStyles, then calls ReleaseComRadDimensionStyles in its finally block, so this
 * wrapper never holds more than one reference at a time. Styles are handed back as DimensionStyle
 * wrappers rebuilt from the style's name, and any COM style object read along the way is released
 * as well. Errors are routed through HandleRADError, and a remotable nested enumerator walks the
 * collection through the int indexer and Count.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.InteropServices;

using Valnovex.RAD2D;
using Valnovex.RAD2D.Interop.RAD2D;
using Valnovex.RAD2D.Exceptions;

namespace Valnovex.RAD2D
{    
    #region DimensionStyles : TransientObjectBase
    /*----------------------------------------------------------------
    ||
    ||     DimensionStyles : TransientObjectBase 
    ||     Transient instance with no persistant ID 
    ------------------------------------------------------------------*/
    /// <summary>
    /// The DimensionStyles is a legacy collection that holds the DimensionStyle objects.
    /// The DimensionStyles provides ability to Add new DimensionStyles,Iterate thru the 
    /// collection of DimensionStyles, Get the Active DimensionStyle, and Remove the
    /// unwanted DimensionStyles.
    /// </summary>
    public class DimensionStyles : TransientObjectBase, System.Collections.Generic.IEnumerable<DimensionStyle>
    {
        #region DimensionStyles members
        /*  Attributes    */
        /// <summary>
        /// The RAD2D COM object reference encapsulated by this DimensionStyles wrapper.
        /// </summary>
        private Valnovex.RAD2D.Interop.RAD2D.DimensionStyles m_oComRadDimensionStyles = null;
        /// <summary>
        /// Disposed flag. Indicates whether this DimensionStyles has been disposed (true).
        /// </summary>
        private bool m_bDisposed = false;
        #endregion


        /*  DimensionStyles constructor and destructor.    */
        #region DimensionStyles()

        /// <summary>
        /// DimensionStyles constructor.
        /// </summary>
        /// <param name="sParentCacheKey">  The parent's DocumentCacheKey.  No check
        ///                                 is performed.
        /// </param>
        /// <param name="oParentDocument">  The parent object (Document) passed and
        ///                                 held on to.
        /// </param>
        internal DimensionStyles(
                                  String sParentCacheKey,                                
                                  Document oParentDocument 
                                )
                                : base(sParentCacheKey, oParentDocument)
              {
                }

        /// <summary>
        /// Internal DimensionStyles constructor.
        /// </summary>
        /// <param name="sParentCacheKey">The parent's DocumentCacheKey.  No check
        ///                               is performed.
        /// </param>  
        /// <param name="iParentPersistKey">The parent's PersistentID .</param>
        /// <param name="oParentDocument">The parent object (Document) passed and
        ///                               held on to.
        /// </param>
        /// <param name="parentType">  The ComRad Object Type of the parent 
        ///                            object.
        /// </param>
        internal  DimensionStyles(
                                   String sParentCacheKey,
                                   Int32 iParentPersistKey,
                                   Document oParentDocument,
                                  Valnovex.RAD2D.Interop.RAD2D.ObjectType parentType
                                 )
                                : base(sParentCacheKey, iParentPersistKey, oParentDocument, parentType)
              {
                }
        /*	destructor        */
        ~DimensionStyles()
        {
            //  Dispose of the unmanaged resource.
            Dispose(false);
        }
        #endregion

        #region private Valnovex.RAD2D.Interop.RAD2D.DimensionStyles ComRadObject
        /// <summary>
        /// Gets a new RAD2D COM object reference from the parent Document.  Throws
        /// if this DimensionStyles object already holds a reference.
        /// </summary>
        private Valnovex.RAD2D.Interop.RAD2D.DimensionStyles ComRadObject
        {
            // Acquire and release must alternate: reading this while m_oComRadDimensionStyles is
            // still set throws, so every member that reads it has to reach
            // ReleaseComRadDimensionStyles before the next read, which the finally blocks see to.
            get
            {
                if (m_oComRadDimensionStyles != null)
                {
                    throw new RAD2dComObjNotReleased(
                              "Calling GetComRadDimensionStyles with COM object elevated.  "
                              + "m_oComRadDimensionStyles should be null."
                              , m_log
                              );
                }

                // The parent comes from TransientObjectBase; the cast below assumes it is a
                // Document, which is the only parent type both constructors accept.
                Object o = ParentObject;
                if (o == null)
                {
                    throw new Rad2dTransientObjectInvalidParent("Missing parent for DimensionStyles", m_log);
                }

                Document oDocument = (Document)o;

                // The collection is fetched from the document's internal COM object on every
                // acquisition instead of being cached. It is stored in the field before the null
                // check, so a null result leaves the field null and a later acquisition is not
                // blocked.
                Valnovex.RAD2D.Interop.RAD2D.Document dwgInternal = oDocument.GetInternalComDocument();
                m_oComRadDimensionStyles = dwgInternal.DimensionStyles;

                if(m_oComRadDimensionStyles == null)
                {
                    throw new Rad2dInvalidComStyle("GetComDimensionStyles failed", m_log);
                }

                return m_oComRadDimensionStyles;
            }
        }
        #endregion

        #region ReleaseComRadDimensionStyles()
        /// <summary>
        /// Releases a RAD2D COM object reference held by this DimensionStyles object.
        /// </summary>
        private Int32 ReleaseComRadDimensionStyles()
        {
            // Releasing with nothing held throws, so this must run exactly once for each
            // successful ComRadObject read.
            if (m_oComRadDimensionStyles == null)
            {
                throw new RAD2dComObjNotReleased(
                          "Calling ReleaseComRadDimensionStyles with null COM object.  "
                          + "m_oComRadDimensionStyles should not be null."
                          , m_log
                          );
            }

            // Marshal.ReleaseComObject decrements the runtime callable wrapper's reference count
            // and returns the new count, which is handed back to the caller; clearing the field
            // afterwards is what lets the next ComRadObject read succeed.
            Int32 iRet = Marshal.ReleaseComObject(m_oComRadDimensionStyles);
            m_oComRadDimensionStyles = null;
            return iRet;
        }
        #endregion

        #region DimensionStyles internal methods
        /// <summary>
        /// Creates a .NET DimensionStyle object for the named dimension style.
        /// </summary>
        /// <param name="sName">The dimension style name.</param>
        /// <returns>The constructed .NET DimensionStyle object.</returns>
        private DimensionStyle CreateDimensionStyleWrapper(String sName)
        {
            // The wrapper is identified only by the document's cache key, the parent document and
            // the style name, so callers can release the COM style object they read the name from
            // before returning the wrapper.
            DimensionStyle oDimensionStyle = new DimensionStyle(this.ParentDocument.DocumentCacheKey, this.ParentDocument, sName);
            return oDimensionStyle;
        }

        /// <summary>
        /// Convert this .NET wrapper to a RAD2D COM object.
        /// </summary>
        /// <returns>The converted COM object.</returns>
        internal override Object ComfromNet()
        {
            // Hands the acquired reference to the caller without releasing it and clears
            // m_oComRadDimensionStyles, so later members here can acquire their own reference.
            Object oComObj = this.ComRadObject;
            m_oComRadDimensionStyles = null;
            return oComObj;
        }
        #endregion

        #region DimensionStyles Propeties
        #region Active Property
        /// <summary>
        /// Get or Set the current DimensionStyles Active.
        /// </summary>
        public String Active
        {
            // Returns the active style's name by reading ActiveStyle from the collection and then
            // Name from that style; res stays null if either step fails and the error is handled
            // without rethrowing.
            get
            {
                String res = null;
                Valnovex.RAD2D.Interop.RAD2D.DimensionStyles oComObj = null;
                Valnovex.RAD2D.Interop.RAD2D.DimensionStyle oComActiveStyle = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("DimensionStyles.Active", this, 1);
                }

                try
                {
                    oComObj = ComRadObject;
                    oComActiveStyle = oComObj.ActiveStyle;
                    res = oComActiveStyle.Name;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting DimensionStyles.Active");
                }
                finally
                {
                    // The active style is a COM object separate from the collection, so it is
                    // released on its own, before the collection, and only when it was actually
                    // obtained.
                    if (oComActiveStyle != null)
                    {
                        Marshal.ReleaseComObject(oComActiveStyle);
                    }

                    if (oComObj != null)
                    {
                        ReleaseComRadDimensionStyles();
                    }

                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.String", res);
                        m_log.LogFunctionEnd("DimensionStyles.Active");
                    }
                }
                return (res);
            }
            // Sets the active style by name directly on the COM collection; unlike Add and Remove,
            // the name is passed to COM without a null or empty check.
            set
            {
                Valnovex.RAD2D.Interop.RAD2D.DimensionStyles oComObj = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("DimensionStyles.Active", this, 1);
                    m_log.LogParameter("In", "System.String", value);
                }
                try
                {
                    oComObj = ComRadObject;
                    oComObj.Active = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting DimensionStyles.Active");
                }
                finally
                {
                    if (oComObj != null)
                    {
                        ReleaseComRadDimensionStyles();
                    }

                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("DimensionStyles.Active");
                    }
                }
            }
        }
        #endregion

        #region ActiveStyle Property
        /// <summary>
        /// Get or Set the DimensionStyles ActiveStyle.
        /// </summary>
        public DimensionStyle ActiveStyle
        {
            // Unlike Active, which returns only the name, this wraps the active style in a
            // DimensionStyle built from that name, so each read yields a fresh wrapper.
            get
            {
                Valnovex.RAD2D.Interop.RAD2D.DimensionStyles oComObj = null;
                Valnovex.RAD2D.Interop.RAD2D.DimensionStyle oComActiveStyle = null;
                DimensionStyle res = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("DimensionStyles.ActiveStyle", this, 1);
                }

                try
                {
                    string strName;
                    oComObj = ComRadObject;
                    oComActiveStyle = oComObj.ActiveStyle;
                    strName = oComActiveStyle.Name;
                    res = CreateDimensionStyleWrapper(strName);
                    if (res == null)
                    {
                        throw new RAD2dNullReturned("Could not return a valid DependObjects object", m_log);
                    }
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting DimensionStyles.ActiveStyle");
                }
                finally
                {
                    if (oComActiveStyle != null)
                    {
                        Marshal.ReleaseComObject(oComActiveStyle);
                    }

                    if (oComObj != null)
                    {
                        ReleaseComRadDimensionStyles();
                    }

                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", res);
                        m_log.LogFunctionEnd("DimensionStyles.ActiveStyle");
                    }
                }
                return (res);
            }
            // The given wrapper's own COM reference is acquired first and the collection's second;
            // the finally block releases both, the wrapper's through its ReleaseComDimensionStyle,
            // so neither stays held when the assignment itself fails.
            set
            {
                Valnovex.RAD2D.Interop.RAD2D.DimensionStyle oComDimensionStyle = null;
                Valnovex.RAD2D.Interop.RAD2D.DimensionStyles oComObj = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("DimensionStyles.ActiveStyle", this, 1);
                    m_log.LogParameter("In", value);
                }
                try
                {
                    oComDimensionStyle = value.ComRadObject;
                    oComObj = ComRadObject;
                    oComObj.ActiveStyle = oComDimensionStyle;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting DimensionStyles.ActiveStyle");
                }
                finally
                {
                    if (oComDimensionStyle != null)
                    {
                        value.ReleaseComDimensionStyle();
                    }
                    if (oComObj != null)
                    {
                        ReleaseComRadDimensionStyles();
                    }

                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("DimensionStyles.ActiveStyle");
                    }
                }
            }
        }
        #endregion

        #region Add Method
        /// <summary>
        /// Add a new DimensionStyle from an existing DimensionStyle.
        /// </summary>
        /// <param name="sNewStyleName">New Style name.</param>
        /// <param name="sBaseStyleName">Base Style name.</param>
        public DimensionStyle Add(string sNewStyleName, string sBaseStyleName)
        {
            Valnovex.RAD2D.Interop.RAD2D.DimensionStyles oComObj = null;
            Valnovex.RAD2D.Interop.RAD2D.DimensionStyle oComDimensionStyle = null;
            DimensionStyle res = null;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("DimensionStyles.Add", this, 3);
                m_log.LogParameter("In", "System.String", sNewStyleName);
                m_log.LogParameter("In", "System.String", sBaseStyleName);
            }
            // Because this check sits before the try, an empty name throws RAD2dInvalidInput
            // before ComRadObject is read and the finally block, whose release would throw on a
            // null reference, is never entered. For example, Add("A", "") fails here without
            // touching COM.
            if ((true == string.IsNullOrEmpty(sNewStyleName)) || (true == String.IsNullOrEmpty(sBaseStyleName)))
            {
                throw new RAD2dInvalidInput("NewStyleName or baseStyleName is null", m_log);
            }
            try
            {
                oComObj = ComRadObject;
                // The COM object returned by Add is kept only so the finally block can release it;
                // the wrapper is built from sNewStyleName instead.
                oComDimensionStyle = oComObj.Add(sNewStyleName, sBaseStyleName);
                res = CreateDimensionStyleWrapper(sNewStyleName);
                if (res == null)
                {
                    throw new RAD2dNullReturned("Could not return a valid DependObjects object", m_log);
                }
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in getting DimensionStyles.Add");
            }
            finally
            {
                if (oComDimensionStyle != null)
                {
                    Marshal.ReleaseComObject(oComDimensionStyle);
                }

                if (oComObj != null)
                {
                    ReleaseComRadDimensionStyles();
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", res);
                    m_log.LogFunctionEnd("DimensionStyles.Add");
                }
            }
            return (res);
        }
        #endregion

        #region Application Property
        /// <summary>
        /// Get the DimensionStyles Application.
        /// </summary>
        public WrapperApplication Application
        {
            get
            {
                // The logging flag is copied once so the start and end log entries are written as
                // a pair even if m_bIsLogging changes during the call.
                bool bIsLogging = m_bIsLogging;
                if (bIsLogging)
                {
                    m_log.LogFunctionStart("DimensionStyles.Application", this, 1);
                }
                Valnovex.RAD2D.Interop.RAD2D.DimensionStyles oComObj = null;
                WrapperApplication res = null;
                try
                {
                    oComObj = ComRadObject;
                    // Application comes back as a plain object and is mapped to its existing .NET
                    // wrapper through the wrapper cache instead of being wrapped anew; a null from
                    // the cache becomes RAD2dNullReturned.
                    object oVal = oComObj.Application;
                    res = (WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oVal);

                    if (res == null)
                    {
                        throw new RAD2dNullReturned("Could not return a valid DependObjects object", m_log);
                    }
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting DimensionStyles.Application");
                }
                finally
                {
                    if (oComObj != null)
                    {
                        ReleaseComRadDimensionStyles();
                    }

                    if (bIsLogging)
                    {
                        m_log.LogParameter("Return", res);
                        m_log.LogFunctionEnd("DimensionStyles.Application");
                    }
                }
                return (res);
            }
        }
        #endregion

        #region Count Property
        /// <summary>
        /// Get the DimensionStyles Count.
        /// </summary>
        public int Count
        {
            get
            {
                // res starts at 0, so an error handled without rethrowing reports an empty
                // collection, which makes the enumerator's MoveNext stop at once.
                int res = 0;
                Valnovex.RAD2D.Interop.RAD2D.DimensionStyles oComObj = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("DimensionStyles.Count", this, 1);
                }

                try
                {
                    oComObj = ComRadObject;
                    res = oComObj.Count;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting DimensionStyles.Count");
                }
                finally
                {
                    if (oComObj != null)
                    {
                        ReleaseComRadDimensionStyles();
                    }

                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.Int32", res.ToString());
                        m_log.LogFunctionEnd("DimensionStyles.Count");
                    }
                }
                return (res);
            }
        }
        #endregion

        #region Parent Property
        /// <summary>
        /// Get the DimensionStyles Parent.
        /// </summary>
        public override RADObject Parent
        {
            get
            {
                // Parent needs no COM access, so there is no acquire, no release and no finally
                // block.
                Document res = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("DimensionStyles.Parent", this, 1);
                }

                try
                {
                    // A null parent casts to null and is returned as null; a parent that is not a
                    // Document fails the cast and is routed to HandleRADError.
                    res = (Document)ParentObject;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting DimensionStyles.Parent");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", res);
                    m_log.LogFunctionEnd("DimensionStyles.Parent");
                }
                return (res);
            }
        }
        #endregion

        #region Remove Method
        /// <summary>
        /// Remove a DimensionStyle from the DimensionStyles.
        /// </summary>
        /// <param name="dimensionStyleName">dimension style name.</param>
        public void Remove(String dimensionStyleName)
        {
            Valnovex.RAD2D.Interop.RAD2D.DimensionStyles oComObj = null;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("DimensionStyles.Remove", this, 1);
                m_log.LogParameter("In", "System.String", dimensionStyleName);
            }
            // As in Add, this check sits ahead of the try, so an invalid name throws without a COM
            // reference being acquired or released.
            if (string.IsNullOrEmpty(dimensionStyleName) == true)
            {
                throw new RAD2dInvalidInput("dimensionStyleName is null", m_log);
            }
            try
            {
                oComObj = ComRadObject;
                oComObj.Remove(dimensionStyleName);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in getting DimensionStyles.Remove");
            }
            finally
            {
                if (oComObj != null)
                {
                    ReleaseComRadDimensionStyles();
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("DimensionStyles.Remove");
                }
            }
        }
        #endregion

        #region public DimensionStyle this[int index]
        /// <summary>
        /// Get the DimensionStyle for the given index.
        /// </summary>
        /// <param name="index">Index where DimensionStyle is to be retrieved.</param>
        /// <returns>DimensionStyle.</returns>
        public DimensionStyle this[int index]
        {
            get
            {
                DimensionStyle res = null;

                // The negative check runs before LogFunctionStart, so a rejected index throws
                // without a function-start entry; there is no upper bound check here, so an index
                // at or past Count is passed on to the COM collection.
                if (index < 0)
                {
                    throw new RAD2dInvalidInput("DimensionStyles.this, Index should be >= 0", m_log);
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("DimensionStyles.this", this, 2);
                    m_log.LogParameter("In", "System.Int32", index.ToString());
                }
                Valnovex.RAD2D.Interop.RAD2D.DimensionStyles oComObj = null;
                Valnovex.RAD2D.Interop.RAD2D.DimensionStyle oComDimStyle = null;

                try
                {
                    // Script indices are zero-based: with three styles, index 0 reads COM item 1
                    // and index 2 reads item 3.
                    oComObj = ComRadObject;
                    // COM subscript collections start at 1
                    oComDimStyle = oComObj[index + 1];
                    if (oComDimStyle == null)
                    {
                        throw new RAD2dNullReturned("DimensionStyles.this[" + index.ToString() + "] failed to return a DimensionStyle Object.", m_log);
                    }
                    string strName;
                    // The wrapper is keyed by the style's name, so the name has to be read here,
                    // before the COM style is released in the finally block.
                    strName = oComDimStyle.Name;
                    res = CreateDimensionStyleWrapper(strName);
                    if (res == null)
                    {
                        throw new RAD2dNullReturned("DimensionStyles.this[" + index.ToString() + "] failed to return a DimensionStyle Object.", m_log);
                    }
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting DimensionStyles.Active");
                }
                finally
                {
                    // The item is released before the collection, and only when the lookup
                    // returned one.
                    if (oComDimStyle != null)
                    {
                        int retRel = Marshal.ReleaseComObject(oComDimStyle);
                    }

                    if (oComObj != null)
                    {
                        ReleaseComRadDimensionStyles();
                    }

                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", (object)res);
                        m_log.LogFunctionEnd("DimensionStyles.this");
                    }
                }
                return (res);
            }
        }
        #endregion

        #region public DimensionStyle this[string strName]
        /// <summary>
        /// Get the DimensionStyle for a given DimensionStyleName.
        /// </summary>
        /// <param name="strName">Name of the DimensionStyle to be retrieved.</param>
        /// <returns>DimensionStyle.</returns>
        public DimensionStyle this[string strName]
        {
            // The COM lookup only confirms that the name resolves to a style; the wrapper is then
            // built from strName as passed in, not from the Name the COM object reports.
            get
            {
                DimensionStyle res = null;

                if (string.IsNullOrEmpty(strName) == true)
                {
                    throw new RAD2dInvalidInput("DimensionStyles.this, DimensionStyle Name provided is NULL or Empty.", m_log);
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("DimensionStyles.this", this, 2);
                    m_log.LogParameter("In", "System.String", strName);
                }
                Valnovex.RAD2D.Interop.RAD2D.DimensionStyles oComObj = null;
                Valnovex.RAD2D.Interop.RAD2D.DimensionStyle oComDimStyle = null;

                try
                {
                    oComObj = ComRadObject;
                    oComDimStyle = oComObj[strName];
                    if (oComDimStyle == null)
                    {
                        throw new RAD2dNullReturned("DimensionStyles.this[" + strName + "] failed to return a DimensionStyle Object.", m_log);
                    }
                    res = CreateDimensionStyleWrapper(strName);
                    if (res == null)
                    {
                        throw new RAD2dNullReturned("DimensionStyles.this[" + strName + "] failed to return a DimensionStyle Object.", m_log);
                    }
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting DimensionStyles.Active");
                }
                finally
                {
                    if (oComDimStyle != null)
                    {
                        int retRel = Marshal.ReleaseComObject(oComDimStyle);
                    }

                    if (oComObj != null)
                    {
                        ReleaseComRadDimensionStyles();
                    }

                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", (object)res);
                        m_log.LogFunctionEnd("DimensionStyles.this");
                    }
                }
                return (res);
            }
        }
        #endregion
        #endregion

        #region DimensionStyles Methods
        #region public GetEnumerator()
        #region class RemotableEnumerator<TItemClass,TItemCollectionClass>
        // establish a base class equal to MarshalByRef
        class RemotableEnumerator<TItemClass, TItemCollectionClass>
                        : MarshalByRefObject, System.Collections.Generic.IEnumerator<TItemClass>
            where TItemClass : DimensionStyle
            where TItemCollectionClass : DimensionStyles
        {
            /// <summary>
            /// When set, MoveNext skips positions whose indexer result is null; GetEnumerator
            /// always passes false, so this class never takes that path.
            /// </summary>
            private bool m_bCheckForNullElement;
            /// <summary>
            /// Zero-based position handed to the collection's int indexer; -1 means before the
            /// first element, and MoveNext advances it before it is used.
            /// </summary>
            private int m_Index;
            /// <summary>
            /// The enumerator reads through the wrapper, so each Current access acquires and
            /// releases the COM collection and builds a new DimensionStyle.
            /// </summary>
            private TItemCollectionClass m_CollectionInstance;

            // the object most not die
            public override object InitializeLifetimeService() { return null; }

            #region RemotableEnumerator(TItemCollectionClass studColl, bool bCheckForNullEntity = false)

            /// <summary>
            /// Starts before the first element, so Current only has a valid position after MoveNext
            /// has returned true.
            /// </summary>
            public RemotableEnumerator(TItemCollectionClass studColl,
                                        bool bCheckForNullEntity = false)
            {
                m_Index = -1;
                m_CollectionInstance = studColl;
                m_bCheckForNullElement = bCheckForNullEntity;
            }
            #endregion

            #region public TItemClass Current
            /// <summary>
            /// Current is not cached: each read goes back to the collection indexer, so reading it
            /// twice gives two separate wrappers and changes made between reads show through.
            /// </summary>
            public TItemClass Current
            {
                get
                {
                    return (TItemClass)m_CollectionInstance[m_Index];
                }
            }
            #endregion

            #region public void Dispose()
            /// <summary>
            /// Drops the collection reference and rewinds; any later Current or MoveNext call on
            /// this enumerator fails with a NullReferenceException.
            /// </summary>
            public void Dispose()
            {
                m_Index = -1;
                m_CollectionInstance = null;
            }
            #endregion

            #region  Object System.Collections.IEnumerator.Current
            /// <summary>
            /// The non-generic Current turns IndexOutOfRangeException into
            /// InvalidOperationException, the exception IEnumerator callers expect for a position
            /// outside the collection; other exceptions pass through unchanged.
            /// </summary>
            Object System.Collections.IEnumerator.Current
            {
                get
                {
                    // ugly but people manage changes to the list in really nasty ways
                    try
                    {
                        return (TItemClass)m_CollectionInstance[m_Index];
                    }
                    catch (IndexOutOfRangeException)
                    {
                        throw new InvalidOperationException();
                    }
                }
            }
            #endregion

            #region public bool MoveNext()
            /// <summary>
            /// Count is read from COM on every call instead of being cached, so the bound follows
            /// the live collection.
            /// </summary>
            public bool MoveNext()
            {
                // bRes defaults to false and is returned as is for an empty collection; the index
                // is left untouched then, so later calls keep returning false until entries
                // appear.
                Boolean bRes = false;

                // sanity check.  Collections with zero entries will break otherwise
                // ugly but we have to reuse the code to make Count also tell the
                // true story.  We could just use the m_Index in the iteration, but
                // that would be wrong
                if (m_CollectionInstance.Count == 0)
                {
                    return bRes;
                }

                // The null-check path advances at least once and keeps advancing past null entries
                // while the index stays within 0 to Count-1; it reports true only when the last
                // entry read was non-null.
                if (m_bCheckForNullElement)
                {
                    TItemClass item = null;
                    // scan for the next valid element
                    do
                    {
                        m_Index++;
                        item = (TItemClass)m_CollectionInstance[m_Index];
                        if (item != null) break;

                    } while (m_Index >= 0 && m_Index < m_CollectionInstance.Count);


                    // verify the last bit we read was valid
                    if (item != null)
                    {
                        bRes = true;
                    }
                }
                else
                {
                    // Plain path: advance by one and compare with the live Count; with three
                    // styles, calls return true at indices 0, 1 and 2 and false at 3.
                    m_Index++;

                    if (0 <= m_Index && m_Index < m_CollectionInstance.Count)
                    {
                        bRes = true;
                    }
                }

                return bRes;
            }
            #endregion

            #region public void Reset()
            /// <summary>
            /// Restarting is not supported; enumerating again takes a new enumerator from
            /// GetEnumerator.
            /// </summary>
            public void Reset() { throw new NotSupportedException(); }
            #endregion

            #region TItemClass System.Collections.Generic.IEnumerator<TItemClass>.Current
            /// <summary>
            /// The explicit interface members forward to the public ones, so both access paths
            /// share the same index and state.
            /// </summary>
            TItemClass System.Collections.Generic.IEnumerator<TItemClass>.Current
            {
                get { return Current; }
            }
            #endregion

            #region void System.IDisposable.Dispose()
            void System.IDisposable.Dispose() { Dispose(); }
            #endregion

            #region  bool System.Collections.IEnumerator.MoveNext()
            bool System.Collections.IEnumerator.MoveNext() { return MoveNext(); }
            #endregion

            #region  void System.Collections.IEnumerator.Reset()
            void System.Collections.IEnumerator.Reset() { Reset(); }
            #endregion

        }
        #endregion

        #region System.Collections.Generic.IEnumerator<DimensionStyle> GetEnumerator()
        /// <summary>
        /// Get an enumerator for the DimensionStyles. 
        /// </summary>
        public System.Collections.Generic.IEnumerator<DimensionStyle> GetEnumerator()
        {
            // Each call returns a new, independent enumerator positioned before the first element,
            // with the null-entry scan turned off.
            return new RemotableEnumerator<DimensionStyle, DimensionStyles>(this, false);
        }
        #endregion
        #endregion

        #region IEnumerable Members

        /// <summary>
        /// The non-generic form returns the same remotable enumerator, so foreach over either
        /// interface behaves alike.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion
        #endregion

        #region TransientObjectBase implementations
        #region void Dispose()
        /// <summary>
        /// Release the COM object referenced by this TransientObjectBase .
        /// </summary>
        internal override void Dispose()
        {
            // Suppressing finalization after Dispose(true) keeps the destructor from calling
            // Dispose(false) a second time.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #region void Dispose(Boolean bDisposing)
        /// <summary>
        /// Dispose of the DimensionStyles.  Throws if a RAD2D COM object reference is still held.
        /// </summary>
        /// <param name="bDisposing">
        /// True if the client code has initiated a Dispose.
        /// </param>
        protected override void Dispose(Boolean bDisposing)
        {
            // This check runs before the disposed flag is tested, on every call from client code,
            // so disposing while a COM reference is held throws; the destructor's call skips it.
            if (bDisposing && m_oComRadDimensionStyles != null)
            {
                throw new RAD2dComObjNotReleased(
                          "DimensionStyles being disposed with COM object elevated.  "
                          + "m_oComDimensionStyle should be null."
                          , m_log
                          );
            }

            // The flag makes base.Dispose run only once, however many times Dispose is called.
            if (!m_bDisposed)
            {
                base.Dispose(bDisposing);
                // Indicate that the instance is disposed.
                m_bDisposed = true;
            }
        }
        #endregion
        #endregion
    }
    #endregion
}
