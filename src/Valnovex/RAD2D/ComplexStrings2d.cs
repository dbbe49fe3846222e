/*
 * Exposes a COM ComplexStrings2d collection to .NET callers through the ComplexStrings2d class.
 * Every public member follows the same pattern: optionally log the call through m_log, reach the
 * COM object through the ComRadComplexStrings2d property, turn each returned COM object into its
 * .NET wrapper via ApplicationStarter.WrapperCacheManager, and pass any exception to
 * HandleRADError. Callers use zero-based positions and the COM side uses one-based positions.
 * Enumeration goes through a nested MarshalByRefObject enumerator that reads Count and the int
 * indexer on every step. Dispose or the finalizer releases the COM object once; after that, the
 * ComRadComplexStrings2d property throws Rad2dStalePointerException, which members hand to
 * HandleRADError.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using Valnovex.RAD2D.Interop.RAD2D;
using Valnovex.RAD2D.Exceptions;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// Holds no items itself: every lookup and count asks the COM collection again, so results
    /// reflect the sheet at the moment of the call rather than a snapshot.
    /// </summary>
    public class ComplexStrings2d : RADObject,
                          IEnumerable<ComplexString2d>
    {
        #region "Fields"

        /// <summary>
        /// The COM collection this wrapper owns; it is set once by the constructor and set to null
        /// only by Dispose(bool) after release, which is the condition the ComRadComplexStrings2d
        /// property checks for staleness.
        /// </summary>
        private Valnovex.RAD2D.Interop.RAD2D.ComplexStrings2d m_oComRadComplexStrings2d = null;

        /// <summary>
        /// Makes Dispose(bool) perform its release only once, whether it is reached from Dispose or
        /// from the finalizer.
        /// </summary>
        private bool m_bDisposed = false;

        #endregion

        #region "Constructors"
        /// <summary>
        /// Internal, so only code in this assembly wraps a COM collection; no null check is made
        /// here, so a null argument surfaces later as Rad2dStalePointerException on first use.
        /// </summary>
        internal ComplexStrings2d(Valnovex.RAD2D.Interop.RAD2D.ComplexStrings2d oComRadComplexStrings2d)
        {
            m_oComRadComplexStrings2d = oComRadComplexStrings2d;
        }

        /// <summary>
        /// Runs only if Dispose was not called, since Dispose suppresses finalization; it still
        /// releases the COM object, passing false.
        /// </summary>
        ~ComplexStrings2d()
        {
            Dispose(false);
        }

        #endregion

        #region "Properties"

        /// <summary>
        /// Single access point to the COM collection for every member; throwing here instead of
        /// returning null turns use after Dispose into a named exception, which the callers' catch
        /// blocks hand to HandleRADError.
        /// </summary>
        private Valnovex.RAD2D.Interop.RAD2D.ComplexStrings2d ComRadComplexStrings2d
        {
            get
            {
                if (null == m_oComRadComplexStrings2d)
                {
                    throw new Rad2dStalePointerException("The underlying COM ComplexStrings2d object is invalid/stale.", m_log);
                }
                return m_oComRadComplexStrings2d;
            }
        }
        #endregion

        /// <summary>
        /// Maps a COM item to its .NET wrapper through the shared WrapperCacheManager; the direct
        /// cast throws InvalidCastException if a different wrapper type comes back, and a null
        /// result is passed through for the caller to check.
        /// </summary>
        internal ComplexString2d GetComplexString2d(Valnovex.RAD2D.Interop.RAD2D.ComplexString2d oComRadComplexString2d)
        {
            ComplexString2d ComplexString2d = (ComplexString2d)ApplicationStarter.WrapperCacheManager.GetWrappedObject (oComRadComplexString2d);
            return ComplexString2d;
        }

        #region "Methods"
        //Collection Members
        public ComplexString2d AddByObjects(Collection<DrawingObjectBase> ObjectCollection)
        {

            // Logging is gated by the m_bIsLogging flag; here the third argument to
            // LogFunctionStart is the input count, where the other members pass a fixed 1 or 2.
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("ComplexStrings2d.AddByObjects", this, ObjectCollection.Count);
                m_log.LogParameter<DrawingObjectBase>("In", ObjectCollection);
            }
            ComplexString2d ComplexString2d = null;
            try
            {
                Valnovex.RAD2D.Interop.RAD2D.ComplexString2d oComRadComplexString2d = null;

                // The COM method takes an untyped array of the underlying COM objects, so each
                // wrapper is unwrapped through its ComRadObject in collection order; for drawing
                // objects a and b the call below becomes AddByObjects(2, [a.ComRadObject,
                // b.ComRadObject]).
                object[] ObjectCol = new object[ObjectCollection.Count];

                int iCount = 0;

                foreach(DrawingObjectBase DrwObj in ObjectCollection)
                {
                    ObjectCol[iCount++] = DrwObj.ComRadObject;
                }
                oComRadComplexString2d = this.ComRadComplexStrings2d.AddByObjects(ObjectCollection.Count, ObjectCol);

                ComplexString2d = GetComplexString2d(oComRadComplexString2d);

                // A null wrapper for the new COM item counts as a failure and is thrown inside the
                // try, so it goes through HandleRADError just as COM errors do.
                if (null == ComplexString2d)
                {
                    throw new RAD2dNullReturned("ComplexStrings2d.RemoveObjects failed", m_log);
                }

            }
            catch (Exception oEx)
            {
                // All failures, from COM or from the wrapper, are routed here; if HandleRADError
                // returns instead of throwing, the method carries on and returns null.
                HandleRADError(oEx);
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", ComplexString2d);
                m_log.LogFunctionEnd("ComplexStrings2d.AddByObjects");
            }
            return ComplexString2d;
        }

        #endregion
        #region "Properties"
        //Collection Members

        /// <summary>
        /// Returns the parent application object
        /// </summary>
        public WrapperApplication Application
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("ComplexStrings2d.Application",this, 1);
                }
                WrapperApplication oWrapperApplication = null;
                    try
                    {
                         // The COM Application is typed as object, so its wrapper is looked up in
                         // the cache and cast to WrapperApplication; a null lookup becomes
                         // RAD2dNullReturned.
                         object oParentApp = ComRadComplexStrings2d.Application;

                        oWrapperApplication = (WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oParentApp);
                        if (null == oWrapperApplication)
                        {
                            throw new RAD2dNullReturned("Application is null", m_log);
                        }
                    }
                    catch (Exception oEx)
                    {
                        HandleRADError(oEx);
                    }
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", oWrapperApplication);
                        m_log.LogFunctionEnd("ComplexStrings2d.Application");
                    }
                    return oWrapperApplication;
            }
            
        }

        /// <summary>
        /// Returns the number of items in the collection
        /// </summary>
        public int Count
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("ComplexStrings2d.Count", this, 1);
                }
                int iValue = 0;
                try
                {
                    // Each read is a fresh COM call, and the enumerator calls Count on every
                    // MoveNext; if the call fails and HandleRADError returns, the result is 0.
                    iValue = ComRadComplexStrings2d.Count;
                }
                catch (Exception oEx)
                {
                    HandleRADError(oEx);
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", iValue.GetType().ToString(), iValue.ToString());
                    m_log.LogFunctionEnd("ComplexStrings2d.Count");
                }

                return iValue;
            }
        }

        /// <summary>
        /// Returns the item reference (based on the zero-base index)
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2224:OverrideEqualsOnOverloadingOperatorEquals", Justification = "<Pending>")]
        public ComplexString2d this[int index]
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("ComplexStrings2d.this", this, 2);
                    m_log.LogParameter("In", index.GetType().ToString(), index.ToString());
                }
                // This check sits outside the try, so a negative index reaches the caller directly
                // as RAD2dInvalidInput without going through HandleRADError; no upper bound is
                // checked here, which leaves that to the COM collection.
                if (!(index >= 0))
                {
                    throw new RAD2dInvalidInput("ComplexStrings2d.this, Index should be >= 0", m_log);
                }

                ComplexString2d ComplexString2d = null;
                try
                {
                    // Callers index from zero but the COM collection indexes from one, so index 0
                    // fetches COM item 1 and index 2 fetches COM item 3.
                    Valnovex.RAD2D.Interop.RAD2D.ComplexString2d oComRadComplexString2d = ComRadComplexStrings2d[index+1];
  
                    if ( null != oComRadComplexString2d )
                    {            
                        ComplexString2d = GetComplexString2d(oComRadComplexString2d);
                        if (null == ComplexString2d)
                        {
                            throw new RAD2dNullReturned("ComplexStrings2d.this failed", m_log);
                        }
                    }
                    else
                    {
                        // The message reports the caller's zero-based index, not the one-based
                        // index that was sent to COM.
                        throw new Rad2dExpectedObjectIsNullException("ComplexStrings2d.this[" + index.ToString() + "] failed to return a ComplexString2d Object.");
                    }
                }
                catch (Exception oEx)
                {
                    HandleRADError(oEx, "ComplexStrings2d.this");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", ComplexString2d);
                    m_log.LogFunctionEnd("ComplexStrings2d.this");
                }
                return ComplexString2d;
            }
        }

        /// <summary>
        /// Returns the item reference (based on the item's Name)
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2224:OverrideEqualsOnOverloadingOperatorEquals", Justification = "<Pending>")]
        public ComplexString2d this[string index]
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("ComplexStrings2d.this", this, 2);
                    m_log.LogParameter("In", index.GetType().ToString(), index.ToString());
                }
                // Names must be non-empty; as with the int indexer, this throws before the try and
                // so skips HandleRADError, while a valid name is passed to COM unchanged.
                if (string.IsNullOrEmpty(index))
                {
                    throw new RAD2dInvalidInput("ComplexStrings2d.this, Index should not be null", m_log);
                }

                ComplexString2d ComplexString2d = null;

                try
                {
                    Valnovex.RAD2D.Interop.RAD2D.ComplexString2d oComRadComplexString2d = ComRadComplexStrings2d[index];

                    if (null != oComRadComplexString2d)
                    {
                        ComplexString2d = GetComplexString2d(oComRadComplexString2d);
                            if (null == ComplexString2d)
                            {
                                throw new RAD2dNullReturned("ComplexStrings2d.this failed", m_log);
                            }
                    }
                    else
                    {
                        throw new Rad2dExpectedObjectIsNullException("ComplexStrings2d.this[" + index.ToString() + "] failed to return a ComplexString2d Object.");
                    }

                }
                catch (Exception oEx)
                {
                    HandleRADError(oEx);
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", ComplexString2d);
                    m_log.LogFunctionEnd("ComplexStrings2d.this");
                }
                return ComplexString2d;
            }
        }

        /// <summary>
        /// Get the parent sheet.
        /// </summary>
        public override RADObject Parent
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("ComplexStrings2d.Parent", this, 1);
                }
                Sheet oSheet = null;

                try
                {
                    // The COM Parent is a Sheet, so its wrapper is cast to Sheet and returned as
                    // the RADObject that the override signature requires.
                    Valnovex.RAD2D.Interop.RAD2D.Sheet oRADSheet = ComRadComplexStrings2d.Parent;

                    oSheet = (Sheet)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oRADSheet);
                    if (null == oSheet)
                    {
                        throw new RAD2dNullReturned("Null oSheet object returned.", m_log);
                    }
                }
                catch (Exception oEx)
                {
                    HandleRADError(oEx);
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oSheet);
                    m_log.LogFunctionEnd("ComplexStrings2d.Parent");
                }
                return oSheet;
            }
        }
        #endregion
        #region Enumerator Implementation
        /// <summary>
        /// Returns an enumerator that iterates through the collection.
        /// 
        /// IEnumerable required to be implemented by collection classes.  This
        /// helper function is used by the language compilers to support the 
        /// enumerator methodology for collection classes.
        /// 
        /// </summary>
        public IEnumerator<ComplexString2d> GetEnumerator()
        {    
            // Each call builds a fresh enumerator positioned before the first item, with null-item
            // skipping left at its default of false.
            return new RemotableEnumerator<ComplexString2d, ComplexStrings2d>(this);    
        }

        #region Inner Classes

        /// <summary>
        /// Enumerator class for collections
        /// 
        /// Allows for custom iteration over collections based on an index or the current position
        /// in the collection.
        /// 
        /// </summary>
        private class RemotableEnumerator<TItemClass, TItemCollectionClass>
                     : MarshalByRefObject, IEnumerator<TItemClass>, IEnumerator
                                    where TItemClass: ComplexString2d
                                    where TItemCollectionClass: ComplexStrings2d
        {
            /// <summary>
            /// When true, MoveNext steps past null items instead of stopping on them; GetEnumerator
            /// leaves it false.
            /// </summary>
            private bool m_bCheckForNullElement;
            /// <summary>
            /// The zero-based position passed to the collection's int indexer; -1 means before the
            /// first item.
            /// </summary>
            private int m_Index;
            private TItemCollectionClass m_CollectionInstance;

            /// <summary>
            /// Infinite lifetime for this class
            /// </summary>
            /// <returns></returns>
            public override System.Object InitializeLifetimeService()
            {
                // Returning null gives the remoting lease an infinite lifetime, so a remote
                // client's proxy to this enumerator does not expire during a long iteration.
                return null;
            }  

            

            public RemotableEnumerator(TItemCollectionClass studColl,
                                       bool bCheckForNullEntity=false)
            {
                m_Index = -1;
                m_CollectionInstance = studColl;
                m_bCheckForNullElement = bCheckForNullEntity;
            }

            #region IEnumerator<TItemClass> Members

            public TItemClass Current
            {
                // Fetches the item through the collection's indexer on every access, so each read
                // is a COM lookup; before the first MoveNext the index is -1, and the indexer
                // throws RAD2dInvalidInput.
                get { return (TItemClass) m_CollectionInstance[m_Index]; }
                
            }

            public void Dispose()
            {
                // Drops the enumerator's reference to the collection; neither the collection nor
                // its COM object is disposed here.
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
                        return (TItemClass) m_CollectionInstance[m_Index];
                    }
                    catch (IndexOutOfRangeException)
                    {
                        // The non-generic contract expects InvalidOperationException when Current
                        // is read past either end, so an IndexOutOfRangeException from the indexer
                        // is converted to it.
                        throw new InvalidOperationException();
                    } 
                }
            }

            /// <summary>
            /// Reads Count again on every call, so items added or removed on the sheet during
            /// iteration move the stopping point; with Count 3 and no skipping, successive calls
            /// return true at positions 0, 1 and 2 and false at 3.
            /// </summary>
            public bool MoveNext()
            {
                bool bResult = false;
                // Return False if there are no elements in the collection
                if (m_CollectionInstance.Count == 0)
                {
                    return bResult;
                }

                // Skipping mode advances and fetches until it finds a non-null item or the index
                // leaves the range, and reports true only if a non-null item was found.
                if (m_bCheckForNullElement)
                {
                    TItemClass studRef = null;

                    do
                    {
                        m_Index++;
                        studRef = (TItemClass) m_CollectionInstance[m_Index];
                        if (null != studRef)
                        {
                            break;
                        }
                    }
                    while (m_Index >= 0 && m_Index < m_CollectionInstance.Count);
                    
                    //Check if the current element is a non-null element
                    if (null != studRef)
                    {
                        
                        bResult = true;
                    }
                }
                else
                {
                    // Plain mode only advances and checks bounds; the item itself is fetched
                    // later, by Current.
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
                    // Iteration cannot restart; a new pass needs a fresh enumerator from
                    // GetEnumerator, which foreach obtains on each loop.
                    throw new NotSupportedException();
                }
            #endregion

            #region IEnumerator<TItemClass> Members

            /// <summary>
            /// The explicit interface members forward to the public ones, so generic and
            /// non-generic callers share one position and one disposal path.
            /// </summary>
            TItemClass System.Collections.Generic.IEnumerator<TItemClass>.Current
            {
                get { return this.Current; }
            }

            #endregion

            #region IDisposable Members

            void System.IDisposable.Dispose()
            {
                this.Dispose();
            }



            #endregion

            #region IEnumerator Members

            bool System.Collections.IEnumerator.MoveNext()
            {
                return this.MoveNext();
            }

            void System.Collections.IEnumerator.Reset()
            {
                this.Reset();
            }

            #endregion
        }
        #endregion // Inner Classes  

        #region IEnumerable Members

        /// <summary>
        /// Non-generic callers get the same remotable enumerator as callers of the generic
        /// GetEnumerator.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    
        #endregion
       #endregion // Iterator Implementation
        
        #region IDisposable Members

        internal void Dispose()
        {
            // Releases the COM object now and suppresses the finalizer, so the release cannot run
            // a second time on the finalizer thread.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool bDisposing)
        {
            if (!m_bDisposed)
            {
                if (bDisposing)
                {}

                if (null != m_oComRadComplexStrings2d)
                {
                    // FinalReleaseComObject drops every reference the runtime-callable wrapper
                    // holds at once, so any other holder of the same wrapper loses access; setting
                    // the field to null afterwards makes later use throw
                    // Rad2dStalePointerException.
                    int releaseReference = System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_oComRadComplexStrings2d);

                    m_oComRadComplexStrings2d = null;
                }
                m_bDisposed = true;
            }
        }

        #endregion
    }
}
