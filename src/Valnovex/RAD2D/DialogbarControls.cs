/*
 * Wraps a dialog bar's COM control collection so managed and remoting clients can add controls by
 * name or from a managed file and class, count them, fetch them by zero-based index and walk them
 * with foreach. Every member reaches COM only through ComRadObject, which throws
 * Rad2dStalePointerException once Dispose has released and cleared the COM reference. Controls
 * handed out come from the shared wrapper cache through GetDialogbarControl, while Parent builds a
 * new DialogBar on each read. Enumeration uses a MarshalByRefObject enumerator that calls back
 * into Count and the indexer on every step, so it follows the live COM collection rather than a
 * snapshot.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Valnovex.RAD2D;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Lifetime;
using System.Collections;
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D
{
    public class DialogbarControls : RADObject, System.Collections.Generic.IEnumerable<DialogbarControl>
    {
        /// <summary>
        /// The one COM reference this wrapper owns. It is set once in the constructor and cleared
        /// only by Dispose after the release.
        /// </summary>
        private Interop.RAD2D.DialogbarControls m_oComRadDialogbarControls = null;

        /// <summary>
        /// Guards Dispose(bool) so the COM release runs at most once, whether it is reached from
        /// Dispose() or from the finalizer.
        /// </summary>
        private bool m_bDisposed = false;

        internal DialogbarControls(Interop.RAD2D.DialogbarControls oComRadDialogbarControls)
            : base()
        {
            // A null COM collection is rejected up front, so a live wrapper always starts with a
            // usable reference and only Dispose can later make it null.
            if (null == oComRadDialogbarControls)
                throw new ArgumentNullException("DialogBarControls");

            m_oComRadDialogbarControls = oComRadDialogbarControls;
        }

        /// <summary>
        /// Runs only when Dispose() was never called, because Dispose() suppresses finalization. It
        /// passes false, which still releases the COM reference.
        /// </summary>
        ~DialogbarControls()
        {
            Dispose(false);
        }

        private Valnovex.RAD2D.Interop.RAD2D.DialogbarControls ComRadObject
        {
            get
            {
                // A null field here means Dispose already ran, so callers get a stale-pointer
                // exception instead of a NullReferenceException from inside the COM call.
                if (null == m_oComRadDialogbarControls)
                {
                    throw new Valnovex.RAD2D.Exceptions.Rad2dStalePointerException("The underlying COM DialogbarControls object is invalid/stale.");
                }

                return m_oComRadDialogbarControls;
            }
        }

        internal override Object ComfromNet()
        {
            return this.ComRadObject;
        }

        internal DialogbarControl GetDialogbarControl(Valnovex.RAD2D.Interop.RAD2D.DialogbarControl oComRadDialogbarControl)
        {
            // Asks the shared wrapper cache manager for the managed wrapper of this COM control,
            // tagged as igDialogBarControl. A null result passes through the cast as null, which
            // Add, AddManaged and the indexer each turn into RAD2dNullReturned. An object of
            // another type makes the cast throw InvalidCastException.
            DialogbarControl oDialogbarControlclass = (DialogbarControl)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComRadDialogbarControl, Interop.RAD2D.ObjectType.igDialogbarControl);
            return oDialogbarControlclass;
        }

        // Adds a dialog bar control to the active dialog bar (igDialogBarControls::Add).
        public DialogbarControl Add(string Name, Int16 Width, Int16 Height)
        {
            DialogbarControl oDialogbarControl = null;

            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("DialogbarControls.Add",this, 4);
                m_log.LogParameter("In","System.String",Name);
                m_log.LogParameter("In","System.Int16",Width.ToString());
                m_log.LogParameter("In","System.Int16",Height.ToString());
            }
            try
            {
                // Name, Width and Height go to the COM Add unchanged. The new COM control is
                // wrapped at once, so the caller never receives the raw COM object.
                oDialogbarControl = GetDialogbarControl(ComRadObject.Add(Name, Width, Height));

                // The null check throws inside the try, so a failed wrapping reaches
                // HandleRADError the same way a COM failure does.
                if(null == oDialogbarControl)
                {
                    throw new Exceptions.RAD2dNullReturned("DialogbarControls.Add() failed to create a DialogbarControl Object.", m_log);
                }             
            }
            catch (Exception e)
            {
               HandleRADError(e,"Error in DialogbarControls.Add.");
            }
            
            if (m_bIsLogging == true)
            {
                m_log.LogParameter("Return",oDialogbarControl);
                m_log.LogFunctionEnd("DialogbarControls.Add");
            }

            return oDialogbarControl;
        }

        // Adds a managed dialog bar control to the active dialog bar (igDialogBarControls::AddManaged).
        public DialogbarControl AddManaged(string fileName, string className, Int16 Width, Int16 Height)
        {
            DialogbarControl oDialogbarControl = null;

            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("DialogbarControls.AddManaged", this, 5);
                m_log.LogParameter("In","System.String",fileName.ToString());
                m_log.LogParameter("In","System.String",className.ToString());
                m_log.LogParameter("In","System.Int16",Width.ToString());
                m_log.LogParameter("In","System.Int16",Height.ToString());
            }
            try
            {
                // The file name and class name are passed straight to the COM AddManaged together
                // with the size. This wrapper does not check either string itself.
                oDialogbarControl = GetDialogbarControl(ComRadObject.AddManaged(fileName, className, Width, Height));

                if (null == oDialogbarControl)
                {
                    throw new Exceptions.RAD2dNullReturned("DialogbarControls.AddManaged() failed to create a DialogbarControl Object.", m_log);
                }
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in DialogbarControls.AddManaged.");
            }

            if (m_bIsLogging == true)
            {
                m_log.LogParameter("Return",oDialogbarControl);
                m_log.LogFunctionEnd("DialogbarControls.AddManaged");
            }

            return oDialogbarControl;

        }

        public WrapperApplication Application
        {
            get
            {
                object oApp = null;
                WrapperApplication oRetApp = null;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("DialogbarControls.Application", this, 1);
                }

                try {
                    // The COM Application comes back untyped. The cache manager maps it to its
                    // managed wrapper, and the cast throws InvalidCastException if that wrapper is
                    // not a WrapperApplication.
                    oApp = ComRadObject.Application;

                    oRetApp = (WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oApp);

                    if (null == oRetApp )
                    {
                        throw new Exceptions.RAD2dNullReturned("Could not return a valid WrapperApplication object.",m_log);
                    }

                } 
                catch (Exception e) 
                {
                    HandleRADError(e, "Error in getting DialogbarControls.Application value.");
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return",oRetApp);
                    m_log.LogFunctionEnd("DialogbarControls.Application");
                }

                return oRetApp;
            }

            internal set
            {
                //Read Only Property
                throw new System.NotImplementedException();
            }
        }

        public override RADObject Parent
        {
            get
            {
                DialogBar oDialogBar = null;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("DialogbarControls.Parent", this, 1);
                }

              try{
                    // Builds a new DialogBar around the COM parent on every read instead of going
                    // through the wrapper cache, so two reads give two distinct wrappers. A null
                    // COM parent makes the DialogBar constructor throw ArgumentNullException, and
                    // the catch below routes it to HandleRADError.
                    oDialogBar = new DialogBar(ComRadObject.Parent);

                    if (null == oDialogBar)
                    {
                     throw new Exceptions.RAD2dNullReturned("DialogbarControls.Parent() failed to return parent Dailogbar Object.", m_log);
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DialogbarControls.Parent value.");
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return",oDialogBar);
                    m_log.LogFunctionEnd("DialogbarControls.Parent");
                }

                return oDialogBar;
            }
        }

        public Int32 Count
        {
            get
            {
                Int32 iRetVal = 0;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("DialogbarControls.Count", this, 1);
                }

                try{
                        // Read from COM on every call with no caching, so it reflects controls
                        // added or deleted since the last read. The enumerator's MoveNext depends
                        // on this.
                        iRetVal  = ComRadObject.Count;

                } 
                catch (Exception e)  
                {
                    HandleRADError(e, "Error in getting DialogbarControls.Count value.");
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", "System.Int32", iRetVal.ToString());
                    m_log.LogFunctionEnd("DialogbarControls.Count");
                }

                return iRetVal;
            }

        }

        public DialogbarControl this[int index]
        {
            get
            {
                DialogbarControl RetDialogbarControl = null;
                Valnovex.RAD2D.Interop.RAD2D.DialogbarControl oComDialogbarControl = null;

                // Negative indexes are rejected before logging and outside the try. They throw
                // RAD2dInvalidInput directly, with no log entry and no pass through
                // HandleRADError.
                if(0 > index){
                    throw new Exceptions.RAD2dInvalidInput("DialogbarControls.this, Index should be >= 0",m_log);
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("DialogbarControls.this", this, 2);
                    m_log.LogParameter("In", "System.Int32", index.ToString());
                }
                
                try{
                        // Converts the zero-based index to the COM collection's one-based item
                        // number: index 0 asks for item 1, and index Count-1 asks for item Count.
                        // An index at or past Count is not checked here and is left to the COM
                        // call.
                        oComDialogbarControl = ComRadObject[index + 1];

                        // Casting to object makes this a plain reference test against null.
                        if(null == (object)oComDialogbarControl)
                        {
                            throw new Exceptions.RAD2dNullReturned("DialogbarControls.this[" + index.ToString() + "] failed to return  DailogbarControl Object.",m_log);
                        }

                        RetDialogbarControl = GetDialogbarControl(oComDialogbarControl);

                        if (null == RetDialogbarControl )
                        {
                            throw new Exceptions.RAD2dNullReturned("DialogbarControls.this[" + index.ToString() + "] failed to return  DailogbarControl Object.",m_log);
                        }
                } 
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DialogbarControls.this value.");
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return",RetDialogbarControl);
                    m_log.LogFunctionEnd("DialogbarControls.this");
                }

                return RetDialogbarControl;
            }
        }
        
        // GetEnumerator
        public IEnumerator<DialogbarControl> GetEnumerator()
        {
            // Each call returns a new enumerator that starts before the first item and reads items
            // lazily through this collection's indexer.
            return new RemotableEnumerator<DialogbarControl, DialogbarControls>(this);
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        //
        // This inner class serves as an enumerator for Wrapper Item Collection classes.
        //
        private class RemotableEnumerator<TItemClass, TItemCollectionClass> : MarshalByRefObject, IEnumerator<TItemClass>
        where TItemClass : DialogbarControl
        where TItemCollectionClass : DialogbarControls
        {
            /// <summary>
            /// Zero-based position in the collection. -1 means before the first item, so MoveNext
            /// must run before Current is read.
            /// </summary>
            private int m_Index;
            private bool m_bCheckForNullElement;
            /// <summary>
            /// The live collection wrapper. Each Current and MoveNext goes back through its indexer
            /// and Count, so every step makes a COM call.
            /// </summary>
            private TItemCollectionClass m_CollectionInstance;

            /// <summary>
            /// Returning null gives the remoting object an unlimited lease. A client proxy holding
            /// the enumerator through a long loop is then not disconnected when a default lease
            /// would have expired.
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
                // Fetches the item fresh through the collection indexer, which adds 1 for COM, so
                // m_Index 0 reads COM item 1. Before the first MoveNext, m_Index is -1 and the
                // indexer throws RAD2dInvalidInput.
                get { return (TItemClass)m_CollectionInstance[m_Index]; }
            }

            /// <summary>
            /// Only forgets the position and the collection reference. The collection wrapper and
            /// its COM object are not disposed.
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
                    try
                    {
                        return (TItemClass)m_CollectionInstance[m_Index];
                    }
                    catch (IndexOutOfRangeException)
                    {
                        // Turns an out-of-range position into InvalidOperationException, the
                        // exception IEnumerator.Current is expected to throw when it is not on an
                        // item.
                        throw new InvalidOperationException();
                    }
                }
            }

            public bool MoveNext()
            {
                bool bRetVal = false;

                // An empty collection ends enumeration without moving m_Index, so repeated calls
                // keep returning false.
                if (0 == m_CollectionInstance.Count)
                {
                    return bRetVal;
                }

                if (true == m_bCheckForNullElement)
                {
                    TItemClass oEntity = default(TItemClass);
                    
                    do
                    {
                        m_Index++;
                        oEntity = (TItemClass)m_CollectionInstance[m_Index];

                        if (null != oEntity)
                        {
                            break;
                        }
                    } while (0 <= m_Index && m_Index < m_CollectionInstance.Count);

                    if (null != oEntity)
                    {
                        bRetVal = true;
                    }
                }
                else
                {
                    // Advances first, then accepts the position only while it is inside the
                    // current Count. With Count 2 the calls move to 0 (true), 1 (true), then 2
                    // (false). Count is read again on every call, so controls added during the
                    // loop are still reached and a shrinking collection ends the loop earlier.
                    m_Index++;
                    if (0 <= m_Index && m_Index < m_CollectionInstance.Count)
                    {
                        bRetVal = true;
                    }       
                }

                return bRetVal;
            }

            public void Reset()
            {
                throw new NotImplementedException();
            }

            /// <summary>
            /// The explicit interface members forward to the public ones, so typed and untyped
            /// enumeration share one implementation.
            /// </summary>
            TItemClass IEnumerator<TItemClass>.Current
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


      
        /// <summary>
        /// Releases the COM collection now and suppresses the finalizer so the work is not
        /// repeated. Being internal, only wrapper code decides when this collection is finished.
        /// </summary>
        internal void Dispose()
            {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

            private void Dispose(bool bDisposing)
            {
            if(m_bDisposed == false){
                 if(bDisposing == true){
                    // Managed resources(if any) should be disposed first.
                 }

                 if(m_oComRadDialogbarControls != null){
                    // FinalReleaseComObject drops the runtime callable wrapper's reference count
                    // to zero in one step, so the RCW becomes unusable for every holder, not only
                    // this wrapper.
                    int iRetVal = System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_oComRadDialogbarControls);
                  
                    m_oComRadDialogbarControls = null;
                 }
                 // Set even when the reference was already null, so a second Dispose call or a
                 // later finalizer does nothing.
                 m_bDisposed = true;
           }
        }

       
        
    }
}
