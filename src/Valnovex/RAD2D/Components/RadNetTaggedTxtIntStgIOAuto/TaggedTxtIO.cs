/*
 * Forwards each public call to a single COM tagged-text object that is created in the constructor
 * and held for the wrapper's whole life. Every method follows the same path: when m_bIsLogging is
 * true it logs the start and inputs, calls the COM object inside a try, hands any exception to
 * ErrorLogger.Logger.HandleRADError, and then logs outputs and the end. Ref parameters are copied
 * into object locals for the COM call and cast back afterwards. Dispose or the finalizer releases
 * the COM object and sets the field to null, after which further calls fail inside their try
 * blocks.
 */
using System;
using System.Linq;

namespace Valnovex.RAD2D.Components.RadNetTaggedTxtIntStgIOAuto
{
    /// <summary>
    /// Holds one COM instance per wrapper, so all calls on one wrapper share the same file or
    /// storage state held inside that instance.
    /// </summary>
    public class TaggedTxtIO
    {
        #region Member Variables

        // COM object that this wrapper object is wrapping
        private Interop.Components.TaggedTxtIntStgIOAuto.TaggedTxtIO
            m_ObjTaggedTxtIO;

        // Indicates whether or not the wrapper should log entries
        protected bool m_bIsLogging;

        // Indicates whether or not this wrapper has been disposed
        private bool m_bDisposed;

        // Instance of logging object used by this wrapper.
        private Logging.RADAutomationLog m_log = ErrorLogger.Logger.m_log;

        #endregion Member Variables

        #region Constructors and Destructors

        // Constructor
        public TaggedTxtIO()
        {
            // If the COM class cannot be created, the exception leaves the constructor directly,
            // because there is no try here.
            m_ObjTaggedTxtIO =
                new Interop.Components.TaggedTxtIntStgIOAuto.TaggedTxtIOClass();
        }

        // Destructor
        ~TaggedTxtIO()
        {
            // The false argument is ignored by Dispose(bool), so the finalizer also releases the
            // COM object.
            Dispose(false);
        }

        #endregion Constructors and Destructors

        #region Public Methods

        // Completes the use of the object
        public void Complete(int blnSaveChanges)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("TaggedTxtIO.Complete", this, 1);
                m_log.LogParameter
                ("In", typeof(Int32).FullName,
                    blnSaveChanges.ToString());
            }

            try
            {
                // The integer is passed through unchanged; the wrapper does not interpret it.
                m_ObjTaggedTxtIO.Complete
                (blnSaveChanges);
            }
            catch (Exception ex)
            {
                // Handle the error.
                ErrorLogger.Logger.HandleRADError(ex, "Error in " +
                    "TaggedTxtIO.Complete wrapper method.");
            }

            if (m_bIsLogging)
                m_log.LogFunctionEnd("TaggedTxtIO.Complete");
        }

        // Gets the informational text of the specified stream in the
        // specified storage as a string.
        public void GetData(string strStgName, string strStreamName,
            ref string strVarData)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("TaggedTxtIO.GetData", this, 2);
                m_log.LogParameter
                    ("In", typeof(string).FullName, strStgName.ToString());
                m_log.LogParameter
                    ("In", typeof(string).FullName, strStreamName.ToString());
            }

            // Clearing the output first means the caller receives null if the COM call or the cast
            // below throws.
            strVarData = default(string);

            try
            {
                // The COM signature takes the value by reference as an object, so the string is
                // boxed into a local and read back afterwards.
                object strTempVarData = strVarData;
                m_ObjTaggedTxtIO.GetData
                (strStgName, strStreamName, ref strTempVarData);
                // The cast is inside the try, so a non-string result raises InvalidCastException,
                // which is routed to HandleRADError and leaves strVarData null.
                strVarData = (string)strTempVarData;
            }
            catch (Exception ex)
            {
                // Handle the error.
                ErrorLogger.Logger.HandleRADError(ex, "Error in " +
                    "TaggedTxtIO.GetData wrapper method.");
            }

            if (m_bIsLogging)
            {
                // A null result is not logged as an output.
                if (strVarData != default(string))
                    m_log.LogParameter
                        ("Out", typeof(string).FullName, strVarData);

                m_log.LogFunctionEnd("TaggedTxtIO.GetData");
            }
        }

        // Gets the names of the streams in the specified storage,
        // sorted in ascending order by name.
        public void GetStreamNames(string strStgName, ref long intNumStreams,
            ref string[] strStreamNamesArray)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("TaggedTxtIO.GetStreamNames", this, 1);

                if (strStgName != default(String))
                    m_log.LogParameter("In",
                        typeof(string).FullName,
                        strStgName.ToString());
            }

            try
            {
                // The count is seeded as a boxed Int32 zero, and the cast below requires the COM
                // object to return an Int32; any other type throws inside the try.
                object objTempIntNumStreams = default(Int32);
                object objTempStrStreamNamesArray = strStreamNamesArray;
                m_ObjTaggedTxtIO.GetStreamNames
                    (strStgName, ref objTempIntNumStreams, ref objTempStrStreamNamesArray);
                // The Int32 widens into the long ref parameter without loss.
                intNumStreams = (Int32)objTempIntNumStreams;

                // If the COM call returns no array, strStreamNamesArray keeps whatever the caller
                // passed in.
                if (objTempStrStreamNamesArray != default(Array))
                {
                    // Allocate the string array to hold the strings.
                    Array arrTempStrStreamNamesArray =
                        (Array)objTempStrStreamNamesArray;
                    // The array is sized from the returned count, not from the COM array. For
                    // example, a count of 3 with a five-element array keeps only the first three
                    // names, and a count larger than the array makes Array.Copy throw.
                    strStreamNamesArray = new string[intNumStreams];
                    Array.Copy(arrTempStrStreamNamesArray,
                        strStreamNamesArray, intNumStreams);
                }
            }

            catch (Exception ex)
            {
                // Handle the error.
                ErrorLogger.Logger.HandleRADError(ex, "Error in " +
                    "TaggedTxtIO.GetStreamNames wrapper method.");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter
                ("Out", typeof(Int32).FullName,
                    intNumStreams.ToString());
                if (strStreamNamesArray != default(string[]))
                    m_log.LogParameter
                    ("Out", typeof(string).FullName,
                        strStreamNamesArray.ToString());
                m_log.LogFunctionEnd("TaggedTxtIO.GetStreamNames");
            }
        }

        // Removes the specified stream from the named storage;
        // or removes the named storage if the stream name is empty.
        public void RemoveData(string strStgName, string strStreamName = null)
        {
            // Logging here happens outside the try, so strStgName.ToString() on a null storage
            // name throws before the COM call.
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("TaggedTxtIO.RemoveData", this, 2);
                m_log.LogParameter
                    ("In", typeof(string).FullName, strStgName.ToString());
                m_log.LogParameter
                    ("In", typeof(string).FullName, strStreamName);
            }

            try
            {
                // A null strStreamName from the default argument is passed to the COM object
                // unchanged.
                m_ObjTaggedTxtIO.RemoveData
                (strStgName, strStreamName);
            }
            catch (Exception ex)
            {
                // Handle the error.
                ErrorLogger.Logger.HandleRADError(ex, "Error in " +
                    "TaggedTxtIO.RemoveData wrapper method.");
            }

            if (m_bIsLogging)
                m_log.LogFunctionEnd("TaggedTxtIO.RemoveData");
        }

        // Sets the informational text in a stream of a given storage.
        public void SetData(string strStgName, string strStreamName,
            String strData)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("TaggedTxtIO.SetData", this, 3);
                m_log.LogParameter
                    ("In", typeof(string).FullName, strStgName);
                m_log.LogParameter
                    ("In", typeof(string).FullName, strStreamName);
                m_log.LogParameter
                    ("In", typeof(string).FullName, strData);
            }

            try
            {
                m_ObjTaggedTxtIO.SetData
                (strStgName, strStreamName, strData);
            }
            catch (Exception ex)
            {
                // Handle the error.
                ErrorLogger.Logger.HandleRADError(ex, "Error in " +
                    "TaggedTxtIO.SetData wrapper method.");
            }

            if (m_bIsLogging)
                m_log.LogFunctionEnd("TaggedTxtIO.SetData");
        }

        // Gives the text object the name of the current *.R2D(s) file
        public void SetFileName(string strRADFileName)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("TaggedTxtIO.SetFileName", this, 1);
                m_log.LogParameter
                    ("In", typeof(string).FullName, strRADFileName);
            }

            try
            {
                // The name is forwarded unchanged; the wrapper does not check whether the file
                // exists.
                m_ObjTaggedTxtIO.SetFileName
                (strRADFileName);
            }
            catch (Exception ex)
            {
                // Handle the error.
                ErrorLogger.Logger.HandleRADError(ex, "Error in " +
                    "TaggedTxtIO.SetFileName wrapper method.");
            }

            if (m_bIsLogging)
                m_log.LogFunctionEnd("TaggedTxtIO.SetFileName");
        }

        // Gives the text object a StructuredStorageI object.
        public void SetStorage(DocStorage pStg)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("TaggedTxtIO.SetStorage", this, 1);

                if (pStg != null)
                    m_log.LogParameter("In",
                        typeof(string).FullName,
                        pStg.ToString());
            }

            try
            {
                // Converts the .NET DocStorage wrapper into the COM object that the component
                // expects.
                object objTempPStg = InteropUtils.NetWrapperToCOM(pStg, true);
                m_ObjTaggedTxtIO.SetStorage(objTempPStg);
                // Releases only this method's runtime-callable-wrapper reference to the converted
                // storage once SetStorage returns; the component's own reference is not touched
                // here.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(objTempPStg);
            }
            catch (Exception ex)
            {
                // Handle the error.
                ErrorLogger.Logger.HandleRADError(ex, "Error in " +
                    "TaggedTxtIO.SetStorage wrapper method.");
            }

            if (m_bIsLogging)
                m_log.LogFunctionEnd("TaggedTxtIO.SetStorage");
        }

        #endregion Public Methods

        #region Destroy Related Methods

        // Disposing the represented object
        internal void Dispose()
        {
            // SuppressFinalize runs after the release so the finalizer does not repeat the work.
            // This overload is internal, so only code in this assembly can call it.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// bDisposing is not read, so both explicit and finalizer disposal take the same path.
        /// </summary>
        protected void Dispose(bool bDisposing)
        {
            // The flag makes a second call a no-op, so Dispose followed by finalization releases
            // the object only once.
            if (!m_bDisposed)
            {
                // Dispose the represented object.
                if (m_ObjTaggedTxtIO != default(
                    Interop.Components.TaggedTxtIntStgIOAuto.TaggedTxtIO))
                {
                    // FinalReleaseComObject drops the wrapper's reference count to zero at once
                    // rather than decrementing it by one.
                    System.Runtime.InteropServices.Marshal.FinalReleaseComObject
                        (m_ObjTaggedTxtIO);
                    // Clearing the field means later method calls hit a null reference inside
                    // their try blocks, which is then reported through HandleRADError.
                    m_ObjTaggedTxtIO = default(
                        Interop.Components.TaggedTxtIntStgIOAuto.TaggedTxtIO);
                }

                m_bDisposed = true;
            }
        }

        #endregion Destroy Related Methods

        // End of Declarations
    }
}
