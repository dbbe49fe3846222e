/*
 * Wraps one sheet of the drawing engine's COM automation model and exposes it as .NET properties
 * and methods. Every member reaches the COM sheet through ComRadObject, which throws once the
 * sheet has been released. The graphic collection wrappers are created on first read, cached in
 * fields and disposed together in Dispose. Related objects such as the document, section, parent
 * and pasted or copied elements are wrapped through the application-wide WrapperCacheManager,
 * while locate trees and dependency collections are registered with this sheet's SheetCacheItem.
 * Each member writes start, parameter and end entries to the inherited log when m_bIsLogging is
 * set, and most send exceptions to HandleRADError.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

using Valnovex.RAD2D.Interop.RAD2D;
using Valnovex.RAD2D.Internal;
using Valnovex.RAD2D.Exceptions;


namespace Valnovex.RAD2D
{
    /// <summary>
    /// Sheet object defines a single sheet on a view.
    /// </summary>
    public class Sheet : RadObjectEX
    {
        /// <summary>
        /// The COM sheet this wrapper stands for; set once by a constructor and cleared only by
        /// Dispose, after FinalReleaseComObject. While it is null, ComRadObject throws
        /// Rad2dStalePointerException, so every member that reads it fails after Delete or Dispose.
        /// </summary>
        private Interop.RAD2D.Sheet m_oComRadSheet = null;
        /// <summary>
        /// COM view filter set created by the first read of CreateViewFilterSet and reused by every
        /// later read. Dispose releases it with FinalReleaseComObject whether it runs from
        /// Dispose() or from the finalizer.
        /// </summary>
        private Interop.RAD2D.ViewFilterSet m_oComViewFilterSet = null;

        /// <summary>
        /// Held only as a weak reference, so the garbage collector may reclaim the DrawingObjects
        /// wrapper between reads; the DrawingObjects getter checks Target and builds a new wrapper
        /// when it is gone.
        /// </summary>
        private System.WeakReference m_oDrawingObjects = null;      
        /// <summary>
        /// This field and the collection fields below it start null. Each is filled by its property
        /// getter on the first read that succeeds and then returned unchanged until Dispose(true)
        /// disposes it and sets it back to null.
        /// </summary>
        private Arcs2d m_oArcs2d = null;       
        private Balloons m_oBalloons = null;   
        private BSplineCurves2d m_oBSPlinesCurves2d = null;   
        private Boundaries2d m_oBoundaries2d = null;   
        private Circles2d m_oCircles2d = null;   
        private ComplexStrings2d m_oComplexStrings2d = null;   
        private Curves2d m_oCurves2d = null;    
        private Dimensions m_oDimensions = null;   
        private EllipticalArcs2d m_oEllipticalArcs2d = null;    
        private Ellipses2d m_oEllipses2d = null;    
        private Groups m_oGroups = null;    
        private LayerGroups m_oLayerGroups = null;    
        private Layers m_oLayers = null;    
        private Leaders m_oLeaders = null;    
        private Lines2d m_oLines2d = null;    
        private LineStrings2d m_oLineStrings2d = null;    
        private Points2d m_oPoints2d = null;    
        private Rectangles2d m_oRectangles2d = null;    
        private Relations2d m_oRelations2d = null;   
        private SimpleGraphicsBags m_oSimpleGraphicsBags = null;   
        /// <summary>
        /// Cached SheetSetup wrapper, filled by the SheetSetup getter on its first read like the
        /// graphic collections above it and disposed with them.
        /// </summary>
        private SheetSetup m_oSheetSetup = null;   
        private SmartFrames2d m_oSmartFrames2d = null;    
        private Symbols2d m_oSymbols2d = null;   
        private TextBoxes m_oTextBoxes = null;   
        /// <summary>
        /// Cached TransformServices wrapper, filled by the TransformsServices getter and disposed
        /// with the other collections.
        /// </summary>
        private TransformServices m_oTransformServices = null;

        /// <summary>
        /// Supplied from outside through the CacheItem property; it is null until then. Members
        /// that register locate trees or dependency collections cast it to SheetCacheItem. Dispose
        /// disposes it in both the managed and the finalizer path.
        /// </summary>
        private CacheItem m_oCacheItem = null;
        /// <summary>
        /// Set at the end of Dispose(bool) so the release sequence runs at most once, even when
        /// Delete, Dispose() and the finalizer all reach it.
        /// </summary>
        private bool m_bDisposed = false;

        /// <summary>
        /// Only the two-argument constructor sets this; with the single-argument constructor it
        /// stays null. The AttributeSets getter passes it on.
        /// </summary>
        private string m_sOIDRoadmap = null;
        /// <summary>
        /// Zero means the key has not been read yet. ComPersistKey fills it on first use and
        /// returns the stored number afterwards.
        /// </summary>
        private int m_iComPersistKey = 0;
        
        #region Constructor/Destructor        

        /// <summary>
        ///  Intialize an instance ofSheet
        /// </summary>
        /// <param name="sheet"></param>
        internal Sheet(Interop.RAD2D.Sheet objSheet)
        {
            // A null COM sheet is rejected at once, so m_oComRadSheet is null only after Dispose
            // and the stale-pointer check in ComRadObject can mean only a released sheet.
            if (objSheet == null)
                throw new ArgumentNullException("sheet");

            // From here the wrapper owns this reference: Dispose calls FinalReleaseComObject on
            // it, which drops the runtime callable wrapper's references, so any other .NET holder
            // of the same COM object can no longer use it after this sheet is disposed.
            m_oComRadSheet = objSheet;
        }


        /// <summary>
        /// Internal constructor added for Dependency Client
        /// </summary>
        /// <param name="sheet"></param>
        /// <param name="oidRoadmap"></param>
        internal Sheet(Interop.RAD2D.Sheet sheet, string oidRoadmap)
        {
            // Both arguments must be non-null; a null roadmap also raises ArgumentNullException,
            // and in both cases the exception names "sheet".
            if (sheet == null || oidRoadmap == null)
                throw new ArgumentNullException("sheet");
            m_oComRadSheet = sheet;
            // The roadmap is stored only here, and the AttributeSets getter is the only member
            // that uses it.
            this.m_sOIDRoadmap = oidRoadmap;
        }

        /// <summary>
        /// The finalizer runs Dispose(false), which skips the cached collection wrappers but still
        /// releases the view filter set, the cache item and the COM sheet. Dispose() suppresses it;
        /// Delete does not, but then m_bDisposed makes this call do nothing.
        /// </summary>
        ~Sheet()
        {
            Dispose(false);
        }

        #endregion Constructor/Destructor

        #region Private Functions

     
        /// <summary>
        /// The single gate to the COM sheet. Reading it either returns the live reference or
        /// throws, so callers never get null from it.
        /// </summary>
        private Interop.RAD2D.Sheet ComRadObject
        {
            get
            {
                if (this.m_oComRadSheet == null)
                {

                    // Raised for any use after Dispose or Delete. Inside most members this
                    // exception is caught and handed to HandleRADError like a COM failure.
                    throw new Exceptions.Rad2dStalePointerException("The underlying COM Sheet object is invalid/stale.");

                }
                return m_oComRadSheet;
            }
        }

        /// <summary>
        /// Reads the COM Key string once and parses it as an integer, for example a Key of "42" is
        /// stored as 42 and returned on later reads without a COM call. Zero doubles as the "not
        /// yet read" marker, so a Key of "0" is fetched and parsed again on every access.
        /// </summary>
        private int ComPersistKey
        {
            get
            {
                if (m_iComPersistKey == 0)
                {
                    string sKey = null;

                    try
                    {
                        // Any failure while reading Key, including a stale sheet, is turned into
                        // RAD2dNullReturned, so callers see a single exception type here.
                        sKey = ComRadObject.Key;
                    }
                    catch
                    {
                        throw new Exceptions.RAD2dNullReturned("Could not get PersistKey from Com Object", m_log);
                    }

                    // A Key that is not a whole number in Int32 range, such as "A1" or
                    // "3000000000", fails TryParse and throws. TryParse writes 0 into the field on
                    // failure, so the next access tries again.
                    if (!int.TryParse(sKey, out m_iComPersistKey))
                    {
                        throw new Exceptions.RAD2dNullReturned("Could not get PersistKey from Com Object", m_log);
                    }
                }
                return m_iComPersistKey;
            }
        }

        #endregion

        #region Base Overrides
        /// <summary>
        /// Hands the raw COM sheet to the base class; it goes through ComRadObject, so it throws
        /// after disposal.
        /// </summary>
        internal override object ComfromNet()
        {
            return ComRadObject;
        }
        #endregion Base Overrides

        #region Properties

        /// <summary>
        ///  The Cache Item
        /// </summary>
        internal CacheItem CacheItem
        {
            // Returns whatever the owner assigned, including null. Callers that cast it to
            // SheetCacheItem fail on a null or differently typed value, and those failures land in
            // their catch blocks.
            get
            {
                return (CacheItem)m_oCacheItem;
            }
            set
            {
                m_oCacheItem = value;
            }
        }


        #endregion Properties
        #region Internal Functions
        /// <summary>
        /// gets the COM sheet 
        /// </summary>
        /// <returns>
        /// the Com sheet
        /// </returns>
        internal Interop.RAD2D.Sheet GetComSheet()
        {
            // Goes through ComRadObject, so it throws Rad2dStalePointerException after Dispose.
            // The Background setter and Type rely on this to reach another or this sheet's COM
            // object.
            return this.ComRadObject;
        }
        /// <summary>
        /// Wraps Objects owned by sheet
        /// </summary>
        /// <param name="interopObject"></param>
        /// <param name="objectType"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        internal object WrapSheetOwnedObject(object interopObject, ObjectType objectType, string key)
        {
            // Wraps an object owned by this sheet through the sheet's SheetCacheItem under the
            // caller's key; the remaining arguments are passed as fixed values. If CacheItem is
            // null the call fails inside the try and the failure goes to HandleRADError, after
            // which null is returned if that handler returns.
            object oWrappedObject = null;
            SheetCacheItem sheetCacheItem = null;
            try
            {
                sheetCacheItem = (SheetCacheItem)this.CacheItem;
                oWrappedObject = sheetCacheItem.GetWrappedObject(interopObject, objectType, key, true, null, 0);
            }
            catch (Exception e)
            {
                // Any error from the cast or from GetWrappedObject is reported here; the method
                // itself never throws beyond what HandleRADError does.
                HandleRADError(e, "Error in  Sheet.WrapSheetOwnedObject.");
            }
            return oWrappedObject;
        }

        protected internal string OIDRoadmap
        {
            // Null unless the sheet was built with the two-argument constructor.
            get { return m_sOIDRoadmap; }
        }

        #endregion
        #region Public Functions

        /// <summary>
        /// Returns a collection of all dependencies under a sheet.
        /// </summary>
        public DependencyObjects AllDependencyObjects
        {
            // Unlike the other getters, this one does not use HandleRADError: every exception,
            // including its own null check, is logged with LogException and then thrown again, so
            // a caller always receives it.
            get
            {
                Interop.RAD2D.DependencyObjects oDependencyObj = null;
                DependencyObjects oReturnObject = null;
                long lKey = 0;
                SheetCacheItem sheetCacheItem = null;

                if (m_bIsLogging)
                {
                    this.m_log.LogFunctionStart("Sheet.AllDependencyObjects", this, 1);
                }
                try
                {
                    // A fresh system id is generated on every read and passed as a string key, so
                    // each read registers a separate wrapper with the sheet cache item.
                    lKey = CacheItem.GenerateUniqueSystemId();
                    sheetCacheItem = (SheetCacheItem)this.CacheItem;
                    // The COM collection is fetched after the cache item is cast, so a null or
                    // wrong CacheItem fails before any COM call is made.
                    oDependencyObj = this.ComRadObject.AllDependencyObjects;

                    // The COM collection, its type tag and the generated key are handed to the
                    // cache item, which returns the wrapper; the flag passed here is false, where
                    // the locate methods pass true.
                    oReturnObject = (DependencyObjects)sheetCacheItem.GetWrappedObject(oDependencyObj, ObjectType.igDependencyObjects, lKey.ToString(), false, null, 0);

                    // A null result from the cache item becomes Rad2dInvalidComObject, which the
                    // catch below logs and rethrows like any other failure.
                    if (oReturnObject == null)
                        throw new Exceptions.Rad2dInvalidComObject("Could not return a valid DependencyObjects.", m_log);
                }
                catch (Exception ex)
                {
                    m_log.LogException("Error in getting Sheet.AllDependencyObjects value." + ex.ToString());
                    throw ex;
                }

                if (m_bIsLogging)
                {
                    // The generic LogParameter overload is used with DrawingObjectBase as the type
                    // argument for this return value.
                    m_log.LogParameter<DrawingObjectBase>("Return", oReturnObject);
                    this.m_log.LogFunctionEnd("Sheet.AllDependencyObjects");
                }
                return oReturnObject;
            }
        }

        /// <summary>
        /// This method Activates a sheet.
        /// </summary>
        public void Activate()
        {
            // Activation takes no parameters, so only the start and end entries are logged.
            if (this.m_bIsLogging) { this.m_log.LogFunctionStart("Sheet.Activate", this, 0); }
            try
            {
                // Reads the document's active section and this sheet's section, comparing them by
                // name. The section is activated only when the names differ; then the sheet itself
                // is activated. Each of Document, ActiveSection and Section is a separate COM
                // round trip.
                if (this.Document.ActiveSection.Name != this.Section.Name)
                    this.Section.Activate();
                this.ComRadObject.Activate();
            }
            catch (Exception e)
            {
                // If either activation fails, the error goes to HandleRADError and the end entry
                // below is still written if that handler returns.
                HandleRADError(e, "Error in Sheet.Activate.");
            }
            if (this.m_bIsLogging) { this.m_log.LogFunctionEnd("Sheet.Activate"); }
        }

        /// <summary>
        /// This method adds the specified objects to a sheet.
        /// </summary>
        /// <param name="fromDocument">Document from which the document objects is to be copied. </param>
        /// <param name="oObjects">Reference to the array containing document objects to be added to a sheet.   </param>
        /// <param name="OutputObjects">Reference to an array containing RADObject references representing the newly added objects corresponding to each input object identifier.</param>
        public void AddDocumentObjects(Document fromDocument, Collection<DrawingObjectBase> oObjects, out Collection<RADObject> OutputObjects)
        {
          
            // The out collection starts null, so if anything fails and HandleRADError returns, the
            // caller receives null rather than a partial collection.
            OutputObjects = null;

            //Converting DrawingObjects to Array of DO Object

            try
            {
                // Logging, parameter reading and every conversion below sit inside the try, so a
                // null fromDocument or oObjects surfaces as an exception passed to HandleRADError.
                if (m_bIsLogging)
                {
                    this.m_log.LogFunctionStart("Sheet.Activate", this, 3);
                    m_log.LogParameter("In", fromDocument);
                    m_log.LogParameter("In", oObjects);
                }

                int iIndex = 0;
                int OutCount = 0;
                // The input array is sized from the collection, so its length always equals the
                // count passed to COM. For example, three drawing objects give a three-slot array
                // filled in collection order.
                object[] oObjectsArray = new object[oObjects.Count];
                // An empty DO array is created only so that it can be boxed for the by-ref output
                // parameter; COM replaces it with the array of added objects.
                Interop.RAD2D.DO[] OutputObjectsDO = new Interop.RAD2D.DO[0];
                object[] OutputRADObjectsArray = new object[0];

                foreach (DrawingObjectBase oDrawingObject in oObjects)
                {
                    // Each slot receives the element's underlying COM object in collection order,
                    // so output positions can be matched to input positions.
                    oObjectsArray[iIndex++] = oDrawingObject.ComRadObject;
                }

                // The by-ref output parameter is typed object, so the empty array is boxed here
                // and read back after the call.
                object oOutputObjectsDO = OutputObjectsDO;
                Interop.RAD2D.Document oNativeDocument = null;
                // Objects are copied from the COM document behind fromDocument;
                // GetInternalComDocument supplies that document.
                oNativeDocument = fromDocument.GetInternalComDocument();

                //Function called
                this.ComRadObject.AddDocumentObjects(oNativeDocument,oObjects.Count,oObjectsArray, ref OutCount, ref oOutputObjectsDO);
                // The returned value is cast to object[]; if COM hands back another array type the
                // cast throws. OutCount is filled by COM but not read: the loop walks the returned
                // array, so its length decides the output count.
                OutputRADObjectsArray = (object[])oOutputObjectsDO;

                OutputObjects = new Collection<RADObject>();
               
                foreach (object o in OutputRADObjectsArray)
                {
                    Valnovex.RAD2D.RADObject oOutputObject;
                    
                    // Each new COM object is wrapped through the application-wide
                    // WrapperCacheManager and cast to RADObject, so an element that does not wrap
                    // to a RADObject fails the whole call.
                    oOutputObject = (RADObject)ApplicationStarter.WrapperCacheManager.GetWrappedObject(o);
                    OutputObjects.Add(oOutputObject);
                }


                if (OutputObjects == null)
                {
                    throw new Valnovex.RAD2D.Exceptions.RAD2dNullReturned("Could not return a valid DrawingBase object.", m_log);
                }
                
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in Sheet.AddDocumnetObjects.");

            }

            if (m_bIsLogging)
            {
                // The returned collection is logged even when it is still null after a handled
                // failure.
                m_log.LogParameter("Return", OutputObjects);
                m_log.LogFunctionEnd("Sheet.AddDocumnetObjects");

            }
        }


        /// <summary>
        /// This property gets the current top level application to which the current object belongs, if any. 
        /// This allows an object located deeply in the hierarchy to reference the top-level root object. 
        /// While this property is available on all child members, it has no meaning for the Book, Sheet, Section, or Document objects.
        /// </summary>
        public WrapperApplication Application
        {
            // The application wrapper is fetched on every read, not cached on the sheet.
            get
            {
                object oAppObject = null;
                WrapperApplication oApp = null;

                if (m_bIsLogging)
                {
                    this.m_log.LogFunctionStart("Sheet.Application", this, 1);
                }
                try
                {
                    // The raw COM application is wrapped through the WrapperCacheManager and cast
                    // to WrapperApplication; a null result becomes RAD2dNullReturned and is sent
                    // to HandleRADError.
                    oAppObject = this.ComRadObject.Application;

                    oApp = (WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oAppObject);


                    if (oApp == null)
                        throw new Exceptions.RAD2dNullReturned("Could not return a valid WrapperApplication object.", m_log);

                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting Sheet.Application value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oApp);
                    m_log.LogFunctionEnd("Sheet.Application");
                }
                // Null when anything above failed and HandleRADError returned.
                return oApp;
            }
        }

        /// <summary>
        /// This method gets the Arcs2d object 
        /// </summary>
        public Arcs2d Arcs2d
        {
            get
            {


                if (m_bIsLogging)
                {
                    this.m_log.LogFunctionStart("Sheet.Arcs2d", this, 1);
                }
                try
                {
                    // The COM Arcs2d collection is fetched and wrapped only on the first read;
                    // later reads return the same wrapper without touching COM until Dispose(true)
                    // clears the field. A null COM collection is passed to the wrapper constructor
                    // unchecked.
                    if (m_oArcs2d == null)
                    {
                        Interop.RAD2D.Arcs2d o2dArcs = null;
                        o2dArcs = this.ComRadObject.Arcs2d;
                        m_oArcs2d = new Arcs2d(o2dArcs);

                        if (m_oArcs2d == null)
                        {
                            throw new Exceptions.RAD2dNullReturned("Could not return a Arcs2d object.", m_log);
                        }
                    }

                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting Sheet.Arcs2d value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", m_oArcs2d);
                    m_log.LogFunctionEnd("Sheet.Arcs2d");
                }
                // Returns the cached wrapper; if the first read failed and HandleRADError
                // returned, the field stays null and the next read tries again.
                return m_oArcs2d;
            }
        }
        /// <summary>
        /// This method gets the AttributeSets object
        /// </summary>
        public override AttributeSets AttributeSets
        {
            get
            {
                // A new AttributeSets object is built on every read; nothing is cached.
                AttributeSets oAttributeSets = null;
                Interop.RAD2D.AttributeSets o2dAttributeSets = null;

                if (m_bIsLogging)
                {
                    this.m_log.LogFunctionStart("Sheet.AttributeSets", this, 1);
                }
                try
                {
                    o2dAttributeSets = this.ComRadObject.AttributeSets;
                    // The wrapper is built from the sheet's OID roadmap, its numeric persist key,
                    // its document and the sheet type tag. ComPersistKey throws for a non-numeric
                    // Key, and Document makes its own COM call and log entries, so one read can
                    // issue several COM calls.
                    oAttributeSets = new AttributeSets(this.OIDRoadmap, this.ComPersistKey, this.Document, (Interop.RAD2D.ObjectType)ObjectType.igSheet);

                    if (oAttributeSets == null)
                        throw new Exceptions.RAD2dNullReturned("Could not return a valid AttributeSets object.", m_log);

                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in Sheet.AddFlyout.");
                }

                if (m_bIsLogging)
                {
                    this.m_log.LogParameter("Return", oAttributeSets);
                    this.m_log.LogFunctionEnd("Sheet.AttributeSets");
                }
                // Null when building the wrapper failed and HandleRADError returned.
                return oAttributeSets;
            }
        }



        /// <summary>
        /// This property gets/sets the Background sheet of the current sheet.
        /// </summary>
        public Sheet Background
        {
            get
            {
                Sheet oBackGround = null;
                Interop.RAD2D.Sheet oComSheet = null;

                if (m_bIsLogging)
                {
                    this.m_log.LogFunctionStart("Sheet.Background", this, 1);
                }
                try
                {
                    // A null background from COM means the sheet has none, and the getter then
                    // returns null without any error; otherwise the COM sheet is wrapped through
                    // the WrapperCacheManager.
                    oComSheet = this.ComRadObject.Background;
                    if (oComSheet != null)
                        oBackGround = (Sheet)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComSheet);
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting Sheet.Background value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oBackGround);
                    m_log.LogFunctionEnd("Sheet.Background");
                }
                return oBackGround;
            }
            set
            {
                Sheet o2dObject = null;
                Interop.RAD2D.Sheet o2dInterpOpSheet = null;

                if (m_bIsLogging)
                {
                    this.m_log.LogFunctionStart("Sheet.Background", this, 1);
                    m_log.LogParameter("In", "System.String", value == null ? null : value.ToString());
                }
                try
                {
                    o2dObject = (Sheet)value;
                    // The background must be a live wrapper: GetComSheet throws if that sheet has
                    // been disposed, and a null value fails here, inside the try, so the error
                    // reaches HandleRADError.
                    o2dInterpOpSheet = o2dObject.GetComSheet();
                    // The COM sheet is assigned by reference; this wrapper does not take ownership
                    // of it, and the other wrapper still releases it on its own Dispose.
                    this.ComRadObject.Background = (Interop.RAD2D.Sheet)o2dInterpOpSheet;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in setting Sheet.Background value.");
                }

                if (m_bIsLogging)
                {
                    this.m_log.LogFunctionEnd("Sheet.Background");
                }
            }
        }

        /// <summary>
        /// This property indicates whether the Boolean property ca be set to value True to make the background visible, or value False to make the background invisible.
        /// </summary>
        public bool BackgroundVisible
        {
            get
            {
                bool bReturnValue = false;

                if (m_bIsLogging)
                {
                    this.m_log.LogFunctionStart("Sheet.BackgroundVisible", this, 1);
                }
                try
                {
                    // The COM value is cast to bool; a failed read leaves false, so false is also
                    // what a caller gets after a handled error.
                    bReturnValue = (bool)this.ComRadObject.BackgroundVisible;

                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting Sheet.BackgroundVisible value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", bReturnValue.ToString());
                    this.m_log.LogFunctionEnd("Sheet.BackgroundVisible");
                }
                return bReturnValue;
            }
            set
            {
                if (m_bIsLogging)
                {
                    this.m_log.LogFunctionStart("Sheet.BackgroundVisible", this, 1);
                    m_log.LogParameter("In", "System.String", value.ToString());
                }
                try
                {
                    // The flag is passed straight to COM; nothing is cached, so the getter always
                    // reads the current COM value.
                    this.ComRadObject.BackgroundVisible = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in setting Sheet.BackgroundVisible value.");
                }

                if (m_bIsLogging)
                {
                    this.m_log.LogFunctionEnd("Sheet.BackgroundVisible");
                }
            }
        }

        /// <summary>
        /// This method gets the Balloons object associated with corresponding sheet if any.    
        /// </summary> 
        public Balloons Balloons
        {
            get
            {
                

                if (m_bIsLogging)
                {
                    this.m_log.LogFunctionStart("Sheet.Balloons", this, 1);
                }
                try
                {
                    // Same lazy pattern as Arcs2d: the Balloons wrapper is created from the COM
                    // collection once and reused until Dispose(true).
                    if (m_oBalloons == null)
                    {
                        Interop.RAD2D.Balloons o2dBalloons = null;
                        o2dBalloons = this.ComRadObject.Balloons;
                        m_oBalloons = new Balloons(o2dBalloons);

                        if (m_oBalloons == null)
                        {
                            throw new Exceptions.RAD2dNullReturned("Could not return a valid Balloons object.", m_log);
                        }
                    }
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting Sheet.Balloons value.");
                }

                if (m_bIsLogging)
                {
                    this.m_log.LogParameter("Return", m_oBalloons);
                    this.m_log.LogFunctionEnd("Sheet.Balloons");
                }
                // Null only if the first creation failed and HandleRADError returned; the next
                // read then retries.
                return m_oBalloons;
            }
        }

        /// <summary>
        /// This method gets the Boundaries2d object associated with corresponding sheet. 
        /// </summary>
        public Boundaries2d Boundaries2d
        {
            get
            {
                if (m_bIsLogging)
                {
                    this.m_log.LogFunctionStart("Sheet.Boundaries2d", this, 1);
                }
                try
                {
                    // The Boundaries2d wrapper is created on first read and reused; Dispose(true)
                    // disposes it and sets the field back to null.
                    if (m_oBoundaries2d == null)
                    {
                        Interop.RAD2D.Boundaries2d o2dBoundaries = null;
                        o2dBoundaries = this.ComRadObject.Boundaries2d;
                        m_oBoundaries2d = new Boundaries2d(o2dBoundaries);

                        if (m_oBoundaries2d == null)
                        {
                            throw new Exceptions.RAD2dNullReturned("Could not return a valid Boundaries2d object.", m_log);
                        }
                    }
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting Sheet.Boundaries2d value.");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", m_oBoundaries2d);
                    m_log.LogFunctionEnd("Sheet.Boundaries2d");
                }
                // The same instance is returned on every read after the first, so callers share
                // one Boundaries2d wrapper.
                return m_oBoundaries2d;
            }
        }

        /// <summary>
        /// This method gets the BSplineCurves2d object associated with corresponding sheet.      
        /// </summary>  
        public BSplineCurves2d BSplineCurves2d
        {
            get
            {
                

                if (m_bIsLogging)
                {
                    this.m_log.LogFunctionStart("Sheet.BSplineCurves2d", this, 1);
                }
                try
                {
                    // The field name differs in spelling from the property but holds the
                    // BSplineCurves2d wrapper, created once from the COM collection.
                    if (m_oBSPlinesCurves2d == null)
                    {
                        Interop.RAD2D.BSplineCurves2d o2dBSPlines = null;
                        o2dBSPlines = this.ComRadObject.BSplineCurves2d;
                        m_oBSPlinesCurves2d = new BSplineCurves2d(o2dBSPlines);

                        if (m_oBSPlinesCurves2d == null)
                        {
                            throw new Exceptions.RAD2dNullReturned("Could not return a valid BSPlinesCurves2d object.", m_log);
                        }
                    }
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting Sheet.BSplineCurves2d value.");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", m_oBSPlinesCurves2d);
                    m_log.LogFunctionEnd("Sheet.BSplineCurves2d");
                }
                // After Dispose the field is null again and ComRadObject is null, so a later read
                // fails with the stale-pointer exception instead of rebuilding.
                return m_oBSPlinesCurves2d;
            }
        }

        /// <summary>
        /// This method gets the Circles object associated with corresponding sheet.         
        /// </summary>   
        public Circles2d Circles2d
        {
            get
            {
                

                if (m_bIsLogging)
                {
                    this.m_log.LogFunctionStart("Sheet.Circles2d", this, 1);
                }
                try
                {
                    // The Circles2d wrapper is built from the COM collection on the first read
                    // only.
                    if (m_oCircles2d == null)
                    {
                        Interop.RAD2D.Circles2d o2dCircles = null;
                        o2dCircles = this.ComRadObject.Circles2d;
                        m_oCircles2d = new Circles2d(o2dCircles);

                        if (m_oCircles2d == null)
                        {
                            throw new Exceptions.RAD2dNullReturned("Could not return a valid Circles2d object.", m_log);
                        }
                    }
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting Sheet.Circles2d value.");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", this.m_oCircles2d);
                    this.m_log.LogFunctionEnd("Sheet.Circles2d");
                }
                // Shared wrapper instance; disposing it elsewhere would leave this field pointing
                // at a disposed object until the sheet itself is disposed.
                return m_oCircles2d;
            }
        }

        /// <summary>
        /// This method gets the ComplexString2d object for the current sheet.      
        /// </summary>
        public ComplexStrings2d ComplexStrings2d
        {
            get
            {
                

                if (m_bIsLogging)
                {
                    this.m_log.LogFunctionStart("Sheet.ComplexStrings2d", this, 1);
                }
                try
                {
                    // The ComplexStrings2d wrapper is built on the first read and kept.
                    if (m_oComplexStrings2d == null)
                    {
                        Interop.RAD2D.ComplexStrings2d o2dComplexString = null;
                        o2dComplexString = this.ComRadObject.ComplexStrings2d;
                        m_oComplexStrings2d = new ComplexStrings2d(o2dComplexString);

                        if (m_oComplexStrings2d == null)
                        {
                            throw new Exceptions.RAD2dNullReturned("Could not return a valid ComplexStrings2d object.", m_log);
                        }
                    }
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting Sheet.ComplexStrings2d value.");
                }
                if (m_bIsLogging)
                {
                    this.m_log.LogParameter("Return", m_oComplexStrings2d);
                    this.m_log.LogFunctionEnd("Sheet.ComplexStrings2d");
                }
                // Returns the cached ComplexStrings2d wrapper, or null after a first read that
                // failed and whose error HandleRADError did not rethrow.
                return m_oComplexStrings2d;
            }
        }

        /// <summary>
        /// This method gets the Curves2d object associated with corresponding sheet.
        /// </summary>
        public Curves2d Curves2d
        {
            get
            {
                

                if (m_bIsLogging)
                {
                    this.m_log.LogFunctionStart("Sheet.Curves2d", this, 1);
                }
                try
                {
                    // The Curves2d wrapper is built from the COM collection on the first read and
                    // reused afterwards.
                    if (m_oCurves2d == null)
                    {
                        Interop.RAD2D.Curves2d o2dCurves = null;
                        o2dCurves = this.ComRadObject.Curves2d;
                        m_oCurves2d = new Curves2d(o2dCurves);

                        if (m_oCurves2d == null)
                        {
                            throw new Exceptions.RAD2dNullReturned("Could not return a valid Curves2d object.", m_log);
                        }
                    }
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting Sheet.Curves2d value.");
                }
                if (m_bIsLogging)
                {
                    this.m_log.LogParameter("Return", m_oCurves2d);
                    this.m_log.LogFunctionEnd("Sheet.Curves2d");
                }
                // Returns the cached Curves2d wrapper, which Dispose(true) disposes together with
                // the other collections.
                return m_oCurves2d;
            }
        }

        /// <summary>
        /// This method creates a user defined symbol, using the specified objects as the symbol definition.
        /// </summary>
        /// <param name="ObjectCollection"></param>
        /// <param name="dblxOrigin"></param>
        /// <param name="dblyOrigin"></param>
        /// <param name="strSymbolPath"></param>
        /// <param name="blnHandleSymbolLayer"></param>
        public void CreateSymbolDefinition(global::System.Collections.ObjectModel.Collection<DrawingObjectBase> ObjectCollection, double dblxOrigin, double dblyOrigin, string strSymbolPath, bool blnHandleSymbolLayer)

        {
            int iObjectCount = 0;

            // The array is sized from ObjectCollection.Count before logging and before the try
            // block, and every slot is filled in the loop below.
            object[] ObjectsArrayDrawingObject = new object[ObjectCollection.Count];

            // Five parameters are logged: the collection, both origin coordinates, the symbol path
            // and the layer flag.
            if (m_bIsLogging)
            {
                this.m_log.LogFunctionStart("Sheet.CreateSymbolDefinition", this, 5);
                m_log.LogParameter("In", ObjectCollection);

                this.m_log.LogParameter("In", "System.Double", dblxOrigin.ToString());
                this.m_log.LogParameter("In", "System.Double", dblyOrigin.ToString());
                this.m_log.LogParameter("In", "System.String", strSymbolPath);
                this.m_log.LogParameter("In", "System.Boolean", blnHandleSymbolLayer.ToString());
            }
            try
            {
                foreach (DrawingObjectBase oDrawingObjectBase in ObjectCollection)
                {
                    // Each element contributes its COM object in collection order; the count
                    // passed to COM equals the array length, for example 4 objects give a count of
                    // 4.
                    ObjectsArrayDrawingObject[iObjectCount++] = oDrawingObjectBase.ComRadObject;
                }
                
                // The origin coordinates, symbol path and layer flag are passed to COM unchanged;
                // this wrapper does no validation of the path.
                this.ComRadObject.CreateSymbolDefinition((int)ObjectCollection.Count, ObjectsArrayDrawingObject, dblxOrigin, dblyOrigin, strSymbolPath, blnHandleSymbolLayer);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in Sheet.CreateSymbolDefinition.");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Sheet.CreateSymbolDefinition");
            }
            // Nothing is returned; success is signalled only by the absence of an exception or
            // handled error.
            return;
        }


        /// <summary>
        /// Reading this internal property has a side effect: the first read asks COM to create a
        /// view filter set, passing null and receiving the set by reference straight into
        /// m_oComViewFilterSet.
        /// </summary>
        internal Interop.RAD2D.ViewFilterSet CreateViewFilterSet
        {
            get
            {
                if (m_bIsLogging)
                {
                    this.m_log.LogFunctionStart("Sheet.CreateViewFilterSet", this, 0);
                }
                try
                {
                    // Later reads return the cached COM set without another COM call; Dispose
                    // releases it with FinalReleaseComObject.
                    if (m_oComViewFilterSet == null)
                    {
                        this.ComRadObject.CreateViewFilterSet(null, ref this.m_oComViewFilterSet);
                        
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in Sheet.CreateViewFilterSet.");
                }

                if (m_bIsLogging)
                {
                    this.m_log.LogFunctionEnd("Sheet.CreateViewFilterSet");
                }
                // Returns the raw COM interface, not a wrapper, so callers must not release it
                // themselves while this sheet still holds it.
                return m_oComViewFilterSet;
            }
        }


        /// <summary>
        /// This method deletes the current Sheet.
        /// </summary>
        public void Delete()
        {
            if (m_bIsLogging)
            {
                this.m_log.LogFunctionStart("Sheet.Delete", this, 0);
            }
            try
            {
                // The COM sheet is deleted first, then Dispose(true) releases every cached wrapper
                // and the COM reference. If the COM delete throws, Dispose is skipped and the
                // wrapper stays usable.
                this.ComRadObject.Delete();
                // The finalizer is not suppressed here, but m_bDisposed turns its later
                // Dispose(false) call into a no-op. After this line every member that reads
                // ComRadObject throws the stale-pointer exception.
                this.Dispose(true);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in Sheet.Delete.");
            }


            if (m_bIsLogging)
            {
                this.m_log.LogFunctionEnd("Sheet.Delete");
            }
        }

        /// <summary>
        /// This method gets the Dimensions object associated with the corresponding sheet.     
        /// </summary>
        public Dimensions Dimensions
        {
            get
            {
                

                if (m_bIsLogging)
                {
                    this.m_log.LogFunctionStart("Sheet.Dimensions", this, 1);
                }
                try
                {
                    // The Dimensions wrapper is created once from the COM collection and reused
                    // until Dispose(true).
                    if (m_oDimensions == null)
                    {
                        Interop.RAD2D.Dimensions o2dDimensions = null;
                        o2dDimensions = this.ComRadObject.Dimensions;
                        m_oDimensions = new Dimensions(o2dDimensions);

                        if (m_oDimensions == null)
                        {
                            throw new Exceptions.RAD2dNullReturned("Could not return a valid Dimensions object.", m_log);
                        }
                    }
                }
                catch (Exception ex)
                {
                        HandleRADError(ex, "Error in getting Sheet.Dimensions value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", m_oDimensions);
                    this.m_log.LogFunctionEnd("Sheet.Dimensions");
                }
                // Returns the shared Dimensions wrapper, or null after a handled failure on its
                // first read.
                return m_oDimensions;
            }
        }

        /// <summary>
        /// This method returns a reference to the Document object representing the document of the current object.     
        /// </summary>  
        public Document Document
        {
            get
            {
                // The document wrapper is fetched on every read; Activate and AttributeSets each
                // call this getter.
                Document oDocument = null;
                Interop.RAD2D.Document o2dDocument = null;

                if (m_bIsLogging)
                {
                    this.m_log.LogFunctionStart("Sheet.Document", this, 1);
                }
                try
                {
                    o2dDocument = this.ComRadObject.Document;

                    // The COM document is wrapped through the WrapperCacheManager and cast to
                    // Document; a null result becomes RAD2dNullReturned.
                    oDocument = (Document)ApplicationStarter.WrapperCacheManager.GetWrappedObject(o2dDocument);


                    if (oDocument == null)
                        throw new Exceptions.RAD2dNullReturned("Could not return a valid Document object.", m_log);

                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting Sheet.Document value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oDocument);
                    this.m_log.LogFunctionEnd("Sheet.Document");
                }
                return oDocument;
            }
        }

        /// <summary>
        /// This method gets the DrawingObjects associated with current Sheets. 
        /// </summary> 
        public DrawingObjects DrawingObjects
        {
            get
            {
                Interop.RAD2D.DrawingObjects o2dDrawingObjects;
                DrawingObjects oDrawingObjects = null;
                if (m_bIsLogging)
                {
                    this.m_log.LogFunctionStart("Sheet.DrawingObjects", this, 1);
                }
                try
                {
                    // A new wrapper is built when none was created yet or the previous one was
                    // collected; as long as a caller holds the returned object it stays reachable
                    // and is reused.
                    if (this.m_oDrawingObjects != null)
                        oDrawingObjects = (DrawingObjects)this.m_oDrawingObjects.Target;
                    if (oDrawingObjects == null)
                    {
                        o2dDrawingObjects = this.ComRadObject.DrawingObjects;
                        // Unlike the other collection getters, a null COM collection is rejected
                        // here with RAD2dComFailure instead of being wrapped.
                        if (o2dDrawingObjects == null)
                        {
                            throw new Exceptions.RAD2dComFailure("Failed to get the ComObject.", m_log);
                        }

                        // Only a weak reference to the new wrapper is stored, so the sheet does
                        // not keep it alive.
                        oDrawingObjects = new DrawingObjects(o2dDrawingObjects);
                        this.m_oDrawingObjects = new WeakReference(oDrawingObjects);
                    }
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting Sheet.DrawingObjects value.");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", (object)oDrawingObjects);
                    this.m_log.LogFunctionEnd("Sheet.DrawingObjects");
                }
                // The local reference is returned; the caller's reference is what keeps the
                // wrapper alive after this point.
                return oDrawingObjects;
            }
        }

        /// <summary>
        /// This method gets the Ellipses2d object associated with corresponding sheet.
        /// </summary>
        public Ellipses2d Ellipses2d
        {
            get
            {
                

                if (m_bIsLogging)
                {
                    this.m_log.LogFunctionStart("Sheet.Ellipses2d", this, 1);
                }
                try
                {
                    // The Ellipses2d wrapper is created on the first read only.
                    if (m_oEllipses2d == null)
                    {
                        Interop.RAD2D.Ellipses2d o2dEllipses = null;
                        o2dEllipses = this.ComRadObject.Ellipses2d;
                        m_oEllipses2d = new Ellipses2d(o2dEllipses);

                        if (m_oEllipses2d == null)
                        {
                            throw new Exceptions.RAD2dNullReturned("Could not return a valid Ellipses2d object.", m_log);
                        }
                    }
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting Sheet.Ellipses2d value.");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", m_oEllipses2d);
                    this.m_log.LogFunctionEnd("Sheet.Ellipses2d");
                }
                // Returns the cached Ellipses2d wrapper, disposed and cleared by Dispose(true).
                return m_oEllipses2d;
            }
        }

        /// <summary>
        /// This method gets the EllipticalArcs2d object for the current sheet.
        /// </summary>
        public EllipticalArcs2d EllipticalArcs2d
        {
            get
            {
                

                if (m_bIsLogging)
                {
                    this.m_log.LogFunctionStart("Sheet.EllipticalArcs2d", this, 1);
                }
                try
                {
                    // The EllipticalArcs2d wrapper is created on the first read and kept.
                    if (m_oEllipticalArcs2d == null)
                    {
                        Interop.RAD2D.EllipticalArcs2d o2dEllipticalArcs2d = null;
                        o2dEllipticalArcs2d = this.ComRadObject.EllipticalArcs2d;
                        m_oEllipticalArcs2d = new EllipticalArcs2d(o2dEllipticalArcs2d);

                        if (m_oEllipticalArcs2d == null)
                        {
                            throw new Exceptions.RAD2dNullReturned("Could not return a valid EllipticalArcs2d object.", m_log);
                        }
                    }
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting Sheet.EllipticalArcs2d value.");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", m_oEllipticalArcs2d);
                    this.m_log.LogFunctionEnd("Sheet.EllipticalArcs2d");
                }
                // Returns the cached EllipticalArcs2d wrapper, or null after a handled failure on
                // the first read.
                return m_oEllipticalArcs2d;
            }
        }

        /// <summary>
        /// This method Locates objects within a REctangular fence.        
        /// </summary>
        /// <param name="X1">X-coordinate of the lower left corner of the fence. </param>  
        /// <param name="Y1">Y-coordinate of the lower left corner of the fence.</param>
        /// <param name="X2">X-coordinate of the upper right corner of the fence</param>
        /// <param name="Y2">Y-coordinate of the upper right corner of the fence.</param>
        /// <param name="InsideOnly">Value that specifies if only graphics within the fence, or graphics within the fence and graphics that overlap the boundaries of the fence should be located. A TRUE value specifies that only the graphics within the fence are to be located. A FALSE value specifies that graphics within the fence and graphics that overlap the boundaries of the fence are to be located. </param>
        /// <param name="LocateFilter">The LocateFilter object that specifies the criteria that an element must meet in order to be located. </param>
        /// <param name="LocateTree">The LocateTree object that contains the qualifying elements. </param>
        public void FenceLocate(double X1, double Y1, double X2, double Y2, bool InsideOnly, LocateFilter LocateFilter, out LocateTree LocateTree)
        {

            long lLocatetreePersistentKey = 0;
            // The out tree starts null so a handled failure leaves the caller with null.
            LocateTree = null;
            Interop.RAD2D.LocateTree o2dLocateTree = null;
            SheetCacheItem sheetCacheItem = null;
            if (m_bIsLogging)
            {
                this.m_log.LogFunctionStart("Sheet.FenceLocate", this, 5);
                this.m_log.LogParameter("In", "System.Double", X1.ToString());
                this.m_log.LogParameter("In", "System.Double", Y1.ToString());
                this.m_log.LogParameter("In", "System.Double", X2.ToString());
                this.m_log.LogParameter("In", "System.Double", Y2.ToString());
                this.m_log.LogParameter("In", "System.Boolean", InsideOnly.ToString());
                this.m_log.LogParameter("In", LocateFilter);
            }
            try
            {


                // The rectangle corners, inside flag and the filter's COM object go to COM, which
                // returns the locate tree by reference. A null LocateFilter fails here, inside the
                // try.
                ComRadObject.FenceLocate(X1, Y1, X2, Y2, InsideOnly, LocateFilter.ComRadObject, ref o2dLocateTree);
                // A new system id is generated after the COM call for every locate, so two
                // consecutive fence locates register two separate trees with the sheet cache item.
                lLocatetreePersistentKey = CacheItem.GenerateUniqueSystemId();
                sheetCacheItem = (SheetCacheItem)this.CacheItem;
                // The COM tree is wrapped by the sheet cache item under the generated key; the
                // same argument values are used by FenceLocateEx and Locate.
                LocateTree = (LocateTree)sheetCacheItem.GetWrappedObject(o2dLocateTree, ObjectType.igLocateTree, lLocatetreePersistentKey.ToString(), true, null, 0);

                
                // A null wrapper becomes RAD2dNullReturned, which is handed to HandleRADError by
                // the catch below.
                if (LocateTree == null)
                {
                    throw new Exceptions.RAD2dNullReturned("Could not return a valid LocateTree object.", m_log);
                }
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in Sheet.FenceLocate.");
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", LocateTree);
                this.m_log.LogFunctionEnd("Sheet.FenceLocate");
            }

            return;
        }


        /// <summary>
        /// This method Locates the graphical elements with a polygonal fence.
        /// </summary>
        /// <param name="NumPoints">Number of points in the polygonal fence </param>
        /// <param name="PointArray">Array of clockwise ordered points defining a polygonal fence. The first 2*NumPoints array elements will be referenced according to the required drawshape for COBframe fence (i.e. the x and y coordinate of the first point of the fence, followed by the x and y coordinate of the second point of the fence, and so on). </param>      
        /// <param name="InsideOnly"> Value that specifies if only graphics within the polygon, or graphics within the polygon and graphics that overlap the boundaries of the polygon should be located. A TRUE value specifies that only graphics within the polygon are to be located. A FALSE value specifies that graphics within the polygon and graphics that overlap the boundaries of the polygon are to be located.</param>
        /// <param name="LocateFilter"> A LocateFilter object that specifies the criteria that an element must meet in order to be located. </param>               
        /// <param name="LocateTree">A LocateTree object containing the qualifying elements. </param>
        public void FenceLocateEx(int NumPoints, double[] PointArray, bool InsideOnly, LocateFilter LocateFilter, out LocateTree LocateTree)
        {

            // Mirrors FenceLocate but with a polygonal fence given as a flat coordinate array.
            long lLocatetreePersistentKey = 0;
            LocateTree = null;
            Interop.RAD2D.LocateTree o2dLocateTree = null;
            SheetCacheItem sheetCacheItem = null;

            if (m_bIsLogging)
            {
                this.m_log.LogFunctionStart("Sheet.FenceLocateEx", this, 5);
                this.m_log.LogParameter("In", "System.Int32", NumPoints.ToString());

                this.m_log.LogParameter("In", PointArray);

                this.m_log.LogParameter("In", LocateFilter);
            }
            try
            {
                // The array goes by reference to COM, but PointArray is a local copy of the
                // caller's reference, so if COM replaces the array the caller never sees the new
                // one. For NumPoints 3 the fence is read from PointArray[0] through PointArray[5].
                this.ComRadObject.FenceLocateEx(NumPoints, ref PointArray, InsideOnly, LocateFilter.ComRadObject, ref o2dLocateTree);
                // As in FenceLocate, each call generates its own cache key for the resulting tree.
                lLocatetreePersistentKey = CacheItem.GenerateUniqueSystemId();
                sheetCacheItem = (SheetCacheItem)this.CacheItem;
                LocateTree = (LocateTree)sheetCacheItem.GetWrappedObject(o2dLocateTree, ObjectType.igLocateTree, lLocatetreePersistentKey.ToString(), true, null, 0);


                if (LocateTree == null)
                {
                    throw new Exceptions.RAD2dNullReturned("Could not return a valid LocateTree object.", m_log);
                }
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in Sheet.FenceLocateEx.");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", LocateTree);
                this.m_log.LogFunctionEnd("Sheet.FenceLocateEx");
            }
            return;
        }


        /// <summary>
        /// This method gets the Groups object associated with corresponding sheet.    
        /// </summary> 
        public Groups Groups
        {
            get
            {
               

                if (m_bIsLogging)
                {
                    this.m_log.LogFunctionStart("Sheet.Groups", this, 1);
                }
                try
                {
                    // The Groups wrapper is created from the COM collection on the first read
                    // only.
                    if (m_oGroups == null)
                    {
                        Interop.RAD2D.Groups o2dGroups = null;
                        o2dGroups = this.ComRadObject.Groups;
                        m_oGroups = new Groups(o2dGroups);

                        if (m_oGroups == null)
                        {
                            throw new Exceptions.RAD2dNullReturned("Could not return a valid Groups object.", m_log);
                        }
                    }
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting Sheet.Groups value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", m_oGroups);
                    this.m_log.LogFunctionEnd("Sheet.Groups");
                }
                // Returns the cached Groups wrapper, disposed and cleared by Dispose(true).
                return m_oGroups;
            }
        }

        /// <summary>
        /// This method gets the index for the current element. 
        /// </summary>
        public int Index()
        {

            // Zero is also what a caller gets after a failed read that HandleRADError did not
            // rethrow.
            int lReturnValue = 0;

            if (m_bIsLogging)
            {
                this.m_log.LogFunctionStart("Sheet::Index", this, 1);
            }
            try
            {
                // The COM property is named index in lower case; its value is cast to int. It is
                // read fresh each call, so it reflects the sheet's current position.
                lReturnValue = (int)this.ComRadObject.index;
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in getting Sheet.Index value.");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", "System.Int32", lReturnValue.ToString());
                this.m_log.LogFunctionEnd("Sheet::Index");
            }
            return lReturnValue;
        }

        /// <summary>
        /// This method determines if an attribute set is present on a specific element.
        /// </summary>
        /// <param name="sAttributeSet"></param>
        /// <returns></returns>
        public override bool IsAttributeSetPresent(string sAttributeSet)
        {
            // False is returned both when the set is absent and when the query failed and
            // HandleRADError returned.
            bool bValue = false;

            if (m_bIsLogging)
            {
                this.m_log.LogFunctionStart("Sheet.IsAttributeSetPresent", this, 2);
                m_log.LogParameter("In", "System.String", sAttributeSet);
            }
            try
            {
                // The COM property takes an argument, so it is reached through its get_ accessor
                // with the set name passed unchanged.
                bValue = this.ComRadObject.get_IsAttributeSetPresent(sAttributeSet);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in getting Sheet.IsAttributeSetPresent value.");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", "System.Boolean", bValue.ToString());
                this.m_log.LogFunctionEnd("Sheet.IsAttributeSetPresent");
            }
            return bValue;
        }

        /// <summary>
        /// This method gets the key value for the element. 
        /// </summary>
        public string Key
        {
            get
            {
                string sKeyValue = null;

                if (m_bIsLogging)
                {
                    this.m_log.LogFunctionStart("Sheet.Key", this, 1);
                }
                try
                {
                    // Returns the raw COM key string on every read; ComPersistKey reads the same
                    // property but parses and caches it as an integer.
                    sKeyValue = this.ComRadObject.Key;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting Sheet.Key value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", sKeyValue);
                    this.m_log.LogFunctionEnd("Sheet.Key");
                }
                return sKeyValue;
            }
        }

        /// <summary>
        /// This method gets the LayerGroups object associated with corresponding sheet.  
        /// </summary>  
        public LayerGroups LayerGroups
        {
            get
            {
                

                if (m_bIsLogging)
                {
                    this.m_log.LogFunctionStart("Sheet.LayerGroups", this, 1);
                }
                try
                {
                    // The LayerGroups wrapper is created from the COM collection on first read and
                    // reused.
                    if (m_oLayerGroups == null)
                    {
                        Interop.RAD2D.LayerGroups o2dLayerGroups = null;
                        o2dLayerGroups = this.ComRadObject.LayerGroups;
                        m_oLayerGroups = new LayerGroups(o2dLayerGroups);

                        if (m_oLayerGroups == null)
                        {
                            throw new Exceptions.RAD2dNullReturned("Could not return a valid LayerGroups object.", m_log);
                        }
                    }
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting Sheet.LayerGroups value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", m_oLayerGroups);
                    this.m_log.LogFunctionEnd("Sheet.LayerGroups");
                }
                // Returns the cached LayerGroups wrapper, or null after a handled failure on first
                // read.
                return m_oLayerGroups;
            }
        }

        /// <summary>
        /// This method gets the collection of the Layer objects
        /// </summary>
        public Layers Layers
        {
            get
            {
                

                if (m_bIsLogging)
                {
                    this.m_log.LogFunctionStart("Sheet.Layers", this, 1);
                }
                try
                {
                    // The Layers wrapper is created once and reused until Dispose(true).
                    if (m_oLayers == null)
                    {
                        Interop.RAD2D.Layers o2dLayers = null;
                        o2dLayers = this.ComRadObject.Layers;
                        m_oLayers = new Layers(o2dLayers);

                        if (m_oLayers == null)
                        {
                            throw new Exceptions.RAD2dNullReturned("Could not return a valid Layers object.", m_log);
                        }
                    }
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting Sheet.Layers value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", m_oLayers);
                    this.m_log.LogFunctionEnd("Sheet.Layers");
                }
                // Returns the cached Layers wrapper, shared by every caller of this sheet.
                return this.m_oLayers;
            }
        }


        /// <summary>
        /// This method gets the Leaders object associated with corresponding sheet.
        /// </summary>
        /// 
        public Leaders Leaders
        {
            get
            {
                

                if (m_bIsLogging)
                {
                    this.m_log.LogFunctionStart("Sheet.Leaders", this, 1);
                }
                try
                {
                    // The Leaders wrapper is created on the first read only.
                    if (m_oLeaders == null)
                    {
                        Interop.RAD2D.Leaders o2dLeaders = null;
                        o2dLeaders = this.ComRadObject.Leaders;
                        m_oLeaders = new Leaders(o2dLeaders);

                        if (m_oLeaders == null)
                        {
                            throw new Exceptions.RAD2dNullReturned("Could not return a valid Leaders object.", m_log);
                        }
                    }
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting Sheet.Leaders value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", m_oLeaders);
                    this.m_log.LogFunctionEnd("Sheet.Leaders");
                }
                // Returns the cached Leaders wrapper, disposed and cleared by Dispose(true).
                return m_oLeaders;
            }
        }

        /// <summary>
        /// This method gets the Lines2d object for the current sheet.       
        /// </summary>  
        public Lines2d Lines2d
        {
            get
            {
                

                if (m_bIsLogging)
                {
                    this.m_log.LogFunctionStart("Sheet.Lines2d", this, 1);
                }
                try
                {
                    // The Lines2d wrapper is created from the COM collection on first read and
                    // reused afterwards.
                    if (m_oLines2d == null)
                    {
                        Interop.RAD2D.Lines2d o2dLines2d = null;
                        o2dLines2d = this.ComRadObject.Lines2d;
                        m_oLines2d = new Lines2d(o2dLines2d);

                        if (m_oLines2d == null)
                        {
                            throw new Exceptions.RAD2dNullReturned("Could not return a valid Lines2d object.", m_log);
                        }
                    }
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting Sheet.Lines2d value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", m_oLines2d);
                    this.m_log.LogFunctionEnd("Sheet.Lines2d");
                }
                // Returns the cached Lines2d wrapper, or null after a failed first read whose
                // error HandleRADError did not rethrow.
                return m_oLines2d;
            }
        }

        /// <summary>
        ///  This method gets the LineString2d object for the current sheet.       
        /// </summary>
        public LineStrings2d LineStrings2d
        {
            get
            {
               

                if (m_bIsLogging)
                {
                    this.m_log.LogFunctionStart("Sheet.LineStrings2d", this, 1);
                }
                try
                {
                    // The LineStrings2d wrapper is created once and kept until Dispose(true).
                    if (m_oLineStrings2d == null)
                    {
                        Interop.RAD2D.LineStrings2d o2dLineStrings2d = null;
                        o2dLineStrings2d = this.ComRadObject.LineStrings2d;
                        m_oLineStrings2d = new LineStrings2d(o2dLineStrings2d);

                        if (m_oLineStrings2d == null)
                        {
                            throw new Exceptions.RAD2dNullReturned("Could not return a valid LineStrings2d object.", m_log);
                        }
                    }
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting Sheet.LineStrings2d value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", m_oLineStrings2d);
                    this.m_log.LogFunctionEnd("Sheet.LineStrings2d");
                }
                // Returns the cached LineStrings2d wrapper shared by all callers.
                return m_oLineStrings2d;
            }
        }

        /// <summary>
        /// This property gets or sets the name of the sheet. The name property can be set to any string.    
        /// </summary>
        public string Name
        {
            get
            {
                string sReturnValue = null;

                if (m_bIsLogging)
                {
                    this.m_log.LogFunctionStart("Sheet.Name", this, 1);
                }
                try
                {
                    // The name is read from COM on every call; nothing is cached, so renames made
                    // elsewhere are seen at once.
                    sReturnValue = this.ComRadObject.Name;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting Sheet.Name value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", sReturnValue);
                    this.m_log.LogFunctionEnd("Sheet.Name");
                }
                return sReturnValue;
            }
            set
            {
                if (m_bIsLogging)
                {
                    this.m_log.LogFunctionStart("Sheet.Name", this, 1);
                    m_log.LogParameter("In", "System.String", value);
                }
                try
                {
                    // The string is passed straight to COM without checks; any rejection by COM
                    // goes to HandleRADError.
                    this.ComRadObject.Name = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in setting Sheet.Name value.");
                }

                if (m_bIsLogging)
                {
                    this.m_log.LogFunctionEnd("Sheet.Name");
                }
            }
        }

        /// <summary>
        /// This method is used to paste objects from the GraphicsClipboard into the specified sheet.
        /// </summary>
        /// <param name="OutputObjects">Array of identifiers and object references of the pasted objects. </param>
        public void Paste(out Collection<RADObject> OutputObjects)
        {
            // Same scheme as AddDocumentObjects: an empty DO array and a boxed zero count are
            // passed by reference, and COM replaces both with the pasted objects and their count.
            Interop.RAD2D.DO[] OutputObjectsDO = new Interop.RAD2D.DO[0];
            int iObjectCount = 0;
            object OutputObjectsPointer = null;
            object oObjectCount = null;

            object [] object_pointerOutputObjects = null;

            // The out collection starts null so a handled failure leaves the caller with null.
            OutputObjects = null;

            if (m_bIsLogging)
            {
                this.m_log.LogFunctionStart("Sheet.Paste", this, 1);
            }
            try
            {
                OutputObjectsPointer = OutputObjectsDO;
                oObjectCount = iObjectCount;
                this.ComRadObject.Paste(ref oObjectCount, ref OutputObjectsPointer);

                // The returned value is cast to object[]; the count returned in oObjectCount is
                // not read, so the array length decides how many wrappers are produced.
                object_pointerOutputObjects = (object[])OutputObjectsPointer;


                OutputObjects = new Collection<RADObject>();

                foreach (object o in object_pointerOutputObjects)
                {
                    RADObject oOutputObject;

                    // Each pasted COM object is wrapped through the WrapperCacheManager and cast
                    // to RADObject, in the order COM returned them.
                    oOutputObject = (RADObject)ApplicationStarter.WrapperCacheManager.GetWrappedObject(o);
                    OutputObjects.Add(oOutputObject);
                }

                if (OutputObjects == null)
                {
                    throw new Exceptions.RAD2dNullReturned("Could not return a valid RADObject Collection Object.", m_log);
                }
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in Sheet.Name.");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", OutputObjects);
                this.m_log.LogFunctionEnd("Sheet.Name");
            }
            return;
        }

        /// <summary>
        /// This method is used to paste objects from the graphics clipboard into the current sheet without specifying a owner object  
        /// </summary>
        public void Paste()
        {
            // Runs the same COM paste as the overload above but discards the results, so no
            // wrappers are created for the pasted objects.
            Interop.RAD2D.DO[] OutputObjectsDO = new Interop.RAD2D.DO[0];
            int count = 0;
            object OutputObjectsPointer = null;
            object oCount = null;

            if (m_bIsLogging)
            {
                this.m_log.LogFunctionStart("Sheet.Paste", this, 1);
            }
            try
            {
                OutputObjectsPointer = OutputObjectsDO;
                oCount = count;
                // Both by-ref values are filled by COM and then dropped when the method returns.
                ComRadObject.Paste(ref oCount, ref OutputObjectsPointer);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in Sheet.Name.");
            }

            if (m_bIsLogging)
            {
                this.m_log.LogFunctionEnd("Sheet.Name");
            }
            return;
        }

        /// <summary>
        /// This method gets the parent RADObject of the current sheet.      
        /// </summary> 
        public override RADObject Parent
        {
            get
            {
                // The parent wrapper is fetched on every read, not cached.
                RADObject oCurrRADObject = null;
                object oNativeObjPaarent = null;

                if (m_bIsLogging)
                {
                    this.m_log.LogFunctionStart("Sheet.Parent", this, 1);
                }
                try
                {
                    // The COM parent, typed only as object, is wrapped through the
                    // WrapperCacheManager and cast to RADObject; a null result becomes
                    // RAD2dNullReturned.
                    oNativeObjPaarent = this.ComRadObject.Parent;

                    oCurrRADObject = (RADObject)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oNativeObjPaarent);


                    if (oCurrRADObject == null)
                        throw new Exceptions.RAD2dNullReturned("Could not return a valid Parent object.", m_log);

                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting Sheet.Parent value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oCurrRADObject);
                    this.m_log.LogFunctionEnd("Sheet.Parent");
                }
                return oCurrRADObject;
            }
        }

        /// <summary>
        /// This method gets the Point2d object for the current sheet.       
        /// </summary>
        public Points2d Points2d
        {
            get
            {
                

                if (m_bIsLogging)
                {
                    this.m_log.LogFunctionStart("Sheet.Points2d", this, 1);
                }
                try
                {
                    // The Points2d wrapper is created from the COM collection on first read only.
                    if (m_oPoints2d == null)
                    {
                        Interop.RAD2D.Points2d o2dPoints2d = null;
                        o2dPoints2d = this.ComRadObject.Points2d;
                        m_oPoints2d = new Points2d(o2dPoints2d);

                        if (m_oPoints2d == null)
                        {
                            throw new Exceptions.RAD2dNullReturned("Could not return a valid Points2d object.", m_log);
                        }
                    }
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting Sheet.Points2d value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", m_oPoints2d);
                    this.m_log.LogFunctionEnd("Sheet.Points2d");
                }
                // Returns the cached Points2d wrapper, disposed and cleared by Dispose(true).
                return m_oPoints2d;
            }
        }

        /// <summary>
        /// This method gets the Rectangle2d object for the current sheet.      
        /// </summary>
        public Rectangles2d Rectangles2d
        {
            get
            {
                

                if (m_bIsLogging)
                {
                    this.m_log.LogFunctionStart("Sheet.Rectangles2d", this, 1);
                }
                try
                {
                    // The Rectangles2d wrapper is created once and reused.
                    if (m_oRectangles2d == null)
                    {
                        Interop.RAD2D.Rectangles2d o2dRectangles2d = null;
                        o2dRectangles2d = this.ComRadObject.Rectangles2d;
                        m_oRectangles2d = new Rectangles2d(o2dRectangles2d);

                        if (m_oRectangles2d == null)
                        {
                            throw new Exceptions.RAD2dNullReturned("Could not return a valid Rectangles2d object.", m_log);
                        }
                    }
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting Sheet.Rectangles2d value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", m_oRectangles2d);
                    this.m_log.LogFunctionEnd("Sheet.Rectangles2d");
                }
                // Returns the cached Rectangles2d wrapper, or null after a handled failure on its
                // first read.
                return m_oRectangles2d;
            }
        }

        /// <summary>
        /// This method gets Relation2d object for the current sheet.  
        /// </summary>    
        public Relations2d Relations2d
        {
            get
            {
                

                if (m_bIsLogging)
                {
                    this.m_log.LogFunctionStart("Sheet.Relations2d", this, 1);
                }
                try
                {
                    // The Relations2d wrapper is created on first read and reused until
                    // Dispose(true).
                    if (m_oRelations2d == null)
                    {
                        Interop.RAD2D.Relations2d o2dRelations2d = null;
                        o2dRelations2d = this.ComRadObject.Relations2d;
                        m_oRelations2d = new Relations2d(o2dRelations2d);

                        if (m_oRelations2d == null)
                        {
                            throw new Exceptions.RAD2dNullReturned("Could not return a valid Relations2d object.", m_log);
                        }
                    }
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting Sheet.Relations2d value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", m_oRelations2d);
                    this.m_log.LogFunctionEnd("Sheet.Relations2d");
                }
                // Returns the shared Relations2d wrapper.
                return m_oRelations2d;
            }
        }

        /// <summary>
        /// This method gets the Section
        /// </summary>
        public Section Section
        {
            get
            {
                Section oSection = null;
                Interop.RAD2D.Section o2dSection = null;

                if (m_bIsLogging)
                {
                    this.m_log.LogFunctionStart("Sheet.Section", this, 1);
                }
                try
                {
                    // Read fresh from COM on every call; Activate uses this to decide whether the
                    // section must be activated first.
                    o2dSection = this.ComRadObject.Section;

                    // The COM section is wrapped through the WrapperCacheManager and cast to
                    // Section; a null result becomes RAD2dNullReturned.
                    oSection = (Section)ApplicationStarter.WrapperCacheManager.GetWrappedObject(o2dSection);

                    if (oSection == null)
                        throw new Exceptions.RAD2dNullReturned("Could not return a valid Section object.", m_log);

                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting Sheet.Section value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oSection);
                    this.m_log.LogFunctionEnd("Sheet.Section");
                }
                return oSection;
            }
        }

        /// <summary>
        /// This method gets the SheetSetup collection object associated with corresponding sheet.   
        /// </summary>
        public SheetSetup SheetSetup
        {
            get
            {
                

                if (m_bIsLogging)
                {
                    this.m_log.LogFunctionStart("Sheet.SheetSetup", this, 1);
                }
                try
                {
                    // The SheetSetup wrapper is created on first read and kept until
                    // Dispose(true).
                    if (m_oSheetSetup == null)
                    {
                        Interop.RAD2D.SheetSetup o2dSheetSetup = null;
                        o2dSheetSetup = this.ComRadObject.SheetSetup;
                        m_oSheetSetup = new SheetSetup(o2dSheetSetup);

                        if (m_oSheetSetup == null)
                        {
                            throw new Exceptions.RAD2dNullReturned("Could not return a valid SheetSetup object.", m_log);
                        }
                    }
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting Sheet.SheetSetup value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", m_oSheetSetup);
                    this.m_log.LogFunctionEnd("Sheet.SheetSetup");
                }
                // Returns the cached SheetSetup wrapper, or null after a failed first read whose
                // error HandleRADError did not rethrow.
                return m_oSheetSetup;
            }
        }


        /// <summary>
        /// This method gets the SimpleDependencyObjects object associated with corresponding sheet.
        /// </summary>
        public SimpleDependencyObjects SimpleDependencyObjects
        {
            get
            {
                Interop.RAD2D.SimpleDependencyObjects oComDependencyObj = null;
                SimpleDependencyObjects oReturnObject = null;
                SheetCacheItem objSheetCacheItem = null;
                long lKey = 0;
              

                if (m_bIsLogging)
                {
                    this.m_log.LogFunctionStart("Sheet.SimpleDependencyObjects", this, 1);
                }
                try
                {
                    oComDependencyObj = this.ComRadObject.SimpleDependencyObjects;

                    // Unlike AllDependencyObjects, the wrapper is constructed here first, and then
                    // the wrapper itself is handed to the cache item's two-argument
                    // GetWrappedObject.
                    SimpleDependencyObjects objSimpleDependencyObjects = new SimpleDependencyObjects(oComDependencyObj);

                    // A new key is generated on every read, so each read registers its own entry
                    // with the sheet cache item.
                    lKey = CacheItem.GenerateUniqueSystemId();
                    objSheetCacheItem = (SheetCacheItem)this.CacheItem;
                    oReturnObject = (SimpleDependencyObjects)objSheetCacheItem.GetWrappedObject(objSimpleDependencyObjects, lKey.ToString());
                    
                    if (oReturnObject == null)
                    {
                        throw new Exceptions.RAD2dNullReturned("Could not return a valid SimpleDependencyObjects object.", m_log);
                    }

                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting Sheet.SimpleDependencyObjects value.");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oReturnObject);
                    this.m_log.LogFunctionEnd("Sheet.SimpleDependencyObjects");
                }
                // Null after a handled failure; nothing is cached on the sheet itself.
                return oReturnObject;
            }
        }

        /// <summary>
        /// This method gets the object containing the graphics bags in the sheet.
        /// </summary>
        public SimpleGraphicsBags SimpleGraphicsBags
        {
            get
            {
                

                if (m_bIsLogging)
                {
                    this.m_log.LogFunctionStart("Sheet.SimpleGraphicsBags", this, 1);
                }
                try
                {
                    // The SimpleGraphicsBags wrapper is created on first read and reused.
                    if (m_oSimpleGraphicsBags == null)
                    {
                        Interop.RAD2D.SimpleGraphicsBags o2dSimpleGraphicsBags = null;
                        o2dSimpleGraphicsBags = this.ComRadObject.SimpleGraphicsBags;
                        m_oSimpleGraphicsBags = new SimpleGraphicsBags(o2dSimpleGraphicsBags);

                        if (m_oSimpleGraphicsBags == null)
                        {
                            throw new Exceptions.RAD2dNullReturned("Could not return a valid SimpleGraphicsBags object.", m_log);
                        }
                    }
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting Sheet.SimpleGraphicsBags value.");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", m_oSimpleGraphicsBags);
                    this.m_log.LogFunctionEnd("Sheet.SimpleGraphicsBags");
                }
                // Returns the cached SimpleGraphicsBags wrapper, disposed and cleared by
                // Dispose(true).
                return this.m_oSimpleGraphicsBags;
            }
        }

        /// <summary>
        /// This method gets the SmartFrames2d object for the current sheet.     
        /// </summary>
        public SmartFrames2d SmartFrames2d
        {
            get
            {
                

                if (m_bIsLogging)
                {
                    this.m_log.LogFunctionStart("Sheet.SmartFrames2d", this, 1);
                }
                try
                {
                    // The SmartFrames2d wrapper is created once from the COM collection.
                    if (m_oSmartFrames2d == null)
                    {
                        Interop.RAD2D.SmartFrames2d o2dSmartFrames2d = null;
                        o2dSmartFrames2d = this.ComRadObject.SmartFrames2d;
                        m_oSmartFrames2d = new SmartFrames2d(o2dSmartFrames2d);

                        if (m_oSmartFrames2d == null)
                        {
                            throw new Exceptions.RAD2dNullReturned("Could not return a valid SmartFrames2d object.", m_log);
                        }
                    }
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting Sheet.SmartFrames2d value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", m_oSmartFrames2d);
                    this.m_log.LogFunctionEnd("Sheet.SmartFrames2d");
                }
                // Returns the cached SmartFrames2d wrapper shared by all callers.
                return m_oSmartFrames2d;
            }
        }

        /// <summary>
        /// This method gets the Symbol2d object for the current sheet.  
        /// </summary>   
        public Symbols2d Symbols
        {
            get
            {
               

                if (m_bIsLogging)
                {
                    this.m_log.LogFunctionStart("Sheet.Symbols", this, 1);
                }
                try
                {
                    // Reads the COM Symbols collection and wraps it in a Symbols2d object, which
                    // is cached in m_oSymbols2d like the other collections.
                    if (m_oSymbols2d == null)
                    {
                        Interop.RAD2D.Symbols o2dSymbols = null;
                        o2dSymbols = this.ComRadObject.Symbols;
                        m_oSymbols2d = new Symbols2d(o2dSymbols);

                        if (m_oSymbols2d == null)
                        {
                            throw new Exceptions.RAD2dNullReturned("Could not return a valid Symbols2d object.", m_log);
                        }
                    }
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting Sheet.Symbols value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", m_oSymbols2d);
                    this.m_log.LogFunctionEnd("Sheet.Symbols");
                }
                // Returns the cached Symbols2d wrapper, or null after a handled failure on first
                // read.
                return m_oSymbols2d;
            }
        }

        #region dependFunctions

        /// <summary>
        /// This method Retrieves the dependency objects tagged with a specific tag in the sheet property.
        /// </summary>
        /// <param name="serverClsidStr"></param>
        /// <returns></returns>
        public DependencyObjects TagDependencyObjects(string serverClsidStr)
        {
            Interop.RAD2D.DependencyObjects oDependencyObj = null;
            DependencyObjects oReturnObject = null;
            SheetCacheItem sheetCacheItem = null;

            if (m_bIsLogging)
            {
                this.m_log.LogFunctionStart("Sheet.TagDependencyObjects", this, 2);
                this.m_log.LogParameter("In", "System.String", serverClsidStr);
            }

            try
            {
                // The cast happens before the COM call, so a null or differently typed CacheItem
                // fails before COM is queried.
                sheetCacheItem = (SheetCacheItem)this.CacheItem;
                // The argument is passed unchanged to COM as the tag to filter by.
                oDependencyObj = this.ComRadObject.TagDependencyObjects(serverClsidStr);


                // The caller's tag string doubles as the cache key, where AllDependencyObjects
                // uses a freshly generated id; the flag passed is false, as in
                // AllDependencyObjects.
                oReturnObject = (DependencyObjects)sheetCacheItem.GetWrappedObject(oDependencyObj, ObjectType.igDependencyObjects, serverClsidStr, false, null, 0);


                // A null wrapper becomes RAD2dNullReturned and, unlike AllDependencyObjects, is
                // sent to HandleRADError rather than logged and rethrown.
                if (oReturnObject == null)
                    throw new Exceptions.RAD2dNullReturned("Could not return a valid DependencyObjects object.", m_log);

            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in getting Sheet.TagDependencyObjects value.");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter<DrawingObjectBase>("Return", oReturnObject);
                this.m_log.LogFunctionEnd("Sheet.TagDependencyObjects");
            }
            return oReturnObject;
        }
        #endregion

        /// <summary>
        /// This method gets the TextBoxes object which is associated with corresponding sheet.
        /// </summary>
        public TextBoxes TextBoxes
        {
            get
            {
               

                if (m_bIsLogging)
                {
                    this.m_log.LogFunctionStart("Sheet.TextBoxes", this, 1);
                }
                try
                {
                    // The TextBoxes wrapper is created on first read and kept until Dispose(true).
                    if (m_oTextBoxes == null)
                    {
                        Interop.RAD2D.TextBoxes o2dTextBoxes = null;
                        o2dTextBoxes = this.ComRadObject.TextBoxes;
                        m_oTextBoxes = new TextBoxes(o2dTextBoxes);

                        if (m_oTextBoxes == null)
                        {
                            throw new Exceptions.RAD2dNullReturned("Could not return a valid TextBoxes object.", m_log);
                        }
                    }
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting Sheet.TextBoxes value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", m_oTextBoxes);
                    this.m_log.LogFunctionEnd("Sheet.TextBoxes");
                }
                // Returns the cached TextBoxes wrapper, or null after a failed first read whose
                // error HandleRADError did not rethrow.
                return m_oTextBoxes;
            }
        }


        /// <summary>
        /// This method gets the Transform object associated with corresponding sheet.  
        /// </summary>  
        public TransformServices TransformsServices
        {
            get
            {
                Interop.RAD2D.TransformServices oTransFormServices = null;
                

                if (m_bIsLogging)
                {
                    this.m_log.LogFunctionStart("Sheet.TransformsServices", this, 1);
                }
                try
                {
                    // The COM property read here is TransformsServices; its result is wrapped in
                    // TransformServices and cached in m_oTransformServices.
                    if (m_oTransformServices == null)
                    {
                        oTransFormServices = this.ComRadObject.TransformsServices;
                        m_oTransformServices = new TransformServices(oTransFormServices);

                        if (m_oTransformServices == null)
                        {
                            throw new Exceptions.RAD2dNullReturned("Could not return a valid TransformServices object.", m_log);
                        }
                    }
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting Sheet.TransformServices value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", m_oTransformServices);
                    this.m_log.LogFunctionEnd("Sheet.TransformsServices");
                }
                // Returns the shared TransformServices wrapper, disposed and cleared by
                // Dispose(true).
                return m_oTransformServices;
            }
        }

        /// <summary>
        /// This property specifies whether a sheet is currently visible.visible property sets the visibility of the sheet on the screen.
        /// </summary>  
        public bool Visible
        {
            get
            {
                bool bVisible = false;

                if (this.m_bIsLogging)
                {
                    this.m_log.LogFunctionStart("Sheet.Visible", this, 1);
                }
                try
                {
                    // Read from COM on every call; false is also the result after a failed read
                    // that HandleRADError did not rethrow.
                    bVisible = this.ComRadObject.Visible;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting Sheet.Visible value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", bVisible.ToString());
                    this.m_log.LogFunctionEnd("Sheet.Visible");
                }
                return bVisible;
            }
            set
            {
                if (m_bIsLogging)
                {
                    this.m_log.LogFunctionStart("Sheet.Visible", this, 1);
                    m_log.LogParameter("In", "System.String", value.ToString());
                }

                try
                {
                    // The flag goes straight to COM, and the getter reads it back from COM rather
                    // than from a cached value.
                    this.ComRadObject.Visible = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in setting Sheet.Visible value.");
                }

                if (m_bIsLogging)
                {
                    this.m_log.LogFunctionEnd("Sheet.Visible");
                }
            }
        }


        /// <summary>
        /// This method Locates the graphical elements with a circular fence.
        /// </summary>
        /// <param name="dblx">X-coordinate of the center of the fence.</param>
        /// <param name="dbly">Y-coordinate of the center of the fence.</param>
        /// <param name="dblRadius">Radius of the fence.</param>
        /// <param name="objlocateFilter">LocateFilter object that specifies the criteria that an element must meet in order to be located.</param>
        /// <param name="objLocateTree">LocateTree object that contains the qualifying elements.</param>
        public void Locate(double dblx, double dbly, double dblRadius, LocateFilter objlocateFilter, out LocateTree objLocateTree)
        {
            long lLocatetreePersistentKey = 0;
            // The out tree starts null, so a caller sees null after a handled failure.
            objLocateTree = null;
            Interop.RAD2D.LocateTree o2dLocateTree = null;
            SheetCacheItem sheetCacheItem = null;

            if (m_bIsLogging)
            {
                this.m_log.LogFunctionStart("Sheet.Locate", this, 5);
                this.m_log.LogParameter("In", "System.Double", dblx.ToString());
                this.m_log.LogParameter("In", "System.Double", dbly.ToString());
                this.m_log.LogParameter("In", "System.Double", dblRadius.ToString());

                this.m_log.LogParameter("In", objlocateFilter);
            }
            try
            {

                // Centre, radius and the filter's COM object go to COM, which returns the tree by
                // reference; a null filter fails here inside the try.
                this.ComRadObject.Locate(dblx, dbly, dblRadius, objlocateFilter.ComRadObject, ref o2dLocateTree);
                // As with the fence locates, each call generates a new key so every circular
                // locate registers its own tree.
                lLocatetreePersistentKey = CacheItem.GenerateUniqueSystemId();
                sheetCacheItem = (SheetCacheItem)this.CacheItem;
                // The COM tree is wrapped by the sheet cache item with the same arguments the
                // fence locates use.
                objLocateTree = (LocateTree)sheetCacheItem.GetWrappedObject(o2dLocateTree, ObjectType.igLocateTree, lLocatetreePersistentKey.ToString(), true, null, 0);


                // A null wrapper becomes RAD2dNullReturned and goes to HandleRADError.
                if (objLocateTree == null)
                {
                    throw new Exceptions.RAD2dNullReturned("Could not return a valid LocateTree object.", m_log);
                }

            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in  Sheet.Locate.");
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", objLocateTree);
                this.m_log.LogFunctionEnd("Sheet.Locate");
            }
        }


        /// <summary>
        /// This method gets the type of the element.
        /// </summary>
        public override ObjectType Type
        {
            get
            {
                // Starts as igUnknownType; the value is replaced only when the COM read succeeds.
                ObjectType returnValue = ObjectType.igUnknownType;
                Interop.RAD2D.Sheet o2dSheet = null;
                Interop.RAD2D.ObjectType returnValue2 = (Interop.RAD2D.ObjectType)ObjectType.igUnknownType;

                if (m_bIsLogging)
                {
                    this.m_log.LogFunctionStart("AttributeSets.Type", this, 1);
                }
                try
                {
                    // Uses GetComSheet, so a disposed sheet throws the stale-pointer exception,
                    // which the catch below turns into Rad2dException.
                    o2dSheet = this.GetComSheet();
                    returnValue2 = o2dSheet.Type;

                    returnValue = (ObjectType)returnValue2;
                }
                catch
                {
                    // This getter does not use HandleRADError: any failure, including a stale
                    // sheet, is always thrown to the caller as Rad2dException.
                    throw new Rad2dException("AttributeSets.Type failed", m_log);
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", returnValue.GetType().ToString() ,returnValue.ToString());
                    this.m_log.LogFunctionEnd("AttributeSets.Type");
                }
                return returnValue;
            }
        }



        public void SaveToPDF(string fileName, bool bookMarks, PDFResolutionConstants PDFResolutionConst, PDFColorModeConstants PDFColorModeConst, PDFJpegCompressionConstants PDFJpegCompressionConst, bool isAppend)
        {

            // Checked before logging and outside the try, so a null, empty or whitespace-only name
            // such as "   " throws RAD2dInvalidInput straight to the caller and is never logged.
            if (string.IsNullOrWhiteSpace(fileName))
            {
                throw new Exceptions.RAD2dInvalidInput("Invalid Input Parameter", m_log);
            }
            if (m_bIsLogging)
            {
                this.m_log.LogFunctionStart("Sheet.SaveToPDF", this, 1);
                // The PDF option enums are logged by type name and value.
                this.m_log.LogParameter("In", "System.String", fileName);
                this.m_log.LogParameter("In", "System.Boolean", bookMarks.ToString() );
                this.m_log.LogParameter("In", PDFResolutionConst.GetType().ToString(), PDFResolutionConst.ToString());
                this.m_log.LogParameter("In", PDFColorModeConst.GetType().ToString(), PDFColorModeConst.ToString());
                this.m_log.LogParameter("In", PDFJpegCompressionConst.GetType().ToString(), PDFJpegCompressionConst.ToString());
                this.m_log.LogParameter("In", "System.Boolean", isAppend.ToString() );
            }

            try
            {
                if (ComRadObject == null)
                {
                    throw new ArgumentNullException("ComRadObject is NULL");
                }
                // All PDF options, including the append flag, are passed to COM unchanged; writing
                // the file, and any file or path failure, happens in COM and is reported through
                // HandleRADError.
                this.ComRadObject.SaveToPDF(fileName, bookMarks, (Valnovex.RAD2D.Interop.RAD2D.PDFResolutionConstants)PDFResolutionConst, (Valnovex.RAD2D.Interop.RAD2D.PDFColorModeConstants)PDFColorModeConst, (Valnovex.RAD2D.Interop.RAD2D.PDFJpegCompressionConstants)PDFJpegCompressionConst, isAppend);

            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in Sheet.SavetoPDF.");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Sheet.SavetoPDF");
            }
            return;
        }

        #endregion

        #region IDisposable

        /// <summary>
        /// The full release path: disposes cached wrappers and COM references, then suppresses the
        /// finalizer so Dispose(false) does not run later.
        /// </summary>
        internal void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        private void Dispose(bool bDisposing)
        {
            // Runs the release sequence only once; a second call from Delete, Dispose() or the
            // finalizer does nothing.
            if (!m_bDisposed)
            {
                // Cached .NET wrappers are disposed only on the explicit path; when called from
                // the finalizer those objects may already have been finalized themselves.
                if (bDisposing)
                {

                    // The weak target is checked first; if the DrawingObjects wrapper was already
                    // collected there is nothing to dispose.
                    if (m_oDrawingObjects != null && m_oDrawingObjects.Target != null)
                    {
                        // Target is typed object, so dynamic resolves Dispose at run time on
                        // whatever wrapper the weak reference holds.
                        dynamic owb = m_oDrawingObjects.Target;

                        if (owb != null)
                        {
                            owb.Dispose();
                            owb = null;
                            // The weak reference is cleared only when a live target was disposed.
                            m_oDrawingObjects = null;
                        }
                    }

                    // Each cached collection wrapper is disposed and its field set to null.
                    // Because the COM sheet is released below, a later read of the property cannot
                    // rebuild it and throws the stale-pointer exception instead.
                    if (m_oArcs2d != null)
                    {
                        m_oArcs2d.Dispose();
                        m_oArcs2d = null;
                    }
                    if (m_oBalloons != null)
                    {
                        m_oBalloons.Dispose();
                        m_oBalloons = null;
                    }
                    if (m_oBoundaries2d != null)
                    {
                        m_oBoundaries2d.Dispose();
                        m_oBoundaries2d = null;
                    }
                    if (m_oBSPlinesCurves2d != null)
                    {
                        m_oBSPlinesCurves2d.Dispose();
                        m_oBSPlinesCurves2d = null;
                    }
                    if (m_oCircles2d != null)
                    {
                        m_oCircles2d.Dispose();
                        m_oCircles2d = null;
                    }
                    if (m_oComplexStrings2d != null)
                    {
                        m_oComplexStrings2d.Dispose();
                        m_oComplexStrings2d = null;
                    }
                    if (m_oCurves2d != null)
                    {
                        m_oCurves2d.Dispose();
                        m_oCurves2d = null;
                    }
                    if (m_oDimensions != null)
                    {
                        m_oDimensions.Dispose();
                        m_oDimensions = null;
                    }
                    if (m_oEllipses2d != null)
                    {
                        m_oEllipses2d.Dispose();
                        m_oEllipses2d = null;
                    }
                    if (m_oEllipticalArcs2d != null)
                    {
                        m_oEllipticalArcs2d.Dispose();
                        m_oEllipticalArcs2d = null;
                    }
                    if (m_oGroups != null)
                    {
                        m_oGroups.Dispose();
                        m_oGroups = null;
                    }
                    if (m_oLayerGroups != null)
                    {
                        m_oLayerGroups.Dispose();
                        m_oLayerGroups = null;
                    }
                    if (m_oLayers != null)
                    {
                        m_oLayers.Dispose();
                        m_oLayers = null;
                    }
                    if (m_oLeaders != null)
                    {
                        m_oLeaders.Dispose();
                        m_oLeaders = null;
                    }
                    if (m_oLines2d != null)
                    {
                        m_oLines2d.Dispose();
                        m_oLines2d = null;
                    }
                    if (m_oLineStrings2d != null)
                    {
                        m_oLineStrings2d.Dispose();
                        m_oLineStrings2d = null;
                    }
                    if (m_oPoints2d != null)
                    {
                        m_oPoints2d.Dispose();
                        m_oPoints2d = null;
                    }
                    if (m_oRectangles2d != null)
                    {
                        m_oRectangles2d.Dispose();
                        m_oRectangles2d = null;
                    }
                    if (m_oRelations2d != null)
                    {
                        m_oRelations2d.Dispose();
                        m_oRelations2d = null;
                    }
                    if (m_oSheetSetup != null)
                    {
                        m_oSheetSetup.Dispose();
                        m_oSheetSetup = null;
                    }
                    if (m_oSmartFrames2d != null)
                    {
                        m_oSmartFrames2d.Dispose();
                        m_oSmartFrames2d = null;
                    }
                    if (m_oSymbols2d != null)
                    {
                        m_oSymbols2d.Dispose();
                        m_oSymbols2d = null;
                    }
                    if (m_oSimpleGraphicsBags != null)
                    {
                        m_oSimpleGraphicsBags.Dispose();
                        m_oSimpleGraphicsBags = null;
                    }
                    if (m_oTransformServices != null)
                    {
                        m_oTransformServices.Dispose();
                        m_oTransformServices = null;
                    }
                    if (m_oTextBoxes != null)
                    {
                        m_oTextBoxes.Dispose();
                        m_oTextBoxes = null;
                    }

                }
                // Released on both the explicit and the finalizer path; FinalReleaseComObject
                // drops all runtime references to the view filter set at once.
                if (m_oComViewFilterSet != null)
                {
                    int iReturnValue = System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_oComViewFilterSet);
                    m_oComViewFilterSet = null;
                }

                if (this.m_oCacheItem != null)
                {
                    // The cache item is disposed with false on both paths and then dropped, so
                    // locate trees and dependency wrappers registered with it are not reachable
                    // through this sheet afterwards.
                    this.m_oCacheItem.Dispose(false);
                    this.m_oCacheItem = null;
                }

                if (m_oComRadSheet != null)
                {
                    // The COM sheet is released last, after the wrappers that came from it; from
                    // here ComRadObject sees null and throws for every later call.
                    int iReturnValue = System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_oComRadSheet);
                    m_oComRadSheet = null;
                }

                // Marks the sheet released; a later finalizer or Delete call then skips the whole
                // sequence.
                this.m_bDisposed = true;
            }
        }
        #endregion IDisposable

    }
}
