/*
 * Declares the enumerations these wrappers take and return, wraps the COM object that holds a
 * document's summary information, and groups a set of string constants. SummaryInfoProps exposes
 * the summary text fields as strings, most read-write and one read-only, plus Parent as the owning
 * Document converted through InteropUtils. Each accessor logs its start when m_bIsLogging is set,
 * calls the COM object inside a try and sends any exception to Logger.HandleRADError. It then logs
 * its end and, on a handled failure, returns its local's starting value of null. The constructor
 * creates the COM object, and Dispose or the finalizer releases it once.
 */
using Valnovex.RAD2D.Components.ErrorLogger;
using Valnovex.RAD2D.Logging;
using Valnovex.RAD2D.Exceptions;
using System;
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D.Components.DocProperties
{

    /// <summary>
    /// For the list of enumeration constants
    /// </summary>
    public enum AccessConstant : int
    {
        /// <summary>
        /// Read Write access Mode
        /// </summary>
        igReadWrite = 0,
        /// <summary>
        /// Read only access Mode
        /// </summary>
        igReadOnly = 1
    }

    /// <summary>
    /// For the list of enumeration constants
    /// </summary>
    public enum DoubleClickLabelPositionConstants : int
    {
        /// <summary>
        /// For DoubleClickLabel Position constants
        /// </summary>
        igDoubleClickLabelTop = 0,
        igDoubleClickLabelCenter = 1,
        igDoubleClickLabelBottom = 2
    }

    /// <summary>
    /// For the list of enumeration constants
    /// </summary>
    public enum DropAsConstants : int
    {
        /// <summary>
        /// PID Symbol DropAs Constants
        /// </summary>
        igDropAsSymbol = 0,
        igDropAsGroup = 1,
        igDropAsDiscreteObjects = 2
    }

    /// <summary>
    /// For the list of enumeration constants
    /// </summary>
    public enum PropertyTypeConstants : int
    {
        /// <summary>
        /// The member values are not contiguous: 9 and 10 are skipped and the list ends at 11.
        /// CustomDocProp.Type can therefore return a cast value that matches no member, and
        /// Enum.IsDefined would reject that value.
        /// </summary>
        igPropertyTypeShort = 2,
        igPropertyTypeInteger = 3,
        igPropertyTypeSingle = 4,
        igPropertyTypeDouble = 5,
        igPropertyDecimal = 6,
        igPropertyDate = 7,
        igPropertyString = 8,
        igPropertyBoolean = 11,
    }

    /// <summary>
    /// Description:
    /// This component is a special custom document properties collection 
    /// that only contains properties necessary for Summary Information tabs.
    /// This class wraps the igrDocProperties.SummaryInfoProps COM.
    /// </summary>
    public class SummaryInfoProps
    {
        #region Private Members

        /// <summary>
        /// Created by the constructor and set to null on disposal, after which each accessor fails
        /// inside its try and goes to HandleRADError.
        /// </summary>
        Interop.Components.DocProperties.SummaryInfoProps m_ObjSummaryInfoProps = null;
        protected bool m_bIsLogging = false;
        /// <summary>
        /// Keeps Dispose(bool) from releasing the COM object twice.
        /// </summary>
        private bool m_bDisposed = false;

        /// <summary>
        /// Reference to RADAutomationLog class for Logging and Error Handling
        /// </summary>
        private Logging.RADAutomationLog m_log = ErrorLogger.Logger.m_log;

        #endregion

        #region Constructors & Destructors
        //***********************************************************
        // METHOD           New for SummaryInfoProps Class
        // DESC             Initializes a new instance of the SummaryInfoProps class.
        //***********************************************************
        public SummaryInfoProps()
        {
            // This wrapper creates and owns the COM object; no member of this class accepts one
            // from outside.
            m_ObjSummaryInfoProps = new Interop.Components.DocProperties.SummaryInfoPropsClass();
        }

        //***********************************************************
        // METHOD           ~SummaryInfoProps Class
        // DESC             destructor for SummaryInfoProps Class         
        //***********************************************************
        ~SummaryInfoProps()
        {
            // Finalizer fallback. Because Dispose is internal, code outside this assembly relies
            // on this finalizer to release the COM object.
            Dispose(false);
        }

        #endregion

        #region Public Methods

        // <summary>
        /// Returns the name of the surface author.
        /// Property        Author
        /// </summary>
        public string Author
        {
            get
            {

                // The start is logged before the COM call, so the log shows an entry even when the
                // call then fails.
                if (m_bIsLogging) m_log.LogFunctionStart("SummaryInfoProps.Author", this, 1);

                // Returned as null when the COM read fails and the handler returns, which a caller
                // cannot tell apart from a null that COM itself returned.
                string strAuthor = null;
                try
                {
                    //Read Access:Call interop method
                    strAuthor = m_ObjSummaryInfoProps.Author;
                }
                catch (Exception e)
                {
                    Logger.HandleRADError(e, "Error in SummaryInfoProps.Author wrapper method");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Out", "System.String", strAuthor);
                    m_log.LogFunctionEnd("SummaryInfoProps.Author");
                }

                return strAuthor;
            }
            set
            {
                //Log Function Start
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SummaryInfoProps.Author", this, 1);
                    m_log.LogParameter("In", "System.String", value.ToString());
                }

                try
                {
                    // The string goes to COM as given; no trimming or length check is done here.
                    m_ObjSummaryInfoProps.Author = value;
                }
                catch (Exception e)
                {
                    Logger.HandleRADError(e, "Error in setting SummaryInfoProps.Author wrapper method");
                }

                //Log Function End
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("SummaryInfoProps.Author");
                }

            }
        }


        // <summary>
        /// Returns the name of the surface comments..
        /// Property       Comments
        /// </summary>
        public string Comments
        {
            get
            {

                if (m_bIsLogging) m_log.LogFunctionStart("SummaryInfoProps.Comments", this, 1);

                // Same failure rule as Author: a handled error leaves this null and the getter
                // returns it.
                string strComments = null;
                try
                {
                    //Read Access:Call interop method
                    strComments = m_ObjSummaryInfoProps.Comments;
                }
                catch (Exception e)
                {
                    Logger.HandleRADError(e, "Error in SummaryInfoProps.Comments wrapper method");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Out", "System.String", strComments);
                    m_log.LogFunctionEnd("SummaryInfoProps.Comments");
                }

                return strComments;
            }
            set
            {
                //Log Function Start
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SummaryInfoProps.Comments", this, 1);
                    m_log.LogParameter("In", "System.String", value.ToString());
                }

                try
                {
                    // Overwrites the whole comment text; nothing here appends to the existing
                    // value.
                    m_ObjSummaryInfoProps.Comments = value;
                }
                catch (Exception e)
                {
                    Logger.HandleRADError(e, "Error in setting SummaryInfoProps.Comments wrapper method");
                }

                //Log Function End
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("SummaryInfoProps.Comments");
                }
            }
        }


        // <summary>
        /// Returns the name of the surface Keywords.
        /// Property        Keywords
        /// </summary>
        public string Keywords
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("SummaryInfoProps.Keywords", this, 1);

                string strKeywords = null;

                try
                {
                    // Keywords come back as one string; this wrapper does not split it into
                    // separate words.
                    strKeywords = m_ObjSummaryInfoProps.Keywords;
                }
                catch (Exception e)
                {
                    Logger.HandleRADError(e, "Error in SummaryInfoProps.Keywords wrapper method");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Out", "System.String", strKeywords);
                    m_log.LogFunctionEnd("SummaryInfoProps.Keywords");
                }

                return strKeywords;
            }
            set
            {
                //Log Function Start
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SummaryInfoProps.Keywords", this, 1);
                    m_log.LogParameter("In", "System.String", value.ToString());
                }

                try
                {
                    // Replaces the whole keyword string; this wrapper has no way to add or remove
                    // a single keyword.
                    m_ObjSummaryInfoProps.Keywords = value;
                }
                catch (Exception e)
                {
                    Logger.HandleRADError(e, "Error in setting SummaryInfoProps.Keywords wrapper method");
                }

                //Log Function End
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("SummaryInfoProps.Keywords");
                }
            }
        }

        // <summary>
        /// Returns the name of the author who last modified the file.
        /// Property        LastAuthor
        /// </summary>
        public string LastAuthor
        {
            get
            {

                if (m_bIsLogging) m_log.LogFunctionStart("SummaryInfoProps.LastAuthor", this, 1);

                // Null on a handled failure, as in the other getters.
                string strLastAuthor = null;

                try
                {
                    //Read Access:Call interop method
                    strLastAuthor = m_ObjSummaryInfoProps.LastAuthor;
                }
                catch (Exception e)
                {
                    Logger.HandleRADError(e, "Error in SummaryInfoProps.LastAuthor wrapper method");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Out", "System.String", strLastAuthor);
                    m_log.LogFunctionEnd("SummaryInfoProps.LastAuthor");
                }

                return strLastAuthor;
            }
            set
            {
                //Log Function Start
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SummaryInfoProps.LastAuthor", this, 1);
                    m_log.LogParameter("In", "System.String", value.ToString());
                }

                try
                {
                    // Callers can overwrite the recorded last author directly; this class never
                    // updates it when other properties change.
                    m_ObjSummaryInfoProps.LastAuthor = value;
                }
                catch (Exception e)
                {
                    Logger.HandleRADError(e, "Error in setting SummaryInfoProps.LastAuthor wrapper method");
                }

                //Log Function End
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("SummaryInfoProps.LastAuthor");
                }

            }
        }

        // <summary>
        /// Returns the model that contains this object.
        /// Property        Parent
        /// </summary>
        public Document Parent
        {
            get
            {



                Document objParent = null;
                Object obj = null;

                if (m_bIsLogging) m_log.LogFunctionStart("SummaryInfoProps.Parent", this, 1);
                try
                {
                    // Reads Parent from COM twice, first for this null test and then again below.
                    // A null raises Rad2dException inside the try, so it reaches HandleRADError
                    // and objParent stays null.
                    if (m_ObjSummaryInfoProps.Parent == null)
                        throw new Rad2dException("Value from COM is null", m_log);

                    obj = m_ObjSummaryInfoProps.Parent;
                    // The cast to Document throws if the converted wrapper is of another type, and
                    // that is handled like any other failure.
                    objParent = (Document)InteropUtils.COMToNetWrapper(obj, true);
                }
                catch (Exception e)
                {
                    Logger.HandleRADError(e, "Error in SummaryInfoProps.Parent wrapper method");
                }

                // The end entry is written even after a handled failure, so each start entry
                // logged above gets a matching end.
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Out", objParent.ToString());
                    m_log.LogFunctionEnd("SummaryInfoProps.Parent");
                }

                return objParent;
            }
            set
            {
                //Log Function Start
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SummaryInfoProps.Parent", this, 1);
                    m_log.LogParameter("In", "System.String", value.ToString());
                }

                try
                {
                    // Unlike CustomDocProps.Parent, this setter rejects a null value inside the
                    // try. The null goes to HandleRADError and the COM Parent is left unchanged.
                    if (value == null)
                        throw new Rad2dException("Here object being sent is null", m_log);

                    // The Document is cast to RADObject before NetWrapperToCOM converts it into
                    // the COM reference that the COM property takes.
                    m_ObjSummaryInfoProps.Parent = InteropUtils.NetWrapperToCOM((RADObject)value, true);
                }
                catch (Exception e)
                {
                    Logger.HandleRADError(e, "Error in setting SummaryInfoProps.Parent wrapper method");
                }

                //Log Function End
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("SummaryInfoProps.Parent");
                }

            }
        }


        //***********************************************************
        // METHOD           Subject 
        // DESC             Allows setting and getting of the subject. 
        //***********************************************************
        public string Subject
        {
            get
            {
                //Log Function Start
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SummaryInfoProps.Subject", this, 1);
                }

                // Stays null when the COM read fails and the handler returns.
                string strSubject = null;
                try
                {
                    strSubject = m_ObjSummaryInfoProps.Subject;
                }
                catch (Exception e)
                {
                    Logger.HandleRADError(e, "Error in SummaryInfoProps.Subject wrapper method");
                }

                //Log Function End
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Out", "System.String", strSubject);
                    m_log.LogFunctionEnd("SummaryInfoProps.Subject");
                }

                return strSubject;
            }
            set
            {
                //Log Function Start
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SummaryInfoProps.Subject", this, 1);
                    m_log.LogParameter("In", "System.String", value.ToString());
                }

                try
                {
                    // The subject string is passed to COM unchanged.
                    m_ObjSummaryInfoProps.Subject = value;
                }
                catch (Exception e)
                {
                    Logger.HandleRADError(e, "Error in setting SummaryInfoProps.Subject wrapper method");
                }

                //Log Function End
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("SummaryInfoProps.Subject");
                }

            }
        }


        //***********************************************************
        // METHOD           Template 
        // DESC             Allows getting of the template.
        //***********************************************************
        public string Template
        {
            // There is no set accessor, so this wrapper can only read the template.
            get
            {
                //Log Function Start
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SummaryInfoProps.Template", this, 1);
                }

                string strTemplate = null;
                try
                {
                    // Null on a handled failure, like the other string getters.
                    strTemplate = m_ObjSummaryInfoProps.Template;
                }
                catch (Exception e)
                {
                    Logger.HandleRADError(e, "Error in SummaryInfoProps.Template wrapper method");
                }

                //Log Function End
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Out", "System.String", strTemplate);
                    m_log.LogFunctionEnd("SummaryInfoProps.Template");
                }

                return strTemplate;
            }
        }


        //***********************************************************
        // METHOD           Title
        // DESC             Allows setting and getting of the title. 
        //***********************************************************
        public string Title
        {
            get
            {
                //Log Function Start
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SummaryInfoProps.Title", this, 1);
                }

                string strTitle = null;
                try
                {
                    // Null on a handled failure, like the other string getters.
                    strTitle = m_ObjSummaryInfoProps.Title;
                }
                catch (Exception e)
                {
                    Logger.HandleRADError(e, "Error in SummaryInfoProps.Title wrapper method");
                }

                //Log Function End
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Out", "System.String", strTitle);
                    m_log.LogFunctionEnd("SummaryInfoProps.Title");
                }

                return strTitle;
            }
            set
            {
                //Log Function Start
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SummaryInfoProps.Title", this, 1);
                    m_log.LogParameter("In", "System.String", value.ToString());
                }

                try
                {
                    // The title string is passed to COM unchanged, and a failure leaves the COM
                    // value as it was only if COM did not apply it before throwing.
                    m_ObjSummaryInfoProps.Title = value;
                }
                catch (Exception e)
                {
                    Logger.HandleRADError(e, "Error in setting SummaryInfoProps.Title wrapper method");
                }

                //Log Function End
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("SummaryInfoProps.Title");
                }

            }
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Disposes RAD custom document property object.
        /// </summary>
        /// <remarks>Clients don't have access to this function.</remarks>
        internal void Dispose()
        {
            Dispose(true); // true: safe to free managed resources and call function is not from destructor
            // Stops the finalizer from running Dispose(false) on an object that has already been
            // released.
            GC.SuppressFinalize(this);
        }

        #endregion

        #region Protected Methods

        /// <summary>
        ///  Deallocates the backing RadRef associated with this object
        /// </summary>
        /// <param name="bool bDisposing"> true: safe to free managed resources and call function is not from destructor
        /// false: dont free managed reources since function is called from destructor.
        /// </param>
        protected void Dispose(bool bDisposing)
        {
            // bDisposing is not consulted, so the finalizer path releases the COM object exactly
            // as Dispose does.
            if (!this.m_bDisposed)
            {
                if (m_ObjSummaryInfoProps != null)
                {
                    // Drops the runtime wrapper's full reference count, so any other managed
                    // reference to this same COM object becomes unusable.
                    Marshal.FinalReleaseComObject(m_ObjSummaryInfoProps);
                    m_ObjSummaryInfoProps = null;
                }
                m_bDisposed = true;
            }
        }

        #endregion
    }

    #region Misc Classes

    /// <summary>
    /// miscellaneous constants.
    /// </summary>
    public static class SymbolLabelBehaviorConstants
    {
        /// <summary>
        /// These are compile-time constants, so their values are copied into every assembly that
        /// uses them, and changing one means rebuilding those callers too. Each value is the
        /// constant's name without the ig prefix, with a leading underscore added.
        /// </summary>
        public const string igAlignParallel = "_AlignParallel";
        public const string igCanMirror = "_CanMirror";
        public const string igOutput = "_Output";
        public const string igGlueToTarget = "_GlueToTarget";
        public const string igRotateStep = "_RotateStep";
        public const string igIsLabel = "_IsLabel";
        public const string igGraphicsFitToText = "_GraphicsFitToText";
        public const string igLeaderline = "_Leaderline";
        public const string igPostDropCommand = "_PostDropCommand";
        public const string igScaleHandles = "_ScaleHandles";
        public const string igMirrorHandles = "_MirrorHandles";
        public const string igRotateHandles = "_RotateHandles";
        public const string igDescription = "_Description";
        public const string igDoubleClickLabelPosition = "_DoubleClickLabelPosition";
        public const string igDoubleClickLabel = "_DoubleClickLabel";
        public const string igKey = "_Key";
    }
    #endregion    

}
