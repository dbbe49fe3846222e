/*
 * Wraps the document's COM point-style collection so .NET callers can count, index, enumerate,
 * add, import and remove styles, and read or set the active style. Every member gets the COM
 * collection through ComRadObject, which fetches it from the parent Document and stores it in
 * m_oComPointStyles. It hands it back through ReleaseComPointStyles in a finally block, so at most
 * one reference is held at a time and none is held between calls. Styles are returned as
 * PointStyle wrappers built from the document and the style name, and any COM item objects are
 * released before returning. Enumeration goes through a remotable enumerator that calls the
 * zero-based integer indexer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Valnovex.RAD2D.Exceptions;
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D
{
    public class PointStyles : TransientObjectBase, IEnumerable<PointStyle>
    {
        #region Private Fields
        /// <summary>
        /// Non-null only between a ComRadObject get and the matching ReleaseComPointStyles call.
        /// ComRadObject and Dispose both throw if it is still set, so every acquire must be paired
        /// with a release.
        /// </summary>
        private Valnovex.RAD2D.Interop.RAD2D.PointStyles m_oComPointStyles = null;
        /// <summary>
        /// Makes sure base.Dispose runs only once, even if Dispose is called again or the finalizer
        /// runs later.
        /// </summary>
        private bool m_bDisposed = false;
        #endregion //Private Fields

        #region Constructors/Destructors

        #region Constructor
        /// <summary>
        /// Constructor 
        /// </summary>
		internal PointStyles(string sParentCacheKey, Document oParentDocument)
            : base(sParentCacheKey, oParentDocument)
        { 
        }

        /// <summary>
        /// Same as the other constructor, but also passes the parent's persist key and object type
        /// to the base.
        /// </summary>
        internal PointStyles(string sParentCacheKey, int iParentPersistKey, Document oParentDocument, Valnovex.RAD2D.Interop.RAD2D.ObjectType parentType)
            : base(sParentCacheKey,iParentPersistKey, oParentDocument, parentType)
        {
        }


        #endregion Constructor

        #region Destructor

        /// <summary>
        /// The finalizer runs the non-disposing path. It still throws if a COM reference was left
        /// held.
        /// </summary>
        ~PointStyles()
        {
            Dispose(false);
        }
        #endregion

        #endregion

        #region Private Members

        /// <summary>
        /// Gets the collection fresh from the parent Document's internal COM document on each call
        /// instead of caching it. A second get before ReleaseComPointStyles throws
        /// RAD2dComObjNotReleased, which enforces the one-reference rule.
        /// </summary>
        private Valnovex.RAD2D.Interop.RAD2D.PointStyles ComRadObject
        {
            get
            {
                if (m_oComPointStyles != null)
                {
                    throw new RAD2dComObjNotReleased("Calling GetComPointStyles with COM object elevated.  m_oComPointStyles should be null.", m_log);
                }
                object oParentObj = ParentObject;
                if (oParentObj == null)
                {
                    throw new Exceptions.Rad2dTransientObjectInvalidParent("Missing parent for PointStyles", m_log);
                }
                // The parent is always cast to Document, so this collection can only hang under a
                // Document.
                Document oDocument = (Document)oParentObj;
                try
                {
                    Valnovex.RAD2D.Interop.RAD2D.Document oComDocument = oDocument.GetInternalComDocument();
                    m_oComPointStyles = oComDocument.PointStyles;
                }
                catch (System.Exception e)
                {
                    m_log.LogException("GetComPointStyles failed" + e.ToString());
                    throw e;
                }

                // A null result from the COM document is turned into an exception, so callers
                // never receive a null collection.
                if (m_oComPointStyles == null)
                {
                    throw new Rad2dInvalidComObject("GetComPointStyles failed", m_log);
                }
                return m_oComPointStyles;
            }
        }

        /// <summary>
        /// Releases the held collection and clears the field, which lets the next ComRadObject get
        /// succeed. Calling it with nothing held throws, so each call must match exactly one get.
        /// Returns the remaining COM reference count from Marshal.ReleaseComObject.
        /// </summary>
        private int ReleaseComPointStyles()
        {
            if (m_oComPointStyles == null)
            {
                throw new RAD2dComObjNotReleased("Calling ReleaseComPointStyles with null COM object.  m_oComPointStyles should not be null.", m_log);
            }
            int iRefCount = Marshal.ReleaseComObject(m_oComPointStyles);
            m_oComPointStyles = null;
            return iRefCount;
        }

        /// <summary>
        /// internal worker function to create a PointStyle wrapper.
        /// </summary>
        private PointStyle CreatePointStyleWrapper(string sName)
        {
            // The wrapper gets the document's cache key and the style name, not this collection's
            // parent key, so a style is identified by document plus name.
            PointStyle oPointStyle = new PointStyle(this.ParentDocument.DocumentCacheKey, this.ParentDocument, sName);
            return oPointStyle;
        }

        #endregion //Private Members

        #region Internal Members

        /// <summary>
        /// Takes the COM collection through the same checked getter and hands it to the caller,
        /// clearing the field so later members are not blocked.
        /// </summary>
        internal override object ComfromNet()
        {
            object oComPointStyles = this.ComRadObject;
            m_oComPointStyles = null;
            return oComPointStyles;
        }

        #endregion

        #region Public Methods/Properties

        public PointStyle ActiveStyle
        {
            get
            {
                PointStyle oPointStyle = null;
                Valnovex.RAD2D.Interop.RAD2D.PointStyle oPointStyleInterop = null;
                // Held as dynamic, so ActiveStyle is resolved at run time rather than through the
                // typed interop member.
                dynamic oComPointStyles = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("PointStyles.ActiveStyle", this, 1);
                }
                try
                {
                    oComPointStyles = ComRadObject;
                    oPointStyleInterop = oComPointStyles.ActiveStyle;
                    // The wrapper is built from the style's own name, then the COM style object is
                    // released in finally. The returned wrapper holds no reference to it.
                    string sName = oPointStyleInterop.StyleName;
                    oPointStyle = CreatePointStyleWrapper(sName);
                }
                catch (System.Exception e)
                {
                    // If HandleRADError returns instead of throwing, oPointStyle stays null and
                    // the getter returns null.
                    HandleRADError(e, "Error in getting PointStyles.ActiveStyle");
                }
                finally
                {
                    if (oPointStyleInterop != null)
                    {
                        Marshal.ReleaseComObject(oPointStyleInterop);
                    }
                    // Runs on both the success and error paths whenever the collection was acquired,
                    // so the next member can acquire the collection again.
                    if (m_oComPointStyles != null)
                    {
                        ReleaseComPointStyles();
                    }

                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", oPointStyle);
                        m_log.LogFunctionEnd("PointStyles.ActiveStyle");
                    }
                }

                return oPointStyle;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("PointStyles.ActiveStyle", this, 1);
                }
                dynamic oComPointStyles = null;
                Valnovex.RAD2D.Interop.RAD2D.PointStyle oPointStyle = null;

                try
                {
                    oComPointStyles = ComRadObject;
                    // This takes the passed style's own COM object, so it has to be handed back
                    // through value.ReleaseComPointStyle below.
                    oPointStyle = value.ComRadObject;
                    oComPointStyles.ActiveStyle = oPointStyle;
		}
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in setting PointStyles.ActiveStyle.");
                }
                finally
                {
                    // The style's COM object is released only if it was actually acquired before a
                    // failure.
                    if (oPointStyle != null)
                    {
                        value.ReleaseComPointStyle();
                    }
                    if (m_oComPointStyles != null)
                    {
                        ReleaseComPointStyles();
                    }

                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("PointStyles.ActiveStyle");
                    }
                }
            }
        }

        public PointStyle Add(string sNewStyleName, object graphic)
        {
            Valnovex.RAD2D.Interop.RAD2D.PointStyles oComPointStyles = null;
            Valnovex.RAD2D.Interop.RAD2D.PointStyle oPointStyleInterop = null;
            PointStyle oPointStyle = null;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("PointStyles.Add", this, 3);
                m_log.LogParameter("In", "System.String", sNewStyleName);
                m_log.LogParameter("In", graphic);
            }
            // The cast is outside the try, so a graphic that is not a DrawingObjectBase throws
            // InvalidCastException directly instead of going through HandleRADError.
            DrawingObjectBase tempgraphic = (DrawingObjectBase)graphic; 
            Object ograph = tempgraphic.ComRadObject;

            try
            {
                oComPointStyles = ComRadObject;
                // The COM return value is used only for release. The wrapper is named from the
                // requested name, not read back from the new style.
                oPointStyleInterop = oComPointStyles.Add(sNewStyleName, ograph);
                oPointStyle = CreatePointStyleWrapper(sNewStyleName);
            }
            catch (System.Exception e)
            {
                HandleRADError(e, "Error in getting PointStyles.Add");
            }
            finally
            {
                if (oPointStyleInterop != null)
                {
                    Marshal.ReleaseComObject(oPointStyleInterop);
                }
                if (m_oComPointStyles != null)
                {
                    ReleaseComPointStyles();
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oPointStyle);
                    m_log.LogFunctionEnd("PointStyles.Add");
                }
            }
            // Turns an error that HandleRADError swallowed into an explicit exception, so Add
            // never returns null.
            if (oPointStyle == null)
            {
                throw new Exceptions.Rad2dExpectedObjectIsNullException("PointStyle is null", m_log);
            }
            return oPointStyle;
        }

        public WrapperApplication Application
        {
            get
            {
                Valnovex.RAD2D.Interop.RAD2D.PointStyles oComPointStyles = null;
                WrapperApplication oWrapperApp = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("PointStyles.Application", this, 1);
                }
                try
                {
                    oComPointStyles = ComRadObject;
                    object oApp;
                    oApp = oComPointStyles.Application;
                    // The COM application object is mapped to its existing .NET wrapper through
                    // the wrapper cache rather than wrapped anew.
                    oWrapperApp = (WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oApp);
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in getting PointStyles.Application");
                }
                finally
                {
                    if (m_oComPointStyles != null)
                    {
                        ReleaseComPointStyles();
                    }

                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", oWrapperApp);
                        m_log.LogFunctionEnd("PointStyles.Application"); 
                    }
                }
                // Unlike Count, this throws rather than return null when the lookup failed.
                if (oWrapperApp == null)
                {
                    throw new Exceptions.Rad2dExpectedObjectIsNullException("Application is null", m_log);
                }
                return oWrapperApp;
            }
        }

        public int Count
        {
            get
            {
                // Stays 0 if the COM call fails and HandleRADError returns, so an error can look
                // like an empty collection.
                int iCnt = 0;
                Valnovex.RAD2D.Interop.RAD2D.PointStyles oComPointStyles = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("PointStyles.Count", this, 1);
                }
                try
                {
                    oComPointStyles = ComRadObject;
                    iCnt = oComPointStyles.Count;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in getting PointStyles.Count");
                }
                finally
                {
                    if (m_oComPointStyles != null)
                    {
                        ReleaseComPointStyles();
                    }

                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.Int32", iCnt.ToString());
                        m_log.LogFunctionEnd("PointStyles.Count"); 
                    }
                }
                return iCnt;
            }
        }

        public PointStyle Import(string strName)
        {
            Valnovex.RAD2D.Interop.RAD2D.PointStyles oComPointStyles = null;
            Valnovex.RAD2D.Interop.RAD2D.PointStyle oComPointStyle = null;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("PointStyles.Import", this, 3);
                m_log.LogParameter("In", "System.String", strName);
            }

            PointStyle oPointStyle = null;
            // The name is checked before any COM object is acquired, so a null or empty name
            // throws without touching the document.
            if (String.IsNullOrEmpty(strName))
            {
                throw new Exceptions.RAD2dInvalidInput("Import TextCharStyle name is null", m_log);
            }
            try
            {
                oComPointStyles = ComRadObject;
                oComPointStyle = oComPointStyles.Import(strName);
                // As in Add, the wrapper takes the name passed in, and the COM result is only
                // released.
                oPointStyle = CreatePointStyleWrapper(strName);
            }
            catch (System.Exception e)
            {
                HandleRADError(e, "Error in getting PointStyles.Import");
            }
            finally
            {
                if (oComPointStyle != null)
                {
                    int iReleaseCount = Marshal.ReleaseComObject(oComPointStyle);
                }
                if (m_oComPointStyles != null)
                {
                    ReleaseComPointStyles();
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oPointStyle);
                    m_log.LogFunctionEnd("PointStyles.Import"); 
                }
            }
            if (oPointStyle == null)
            {
                throw new Exceptions.Rad2dExpectedObjectIsNullException("PointStyle is null", m_log);
            }
            return oPointStyle;

        }

        /// <summary>
        /// Reads the cached parent without touching COM, so no acquire or release is needed here.
        /// </summary>
        public override RADObject Parent
        {
            get
            {
                Document oParent = null;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("PointStyles.Parent", this, 1);
                }
                try
                {
                    oParent = (Document)ParentObject;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in getting PointStyles.Parent");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oParent);
                    m_log.LogFunctionEnd("PointStyles.Parent"); 
                }
                if (oParent == null)
                {
                    throw new Exceptions.Rad2dExpectedObjectIsNullException("Document is null", m_log);
                }
                return oParent;
            }
        }

        public void Remove(string strStyleName)
        {
            Valnovex.RAD2D.Interop.RAD2D.PointStyles oComPointStyles = null;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("PointStyles.Remove", this, 1);
                m_log.LogParameter("In", "System.String", strStyleName);
            }
            try
            {
                oComPointStyles = ComRadObject;
                oComPointStyles.Remove(strStyleName);
            }
            catch (System.Exception e)
            {
                HandleRADError(e, "Error in getting PointStyles.Remove");
            }
            finally
            {
                // Releases only if the collection was actually acquired. If ComRadObject failed,
                // the finally block does not add a second exception on top of the first.
                if (m_oComPointStyles != null)
                {
                    ReleaseComPointStyles();
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("PointStyles.Remove"); 
                }
            }
        }
        /// <summary>
        /// Looks a style up by name. Any failure, including an unknown name, is reported as
        /// Rad2dStyleNotFound.
        /// </summary>
        public PointStyle this[string strIndex]
        {
            get
            {
                PointStyle oPointStyle = null;
                Valnovex.RAD2D.Interop.RAD2D.PointStyles oComPointStyles = null;
                Valnovex.RAD2D.Interop.RAD2D.PointStyle oComPointStyle = null;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("PointStyles.this", this, 2); 
                    m_log.LogParameter("In", "System.String", strIndex);
                }
                try
                {
                    oComPointStyles = ComRadObject;
                    oComPointStyle = oComPointStyles[strIndex]; 
                    // The wrapper takes the name reported by the COM style, not the lookup string.
                    string sPointStyleName = oComPointStyle.StyleName;
                    oPointStyle = CreatePointStyleWrapper(sPointStyleName);
                }
                catch
                {
                    throw new Exceptions.Rad2dStyleNotFound("Requested Style is not Found.", m_log);
                }
                finally
                {
                    if (oComPointStyle != null)
                    {
                        int iRefCount = Marshal.ReleaseComObject(oComPointStyle);
                    }
                    if (m_oComPointStyles != null)
                    {
                        ReleaseComPointStyles();
                    }

                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", oPointStyle);
                        m_log.LogFunctionEnd("PointStyles.this");
                    }
                }
                if (oPointStyle == null)
                {
                    throw new Exceptions.Rad2dExpectedObjectIsNullException("PointStyle is null", m_log);
                }
                return oPointStyle;
            }
        }

        /// <summary>
        /// Zero-based on the .NET side. The enumerator relies on this, counting from 0 up to Count
        /// - 1.
        /// </summary>
        public PointStyle this[int intIndex]
        {
            get
            {
                PointStyle oPointStyle = null;
                Valnovex.RAD2D.Interop.RAD2D.PointStyles oComPointStyles = null;
                Valnovex.RAD2D.Interop.RAD2D.PointStyle oComPointStyle = null;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("PointStyles.this", this, 2);
                    m_log.LogParameter("In", "System.Int32", intIndex.ToString());
                }
                try
                {
                    oComPointStyles = ComRadObject;
                    // The COM collection is one-based, so .NET index 0 reads COM item 1 and index
                    // Count - 1 reads COM item Count.
                    oComPointStyle = oComPointStyles[intIndex + 1]; 
                    string sPointStyleName = oComPointStyle.StyleName;
                    oPointStyle = CreatePointStyleWrapper(sPointStyleName);
                }
                catch
                {
                    throw new Exceptions.Rad2dStyleNotFound("Requested Style is not Found.", m_log);
                }
                finally
                {
                    if (oComPointStyle != null)
                    {
                        int iRefCount = Marshal.ReleaseComObject(oComPointStyle);
                    }
                    ReleaseComPointStyles();

                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", oPointStyle);
                        m_log.LogFunctionEnd("PointStyles.this");
                    }
                }
                if (oPointStyle == null)
                {
                    throw new Exceptions.Rad2dExpectedObjectIsNullException("PointStyle is null", m_log);
                }
                return oPointStyle;
            }
        }

        /// <summary>
        /// Returns a new enumerator over the live collection each time. Items are fetched through
        /// the indexer as the enumeration goes, not copied first.
        /// </summary>
        public IEnumerator<PointStyle> GetEnumerator()
        {
            return new RemotableEnumerator<PointStyle, PointStyles>(this);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
        #endregion //Public Methods/Properties

        #region IDisposable Members
        /// <summary>
        /// Suppresses finalization only after Dispose(true) succeeds. If a COM reference is still
        /// held, the throw skips it.
        /// </summary>
        internal override void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected override void Dispose(bool bDisposing)
        {
            // Disposing while a COM reference is held is treated as an error, not cleaned up
            // silently.
            if (m_oComPointStyles != null)
            {
                throw new Exceptions.RAD2dComObjNotReleased("PointStyles being disposed with COM object elevated.  objComRadPointStyles should be null.", m_log);                           
            }
            if (m_bDisposed == false)
            {
                base.Dispose(bDisposing);

                m_bDisposed = true;
            }
        }
        #endregion //IDisposable Members

        /// <summary>
        /// Derives from MarshalByRefObject, so a remoting client gets a proxy and each MoveNext or
        /// Current call runs against the collection in this process.
        /// </summary>
        private class RemotableEnumerator<TItemClass,TItemCollectionClass> : MarshalByRefObject, IEnumerator<TItemClass> where TItemClass : PointStyle where TItemCollectionClass : PointStyles
        {
            private bool m_bCheckForNullElement;
            private int m_Index;
            private TItemCollectionClass m_CollectionInstance;

            /// <summary>
            /// A null lease means the remoting lifetime service never expires this enumerator while
            /// a client holds it.
            /// </summary>
            public override object InitializeLifetimeService()
            {
                return null;
            }

            /// <summary>
            /// The index starts at -1, so the first MoveNext moves to 0. Null checking is off by
            /// default, and GetEnumerator uses that default.
            /// </summary>
            public RemotableEnumerator(TItemCollectionClass studColl, bool bCheckForNullEntity = false)
            {
                m_Index = -1;
                m_CollectionInstance = studColl;
                m_bCheckForNullElement = bCheckForNullEntity;
            }

            public TItemClass Current
            {
                // Every read goes through the collection's indexer, so each access makes a new COM
                // round trip and builds a new wrapper.
                get { return (TItemClass)m_CollectionInstance[m_Index]; }
            }



            /// <summary>
            /// Drops the collection reference and resets the position. It does not dispose the
            /// collection.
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
                        // IndexOutOfRangeException is turned into the InvalidOperationException
                        // that IEnumerator callers expect when positioned outside the collection.
                        return (TItemClass)m_CollectionInstance[m_Index];
                    }
                    catch (IndexOutOfRangeException)
                    {
                        throw new InvalidOperationException();
                    }
                }
            }

            public bool MoveNext()
            {
                bool bRetVal = false;

                // Count is read from COM on every call, so the end check follows the live
                // collection. An empty collection ends the enumeration at once.
                if (m_CollectionInstance.Count == 0)
                {
                    return bRetVal;
                }

                // With null checking, the index keeps advancing until the indexer yields a
                // non-null style, and it returns true only if one was found.
                if (m_bCheckForNullElement)
                {
                    TItemClass oObj = null;
                    do
                    {
                        m_Index++;
                        oObj = (TItemClass)m_CollectionInstance[m_Index];
                        if (oObj != null)
                        {
                            break;
                        }
                    } while(m_Index >= 0 && m_Index < m_CollectionInstance.Count);

                    if (oObj != null)
                    {
                        bRetVal = true;
                    }
                    
                }
                else
                {
                    m_Index++;
                    // Example with Count = 3: successive calls move to 0, 1 and 2 and return true,
                    // and the fourth call moves to 3 and returns false.
                    if (m_Index >= 0 && m_Index < m_CollectionInstance.Count)
                    {
                        bRetVal = true;
                    }
                }                
                return bRetVal;
            }

            public void Reset()
            {
                // An enumeration cannot be restarted. Reset always throws, so get a new enumerator
                // from GetEnumerator instead.
                throw new NotImplementedException();
            }
        }

    }
}
