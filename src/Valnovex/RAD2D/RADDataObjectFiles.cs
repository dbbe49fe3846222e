/*
 * Wraps a data object's COM file list as a managed, read-only, enumerable collection of file-name
 * strings. The zero-based indexer shifts to the one-based COM item call, rejects negative indexes
 * and null names, and sends failures to HandleRADError. Count calls COM directly, with logging
 * around it. Enumeration uses a nested MarshalByRefObject enumerator that walks the indexer from 0
 * to Count - 1. Dispose, called directly or from the finalizer, fully releases the COM object
 * once, after which every access throws a stale-pointer exception.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using Exceptions = Valnovex.RAD2D.Exceptions;
using Valnovex.RAD2D;

namespace Valnovex.RAD2D
{
    public class RADDataObjectFiles 
        : RADObject, IEnumerable, IDisposable
    {
        #region "Private Member Variables"

        /// <summary>
        /// Null after Dispose; the ComRadDataObjectFiles accessor turns that null into a
        /// stale-pointer exception.
        /// </summary>
        Valnovex.RAD2D.Interop.RAD2D.RADDataObjectFiles m_oComRADDataObjectFiles = null;
        /// <summary>
        /// Keeps the COM release to a single run across Dispose and the finalizer.
        /// </summary>
        bool m_bDisposed = false;

        #endregion //private member variables

        #region "CTOR and DTOR"

        /// <summary>
        /// Stores the COM list, which this wrapper releases in Dispose.
        /// </summary>
        internal RADDataObjectFiles(Valnovex.RAD2D.Interop.RAD2D.RADDataObjectFiles radDataObjectFiles)
        {
            this.m_oComRADDataObjectFiles = radDataObjectFiles;
        }

        ~RADDataObjectFiles()
        {
            Dispose(false);
        } // end of ~RADDataObjectFiles()
        #endregion //ctor and dtor

        #region "Private Helpers"

		/// <summary>
		/// Internal, so any code in this assembly can read the raw COM list through it; it throws
		/// once the object has been released.
		/// </summary>
		internal Valnovex.RAD2D.Interop.RAD2D.RADDataObjectFiles ComRadDataObjectFiles
        {
            get
            {
                if (m_oComRADDataObjectFiles == null)
                {
                    throw new Exceptions.Rad2dStalePointerException("The underlying COM RADDataObjectFiles object is invalid/stale.",
                                                                     m_log);
                }

                return m_oComRADDataObjectFiles;
            }
        } // end of ComRadRADDataObjectFiles

        #endregion //private helpers


        #region RADDataObjectFiles Members

        /// <summary>
        /// Has no try/catch, so a COM failure or stale-pointer exception reaches the caller
        /// directly rather than through HandleRADError; MoveNext reads this on every step.
        /// </summary>
        public int Count
        {
            get 
            {
                int iCount;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("RADDataObjectFiles.Count", this, 1);
                    //No parameters
                }

                iCount = (ComRadDataObjectFiles.Count);

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", iCount.ToString());
                    m_log.LogFunctionEnd("RADDataObjectFiles.Count");
                }

                return iCount;

            } // end of get
        } // end of Count

        #region IEnumerableCustom Index based Members
        /// <summary>
        /// Zero-based: index 0 reads COM item 1 through get__Item(1).
        /// </summary>
        public string this[int index]
        {
            get
            {
                string sFileName = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("RADDataObjectFiles.this",this,1);
                    m_log.LogParameter("In", "System.Int32", index.ToString());

                }

                // Thrown before the try, so a negative index bypasses HandleRADError.
                if(index < 0)
                {
                    throw new Exceptions.RAD2dInvalidInput("RADDataObjectFiles.this, Index should be >= 0",m_log);
                }

                try
                {
                    sFileName = ComRadDataObjectFiles.get__Item(index+1);

                    // A null name is turned into an exception, so this indexer returns null only
                    // when HandleRADError returns without rethrowing.
                    if(sFileName == null)
                    {
                        throw new Valnovex.RAD2D.Exceptions.RAD2dNullReturned(
                                        "RADDataObjectFiles.this[" +
                                        index.ToString() +
                                        "] failed to return string object.",m_log);
                    }

                }
                catch(Exception e)
                {
                    HandleRADError(e, "Error in RADDataObjectFiles.this");
                }

                if (m_bIsLogging)
                {
                    // Log string returned.
                    m_log.LogParameter<char>("Return", sFileName);
                    m_log.LogFunctionEnd("RADDataObjectFiles.this");
                }
                return sFileName;
            } // end of get
        } // end of int indexing

        #endregion //IEnumerableCustom Index based Members

        #endregion

        #region IEnumerable Members

        /// <summary>
        /// Returns a new remotable enumerator on each call, with null-item skipping off.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            return new RemotableEnumerator<RADDataObjectFiles>(this);
        }

        #endregion //IEnumerable Members

        #region IDisposable Members

        /// <summary>
        /// Public here, unlike the Circles2d wrapper; it releases the COM list and stops the
        /// finalizer from repeating the release.
        /// </summary>
        public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Protected and non-virtual; bDisposing does not change what is released.
		/// </summary>
		protected void Dispose(bool bDisposing)
		{
			int iCounter;
			if (!m_bDisposed)
			{
				if (bDisposing)
                {
                }

				if (m_oComRADDataObjectFiles != null)
                {
					// Releases every runtime-wrapper reference to the COM list, then clears the
					// field so later access reports a stale object.
					iCounter = System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_oComRADDataObjectFiles);
					m_oComRADDataObjectFiles = null;
				}

				m_bDisposed = true;
			}
		}
        #endregion //IDisposable Members


        #region Remotable enumerator nested class
        /// <summary>
        ///  Remotable enumerator wrapper class in support of the IEnumerator interface
        /// </summary>
        private class RemotableEnumerator<TItemCollectionClass>: MarshalByRefObject, 
                                                                             IEnumerator<string>,
                                                                             IDisposable,
                                                                             IEnumerator
                            where TItemCollectionClass : RADDataObjectFiles
        {
            private bool m_bCheckForNullElement;
            private Int32 m_Index; // current element index

            // The collection over which we are iterating.
            private TItemCollectionClass m_CollectionInstance = null;

 

            /// <summary>
            /// This method is required to set the lease lifetime service configuration for this object
            /// </summary>
            public override object InitializeLifetimeService()
            {
                /// Returns a null lease for this object
                return null;
            } // end of InitializeLifetimeService tag

            /// <summary>
            ///  CTOR.
            /// </summary>
            public RemotableEnumerator(TItemCollectionClass studColl, bool bCheckForNullEntity = false)
            {
                // Index -1 means the enumerator is before the first item.
                m_Index = -1;
                m_CollectionInstance = studColl;
                m_bCheckForNullElement = bCheckForNullEntity;
            }

            /// <summary>
            /// Each read goes through the collection indexer, so it makes a COM call and applies
            /// the +1 shift.
            /// </summary>
            public string Current
            {
                get
                {
                    return this.m_CollectionInstance[this.m_Index];
                }
            }
            public void Dispose()
            {
                this.m_Index = -1;
                this.m_CollectionInstance = null;
            }

            /// <summary>
            /// Turns an IndexOutOfRangeException from the indexer into an
            /// InvalidOperationException.
            /// </summary>
            object IEnumerator.Current
            {
                get
                {
                    try
                    {
                        return this.m_CollectionInstance[this.m_Index];
                    }
                    catch (IndexOutOfRangeException)
                    {
                        throw new InvalidOperationException();
                    }
                } // end of get
            } // end of Current

            /// <summary>
            /// Count is re-read from COM on every call; with 2 files, calls return true at indexes
            /// 0 and 1 and false from index 2 on.
            /// </summary>
            public bool MoveNext()
            {
                bool bSuccess = false;
                if (this.m_CollectionInstance.Count == 0)
                {
                    return bSuccess;
                }

                if (m_bCheckForNullElement)
                {
                    // Iterate until we reach a non-null element.  Double-safety, if for some reason we don't
                    // get a null pointer, we use a try-catch block to avoid index exception, which is expensive.

                    string pNewItem = null;
                    do
                    {
                        ++this.m_Index;
                        pNewItem = this.m_CollectionInstance[this.m_Index]; // Get the next item in the array.
                        
                        if (!pNewItem.Equals(default(string)))
                        {
                            break;
                        }

                    }//end do
                    while (this.m_Index >= 0 && this.m_Index < this.m_CollectionInstance.Count);

                    if (!pNewItem.Equals(default(string)))
                    {
                        bSuccess = true;
                    }
                }//end if m_bCheckForNullElement
                else
                {
                    ++this.m_Index;
                    if (this.m_Index >= 0 && (this.m_Index < this.m_CollectionInstance.Count))
                    {
                        bSuccess = true;
                    }
                }

                return bSuccess;
            } // end of MoveNext()

            /// <summary>
            /// Iterating again needs a new enumerator.
            /// </summary>
            public void Reset()
            {
                throw new System.NotSupportedException();
            }
        }//end of RemotableEnumerator class
        #endregion // remotable enumerator nested class

    } // end of RADDataObjectFiles - DOTNETWRAPPER Class 


} // end of namespace Valnovex.RAD2d
