/*
 * Wraps the COM collection of a document's custom properties. OpenDocument validates a file path
 * and an access mode before opening the file through the COM object. Add, Remove, Count and two
 * indexers then work on that collection, and CloseDocument closes it. Items come back as new
 * CustomDocProp wrappers around the COM items, and each wrapper then owns and releases its own COM
 * reference. Integer indexes are zero-based on this side and shifted up by one for the COM
 * collection, and GetEnumerator builds iteration on Count and that indexer. Failures go to
 * Logger.HandleRADError, and the collection's own COM object is released by Dispose or the
 * finalizer.
 */
using Valnovex.RAD2D.Components.ErrorLogger;
using Valnovex.RAD2D.Logging;
using Valnovex.RAD2D.Exceptions;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D.Components.DocProperties
{
    /// <summary>
    /// Description:
    /// This class allows you to create custom document properties and
    /// provide read and/or read/write access to the custom document properties.
    /// This class wraps the igrDocProperties.CustomDocProps COM.
    /// </summary>
    public class CustomDocProps : IDisposable
    {
        #region Private Members

        /// <summary>
        /// The COM collection that every member calls. It is set to null on disposal, after which
        /// calls fail inside their try blocks and go to HandleRADError.
        /// </summary>
        Interop.Components.DocProperties.CustomDocProps m_ObjCustomDocProps = null;
        private bool m_bDisposed = false;
        /// <summary>
        /// Read once in the constructor from the shared log and checked by every member before it
        /// writes log entries.
        /// </summary>
        protected bool m_bIsLogging = false;
        /// <summary>
        /// Reference to RADAutomationLog class for Logging and Error Handling
        /// </summary>
        private Logging.RADAutomationLog m_log = ErrorLogger.Logger.m_log;

        #endregion

        #region Constructors & Destructors
        //***********************************************************
        // METHOD           New for CustomDocProps Class
        // DESC             Initializes a new instance of the CustomDocProps class.
        //***********************************************************
        public CustomDocProps()
        {
            m_bIsLogging = m_log.IsLogging();

            // Each instance creates and owns its own COM collection object.
            m_ObjCustomDocProps = new Interop.Components.DocProperties.CustomDocPropsClass();
        }

        //***********************************************************
        // METHOD           ~CustomDocProps Class
        // DESC             destructor for CustomDocProps Class         
        //***********************************************************
        ~CustomDocProps()
        {
            // Finalizer fallback for when Dispose is not called; it releases the COM collection
            // the same way.
            Dispose(false);
        }

        #endregion

        #region Public Methods

        //***********************************************************
        // METHOD           Add 
        // DESC             Creates a new custom document property, or returns an existing 
        //                  one, and optionally specifies an initial value of the property
        //***********************************************************        
        public CustomDocProp Add(String strName, Object objValue)
        {
            //Log Function Start
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CustomDocProps.Add", this, 2);
                m_log.LogParameter("In", "System.String", strName);
                m_log.LogParameter("In", Convert.ToString(objValue));
            }

            CustomDocProp objProp = null;
            Interop.Components.DocProperties.CustomDocProp objCustomDocProp = null;

            try
            {
                // The COM result is wrapped at once. If the COM call throws, no wrapper is built
                // and objProp stays null, and that null is then logged and returned.
                objCustomDocProp = m_ObjCustomDocProps.Add(strName, objValue);
                // The new wrapper owns the COM item. Its Dispose is internal, so callers outside
                // this assembly depend on its finalizer to release the item.
                objProp = new CustomDocProp(objCustomDocProp);
            }
            catch (Exception e)
            {
                Logger.HandleRADError(e, "Error in CustomDocProps.Add wrapper method");
            }

            //Log Function End
            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", objProp);
                m_log.LogFunctionEnd("CustomDocProps.Add");
            }
            return objProp;
        }

        //***********************************************************
        // METHOD           CloseDocument 
        // DESC             This method closes the open document.
        //***********************************************************        
        public void CloseDocument()
        {
            //Log Function Start
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CustomDocProps.CloseDocument", this, 1);
            }

            try
            {
                // Forwards directly to COM; no check is made here that a document was opened
                // first.
                m_ObjCustomDocProps.CloseDocument();
            }
            catch (Exception e)
            {
                Logger.HandleRADError(e, "Error in CustomDocProps.CloseDocument wrapper method");
            }

            //Log Function End
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("CustomDocProps.CloseDocument");
            }
        }


        //***********************************************************
        // METHOD           Count 
        // DESC             Returns the number of custom document properties in an IGR-DocProperties custom document properties collection. 
        //***********************************************************        
        public int Count
        {
            get
            {
                //Log Function Start
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("CustomDocProps.Count", this, 1);
                }

                int iCount = 0;
                try
                {
                    // Stays 0 if the COM read fails and the handler returns, in which case
                    // GetEnumerator yields nothing.
                    iCount = m_ObjCustomDocProps.Count;
                }
                catch (Exception e)
                {
                    Logger.HandleRADError(e, "Error in CustomDocProps.Count wrapper method");
                }

                //Log Function End
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Out", "System.Int32", iCount.ToString());
                    m_log.LogFunctionEnd("CustomDocProps.Count");
                }

                return iCount;
            }
        }


        //***********************************************************
        // METHOD           OpenDocument 
        // DESC             Allows you to open a type library associated with a document.
        // INPUT            strTlbName specifies the name of a type library file to open.
        // INPUT            cntAccessMode specifies whether or not the document can be modified 
        //***********************************************************        
        public void OpenDocument(string strName, AccessConstant cntAccessMode)
        {
            //Log Function Start
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CustomDocProps.OpenDocument", this, 2);
                m_log.LogParameter("In", "System.String", strName);
                m_log.LogParameter("In", cntAccessMode.ToString());
            }

            try
            {
                // Both checks throw inside the try. A missing file or a bad mode therefore reaches
                // HandleRADError the same way a COM failure does, and the COM call is skipped.
                if (!File.Exists(strName))
                    throw new InvalidDataException("CustomDocProps.OpenDocument : File does not exist in the provided path.");

                // Enum.IsDefined rejects values forced in by a cast, for example
                // (AccessConstant)5, since only 0 and 1 are members.
                if (!Enum.IsDefined(typeof(AccessConstant), cntAccessMode))
                    throw new InvalidDataException("CustomDocProps.OpenDocument : Provided AccessCount value does not exit.");

                m_ObjCustomDocProps.OpenDocument(strName, cntAccessMode);
            }
            catch (Exception e)
            {
                Logger.HandleRADError(e, "Error in CustomDocProps.OpenDocument wrapper method");
            }

            //Log Function End
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("CustomDocProps.OpenDocument");
            }
        }


        //***********************************************************
        // METHOD           Parent 
        // DESC             Returns the model that contains this object.
        //***********************************************************        
        public Document Parent
        {
            get
            {



                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("CustomDocProps.Parent", this, 1);
                }

                Document objParent = null;
                try
                {
                    // Reads the COM Parent property twice, once for this null test and once for
                    // the conversion below. A null raises Rad2dException inside the try, so it
                    // goes to HandleRADError and objParent stays null.
                    if (m_ObjCustomDocProps.Parent == null)
                        throw new Rad2dException("Value from COM is null", m_log);

                    // The converted object must be a Document; otherwise the cast throws and is
                    // handled like any other failure.
                    objParent = (Document)InteropUtils.COMToNetWrapper(m_ObjCustomDocProps.Parent, true);

                }
                catch (Exception e)
                {
                    Logger.HandleRADError(e, "Error in CustomDocProps.Parent wrapper method");
                }


                //Log Function End
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Out", objParent);
                    m_log.LogFunctionEnd("CustomDocProps.Parent");
                }

                return objParent;
            }

            set
            {
                //Log Function Start
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("CustomDocProps.Parent", this, 1);
                    // Logging skips a null value, but the setter itself does not reject null; the
                    // value is cast and handed to NetWrapperToCOM unchanged.
                    if (value != null)
                        m_log.LogParameter("In", "System.String", value.ToString());
                }

                try
                {
                    // The Document is cast to RADObject and then converted to a COM reference
                    // before being assigned to the COM Parent property.
                    m_ObjCustomDocProps.Parent = InteropUtils.NetWrapperToCOM((RADObject)value, true);

                }
                catch (Exception e)
                {
                    Logger.HandleRADError(e, "CustomDocProps.Parent ");
                }

                //Log Function End
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("CustomDocProps.Parent");
                }


            }
        }


        //***********************************************************
        // METHOD           Remove 
        // DESC             Deletes a custom document property from an IGR-DocProperties custom document properties collection. 
        //***********************************************************        
        public void Remove(object objIndex)
        {
            //Log Function Start
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CustomDocProps.Remove", this, 1);
                m_log.LogParameter("In", objIndex.ToString());
            }

            try
            {
                // An integer index is shifted up by one for COM, as this[int] shifts it; a name
                // goes to COM unchanged.
                m_ObjCustomDocProps.Remove(objIndex is int ? (object)((int)objIndex + 1) : objIndex);
            }
            catch (Exception e)
            {
                Logger.HandleRADError(e, "Failed at CustomDocProps.Remove wrapper method");
            }

            //Log Function End
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("CustomDocProps.Remove");
            }
        }
        #endregion

        #region Public Indexers

        //***********************************************************
        // METHOD           this 
        // DESC             Allows you to access a document property object by index.
        //***********************************************************        
        public CustomDocProp this[int intIndex]
        {
            get
            {
                //Log Function Start
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("CustomDocProps.this", this, 1);
                    m_log.LogParameter("In", "System.Int32", intIndex.ToString());
                }
                // This check is outside the try, so the exception goes straight to the caller
                // instead of to HandleRADError. The function start logged above gets no matching
                // end.
                if (intIndex < 0)
                {
                    throw new Rad2dException("CustomDocProps.this, Index should be >= 0", m_log);
                }

                Interop.Components.DocProperties.CustomDocProp objProp = null;
                CustomDocProp objDefProp = null;
                try
                {
                    // Shifts the zero-based index up by one for the COM call. For example, this[0]
                    // asks COM for item 1 and this[Count - 1] asks for item Count. An index past
                    // the end is not checked here and reaches COM as it is.
                    objProp = m_ObjCustomDocProps[(intIndex + 1)] as Interop.Components.DocProperties.CustomDocProp;
                    // An item that does not cast to the COM property interface yields null rather
                    // than an error.
                    if (objProp != null)
                        objDefProp = new CustomDocProp(objProp);
                }
                catch (Exception e)
                {
                    Logger.HandleRADError(e, "Error in CustomDocProps.this wrapper method");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Out", objDefProp);
                    m_log.LogFunctionEnd("CustomDocProps.this");
                }

                // Each call builds a new wrapper, so two reads of the same index return two
                // different CustomDocProp objects.
                return objDefProp;

            }
        }

        //***********************************************************
        // METHOD           this 
        // DESC             Allows you to access a document property object by name.
        //***********************************************************        
        public CustomDocProp this[string strIndex]
        {
            get
            {
                //Log Function Start
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("CustomDocProps.this", this, 1);
                    m_log.LogParameter("In", "System.String", strIndex);
                }
                // Like the integer check, this throws outside the try and bypasses HandleRADError.
                if (strIndex == null)
                {
                    throw new Rad2dException("CustomDocProps.this, Index should not be null", m_log);
                }

                Interop.Components.DocProperties.CustomDocProp objProp = null;
                CustomDocProp objDefProp = null;
                try
                {
                    // The name is handed to the COM collection as the lookup key, with no trimming
                    // or case change done here.
                    objProp = m_ObjCustomDocProps[strIndex] as Interop.Components.DocProperties.CustomDocProp;
                    if (objProp != null)
                        objDefProp = new CustomDocProp(objProp);
                }
                catch (Exception e)
                {
                    Logger.HandleRADError(e, "Error in CustomDocProps.this wrapper method");
                }

                //Log Function End
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Out", objDefProp);
                    m_log.LogFunctionEnd("CustomDocProps.this");
                }

                return objDefProp;
            }
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Disposes RAD custom document property object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true); // true: safe to free managed resources and call function is not from destructor
            // Skips the finalizer, since the COM collection has already been released.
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
            // Guards against releasing twice. bDisposing is not consulted, so the Dispose and
            // finalizer paths both release.
            if (!this.m_bDisposed)
            {
                if (m_ObjCustomDocProps != null)
                {
                    // Releases only the collection. CustomDocProp wrappers handed out earlier hold
                    // their own item references and release them separately.
                    Marshal.FinalReleaseComObject(m_ObjCustomDocProps);
                    m_ObjCustomDocProps = null;
                }
                m_bDisposed = true;
            }
        }

        #endregion

        #region Enumerator

        /// <summary>
        /// For Iterator: It returns CustomPopDocProp Object.
        /// </summary>
        /// <remarks>
        /// This Function is used for Iterator feature for RAD Custom Doc Prop.
        /// </remarks>
        public IEnumerator GetEnumerator()
        {
            // Count is read once, when iteration starts, because the iterator body runs lazily.
            // Properties added during the loop are not picked up, and removals can leave later
            // indexes past the end. With a Count of 3, the loop yields this[0], this[1] and
            // this[2], which fetch COM items 1 to 3.
            int iCount = this.Count;
            for (int i = 0; i < iCount; i++)
                yield return this[i];
        }

        #endregion

    }
}

namespace Valnovex.RAD2D.Stubs
{
    class IgrDocPropertiesStub
    {
        public IgrDocPropertiesStub()
        {
        }
    }
}
