/*
 * Wraps the application's COM collection of add-ins. It lets .NET callers count the add-ins, look
 * one up by zero-based position, by ID or by managed assembly and class, register new ones, and
 * enumerate them. Each COM AddIn that comes back is turned into its managed AddIn through the
 * shared WrapperCacheManager, so the same COM object maps to the cached wrapper. Calls are logged
 * and errors are handed to HandleRADError in the same way as in AddIn. Enumeration uses a nested
 * MarshalByRefObject enumerator that re-reads the indexer and Count on every step. This keeps it
 * usable across remoting boundaries.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Drawing.Design;
using Valnovex.RAD2D.Interop.RAD2D;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// Exposes the collection both through indexers and through IEnumerable&lt;AddIn&gt;, so
    /// foreach works on it directly.
    /// </summary>
    public class AddIns : RADObject, IEnumerable<AddIn>
    {
        #region Private Variables
        /// <summary>
        /// The wrapped COM collection. It is null only after Dispose, which ComRadObject then
        /// reports as a stale pointer.
        /// </summary>
        private Interop.RAD2D.AddIns m_oComRadAddIns = null;
        /// <summary>
        /// Ensures the COM collection is released only once, however often Dispose is called.
        /// </summary>
        private bool m_bDisposed = false;
        #endregion Private Variables

        #region Constructor/Destructor

        /// <summary>
        /// Rejects null so that a null field later means the collection was disposed.
        /// </summary>
        internal AddIns(Interop.RAD2D.AddIns addIns)
        {
            if (addIns == null)
                throw new ArgumentNullException("addIns");

            this.m_oComRadAddIns = addIns;
        }

        #endregion Constructor/Destructor

        #region Private WrapperCacheManager Interface
        #region ComfromNet Method 
        /// <summary>
        /// Returns the raw COM collection to the wrapper cache, or throws the stale-pointer
        /// exception after Dispose.
        /// </summary>
        internal override Object ComfromNet()
        {
            return ComRadObject;
        }
        #endregion ComfromNet Method 
        #endregion Private WrapperCacheManager Interface

        #region Private Properties

        /// <summary>
        /// Every public member reaches COM only through this getter inside its try block, so
        /// disposal errors follow the normal HandleRADError path.
        /// </summary>
        private Interop.RAD2D.AddIns ComRadObject
        {
            get
            {
                if (m_oComRadAddIns == null)
                {
                    throw new Valnovex.RAD2D.Exceptions.Rad2dStalePointerException("The underlying COM AddIns object is invalid/stale.", m_log);
                }

                return m_oComRadAddIns;
            }
        }

        #endregion Private Properties

        #region Private RAD2D Wrapper Interface

        #region GetAddIn Method
        /// <summary>
        /// Maps a COM AddIn to its managed wrapper by asking the wrapper cache for the object of
        /// type igAddIn. The callers place it inside their try blocks, so its exception is also
        /// passed to HandleRADError.
        /// </summary>
        internal AddIn GetAddIn(Interop.RAD2D.AddIn oComRadAddIn)
        {
            AddIn oRetVal = (AddIn)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComRadAddIn, (Interop.RAD2D.ObjectType)ObjectType.igAddIn);
            // A null from the cache is turned into Rad2dExpectedObjectIsNullException, so callers
            // never silently return null for a lookup that succeeded on the COM side.
            if (oRetVal == null)
            {
                throw new Valnovex.RAD2D.Exceptions.Rad2dExpectedObjectIsNullException("AddIn is null", m_log);
            }
            return oRetVal;
        }
        #endregion GetAddIn Method
        #endregion Private RAD2D Wrapper Interface

        #region Public RAD2D Wrapper Interface

        #region Add Method
        /// <summary>
        /// Registers an add-in by ID. The optional code base and version numbers are passed to COM
        /// exactly as given, with -1 for each version when they are omitted.
        /// </summary>
        public AddIn Add(string AddInID, string CodeBase = null, int MajorVersion = -1, int MinorVersion = -1)
        {
            AddIn retObject;
            Interop.RAD2D.AddIn oComAddIn;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("AddIns.Add", this, 5);
                m_log.LogParameter("In", "System.String", AddInID.ToString());
                // A null CodeBase is logged with the type label "null", because calling ToString
                // on it would throw before the COM call was ever made.
                if (CodeBase == null)
                {
                    m_log.LogParameter("In", "null", CodeBase);
                }
                else
                {
                    m_log.LogParameter("In", "System.String", CodeBase.ToString());
                }

                m_log.LogParameter("In", "System.Int32", MajorVersion.ToString());
                m_log.LogParameter("In", "System.Int32", MinorVersion.ToString());
            }

            retObject = null;
            oComAddIn = null;
            try
            {
                // The COM object that is created is wrapped at once, so the caller receives the
                // cached AddIn wrapper rather than the raw COM object.
                oComAddIn = ComRadObject.Add(AddInID, CodeBase, MajorVersion, MinorVersion);
                retObject = GetAddIn(oComAddIn);
            }
            catch (Exception oException)
            {
                HandleRADError(oException, "Error in AddIns.Add");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", retObject);
                m_log.LogFunctionEnd("AddIns.Add");
            }

            return retObject;
        }
        #endregion Add Method
        #region AddManaged Method
        /// <summary>
        /// Registers a managed add-in from an assembly file and a class name. Both strings are
        /// logged and passed unchanged to COM AddManaged.
        /// </summary>
        public AddIn AddManaged(string AssemblyFileName, string ClassName)
        {
            AddIn retObject;
            Interop.RAD2D.AddIn oComAddIn;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("AddIns.AddManaged", this, 3);
                m_log.LogParameter("In", "System.String", AssemblyFileName.ToString());
                m_log.LogParameter("In", "System.String", ClassName.ToString());
            }

            retObject = null;
            oComAddIn = null;
            try
            {
                oComAddIn = ComRadObject.AddManaged(AssemblyFileName, ClassName);
                retObject = GetAddIn(oComAddIn);
            }
            catch (Exception oException)
            {
                HandleRADError(oException, "Error in AddIns.AddManaged");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", retObject);
                m_log.LogFunctionEnd("AddIns.AddManaged");
            }

            return retObject;
        }
        #endregion AddManaged Method
        #region Application Property
        /// <summary>
        /// Returns the application that owns this collection, looked up in the wrapper cache
        /// without a type hint and cast to WrapperApplication.
        /// </summary>
        public WrapperApplication Application
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("AddIns.Application", this, 1);
                }
                Object oComObject = null;
                WrapperApplication retType = null;
                try
                {
                    oComObject = ComRadObject.Application;
                    // A wrapper of another type would make this cast throw, and a null result is
                    // turned into an exception. Both cases go to HandleRADError.
                    retType = (WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComObject);
                    if (retType == null)
                    {
                        throw new Valnovex.RAD2D.Exceptions.Rad2dExpectedObjectIsNullException("WrapperApplication is null", m_log);
                    }
                }
                catch (Exception oException)
                {
                    HandleRADError(oException, "Error in AddIns.Application");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", retType);
                    m_log.LogFunctionEnd("AddIns.Application");
                }

                return retType;
            }
        }
        #endregion Application Property
        #region Count Property
        /// <summary>
        /// Each read is a fresh COM call. The enumerator reads this property on every MoveNext, so
        /// each step is logged when logging is on.
        /// </summary>
        public int Count
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("AddIns.Count", this, 1);
                }
                Int32 retType = 0;
                try
                {
                    retType = ComRadObject.Count;
                }
                catch (Exception oException)
                {
                    HandleRADError(oException, "Error in AddIns.Count");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", retType.ToString());
                    m_log.LogFunctionEnd("AddIns.Count");
                }

                return retType;
            }
        }
        #endregion Count Property
        #region Parent Property
        /// <summary>
        /// Returns the owner object from COM as its cached RADObject wrapper. A null from the cache
        /// is treated as an error.
        /// </summary>
        public override RADObject Parent
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("AddIns.Parent", this, 1);
                }
                RADObject retType = null;
                try
                {
                    Object oComObject = ComRadObject.Parent;
                    retType = (RADObject)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComObject);
                    if (retType == null)
                    {
                        throw new Valnovex.RAD2D.Exceptions.Rad2dExpectedObjectIsNullException("Parent is null", m_log);
                    }
                }
                catch (Exception oException)
                {
                    HandleRADError(oException, "Error in AddIns.Parent");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", retType);
                    m_log.LogFunctionEnd("AddIns.Parent");
                }

                return retType;
            }
        }
        #endregion Parent Property
        #region this Property
        /// <summary>
        /// Zero-based lookup. For example, this[2] asks COM for item 3, and the enumerator's
        /// Current relies on this shift by going through this indexer.
        /// </summary>
        public AddIn this[int index]
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("AddIns.this", this, 2);
                    m_log.LogParameter("In", "System.Int32", index.ToString());
                }
                AddIn retObject = null;
                Interop.RAD2D.AddIn oComAddIn = null;
                try
                {
                    // .NET Collections are 0-based - the COM API indexing starts with 1.
                    // Hence, add 1 to convert between .NET and RAD API index conventions.
                    oComAddIn = ComRadObject[index +1];
                    retObject = GetAddIn(oComAddIn);
                }
                catch (Exception oException)
                {
                    HandleRADError(oException, "Error in AddIns.this");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", retObject);
                    m_log.LogFunctionEnd("Addins.this");
                }

                return retObject;
            }
        }
        #endregion this Property
        #region this Property
        /// <summary>
        /// Looks up an add-in by its ID string, which is passed to the COM indexer unchanged.
        /// </summary>
        public AddIn this[string AddInId]
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("AddIns.this", this, 2);
                    m_log.LogParameter("In", "System.String", AddInId);
                }
                AddIn retObject = null;
                Interop.RAD2D.AddIn oComAddIn = null;
                try
                {
                    oComAddIn = ComRadObject[AddInId];
                    retObject = GetAddIn(oComAddIn);
                }
                catch (Exception oException)
                {
                    HandleRADError(oException, "Error in AddIns.this");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", retObject);
                    m_log.LogFunctionEnd("Addins.this");
                }

                return retObject;
            }
        }
        #endregion this Property

        #region this Property managed object
        /// <summary>
        /// Looks up a managed add-in. The file and class name are combined into the same string key
        /// that the COM collection indexes by.
        /// </summary>
        public AddIn this[string strFileName, string strClassName]
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("AddIns.this", this, 3);
                    m_log.LogParameter("In", "System.String", strFileName);
                    m_log.LogParameter("In", "System.String", strClassName);
                }
                AddIn retObject = null;
                Interop.RAD2D.AddIn oComAddIn = null;
                try
                {
                    // For example, "Tools.dll" and "MyCmd" produce the key
                    // "%NET%Tools.dll%MyCmd%".
                    string strKey = BuildManagedCommandString(strFileName, strClassName);
                    oComAddIn = ComRadObject[strKey];
                    retObject = GetAddIn(oComAddIn);
                }
                catch (Exception oException)
                {
                    HandleRADError(oException, "Error in AddIns.this");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", retObject);
                    m_log.LogFunctionEnd("Addins.this");
                }

                return retObject;
            }
        }

        /// <summary>
        /// Builds the key as "%NET%", then the file name, "%", the class name and a closing "%". It
        /// is internal and static, so other wrappers in the assembly can build the same key without
        /// an instance.
        /// </summary>
        internal static string BuildManagedCommandString(String strFileName, String strClassName)
        {
            return ("%NET%" + strFileName + "%" + strClassName + "%");
        }

        #endregion this Property

        #region GetEnumerator Method

        /// <summary>
        /// Each call creates a new enumerator positioned before the first item. No null-check flag
        /// is passed, so MoveNext uses the plain increment path.
        /// </summary>
        public IEnumerator<AddIn> GetEnumerator()
        {
            return new RemotableEnumerator<AddIn, AddIns>(this);
        }
        #endregion GetEnumerator Method

        #region IEnumerable Members

        /// <summary>
        /// Sends the non-generic IEnumerable interface to the generic enumerator, so both kinds of
        /// foreach see the same sequence.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
        #endregion
        /// <summary>
        /// An enumerator that inherits from MarshalByRefObject. A remote caller steps through the
        /// collection by reference through a proxy, rather than receiving a serialized copy.
        /// </summary>
        private class RemotableEnumerator<TItemClass, TItemCollectionClass> : MarshalByRefObject, IEnumerator<TItemClass> where TItemClass : AddIn where TItemCollectionClass : AddIns
        {
            /// <summary>
            /// When set, MoveNext keeps advancing past null items rather than stopping at the next
            /// index.
            /// </summary>
            private bool m_bCheckForNullElement;
            /// <summary>
            /// The zero-based position. It is -1 before the first MoveNext and after Dispose.
            /// </summary>
            private int m_Index;
            /// <summary>
            /// The collection being enumerated. Current and MoveNext call its indexer and Count, so
            /// each step goes back to COM.
            /// </summary>
            private TItemCollectionClass m_CollectionInstance;

            /// <summary>
            /// Returning null gives the remoting object an infinite lease, so a remote enumerator
            /// is not disconnected by lease expiry while it is still in use.
            /// </summary>
            public override object InitializeLifetimeService()
            {
                return null;
            }

            /// <summary>
            /// Starts before the first item. The collection reference is kept rather than copied,
            /// so items added or removed during enumeration change what MoveNext sees.
            /// </summary>
            public RemotableEnumerator(TItemCollectionClass studColl, bool bCheckForNullEntity = false)
            {
                m_Index = -1;
                m_CollectionInstance = studColl;
                m_bCheckForNullElement = bCheckForNullEntity;
            }
            #region IEnumerator Members

            /// <summary>
            /// Fetches the item at m_Index through the zero-based indexer each time, so two reads
            /// of Current make two COM lookups.
            /// </summary>
            public TItemClass Current
            {
                get
                {
                    return (TItemClass)m_CollectionInstance[m_Index];
                }
            }

            /// <summary>
            /// Drops the collection reference. Any use of Current or MoveNext afterwards fails
            /// because m_CollectionInstance is null.
            /// </summary>
            public void Dispose()
            {
                m_Index = -1;
                m_CollectionInstance = null;
            }

            /// <summary>
            /// Turns an IndexOutOfRangeException from the indexer into the
            /// InvalidOperationException that IEnumerator expects for a position outside the
            /// sequence.
            /// </summary>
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
                        throw new InvalidOperationException();
                    }
                }
            }

            /// <summary>
            /// Moves one position forward and reports whether an item exists there, using a fresh
            /// Count each time. For example, with Count 3, the calls move the index to 0, 1 and 2
            /// and return true, and the fourth call moves it to 3 and returns false.
            /// </summary>
            public bool MoveNext()
            {
                bool foundItem = false;
                TItemClass currentItem =null;

                // An empty collection returns false at once without moving m_Index, so repeated
                // calls keep returning false.
                if (m_CollectionInstance.Count == 0)
                    return foundItem; //don't find anything in an empty collection

                if (m_bCheckForNullElement)
                {
                    //collections for RAD 2012 seem to have null entries that need to be skipped and are not detectable before calling
                    //moveNext -- must call move next to find those out!!!
                    do
                    {
                        // This advances at least once and keeps going while the fetched item is
                        // null and the index is still below Count.
                        m_Index++;
                        currentItem = (TItemClass)m_CollectionInstance[m_Index];
                    }
                    while (currentItem == default(TItemClass) && m_Index >= 0 && m_Index < m_CollectionInstance.Count);
                    // The result depends only on whether the last fetched item was non-null, not
                    // on the index bounds.
                    if (currentItem != default(TItemClass))
                        foundItem = true;

                }
                else
                {
                    // This path never touches the indexer. It only moves the index and checks it
                    // against Count, and Current does the lookup later.
                    m_Index++;
                    if (m_Index >= 0 && m_Index < m_CollectionInstance.Count)
                        foundItem = true;
                }

                return foundItem;
            }

            /// <summary>
            /// Reset is not supported. A new enumeration has to call GetEnumerator again to obtain
            /// a new enumerator.
            /// </summary>
            public void Reset()
            {
                throw new NotSupportedException();
            }
            #endregion
        }


        #region IDisposible Members

        /// <summary>
        /// Releases the COM collection and removes this wrapper from finalization. It is internal,
        /// so only assembly code can dispose the collection.
        /// </summary>
        internal void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The bDisposing branch holds no work, so both paths only release the COM reference and
        /// set the flag.
        /// </summary>
        private void Dispose(bool bDisposing)
        {
            if (!m_bDisposed)
            {
                if (bDisposing)
                {
                    // Dispose managed resources.
                }

                if (m_oComRadAddIns != null)
                {
                    // Drops every reference held by the runtime-callable wrapper. After this,
                    // ComRadObject throws the stale-pointer exception for every member of this
                    // wrapper.
                    Int32 i = Marshal.FinalReleaseComObject(m_oComRadAddIns);
                    m_oComRadAddIns = null;
                }
                m_bDisposed = true;
            }
        }
        #endregion IDisposible Members 
        #endregion Public RAD2D Wrapper Interface

    }
}
