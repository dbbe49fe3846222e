/*
 * Wraps the application's COM Documents collection so callers can create, open, look up, count,
 * enumerate and close drawings through .NET types. Every member reaches the COM object through
 * ComRadObject, which throws once the reference has been released. The COM document it gets back
 * is then turned into a Document by a lookup in ApplicationStarter.WrapperCacheManager. Members
 * follow one pattern: log the call and its inputs when m_bIsLogging is set, do the COM work in a
 * try block that sends any exception to HandleRADError, log the result, and for most members throw
 * Rad2dExpectedObjectIsNullException if no wrapper was obtained. The nested RemotableEnumerator
 * walks the collection through the zero-based indexer, and Dispose releases the COM object, after
 * which every member fails.
 */
using System;
using System.Reflection;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Valnovex.RAD2D.Exceptions;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// The Documents collection contains all the currently opened Documents. A user can add and
    /// close Documents from this collection.
    /// </summary>
    public class Documents : RADObject, IEnumerable<Document>
    {
        /// <summary>
        /// The internal COM Documents object corresponding to this object.
        /// </summary>
        private Interop.RAD2D.Documents m_oComRadDocuments = null;
        /// <summary>
        /// Set by Dispose(bool) on its first run, so the COM reference is released at most once,
        /// whether cleanup comes from Dispose or from the finalizer.
        /// </summary>
        private bool m_bDisposed = false;
        #region Constructor methods

        /// <summary>
        /// This constructor should only be used internally by the framework
        /// </summary>
        internal Documents(Interop.RAD2D.Documents oComRadDocuments)
        {
            // The wrapper takes over this COM reference. Dispose later calls
            // Marshal.FinalReleaseComObject on it, which leaves any other .NET reference to the
            // same runtime callable wrapper unusable as well.
            m_oComRadDocuments = oComRadDocuments;
        }

        /// <summary>
        /// Finalizer path: releases the COM object if Dispose was never called, passing false so
        /// the managed-cleanup branch is skipped.
        /// </summary>
        ~Documents()
        {
            Dispose(false);
        }


        #endregion Constructor methods

        #region Helper methods


        /// <summary>
        /// Single gate for all COM access. Once Dispose has set m_oComRadDocuments to null, any
        /// member that touches the collection throws Rad2dStalePointerException here, in most
        /// members inside a try block and so through HandleRADError.
        /// </summary>
        private Interop.RAD2D.Documents ComRadObject
        {
            get
            {
                if (null == m_oComRadDocuments)
                {
                    throw new Rad2dStalePointerException("The underlying COM Documents object is invalid/stale.");
                }

                return m_oComRadDocuments;
            }
        }

        #endregion Helper methods


        /// <summary>
        /// This is an overridden method of the RadObject.
        /// </summary>
        internal override object ComfromNet()
        {
            // Returns the checked COM object rather than the field, so asking for it after
            // disposal throws instead of yielding null.
            return ComRadObject;
        }

        /// <summary>
        /// This class is to be used only internally
        /// </summary>
        internal Document GetDocument(Interop.RAD2D.Document oComRadDocument)
        {
            // Looks the COM document up in the wrapper cache under the fixed default document type
            // id, which is the enum value cast through int to the interop ObjectType. The result
            // is cast to Document, and that cast throws InvalidCastException if the cache hands
            // back another wrapper type.
            Document oDocumentObject = (Document)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComRadDocument, (Interop.RAD2D.ObjectType)(int)Enums.StaticObjectTypes.DEFAULT_RAD2D_DOCUMENT_OBJECT_ID);
            return oDocumentObject;
        }

        #region Members of Documents

        /// <summary>
        /// Creates a new drawing document based on the selected template. The newly created drawing becomes the 
        /// active document. You may specify the new drawing by invoking Object.Application.ActiveDocument
        /// </summary>
        /// <param name="templateFilePath">Path of the template file. If null is specified, the new drawing will use the default
        /// template specified in RAD2D.</param>
        /// <param name="visible">Specifies whether you want to visibly display the document. The default value is true.</param>
        /// <returns>Returns a representation of the newly created document.</returns>
        /// <exception cref="Rad2dExpectedObjectIsNullException">Thrown when document is null.</exception>
        public Document Add(string templateFilePath = null, bool visible = true)
        {
            // The template must exist either at the path given or under the fixed template folder
            // prefixed here; for example "A.tpl" passes when the current directory lacks it but
            // that folder has it. The check runs before logging and outside the try, so a bad path
            // reaches HandleRADError with the path as context text. A null path skips the check
            // and means the default template.
            if (null != templateFilePath &&
                false == System.IO.File.Exists(templateFilePath) && false == System.IO.File.Exists("R:\\imagine\\template\\" + templateFilePath))
            {
                HandleRADError(new RAD2dInvalidInput("Invalid path or file not found.", m_log), "templateFilePath = " + templateFilePath);
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Documents.Add", this, 2);
                if (null == templateFilePath)
                    m_log.LogParameter("In", "System.String", "null");
                else
                    m_log.LogParameter("In", "System.String", templateFilePath.ToString());
                m_log.LogParameter("In", "System.Boolean", visible.ToString());
            }
            Document oReturnValue = null;
            Interop.RAD2D.Document oComRadDocument = null;
            try
            {
                // With no template, Missing.Value is passed for the first two optional COM
                // arguments so the application applies its own defaults. With a template, the
                // first argument is null and the path goes in the second position.
                if (null == templateFilePath)
                {
                    oComRadDocument = ComRadObject.Add(System.Reflection.Missing.Value, System.Reflection.Missing.Value, visible);
                }
                else
                {
                    oComRadDocument = ComRadObject.Add(null, templateFilePath, visible);
                }
                oReturnValue = GetDocument(oComRadDocument);
            }
            catch (System.Exception e)
            {
                HandleRADError(e, "Error in Documents.Add");
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", oReturnValue);
                m_log.LogFunctionEnd("Documents.Add");
            }

            // If the COM call failed and HandleRADError returned without throwing, or the cache
            // gave no wrapper, oReturnValue is still null and the caller gets
            // Rad2dExpectedObjectIsNullException instead of a null Document.
            if (null == oReturnValue)
            {
                throw new Rad2dExpectedObjectIsNullException("Document is null", m_log);
            }
            return oReturnValue;
        }


        /// <summary>
        /// Gets the Application object that represents the RADInstance in which the Documents collection currently active.
        /// </summary>
        /// <exception cref="Rad2dExpectedObjectIsNullException">Thrown when the WrapperApplication is null.</exception>
        public WrapperApplication Application
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Documents.Application", this, 1);
                }
                object oAppObj = null;
                WrapperApplication oReturnValue = null;
                try
                {
                    // The COM Application arrives as a plain object; the wrapper cache maps it to
                    // a WrapperApplication, and the cast throws if the cache returns another type.
                    oAppObj = ComRadObject.Application;
                    oReturnValue = (WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oAppObj);
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Documents.Application");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oReturnValue);
                    m_log.LogFunctionEnd("Documents.Application");
                }

                // Same null guard as Add: a failed lookup surfaces as
                // Rad2dExpectedObjectIsNullException rather than as a null return.
                if (null == oReturnValue)
                {
                    throw new Rad2dExpectedObjectIsNullException("WrapperApplication is null", m_log);
                }
                return oReturnValue;
            }
            internal set
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Returns true if the given document exists in the object
        /// </summary>
        /// <param name="document">The document object to check against the Documents object collection</param>
        /// <returns>True, if the document exists in the collection and false if it doesn't.
        /// </returns>
        public bool Contains(Document document)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Documents.Contains", this, 1);
                m_log.LogParameter("In", document);
            }

            // Stays false if anything in the try throws and HandleRADError returns, so a failed
            // check reads as "not contained".
            bool bContainsDoc = false;

            try
            {
                // A null document throws NullReferenceException here, which is handled like any
                // COM failure.
                Interop.RAD2D.Document InteropDocument = document.GetInternalComDocument();
                Interop.RAD2D.Documents Documents = ComRadObject;
                // The COM collection is 1-based, so the loop runs from 1 to Count inclusive. Count
                // is read from COM again on every pass.
                for (int i = 1; i <= Documents.Count; i++)
                {
                    Interop.RAD2D.Document oComDoc = Documents[i];

                    // Matches by reference equality of the interop interfaces, not by name or
                    // path; the first match ends the scan.
                    if (oComDoc == InteropDocument)
                    {
                        bContainsDoc = true;
                        break;
                    }
                }
            }
            catch (System.Exception e)
            {
                HandleRADError(e, "Error in Documents.Contains");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", "System.Boolean", bContainsDoc.ToString());
                m_log.LogFunctionEnd("Documents.Contains");
            }
            return bContainsDoc;

        }

        /// <summary>
        /// Closes all open documents. Documents with unsaved changes will be prompted to save or discard changes.
        /// </summary>
        public void Close()
        {

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Documents.Close", this, 0);
            }
            try
            {
                // Delegates entirely to the COM Close. Any save prompts come from the application,
                // and the method disposes neither this wrapper nor any Document wrapper.
                ComRadObject.Close();
            }
            catch (System.Exception e)
            {
                HandleRADError(e, "Error in Documents.Close");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Documents.Close");
            }
        }

        /// <summary>
        /// Gets the number of Documents in the collection.
        /// </summary>
        public int Count
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Documents.Count", this, 1);
                }
                // Returns 0 when the COM read fails and HandleRADError returns, so the value alone
                // does not tell an error from an empty collection.
                int nReturnValue = 0;
                try
                {
                    nReturnValue = ComRadObject.Count;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Documents.Count");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", nReturnValue.ToString());
                    m_log.LogFunctionEnd("Documents.Count");
                }
                return nReturnValue;
            }
            internal set
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Opens an existing Document.
        /// </summary>
        /// <param name="fileName">The name of the drawing file. This should not include the full path name of the drawing. 
        /// Instead a RAD2D Active Project needs to be set before calling this function and the file name should be 
        /// relative such as "MyDrawing.dwg"</param>
        /// <param name="visible">Specifies whether to make the opened drawing visible.</param>
        /// <returns>The Document object, that represents the opened drawing.</returns>
        /// <exception cref="Rad2dExpectedObjectIsNullException">Throw when document is null.</exception>
        public Document Open(string fileName, bool visible = true)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Documents.Open", this, 2);
                if (null != fileName)
                    m_log.LogParameter("In", "System.String", fileName.ToString());
                else
                    m_log.LogParameter("In", "System.String", (string)null);
                m_log.LogParameter("In", "System.Boolean", visible.ToString());
            }
            Document oReturnValue = null;
            try
            {
                // The file name is passed to COM unchanged, including null, with no existence
                // check of the kind Add makes.
                Interop.RAD2D.Document oComRadDocument = ComRadObject.Open(fileName, visible);
                oReturnValue = GetDocument(oComRadDocument);
            }
            catch (System.Exception e)
            {
                HandleRADError(e, "Error in Documents.Open");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", oReturnValue);
                m_log.LogFunctionEnd("Documents.Open");
            }
            // Null guard shared with Add: a failed open or an empty cache lookup throws
            // Rad2dExpectedObjectIsNullException.
            if (null == oReturnValue)
            {
                throw new Rad2dExpectedObjectIsNullException("Document is null", m_log);
            }
            return oReturnValue;
        }
        #endregion
        #region RAD overriden members

        /// <summary>
        /// Gets the parent of the Documents object.
        /// </summary>
        /// <exception cref="NotImplementedException">Always thrown, does not support this programmming interface.</exception>
        public override RADObject Parent
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        #endregion //RAD overriden members

        #region Collections members
        /// <summary>
        /// Returns the Document object from the collection based on the index parameter.
        /// </summary>
        /// <param name="index">Must be a numbers from 0 to Collection.Count-1.</param>
        public Document this[int index]
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Documents.this", this, 1);
                    m_log.LogParameter("In", "System.Int32", index.ToString());
                }
                Document oReturnValue = null;
                try
                {
                    // Converts the zero-based public index to the 1-based COM index: index 0 asks
                    // COM for item 1, and index Count-1 asks for item Count. Unlike Add and Open,
                    // this getter has no null guard, so a failure that HandleRADError lets through
                    // returns null.
                    Interop.RAD2D.Document oComRadDocument = ComRadObject[index + 1];
                    oReturnValue = GetDocument(oComRadDocument);
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Documents.this");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oReturnValue);
                    m_log.LogFunctionEnd("Documents.this");
                }
                return oReturnValue;
            }
        }

        /// <summary>
        /// Returns the Document object from the collection based on the index parameter.
        /// </summary>
        /// <param name="strIndex">Must be a string  value specifying the name of the Document in the collection</param>
        public Document this[string strIndex]
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Documents.this", this, 1);
                    if (null != strIndex)
                    {
                        m_log.LogParameter("In", "System.String", strIndex.ToString());
                    }
                }
                Document oReturnValue = null;
                try
                {
                    // The null check throws inside the try, so a null name is reported through
                    // HandleRADError like a COM failure; if that handler returns, the getter
                    // returns null.
                    if (null == strIndex)
                    {
                        throw new RAD2dInvalidInput("String Index is NULL", m_log);
                    }

                    Interop.RAD2D.Document oComRadDocument = ComRadObject[strIndex];
                    oReturnValue = GetDocument(oComRadDocument);
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Documents.this");
                }

                if (m_bIsLogging)
                {

                    // A null result is logged as an exception entry in place of the Return
                    // parameter.
                    if (null == oReturnValue)
                    {
                        m_log.LogException("\tFailed to obtain document.");
                    }
                    else
                    {
                        m_log.LogParameter("Return", oReturnValue);
                    }
                    m_log.LogFunctionEnd("Documents.this");
                }

                return oReturnValue;
            }
        }

        /// <summary>
        /// Obtain an iterator for the collection class
        /// </summary>
        /// <returns>RemotableEnumerator<Document, Documents>(this, false)</returns>
        public IEnumerator<Document> GetEnumerator()
        {
            // Passes false, so the enumerator does not skip null items and steps from 0 to Count-1
            // through the integer indexer.
            return new RemotableEnumerator<Document, Documents>(this, false);
        }

        /// <summary>
        /// The non-generic form returns the same remotable enumerator as the generic one.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion //Collections members

        #region Clean-up
        /// <summary>
        /// GC.SuppressFinalize after the release keeps the finalizer from running Dispose(false) a
        /// second time.
        /// </summary>
        internal void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Cleans up resources
        /// </summary>
        private void Dispose(bool bDisposing)
        {
            // The flag makes repeated calls harmless, because only the first call releases the COM
            // object.
            if (!m_bDisposed)
            {
                if (bDisposing)
                {
                }

                // FinalReleaseComObject drops the runtime callable wrapper's reference count to
                // zero, so the application's Documents object is released now rather than at
                // garbage collection. The field is then nulled so that ComRadObject throws on any
                // later use.
                if (null != m_oComRadDocuments)
                {
                    int retval = System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_oComRadDocuments);
                    m_oComRadDocuments = null;
                }

                m_bDisposed = true;
            }
        }
        #endregion Clean-up

        #region Enumerator

        /// <summary>
        /// Remotable iterator over the Documents collection
        /// </summary>
        private class RemotableEnumerator<TItemClass, TItemCollectionClass> : MarshalByRefObject, IEnumerator<TItemClass>
            where TItemClass : Document
            where TItemCollectionClass : Documents
        {
            /// <summary>
            /// When true, MoveNext skips items that the indexer returns as null; Documents always
            /// creates the enumerator with false.
            /// </summary>
            private bool m_bCheckForNullElement;
            /// <summary>
            /// Zero-based position fed to the collection's indexer, where -1 means before the first
            /// item.
            /// </summary>
            private int m_Index;
            private TItemCollectionClass m_CollectionInstance;

            /// <summary>
            /// Returning null gives this MarshalByRefObject an infinite .NET Remoting lease, so a
            /// remote client's enumerator is not disconnected when a default lease would expire.
            /// </summary>
            public override object InitializeLifetimeService()
            {
                return null;
            }

            public RemotableEnumerator(TItemCollectionClass studColl, bool bCheckForNullEntity = false)
            {
                m_Index = -1;
                m_CollectionInstance = studColl;
                m_bCheckForNullElement = bCheckForNullEntity;
            }

            public TItemClass Current
            {
                get
                {
                    // Reads the item from the collection again on every access instead of caching
                    // it, so each call goes back to COM.
                    return (TItemClass)m_CollectionInstance[m_Index];
                }
            }

            /// <summary>
            /// Resets the position and drops the collection reference; it does not dispose the
            /// Documents collection itself.
            /// </summary>
            public void Dispose()
            {
                m_Index = -1;
                m_CollectionInstance = default(TItemCollectionClass);
            }

            object System.Collections.IEnumerator.Current
            {
                get
                {
                    // Only IndexOutOfRangeException is mapped to the InvalidOperationException
                    // that IEnumerator expects; other exceptions from the indexer pass through.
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

            public bool MoveNext()
            {
                bool bResult = false;
                // Count is requested from COM on every MoveNext; an empty collection returns false
                // without moving the index.
                if (m_CollectionInstance.Count == 0)
                {
                    return bResult;
                }

                if (m_bCheckForNullElement)
                {
                    TItemClass oItem = default(TItemClass);
                    // Steps forward until the indexer yields a non-null item or the index leaves
                    // 0..Count-1, and returns true only if a non-null item was found.
                    do
                    {
                        m_Index++;
                        oItem = (TItemClass)m_CollectionInstance[m_Index];
                        if (null != oItem)
                        {
                            break;
                        }
                    } while (m_Index >= 0 && m_Index < m_CollectionInstance.Count);

                    if (null != oItem)
                    {
                        bResult = true;
                    }
                }
                else
                {
                    // Plain stepping: with Count 2, successive calls move the index to 0, 1 and 2
                    // and return true, true, false.
                    m_Index++;
                    if (m_Index >= 0 && m_Index < m_CollectionInstance.Count)
                    {
                        bResult = true;
                    }
                }
                return bResult;
            }

            public void Reset()
            {
                throw new NotImplementedException();
            }
        }

        #endregion Enumerator
    }
}
