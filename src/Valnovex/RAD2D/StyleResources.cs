/*
 * Wraps the COM collection of paths to external shape resources, so callers can add, remove, count
 * and read entries and use foreach over them. Each member logs entry and exit when logging is on,
 * reaches COM through ComRadObject, and passes any failure to HandleRADError. The public indexer
 * is zero-based and converts to the COM collection's one-based items. The nested enumerator walks
 * the collection by calling Count and the indexer on every step, so each item read is its own COM
 * call. The internal Dispose method, or the finalizer, releases the COM object and leaves the
 * wrapper stale.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Valnovex.RAD2D.Exceptions;

namespace Valnovex.RAD2D
{
	/// <summary>
	/// This object has the list of path which contains external shape resources or pointers to sources
 	/// from where the shapes are stored locally. 
	/// </summary>
    public class StyleResources : RADObject, IEnumerable<string>
	{

        #region Internal fields

        /// <summary>
        /// The wrapped COM collection; it is null after Dispose, or from the start if the
        /// constructor received null, and in both cases ComRadObject throws.
        /// </summary>
        private Interop.RAD2D.StyleResources m_oComRadStyleResources = null;
        /// <summary>
        /// Indicates whether this object has been disposed.
        /// If value is true, then this object has been disposed.
        /// </summary>
        private Boolean m_bDisposed = false;

        #endregion

        // Constructor
        internal StyleResources(Interop.RAD2D.StyleResources oComRadStyleResources)
        {
            // No null check is made here: a null argument is stored as is and first fails when a
            // member reads ComRadObject.
            m_oComRadStyleResources = oComRadStyleResources;
        }

        /// <summary>
        /// Destructor.
        /// </summary>
        ~StyleResources()
        {
            // Runs only when Dispose was never called, because Dispose suppresses finalization;
            // either way the COM object is released once.
            Dispose(false);
        }

        /// <summary>
        /// Returns underlying COM object. If the underlying COM object is no longer valid, an 
        /// Rad2dStalePointerException is thrown.
        /// </summary>
        private Interop.RAD2D.StyleResources ComRadObject
        {
            get
            {
                // Null only after Dispose or a null constructor argument, turning any later access
                // into a Rad2dStalePointerException.
                if (null == m_oComRadStyleResources)
                {
                    throw new Rad2dStalePointerException("The underlying COM StyleResources object is invalid/stale.");
                }

                return m_oComRadStyleResources;
            }
        }

        /// <summary>
        /// Returns underlying COM object. 
        /// </summary>
        internal override object ComfromNet()
        {
            return ComRadObject;
        }

		#region Methods

		/// <summary>
		/// Used to add extenal shape resources
		/// </summary>
		/// <param name="Path">URL of shape resource</param>
		public void Add(string Path) 
		{
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("StyleResources.Add", this, LOGGINGLEVEL.LOG_FUNCTION_ENTRY_PARAMETERS);
                m_log.LogParameter("In", "System.String", Path);
            }

            try
            {
                // Path is passed through unchanged; whether duplicates, null or empty strings are
                // accepted is decided by the COM collection.
                ComRadObject.Add(Path);
            }
            catch (System.Exception objEx)
            {
                string strErrorMessage = "Error in StyleResources.Add wrapper method";
                HandleRADError(objEx, strErrorMessage);
            }

            if (m_bIsLogging == true)
            {
                m_log.LogFunctionEnd("StyleResources.Add");
            }
		}

		#endregion

		#region Properties

        public WrapperApplication Application
        {
            get
            {
                // Local result that stays null if the lookup fails and HandleRADError returns.
                WrapperApplication m_oComRadApplication = null;                  
             
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("StyleResources.Application", this, LOGGINGLEVEL.LOG_FUNCTION_ENTRY_PARAMETERS);
                }
                 
                try
                {
                    object comObject = ComRadObject.Application;
                    if (null == comObject)
                    {
                        // Thrown inside the try, so a null Application from COM is reported
                        // through HandleRADError like any other failure.
                        throw new Rad2dInvalidComObject("StyleResources method returned null object", m_log);
                    }

                    // The wrapper cache maps the raw COM object to its .NET wrapper, so callers
                    // get a WrapperApplication rather than a COM reference; if the cache returns
                    // another type, the cast fails into the catch.
                    m_oComRadApplication = (WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(comObject);
                    
                }
                catch (System.Exception objEx)
                {
                    HandleRADError(objEx, "Error in StyleResources.Application wrapper method");
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", m_oComRadApplication);
                    m_log.LogFunctionEnd("StyleResources.Application");
                }
                		
                return m_oComRadApplication;
            }
        }


        /// <summary>
        /// Used to query the number of extenal shape resources
        /// </summary>
        public Int32 Count
        {
            get
            {

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("StyleResources.Count", this, LOGGINGLEVEL.LOG_FUNCTION_ENTRY_PARAMETERS);
                }
                
               System.Int32 intCount = 0;
                
               try
               {
                   // Read live from the COM collection on every call, so it reflects any Add,
                   // Remove or RemoveAll made since; the enumerator relies on this.
                   intCount = ComRadObject.Count;
               }
               catch (System.Exception objEx)
               {
                   HandleRADError(objEx, "Error in StyleResources.Count wrapper method");
               }

                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", "System.Int32", intCount.ToString());
                    m_log.LogFunctionEnd("StyleResources.Count");
                }
                
                // Returns 0 when the COM read fails and HandleRADError returns, which looks the
                // same as an empty collection.
                return (intCount);
            }
        }


        public override RADObject Parent
        {
            get
            {
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("StyleResources.Parent", this, LOGGINGLEVEL.LOG_FUNCTION_ENTRY_PARAMETERS);
                }

                //Get the object for the parent
                object wrappedObject = null;

                try
                {                                        
                    // The raw COM parent is looked up in the wrapper cache so callers receive the
                    // existing .NET wrapper for it.
                    object comObject = ComRadObject.Parent;

                    //Make sure an object is passed in
                    RADObject wrapperObject = (RADObject)ApplicationStarter.WrapperCacheManager.GetWrappedObject(comObject);  
              
                    // A null from the cache leaves wrappedObject null, so Parent returns null
                    // instead of throwing.
                    if (wrapperObject != null)  
                      wrappedObject = wrapperObject;                      
                }
                catch (System.Exception objEx)
                {
                    HandleRADError(objEx, "Error in getting StyleResources.Parent wrapper method");
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", wrappedObject);
                    m_log.LogFunctionEnd("StyleResources.Parent");
                }
                
                return (RADObject)wrappedObject;
            }

        }

		/// <summary>
		/// Used to remove extenal shape resources
		/// </summary>
		/// <param name="Path">URL of shape resource</param>
		public void Remove(string Path)
        {
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("StyleResources.Remove", this, LOGGINGLEVEL.LOG_FUNCTION_ENTRY_PARAMETERS);
                m_log.LogParameter("In", "System.String", Path);
            }

            try
            {
                // Matching of Path against stored entries is done by the COM collection; this
                // wrapper does no lookup of its own.
                ComRadObject.Remove(Path);
            }
            catch (System.Exception objEx)
            {
                HandleRADError(objEx, "Error in StyleResources.Remove wrapper method");
            }

            if (m_bIsLogging == true)
            {
                m_log.LogFunctionEnd("StyleResources.Remove");
            }
        }

		/// <summary>
		/// Used to remove all the extenal shape resources
		/// </summary>
		public void RemoveAll()
		{
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("StyleResources.RemoveAll", this, LOGGINGLEVEL.LOG_FUNCTION_ENTRY_PARAMETERS);
            }

            try
            {
                // Afterwards Count reads 0 from COM, so a new enumeration stops at its first
                // MoveNext.
                ComRadObject.RemoveAll();
            }
            catch (System.Exception objEx)
            {
                HandleRADError(objEx, "Error in StyleResources.RemoveAll wrapper method");
            }

            if (m_bIsLogging == true)
            {
                m_log.LogFunctionEnd("StyleResources.RemoveAll");
            }
		}

		/// <summary>
		/// Used to read the local copy of extenal shape resources
		/// </summary>
		/// <param name="index">Index of the shape resource to be returned</param>
		/// <returns>URL of shape resource</returns>
		public string this[int index]
		{
			get 
			{
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("StyleResources.this", this, LOGGINGLEVEL.LOG_FUNCTION_ENTRY_PARAMETERS);
                    m_log.LogParameter("In", "System.Int32", index.ToString());
                }

                string strResult = null;

                // Negative indexes are rejected before the try, so this RAD2dInvalidInput reaches
                // the caller directly rather than going through HandleRADError; indexes at or past
                // Count are left for the COM collection to reject.
                if (index < 0)
                {
                    throw new RAD2dInvalidInput("StyleResources.this, Index should be >= 0", m_log);
                }

                try
                {
                    // The wrapper is zero-based and the COM collection is one-based: index 0 reads
                    // item 1, and with Count 3 the last valid index, 2, reads item 3.
                    strResult = ComRadObject.get__Item(index + 1);
                }
                catch (System.Exception objEx)
                {
                    string strErrorMessage = "StyleResources.this[" + index.ToString() + "] failed to return a StyleResources Object.";
                    HandleRADError(objEx, strErrorMessage);
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", "System.String", strResult);
                    m_log.LogFunctionEnd("StyleResources.this");
                }
                
                // Null only when the COM read failed and HandleRADError returned.
                return strResult;
			}
		}


		#endregion

        #region IEnumerable<string> Implementation

        /// <summary>
        /// Each call creates a new enumerator placed before the first item, with null skipping left
        /// at its default of off.
        /// </summary>
        public IEnumerator<string> GetEnumerator()
        {
            return new RemotableEnumerator<StyleResources>(this);
        }

        #endregion

        #region IEnumerable Implementation
        
            /// <summary>
            /// The non-generic interface returns the same generic enumerator, so both foreach forms
            /// behave the same.
            /// </summary>
            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        


        #endregion

        #region Object Lifetime Management

        /// <summary>
        /// Releases all resources used by this object.
        /// </summary>
        internal void Dispose()
        {
            // Dispose managed/unmanaged objects.
            Dispose(true);

            //Tell GC not to call finalize.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// This method is called by the public Dispose() method AND the Finalize() method. 
        /// If bDisposing is true, then the public Dispose() method called us. Otherwise, the
        /// finalizer called us.
        /// </summary>
        private void Dispose(bool bDisposing)
        {
            //Don't attempt to dispose more than once (free unmanaged objects more than once).
            if (!m_bDisposed)
            {
                // release the unmanaged object
                if (null != m_oComRadStyleResources)
                {
                    int count = Marshal.FinalReleaseComObject(m_oComRadStyleResources);
                    m_oComRadStyleResources = null;
                }

                m_bDisposed = true;
            }

        }
        #endregion

        #region Supporting Types

        /// <summary>
        /// Reads items through the owning wrapper's public indexer and Count rather than through a
        /// COM enumerator; deriving from MarshalByRefObject lets it be passed across application
        /// domains by reference.
        /// </summary>
        private class RemotableEnumerator<TItemCollectionClass> : MarshalByRefObject, IEnumerator<string>, System.Collections.IEnumerator
            where TItemCollectionClass : StyleResources
        {
            #region Constructor

            /// <summary>
            /// Returning null gives the remoted enumerator an infinite lease, so its proxy does not
            /// expire while a caller is still iterating.
            /// </summary>
            public override object InitializeLifetimeService()
            {
                return null;
            }

            public RemotableEnumerator(TItemCollectionClass studColl, bool bCheckForNullEntity = false)
            {
                // Minus one places the cursor before the first item, so the first MoveNext moves
                // to index 0.
                m_Index = -1;
                m_CollectionInstance = studColl;
                m_bCheckForNullElement = bCheckForNullEntity;
            }

            #endregion

            #region IEnumerator<TItemSubclass> Implementation

            public string Current
            {
                get
                {
                    // Each read is a COM call through the indexer; before the first MoveNext the
                    // index is -1, and the indexer throws RAD2dInvalidInput.
                    return m_CollectionInstance[m_Index];
                }
            }

            public void Dispose()
            {
                // Resets the cursor and drops the reference to the collection; the collection
                // wrapper itself is not disposed.
                m_Index = -1;
                m_CollectionInstance = null;
            }

            #endregion //IEnumerator<TItemSubclass> Implementation

            #region IEnumerator Implementation

            object System.Collections.IEnumerator.Current
            {
                get
                {
                    try
                    {
                        return m_CollectionInstance[m_Index];
                    }
                    catch (IndexOutOfRangeException)
                    {
                        // Only IndexOutOfRangeException is turned into InvalidOperationException;
                        // other exceptions from the indexer, such as RAD2dInvalidInput for index
                        // -1, pass through unchanged.
                        throw new InvalidOperationException();
                    }
                }
            }

            public bool MoveNext()
            {
                bool bRetStatus = false;

                //Check if the Collection is empty.
                if (0 == m_CollectionInstance.Count)
                {
                    // An empty collection ends enumeration without moving the cursor, and Count is
                    // read again on every later call.
                    return bRetStatus;
                }

                if (m_bCheckForNullElement)
                {
                    // This path is only for collections where sometimes null values are returned in between
                    // valid objects.
                    string item = null;

                    // Advances at least once, then keeps advancing while the item read is null;
                    // with items [null, "a"], index 0 gives null, index 1 gives "a", and the loop
                    // breaks.
                    do
                    {
                        m_Index++;
                        item = m_CollectionInstance[m_Index];
                        if (null != item)
                        {
                            break;
                        }

                    } while (m_Index >= 0 && m_Index < m_CollectionInstance.Count);

                    // Reports success only when a non-null item was found.
                    if (item != null)
                    {
                        bRetStatus = true;
                    }
                }
                else
                {
                    // With Count 3, successive calls move to 0, 1 and 2 and return true, and the
                    // fourth moves to 3 and returns false; Count is read from COM again each time.
                    m_Index++;
                    if ((m_Index >= 0) && (m_Index < m_CollectionInstance.Count))
                    {
                        bRetStatus = true;
                    }
                }
                return bRetStatus;
            }

            public void Reset()
            {
                // Rewinding is not supported, so restarting an enumeration takes a new enumerator
                // from GetEnumerator.
                throw new NotSupportedException();
            }

            #endregion //IEnumerator Implementation

            #region Private Data

            /// <summary>
            /// Sometimes the collection returns null values for various reasons. Set this boolean
            /// flag to force this class only to return items for which the query has returned an object.
            /// 
            /// This flag will be used in Enumerator MoveNext method to make sure we return  to client
            /// only if value is not null. 
            /// </summary>
            private bool m_bCheckForNullElement = false;

            /// <summary>
            /// Index into the collection being enumerated.
            /// </summary>
            int m_Index = -1;
            /// <summary>
            /// Reference to the collection being iterated.
            /// </summary>
            TItemCollectionClass m_CollectionInstance = null;

            #endregion

            /// <summary>
            /// These explicit interface members only forward to the public members, so the generic
            /// and non-generic interfaces share one cursor and one collection reference.
            /// </summary>
            string IEnumerator<string>.Current
            {
                get { return this.Current; }
            }

            void IDisposable.Dispose()
            {
                Dispose();
            }

            bool System.Collections.IEnumerator.MoveNext()
            {
                return MoveNext();
            }

            void System.Collections.IEnumerator.Reset()
            {
                Reset();
            }
        }
        #endregion //Supporting Types
    }
}
