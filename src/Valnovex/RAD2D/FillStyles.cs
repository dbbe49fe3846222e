/*
 * Exposes a document's fill style collection to automation clients, fetching the COM collection
 * fresh for every call and releasing it before the call returns. Each public member follows the
 * same order: optional start log, acquire through ComRadObject, one COM call, hand errors to
 * HandleRADError, then release in finally and write the end log. The field m_oComFillStyles is the
 * only shared COM state and must be null between calls; acquisition, release and Dispose each
 * check it. Styles are returned as FillStyle wrappers built from a name alone, and enumeration
 * reads the collection by index through a remotable enumerator.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using Comob2D = Valnovex.RAD2D.Interop.RAD2D;
using System.Collections;

namespace Valnovex.RAD2D
{
      /// <summary>
    /// Class to get the collection of FillStyles
    /// </summary>
    public class FillStyles:TransientObjectBase,IEnumerable<FillStyle>
    {
        // for Tracking assocated COM Objects
        private Comob2D.FillStyles m_oComFillStyles = null;
        /// <summary>
        /// Set once the base Dispose has run, so repeated Dispose calls reach the base only once.
        /// </summary>
        private bool m_bDisposed = false;

        #region "Constructor(s)/Destructor"

        /// <summary>
        /// Both constructors only pass parent details to TransientObjectBase; no COM object is
        /// acquired here, since each member fetches its own through ComRadObject.
        /// </summary>
        internal FillStyles(string sParentCacheKey, Document oParentDocument)
            : base(sParentCacheKey, oParentDocument)
        {

        }

        /// <summary>
        /// Also passes the parent's persist key and object type to the base.
        /// </summary>
        internal FillStyles(string sParentCacheKey, int iParentPersistKey, Document oParentDocument,
                                Interop.RAD2D.ObjectType parentType) : base(sParentCacheKey, iParentPersistKey, oParentDocument, parentType)
        {
        }

        ~FillStyles()
        {
            // Skips the held-COM-object check that an explicit Dispose makes, then runs the base
            // cleanup.
            Dispose(false);
        }

        #endregion
                
        #region "Private/Internal Methods and Properties"

        /// <summary>
        /// Local Property for getting predefined COM Object
        /// </summary>
        private Comob2D.FillStyles ComRadObject
        {
            get
            {
                // Each read stores a new COM reference in m_oComFillStyles, so every read must be
                // paired with exactly one ReleaseComFillStyles; a second read before that release
                // throws here.
                if (m_oComFillStyles != null)
                {
                    throw new Exceptions.RAD2dComObjNotReleased("Calling GetComFillStyles with COM object elevated.  " +
                                                                "m_oComFillStyles should be null.", m_log);
                }

                // The parent comes from the base class; without it there is no document to reach
                // the COM collection through.
                object oParentObject = ParentObject;
                if (oParentObject == null)
                {
                    throw new Exceptions.Rad2dTransientObjectInvalidParent("Missing parent for FillStyles", m_log);
                }

                Document oCompanyDocument = (Document)oParentObject;
                try
                {
                    // Goes through the document wrapper's internal COM document and reads its
                    // FillStyles property; any error goes to HandleRADError, and the null check
                    // below still applies afterwards.
                    Comob2D.Document oComCompanyDocument = oCompanyDocument.GetInternalComDocument();
                     m_oComFillStyles = oComCompanyDocument.FillStyles;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting FillStyles GetComFillStyles");
                }

                // Reached when the COM property gave null or HandleRADError returned without
                // throwing; either way the caller gets Rad2dInvalidComObject instead of a null.
                if (m_oComFillStyles == null)
                {
                    throw new Exceptions.Rad2dInvalidComObject("GetComFillStyles failed", m_log);
                }

                return m_oComFillStyles;
            }
        }

        /// <summary>
        /// Method to release COM Object
        /// </summary>
        /// <returns></returns>
        private int ReleaseComFillStyles()
        {
            // Throwing on null keeps acquisition and release strictly paired: a release with no
            // preceding ComRadObject read is treated as an error.
            if (m_oComFillStyles == null)
            {
                throw new Exceptions.RAD2dComObjNotReleased("Calling ReleaseComFillStyles with null COM object.  " +
                                                            "m_oComFillStyles should not be null.", m_log);
            }

            // Returns the remaining reference count from Marshal.ReleaseComObject and clears the
            // field so the next ComRadObject read is allowed.
            int iRefCount = Marshal.ReleaseComObject(m_oComFillStyles);
            m_oComFillStyles = null;
            return iRefCount;
        }

        /// <summary>
        /// Wrapper to Instansiate FillStyle Object
        /// </summary>
        /// <param name="sName"></param>
        /// <returns></returns>
        private FillStyle CreateFillStyleWrapper(string sName)
        {
            // Builds the wrapper from the document cache key, the document and the style name
            // only; no COM style object is handed over, so the caller can release its COM
            // references straight afterwards.
            FillStyle tempChangeOrder = new FillStyle(ParentDocument.DocumentCacheKey, ParentDocument, sName);
            return tempChangeOrder; 
        }


        internal override object ComfromNet()
        {
            // This member does not release what ComRadObject acquired, so m_oComFillStyles stays
            // set and every other member here throws until ReleaseComFillStyles runs.
            return ComRadObject;
        }
        
        #endregion

        #region "Public Methods and Properties"

        /// <summary>
        /// Property to get Active FillStyle
        /// </summary>
        public string Active
        {
            get
            {
                // Stays null if the COM read fails and HandleRADError returns, so null is what
                // gets logged and returned.
                string oActiveStyle = null;
                Comob2D.FillStyles oComRadFillStyles = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("FillStyles.Active", this, 1);
                }

                try
                {
                    oComRadFillStyles = ComRadObject;
                    oActiveStyle = oComRadFillStyles.Active;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting FillStyles.Active");
                }
                finally
                {
                    // Release sits in finally so the reference is dropped whether or not reading
                    // Active succeeded, leaving the field null for the next call.
                    if (oComRadFillStyles != null)
                    {
                        ReleaseComFillStyles();
                    }
                    
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.String", oActiveStyle);
                        m_log.LogFunctionEnd("FillStyles.Active");
                    }
                }


                return oActiveStyle;
            }

            set
            {
                // The name is passed to the COM collection unchecked, so null, empty or unknown
                // names are judged by the COM side and any error goes to HandleRADError.
                Comob2D.FillStyles oComRadFillStyles = null;

               
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("FillStyles.Active", this, 1);
                    m_log.LogParameter("In", "System.String", value);
                }

                try
                {
                    oComRadFillStyles = ComRadObject;
                    oComRadFillStyles.Active = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting FillStyles.Active");
                }
                finally
                {
                    if (oComRadFillStyles != null)
                    {
                        ReleaseComFillStyles();
                    }

                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("FillStyles.ActiveStyle");
                    }
                }
            }
        }

        /// <summary>
        /// Method to create new FillStyle Object
        /// </summary>
        /// <param name="strNewStyleName"></param>
        /// <param name="strBaseStyleName"></param>
        /// <returns></returns>
        public FillStyle Add(string strNewStyleName, string strBaseStyleName)
        {
            Comob2D.FillStyles oComRadFillStyles = null;
            Comob2D.FillStyle oComRadFillStyle = null;
            FillStyle oRadFillStyle;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("FillStyles.Add", this, 3);
                m_log.LogParameter("In", "System.String", strNewStyleName);
                m_log.LogParameter("In", "System.String", strBaseStyleName);
            }

            oRadFillStyle = null;
            try
            {
                oComRadFillStyles = ComRadObject;
                // The COM collection creates strNewStyleName based on strBaseStyleName; the COM
                // style it returns is held only long enough to be released below.
                oComRadFillStyle = oComRadFillStyles.Add(strNewStyleName,strBaseStyleName);

                // The wrapper uses the requested name rather than the COM style's Name, unlike the
                // two indexers.
                oRadFillStyle = CreateFillStyleWrapper(strNewStyleName);
                
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in getting FillStyles.Add");
            }
            finally
            {
                
                // The new COM style is released before the collection; it stays null when Add
                // threw, so it is released only when it was created.
                if (oComRadFillStyle != null)
                {
                    Marshal.ReleaseComObject(oComRadFillStyle);
                }

                if (oComRadFillStyles != null)
                {
                    ReleaseComFillStyles();
                }
                
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oRadFillStyle);
                    m_log.LogFunctionEnd("FillStyles.Add");
                }
            }

            // Null here means the try block failed and HandleRADError did not throw, so the caller
            // gets RAD2dNullReturned instead of null.
            if (oRadFillStyle == null)
            {
                throw new Exceptions.RAD2dNullReturned("Could not return a valid object", m_log);
            }

            return oRadFillStyle;
        }

        /// <summary>
        /// Property to get WrapperApplication
        /// </summary>
        public WrapperApplication Application
        {
            get
            {
                Comob2D.FillStyles oComRadFillStyles;
                WrapperApplication oRadApp;
                object oComApp;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("FillStyles.Application", this, 1);
                }

                oComRadFillStyles = null;
                oRadApp = null;

                try
                {
                    oComRadFillStyles = ComRadObject;
                    oComApp = oComRadFillStyles.Application;
                    // The COM application object is mapped to a WrapperApplication through
                    // ApplicationStarter.WrapperCacheManager.GetWrappedObject; oComApp itself is
                    // not released in this member.
                    oRadApp = (WrapperApplication) ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComApp);
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting FillStyles.Application");
                }
                finally
                {
                    if (oComRadFillStyles != null)
                    {
                        ReleaseComFillStyles();
                    }
                    
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", oRadApp);
                        m_log.LogFunctionEnd("FillStyles.Application");
                    }
                }

                if (oRadApp == null)
                {
                    throw new Exceptions.RAD2dNullReturned("Could not return a valid object", m_log);
                }

                return oRadApp;
            }
        }

        /// <summary>
        /// Property to get Count of FillStyles in the collection
        /// </summary>
        public int Count
        {
            get
            {
                // Stays 0 if the COM call fails and HandleRADError returns.
                int iActiveRow = 0;
                Comob2D.FillStyles oComRadFillStyles = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("FillStyles.Count", this, 1);
                }

                try
                {
                    // Every Count read acquires and releases the COM collection, so code that
                    // tests Count on each step, such as the enumerator's MoveNext, makes a COM
                    // round trip each time.
                    oComRadFillStyles = ComRadObject;
                    iActiveRow = oComRadFillStyles.Count;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting FillStyles.Count");
                }
                finally
                {
                    if (oComRadFillStyles != null)
                    {
                        ReleaseComFillStyles();
                    }
                    
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.Int32", iActiveRow.ToString());
                        m_log.LogFunctionEnd("FillStyles.Count");
                    }
                }

                return iActiveRow;
            }
        }

        /// <summary>
        /// Property to get Document from FillStyles 
        /// </summary>
        public override RADObject Parent
        {
            get
            {
                Document oParentDocument = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("FillStyles.Parent", this, 1);
                }

                try
                {
                    // Unlike the other members this never touches COM; it only casts the base
                    // class's ParentObject, so there is nothing to release.
                    oParentDocument = (Document)ParentObject;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting FillStyles.Parent");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oParentDocument);
                    m_log.LogFunctionEnd("FillStyles.Parent");
                }

                // Null means the parent is missing or the cast failed and HandleRADError returned;
                // the caller then gets RAD2dNullReturned.
                if (oParentDocument == null)
                {
                    throw new Exceptions.RAD2dNullReturned("Could not return a valid object", m_log);
                }

                return oParentDocument;
            }
        }

        /// <summary>
        /// Method to remove the FillStyles from the collection
        /// </summary>
        /// <param name="strFillStyleName"></param>
        public void Remove(string strFillStyleName)
        {
            Comob2D.FillStyles oComRadFillStyles = null;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("FillStyles.Remove", this, 1);
                m_log.LogParameter("In", "System.String", strFillStyleName);
            }

            // Validation runs after the start log but before any COM access, so a rejected name is
            // still logged and m_oComFillStyles stays null.
            if(string.IsNullOrEmpty(strFillStyleName))
            {
                throw new Exceptions.RAD2dInvalidInput("FillStyleName is null", m_log);
            }

            try
            {
                oComRadFillStyles = ComRadObject;
                oComRadFillStyles.Remove(strFillStyleName);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in getting FillStyles.Remove");
            }
            finally
            {
                if (oComRadFillStyles != null)
                {
                    ReleaseComFillStyles();
                }
                
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("FillStyles.Remove");
                }
            }
        }

        #region "IEnumerable Implementation"

        /// <summary>
        /// Indexer to Get FillStyle based on its Name
        /// </summary>
        /// <param name="strIndex"></param>
        /// <returns></returns>
        public FillStyle this[string strIndex]
        {
            get
            {
                FillStyle oRadFillStyle = null;
                Comob2D.FillStyles oComRadFillStyles;
                Comob2D.FillStyle oComRadFillStyle = null;
                string sName;

                // Checked before logging and before any COM access, so nothing needs releasing
                // when this throws.
                if (string.IsNullOrEmpty(strIndex))
                {
                    throw new Exceptions.RAD2dInvalidInput("FillStyles.this, Name provided is NULL or Empty.", m_log);
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("FillStyles.this", this, 2);
                    m_log.LogParameter("In", "System.String", strIndex);
                }

                oComRadFillStyles = null;
                oComRadFillStyle = null;

                int intRefCount;

                try
                {
                    oComRadFillStyles = ComRadObject;
                    oComRadFillStyle = oComRadFillStyles[strIndex];
                    
                    // The wrapper is rebuilt from the COM style's own Name, so it carries the name
                    // as the COM side reports it rather than the string passed in.
                    sName = oComRadFillStyle.Name;

                    oRadFillStyle = CreateFillStyleWrapper(sName);
                }
                catch
                {
                    // Every failure in the lookup, including a failed ComRadObject read or a name
                    // the COM side does not know, surfaces as Rad2dStyleNotFound; HandleRADError
                    // is not used here.
                    throw new Exceptions.Rad2dStyleNotFound("Requested Style is not Found.", m_log);
                }
                finally
                {
                    // The style is released before the collection, on both the success and failure
                    // paths.
                    if (oComRadFillStyle != null)
                    {
                        intRefCount = Marshal.ReleaseComObject(oComRadFillStyle);
                    }

                    if (oComRadFillStyles != null)
                    {
                        ReleaseComFillStyles();
                    }
                    
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", oRadFillStyle);
                        m_log.LogFunctionEnd("FillStyles.this");
                    }
                }

                if (oRadFillStyle == null)
                {
                    throw new Exceptions.RAD2dNullReturned("Could not return a valid object", m_log);
                }

                return oRadFillStyle;
            }
        }
      
        /// <summary>
        /// Indexer to Get FillStyle based on its Index
        /// </summary>
        /// <param name="intIndex"></param>
        /// <returns></returns>
        public FillStyle this[int intIndex]
        {
            get
            {
                FillStyle oRadFillStyle = null;
                Comob2D.FillStyles oComRadFillStyles = null;
                Comob2D.FillStyle oComRadFillStyle = null;

                string sName;

                // The index is zero-based for callers; negative values are rejected before any COM
                // access.
                if (intIndex < 0)
                {
                    throw new Exceptions.RAD2dInvalidInput("FillStyles.this, Index should be >= 0", m_log);
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("FillStyles.this", this, 2);
                    m_log.LogParameter("In", "System.Int32", intIndex.ToString());
                }

                oComRadFillStyles = null;
                oComRadFillStyle = null;

                int intRefCount;

                try
                {
                    oComRadFillStyles = ComRadObject;
                    // The +1 shifts the zero-based index onto the COM collection's positions:
                    // intIndex 0 reads COM item 1 and intIndex Count-1 reads the last one. An
                    // index at or past Count makes the lookup fail and becomes Rad2dStyleNotFound.
                    oComRadFillStyle = oComRadFillStyles[intIndex+1]; 

                    sName = oComRadFillStyle.Name;

                    oRadFillStyle = CreateFillStyleWrapper(sName);
                }
                catch
                {
                    throw new Exceptions.Rad2dStyleNotFound("Requested Style is not Found.", m_log);
                }
                finally
                {
                    if (oComRadFillStyle != null)
                    {
                        intRefCount = Marshal.ReleaseComObject(oComRadFillStyle);
                    }

                    if (oComRadFillStyles != null)
                    {
                        ReleaseComFillStyles();
                    }
                    
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", oRadFillStyle);
                        m_log.LogFunctionEnd("FillStyles.this");
                    }
                }

                if (oRadFillStyle == null)
                {
                    throw new Exceptions.RAD2dNullReturned("Could not return a valid object", m_log);
                }

                return oRadFillStyle;
            }
        }

    
        #region IEnumerable Members
        /// <summary>
        /// Derives from MarshalByRefObject so remoting clients work through a proxy to it; it keeps
        /// only an index and the collection wrapper and fetches each item through the int indexer
        /// when asked.
        /// </summary>
        class RemotableEnumerator<TItemClass, TItemCollectionClass> : 
            MarshalByRefObject, IEnumerator<TItemClass>
            where TItemClass : FillStyle
            where TItemCollectionClass : FillStyles
        {
            bool _bCheckForNullElement;
            Int32 _Index;
            TItemCollectionClass _CollectionInstance;

            public override object InitializeLifetimeService()
            {
                // A null lifetime service gives the remoted enumerator an unlimited lease, so its
                // proxy is not disconnected by lease expiry during a long enumeration.
                return null;
            }

            public RemotableEnumerator(TItemCollectionClass studColl, bool bCheckForNullEntity = false)
            {
                // Starting at -1 means the first MoveNext lands on index 0.
                _Index = -1;
                _CollectionInstance = studColl;
                _bCheckForNullElement = bCheckForNullEntity;
            }

            #region IEnumerator<TItemClass> Members

            TItemClass IEnumerator<TItemClass>.Current
            {
                get { return this.Current; }
            }

            public TItemClass Current
            {
                // Each read goes through the int indexer, which does a COM lookup and builds a new
                // FillStyle, so two reads of Current give two separate wrapper objects.
                get { return (TItemClass)_CollectionInstance[this._Index]; }
            }

            #endregion

            #region IDisposable Members

            void IDisposable.Dispose()
            {
                this.Dispose();
            }

            public void Dispose()
            {
                // Drops the collection reference and resets the index; the collection wrapper
                // itself is not disposed.
                _Index = -1;
                _CollectionInstance = default(TItemCollectionClass);
            }

            #endregion

            #region IEnumerator Members
            object System.Collections.IEnumerator.Current
            {
                get {
                    try
                    {
                        // Same lookup as the generic Current, with IndexOutOfRangeException mapped
                        // to InvalidOperationException.
                        return (TItemClass)_CollectionInstance[this._Index];
                    }
                    catch (IndexOutOfRangeException)
                    {
                        throw new InvalidOperationException();
                    }
                }
            }

            bool System.Collections.IEnumerator.MoveNext()
            {
                return this.MoveNext();
            }

            /// <summary>
            /// Read to the end of the collection. 
            /// Do not continue re-reading the properties again and again.
            /// </summary>
            public bool MoveNext()
            {
                // An empty collection returns false without moving. In the default path the index
                // steps by one and the result is whether it is still below Count: with three
                // styles, calls return true at 0, 1 and 2, then false at 3. Count is read again on
                // every call, so adding or removing styles mid-enumeration moves the stopping
                // point.
                Boolean blnMoveCompleted = false;
                TItemClass ent;

                if (_CollectionInstance.Count != 0)
                {
                    // With null checking on, indices whose entry is null are skipped until a
                    // non-null entry is found or the index leaves the range; success depends on
                    // the last entry read being non-null.
                    if (this._bCheckForNullElement)
                    {
                        ent = null;
                        do
                        {
                            _Index++;
                            ent = (TItemClass)_CollectionInstance[this._Index];
                            if (ent != default(TItemClass))
                            {
                                break;
                            }

                        } while (_Index >= 0 && _Index < _CollectionInstance.Count);

                        if (ent != default(TItemClass))
                        {
                            blnMoveCompleted = true;
                        }
                    }
                    else
                    {
                        _Index++;
                        if ((_Index >= 0) && (_Index < _CollectionInstance.Count))
                        {
                            blnMoveCompleted = true;
                        }
                    }
                }
                return blnMoveCompleted;
            }

            public void Reset()
            {
                // Restarting needs a fresh call to GetEnumerator, since Reset always throws.
                throw new NotSupportedException();
            }
            #endregion

        };
        #endregion

        /// <summary>
        /// Method to Get FillStyles collection Enumerator
        /// </summary>
        /// <returns></returns>
        public IEnumerator<FillStyle> GetEnumerator()
        {
            // Each call builds a new enumerator with null checking off, so every foreach keeps its
            // own index.
            return new RemotableEnumerator<FillStyle, FillStyles>(this, false);
        } 
        #endregion

        /// <summary>
        /// Interface Method to get Collection Enumerator
        /// </summary>
        /// <returns></returns>
        System.Collections.IEnumerator
          System.Collections.IEnumerable.GetEnumerator()
        {
            // The non-generic interface forwards to the generic enumerator so both behave the
            // same.
            return GetEnumerator();
        }

        #endregion

        #region "Relase Resources Implementation"
        /// <summary>
        /// Dispose
        /// </summary>
        internal override void Dispose()
        {
            Dispose(true);
            // Suppressing finalization stops the finalizer from running Dispose(false) after an
            // explicit dispose.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="bDisposing"></param>
        protected override void Dispose(bool bDisposing)
        {
            // Fires when a ComRadObject read, for example through ComfromNet, has not yet been
            // paired with ReleaseComFillStyles; members that release in finally leave the field
            // null.
            if (bDisposing && m_oComFillStyles != null)
            {
                throw new Exceptions.RAD2dComObjNotReleased("FillStyles being disposed with COM object elevated.  " +
                    "objComRadFillStyles should be null.", m_log);
            }

            // The base Dispose runs once; later calls only repeat the held-object check above.
            if (m_bDisposed == false)
            {
                base.Dispose(bDisposing);
                m_bDisposed = true;
            }
        }

        #endregion
    }

}
namespace Valnovex.RAD2D.Stubs
{
    /// <summary>
    /// Holds no state and has no members beyond its empty parameterless constructor.
    /// </summary>
    class FillStylesStub
    {
        public FillStylesStub() { }
    }
}
