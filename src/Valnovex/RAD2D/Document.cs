/*
 * Wraps one engine COM document in a .NET object, and almost every member follows the same steps.
 * It logs the entry when m_bIsLogging is set, calls the COM document through ComRadObject inside a
 * try, passes any exception and a message to HandleRADError, then logs the result and the exit
 * before returning. Child objects come back in three ways: as wrappers looked up through
 * ApplicationStarter.WrapperCacheManager, as collections built once and kept in fields (Sheets,
 * Sections, Variables, SymbolProperties, Windows), or as style collections rebuilt on every read
 * from DocumentCacheKey and this document. The constructor must receive a live COM document,
 * because the cache key is computed from it at once. Dispose releases the kept wrappers, then the
 * cache item, and last the COM document, after which every member that goes through ComRadObject
 * throws Rad2dStalePointerException.
 */
using Valnovex.RAD2D.Exceptions;
using Valnovex.RAD2D.Helper;
using Valnovex.RAD2D.Interop.RAD2D;
using Valnovex.RAD2D.Internal;
using System;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// This class represents the topmost object model for which
    /// access can be obtained from the RADNetAutomation.
    /// </summary>
    public class Document : RadObjectEX
    {
        /* The key to retrieve Document object from Cache*/
        private string m_sDocumentKey = null;

        /* The com RAD Document object */
        private Valnovex.RAD2D.Interop.RAD2D.Document m_oComRadDocument = null;

        /* The StyleResources associated with this Document*/
        private StyleResources m_oStyleResources = null;

        /* The Sheets associated with this Document*/
        private Sheets m_oSheets = null;

        /* The Sections associated with this Document*/
        private Sections m_oSections = null;

        /* The Variables associated with this Document*/
        private Variables m_oVariables = null;

        /* The SymbolProperties associated with this Document*/
        private SymbolProperties m_oSymbolProperties = null;

        /* The Windows associated with this Document*/
        private Windows m_oWindows = null;

        /* The DimensionStyles associated with this Document*/
        private DimensionStyles m_objDimensionStyles = null;

        /* The FillStyles associated with this Document*/
        private FillStyles m_objFillStyles = null;

        /* The HatchPatternStyles associated with this Document*/
        private HatchPatternStyles m_objHatchPatternStyles = null;

        /* The LinearPatterns associated with this Document*/
        private LinearPatterns m_objLinearPatterns = null;

        /* The LinearStyles associated with this Document*/
        private LinearStyles m_objLinearStyles = null;

        /* The PointStyles associated with this Document*/
        private PointStyles m_objPointStyles = null;

        /* The SmartFrame2dStyles associated with this Document*/
        private SmartFrame2dStyles m_objSmartFrame2dStyles = null;

        /* The TextCharStyles associated with this Document*/
        private TextCharStyles m_objTextCharStyles = null;

        /* The TextStyles associated with this Document*/
        private TextStyles m_objTextStyles = null;

        /* Save the Cache Item in the Derived Class */
        private CacheItem m_oCacheItem = null;

        /* To indicate if the DisposeEx method is called */
        private bool m_bDisposed = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="Document"/> class.
        /// </summary>
        /// <param name="document">The RAD2D com Document.</param>
        internal Document(Valnovex.RAD2D.Interop.RAD2D.Document document)
        {
            // The argument is checked before it is stored, so a null COM document is reported as
            // ArgumentNullException before anything is handed to ApplicationStarter.
            if (null == document)
                throw new System.ArgumentNullException("document");

            //Make this the first call.
            m_oComRadDocument = document;
            // The key is the int that ApplicationStarter.GetRADDocumentStoragePointerValue returns
            // for this COM document, kept as its decimal string; for example a returned 4096 gives
            // the key "4096". AttributeSets, SelectSet and the style collections are all built
            // from this string, so it is set here before any of them can be read.
            int Port = ApplicationStarter.GetRADDocumentStoragePointerValue(m_oComRadDocument);
            // int.ToString uses the invariant digit form for whole numbers, so a negative value
            // keeps its minus sign, e.g. -12 becomes "-12".
            m_sDocumentKey = Port.ToString();
        }

        /// <summary>
        /// Finalizes an instance of the <see cref="Document"/> class.
        /// </summary>
        ~Document()
        {
            // Runs only when Dispose() was never called, because that path suppresses
            // finalization. Passing false skips the managed child wrappers but still releases the
            // cache item and the COM document.
            this.Dispose(false);
        }

        /// <summary>
        /// Returns the ComRadDocument corresponding to this Document instance
        /// </summary>
        private Valnovex.RAD2D.Interop.RAD2D.Document ComRadObject
        {
            get
            {
                // Dispose sets the field to null after releasing the COM object, so any member
                // that reaches the document through this property after disposal throws the
                // stale-pointer exception rather than a NullReferenceException.
                if (null == m_oComRadDocument)
                {
                    throw new Exceptions.Rad2dStalePointerException("The underlying COM Document object is invalid/stale.");
                }

                // The same COM reference is returned on every call; the wrapper never swaps it for
                // another document.
                return m_oComRadDocument;
            }
        }

        /// <summary>
        /// To get the Com object from .Net Wrapper Object
        /// </summary>
        /// <returns></returns>
        internal override object ComfromNet()
        {
            // Gives the base class the raw COM document. It goes through ComRadObject, so a
            // disposed wrapper throws Rad2dStalePointerException here too.
            return this.ComRadObject;
        }

        /// <summary>
        /// CacheItem object to Store the information in the cache Item belongs to the Derived calss
        /// </summary>
        internal CacheItem CacheItem
        {
            // The cache item is held only so that Dispose can release it together with the
            // document.
            get
            {
                return m_oCacheItem;
            }

            set
            {
                // The setter only replaces the reference and does not dispose an item that was set
                // earlier; only the item held at disposal time is released.
                m_oCacheItem = value;
            }
        }
        /// <summary>
        /// Return an underyling internal com document object
        /// </summary>
        /// <returns> Com document</returns>
        internal Valnovex.RAD2D.Interop.RAD2D.Document GetInternalComDocument()
        {
            // Returns the same COM reference as ComfromNet, typed as the interop Document for
            // internal callers that need its members directly. This wrapper keeps ownership and
            // releases the reference in Dispose, so callers must not use it after the wrapper is
            // disposed.
            return this.ComRadObject;
        }

        /// <summary>
        /// The key identifying this document in the cache.
        /// </summary>
        internal string DocumentCacheKey
        {
            get
            {
                // The style collection getters read this key each time they run, so a key changed
                // through the setter applies to every collection built after the change.
                return m_sDocumentKey;
            }

            set
            {
                // No check is made on the new key; a null or different value is stored as given.
                m_sDocumentKey = value;
            }
        }

        /// <summary>
        /// Activates the document.
        /// </summary>
        public void Activate()
        {
            //Log the input and output.
            if (m_bIsLogging)
                m_log.LogFunctionStart("Document.Activate", this, 0);

            try
            {
                // Activation is left entirely to the engine. Any exception goes to HandleRADError
                // with a fixed message, and the exit is logged only when HandleRADError returns.
                ComRadObject.Activate();
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Cannot Activate Document");
            }

            //Log the method exit
            if (m_bIsLogging)
                m_log.LogFunctionEnd("Document.Activate");
        }

        /// <summary>
        /// This method returns an instance of the active sheet.
        /// </summary>
        public Sheet ActiveSheet
        {
            get
            {
                //Log the input and output.
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Document.ActiveSheet", this, 1);

                // sError is the message passed to HandleRADError. It stays empty for exceptions
                // thrown by the COM read or the cache lookup.
                string sError = "";
                Sheet oActiveSheet = null;

                try
                {
                    // The engine's active sheet is read on every call and nothing is cached, so
                    // two reads in a row make two COM calls and two cache lookups.
                    Valnovex.RAD2D.Interop.RAD2D.Sheet oSheet = ComRadObject.ActiveSheet;

                    // Only a non-null COM sheet is looked up. WrapperCacheManager receives igSheet
                    // as the object type, and the cast to Sheet throws InvalidCastException inside
                    // the try if the lookup yields another type.
                    if (null != oSheet)
                    {
                        oActiveSheet = (Sheet)ApplicationStarter.WrapperCacheManager.
                            GetWrappedObject(oSheet, Valnovex.RAD2D.Interop.RAD2D.ObjectType.igSheet);
                    }

                    if (null == oActiveSheet)
                    {
                        sError = "Could not return ActiveSheet";
                        throw new Rad2dExpectedObjectIsNullException(sError, m_log);
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, sError);
                }

                //Log the method exit
                if (m_bIsLogging)
                {
                    // oActiveSheet is logged here even when no sheet was wrapped.
                    m_log.LogParameter("Return", oActiveSheet);
                    m_log.LogFunctionEnd("Document.ActiveSheet");
                }
                // The wrapper comes from the shared cache manager, so the caller should not assume
                // it is owned by this document.
                return oActiveSheet;
            }
        }
        
        /// <summary>
        /// Gets the active section.
        /// </summary>
        public Section ActiveSection
        {
            get
            {
                //Log the input and output.
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Document.ActiveSection", this, 1);

                // The result stays null unless a COM section was read and wrapped.
                Section oActiveSection = null;
  
                string sError = "";

                try
                {
                    Valnovex.RAD2D.Interop.RAD2D.Section oSection;
                    // Like ActiveSheet, this asks the engine every time and keeps no copy.
                    oSection = ComRadObject.ActiveSection;

                    if (null != oSection)
                    {
                        // The lookup uses igSection as the object type, and the cast to Section
                        // happens inside the try, so a wrong type reaches HandleRADError.
                        oActiveSection  = (Section)ApplicationStarter.WrapperCacheManager.
                            GetWrappedObject(oSection, Valnovex.RAD2D.Interop.RAD2D.ObjectType.igSection);
                    }

                    if (null == oActiveSection)
                    {
                        sError = "Could not return ActiveSection";
                        throw new Rad2dExpectedObjectIsNullException(sError, m_log);
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, sError);
                }

                //Log the output on return.
                if (m_bIsLogging)
                {
                    /* Check if the wrapper object is not NULL before logging.
                     * Any Null Exception here will never be converted into an RAD Exception
                     */
                    if (null != oActiveSection)
                    {
                        m_log.LogParameter<Sheet>("Return", oActiveSection);
                    }
                    m_log.LogFunctionEnd("Document.ActiveSection");
                }
                // The caller receives the shared cached wrapper or null.
                return oActiveSection;
            }
        }

        /// <summary>
        /// Adds a set of objects from another document to the active sheet of this document.
        /// </summary>
        /// <param name="fromDocument">The document that contains the objects.</param>
        /// <param name="oObjects">The objects to be added.</param>
        /// <param name="oOutputObject">The objects that were added.</param>
        public void AddDocumentObjects(Document fromDocument, Collection<DrawingObjectBase> oObjects,
                                       out Collection<RADObject> oOutputObject)
        {
            // The out parameter is assigned first so that every way out of the method, including a
            // return from HandleRADError after an exception, leaves it defined. Callers see null
            // unless the sheet call succeeded.
            oOutputObject = null;
            string sError;
            try
            {
                // Even the start logging sits inside the try, so a failure while logging goes to
                // HandleRADError with the same message as the copy itself.
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Document.AddDocumentObjects", this, 1);
                    m_log.LogParameter("In", fromDocument);
                    m_log.LogParameter<DrawingObjectBase>("In", oObjects);
                }

                // ActiveSheet is read here and again on the next line, and each read goes to the
                // engine. A null active sheet becomes Rad2dExpectedObjectIsNullException, which
                // the catch below passes to HandleRADError like any other failure.
                if (null == ActiveSheet)
                {
                    throw new Rad2dExpectedObjectIsNullException("Document.AddDocumentObjects method Sheet object is NULL.");
                }

                // The copy is delegated to Sheet.AddDocumentObjects on the active sheet, which
                // fills oOutputObject. The objects from fromDocument therefore land on whatever
                // sheet is active at the moment of this second read.
                ActiveSheet.AddDocumentObjects(fromDocument, oObjects, out oOutputObject);

                // Log the output on return.
                if (m_bIsLogging)
                {
                    // The output is logged only after the sheet call returned normally, so a
                    // failed copy leaves no exit entry.
                    m_log.LogParameter<RADObject>("Out", oOutputObject);
                    m_log.LogFunctionEnd("Document.AddDocumentObjects");
                }
            }
            catch (Exception e)
            {
                // One message is used for every failure, whether it comes from the null-sheet
                // check, the sheet call or the logging.
                sError = string.Format("Error Adding DocumnetObjects");
                HandleRADError(e, sError);
            }
        }

        /// <summary>
        /// This property stores the object's angle decimal precision
        /// </summary>
        public PrecisionConstants AngleDecimalPrecision
        {
            get
            {
                //Log the input and output.
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Document.AngleDecimalPrecision", this, 1);

                // igPrecisionOnes is the value returned when the COM read fails and HandleRADError
                // returns. Every precision getter in this class uses the same fallback, so a
                // result of igPrecisionOnes does not by itself prove that the engine answered.
                PrecisionConstants eAngleDecimalPrecision = PrecisionConstants.igPrecisionOnes;

                // Make call on internal object and handle any internal errors
                try
                {
                    // The value is read from the engine on every call; the wrapper stores no copy
                    // of any document setting.
                    eAngleDecimalPrecision = (Valnovex.RAD2D.PrecisionConstants)ComRadObject.AngleDecimalPrecision;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting AngleDecimalPrecision {0}");
                }

                //Log the method exit
                if (m_bIsLogging)
                {
                    // Enums are logged as the full type name from GetType and the member name from
                    // ToString.
                    m_log.LogParameter("Return", eAngleDecimalPrecision.GetType().ToString(), eAngleDecimalPrecision.ToString());
                    m_log.LogFunctionEnd("Document.AngleDecimalPrecision");
                }

                return eAngleDecimalPrecision;
            }

            set
            {
                //Log the input and output.
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Document.AngleDecimalPrecision", this, 1);
                    // An enum value can never be null, so logging it with ToString cannot fail
                    // before the engine is called.
                    m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                }

                try
                {
                    // The value goes straight to the engine with no range check here. A value the
                    // engine refuses shows up only as a COM exception handled below.
                    ComRadObject.AngleDecimalPrecision = (Valnovex.RAD2D.Interop.RAD2D.PrecisionConstants)value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error setting AngleDecimalPrecision {0}");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Document.AngleDecimalPrecision");
                }
            }
        }

        /// <summary>
        /// This property stores the object's angle fractional precision
        /// </summary>
        public PrecisionConstants AngleFractionalPrecision
        {
            get
            {
                //Log the input and output.
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Document.AngleFractionalPrecision", this, 1);

                // The fallback is the same igPrecisionOnes as for the decimal precision, so a
                // failed read returns the same value for both.
                PrecisionConstants eAngleFractionalPrecision = PrecisionConstants.igPrecisionOnes;

                // Make call on internal object and handle any internal errors
                try
                {
                    // The engine keeps the decimal and fractional precisions as separate settings.
                    // Which of them applies depends on the engine's unit mode, which AngleUnitMode
                    // reads.
                    eAngleFractionalPrecision = (Valnovex.RAD2D.PrecisionConstants)ComRadObject.AngleFractionalPrecision;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting AngleFractionalPrecision {0}");
                }

                //Log the method exit
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", eAngleFractionalPrecision.GetType().ToString(), eAngleFractionalPrecision.ToString());
                    m_log.LogFunctionEnd("Document.AngleFractionalPrecision");
                }

                return eAngleFractionalPrecision;
            }

            set
            {
                //Log the input and output.
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Document.AngleFractionalPrecision", this, 1);
                    m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                }

                try
                {
                    // Setting this does not change AngleDecimalPrecision; each precision has its
                    // own setter.
                    ComRadObject.AngleFractionalPrecision = (Valnovex.RAD2D.Interop.RAD2D.PrecisionConstants)value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "ErrorSetting AngleFractionalPrecision {0}");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Document.AngleFractionalPrecision");
                }
            }
        }

        /// <summary>
        /// This property stores the object's angle units
        /// </summary>
        public ReadoutUnitConstants AngleUnit
        {
            get
            {
                //Log the input and output.
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Document.AngleUnit", this, 1);

                // new ReadoutUnitConstants() is the enum's zero value, which becomes the result
                // when the read fails and HandleRADError returns. Unlike the precision getters, no
                // named member is chosen as the fallback.
                ReadoutUnitConstants eAngleUnit = new ReadoutUnitConstants();

                // Make call on internal object and handle any internal errors
                try
                {
                    // The unit is read fresh each time, so a change made in the engine by another
                    // client is visible on the next read.
                    eAngleUnit = (Valnovex.RAD2D.ReadoutUnitConstants)ComRadObject.AngleUnit;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting ReadoutUnitConstants{0}");
                }

                //Log the method exit
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", eAngleUnit.GetType().ToString(), eAngleUnit.ToString());
                    m_log.LogFunctionEnd("Document.AngleUnit");
                }

                return eAngleUnit;
            }

            set
            {
                //Log the input and output.
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Document.AngleUnit", this, 1);
                    m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                }

                try
                {
                    // The unit is sent as is. Formatting and parsing through FormatUnit and
                    // ParseUnit are done by the engine, which holds these settings.
                    ComRadObject.AngleUnit = (Valnovex.RAD2D.Interop.RAD2D.ReadoutUnitConstants)value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error Setting ReadoutUnitConstants{0}");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Document.AngleUnit");
                }
            }
        }

        /// <summary>
        /// This property stores the object's angle unit mode
        /// </summary>
        public ReadoutUnitModeConstants AngleUnitMode
        {
            get
            {
                //Log the input and output.
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Document.AngleUnitMode", this, 1);

                // igunitDecimalMode is the fallback result when the read fails and HandleRADError
                // returns.
                ReadoutUnitModeConstants eAngleUnitMode = ReadoutUnitModeConstants.igunitDecimalMode;

                // Make call on internal object and handle any internal errors
                try
                {
                    // The mode is read from the engine each time and is not kept in this wrapper.
                    eAngleUnitMode = (Valnovex.RAD2D.ReadoutUnitModeConstants)ComRadObject.AngleUnitMode;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting AngleUnitMode {0}");
                }

                //Log the method exit
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", eAngleUnitMode.GetType().ToString(), eAngleUnitMode.ToString());
                    m_log.LogFunctionEnd("Document.AngleUnitMode");
                }

                return eAngleUnitMode;
            }

            set
            {
                //Log the input and output.
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Document.AngleUnitMode", this, 1);
                    m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                }

                try
                {
                    // The wrapper does not keep the mode and the precisions consistent; they are
                    // sent to the engine independently.
                    ComRadObject.AngleUnitMode = (Valnovex.RAD2D.Interop.RAD2D.ReadoutUnitModeConstants)value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error setting AngleUnitMode {0}");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Document.AngleUnitMode");
                }
            }
        }

        /// <summary>
        /// Returns the RAD Application object to which the document object belongs
        /// </summary>
        public WrapperApplication Application
        {
            get
            {
                //Log the input and output.
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Document.Application", this, 1);

                // Both locals start null, so a failed COM read returns null when HandleRADError
                // returns.
                object oApplication = null;
                WrapperApplication wraAppWrapper = null;

                // Make call on internal object and handle any internal errors
                try
                {
                    // The engine returns the application as a plain object. The lookup below is
                    // therefore made without an ObjectType hint, and the cast to
                    // WrapperApplication is what checks the type; a wrong type throws
                    // InvalidCastException inside the try.
                    oApplication = ComRadObject.Application;

                    wraAppWrapper = (WrapperApplication)ApplicationStarter.WrapperCacheManager.
                        GetWrappedObject(oApplication);
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting Application {0}");
                }

                //Log the method exit
                if (m_bIsLogging)
                {
                    // A null wrapper is logged and returned as is; unlike Parent, this getter has
                    // no null check.
                    m_log.LogParameter("Return", wraAppWrapper);
                    m_log.LogFunctionEnd("Document.Application");
                }

                return wraAppWrapper;
            }
        }

        /// <summary>
        /// This property stores the object's area decimal precision
        /// </summary>
        public PrecisionConstants AreaDecimalPrecision
        {
            get
            {
                //Log the input and output.
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Document.AreaDecimalPrecision", this, 1);

                // Same igPrecisionOnes fallback as the angle and distance precisions.
                PrecisionConstants eAreaDecimalPrecision = PrecisionConstants.igPrecisionOnes;

                // Make call on internal object and handle any internal errors
                try
                {
                    // Area formatting settings are separate from the angle and distance settings
                    // in the engine, so each family is read on its own.
                    eAreaDecimalPrecision = (Valnovex.RAD2D.PrecisionConstants)ComRadObject.AreaDecimalPrecision;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting AreaDecimalPrecision {0}");
                }

                //Log the method exit
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", eAreaDecimalPrecision.GetType().ToString(), eAreaDecimalPrecision.ToString());
                    m_log.LogFunctionEnd("Document.AreaDecimalPrecision");
                }

                return eAreaDecimalPrecision;
            }

            set
            {
                //Log the input and output.
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Document.AreaDecimalPrecision", this, 1);
                    m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                }

                try
                {
                    // The value is passed unchanged and only the engine decides whether it is
                    // accepted.
                    ComRadObject.AreaDecimalPrecision = (Valnovex.RAD2D.Interop.RAD2D.PrecisionConstants)value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error Setting AreaDecimalPrecision {0}");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Document.AreaDecimalPrecision");
                }
            }
        }

        /// <summary>
        /// This property stores the object's area fractional precision
        /// </summary>
        public PrecisionConstants AreaFractionalPrecision
        {
            get
            {
                //Log the input and output.
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Document.AreaFractionalPrecision", this, 1);

                // The fallback matches AreaDecimalPrecision, so a failed read of either returns
                // igPrecisionOnes.
                PrecisionConstants eAreaFractionalPrecision = PrecisionConstants.igPrecisionOnes;

                // Make call on internal object and handle any internal errors
                try
                {
                    eAreaFractionalPrecision = (Valnovex.RAD2D.PrecisionConstants)ComRadObject.AreaFractionalPrecision;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting AreaFractionalPrecision {0}");
                }

                //Log the method exit
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", eAreaFractionalPrecision.GetType().ToString(), eAreaFractionalPrecision.ToString());
                    m_log.LogFunctionEnd("Document.AreaFractionalPrecision");
                }

                return eAreaFractionalPrecision;
            }

            set
            {
                //Log the input and output.
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Document.AreaFractionalPrecision", this, 1);
                    m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                }

                try
                {
                    // Written straight to the engine; no other property of this wrapper is updated
                    // as a side effect.
                    ComRadObject.AreaFractionalPrecision = (Valnovex.RAD2D.Interop.RAD2D.PrecisionConstants)value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error setting AreaFractionalPrecision {0}");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Document.AreaFractionalPrecision");
                }
            }
        }

        /// <summary>
        /// This property stores the object's area units
        /// </summary>
        public ReadoutUnitConstants AreaUnit
        {
            get
            {
                //Log the input and output.
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Document.AreaUnit", this, 1);

                // Like AngleUnit, the fallback is the enum's zero value rather than a named
                // member.
                ReadoutUnitConstants eAreaUnit = new ReadoutUnitConstants();

                // Make call on internal object and handle any internal errors
                try
                {
                    // Read on every call with no caching.
                    eAreaUnit = (Valnovex.RAD2D.ReadoutUnitConstants)ComRadObject.AreaUnit;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting AreaUnit {0}");
                }

                //Log the method exit
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", eAreaUnit.GetType().ToString(), eAreaUnit.ToString());
                    m_log.LogFunctionEnd("Document.AreaUnit");
                }

                return eAreaUnit;
            }

            set
            {
                //Log the input and output.
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Document.AreaUnit", this, 1);
                    m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                }

                try
                {
                    // Sent unchanged to the engine; any rejection arrives as an exception passed
                    // to HandleRADError.
                    ComRadObject.AreaUnit = (Valnovex.RAD2D.Interop.RAD2D.ReadoutUnitConstants)value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error Setting AreaUnit {0}");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Document.AreaUnit");
                }
            }
        }

        /// <summary>
        /// This property stores the object's area unit mode
        /// </summary>
        public ReadoutUnitModeConstants AreaUnitMode
        {
            get
            {
                //Log the input and output.
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Document.AreaUnitMode", this, 1);

                // Falls back to igunitDecimalMode, the same default as the angle and distance unit
                // modes.
                ReadoutUnitModeConstants eAreaUnitMode = ReadoutUnitModeConstants.igunitDecimalMode;

                // Make call on internal object and handle any internal errors
                try
                {
                    eAreaUnitMode = (Valnovex.RAD2D.ReadoutUnitModeConstants)ComRadObject.AreaUnitMode;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting AreaUnitMode {0}");
                }

                //Log the method exit
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", eAreaUnitMode.GetType().ToString(), eAreaUnitMode.ToString());
                    m_log.LogFunctionEnd("Document.AreaUnitMode");
                }

                return eAreaUnitMode;
            }

            set
            {
                //Log the input and output.
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Document.AreaUnitMode", this, 1);
                    m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                }

                try
                {
                    // Only the area mode changes; the angle and distance modes are not touched.
                    ComRadObject.AreaUnitMode = (Valnovex.RAD2D.Interop.RAD2D.ReadoutUnitModeConstants)value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error Setting AreaUnitMode {0}");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Document.AreaUnitMode");
                }
            }
        }

        /// <summary>
        /// Gets the attribute sets in the document.
        /// </summary>
        public override AttributeSets AttributeSets
        {
            get
            {
                //Log the input and output.
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Document.AttributeSets", this, 1);

                AttributeSets objAttributeSets = null;

                // Get the AttributeSets object and wrap it.
                try
                {
                    // A new AttributeSets is built from the cache key and this document on every
                    // read and is not stored in a field, so Dispose does not release it and the
                    // caller holds the only reference.
                    objAttributeSets = new AttributeSets(this.DocumentCacheKey, this);
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error Getting AttributeSets {0}");
                }

                //Log the output on return.
                if (m_bIsLogging)
                {
                    // The collection is logged with AttributeSet as the element type for the
                    // generic logger.
                    m_log.LogParameter<AttributeSet>("Return", objAttributeSets);
                    m_log.LogFunctionEnd("Document.AttributeSets");
                }

                return objAttributeSets;
            }
        }

        /// <summary>
        /// This property stores the name of the author of the document
        /// </summary>
        public string Author
        {
            get
            {
                //Log the input and output.
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Document.Author", this, 1);

                // null is the fallback when the read fails and HandleRADError returns, so callers
                // must allow a null author.
                string oAuthor = null;

                // Make call on internal object and handle any internal errors
                try
                {
                    oAuthor = ComRadObject.Author;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error Getting Author {0}");
                }

                //Log the method exit
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", oAuthor);
                    m_log.LogFunctionEnd("Document.Author");
                }

                return oAuthor;
            }

            set
            {
                //Log the input and output.
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Document.Author", this, 1);
                    // With logging on, value.ToString() runs before the engine call and outside
                    // the try, so a null value throws NullReferenceException that does not go
                    // through HandleRADError. With logging off, a null reaches the engine.
                    m_log.LogParameter("In", "System.String", value.ToString());
                }

                try
                {
                    // The text is sent unchanged; no trimming or length check is made here.
                    ComRadObject.Author = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error Setting Author {0}");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Document.Author");
                }
            }
        }

        /// <summary>
        /// This property stores the RADView browser's home page for this document
        /// </summary>
        public string BrowserHome
        {
            get
            {
                //Log the input and output.
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Document.BrowserHome", this, 1);

                // null is the fallback when the engine read fails and HandleRADError returns.
                string oBrowserHome = null;

                // Make call on internal object and handle any internal errors
                try
                {
                    oBrowserHome = ComRadObject.BrowserHome;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error Getting BrowserHome {0}");
                }

                //Log the method exit
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", oBrowserHome);
                    m_log.LogFunctionEnd("Document.BrowserHome");
                }

                return oBrowserHome;
            }

            set
            {
                //Log the input and output.
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Document.BrowserHome", this, 1);
                    // The same null rule as Author applies: with logging on, a null value fails
                    // here before the engine sees it.
                    m_log.LogParameter("In", "System.String", value.ToString());
                }

                try
                {
                    // The string is stored by the engine as given; the wrapper does not check
                    // whether it is a reachable address or path.
                    ComRadObject.BrowserHome = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error Setting BrowserHome {0}");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Document.BrowserHome");
                }
            }
        }

        /// <summary>
        /// This property stores the proper bspline extension mode
        /// </summary>
        public BsplineExtensionModeConstants BsplineExtensionMode
        {
            get
            {
                //Log the input and output.
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Document.BsplineExtensionMode", this, 1);

                // igBsplineExtensionNone is the fallback when the read fails and HandleRADError
                // returns.
                BsplineExtensionModeConstants eBsplineExtensionMode = BsplineExtensionModeConstants.igBsplineExtensionNone;

                // Make call on internal object and handle any internal errors
                try
                {
                    eBsplineExtensionMode = (Valnovex.RAD2D.BsplineExtensionModeConstants)ComRadObject.BsplineExtensionMode;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error Getting BsplineExtensionMode {0}");
                }

                //Log the method exit
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", eBsplineExtensionMode.GetType().ToString(), eBsplineExtensionMode.ToString());
                    m_log.LogFunctionEnd("Document.BsplineExtensionMode");
                }

                return eBsplineExtensionMode;
            }

            set
            {
                //Log the input and output.
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Document.BsplineExtensionMode", this, 1);
                    m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                }

                try
                {
                    // The mode is sent to the engine unchanged.
                    ComRadObject.BsplineExtensionMode = (Valnovex.RAD2D.Interop.RAD2D.BsplineExtensionModeConstants)value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error Setting BsplineExtensionMode {0}");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Document.BsplineExtensionMode");
                }
            }
        }

        /// <summary>
        /// Property denoting the number of times calculations have occurred with
        /// calculation off (since the last CalculateOn)
        /// </summary>
        public int CalculateCount
        {
            get
            {
                //Log the input and output.
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Document.CalculateCount", this, 1);

                int iCalculateCount = 0;

                // Make call on internal object and handle any internal errors
                try
                {
                    // The count is read from the engine each time. 0 is returned when the read
                    // fails and HandleRADError returns, and that looks the same as a real count of
                    // zero.
                    iCalculateCount = ComRadObject.CalculateCount;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error Getting CalculateCount {0}");
                }

                //Log the method exit
                if (m_bIsLogging)
                {
                    // The int is logged through ToString under the System.Int32 label.
                    m_log.LogParameter("Return", "System.Int32", iCalculateCount.ToString());
                    m_log.LogFunctionEnd("Document.CalculateCount");
                }

                return iCalculateCount;
            }
        }

        /// <summary>
        /// Increments the calculation count, thereby turning off calculations.
        /// </summary>
        public void CalculateOff()
        {
            //Log the input and output.
            if (m_bIsLogging)
                m_log.LogFunctionStart("Document.CalculateOff", this, 0);

            try
            {
                // Each call raises the engine's count by one, so every call must be matched by a
                // CalculateOn. For example, counts go 0 → 1 → 2 after two CalculateOff calls, and
                // calculation comes back only after two CalculateOn calls bring the count to 0
                // again.
                ComRadObject.CalculateOff();
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in CalculateOff {0}");
            }

            //Log the method exit
            if (m_bIsLogging)
                m_log.LogFunctionEnd("Document.CalculateOff");
        }

        /// <summary>
        /// Decrements the calculation count, thereby turning on calculations once 
        /// the count reaches zero.  Recalculates all sheets in the document.
        /// </summary>
        public void CalculateOn()
        {
            //Log the input and output.
            if (m_bIsLogging)
                m_log.LogFunctionStart("Document.CalculateOn", this, 0);

            try
            {
                // The wrapper keeps no count of its own. CalculateCount reads the engine's value,
                // so balancing Off and On calls is left to the caller.
                ComRadObject.CalculateOn();
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in CalculateOn {0}");
            }

            //Log the method exit
            if (m_bIsLogging)
                m_log.LogFunctionEnd("Document.CalculateOn");
        }

        /// <summary>
        /// Causes recalculation of textual range-derived graphic objects 
        /// (text, jumpers, dimensions) if their geometry has been replaced.
        /// </summary>
        public void CalculateOnGeomReplaced()
        {
            //Log the input and output.
            if (m_bIsLogging)
                m_log.LogFunctionStart("Document.CalculateOnGeomReplaced", this, 0);

            try
            {
                // Takes no arguments. It acts on whatever geometry the engine has recorded as
                // replaced, so it belongs after the replacing calls rather than before them.
                ComRadObject.CalculateOnGeomReplaced();
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in CalculateOnGeomReplaced {0}");
            }

            //Log the method exit
            if (m_bIsLogging)
                m_log.LogFunctionEnd("Document.CalculateOnGeomReplaced");
        }

        /// <summary>
        /// Purges the cached range and cached dependents of graphics in the active sheet and 
        /// recomputes the caches. 
        /// Useful to call following Replace Geometry when textual attributes are present.
        /// </summary>
        public void ClearCachedRanges()
        {
            //Log the input and output.
            if (m_bIsLogging)
                m_log.LogFunctionStart("Document.ClearCachedRanges", this, 0);

            try
            {
                // According to the summary this works on the active sheet, so the intended sheet
                // must be active first when several sheets exist.
                ComRadObject.ClearCachedRanges();
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in ClearCachedRanges {0}");
            }

            //Log the method exit
            if (m_bIsLogging)
                m_log.LogFunctionEnd("Document.ClearCachedRanges");
        }

        /// <summary>
        /// Closes the document.
        /// </summary>
        /// <param name="saveFile">true if the document is to be saved before closing</param>
        public void Close(bool saveFile)
        {
            //Log the input and output.
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Document.Close", this, 1);
                m_log.LogParameter("In", "System.Boolean", saveFile.ToString());
            }

            // The local starts null and is filled inside the try.
            Valnovex.RAD2D.Interop.RAD2D.Document Document = null;
            try
            {
                  // The COM reference is copied inside the try so that a stale wrapper raises
                  // Rad2dStalePointerException through HandleRADError with the closing message.
                  Document = this.ComRadObject;
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Unexpected exception while closing the document.");
            }

            // The close itself runs outside the try, so engine exceptions from Close propagate as
            // they are, without going through HandleRADError. The wrapper is not disposed, and its
            // field still holds the COM reference afterwards.
            Document.Close(saveFile);
            
            //Log the method exit
            if (m_bIsLogging)
                m_log.LogFunctionEnd("Document.Close");
        }

        /// <summary>
        /// This property stores the user comments for the document
        /// </summary>
        public string Comments
        {
            get
            {
                //Log the input and output.
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Document.Comment", this, 1);

                // The fallback here is the empty string, not null as in Author, Keywords and the
                // other text getters, so a failed read that HandleRADError lets through yields "".
                string oComments = "";

                // Make call on internal object and handle any internal errors
                try
                {
                    oComments = ComRadObject.Comments;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting Comments {0}");
                }

                //Log the method exit
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", oComments);
                    m_log.LogFunctionEnd("Document.Comments");
                }

                return oComments;
            }

            set
            {
                //Log the input and output.
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Document.Comment", this, 1);
                    // With logging on, a null value throws NullReferenceException here, outside
                    // the try, before the engine is called.
                    m_log.LogParameter("In", "System.String", value.ToString());
                }

                try
                {
                    // The comment text is passed to the engine unchanged.
                    ComRadObject.Comments = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error Setting Comments {0}");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Document.Comment");
                }
            }
        }

        /// <summary>
        /// This property stores the database units in meters
        /// </summary>
        public double DataBaseUnitsInMeters
        {
            get
            {
                //Log the input and output.
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Document.DataBaseUnitsInMeters", this, 1);

                // 0.0 is the fallback when the read fails and HandleRADError returns.
                double dDataBaseUnitsInMeters = 0.0;

                // Make call on internal object and handle any internal errors
                try
                {
                    dDataBaseUnitsInMeters = ComRadObject.DataBaseUnitsInMeters;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting DataBaseUnitsInMeters{0}");
                }

                //Log the method exit
                if (m_bIsLogging)
                {
                    // double.ToString uses the current culture, so the logged number may use a
                    // comma as the decimal separator, e.g. 0,001 instead of 0.001.
                    m_log.LogParameter("Return", "System.Double", dDataBaseUnitsInMeters.ToString());
                    m_log.LogFunctionEnd("Document.DataBaseUnitsInMeters");
                }

                return dDataBaseUnitsInMeters;
            }

            set
            {
                //Log the input and output.
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Document.DataBaseUnitsInMeters", this, 1);
                    // The same culture-dependent formatting applies to the logged input value.
                    m_log.LogParameter("In", "System.Double", value.ToString());
                }

                try
                {
                    // The wrapper does not validate the value, so zero or negative numbers reach
                    // the engine unchanged and only the engine can reject them.
                    ComRadObject.DataBaseUnitsInMeters = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in Setting DataBaseUnitsInMeters {0}");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Document.DataBaseUnitsInMeters");
                }
            }
        }

        /// <summary>
        /// Gets the DimensionStyles contained in the document.
        /// </summary>
        public DimensionStyles DimensionStyles
        {
            get
            {
                //Log the input and output.
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Document.DimensionStyles", this, 1);

                // sError stays empty unless the branch below assigns it, so a constructor
                // exception reaches HandleRADError with an empty message.
                string sError = "";

                try
                {
                    // A new DimensionStyles is built on every read and replaces
                    // m_objDimensionStyles without disposing the previous one. Dispose(true) later
                    // releases only the instance built most recently.
                    m_objDimensionStyles = new DimensionStyles(this.DocumentCacheKey, this);

                    if (null == m_objDimensionStyles)
                    {
                        sError = "Could not return a valid " + "DimensionStyles" + " object";
                        throw new Valnovex.RAD2D.Exceptions.RAD2dCreationFailed(sError);
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, sError);
                }

                //Log the output on return.
                if (m_bIsLogging)
                {
                    // The collection is logged with DimensionStyle as the element type.
                    m_log.LogParameter<DimensionStyle>("Return", m_objDimensionStyles);
                    m_log.LogFunctionEnd("Document.DimensionStyles");
                }

                // The field is returned, so a caller that reads the property twice gets two
                // different instances, and only the second is the one Dispose will release.
                return m_objDimensionStyles;
            }
        }

        /// <summary>
        /// This property specifies whether tagged text names(true) or values(false) are displayed in the RAD event list
        /// </summary>
        public bool DisplayTaggedTextNames
        {
            get
            {
                //Log the input and output.
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Document.DisplayTaggedTextNames", this, 1);

                // false is the fallback, which by the summary is the same as showing values rather
                // than names.
                bool bDisplayTaggedTextNames = false;

                // Make call on internal object and handle any internal errors
                try
                {
                    // Read from the engine each time; the wrapper keeps no copy of the display
                    // choice.
                    bDisplayTaggedTextNames = ComRadObject.DisplayTaggedTextNames;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting DisplayTaggedTextNames{0}");
                }

                //Log the method exit
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", bDisplayTaggedTextNames.ToString());
                    m_log.LogFunctionEnd("Document.DisplayTaggedTextNames");
                }

                return bDisplayTaggedTextNames;
            }

            set
            {
                //Log the input and output.
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Document.DisplayTaggedTextNames", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }

                try
                {
                    // Only the flag is written. Redrawing tagged text is a separate call,
                    // RefreshTaggedText, which this setter does not make.
                    ComRadObject.DisplayTaggedTextNames = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error Setting DisplayTaggedTextNames{0}");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Document.DisplayTaggedTextNames");
                }
            }
        }

        /// <summary>
        /// This property stores the object's distance decimal precision
        /// </summary>
        public PrecisionConstants DistanceDecimalPrecision
        {
            get
            {
                //Log the input and output.
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Document.DistanceDecimalPrecision", this, 1);

                // Same igPrecisionOnes fallback as the other precision getters.
                PrecisionConstants eDistanceDecimalPrecision = PrecisionConstants.igPrecisionOnes;

                // Make call on internal object and handle any internal errors
                try
                {
                    // Distance precision is a setting of its own in the engine, apart from the
                    // angle and area precisions.
                    eDistanceDecimalPrecision = (Valnovex.RAD2D.PrecisionConstants)ComRadObject.DistanceDecimalPrecision;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting DistanceDecimalPrecision");
                }

                //Log the method exit
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", eDistanceDecimalPrecision.GetType().ToString(), eDistanceDecimalPrecision.ToString());
                    m_log.LogFunctionEnd("Document.DistanceDecimalPrecision");
                }

                return eDistanceDecimalPrecision;
            }

            set
            {
                //Log the input and output.
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Document.DistanceDecimalPrecision", this, 1);
                    m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                }

                try
                {
                    // The value goes to the engine unchanged.
                    ComRadObject.DistanceDecimalPrecision = (Valnovex.RAD2D.Interop.RAD2D.PrecisionConstants)value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error Setting DistanceDecimalPrecision");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Document.DistanceDecimalPrecision");
                }
            }
        }

        /// <summary>
        /// This property stores the object's distance fractional precision
        /// </summary>
        public PrecisionConstants DistanceFractionalPrecision
        {
            get
            {
                //Log the input and output.
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Document.DistanceFractionalPrecision", this, 1);

                // The fallback is igPrecisionOnes, the same as for DistanceDecimalPrecision.
                PrecisionConstants eDistanceFractionalPrecision = PrecisionConstants.igPrecisionOnes;

                // Make call on internal object and handle any internal errors
                try
                {
                    eDistanceFractionalPrecision = (Valnovex.RAD2D.PrecisionConstants)ComRadObject.DistanceFractionalPrecision;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting DistanceFractionalPrecision");
                }

                //Log the method exit
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", eDistanceFractionalPrecision.GetType().ToString(), eDistanceFractionalPrecision.ToString());
                    m_log.LogFunctionEnd("Document.DistanceFractionalPrecision");
                }

                return eDistanceFractionalPrecision;
            }

            set
            {
                //Log the input and output.
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Document.DistanceFractionalPrecision", this, 1);
                    m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                }

                try
                {
                    // Only the fractional setting changes; the decimal precision keeps its value.
                    ComRadObject.DistanceFractionalPrecision = (Valnovex.RAD2D.Interop.RAD2D.PrecisionConstants)value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error Setting DistanceFractionalPrecision");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Document.DistanceFractionalPrecision");
                }
            }
        }

        /// <summary>
        /// This property stores the object's distance units
        /// </summary>
        public ReadoutUnitConstants DistanceUnit
        {
            get
            {
                //Log the input and output.
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Document.DistanceUnit", this, 1);

                // The fallback is the enum's zero value, as in AngleUnit and AreaUnit.
                ReadoutUnitConstants eDistanceUnit = new ReadoutUnitConstants();

                // Make call on internal object and handle any internal errors
                try
                {
                    // This setting shapes how FormatUnit and ParseUnit render distances, since
                    // both go to the same engine document.
                    eDistanceUnit = (Valnovex.RAD2D.ReadoutUnitConstants)ComRadObject.DistanceUnit;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting DistanceUnit");
                }

                //Log the method exit
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", eDistanceUnit.GetType().ToString(), eDistanceUnit.ToString());
                    m_log.LogFunctionEnd("Document.DistanceUnit");
                }

                return eDistanceUnit;
            }

            set
            {
                //Log the input and output.
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Document.DistanceUnit", this, 1);
                    m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                }

                try
                {
                    // The unit is sent unchanged; later FormatUnit calls for distances use
                    // whatever the engine now holds.
                    ComRadObject.DistanceUnit = (Valnovex.RAD2D.Interop.RAD2D.ReadoutUnitConstants)value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error Setting DistanceUnit");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Document.DistanceUnit");
                }
            }
        }

        /// <summary>
        /// This property stores the object's distance unit mode
        /// </summary>
        public ReadoutUnitModeConstants DistanceUnitMode
        {
            get
            {
                //Log the input and output.
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Document.DistanceUnitMode", this, 1);

                // Falls back to igunitDecimalMode when the read fails and HandleRADError returns.
                ReadoutUnitModeConstants eDistanceUnitMode = ReadoutUnitModeConstants.igunitDecimalMode;

                // Make call on internal object and handle any internal errors
                try
                {
                    eDistanceUnitMode = (Valnovex.RAD2D.ReadoutUnitModeConstants)ComRadObject.DistanceUnitMode;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting  DistanceUnitMode");
                }

                //Log the method exit
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", eDistanceUnitMode.GetType().ToString(), eDistanceUnitMode.ToString());
                    m_log.LogFunctionEnd("Document.DistanceUnitMode");
                }

                return eDistanceUnitMode;
            }

            set
            {
                //Log the input and output.
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Document.DistanceUnitMode", this, 1);
                    m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                }

                try
                {
                    // The mode is written to the engine without changing the distance unit or
                    // precisions.
                    ComRadObject.DistanceUnitMode = (Valnovex.RAD2D.Interop.RAD2D.ReadoutUnitModeConstants)value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error Setting  DistanceUnitMode");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Document.DistanceUnitMode");
                }
            }
        }

        /// <summary>
        /// This property stores the object's document type
        /// </summary>
        public long DocumentType
        {
            get
            {
                //Log the input and output.
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Document.DocumentType", this, 1);

                // 0 is the fallback. The value is a long and is logged under the System.Int64
                // label.
                long lDocumentType = 0;

                // Make call on internal object and handle any internal errors
                try
                {
                    // Read only; this wrapper offers no setter for the document type.
                    lDocumentType = ComRadObject.DocumentType;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting  DocumentType");
                }

                //Log the method exit
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int64", lDocumentType.ToString());
                    m_log.LogFunctionEnd("Document.DocumentType");
                }

                return lDocumentType;
            }
        }

        /// <summary>
        /// This property stores the object's document open type
        /// </summary>
        public DocumentOpenTypeConstants DocumentOpenType
        {
            get
            {
                //Log the input and output.
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Document.DocumentOpenType", this, 1);

                // igDocOpenTypeUnknown is the fallback, so an unknown result may come either from
                // the engine or from a failed read that HandleRADError let through.
                DocumentOpenTypeConstants eDocumentOpenType = DocumentOpenTypeConstants.igDocOpenTypeUnknown;

                // Make call on internal object and handle any internal errors
                try
                {
                    // The open type is read fresh on each call and cannot be set through this
                    // wrapper.
                    eDocumentOpenType = (Valnovex.RAD2D.DocumentOpenTypeConstants)ComRadObject.DocumentOpenType;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting DocumentOpenType");
                }

                //Log the method exit
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", eDocumentOpenType.GetType().ToString(), eDocumentOpenType.ToString());
                    m_log.LogFunctionEnd("Document.DocumentOpenType");
                }

                return eDocumentOpenType;
            }
        }

        /// <summary>
        /// Calls the COM document's EditProperties with no arguments and returns nothing. Any
        /// effect stays on the engine side and shows only in later reads of properties such as
        /// Author or Title. Entry and exit are logged under the name Document.EditProperty.
        /// </summary>
        public void EditProperties()
        {
            //Log the input and output.
            if (m_bIsLogging)
                m_log.LogFunctionStart("Document.EditProperty", this, 0);

            try
            {
                ComRadObject.EditProperties();
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in EditProperties");
            }

            //Log the method exit
            if (m_bIsLogging)
                m_log.LogFunctionEnd("Document.EditProperty");
        }

        /// <summary>
        /// Gets the fill styles contained in the document.
        /// </summary>
        public FillStyles FillStyles
        {
            get
            {
                //Log the input and output.
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Document.FillStyles", this, 1);

                string sError = "";

                try
                {
                    // As with DimensionStyles, each read builds a new FillStyles from the cache
                    // key and replaces the field without disposing the previous one.
                    m_objFillStyles = new FillStyles(this.DocumentCacheKey, this);

                    if (null == m_objFillStyles)
                    {
                        sError = "Could not return a valid " + "FillStyles" + " object";
                        throw new Valnovex.RAD2D.Exceptions.RAD2dCreationFailed(sError);
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, sError);
                }

                //Log the output on return.
                if (m_bIsLogging)
                {
                    // FillStyle is the element type given to the generic logger.
                    m_log.LogParameter<FillStyle>("Return", m_objFillStyles);
                    m_log.LogFunctionEnd("Document.FillStyles");
                }

                return m_objFillStyles;
            }
        }

        /// <summary>
        /// Passes a database-unit value and a UnitType to the COM document's FormatUnit and returns
        /// its string; the conversion itself is done by the engine using the document's unit
        /// settings. A value equal to 0.0 as judged by RADHelper.AreEqual is rejected before the
        /// engine is called, so FormatUnit(t, 0.0) throws RAD2dInvalidInput while FormatUnit(t,
        /// 0.25) reaches the engine. That throw happens outside the try after the start was logged,
        /// so no exit entry is written.
        /// </summary>
        public string FormatUnit(UnitTypeConstants UnitType, double DataBaseUnits)
        {
            //Log the input and output.
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Document.FormatUnit", this, 1);
                // UnitType is an enum but is logged under the System.Int32 label, with its member
                // name from ToString as the value.
                m_log.LogParameter("In", "System.Int32", UnitType.ToString());
                m_log.LogParameter("In", "System.Double", DataBaseUnits.ToString());
            }

            string oFormatUnit = null;

            if (RADHelper.AreEqual(DataBaseUnits, 0.0))
                throw new RAD2dInvalidInput("Invalid Input Parameter", m_log);

            // Make call on internal object and handle any internal errors
            try
            {
                // Negative values are not rejected here and go to the engine like any non-zero
                // number.
                oFormatUnit = ComRadObject.FormatUnit((Valnovex.RAD2D.Interop.RAD2D.UnitTypeConstants)UnitType, DataBaseUnits);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error getting FormatUnit");
            }

            //Log the method exit
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", "System.String", oFormatUnit);
                m_log.LogFunctionEnd("Document.FormatUnit");
            }

            // null is returned when the engine call failed and HandleRADError returned.
            return oFormatUnit;
        }

        /// <summary>
        /// This property stores the full name of the LayoutDocument
        /// </summary>
        public string FullName
        {
            get
            {
                //Log the input and output.
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Document.FullName", this, 1);

                // null is the fallback for a failed read that HandleRADError lets through.
                string oFullName = null;

                // Make call on internal object and handle any internal errors
                try
                {
                    oFullName = ComRadObject.FullName;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting FullName");
                }

                //Log the method exit
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", oFullName);
                    m_log.LogFunctionEnd("Document.FullName");
                }

                return oFullName;
            }

            set
            {
                //Log the input and output.
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Document.FullName", this, 1);
                    // With logging on, a null value throws NullReferenceException here, outside
                    // the try.
                    m_log.LogParameter("In", "System.String", value.ToString());
                }

                try
                {
                    // FullName has a setter, unlike Name and Path, so renaming by full path goes
                    // through here and the engine decides what it accepts.
                    ComRadObject.FullName = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error Setting FullName");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Document.FullName");
                }
            }
        }

        /// <summary>
        /// Gets the hatch pattern styles contained in the document.
        /// </summary>
        public HatchPatternStyles HatchPatternStyles
        {
            get
            {
                //Log the input and output.
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Document.HatchPatternStyles", this, 1);

                string sError = "";

                try
                {
                    // Rebuilt on every read like the other style collections; only the latest
                    // instance is kept in the field for Dispose.
                    m_objHatchPatternStyles = new HatchPatternStyles(this.DocumentCacheKey, this);

                    if (null == m_objHatchPatternStyles)
                    {
                        sError = "Could not return a valid " + "HatchPatternStyles" + " object";
                        throw new Valnovex.RAD2D.Exceptions.RAD2dCreationFailed(sError);
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, sError);
                }

                //Log the output on return.
                if (m_bIsLogging)
                {
                    // HatchPatternStyle is the element type for logging.
                    m_log.LogParameter<HatchPatternStyle>("Return", m_objHatchPatternStyles);
                    m_log.LogFunctionEnd("Document.HatchPatternStyles");
                }

                return m_objHatchPatternStyles;
            }
        }

        /// <summary>
        /// Does an attribute set exist in the document
        /// </summary>
        /// <param name="sAttributeSet">A string containing the name of the attribute
        ///     set to be checked for existence.</param>
        /// <returns>A bool is returned indicating if the attribute set
        ///     specified exists or not</returns>
        public override bool IsAttributeSetPresent(string sAttributeSet)
        {
            //Log the input and output.
            if (m_bIsLogging)
                m_log.LogFunctionStart("Document.IsAttributeSetPresent", this, 1);

            // The result stays false unless the engine answers, so a failed call that
            // HandleRADError lets through reads as "not present".
            bool bAttrSetPresent = false;

            // Only null is rejected; an empty name is passed on to the engine. The throw happens
            // outside the try after the start was logged.
            if (null == sAttributeSet)
                throw new RAD2dInvalidInput("Invalid Input Parameter", m_log);

            // Make call on internal object and handle any internal errors
            try
            {
                // The interop exposes the parameterized COM property as a get_ method, which is
                // how the set name is passed as an argument.
                bAttrSetPresent = ComRadObject.get_IsAttributeSetPresent(sAttributeSet);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error getting IsAttributeSetPresent");
            }

            //Log the method exit
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", "System.Boolean", bAttrSetPresent.ToString());
                m_log.LogFunctionEnd("Document.IsAttributeSetPresent");
            }

            return bAttrSetPresent;
        }

        /// <summary>
        /// This property denotes whether the current document is native or not
        /// </summary>
        public bool IsNative
        {
            get
            {
                //Log the input and output.
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Document.IsNative", this, 1);

                // false is the fallback when the read fails and HandleRADError returns.
                bool bIsNative = false;

                // Make call on internal object and handle any internal errors
                try
                {
                    // Read only, with no setter in this wrapper.
                    bIsNative = ComRadObject.IsNative;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting IsNative");
                }

                //Log the method exit
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", bIsNative.ToString());
                    m_log.LogFunctionEnd("Document.IsNative");
                }

                return bIsNative;
            }
        }

        /// <summary>
        /// This property stores the named weight arrow color manipulation is allowed or not
        /// </summary>
        public bool IsNWArrowColorManipulationAllowed
        {
            get
            {
                //Log the input and output.
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Document.IsNWArrowColorManipulationAllowed", this, 1);

                // false is the fallback, so a failed read reads as "not allowed".
                bool bIsNWArrowColorManipulationAllowed = false;

                // Make call on internal object and handle any internal errors
                try
                {
                    // The permission is stored in the engine and read fresh each time.
                    bIsNWArrowColorManipulationAllowed = ComRadObject.IsNWArrowColorManipulationAllowed;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting  IsNWArrowColorManipulationAllowed");
                }

                //Log the method exit
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", bIsNWArrowColorManipulationAllowed.ToString());
                    m_log.LogFunctionEnd("Document.IsNWArrowColorManipulationAllowed");
                }

                return bIsNWArrowColorManipulationAllowed;
            }

            set
            {
                //Log the input and output.
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Document.IsNWArrowColorManipulationAllowed", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }

                try
                {
                    // Sent to the engine unchanged; the two other IsNWArrow flags are independent
                    // and keep their values.
                    ComRadObject.IsNWArrowColorManipulationAllowed = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error Setting  IsNWArrowColorManipulationAllowed");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Document.IsNWArrowColorManipulationAllowed");
                }
            }
        }

        /// <summary>
        /// This property stores whether the named weight arrow can be expanded or not
        /// </summary>
        public bool IsNWArrowExpandButtonAllowed
        {
            get
            {
                //Log the input and output.
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Document.IsNWArrowExpandButtonAllowed", this, 1);

                // false is the fallback when the engine read fails and HandleRADError returns.
                bool bIsNWArrowExpandButtonAllowed = false;

                // Make call on internal object and handle any internal errors
                try
                {
                    // Read from the engine on each call.
                    bIsNWArrowExpandButtonAllowed = ComRadObject.IsNWArrowExpandButtonAllowed;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting  IsNWArrowExpandButtonAllowed");
                }

                //Log the method exit
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", bIsNWArrowExpandButtonAllowed.ToString());
                    m_log.LogFunctionEnd("Document.IsNWArrowExpandButtonAllowed");
                }

                return bIsNWArrowExpandButtonAllowed;
            }

            set
            {
                //Log the input and output.
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Document.IsNWArrowExpandButtonAllowed", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }

                try
                {
                    // Writes only this flag to the engine.
                    ComRadObject.IsNWArrowExpandButtonAllowed = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error Setting  IsNWArrowExpandButtonAllowed");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Document.IsNWArrowExpandButtonAllowed");
                }
            }
        }

        /// <summary>
        /// This property stores the named weight arrow manipulation is allowed or not
        /// </summary>
        public bool IsNWArrowManipulationAllowed
        {
            get
            {
                //Log the input and output.
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Document.IsNWArrowManipulationAllowed", this, 1);

                // false is the fallback, as for the other IsNWArrow flags.
                bool bIsNWArrowManipulationAllowed = false;

                // Make call on internal object and handle any internal errors
                try
                {
                    // Read fresh from the engine each time.
                    bIsNWArrowManipulationAllowed = ComRadObject.IsNWArrowManipulationAllowed;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting  IsNWArrowManipulationAllowed");
                }

                //Log the method exit
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", bIsNWArrowManipulationAllowed.ToString());
                    m_log.LogFunctionEnd("Document.IsNWArrowManipulationAllowed");
                }

                return bIsNWArrowManipulationAllowed;
            }

            set
            {
                //Log the input and output.
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Document.IsNWArrowManipulationAllowed", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }

                try
                {
                    // The value goes to the engine unchanged.
                    ComRadObject.IsNWArrowManipulationAllowed = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error Setting  IsNWArrowManipulationAllowed");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Document.IsNWArrowManipulationAllowed");
                }
            }
        }

        /// <summary>
        /// This property denotes if the document is dirty or not
        /// </summary>
        public bool IsDocumentDirty
        {
            get
            {
                //Log the input and output.
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Document.IsDocumentDirty", this, 1);

                // false is the fallback, so a failed read reports the document as clean.
                bool bIsDocumentDirty = false;

                // Make call on internal object and handle any internal errors
                try
                {
                    // Read only here; the flag changes only through the engine, since this wrapper
                    // has no setter for it.
                    bIsDocumentDirty = ComRadObject.IsDocumentDirty;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting the boolean value");
                }

                //Log the method exit
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", bIsDocumentDirty.ToString());
                    m_log.LogFunctionEnd("Document.IsDocumentDirty");
                }

                return bIsDocumentDirty;
            }
        }

        /// <summary>
        /// This property stores the document keywords
        /// </summary>
        public string Keywords
        {
            get
            {
                //Log the input and output.
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Document.Keywords", this, 1);

                // null is the fallback for a failed read.
                string oKeywords = null;

                // Make call on internal object and handle any internal errors
                try
                {
                    oKeywords = ComRadObject.Keywords;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting Keywords");
                }

                //Log the method exit
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", oKeywords);
                    m_log.LogFunctionEnd("Document.sKeywords");
                }

                return oKeywords;
            }

            set
            {
                //Log the input and output.
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Document.Keywords", this, 1);
                    // With logging on, a null value fails in ToString outside the try, before the
                    // engine call.
                    m_log.LogParameter("In", "System.String", value.ToString());
                }

                try
                {
                    // Keywords are stored as a single string; the wrapper does not split or join
                    // them.
                    ComRadObject.Keywords = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error setting Keywords");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Document.Keywords");
                }
            }
        }

        /// <summary>
        /// Gets the Linear Patterns contained in the document.
        /// </summary>
        public LinearPatterns LinearPatterns
        {
            get
            {
                //Log the input and output.
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Document.LinearPatterns", this, 1);

                string sError = "";

                try
                {
                    // Rebuilt from the cache key and this document on every read, replacing the
                    // field without disposing the previous instance.
                    m_objLinearPatterns = new LinearPatterns(this.DocumentCacheKey, this);

                    if (null == m_objLinearPatterns)
                    {
                        sError = "Could not return a valid " + "LinearPatterns" + " object";
                        throw new Valnovex.RAD2D.Exceptions.RAD2dCreationFailed(sError);
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, sError);
                }

                //Log the output on return.
                if (m_bIsLogging)
                {
                    // LinearPattern is the element type for logging.
                    m_log.LogParameter<LinearPattern>("Return", m_objLinearPatterns);
                    m_log.LogFunctionEnd("Document.LinearPatterns");
                }

                return m_objLinearPatterns;
            }
        }

        /// <summary>
        /// Gets the LinearStyles contained in the document.
        /// </summary>
        public LinearStyles LinearStyles
        {
            get
            {
                //Log the input and output.
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Document.LinearStyles", this, 1);

                string sError = "";

                try
                {
                    // Rebuilt on every read like the other style collections, so hold on to the
                    // returned instance instead of reading the property repeatedly.
                    m_objLinearStyles = new LinearStyles(this.DocumentCacheKey, this);

                    if (null == m_objLinearStyles)
                    {
                        sError = "Could not return a valid " + "LinearStyles" + " object";
                        throw new Valnovex.RAD2D.Exceptions.RAD2dCreationFailed(sError);
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, sError);
                }

                //Log the output on return.
                if (m_bIsLogging)
                {
                    // LinearStyle is the element type for logging.
                    m_log.LogParameter<LinearStyle>("Return", m_objLinearStyles);
                    m_log.LogFunctionEnd("Document.LinearStyles");
                }

                return m_objLinearStyles;
            }
        }

        /// <summary>
        /// This property stores the object's name
        /// </summary>
        public string Name
        {
            get
            {
                //Log the input and output.
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Document.Name", this, 1);

                // null is the fallback when the read fails and HandleRADError returns.
                string oName = null;

                // Make call on internal object and handle any internal errors
                try
                {
                    // Read only here; FullName is the member with a setter.
                    oName = ComRadObject.Name;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting Name");
                }

                //Log the method exit
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", oName);
                    m_log.LogFunctionEnd("Document.Name");
                }

                return oName;
            }
        }

        /// <summary>
        /// This method creates a new window and returns its ActiveXControlWindow object
        /// </summary>
        public ActiveXControlWindow NewActiveXControlWindow(string Control)
        {
            //Log the input and output.
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Document.NewActiveXControlWindow", this, 1);
                // With logging on, Control.ToString() runs before the check below, so a null
                // Control throws NullReferenceException rather than RAD2dInvalidInput. With
                // logging off, the check below catches it.
                m_log.LogParameter("In", "System.String", Control.ToString());
            }

            ActiveXControlWindow pNewActiveXControlWindow = null;
            // Both null and the empty string are rejected outside the try, so RAD2dInvalidInput
            // reaches the caller without going through HandleRADError.
            if (null == Control || "" == Control)
                throw new RAD2dInvalidInput("Invalied Input Parameter", m_log);

            Valnovex.RAD2D.Interop.RAD2D.ActiveXControlWindow oActiveXWindow = null;
            try
            {
                // The control string is passed unchanged to the engine. A COM window that comes
                // back is wrapped through the cache as igActiveXControlWindow, and a null one
                // leaves the result null.
                oActiveXWindow = ComRadObject.NewActiveXControlWindow(Control);

                if (null != oActiveXWindow)
                    pNewActiveXControlWindow = (ActiveXControlWindow)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oActiveXWindow,
                       (Interop.RAD2D.ObjectType)ObjectType.igActiveXControlWindow);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error getting  DocumentType");
            }

            //Log the method exit
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", pNewActiveXControlWindow);
                m_log.LogFunctionEnd("Document.NewWindow");
            }

            // The wrapper comes from the shared cache manager and is not stored in m_oWindows.
            return pNewActiveXControlWindow;
        }

        /// <summary>
        /// This method creates a new window and returns its SheetWindow object
        /// </summary>
        public SheetWindow NewWindow()
        {
            //Log the input and output.
            if (m_bIsLogging)
                m_log.LogFunctionStart("Document.NewWindow", this, 1);

            // The result stays null when the engine returns no window.
            SheetWindow pNewSheetWindow = null;

            // Default argument value
            object oControl = null;
            Valnovex.RAD2D.Interop.RAD2D.SheetWindow oSheetWindow = null;

            try
            {
                // The engine receives a null control argument here, where NewActiveXControlWindow
                // passes a control string. A non-null COM window is wrapped as igSheetWindow.
                oSheetWindow = ComRadObject.NewWindow(oControl);

                if (null != oSheetWindow)
                    pNewSheetWindow = (SheetWindow)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oSheetWindow, (Interop.RAD2D.ObjectType)ObjectType.igSheetWindow);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Could not create SheetWindow: error code {0}");
            }

            //Log the method exit
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", pNewSheetWindow);
                m_log.LogFunctionEnd("Document.NewWindow");
            }

            // The new window is not added to any field of this class; Windows keeps its own
            // wrapper of the COM collection.
            return pNewSheetWindow;
        }

        /// <summary>
        /// This property stores a parent of the calling object
        /// </summary>
        public override RADObject Parent
        {
            get
            {
                //Log the input and output.
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Document.Parent", this, 1);

                WrapperApplication oWrapperApplication = null;
                // The COM document and its Parent are read before the try, so a stale wrapper or a
                // failing Parent read propagates directly instead of going through HandleRADError.
                Valnovex.RAD2D.Interop.RAD2D.Document oComDocument = this.ComRadObject;
                object oComApplication = oComDocument.Parent;
                try
                {
                    // As in Application, the lookup has no ObjectType hint and the cast decides
                    // the type, throwing InvalidCastException inside the try on a mismatch.
                    oWrapperApplication = (WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComApplication);
                    // A null wrapper becomes an exception inside the try and reaches
                    // HandleRADError with the Parent message, so Parent returns null only when
                    // HandleRADError returns.
                    if (null == oWrapperApplication)
                    {
                        throw new Rad2dExpectedObjectIsNullException("Could not return a valid Parent object", m_log);
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error getting Parent");
                }

                //Log the method exit
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oWrapperApplication);
                    m_log.LogFunctionEnd("Document.Parent");
                }

                return oWrapperApplication;
            }
        }

        /// <summary>
        /// Passes text and a UnitType to the COM document's ParseUnit and returns the double it
        /// yields; the wrapper only validates and logs. Null or empty InputUnits is rejected with
        /// RAD2dInvalidInput outside the try, but with logging on InputUnits.ToString() runs first,
        /// so a null input then throws NullReferenceException instead. Engine failures reach
        /// HandleRADError with an empty message, and 0.0 is returned when that call returns.
        /// </summary>
        public double ParseUnit(UnitTypeConstants UnitType, string InputUnits)
        {
            //Log the input and output.
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Document.ParseUnit", this, 1);
                m_log.LogParameter("In", UnitType.GetType().ToString(), UnitType.ToString());
                m_log.LogParameter("In", "System.String", InputUnits.ToString());
            }

            string sError = "";
            double dDataBaseUnits = 0.0;

            if (("" == InputUnits) || null == InputUnits)
                throw new RAD2dInvalidInput("Invalid Input Parameter", m_log);

            // Make call on internal object and handle any internal errors
            try
            {
                // The string is not trimmed or checked for format here, so text such as "abc"
                // reaches the engine and fails there.
                dDataBaseUnits = ComRadObject.ParseUnit((Valnovex.RAD2D.Interop.RAD2D.UnitTypeConstants)UnitType, InputUnits);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, sError);
            }

            //Log the method exit
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", "System.Double", dDataBaseUnits.ToString());
                m_log.LogFunctionEnd("Document.ParseUnit");
            }

            return dDataBaseUnits;
        }

        /// <summary>
        /// This property stores the path of the LayoutDocument
        /// </summary>
        public string Path
        {
            get
            {
                //Log the input and output.
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Document.Path", this, 1);

                // null is the fallback when the read fails and HandleRADError returns.
                string oPath = null;

                // Make call on internal object and handle any internal errors
                try
                {
                    // Read only here, unlike FullName, which has a setter.
                    oPath = ComRadObject.Path;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting Path");
                }

                //Log the method exit
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", oPath);
                    m_log.LogFunctionEnd("Document.Path");
                }

                return oPath;
            }
        }

        /// <summary>
        /// Gets the PointStyles contained in the document.
        /// </summary>
        public PointStyles PointStyles
        {
            get
            {
                //Log the input and output.
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Document.PointStyles", this, 1);

                string sError = "";

                try
                {
                    // A new PointStyles on every read replaces the field; Dispose releases only
                    // the latest one.
                    m_objPointStyles = new PointStyles(this.DocumentCacheKey, this);

                    if (null == m_objPointStyles)
                    {
                        sError = "Could not return a valid " + "PointStyles" + " object";
                        throw new Valnovex.RAD2D.Exceptions.RAD2dCreationFailed(sError);
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, sError);
                }

                //Log the output on return.
                if (m_bIsLogging)
                {
                    // PointStyle is the element type for logging.
                    m_log.LogParameter<PointStyle>("Return", m_objPointStyles);
                    m_log.LogFunctionEnd("Document.PointStyles");
                }

                return m_objPointStyles;
            }
        }

        /// <summary>
        /// This property stores the object's printer
        /// </summary>
        public Printer Printer
        {
            get
            {
                //Log the input and output.
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Document.Printer", this, 1);

                // Make call on internal object and handle any internal errors
                Printer pPrinterConfig = null;
                Valnovex.RAD2D.Interop.RAD2D.Printer oPrinterConfig = null;

                try
                {
                    // The COM printer is wrapped as igPrinterConfig, and the cast to Printer runs
                    // inside the try.
                    oPrinterConfig = ComRadObject.Printer;
                    if (null != oPrinterConfig)
                        pPrinterConfig = (Printer)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oPrinterConfig, (Interop.RAD2D.ObjectType)ObjectType.igPrinter);
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error getting Printer from document.");
                }

                // This check sits outside the try. Whenever no wrapper was obtained, whether the
                // engine returned null or the read failed and HandleRADError returned, the getter
                // throws Rad2dExpectedObjectIsNullException, so it never returns null.
                if (null == pPrinterConfig)
                {
                    throw new Rad2dExpectedObjectIsNullException("Printer is null", m_log);
                }

                //Log the method exit
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", pPrinterConfig);
                    m_log.LogFunctionEnd("Document.Printer");
                }

                return pPrinterConfig;
            }

            set
            {
                //Log the input and output.
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Document.Printer", this, 1);
                    // The value is logged under the label "object". With logging on, a null value
                    // throws NullReferenceException here, outside the try.
                    m_log.LogParameter("In", "object", value.ToString());
                }

                // Make call on internal object and handle any internal errors
                try
                {
                    // The engine takes the COM printer that the wrapper holds.
                    ComRadObject.Printer = (Valnovex.RAD2D.Interop.RAD2D.Printer)value.ComfromNet();
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error getting Printer from document.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Document.Printer");
                }
            }
        }

        /// <summary>
        /// This method prints out the document contents to the specified output device 
        /// using the specified timing for holding up the VB process until this print job is complete)
        /// </summary>
        public void PrintOut(object DeviceName, object NumCopies, object Orientation, object PaperSize, object OutputType, object OutputFileName)
        {
            //Log the input and output.
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Document.PrintOut", this, 0);
            }

            // Every argument is an object so that values of any type can be carried to the COM
            // call. All six must be non-null, and a single null throws RAD2dInvalidInput outside
            // the try after the start was logged; types and values are not checked here.
            if (DeviceName == null || NumCopies == null || Orientation == null ||
                PaperSize == null || OutputType == null || OutputFileName == null)
            {
                throw new RAD2dInvalidInput("Invalid Input Parameter", m_log);
            }

            try
            {
                //We did enough validation. Invoke the RAD2D API.
                ComRadObject.PrintOut(DeviceName, NumCopies, Orientation, PaperSize, OutputType, OutputFileName);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error getting PrintOut");
            }

            //Log the output on return.
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Document.PrintOut");
            }
        }

        /// <summary>
        /// This method clears out the internal list of symbols defined as SSP (support symbols). 
        /// Normally the SSP list is maintained for the current seesion of an active document 
        /// so any SSI needed to re-draw the document are still available without having 
        /// to re-load and re-draw every symbol on the sheet. But sometimes it's desirable 
        /// to clear this list, for example to make room for new SSP's during symbol execution. 
        /// </summary>
        public void PurgeSupportOnlyList()
        {
            //Log the input and output.
            if (m_bIsLogging)
                m_log.LogFunctionStart("Document.PurgeSupportOnlyList", this, 0);
        
            try
            {
                // Only the engine's list is cleared. No wrapper held by this class is touched, so
                // Sheets, Windows and the other kept collections stay as they were.
                ComRadObject.PurgeSupportOnlyList();
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in PurgeSupportOnlyList");
            }

            //Log the method exit
            if (m_bIsLogging)
                m_log.LogFunctionEnd("Document.PurgeSupportOnlyList");
        }

        /// <summary>
        /// This property stores the document's read only state
        /// </summary>
        public bool Readonly
        {
            get
            {
                //Log the input and output.
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Document.Readonly", this, 1);

                // false is the fallback, so a failed read reports the document as writable.
                bool bReadonly = false;

                // Make call on internal object and handle any internal errors
                try
                {
                    // Read fresh from the engine each time.
                    bReadonly = ComRadObject.Readonly;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting Readonly");
                }

                //Log the method exit
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", bReadonly.ToString());
                    m_log.LogFunctionEnd("Document.Readonly");
                }

                return bReadonly;
            }

            set
            {
                //Log the input and output.
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Document.Readonly", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }

                try
                {
                    // The flag is sent to the engine unchanged. Whether Save then succeeds is
                    // decided by the engine, not by any check in this wrapper.
                    ComRadObject.Readonly = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting Readonly");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Document.Readonly");
                }
            }
        }

        /// <summary>
        /// Saves the document
        /// </summary>
        public void Save()
        {
            //Log the input and output.
            if (m_bIsLogging)
                m_log.LogFunctionStart("Document.Save", this, 0);

            try
            {
                // No name is passed, so the engine decides the target. SaveAs and SaveAsEx take a
                // name and reject null or empty ones.
                ComRadObject.Save();
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error getting Save");
            }

            //Log the method exit
            if (m_bIsLogging)
                m_log.LogFunctionEnd("Document.Save");
        }

        /// <summary>
        /// Saves the document
        /// </summary>
        public void SaveAs(string name)
        {
            //Log the input and output.
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Document.SaveAs", this, 1);
                // The name is logged as is, so a null name is logged before the check below
                // rejects it.
                m_log.LogParameter("In", "System.String", name);
            }

            // Null and empty names are rejected outside the try after the start was logged. Any
            // other string, such as a relative path, goes to the engine unchanged.
            if (null == name || name == "")
                throw new RAD2dInvalidInput("Invalid Input Parameter", m_log);

            try
            {
                // After a successful call the engine may report a new FullName; the wrapper keeps
                // no copy of the name.
                ComRadObject.SaveAs(name);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error getting SaveAs");
            }

            //Log the method exit
            if (m_bIsLogging)
                m_log.LogFunctionEnd("Document.SaveAs");
        }

        /// <summary>
        /// Saves the document
        /// </summary>
        public void SaveAsEx(string name, SaveAsFilterType versionType)
        {
            //Log the input and output.
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Document.SaveAsEx", this, 2);
                m_log.LogParameter("In", "System.String", name);
                // versionType is logged as its type name and member name.
                m_log.LogParameter("In", versionType.GetType().ToString(), versionType.ToString());
            }

            // Same name rule as SaveAs: null or empty throws RAD2dInvalidInput before the engine
            // is called.
            if (null == name || name == "")
                throw new RAD2dInvalidInput("Invalid Input Parameter", m_log);

            try
            {
                // versionType is passed unchanged as the filter type for the engine's SaveAsEx.
                ComRadObject.SaveAsEx(name, (Valnovex.RAD2D.Interop.RAD2D.SaveAsFilterType)versionType);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error getting SaveAsEx");
            }

            //Log the method exit
            if (m_bIsLogging)
                m_log.LogFunctionEnd("Document.SaveAsEx");
        }

        /// <summary>
        /// Writes a copy under Name through the COM SaveCopyAs and chooses the other two arguments
        /// from bSaveAsRadVersion. When it is true, the application string is boxed and sent with
        /// igRadPlatformStandard. When it is false, the string is ignored and Missing.Value, which
        /// COM interop treats as an omitted optional argument, is sent with the other platform
        /// constant. Only Name is validated and logged; the other two parameters never appear in
        /// the log.
        /// </summary>
        public void SaveCopyAs(string Name, string ApplicatonStringForSaveAsOld, bool bSaveAsRadVersion)
        {
            //Log the input and output.
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Document.SaveCopyAs", this, 1);
                m_log.LogParameter("In", "System.String", Name);
            }

            // Null and empty names are rejected outside the try after the start was logged.
            if (null == Name || Name == "")
                throw new RAD2dInvalidInput("Invalid Input Parameter", m_log);

            // The string is boxed because that COM parameter takes an object. A null string
            // becomes a null reference, not Missing.Value.
            object OldApp = ApplicatonStringForSaveAsOld;
            // Starts at the enum's zero value and is given igRadPlatformStandard before its only
            // use, so the starting value never reaches the engine.
            Valnovex.RAD2D.Interop.RAD2D.RadPlatformConstants OldAppRadPlatformVer = new Valnovex.RAD2D.Interop.RAD2D.RadPlatformConstants();

            // Make call on internal object and handle any internal errors
            try
            {
                // The flag alone picks the branch; ApplicatonStringForSaveAsOld is used only when
                // it is true.
                if (bSaveAsRadVersion)
                {
                    OldAppRadPlatformVer = Valnovex.RAD2D.Interop.RAD2D.RadPlatformConstants.igRadPlatformStandard;
                    ComRadObject.SaveCopyAs(Name, OldApp, OldAppRadPlatformVer);
                }
                else
                {
                    // Missing.Value is passed here whatever string the caller supplied.
                    ComRadObject.SaveCopyAs(Name, Missing.Value, Valnovex.RAD2D.Interop.RAD2D.RadPlatformConstants.igRadPlatformSmartViewR1);
                }
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error getting SaveCopyAs");
            }

            //Log the method exit
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Document.SaveCopyAs");
            }
        }

        /// <summary>
        /// This method saves the document as PDF
        /// </summary>
        public void SaveAsPDF(string strPdfPath, bool blnBookMarks, PDFResolutionConstants PDFResolutionConst, PDFColorModeConstants PDFColorModeConst,
                              PDFJpegCompressionConstants PDFJpegCompressionConst, int intSheetArraySize, string[] strSheetNames)
        {
            // Here validation runs before any logging, unlike the other methods, so a rejected
            // call leaves no start entry. The path must be non-null and non-empty and
            // intSheetArraySize must be at least 1: a size of 0 or -1 throws RAD2dInvalidInput
            // while 2 passes. strSheetNames itself is not checked, and its length is not compared
            // with intSheetArraySize.
            if (null == strPdfPath || "" == strPdfPath || 0 >= intSheetArraySize)
            {
                throw new RAD2dInvalidInput("Invalid Input Parameter", m_log);
            }

            //Log the input and output.
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Document.SaveAsPDF", this, 7);
                m_log.LogParameter("In", "System.String", strPdfPath);
                m_log.LogParameter("In", "System.Boolean", blnBookMarks.ToString());
                m_log.LogParameter("In", PDFResolutionConst.GetType().ToString(), PDFResolutionConst.ToString());
                m_log.LogParameter("In", PDFColorModeConst.GetType().ToString(), PDFColorModeConst.ToString());
                m_log.LogParameter("In", PDFJpegCompressionConst.GetType().ToString(), PDFJpegCompressionConst.ToString());
                // The size is logged as a string through the generic logger.
                m_log.LogParameter<char>("In", intSheetArraySize.ToString());
                m_log.LogParameter<string>("In", strSheetNames);
            }

            try
            {
                // All seven values go to the engine in the order received. The size and the names
                // array are passed side by side, so the caller must keep them consistent.
                ComRadObject.SaveAsPDF(strPdfPath, blnBookMarks, (Valnovex.RAD2D.Interop.RAD2D.PDFResolutionConstants)PDFResolutionConst, (Valnovex.RAD2D.Interop.RAD2D.PDFColorModeConstants)PDFColorModeConst, (Valnovex.RAD2D.Interop.RAD2D.PDFJpegCompressionConstants)PDFJpegCompressionConst, intSheetArraySize, strSheetNames);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in SaveAsPDF");
            }

            //Log the method exit
            if (m_bIsLogging)
                m_log.LogFunctionEnd("Document.SaveAsPDF");
        }

        /// <summary>
        /// This property denotes whether the document needs to be saved when the document is closed when a 
        /// Close method is called by an automation process.
        /// </summary>
        public bool SaveOnClose
        {
            get
            {
                //Log the input and output.
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Document.SaveOnClose", this, 1);

                // false is the fallback for a failed read.
                bool bSaveOnClose = false;

                // Make call on internal object and handle any internal errors
                try
                {
                    // The flag lives in the engine. Close in this class always passes its own
                    // saveFile argument to the engine.
                    bSaveOnClose = ComRadObject.SaveOnClose;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting SaveOnClose");
                }

                //Log the method exit
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", bSaveOnClose.ToString());
                    m_log.LogFunctionEnd("Document.SaveOnClose");
                }

                return bSaveOnClose;
            }

            set
            {
                //Log the input and output.
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Document.SaveOnClose", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }

                try
                {
                    // Sent to the engine unchanged.
                    ComRadObject.SaveOnClose = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error setting SaveOnClose");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Document.SaveOnClose");
                }
            }
        }

        /// <summary>
        /// This method returns an instance of the Sheets.
        /// </summary>
        public Sheets Sheets
        {
            get
            {
                //Log the input and output.
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Document.Sheets", this, 1);

                // Built once: the first read wraps the COM Sheets and stores it, and later reads
                // return the same wrapper without asking the engine until Dispose clears the
                // field.
                if (null == m_oSheets)
                {
                    // Make call on internal object and handle any internal errors
                    // This object is not expected to throw any error when retrieved.
                    Valnovex.RAD2D.Interop.RAD2D.Sheets oSheets = null;
                    try
                    {
                        // Reads m_oComRadDocument directly rather than through ComRadObject. After
                        // Dispose the field is null, so the resulting NullReferenceException goes
                        // to HandleRADError rather than a stale-pointer exception.
                        oSheets = m_oComRadDocument.Sheets;
                        // The wrapper is made from the COM collection itself, not from the cache
                        // key as the style collections are.
                        m_oSheets = new Sheets(oSheets);
                    }
                    catch (Exception ex)
                    {
                        HandleRADError(ex, "Error getting  DocumentType");
                    }
                }

                //Log the method exit
                if (m_bIsLogging)
                {
                    // Sheet is the element type for logging; the cached collection is logged on
                    // every read.
                    m_log.LogParameter<Sheet>("Return", m_oSheets);
                    m_log.LogFunctionEnd("Document.Sheets");
                }

                return m_oSheets;
            }
        }

        /// <summary>
        /// This method returns an instance of the Sections.
        /// </summary>
        public Sections Sections
        {
            get
            {
                //Log the input and output.
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Document.Sections", this, 1);

                // Created on the first read and reused afterwards, like Sheets; only Dispose
                // clears it.
                if (null == m_oSections)
                {
                    // Make call on internal object and handle any internal errors
                    // This object is not expected to throw any error when retrieved.
                    Valnovex.RAD2D.Interop.RAD2D.Sections oSections = null;
                    try
                    {
                        // Reads the field directly, so after Dispose the failure reaches
                        // HandleRADError as a NullReferenceException.
                        oSections = m_oComRadDocument.Sections;
                        // Wrapped from the COM collection itself, not from the cache key.
                        m_oSections = new Sections(oSections);
                    }
                    catch (Exception ex)
                    {
                        HandleRADError(ex, "Error getting Sections");
                    }
                }

                //Log the method exit
                if (m_bIsLogging)
                {
                    // Section is the element type for logging.
                    m_log.LogParameter<Section>("Return", m_oSections);
                    m_log.LogFunctionEnd("Document.Sections");
                }

                return m_oSections;
            }
        }

        /// <summary>
        /// Returns the selected objects in the document.
        /// </summary>
        public SelectSet SelectSet
        {
            get
            {
                //Log the input and output.
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Document.SelectSet", this, 1);

                SelectSet pSelectSet = null;
                Valnovex.RAD2D.Interop.RAD2D.SelectSet oSelectSet = null;

                // sError is never assigned, so every failure reaches HandleRADError with an empty
                // message.
                string sError = "";

                try
                {
                    // The COM SelectSet is fetched here and released in the finally block. The
                    // wrapper below is built from the cache key and this document instead of from
                    // the COM object.
                    oSelectSet = m_oComRadDocument.SelectSet;

                    // A new SelectSet wrapper on every read; it is not stored in a field and not
                    // disposed by this class.
                    pSelectSet = new SelectSet(this.DocumentCacheKey, this);
                }
                catch (Exception e)
                {
                    HandleRADError(e, sError);
                }
                finally
                {
                    // The release runs even when the wrapper constructor throws. It is skipped
                    // only when the COM read itself failed and left oSelectSet null.
                    if (null != oSelectSet)
                        Marshal.ReleaseComObject(oSelectSet);

                }

                //Log the output on return.
                if (m_bIsLogging)
                {
                    m_log.LogParameter<DrawingObjectBase>("Return", pSelectSet);
                    m_log.LogFunctionEnd("Document.SelectSet");
                }

                return pSelectSet;
            }
        }

        /// <summary>
        /// Gets the SmartFrame2dStyles contained in the document.
        /// </summary>
        public SmartFrame2dStyles SmartFrame2dStyles
        {
            get
            {
                //Log the input and output.
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Document.SmartFrame2dStyles", this, 1);

                string sError = "";

                try
                {
                    // Rebuilt on every read and stored in the field, replacing the previous
                    // wrapper without disposing it.
                    m_objSmartFrame2dStyles = new SmartFrame2dStyles(this.DocumentCacheKey, this);

                    if (null == m_objSmartFrame2dStyles)
                    {
                        sError = "Could not return a valid " + "SmartFrame2dStyles" + " object";
                        throw new Valnovex.RAD2D.Exceptions.RAD2dCreationFailed(sError);
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, sError);
                }

                //Log the output on return.
                if (m_bIsLogging)
                {
                    // SmartFrame2dStyle is the element type for logging.
                    m_log.LogParameter<SmartFrame2dStyle>("Return", m_objSmartFrame2dStyles);
                    m_log.LogFunctionEnd("Document.SmartFrame2dStyles");
                }

                return m_objSmartFrame2dStyles;
            }
        }

        /// <summary>
        /// The first read asks the COM document for its StyleResources, throws RAD2dNullReturned inside
        /// the try when the engine returns null, and otherwise wraps the result in a new
        /// StyleResources kept in m_oStyleResources. Later reads return that wrapper, as Sheets
        /// does, until Dispose clears it. The COM
        /// collection is read from m_oComRadDocument directly, so after Dispose the failure is a
        /// NullReferenceException passed to HandleRADError.
        /// </summary>
        public StyleResources StyleResources
        {
            get
            {
                //Log the input and output.
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Document.StyleResources", this, 1);


                Valnovex.RAD2D.Interop.RAD2D.StyleResources oStyleResources = null;
                try
                {
                    if (null == m_oStyleResources)
                    {
                        oStyleResources = m_oComRadDocument.StyleResources;

                        if (oStyleResources == null)
                        {
                            throw new RAD2dNullReturned("Got a null Com StyleResources Collection", m_log);
                        }

                        // Wrap the COM StyleResources in a .NET StyleResources:
                        m_oStyleResources = new StyleResources(oStyleResources);
                    }
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting StyleResources");
                }

                //Log the method exit
                if (m_bIsLogging)
                {
                    m_log.LogParameter<string>("Return", m_oStyleResources);
                    m_log.LogFunctionEnd("Document.StyleResources");
                }

                return m_oStyleResources;
            }
        }

        /// <summary>
        /// This property stores the subject of the document
        /// </summary>
        public string Subject
        {
            get
            {
                //Log the input and output.
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Document.Subject", this, 1);

                // null is the fallback when the read fails and HandleRADError returns.
                string oSubject = null;

                // Make call on internal object and handle any internal errors
                try
                {
                    oSubject = ComRadObject.Subject;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting Subject");
                }

                //Log the method exit
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", oSubject);
                    m_log.LogFunctionEnd("Document.Subject");
                }

                return oSubject;
            }

            set
            {
                //Log the input and output.
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Document.Subject", this, 1);
                    // value is logged as is rather than through ToString, so a null Subject is
                    // logged and sent to the engine; the Author and Keywords setters would throw
                    // instead.
                    m_log.LogParameter("In", "System.String", value);
                }

                try
                {
                    // The engine decides whether a null subject is accepted.
                    ComRadObject.Subject = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting Subject");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Document.Subject");
                }
            }
        }


        /// <summary>
        /// This method returns an instance of the SymbolProperties.
        /// </summary>
        public SymbolProperties SymbolProperties
        {
            get
            {
                //Log the input and output.
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Document.SymbolProperties", this, 1);

                // Created once and reused, like Sheets; the COM collection is read only on the
                // first call.
                if (null == m_oSymbolProperties)
                {
                    // Make call on internal object and handle any internal errors
                    // This object is not expected to throw any error when retrieved.
                    Valnovex.RAD2D.Interop.RAD2D.SymbolProperties oSymbolProperties = null;
                    try
                    {
                        // Reads the field directly, so after Dispose the failure reaches
                        // HandleRADError as a NullReferenceException.
                        oSymbolProperties = m_oComRadDocument.SymbolProperties;
                        m_oSymbolProperties = new SymbolProperties(oSymbolProperties);
                    }
                    catch (Exception ex)
                    {
                        HandleRADError(ex, "Error getting SymbolProperties");
                    }
                }

                //Log the method exit
                if (m_bIsLogging)
                {
                    // Logged with the non-generic LogParameter overload used for single wrapper
                    // objects.
                    m_log.LogParameter("Return", m_oSymbolProperties);
                    m_log.LogFunctionEnd("Document.SymbolProperties");
                }

                return m_oSymbolProperties;
            }
        }

        /// <summary>
        /// This property stores the path of the document's template
        /// </summary>
        public string Template
        {
            get
            {
                //Log the input and output.
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Document.Template", this, 1);

                // null is the fallback for a failed read.
                string oTemplate = null;

                // Make call on internal object and handle any internal errors
                try
                {
                    oTemplate = ComRadObject.Template;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting Template");
                }

                //Log the method exit
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", oTemplate);
                    m_log.LogFunctionEnd("Document.Template");
                }

                return oTemplate;
            }

            set
            {
                //Log the input and output.
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Document.Template", this, 1);
                    // Logged as is, so a null template path is logged and passed on like in
                    // Subject.
                    m_log.LogParameter("In", "System.String", value);
                }

                try
                {
                    // The path is not checked for existence here; the engine decides what it
                    // accepts.
                    ComRadObject.Template = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error Setting Template");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Document.Template");
                }
            }
        }

        /// <summary>
        /// Gets the text styles contained in the document.
        /// </summary>
        public TextStyles TextStyles
        {
            get
            {
                //Log the input and output.
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Document.TextStyles", this, 1);

                string sError = "";

                try
                {
                    // Rebuilt on every read and stored in the field without disposing the previous
                    // instance.
                    m_objTextStyles = new TextStyles(this.DocumentCacheKey, this);

                    if (null == m_objTextStyles)
                    {
                        sError = "Could not return a valid " + "DimensionStyles" + " object";
                        throw new Valnovex.RAD2D.Exceptions.RAD2dCreationFailed(sError);
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, sError);
                }

                //Log the output on return.
                if (m_bIsLogging)
                {
                    // TextStyle is the element type for logging.
                    m_log.LogParameter<TextStyle>("Return", m_objTextStyles);
                    m_log.LogFunctionEnd("Document.TextStyles");
                }

                return m_objTextStyles;
            }
        }

        /// <summary>
        /// Gets the text character styles contained in the document.
        /// </summary>
        public TextCharStyles TextCharStyles
        {
            get
            {
                //Log the input and output.
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Document.TextCharStyles", this, 1);

                string sError = "";

                try
                {
                    // Rebuilt on every read like TextStyles; only the latest instance is released
                    // by Dispose.
                    m_objTextCharStyles = new TextCharStyles(this.DocumentCacheKey, this);

                    if (null == m_objTextCharStyles)
                    {
                        sError = "Could not return a valid " + "DimensionStyles" + " object";
                        throw new Valnovex.RAD2D.Exceptions.RAD2dCreationFailed(sError);
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, sError);
                }

                //Log the output on return.
                if (m_bIsLogging)
                {
                    // TextCharStyle is the element type for logging.
                    m_log.LogParameter<TextCharStyle>("Return", m_objTextCharStyles);
                    m_log.LogFunctionEnd("Document.TextCharStyles");
                }

                return m_objTextCharStyles;
            }
        }

        /// <summary>
        /// This property stores the title of the document
        /// </summary>
        public string Title
        {
            get
            {
                //Log the input and output.
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Document.Title", this, 1);

                // null is the fallback when the read fails and HandleRADError returns.
                string oTitle = null;

                // Make call on internal object and handle any internal errors
                try
                {
                    oTitle = ComRadObject.Title;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting Title");
                }

                //Log the method exit
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", oTitle);
                    m_log.LogFunctionEnd("Document.Title");
                }

                return oTitle;
            }

            set
            {
                //Log the input and output.
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Document.Title", this, 1);
                    // Logged as is, so null passes through to the engine as in Subject and
                    // Template.
                    m_log.LogParameter("In", "System.String", value);
                }

                try
                {
                    // The title is sent to the engine unchanged.
                    ComRadObject.Title = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error Setting Title");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Document.Title");
                }
            }
        }

        /// <summary>
        /// This property returns the object type of the document.
        /// </summary>
        public override ObjectType Type
        {
            get
            {
                //Log the input and output.
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Document.Type", this, 1);

                Valnovex.RAD2D.Interop.RAD2D.ObjectType oDocType;
                // igUnknownType is the fallback when the read fails and HandleRADError returns.
                ObjectType oType = ObjectType.igUnknownType;

                // Make call on internal object and handle any internal errors
                // This object is not expected to throw any error when retrieved.
                try
                {
                    // The type is read from the engine rather than fixed in code, so the value
                    // depends on the document the engine holds.
                    oDocType = ComRadObject.Type;
                    oType = (ObjectType)oDocType;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting Type");
                }

                //Log the method exit
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oType.GetType().ToString(), oType.ToString());
                    m_log.LogFunctionEnd("Document.Type");
                }

                return oType;
            }
        }

        /// <summary>
        /// Gets the user-defined variables contained in the document.
        /// </summary>
        public Variables Variables
        {
            get
            {
                //Log the input and output.
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Document.Variables", this, 1);

                // Created on the first read and reused until Dispose, like the other kept
                // collections.
                if (null == m_oVariables)
                {
                    // Make call on internal object and handle any internal errors
                    // This object is not expected to throw any error when retrieved.
                    Valnovex.RAD2D.Interop.RAD2D.Variables oVariables = null;
                    try
                    {
                        // Reads the field directly, bypassing the stale check of ComRadObject.
                        oVariables = m_oComRadDocument.Variables;
                        m_oVariables = new Variables(oVariables);
                    }
                    catch (Exception ex)
                    {
                        HandleRADError(ex, "Error getting Variables");
                    }
                }

                //Log the method exit
                if (m_bIsLogging)
                {
                    // Variable is the element type for logging.
                    m_log.LogParameter<Valnovex.RAD2D.Variable>("Return", m_oVariables);
                    m_log.LogFunctionEnd("Document.Variables");
                }

                return m_oVariables;
            }
        }


        /// <summary>
        /// This method updates the document
        /// </summary>
        public void Update()
        {
            //Log the input and output.
            if (m_bIsLogging)
                m_log.LogFunctionStart("Document.Update", this, 0);

            try
            {
                // Takes no arguments, and the result shows only in later reads from the engine.
                ComRadObject.Update();
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error getting Update");
            }

            //Log the method exit
            if (m_bIsLogging)
                m_log.LogFunctionEnd("Document.Update");
        }

        /// <summary>
        /// This property denotes if the legacy document is converted or not
        /// </summary>
        public bool WasDocumentConverted
        {
            get
            {
                //Log the input and output.
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Document.WasDocumentConverted", this, 1);

                // false is the fallback, so a failed read reports the document as not converted.
                bool bWasDocumentConverted = false;

                // Make call on internal object and handle any internal errors
                try
                {
                    bWasDocumentConverted = ComRadObject.WasDocumentConverted;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting WasDocumentConverted");
                }

                //Log the method exit
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", bWasDocumentConverted.ToString());
                    m_log.LogFunctionEnd("Document.WasDocumentConverted");
                }

                return bWasDocumentConverted;
            }

            set
            {
                //Log the input and output.
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Document.WasDocumentConverted", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }

                try
                {
                    // The flag can be written as well as read; the wrapper sends the value
                    // unchanged.
                    ComRadObject.WasDocumentConverted = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error Setting WasDocumentConverted");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Document.WasDocumentConverted");
                }
            }
        }

        /// <summary>
        /// This method returns an instance of the Windows contained in the document
        /// </summary>
        public Windows Windows
        {
            get
            {
                //Log the input and output.
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Document.Windows", this, 1);

                // The COM DocumentWindows collection is wrapped once in the .NET Windows type and
                // reused on later reads until Dispose.
                if (null == m_oWindows)
                {
                    // Make call on internal object and handle any internal errors
                    // This object is not expected to throw any error when retrieved.
                    Valnovex.RAD2D.Interop.RAD2D.DocumentWindows oWindows;
                    try
                    {
                        // Reads the field directly, so after Dispose the failure reaches
                        // HandleRADError as a NullReferenceException.
                        oWindows = m_oComRadDocument.Windows;
                        m_oWindows = new Windows(oWindows);
                    }
                    catch (Exception ex)
                    {
                        HandleRADError(ex, "Error getting Windows");
                    }
                }

                //Log the method exit
                if (m_bIsLogging)
                {
                    // Logged with the overload for single wrapper objects.
                    m_log.LogParameter("Return", m_oWindows);
                    m_log.LogFunctionEnd("Document.Windows");
                }

                return m_oWindows;
            }
        }

        /// <summary>
        /// Causes a refresh of the active document's tagged text images (either names or values)
        /// </summary>
        public void RefreshTaggedText()
        {
            //Log the input and output.
            if (m_bIsLogging)
                m_log.LogFunctionStart("Document.RefreshTaggedText", this, 0);

            try
            {
                // The message names clearing cached tagged text, so callers can use this after
                // changing DisplayTaggedTextNames to see the other form.
                ComRadObject.RefreshTaggedText();
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Cannot clear any cached tagged text and refresh the display.");
            }

            //Log the method exit
            if (m_bIsLogging)
                m_log.LogFunctionEnd("Document.RefreshTaggedText");
        }

        /// <summary>
        /// This method returns object after disposing all the internal objects
        /// </summary>
        internal void Dispose()
        {
            // Internal, so only code in this assembly can end the wrapper's life. Suppressing
            // finalization afterwards stops the finalizer from calling Dispose(false) again, which
            // the disposed flag would skip anyway.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// Returns the handles and dispose the internal objects
        /// </summary>
        /// <param name="bDisposing">Specify either to dispose the objects or NOT.</param>
        protected void Dispose(bool bDisposing)
        {
            // The flag makes repeated calls harmless: a second call finds m_bDisposed set and does
            // nothing.
            if (!m_bDisposed)
            {
                // Managed child wrappers are disposed only on the explicit path. From the
                // finalizer they may already have been finalized themselves, so they are left
                // alone.
                if (bDisposing)
                {
                    // The kept collections go first and then the style wrappers, all before the
                    // COM document is released at the end, so each child is disposed while the
                    // document it belongs to is still held.
                    if (null != m_oSheets)
                    {
                        m_oSheets.Dispose();
                        m_oSheets = null;
                    }

                    if (null != m_oSections)
                    {
                        m_oSections.Dispose();
                        m_oSections = null;
                    }

                    if (null != m_oSymbolProperties)
                    {
                        m_oSymbolProperties.Dispose();
                        m_oSymbolProperties = null;
                    }

                    if (null != m_oVariables)
                    {
                        m_oVariables.Dispose();
                        m_oVariables = null;
                    }

                    if (null != m_oWindows)
                    {
                        m_oWindows.Dispose();
                        m_oWindows = null;
                    }

                    // Only the StyleResources wrapper from the most recent read is held here, so
                    // only that one is disposed.
                    if (null != m_oStyleResources)
                    {
                        m_oStyleResources.Dispose();
                        m_oStyleResources = null;
                    }

                    // The same applies to every style collection below: the field holds the
                    // instance from the last read of its property, if any.
                    if (null != m_objDimensionStyles)
                    {
                        m_objDimensionStyles.Dispose();
                        m_objDimensionStyles = null;
                    }

                    if (null != m_objFillStyles)
                    {
                        m_objFillStyles.Dispose();
                        m_objFillStyles = null;
                    }

                    if (null != m_objHatchPatternStyles)
                    {
                        m_objHatchPatternStyles.Dispose();
                        m_objHatchPatternStyles = null;
                    }

                    if (null != m_objLinearPatterns)
                    {
                        m_objLinearPatterns.Dispose();
                        m_objLinearPatterns = null;
                    }

                    if (null != m_objLinearStyles)
                    {
                        m_objLinearStyles.Dispose();
                        m_objLinearStyles = null;
                    }

                    if (null != m_objPointStyles)
                    {
                        m_objPointStyles.Dispose();
                        m_objPointStyles = null;
                    }

                    if (null != m_objSmartFrame2dStyles)
                    {
                        m_objSmartFrame2dStyles.Dispose();
                        m_objSmartFrame2dStyles = null;
                    }

                    if (null != m_objTextCharStyles)
                    {
                        m_objTextCharStyles.Dispose();
                        m_objTextCharStyles = null;
                    }

                    if (null != m_objTextStyles)
                    {
                        m_objTextStyles.Dispose();
                        m_objTextStyles = null;
                    }
                }

                // The cache item is released on both paths and always with false, whatever
                // bDisposing is.
                if (null != m_oCacheItem)
                {
                    m_oCacheItem.Dispose(false);
                    m_oCacheItem = null;
                }

                /* Release the underlying com objects */
                if (null != m_oComRadDocument)
                {
                       // FinalReleaseComObject sets the runtime callable wrapper's reference count
                       // to zero in one step, however many references were taken; the count it
                       // returns is kept in a local and not used. Nulling the field makes
                       // ComRadObject throw Rad2dStalePointerException from then on.
                       int iComObjRefCount = Marshal.FinalReleaseComObject(m_oComRadDocument);
                       m_oComRadDocument = null;
                }

                // Set last, so a call that throws partway through leaves the flag clear and a
                // later call tries again on the fields that are not yet null.
                m_bDisposed = true;
            }
        }
    }
}
