/*
 * Wraps the COM list of element types that may be picked. Managed code can add types by class ID
 * string or ObjectType, read entries by class ID or by zero-based position, count and clear them,
 * and walk them with foreach. All members reach COM through ComRadObject, which throws
 * Rad2dStalePointerException once Dispose has released the object. Stale-pointer exceptions pass
 * through unchanged, while other failures are logged when logging is on and rethrown as
 * RAD2dNullReturned or Rad2dException. Enumeration goes through the nested RemotableEnumerator,
 * which calls back into Count and the integer indexer at every step and can be used across .NET
 * Remoting.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Valnovex.RAD2D.Exceptions;
using Valnovex.RAD2D.Interop.RAD2D;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// This <code>LocateFilter</code> collection maintains an indexed list of all current acceptable types to select or locate.
    /// </summary>
    public class LocateFilter : RADObject, IEnumerable<object>, IDisposable
    {
        /// <summary>
        /// This variable m_bDisposed indicates if this class has been disposed or not
        /// </summary>
        private bool m_bDisposed = false;

        /// <summary>
        /// This is an instance of the interop. The interop instance is set in the constructor. 
        /// Prior to calling any methods, the constructor is expected to be called.
        /// </summary>
        private Interop.RAD2D.LocateFilter m_oComLocateFilter = null;

        #region "ComRadObject"

        /// <summary>
        /// This is a constructor for class LocateFilter. 
        /// It requires one parameter Interop.RAD2D.LocateFilter 
        /// </summary>
        /// <param name="oComLocateFilter">This is the Interop object for LocateFilter</param>
     
        internal LocateFilter(Interop.RAD2D.LocateFilter oComLocateFilter)
        {
            // Null is refused at construction, and the field is otherwise cleared only by Dispose,
            // so a null field later always means the filter has been released.
            if (oComLocateFilter == null)
            {
                                
                const string STRING_TO_DISPLAY = "The LocateFilter Interop is null";

                throw new Rad2dStalePointerException(STRING_TO_DISPLAY,m_log );
            }
                
            m_oComLocateFilter = oComLocateFilter;
           
        }
        
        /// <summary>
        /// This property returns the underlying COM Object Interop which is obtained from Interop.RAD2D.LocateFilter 
        /// </summary>
        /// <returns>This property returns underlying  COM object which is Interop</returns>
        internal Interop.RAD2D.LocateFilter ComRadObject
        {
            get
            {
               
                // Reached after Dispose has nulled the field. Because every member rethrows this
                // exception type unchanged, callers can tell a released filter apart from other
                // COM failures.
                if (m_oComLocateFilter == null)
                {
                    throw new Rad2dStalePointerException("Locate Filter is NULL", m_log);
                }

                return m_oComLocateFilter;
            }
        }

        /// <summary>
        /// The destructor for LocateFilter. Cannot define destructors for value types.
        /// </summary>
       
        ~LocateFilter()
        {
            Dispose(false);
        }

        #endregion

        /// <summary>
        /// Passes the underlying COM object
        /// </summary> 
        /// <returns>This method returns the underlying COM Object Interop.RAD2D.LocateFilter</returns>
        
        internal override object ComfromNet()
        {
            return ComRadObject;
        }

        /// <summary>
        ///   This is a helper method used by Add to add a filter type and class name to the list. 
        ///</summary> 
        /// <param name="filterObject">This is a type object or of value <code>string</code>or of ObjectType</param>
       
        private void AddFilter(object filterObject)
        {
            try
            {
                // A null filterObject makes GetType throw NullReferenceException, which the
                // general catch turns into Rad2dException; Add(null) fails that way.
                System.Type type = filterObject.GetType();
                // The COM object is fetched before the type is checked, so on a disposed filter
                // the stale-pointer exception is raised before any invalid-type error.
                Interop.RAD2D.LocateFilter oComLocateFilter = ComRadObject;
                // Types are compared exactly, so only a string or an ObjectType value is sent to
                // COM. Anything else raises Rad2dInvalidClass inside the try, which then goes
                // through the catch blocks below.
                if (type == typeof(String))
                {
                    string sClassId = (String)filterObject;
                    oComLocateFilter.Add(sClassId);
                }
                else if (type == typeof(ObjectType))
                {
                    Interop.RAD2D.ObjectType cObject_Type = (Interop.RAD2D.ObjectType)filterObject;
                    oComLocateFilter.Add(cObject_Type);
                }
                else
                {
                    throw new Rad2dInvalidClass("The type has to be either Class ID string or Valnovex.RAD2D.ObjectType", m_log);
                }

            }
            catch (Rad2dStalePointerException staleptrExc)
            {
                throw staleptrExc;
            }
            catch (Exception exc)
            {
                // exc.ToString is used, so the full text of the original exception, including its
                // stack trace, goes into the new message.
                throw new Rad2dException("The AddFilter method failed! " + exc.ToString(), m_log);
            }

        }
        /// <summary>
        ///   This is a helper method used by this[] to get the current  
        ///   acceptable ObjectType at the given index or Class ID string.
        ///</summary> 
        /// <param name="index">Specifies the accessable <code>index</code> 
        /// or class Id string to be locatable.</param>
        /// <returns> An ObjectType at the specified class ID</returns>
        
        private ObjectType GetObjectAtIndex(object index)
        {
            ObjectType retValue = ObjectType.igArc2d;

            object obj_index = null;

            try
            {
                int temp_index = 0;
                System.Type type = index.GetType();
                // Only a boxed int is shifted: position 0 becomes COM index 1, and position 2
                // becomes 3. A string class ID, or a value of any other type, is passed to COM
                // unchanged.
                if (type == typeof(int))
                {
                    temp_index = (int)index;
                    
                    //index is 1 based
                    temp_index++;
                    obj_index = temp_index;


                }
                else
                {
                    obj_index = index;

                }

                Interop.RAD2D.LocateFilter oComLocateFilter = ComRadObject;
                // The COM item is cast to ObjectType. Any COM failure here, including an index
                // past the end, is rethrown below as RAD2dNullReturned carrying the original
                // exception text.
                retValue = (ObjectType)oComLocateFilter[obj_index];
            }
            catch (Rad2dStalePointerException stalePtrExc)
            {
                throw stalePtrExc;
            }
            catch (Exception exc)
            {
                throw new RAD2dNullReturned("The GetObjectAtIndex failed! " + exc.ToString(), m_log);
            }

            return retValue;
        }
        /// <summary>
        ///   Sets or gets the current <code>LocateFilter</code>.
        ///</summary> 
        /// <returns> The current <code>LocateFilter</code> </returns>
        /// <remarks> Only valid for <code>WrapperApplication</code> objects.
        /// Only objects within a sheet are affected.</remarks>
        /// <see cref="Valnovex.RAD2D.WrapperApplication"/>
        
        public WrapperApplication Application
        {
            get
            {
                WrapperApplication retApplication = null;
                bool bLog = false;
                Interop.RAD2D.LocateFilter oComLocateFilter = null;

                try
                {
                    // Logging is checked inside the try, and bLog stays false if that check
                    // throws, so the catch blocks then skip logging.
                    bLog = m_log.IsLogging();
                    if (bLog)
                    {
                        m_log.LogFunctionStart("LocateFilter.Application", this);
                    }

                    oComLocateFilter = ComRadObject;
                      
                    // The COM application object is mapped to its managed wrapper through the
                    // shared wrapper cache. If the cached object is not a WrapperApplication, the
                    // cast throws and the general catch reports RAD2dNullReturned.
                    retApplication = (WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComLocateFilter.Application);

                    if (bLog)
                    {
                        m_log.LogParameter("Return", retApplication);
                        m_log.LogFunctionEnd("LocateFilter.Application");
                    }
                }
                catch (Rad2dStalePointerException exc)
                {
                    if (bLog)
                    {
                        m_log.LogException("The Locate Filter Object could not be accessed: " + exc.Message.ToString());
                    }

                    throw exc;
                }
                catch (Exception exc)
                {
                    if (bLog)
                    {
                        m_log.LogException("\t**Exception Caught - " + exc.Message.ToString());
                    }

                    // Every failure other than a stale pointer is replaced by RAD2dNullReturned
                    // with a fixed message; the original message survives only in the log.
                    throw new RAD2dNullReturned("The Application property failed!", m_log);
                }

                return retApplication;
            }
        }
        /// <summary>
        ///   Returns the number of acceptable loacte types in the list.
        ///</summary> 
        ///<returns> <code>Count</code> specifies the number of accessable types.</returns>
      
        public int Count
        {
            get
            {
                bool bLog = false;
                int retCount = 0;
                Interop.RAD2D.LocateFilter oComLocateFilter = null;

                try
                {
                    bLog = m_log.IsLogging();
                    if (bLog)
                    {
                        m_log.LogFunctionStart("LocateFilter.Count", this);
                    }

                    oComLocateFilter = ComRadObject;
                       
                    // The count is read from COM on every call and never cached, so the
                    // enumerator's MoveNext sees entries added or removed during a loop.
                    retCount = oComLocateFilter.Count;

                    if (bLog)
                    {
                        m_log.LogParameter("Return", "System.Int32", retCount.ToString());
                        m_log.LogFunctionEnd("LocateFilter.Count");
                    }
                }
                catch (Rad2dStalePointerException exc)
                {
                    if (bLog)
                    {
                        m_log.LogException("The Locate Filter Object could not be accessed: " + exc.Message.ToString());
                    }

                    throw exc;
                }
                catch (Exception exc)
                {
                    if (bLog)
                    {
                        m_log.LogException("\t**Exception Caught - " + exc.Message.ToString());
                    }

                    // Count reports Rad2dException here, whereas Application, Clear and Type use
                    // RAD2dNullReturned.
                    throw new Rad2dException("The Count property failed!", m_log);
                }

                return retCount;
            }
        }
        // End of properties

        // Begin methods
        #region "Methods"
       
        /// <summary>
        ///   Appends a new type of filter that the user wants to locate.
        ///</summary> 
        ///<param name="classIDString">A Class ID string</param>
       
        public void Add(String classIDString)
        {
            // AddFilter is called outside any try, so its exceptions reach the caller directly,
            // and LogFunctionEnd is skipped when it throws.
            bool bLog = m_log.IsLogging();
            if (bLog)
            {
                m_log.LogFunctionStart("LocateFilter.Add", this, 1);
                m_log.LogParameter("In", "System.String", classIDString);
            }

            AddFilter(classIDString);

            if (bLog)
            {
                m_log.LogFunctionEnd("LocateFilter.Add");
            }
        }
        /// <summary>
        ///   Appends a new type of filter that the user wants to locate.
        ///</summary> 
        /// <param name="acceptableObjectType">An acceptable <code>ObjectType</code>
        ///  that the user wants to be able to locate.</param>
       
        public void Add(ObjectType acceptableObjectType)
        {
            bool bLog = m_log.IsLogging();
            if (bLog)
            {
                m_log.LogFunctionStart("LocateFilter.Add", this, 1);
                m_log.LogParameter("In", acceptableObjectType.GetType().ToString(), acceptableObjectType.ToString());
            }
            // The enum value is boxed on the way in, so AddFilter takes its ObjectType branch.
            AddFilter(acceptableObjectType);
            if (bLog)
            {
                m_log.LogFunctionEnd("LocateFilter.Add");
            }

        }
       
        /// <summary>
        ///   This method clears the current locate filter list.
        ///</summary> 
      
        public void Clear()
        {
            bool bLog = false;
            Interop.RAD2D.LocateFilter oComLocateFilter = null;

            try
            {
                bLog = m_log.IsLogging();
                if (bLog)
                {
                    m_log.LogFunctionStart("LocateFilter.Clear", this);
                }

                    
                oComLocateFilter = ComRadObject;
                       
                // Clearing goes straight to COM. With logging on, the end of the call is logged
                // only on success, since the log call sits inside the try.
                oComLocateFilter.Clear();

                if (bLog)
                {
                    m_log.LogFunctionEnd("LocateFilter.Clear");
                }
            }
            catch (Rad2dStalePointerException exc)
            {

                if (bLog)
                {
                    m_log.LogException("The Locate Filter Object could not be accessed: " + exc.Message.ToString());
                }

                throw exc;
            }
            catch (Exception exc)
            {
                if (bLog)
                {
                    m_log.LogException("\t**Exception Caught - " + exc.Message.ToString());
                }

                throw new RAD2dNullReturned("The Clear method failed!", m_log);
            }


        }
        
        // End of methods
        #endregion

        // Begin indexers
        #region "Indexers"
     
        /// <summary>
        ///   Accesses the Locate Filter via the ClassID string directly (String-based index).
        ///</summary> 
        /// <param name="classID"> A class ID string used to index the object</param>
        public ObjectType this[string classID]
        {
            get
            {

                ObjectType retValue = ObjectType.igArc2d;

                bool bLog = m_log.IsLogging();
                if (bLog)
                {
                    m_log.LogFunctionStart("LocateFilter.this", this, 1);
                    m_log.LogParameter("In", "System.String", classID);
                }

                // The class ID is passed on unchanged, with no one-based shift. A null classID
                // fails inside GetObjectAtIndex and arrives here as RAD2dNullReturned. Since there
                // is no try, the end of the call is then not logged.
                retValue = GetObjectAtIndex(classID);

                if (bLog)
                {
                    m_log.LogParameter("Return", retValue.GetType().ToString(), retValue.ToString());
                    m_log.LogFunctionEnd("LocateFilter.this");
                }

                return retValue;
            }
        }

        /// <summary>
        ///   Accesses the Locate Filter via the object type directly (Object-based index).
        ///</summary> 
        /// <param name="index">An index that represents the object type</param>
       
        public ObjectType this[int index]
        {
            get
            {
                ObjectType retValue = ObjectType.igArc2d;
                bool bLog = m_log.IsLogging();
                if (bLog)
                {
                    m_log.LogFunctionStart("LocateFilter.this", this, 1);
                    m_log.LogParameter("In", "System.Int32", index.ToString());
                }

                if (bLog)
                {
                    m_log.LogParameter("Return", retValue.GetType().ToString(), retValue.ToString());
                    m_log.LogFunctionEnd("LocateFilter.this");
                }

                // The cast to object boxes the int, so GetObjectAtIndex takes its integer branch
                // and reads COM item index plus one; position 0 reads item 1.
                retValue = GetObjectAtIndex((object)index);
                return retValue;
            }
        }
        #endregion
        // End of Indexers

        /// <summary>
        ///   Acceptable Type of the LocateFilter.  When added this is returned as the
        ///   single ObjectType value.  When no acceptable types have not been added through
        ///   the Add() method, this property must be accessed. If more than one acceptable
        ///   types are added, this property will act as though all objects are of
        ///   acceptable type.
        ///</summary> 
        ///  A<code>ObjectType</code> representing all of the acceptable types 
        ///  set in Add()
     
        public override ObjectType Type
        {
            get
            {
                ObjectType retValue = ObjectType.igArc2d;
                bool bLog = false;
                Interop.RAD2D.LocateFilter oComLocateFilter = null;

                try
                {
                    bLog = m_log.IsLogging();
                    if (bLog)
                    {
                        m_log.LogFunctionStart("LocateFilter.Type", this);
                    }

                    oComLocateFilter = ComRadObject;
                    
                        // One value from COM describes the whole filter; this wrapper does no
                        // combining of the added types itself.
                        retValue = (ObjectType)oComLocateFilter.Type;

                    if (bLog)
                    {
                        m_log.LogParameter("Return", retValue.GetType().ToString(), retValue.ToString());
                        m_log.LogFunctionEnd("LocateFilter.Type");
                    }
                }
                catch (Rad2dStalePointerException exc)
                {
                    
                    if (bLog)
                    {
                        m_log.LogException("The Locate Filter Object could not be accessed: " + exc.Message.ToString());
                    }

                    throw exc;
                }
                catch (Exception exc)
                {
                    if (bLog)
                    {
                        m_log.LogException("\t**Exception Caught - " + exc.Message.ToString());
                    }

                    throw new RAD2dNullReturned("The Type property failed!", m_log);
                }

                return retValue;
            }
        }
       

        /// <summary>
        /// Method to Get the Enumerator which allows foreach over this instance.
        /// </summary>
        public IEnumerator<object> GetEnumerator()
        {
            // Each call creates a new enumerator positioned before the first item. Reset is not
            // supported, so calling GetEnumerator again is the way to restart a loop.
            return new RemotableEnumerator<LocateFilter>(this);
        }
        #region "Implementation of interfaces"
        /// <summary>
        ///Method to Get the Enumerator which allows foreach driven looping
        /// </summary>
        /// Provides the implementation for the generic IEnumerable to enable
        /// LINQ, foreach and simpler support for collections
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        /// <summary>
        /// 
        /// Implements the Disposable Pattern from Design Guidelines for Class Library Developers
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }


        /// <summary>
        /// Implements the Disposable Pattern
        /// </summary> 
        protected void Dispose(bool bDisposing)
        {
            int refCount = 0;

            // The flag makes repeated Dispose calls do nothing, as well as a finalizer run after
            // an explicit Dispose.
            if (m_bDisposed == false)
            {
                if (bDisposing)
                {
                    // Dispose all managed resources.
                }

                // Release the underlying COM object.
                if (m_oComLocateFilter != null)
                {
                    // FinalReleaseComObject drops the runtime callable wrapper's reference count
                    // to zero in one call, so any other managed reference to the same COM object
                    // becomes unusable too. Nulling the field then turns later member calls into
                    // stale-pointer errors.
                    refCount = Marshal.FinalReleaseComObject(m_oComLocateFilter);
                    m_oComLocateFilter = null;
                }


                m_bDisposed = true;
            }
        }
        #endregion
        /// <summary>
        /// This class is a helper class to "foreach" over the collection and support
        /// LINQ based queries.
        /// </summary>
        /// <typeparam name="TItemCollectionClass">This is the type of the collection class.
        /// We use the type parameter to avoid interface support and optimize to derived
        /// collection classes</typeparam>
        class RemotableEnumerator<TItemCollectionClass> : System.MarshalByRefObject, IEnumerator<object>, IDisposable
            where TItemCollectionClass : LocateFilter
        {
            

            /// <summary>
            /// this parameter is used to avoid the exception thrown by the collection
            /// when the itempproperty is accessed and the collection contains a null element at that index.
            /// </summary>
            bool m_bCheckForNullElement;
            /// <summary>
            /// The current position of the collection this enumerator travels through
            /// </summary>
            int m_Index;
            /// <summary>
            /// An instance of the collection this enumerator enumerates
            /// </summary>
            private TItemCollectionClass m_CollectionInstance;

            /// <summary>
            /// we need to override the default InitializeLifetimeService method. The default implementation
            /// returns a lease created with the configured defaults. That is a finite time after which the
            /// object will get disposed off. We have a finite duration for any given call. Hence getting disposed off in between 
            /// is not something we want in a LocateFilter object.
            /// </summary>
            /// <returns></returns>
            public override object InitializeLifetimeService()
            {               
                 // A null lease means the remoting lifetime service never expires this enumerator,
                 // so a remote client can keep iterating however long it waits between calls.
                 return null;                              
            }
            /// <summary>
            /// This enumerator is constructed from an "enumerable" that enumerates the collection.
            /// </summary>
            /// <param name="studColl">the collection to enumerate over</param>
            /// <param name="bCheckForNullEntity">this is an optimization flag to avoid throwing exceptions inside the collection class</param>
            ///
            public RemotableEnumerator(TItemCollectionClass studColl, bool bCheckForNullEntity = false)
            {
                // The assertion runs only in debug builds; in other builds a null collection fails
                // later, on the first MoveNext.
                Debug.Assert(studColl != null );

                // Minus one places the enumerator before the first item. MoveNext raises it to 0,
                // which the integer indexer maps to COM item 1.
                m_Index = -1;
                m_CollectionInstance = studColl;
                m_bCheckForNullElement = bCheckForNullEntity;
            }

            /// <summary>
            /// Current Object for the Enumeration.
            /// </summary>
            /// We use a type parameterized "Current" property by design so that we
            /// can optimize for the collection classes that are derived off 
            /// ItemCollectionSupportClass<class typeTobeChecked, InteropTypeThatImplementsAnItemsCollection>
            ///
            public object Current
            {
                get
                {
                   


                   // Reads through the integer indexer, so each read is a fresh COM call that
                   // returns the ObjectType boxed as object. Read before MoveNext, index -1 asks
                   // COM for item 0.
                   return m_CollectionInstance[m_Index];
                }
            }

            /// <summary>
            /// Dtor to release memory
            /// </summary>
            public void Dispose()
            {
                m_Index = -1;
                // Only drops the references. The LocateFilter itself is not disposed, and any
                // later MoveNext or Current call on this enumerator throws NullReferenceException.
                m_CollectionInstance = null;
            }


            Object System.Collections.IEnumerator.Current
            {
                get
                {
                    try
                    {
                        
                        // An IndexOutOfRangeException from the lookup is turned into
                        // InvalidOperationException, which IEnumerator.Current is expected to
                        // throw when positioned outside the collection; other exceptions pass
                        // through unchanged.
                        return m_CollectionInstance[m_Index];
             

                    }
                    catch (IndexOutOfRangeException)
                    {
                        throw new System.InvalidOperationException();
                    }
                }
            }


            /// <summary>
            /// This method increments the pimpitter to the next element in the collection
            /// It will stop at the last element
            /// </summary>
            public bool MoveNext()
            {
                bool bRetValue = false;
                   

                // An empty filter returns false without moving the index, so repeated calls on an
                // empty collection keep answering false.
                if (m_CollectionInstance.Count == 0)
                   return bRetValue;

                // For a filter with 3 entries, successive calls give indexes 0, 1 and 2 and return
                // true, then 3 and return false. The index keeps growing on later calls, so true
                // comes back only if Count grows past it.
                m_Index++;

                // Count is read from COM again here, so an entry added during the loop can still
                // be reached.
                if (m_Index >= 0 && m_Index < m_CollectionInstance.Count)
                    bRetValue = true;


                return bRetValue;
            }


            /// <summary>
            /// This operation is not supported
            /// </summary>
            public void Reset()
            {
                // Any attempt to restart throws NotSupportedException, including through the
                // non-generic Reset below.
                throw new System.NotSupportedException();
            }
            
            /// <summary>
            /// The explicit interface members from here on forward to the public ones, so generic
            /// and non-generic callers get the same behavior.
            /// </summary>
            object IEnumerator<object>.Current
            {
                get { return this.Current; }
            }
            void IDisposable.Dispose()
            {
                this.Dispose();
            }

            bool System.Collections.IEnumerator.MoveNext()
            {
                return this.MoveNext();
            }

            void System.Collections.IEnumerator.Reset()
            {
                this.Reset();
            }
        }
    }
}
