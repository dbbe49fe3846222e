/*
 * Wraps the drawing's COM text style collection so that each public member borrows the collection
 * for a single call and then gives it back. Every member follows the same pattern. It logs the
 * start, obtains the collection through ComRadObject (which stores it in m_oComTextStyles) and
 * makes one COM call. Any COM style it gets back is reduced to its name and rebuilt as a TextStyle
 * wrapper through CreateTextStyleWrapper. Finally it releases the item and then the collection
 * through ReleaseComTextStyles. ComRadObject throws while the field is set, and
 * ReleaseComTextStyles throws while it is null, so every elevation must be matched by exactly one
 * release and never nested on the same instance. Enumeration walks the zero-based numeric indexer
 * through a remotable enumerator.
 */
namespace Valnovex.RAD2D
{
    #region Using Directives

    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Remoting.Lifetime;
    using Valnovex.RAD2D.Interop.RAD2D;

    using Valnovex.RAD2D.Exceptions;

    #endregion

    /// <summary>
    /// The TextStyles object provides access to all of the TextStyles in a drawing, including the active TextStyle.
    /// </summary>
    public class TextStyles :
        TransientObjectBase,
        IEnumerable<TextStyle>
    {
        #region Private Members

        /// <summary>
        /// Guards the Dispose override so that base.Dispose runs at most once per instance, whether
        /// it is reached through Dispose() or through the finalizer.
        /// </summary>
        private bool m_bDisposed = false;
        /// <summary>
        /// Non-null only between a ComRadObject read and the matching ReleaseComTextStyles call.
        /// Both of those members, and Dispose, check this field to enforce the pairing.
        /// </summary>
        private Valnovex.RAD2D.Interop.RAD2D.TextStyles m_oComTextStyles = null;
        
        #endregion

        #region Construction/Destruction.  Transient Object Creation

        /// <summary>
        /// Constructor function for TEXTSTYLES object.
        /// </summary>
        /// <param name="sParentCacheKey"></param>
        internal TextStyles(
            String sParentCacheKey,
            Document oParentDocument)
            : base(
                sParentCacheKey,
                oParentDocument)
        {
        }

        /// <summary>
        /// Secondary constructor function for TEXTSTYLES object.  
        /// This constructor will be used when attempting to recreate a TransientObject.  
        /// The caller will supply the ObjectID for the object stored in the document persisted database.
        /// </summary>
        /// <param name="sParentCacheKey"></param>
        /// <param name="iParentPersistKey"></param>
        /// <param name="oParentDocument"></param>
        /// <param name="parentType"></param>
        internal TextStyles(
            String sParentCacheKey,
            Int32 iParentPersistKey,
            Document oParentDocument,
            ObjectType parentType)
            : base(
                sParentCacheKey,
                iParentPersistKey,
                oParentDocument,
                (Interop.RAD2D.ObjectType)parentType)
        {
        }

        /// <summary>
        /// Passes false so that only the shared disposal path runs. It still throws if the COM
        /// collection is held at the moment of finalization, because Dispose(bool) checks that
        /// first.
        /// </summary>
        ~TextStyles()
        {
            // This should never happen, unless an exception is thrown.
            Dispose(false);
        }

        #region RAD Elevation Methods        

        /// <summary>
        /// Elevate method for the COM TextStyles reference member.  
        /// This method must be called whenever class level members need to call a
        /// method on the COM TextStyles object, such as m_oComeTextStyles member variable.
        /// </summary>
        /// <returns>Returns the COM TextStyles reference.  
        /// Throws an exception if the the COM TextStyles reference is already elevated.</returns>
        private Valnovex.RAD2D.Interop.RAD2D.TextStyles ComRadObject
        {
            // Refuses a second elevation while one is still held. Two reads in a row without a
            // release therefore throw RAD2dComObjNotReleased instead of overwriting, and so
            // leaking, the first reference.
            get
            {
                if (m_oComTextStyles != null)
                    throw new RAD2dComObjNotReleased(
                        "Calling GetComTextStyles with COM object elevated.  m_oComTextStyles should be null.",
                        m_log);

                // Get the Parent Object.
                object oParent = this.ParentObject;

                // The collection is always reached through its owning document. Without a parent
                // there is no route to the COM object.
                if (oParent == null)
                    throw new Rad2dTransientObjectInvalidParent("Missing parent for TextStyles", m_log);

                // This is a direct cast, so a parent that is not a Document throws
                // InvalidCastException here. That happens before the try, so it is not written to
                // the exception log.
                Document oDocument = (Document)oParent;

                try
                {
                    // First asks the parent wrapper for its COM document, then reads that
                    // document's TextStyles collection. If either step throws, m_oComTextStyles
                    // stays null.
                    Valnovex.RAD2D.Interop.RAD2D.Document oDoc = oDocument.GetInternalComDocument();

                    m_oComTextStyles = oDoc.TextStyles;
                }
                catch (Exception eError)
                {
                    // Write error to exception log.
                    m_log.LogException("GetComTextStyles failed" + eError.ToString());

                    // The failure is logged and the same exception object is thrown on to the
                    // caller. The field is not assigned on this path.
                    throw eError;
                }

                // A COM call that succeeds but yields null is turned into Rad2dInvalidInput-style
                // failure here (Rad2dInvalidComObject), so callers never receive a null
                // collection.
                if (m_oComTextStyles == null)
                    throw new Rad2dInvalidComObject("GetComTextStyles failed", m_log);

                return m_oComTextStyles;
            }
        }

        /// <summary>
        /// This method must be called whenever the instance of COM TextStyles need to be released to 
        /// the RAD Framework.  If all RADFramework references have been realeased, the RAD Framework 
        /// will dump the current RAD2D drawing object.  This is why we must release the COM reference whenever 
        /// we are not calling a specific RAD framework method.
        /// </summary>
        /// <returns>Return the number of references that exist to this COM object, 0 if no references.</returns>
        private int ReleaseComTextStyles()
        {
            // Releasing with nothing held is treated as a pairing error. Each call must follow
            // exactly one successful ComRadObject read.
            if (m_oComTextStyles == null)
                throw new RAD2dComObjNotReleased(
                    "Calling ReleaseComTextStyles with null COM object.  m_oComTextStyles should not be null.",
                    m_log);

            // ReleaseComObject returns the runtime callable wrapper's remaining reference count.
            // Clearing the field afterwards is what allows the next ComRadObject read to succeed.
            int iRefCount = System.Runtime.InteropServices.Marshal.ReleaseComObject(m_oComTextStyles);
            m_oComTextStyles = null;
            return iRefCount;
        }

        /// <summary>
        /// This method must be used to create a new transient object for the TextStyle.
        /// Upon creating the TextStyle, the new TextStyle object must be added to the 
        /// document wrapper cache.
        /// </summary>
        /// <param name="sName"></param>
        /// <returns></returns>
        private TextStyle CreateTextStyleWrapper(String sName)
        {
            // The wrapper receives only the document's cache key, the document and the style name,
            // never the COM item. The COM style can therefore be released as soon as its name has
            // been read.
            TextStyle newTextStyle = new TextStyle(
                ParentDocument.DocumentCacheKey,    // The Parent cache manager key for this level.
                ParentDocument,                     // Top level Parent.
                sName);

            return newTextStyle;
        }

        #endregion RAD Elevation Methods

        #endregion


        #region Type Conversion Methods

        /// <summary>
        /// Type conversion method.
        /// </summary>
        /// <returns></returns>
        internal override
        Object ComfromNet()
        {
            // Reading ComRadObject here leaves m_oComTextStyles set. Any other member of this
            // instance that elevates will throw until ReleaseComTextStyles runs.
            return ComRadObject;
        }
        #endregion


        #region Public Methods and Properties

        #region Active Property

        /// <summary>
        /// The name of the active text style.  This property can be used to change the active TextStyle.
        /// </summary>
        public string Active 
        {
            get
            {
                // Stays null if the try block fails and HandleRADError returns without throwing.
                // The getter then returns null rather than raising an error.
                string sActiveStyleName = null;

                Interop.RAD2D.TextStyles oComTextStyles = null;
                // Holds the active style's COM object only long enough to read its Name. It is
                // released in finally.
                Interop.RAD2D.TextStyle oComTextStyle = null;

                if (m_bIsLogging)
                    m_log.LogFunctionStart(
                        "TextStyles.Active",
                        this, 1);

                try
                {
                    // Elevate the COM TextStyles object.
                    oComTextStyles = ComRadObject;

                    // Get the ActiveStyle property for the Textstyles Object.
                    oComTextStyle = oComTextStyles.ActiveStyle;

                    // Return the Active Text Style Name.
                    sActiveStyleName = oComTextStyle.Name;
                }
                catch (System.Exception eErr)
                {
                    this.HandleRADError(eErr, "Error in getting TextStyles.Active");
                }
                finally
                {
                    // The item is released before the collection, and only if the ActiveStyle read
                    // actually produced it.
                    if (oComTextStyle != null)
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(oComTextStyle);

                    // Runs on success and on failure alike, so the collection is handed back after
                    // every call that elevated it.
                    if (oComTextStyles != null)
                        ReleaseComTextStyles();

                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.String", sActiveStyleName);
                        m_log.LogFunctionEnd("TextStyles.Active");
                    }
                }

                return sActiveStyleName;
            }
            // The name is passed straight to the COM collection. Unlike Add and Remove, there is
            // no null or empty check on this side.
            set
            {
                Interop.RAD2D.TextStyles oComTextStyles = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart(
                        "TextStyles.Active",
                        this, 1);

                    m_log.LogParameter<char>("In", value);
                }

                try
                {
                    // Elevate the COM TextStyles object.
                    oComTextStyles = ComRadObject;

                    // Set the Active Text Style Name to be the Active Text Style.
                    oComTextStyles.Active = value;
                }
                catch (System.Exception eErr)
                {
                    this.HandleRADError(eErr, "Error in getting TextStyles.Active");
                }
                finally
                {
                    // Releases the collection elevated in the try block, whether or not the
                    // assignment succeeded.
                    if (oComTextStyles != null)
                        ReleaseComTextStyles();

                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("TextStyles.Active");
                    }
                }
            }
        }

        #endregion

        #region ActiveStyle Property

        /// <summary>
        /// TextStyle object representing the active TextStyle for this drawing.  
        /// The newly assigned active TextStyle object must be in the collection.
        /// </summary>
        public TextStyle ActiveStyle 
        {
            // Unlike Active, this getter returns a wrapper object, built from the name of the COM
            // active style.
            get
            {
                Interop.RAD2D.TextStyles oComTextStyles = null;
                Interop.RAD2D.TextStyle oComTextStyle = null;

                TextStyle excludeTextStyle = null;
                String strName;

                if (m_bIsLogging)
                    m_log.LogFunctionStart(
                        "TextStyles.ActiveStyle",
                        this, 1);

                try
                {
                    // Elevate the COM TextStyles object.
                    oComTextStyles = ComRadObject;

                    // Get the ActiveStyle property for the Textstyles Object.
                    oComTextStyle = oComTextStyles.ActiveStyle;

                    // To Set the ActiveStyle property for the Textstyles Object, you must create the stylse.
                    // (W1) Implemented use of a temorary variable, since hold the return value failed, and would lock the RAD dll.
                    strName = oComTextStyle.Name;

                    // Create the Style Wrapper and put it in the Cache.
                    excludeTextStyle = CreateTextStyleWrapper(strName); // (W1)
                }
                catch (System.Exception eErr)
                {
                    this.HandleRADError(eErr, "Error in getting TextStyles.ActiveStyle");
                }
                finally
                {
                    if (oComTextStyle != null)
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(oComTextStyle);

                    if (oComTextStyles != null)
                        ReleaseComTextStyles();

                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", excludeTextStyle);
                        m_log.LogFunctionEnd("TextStyles.ActiveStyle");
                    }
                }

                // If HandleRADError returns without throwing, no wrapper was built and this check
                // throws instead. This getter therefore never returns null, whereas Active can.
                if (excludeTextStyle == null)
                    throw new Rad2dExpectedObjectIsNullException("TextStyle is null", m_log);

                return excludeTextStyle;
            }
            // value must not be null. Both the elevation in try and the release in finally
            // dereference it.
            set
            {
                Interop.RAD2D.TextStyles oComTextStyles = null;
                Interop.RAD2D.TextStyle oComTextStyle = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart(
                        "TextStyles.ActiveStyle",
                        this, 1);

                    m_log.LogParameter("In", value);
                }

                try
                {
                    // Elevate the COM TextStyle object.
                    oComTextStyle = value.ComRadObject;

                    // Elevate the COM TextStyles object.
                    oComTextStyles = ComRadObject;

                    // Set the ActiveStyle.
                    oComTextStyles.ActiveStyle = oComTextStyle;
                }
                catch (System.Exception eErr)
                {
                    this.HandleRADError(eErr, "Error in getting TextStyles.ActiveStyle");
                }
                finally
                {
                    // Hands back the COM object elevated from the supplied wrapper. That elevation
                    // and this release must stay paired, just as they are for this collection.
                    value.ReleaseComTextStyle();    // (W1)
                    if (oComTextStyles != null)
                        ReleaseComTextStyles();

                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("TextStyles.ActiveStyle");
                    }
                }
            }
        }

        #endregion

        #region Add Method

        /// <summary>
        /// This method adds a new text style to the TextStyles collection.
        /// </summary>
        /// <param name="strNewStyleName">The name of the new text style.</param>
        /// <param name="strBaseStyleName">The name of the text style from which this newly added Text Style is to be based.</param>
        public TextStyle Add(
            String strNewStyleName, 
            String strBaseStyleName)
        {
            Interop.RAD2D.TextStyles oComTextStyles = null;
            Interop.RAD2D.TextStyle oComTextStyle = null;
            TextStyle oTexyStyle;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart(
                    "TextStyles.Add",
                    this, 3);

                m_log.LogParameter("In", "System.String", strNewStyleName);
                m_log.LogParameter("In", "System.String", strBaseStyleName);
            }

            // Reset explicitly so that the null check after finally can detect a failed add.
            oTexyStyle = null;

            // Both names are required. For example, Add("Heading", "") throws RAD2dInvalidInput
            // before any COM object is elevated, so no release is needed on this path.
            if (String.IsNullOrEmpty(strNewStyleName) || String.IsNullOrEmpty(strBaseStyleName))
                throw new RAD2dInvalidInput("New TextStyle name is null", m_log);


            try
            {
                // Elevate the COM TextStyles object.
                oComTextStyles = ComRadObject;

                // Add the new text style.
                oComTextStyle = oComTextStyles.Add(strNewStyleName, strBaseStyleName);

                // Create the Style Wrapper and put it in the Cache.
                oTexyStyle = CreateTextStyleWrapper(strNewStyleName);
            }
            catch (System.Exception eErr)
            {
                this.HandleRADError(eErr, "Error in getting TextStyles.Add");
            }
            finally
            {
                // The COM style returned by Add is used only to confirm the add and is released at
                // once. The wrapper is built from strNewStyleName, not from the returned object's
                // Name.
                if (oComTextStyle != null)
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(oComTextStyle);

                if (oComTextStyles != null)
                    ReleaseComTextStyles();

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEndToFile("TextStyles.Add");
                    m_log.LogParameter("Return", oTexyStyle);
                }
            }

            // Covers the case where HandleRADError swallowed a failure in the try block. Add
            // therefore never returns null.
            if (oTexyStyle == null)
                throw new Rad2dExpectedObjectIsNullException("Application is null", m_log);

            return oTexyStyle;
        }

        #endregion

        #region Application Property

        /// <summary>
        /// Returns the WrapperApplication object for this object.
        /// </summary>
        public WrapperApplication Application 
        {
            // Reads the COM collection's Application and maps it to its cached wrapper through
            // WrapperCacheManager.GetWrappedObject. The result is cast to WrapperApplication.
            get
            {
                if (m_bIsLogging)
                    m_log.LogFunctionStart(
                        "TextStyles.Application",
                        this, 1);

                Interop.RAD2D.TextStyles oComTextStyles = null;
                WrapperApplication oWrapApp = null;

                try
                {
                    // Elevate the COM TextStyles object.
                    oComTextStyles = ComRadObject;

                    // Get the active application.
                    Object oApp = oComTextStyles.Application;

                    // Create a Wrapper object from a Transient Object.
                    oWrapApp = (WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oApp);
                }
                catch (System.Exception eErr)
                {
                    this.HandleRADError(eErr, "Error in getting TextStyles.Application");
                }
                finally
                {
                    // Releases only the collection. The raw application object obtained from COM
                    // is not released here.
                    if (oComTextStyles != null)
                        ReleaseComTextStyles();

                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", oWrapApp);
                        m_log.LogFunctionEnd("TextStyles.Application");
                    }
                }

                // Turns a missing wrapper, whether from a swallowed error or an empty cache
                // result, into an exception instead of a null return.
                if (oWrapApp == null)
                    throw new Rad2dExpectedObjectIsNullException("WrapperApplication is null", m_log);

                return oWrapApp;
            }
        }
        #endregion

        #region Item by Numeric Indexer Property

        /// <summary>
        /// Get an individial TextStyle Object from inside the TextStyles collectioin.  
        /// This property will return a TextStyle object based on an ordinal index which starts at 0.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public TextStyle this[int index]
        {
            // The index is zero-based. The COM collection is one-based, so index 0 reads COM item
            // 1 and index 2 reads COM item 3.
            get
            {
                TextStyle tsObject = null;

                Interop.RAD2D.TextStyles oComTextStyles = null;
                Interop.RAD2D.TextStyle oComTextStyle = null;
                
                String strName;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart(
                        "TextStyles.this",
                        this, 1);

                    m_log.LogParameter("In", "System.Int32", index.ToString());
                }

                // Negative indexes are rejected before any elevation, outside the try block, so
                // they reach the caller directly as RAD2dInvalidInput.
                if (index < 0)
                    throw new RAD2dInvalidInput("TextStyles.this, Index should be >= 0",  m_log);

                // There is no upper-bound check. An index equal to Count is passed to COM as Count
                // + 1, and the COM side decides how that fails.
                try
                {
                    // Elevate the COM TextStyles object.
                    oComTextStyles = ComRadObject;

                    // Get the item at the specified position.
                    oComTextStyle = oComTextStyles[index + 1];    // Increment index by 1 because COM indexers are 1 based.
   
                    // Thrown inside the try block, so a null item goes through HandleRADError like
                    // any COM failure.
                    if (oComTextStyle == null)
                        throw new RAD2dNullReturned(
                            "TextStyles.this[" + index.ToString() + "] failed to return a TextStyle Object.",
                            m_log);

                    // Only the name is carried into the wrapper. That lets the COM item be
                    // released in finally.
                    strName = oComTextStyle.Name;

                    // Add the Item to the cache for the Document.
                    tsObject = CreateTextStyleWrapper(strName);

                    if (tsObject == null)
                        throw new RAD2dNullReturned(
                            "TextStyles.this[" + index.ToString() + "] failed to return a TextStyle Object.",
                            m_log);
                }
                catch (System.Exception eErr)
                {
                    this.HandleRADError(eErr, "Error in getting TextStyles this[object index]");
                }
                finally
                {
                    if (oComTextStyle != null)
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(oComTextStyle);

                    if (oComTextStyles != null)
                        ReleaseComTextStyles();
                }

                // This logging sits after finally rather than inside it, so it is skipped whenever
                // an exception leaves the try block.
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", tsObject);
                    m_log.LogFunctionEnd("TextStyles.this");
                }

                // Can return null if HandleRADError swallowed an error. The enumerator's
                // null-checking mode relies on that possibility.
                return tsObject;
            }
        }
        #endregion

        #region Item by String Indexer Property

        /// <summary>
        /// Get an individual TextStyle Object from inside the TextStyles collection.  
        /// This property will reutnr a TextStyle object based on a given string name.  
        /// </summary>
        /// <param name="strName"></param>
        /// <returns></returns>
        public TextStyle this[string strName]
        {
            get
            {
                TextStyle tsObject = null;

                Interop.RAD2D.TextStyles oComTextStyles = null;
                Interop.RAD2D.TextStyle oComTextStyle = null;

                // Validation comes before logging starts, so a rejected null or empty name is
                // never written as a function start.
                if (String.IsNullOrEmpty(strName))
                    throw new RAD2dInvalidInput("TextStyles.this, TextStyle Name provided is NULL or Empty.", m_log);

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart(
                        "TextStyles.this",
                        this, 1);

                    m_log.LogParameter("In", "System.String", strName);
                }


                try
                {
                    // Elevate the COM TextStyles object.
                    oComTextStyles = ComRadObject;

                    // Get the Item at the specified name.
                    oComTextStyle = oComTextStyles[strName];

                    // A name the COM collection cannot resolve to an object is turned into
                    // RAD2dNullReturned and routed through HandleRADError.
                    if (oComTextStyle == null)
                        throw new RAD2dNullReturned(
                            "TextStyles.this[" + strName + "] failed to return a TextStyle Object.",
                            m_log);

                     // Add the Item to the cache for the Document.
                    tsObject = CreateTextStyleWrapper(strName);

                    // The wrapper was built from the requested strName rather than from the COM
                    // item's Name. The cached wrapper therefore carries the caller's spelling of
                    // the name.
                    if (tsObject == null)
                        throw new RAD2dNullReturned(
                            "TextStyles.this[" + strName + "] failed to return a TextStyle Object.",
                            m_log);
                }
                catch (System.Exception eErr)
                {
                    this.HandleRADError(eErr, "Error in getting TextStyles this[object index]");
                }
                finally
                {
                    // Releases only the per-call item pointer. The collection is released
                    // separately on the next line.
                    if (oComTextStyle != null)
                        // Must ONLY for the temporary pointer, since we are not keeping it. 
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(oComTextStyle);

                    if (oComTextStyles != null)
                        ReleaseComTextStyles();
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", tsObject);
                    m_log.LogFunctionEnd("TextStyles.this");
                }
                return tsObject;
            }
        }
        #endregion
        #region Count Method

        /// <summary>
        /// The number of text styles in the collection.
        /// </summary>
        public int Count 
        {
            get
            {
                // Returned unchanged as 0 if the COM read fails and HandleRADError does not throw.
                // A failure then looks like an empty collection.
                int iResult = 0;
                Interop.RAD2D.TextStyles oComTextStyles = null;

                if (m_bIsLogging)
                    m_log.LogFunctionStart(
                        "TextStyles.Count",
                        this, 1);

                try
                {
                    // Elevate the COM TextStyles object.
                    oComTextStyles = ComRadObject;

                    // Return the Number of objects in the collection.
                    iResult = oComTextStyles.Count;
                }
                catch (System.Exception eError)
                {
                    this.HandleRADError(eError, "Error in getting TextStyles.Count");
                }
                finally
                {
                    // Releases the collection after every count. Code that calls Count inside a
                    // loop pays for one elevation and one release each time.
                    if (oComTextStyles != null)
                        ReleaseComTextStyles();

                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.Int32", iResult.ToString());
                        m_log.LogFunctionEnd("TextStyles.Count");
                    }
                }

                return iResult;
            }
        }
        #endregion
        #region Parent Method

        /// <summary>
        /// Returns the parent object of this object.
        /// </summary>
        public override RADObject Parent 
        {
            // This property only gets the wrapper.  It does not require a handle to the COM object.
            get
            {
                // Never elevates a COM object. The parent wrapper comes from the base class's
                // ParentObject.
                Document oParent = null;

                if (m_bIsLogging)
                    m_log.LogFunctionStart(
                        "TextStyles.Parent",
                        this, 1);

                try
                {
                    // A parent of the wrong type raises InvalidCastException here, which is routed
                    // through HandleRADError.
                    oParent = (Document)ParentObject;
                }
                catch (System.Exception eErr)
                {
                    this.HandleRADError(eErr, "Error in getting TextStyles.Parent");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oParent);
                    m_log.LogFunctionEnd("TextStyles.Parent");
                }

                // Covers both a missing parent and a swallowed cast failure, so Parent never
                // returns null.
                if (oParent == null)
                    throw new Rad2dExpectedObjectIsNullException("Document is null", m_log);

                return oParent;
            }
        }
        #endregion
        #region Remove Method

        /// <summary>
        /// Removes the text style from the collection.
        /// </summary>
        /// <param name="strTextStyleName">The name of the text style to be removed.</param>
        public void Remove(String strTextStyleName)
        {
            Interop.RAD2D.TextStyles oComTextStyles = null;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart(
                    "TextStyles.Remove",
                    this, 1);

                m_log.LogParameter("In", "System.String", strTextStyleName);

            }
            // Rejects a null or empty name before elevation. Logging has already started at this
            // point, but no function end is written for the rejected call.
            if (String.IsNullOrEmpty(strTextStyleName))
                throw new RAD2dInvalidInput("TextStyleName is null", m_log);


            try
            {
                // Elevate the COM TextSTyles object.
                oComTextStyles = ComRadObject;

                // Call the remove method.
                oComTextStyles.Remove(strTextStyleName);
            }
            catch (System.Exception eErr)
            {
                this.HandleRADError(eErr, "Error in getting TextStyles.Remove");
            }
            finally
            {
                if (oComTextStyles != null)
                    ReleaseComTextStyles();

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("TextStyles.Remove");
                }
            }
        }
        #endregion


        #region IEnumerable Methods
        public IEnumerator<TextStyle>
        GetEnumerator()
        {
            // Creates a fresh enumerator each time with null checking left off. It starts before
            // the first item and reads items through this collection's numeric indexer.
            return new RemotableEnumerator<TextStyle, TextStyles>(this);
        }

        IEnumerator
        IEnumerable.GetEnumerator()
        {
            // The non-generic form returns the same generic enumerator.
            return GetEnumerator();
        }

        #endregion  // Iterator methods


        #endregion // Public Methods and Properties

        #region Dispose Methods

        /// <summary>
        /// Finalization is suppressed only after Dispose(true) returns. If the elevation check
        /// throws, the finalizer will still run later and check again.
        /// </summary>
        internal override void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected override void Dispose(bool bDisposing)
        {
            // This check runs before the m_bDisposed test. Disposing while the collection is held
            // throws on every call, including a repeated one.
            if (m_oComTextStyles != null)
                throw new RAD2dComObjNotReleased(
                    "TextStyles being disposed with COM object elevated.  m_oComTextStyle should be null.",
                    m_log);

            if (!m_bDisposed)
            {
                // The base disposal runs once. Later calls only repeat the elevation check above.
                base.Dispose(bDisposing);
                m_bDisposed = true;
            }
        }

        #endregion

        #region Private Classes
        /// <summary>
        /// Standard Remotable enumerator object for use with all RAD2D Object Wrapper Collections.
        /// </summary>
        /// <typeparam name="TItemClass">Style Item Class Type for wrapper item objects to be held by the collection.</typeparam>
        /// <typeparam name="TItemCollectionClass">Style Item Collection Class Type for wrapper item collection objects to be held by the collection.</typeparam>
        private class RemotableEnumerator<TItemClass, TItemCollectionClass> :
            MarshalByRefObject,
            IEnumerator<TItemClass>
            where TItemClass : TextStyle
            where TItemCollectionClass : TextStyles
        {
            /// <summary>
            /// When true, MoveNext skips indexes whose item comes back null. GetEnumerator always
            /// leaves it false.
            /// </summary>
            private Boolean m_bCheckForNullElement;
            /// <summary>
            /// Current zero-based position. -1 means no item has been reached yet.
            /// </summary>
            private Int32 m_Index;
            /// <summary>
            /// The collection being walked. Every Current read and every MoveNext goes back through
            /// it to COM.
            /// </summary>
            private TItemCollectionClass m_CollectionInstance;

            /// <summary>
            /// 
            /// This will cacuse this remotableobject to not expire and be collected from memory.
            /// 
            /// </summary>
            /// <returns>null to indicate an infinite lifetime</returns>
            public override object InitializeLifetimeService()
            {
                // Returning null gives this object an unlimited remoting lease, so a remote
                // caller's enumeration is not cut off when a lease would otherwise expire.
                return null;
            }

            #region Constructors

            public RemotableEnumerator(TItemCollectionClass studColl, Boolean bCheckForNullEntity = false)
            {
                // Starting at -1 makes the first MoveNext land on index 0.
                m_Index = -1;
                m_CollectionInstance = studColl;
                m_bCheckForNullElement = bCheckForNullEntity;
            }

            #endregion

            #region IEnumerator implementation

            public TItemClass Current
            {
                get
                {
                    // Every read calls the numeric indexer again, so each access elevates the COM
                    // collection and builds a new wrapper. Reading Current before MoveNext passes
                    // -1 and throws RAD2dInvalidInput.
                    return (TItemClass) m_CollectionInstance[m_Index];
                }
            }

            /// <summary>
            /// Clears the collection reference. Any later MoveNext or Current call on this
            /// enumerator dereferences null.
            /// </summary>
            public void Dispose()
            {
                m_Index = -1;
                m_CollectionInstance = null;
            }

            Object IEnumerator.Current
            {
                get
                {
                    try
                    {
                        // Only IndexOutOfRangeException is translated to
                        // InvalidOperationException. Exceptions raised by the indexer itself pass
                        // through unchanged.
                        return (TItemClass)m_CollectionInstance[m_Index];
                    }
                    catch (IndexOutOfRangeException)
                    {
                        throw new InvalidOperationException();
                    }
                }
            }

            /// <summary>
            /// Count is queried from COM on every call, so the end test always reflects the
            /// collection's current size.
            /// </summary>
            public bool MoveNext()
            {
                Boolean bhasNext = false;

                // If the collection count < 1 skip crawl. m_Index = 0 and Count = 0 would cause loop.
                if (m_CollectionInstance.Count == 0)
                    return bhasNext;

                // We need to crawl to until we find a valid entry, because COM objects natively have ordered references and not named references.
                if (m_bCheckForNullElement == true)
                {
                    // The likelihood of having to crawl manualyy is very low.  
                    // I decided not to put a recursion check here. If Count and Index do not 
                    // account for a valid loop then we should crash.
                    TItemClass currentVal;
                    // Advances at least once and stops at the first non-null item or when the
                    // index leaves [0, Count). For example, with Count 3 and a null item at 0, it
                    // tries index 0 (null, 0 < 3), then index 1, which is non-null, and returns
                    // true.
                    do
                    {
                        m_Index++;
                        currentVal = (TItemClass)m_CollectionInstance[m_Index];
                        if (currentVal != null)
                            break;
                    } while ((m_Index >= 0 && m_Index < m_CollectionInstance.Count));
   
                    // If still null, it must be the end of the collection.
                    if (currentVal != null)
                        bhasNext = true;
                }
                else
                {
                    // Without null checks the index simply advances. For example, with Count 2 the
                    // calls return true at 0, true at 1 and false at 2.
                    m_Index++;

                   if (m_Index >= 0 &&
                       m_Index < m_CollectionInstance.Count)
                        bhasNext = true;
                }

                return bhasNext;
            }


            public void Reset()
            {
                // Rewinding is not supported. Call GetEnumerator again to restart an enumeration.
                throw new System.NotSupportedException();
            }

            #endregion

            #region IEnumerator Explicit Interface Implemetations

            /// <summary>
            /// Forwards to the public Current, so the generic and class-typed reads share one path
            /// through the indexer.
            /// </summary>
            TItemClass IEnumerator<TItemClass>.Current
            {
                get
                {
                    return Current;
                }
            }

            /// <summary>
            /// Forwards to the public Dispose, which resets the index and drops the collection
            /// reference.
            /// </summary>
            void IDisposable.Dispose()
            {
                Dispose();
            }

            bool System.Collections.IEnumerator.MoveNext()
            {
                return MoveNext();
            }

            void IEnumerator.Reset()
            {
                Reset();
            }
            #endregion IEnumerator Explicit Interface Implemetations
        }
        #endregion // Private Methods
    }
}
