/*
 * Wraps the COM collection of sheets currently selected in a window, giving the count, the parent
 * window and application, and access to each selected sheet by zero-based position or by name.
 * Each member logs through the inherited m_log when logging is on, calls COM through ComRadObject,
 * converts COM results to wrappers through the shared wrapper cache, and hands any exception to
 * HandleRADError with a context message. A nested MarshalByRefObject enumerator walks the
 * selection by calling Count and the integer indexer. After Dispose releases the COM object, every
 * member fails with a stale-pointer exception.
 */
namespace Valnovex.RAD2D
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System;
    using Valnovex.RAD2D.Interop.RAD2D;
    /// <summary>
    /// SelectedSheets Wrapper class.
    /// </summary>
    public class SelectedSheets : RADObject, IEnumerable<Sheet>
    {
        /// <summary>
        /// Class variable to hold the COM RAD2D SelectedSheet
        /// </summary>
        private Interop.RAD2D.SelectedSheets m_oComRadSelectedSheets = null;
        /// <summary>
        /// Variable whether dispose has been called or not.
        /// </summary>
        private bool m_bDisposed = false;

        /// <summary> The constructor is internal and hence can only be accessed internally  
        /// Construct a object with only the underlying com object.
        /// </summary>
        /// <param name="oComRadSelectedSheets">underlying COM object RAD2D.SelectedSheets</param>
        internal SelectedSheets(Interop.RAD2D.SelectedSheets oComRadSelectedSheets){
            // No null check here; a null argument shows up later as Rad2dStalePointerException
            // from ComRadObject.
            m_oComRadSelectedSheets = oComRadSelectedSheets;
        }

        /// <summary>
        /// Destructor for SelectedSheets
        /// </summary>
        ~SelectedSheets()
        {
            // Only reached when Dispose() was not called; passing false limits the work to
            // releasing the COM object.
            Dispose(false);
        }

        /// <summary>
        /// Read Only property to hold the ComRadSelectedSheet. 
        /// Will allways return a healthy value or throws an exception
        /// </summary>
        internal Interop.RAD2D.SelectedSheets ComRadObject
        {
            get
            {
                // Null after Dispose or when constructed with null; the internal visibility lets
                // other wrappers in the assembly reach the COM selection through this same check.
                if (null == m_oComRadSelectedSheets)
                {
                    throw new Exceptions.Rad2dStalePointerException("The underlying COM SheetWindow object is invalid/stale.");
                }
                return m_oComRadSelectedSheets;
            }
        }

        /// <summary>
        /// Internal method to get the Sheet wrapper for a Sheet ComObject
        /// </summary>
        private Sheet GetSheet(Valnovex.RAD2D.Interop.RAD2D.Sheet oComRADSheet)
        {
            // Unlike Sections.GetSection, no object type is passed to the cache; the cast throws
            // InvalidCastException if the cached wrapper is not a Sheet.
            Valnovex.RAD2D.Sheet oSheet = (Valnovex.RAD2D.Sheet)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComRADSheet);
            return oSheet;
        }

        /// <summary>
        /// SelectedSheets Properties
        /// Application object. The SelectedSheets object is contained in a Application object.
        /// </summary>
        public object Application
        {
            get
            {
                WrapperApplication RetVal = null;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SelectedSheets.Application", this);
                }
                try
                {
                    object oComApp = ComRadObject.Application;
                    // A null COM application and a null wrapper are told apart by exception type,
                    // Rad2dInvalidComObject versus RAD2dNullReturned; both are thrown inside the
                    // try and so pass through HandleRADError.
                    if (null == oComApp)
                        throw new Valnovex.RAD2D.Exceptions.Rad2dInvalidComObject("Application method returned null object", m_log);
                    RetVal = (Valnovex.RAD2D.WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComApp);
                    if (null == RetVal)
                        throw new Valnovex.RAD2D.Exceptions.RAD2dNullReturned("Getwrapped method returned null object for application wrapper", m_log);
                }
                catch (System.Exception Ex)
                {
                    HandleRADError(Ex, "Error in SelectedSheets.Application wrapper method");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", RetVal);
                    m_log.LogFunctionEnd("SelectedSheets.Application");
                }
                // Declared as object, so callers must cast to WrapperApplication themselves; if
                // HandleRADError returns after a failure, null comes back here rather than an
                // exception.
                return RetVal;
            }
        }

        /// <summary>
        /// SelectedSheets Properties
        /// Count (int, Read only) This property returns the current number of SelectedSheet objects.
        /// </summary>
        public int Count
        {
            get
            {
                // Stays 0 when the COM read fails and HandleRADError does not rethrow.
                Int32 iCount = 0;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SelectedSheets.Count", this);
                }
                try
                {
                    iCount = ComRadObject.Count;
                }
                catch (System.Exception Ex)
                {
                    HandleRADError(Ex, "Error in SelectedSheets.Count wrapper method");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", iCount.ToString());
                    m_log.LogFunctionEnd("SelectedSheets.Count");
                }
                return iCount;
            }
        }

        /// <summary>
        /// SelectedSheets Properties
        /// Parent (SheetWindow, Read- only) This read-only property returns the parent SheetWindow object.
        /// </summary>
        public SheetWindow Parent
        {
            get
            {
                SheetWindow ret = null;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SelectedSheets.Parent", this);
                }
                try
                {
                    // The parent of a selection is a sheet window; it goes through the cache and
                    // is cast to the SheetWindow wrapper.
                    Interop.RAD2D.SheetWindow oCom = ComRadObject.Parent;
                    if (null == oCom)
                        throw new Valnovex.RAD2D.Exceptions.Rad2dInvalidComObject("Parent method returned null object", m_log);
                    ret = (SheetWindow)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oCom);
                    if (null == ret)
                        throw new Valnovex.RAD2D.Exceptions.RAD2dNullReturned("Getwrapped method returned null object for SheetWindow wrapper", m_log);
                }
                catch (System.Exception Ex)
                {
                    HandleRADError(Ex, "Error in SelectedSheets.Parent wrapper method");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", ret);
                    m_log.LogFunctionEnd("SelectedSheets.Parent");
                }
                return ret;
            }
        }

        /// <summary>
        /// Sheets property to get a sheet by index. 
        /// </summary>
        /// <param name="index">Index is zero bazed...</param>
        public Sheet this[int index]
        {
            get
            {
                Sheet oSheet;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SelectedSheets.this", this);
                    m_log.LogParameter("In", "System.Int32", index.ToString());
                }
                oSheet = null;
                // A negative index is rejected before the try, so this exception reaches the
                // caller without passing through HandleRADError; indexes at or beyond Count are
                // left to the COM call.
                if ( index < 0)
                {
                    throw new Valnovex.RAD2D.Exceptions.RAD2dInvalidInput("SelectedSheets.this, Index should be >= 0", m_log);
                }
                try
                {
                    Interop.RAD2D.Sheet StlSheet;

                    // The COM selection is one-based: index 0 reads COM item 1, and index 4 reads
                    // COM item 5.
                    StlSheet = ComRadObject[index + 1];

                    if (null != StlSheet)
                    {
                        oSheet = GetSheet(StlSheet);
                    }
                    else
                    {
                        // A null from COM raises Rad2dExpectedObjectIsNullException, while a null
                        // from the cache raises RAD2dNullReturned, which tells the two failure
                        // points apart; both are caught below.
                        throw new Valnovex.RAD2D.Exceptions.Rad2dExpectedObjectIsNullException("SelectedSheets.this[" + index.ToString() + "] failed to return a Sheet Object.", m_log);
                    }

                    if (null == oSheet)
                    {
                        throw new Valnovex.RAD2D.Exceptions.RAD2dNullReturned("SelectedSheets.this[" + index.ToString() + "] failed to return a Sheet Object.", m_log);
                    }
                }
                catch (System.Exception Ex)
                {
                    // The same message is used for every failure at this index, whatever exception
                    // type was caught.
                    string strMessage = "SelectedSheets.this[" + index.ToString() + "] failed to return a Sheet Object.";
                    HandleRADError(Ex, strMessage);
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oSheet);
                    m_log.LogFunctionEnd("SelectedSheets.this");
                }
                return oSheet;
            }
        }

        /// <summary>
        /// Sheets property to get a sheet by name. 
        /// </summary>
        /// <param name="strName">Name of the sheet.</param>
        public Sheet this[string strName]
        {
            get
            {
                Sheet oSheet;
                // Checked before logging starts, so an invalid name throws without a logged
                // function start and without reaching HandleRADError.
                if (string.IsNullOrEmpty(strName))
                {
                    throw new Valnovex.RAD2D.Exceptions.RAD2dInvalidInput("SelectedSheets.this, Sheet Name provided is NULL or Empty.", m_log);
                }
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SelectedSheets.this", this);
                    m_log.LogParameter("In", "System.String", strName);
                }
                oSheet = null;
                try
                {
                    Interop.RAD2D.Sheet StlSheet;

                    // The lookup is done entirely by the COM selection, and a null result is
                    // treated as a failure rather than returned.
                    StlSheet = ComRadObject[strName];
                    if (null != StlSheet)
                    {
                        oSheet = GetSheet(StlSheet);
                    }
                    else
                    {
                        throw new Valnovex.RAD2D.Exceptions.Rad2dExpectedObjectIsNullException("SelectedSheets.this[" + strName + "] failed to return a Sheet Object.", m_log);
                    }
                    if (null == oSheet)
                    {
                        throw new Valnovex.RAD2D.Exceptions.RAD2dNullReturned("SelectedSheets.this[" + strName + "] failed to return a Sheet Object.", m_log);
                    }
                }
                catch (System.Exception Ex)
                {
                    string strMessage = "SelectedSheets.this[" + strName + "] failed to return a Sheet Object.";
                    HandleRADError(Ex, strMessage);
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oSheet);
                    m_log.LogFunctionEnd("SelectedSheets.this");
                }
                return oSheet;
            }
        }

        public IEnumerator<Sheet> GetEnumerator()
        {
            // The enumerator holds this wrapper and reads through its indexer and Count, so each
            // iteration step makes logged COM calls.
            return new RemotableEnumerator<Sheet, SelectedSheets>(this);
        }

        System.Collections.IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        #region Dispose related functions

        /// <summary>
        /// internal Destroy method
        /// </summary>
        internal void Dispose()
        {
            // Dispose(true) releases the COM object; suppressing finalization keeps the finalizer
            // from running afterwards.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases all resources used by SelectedSheet object.
        /// </summary>
        /// <param name="bDisposing">Boolean representing whether called from finalize or not.</param>
        private void Dispose(Boolean bDisposing)
        {
            if (!m_bDisposed)
            {
                if (bDisposing)
                {
                    // Clean up any managed resources here.
                }

                // Clean up any unmanaged resources here.
                if (null != m_oComRadSelectedSheets)
                {
                    // FinalReleaseComObject takes the runtime callable wrapper's reference count
                    // straight to zero, so every managed reference to this COM object is cut off,
                    // not just this wrapper's.
                    int sRemains = Marshal.FinalReleaseComObject(m_oComRadSelectedSheets);
                    // From here on, ComRadObject throws Rad2dStalePointerException.
                    m_oComRadSelectedSheets = null;
                }
                m_bDisposed = true;
            }
        }
        #endregion
        #region Enumerator Implementation
        /// <summary>
        /// MarshalByRefObject lets a caller in another application domain use this enumerator
        /// through a proxy; the constraints fix it to Sheet items from a SelectedSheets collection.
        /// </summary>
        private class RemotableEnumerator<TItemClass, TItemCollectionClass> : MarshalByRefObject, IEnumerator<TItemClass>
            where TItemClass : Valnovex.RAD2D.Sheet
            where TItemCollectionClass : Valnovex.RAD2D.SelectedSheets
        {
            /// <summary>
            /// GetEnumerator leaves this at its default of false, so MoveNext normally uses the
            /// simple counting branch.
            /// </summary>
            readonly bool m_bCheckForNullElement;

            /// <summary>
            /// Holds -1 before the first MoveNext; otherwise it is the zero-based position passed
            /// to the collection indexer.
            /// </summary>
            int m_Index;
            TItemCollectionClass m_CollectionInstance;

            public override object InitializeLifetimeService()
            {
                // Returning null gives the remoted enumerator an unlimited lease, so it is not
                // collected while a remote caller is still iterating.
                return null;
            }

            public RemotableEnumerator(TItemCollectionClass studColl, bool bCheckForNullEntity = false)
            {
                m_Index = -1;
                m_CollectionInstance = studColl;
                m_bCheckForNullElement = bCheckForNullEntity;
            }
            #region IEnumerator<TItemClass> Members

            public TItemClass Current
            {
                get
                {
                    // Every read calls the collection indexer again; before the first MoveNext the
                    // index is -1, which the indexer rejects with RAD2dInvalidInput.
                    return (TItemClass)(object)m_CollectionInstance[m_Index];
                }
            }

            public void Dispose()
            {
                // Resets the position and drops the collection reference held by the enumerator.
                m_Index = -1;
                m_CollectionInstance = null;
            }
            #endregion

            #region IEnumerator Members

            object IEnumerator.Current
            {
                get
                {
                    try
                    {
                        return (TItemClass)(object)m_CollectionInstance[m_Index];
                    }
                    catch (IndexOutOfRangeException)
                    {
                        // Maps an out-of-range read to InvalidOperationException, as the
                        // non-generic IEnumerator contract expects.
                        throw new InvalidOperationException();
                    }
                }
            }

            public bool MoveNext()
            {
                bool bMore = false;

                // Count is read from COM on each call, so an empty selection ends enumeration at
                // once, and a selection change during iteration is seen immediately.
                if (m_CollectionInstance.Count != 0)
                {
                    if (m_bCheckForNullElement)
                    {
                        TItemClass oElem = null;
                        do
                        {
                            ++m_Index;
                            oElem = (TItemClass)(object)m_CollectionInstance[m_Index]; ;

                            if (oElem != null)
                                break;
                        }
                        while (m_Index >= 0 && m_Index < m_CollectionInstance.Count);

                        if (oElem != null)
                            bMore = true;
                    }
                    else
                    {
                        // With two selected sheets, the index goes to 0 and then 1 with true each
                        // time, then to 2 with false.
                        ++m_Index;

                        if (m_Index >= 0 && m_Index < m_CollectionInstance.Count)
                            bMore = true;
                    }
                }

                return bMore;
            }

            public void Reset()
            {
                // Reset is unsupported; callers get a fresh enumerator from GetEnumerator instead.
                throw new NotSupportedException();
            }
            #endregion
        }
        #endregion
    }
}
