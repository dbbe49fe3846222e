/*
 * Wraps a sheet's COM collection of layer groups so .NET code can add groups by name, look them up
 * by 0-based index or by name, enumerate them, and reach the owning application and sheet. The COM
 * collection is held in m_oComRadLayerGroups and read only through ComRadObject, which throws
 * Rad2dStalePointerException once the field is null. Groups returned by COM are turned into
 * LayerGroup wrappers through the shared WrapperCacheManager. Errors follow the same log, try and
 * HandleRADError pattern as LayerGroup. Dispose releases the COM collection with
 * FinalReleaseComObject, after which every member fails as stale.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.Collections;

using Valnovex.RAD2D.Exceptions;
using myCS = global::System;

#endregion

namespace Valnovex.RAD2D
{
    /// <summary>
    /// Derives from RADObject rather than DrawingObjectBase, so it keeps its own COM reference and
    /// does its own release in Dispose(bool).
    /// </summary>
    public class LayerGroups : RADObject, System.Collections.Generic.IEnumerable<LayerGroup>
    {
        #region Private Variables
        /// <summary>
        /// The COM collection this wrapper holds. It is set by the constructor and cleared only by
        /// Dispose(bool) after release.
        /// </summary>
        Interop.RAD2D.LayerGroups m_oComRadLayerGroups = null;
        bool m_bDisposed = false;
        #endregion
        #region Constructor Destructor
        

        /// <summary>
        /// Stores the COM collection as given. A null here isn't rejected until the first member
        /// call throws Rad2dStalePointerException.
        /// </summary>
        internal LayerGroups(Interop.RAD2D.LayerGroups oComRadLayerGroups)
        {
            m_oComRadLayerGroups = oComRadLayerGroups;
        }

        /// <summary>
        /// LayerGroups destructor.
        /// </summary>
        ~LayerGroups()
        {
            Dispose(false);
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Every member goes through this guard, so use after Dispose throws
        /// Rad2dStalePointerException instead of calling a released COM object.
        /// </summary>
        Interop.RAD2D.LayerGroups ComRadObject
        {
            get
            {
                if (m_oComRadLayerGroups == null)
                {
                    throw new Rad2dStalePointerException("The underlying COM LayerGroups object is invalid/stale.");
                }
                
                return m_oComRadLayerGroups;
            }
        }

        /// <summary>
        /// Hands back the raw COM collection through the same stale check, for code that passes the
        /// wrapper on to COM.
        /// </summary>
        internal override object ComfromNet()
        {
            return ComRadObject;
        }


        /// <summary>
        /// Asks the shared wrapper cache for the LayerGroup wrapper of a COM group. Callers treat a
        /// null result as an error.
        /// </summary>
        internal LayerGroup GetLayerGroup(Interop.RAD2D.LayerGroup oComRadLayerGroup)
        {
            LayerGroup oLayerGroup = (LayerGroup)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComRadLayerGroup);
            return oLayerGroup;
        }
        #endregion
        #region Public Methods

        /// <summary>
        /// Creates a group with the given name in COM and returns its cached wrapper. If
        /// HandleRADError returns after a failure, null is returned.
        /// </summary>
        public LayerGroup Add(string layerGroupName)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("LayerGroups.Add", this, 1);
                m_log.LogParameter("In", "System.String", layerGroupName);
            }
            LayerGroup oLayerGroup = null;

            try
            {
                Interop.RAD2D.LayerGroup oComRadlayerGroup = ComRadObject.Add(layerGroupName);

                // Goes to the cache directly rather than through GetLayerGroup; the lookup and the
                // cast are the same.
                oLayerGroup = (LayerGroup)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComRadlayerGroup);

                if (oLayerGroup == null)
                {
                    throw new RAD2dNullReturned("Could not return a valid LayerGroup object.", m_log);
                }
                
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in LayerGroups.Add.");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", oLayerGroup);
                m_log.LogFunctionEndToFile("LayerGroups.Add");
            }
            return oLayerGroup;
        }
        #endregion


        #region Public Properties

        /// <summary>
        /// Reads the COM application object, typed only as object, and maps it to its
        /// WrapperApplication through the cache. If the cache holds another type, the cast fails
        /// inside the try and goes to HandleRADError.
        /// </summary>
        public WrapperApplication Application
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("LayerGroups.Application", this, 1); 
                } 
                
                object oComRadApp = null;
                WrapperApplication oWrapperApp = null;

                try
                {
                    oComRadApp = ComRadObject.Application;
                    oWrapperApp = (WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComRadApp);
                    if (oWrapperApp == null)
                    {
                        throw new RAD2dNullReturned("Could not return a valid Application object.", m_log);
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LayerGroups.Application value ");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oWrapperApp);
                    m_log.LogFunctionEnd("LayerGroups.Application");
                }
                
                return oWrapperApp;
            }
            // The internal setter only throws Rad2dReadOnlyObjectException, so Application can't
            // be assigned.
            internal set
            {
                throw new Rad2dReadOnlyObjectException("Application Read-only", m_log);
            }
        }

        /// <summary>
        /// Read from COM on every call; the enumerator calls it once per MoveNext.
        /// </summary>
        public int Count
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("LayerGroups.Count", this, 1);
                }

                int iCount = 0;

                try
                {
                    iCount = ComRadObject.Count;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LayerGroups.Count value ");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", iCount.ToString());
                    m_log.LogFunctionEnd("LayerGroups.Count");
                }

                return iCount;
            }
        }

        public override RADObject Parent
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("LayerGroups.Parent", this, 1);
                }
                
                // Read before the try, so a stale pointer or COM error here propagates directly
                // instead of going to HandleRADError.
                Interop.RAD2D.Sheet oComRadSheet = ComRadObject.Parent;
                Sheet oSheet = null;

                try
                {
                    // The cache result is cast to Sheet, so a parent wrapped as any other type
                    // fails the cast and is reported through HandleRADError.
                    oSheet = (Sheet)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComRadSheet);
                    if (oSheet == null)
                    {
                        throw new RAD2dNullReturned("Could not return a valid Sheet object", m_log);
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LayerGroups.Parent value ");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oSheet);
                    m_log.LogFunctionEnd("LayerGroups.Parent");
                }
                
                return oSheet;
            }
        }

        /// <summary>
        /// LayerGroup Object accessed by index - Base 0 Index
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public LayerGroup this[int index]
        {
            // get__Item(index+1) maps index 0 to COM item 1; for example, index 2 asks COM for the
            // third group.
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("LayerGroups.this", this, 2);
                    m_log.LogParameter("In", "System.Int32", index.ToString());
                }
                LayerGroup oLayerGroup = null;

                // Checked outside the try, so the exception for a negative index reaches the
                // caller directly.
                if (index < 0)
                {
                    throw new RAD2dInvalidInput("LayerGroups.this, Index should be >= 0", m_log);
                }
                try
                {
                    //Indices in RadNet APIs are 1 based instead of 0 based, so we adjust.
                    Interop.RAD2D.LayerGroup oComRadLayerGroup = ComRadObject.get__Item(index+1);
                    // A null COM item and a null wrapper both throw inside the try and are
                    // reported through HandleRADError.
                    if (null != oComRadLayerGroup)
                    {
                        oLayerGroup = GetLayerGroup(oComRadLayerGroup);
                        if (oLayerGroup == null)
                        {
                            throw new RAD2dNullReturned("LayerGroups.this[" + index.ToString() + "] failed to return a LayerGroup Object.", m_log);
                        }
                    }
                    else
                    {
                        throw new RAD2dNullReturned("LayerGroups.this[" + index.ToString() + "] failed to return a LayerGroup Object.", m_log);
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LayerGroups.this value ");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return",  oLayerGroup);
                    m_log.LogFunctionEnd("LayerGroups.this");
                }

                return oLayerGroup;
            }
        }

        /// <summary>
        /// LayerGroup Object of specified name
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public LayerGroup this[string index]
        {
            // Only null is rejected here. An empty string is passed on to COM, unlike the name
            // indexer of LayerGroup, which rejects empty names.
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("LayerGroups.this", this, 2);
                    m_log.LogParameter("In", "System.String", index);
                }
                LayerGroup oLayerGroup = null;

                if (index == null)
                {
                    throw new RAD2dInvalidInput("LayerGroups.this, Index should not be null.", m_log);
                }

                try
                {
                    // The same get__Item as the int indexer, given the name, so COM does the
                    // matching.
                    Interop.RAD2D.LayerGroup oComRadLayerGroup = ComRadObject.get__Item(index);
                    if (null != oComRadLayerGroup)
                    {
                        oLayerGroup = GetLayerGroup(oComRadLayerGroup);
                        if (oLayerGroup == null)
                        {
                            throw new RAD2dNullReturned("LayerGroups.this[" + index.ToString() + "] failed to return a LayerGroup Object.", m_log);
                        }
                    }
                    else
                    {
                        throw new RAD2dNullReturned("LayerGroups.this[" + index.ToString() + "] failed to return a LayerGroup Object.", m_log);
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LayerGroups.this value ");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oLayerGroup);
                    m_log.LogFunctionEnd("LayerGroups.this");
                }
                return oLayerGroup;
            }
        }



        #endregion

        #region PR4427 - Enumerator Implementation

        // Returns an enumerator that iterates through a collection.
        public IEnumerator<LayerGroup> GetEnumerator()
        {
            // Each call makes a new enumerator that reads groups live through Count and the int
            // indexer.
            return new RemotableEnumerator<LayerGroup, LayerGroups>((LayerGroups)this);
        }
        // Returns an enumerator that iterates through a collection.
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Works like LayerGroup's enumerator, typed for LayerGroup items over LayerGroups.
        /// Positions are 0-based and start at -1, and Count is re-read on every step.
        /// </summary>
        private class RemotableEnumerator<TItemClass, TItemCollectionClass> : MarshalByRefObject, IEnumerator<TItemClass>
                                                    where TItemClass : LayerGroup
                                                    where TItemCollectionClass: LayerGroups
        {
            bool m_bCheckForNullElement;
            int m_Index;
            TItemCollectionClass m_CollectionInstance;
            /// <summary>
            /// Null means the remoting lease never expires, so a proxy to this enumerator isn't
            /// collected mid-iteration.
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
            /// <summary>
            /// Each read is a fresh COM lookup; at index -1 the indexer throws RAD2dInvalidInput.
            /// </summary>
            public TItemClass Current
            {
                get
                {
                    return (TItemClass)m_CollectionInstance[m_Index];
                }
            }

            /// <summary>
            /// After this, MoveNext and Current fail with a NullReferenceException because the
            /// collection reference is gone.
            /// </summary>
            public void Dispose()
            {
                m_Index = -1;
                m_CollectionInstance = null;
            }

            object IEnumerator.Current
            {
                get
                {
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

            /// <summary>
            /// Example with 3 groups: the calls return true for indexes 0, 1 and 2, then false at
            /// 3; an empty collection returns false at once.
            /// </summary>
            public bool MoveNext()
            {
                bool bReturn = false;

                if (!((LayerGroups)m_CollectionInstance).Count.Equals(0))
                {
                    if (m_bCheckForNullElement)
                    {
                        TItemClass oItem = null;
                        do
                        {
                            m_Index++;

                            oItem = (TItemClass)((LayerGroups)m_CollectionInstance)[m_Index];
                            if (oItem != null)
                                break;
                        }
                        while ((m_Index >= 0) && (m_Index < ((LayerGroups)m_CollectionInstance).Count));

                        if (oItem != null)
                            bReturn = true;
                    }
                    else
                    {
                        m_Index++;

                        if ((m_Index >= 0) && (m_Index < ((LayerGroups)m_CollectionInstance).Count))
                        {
                            bReturn = true;
                        }
                    }
                }
                return bReturn;
            }

            public void Reset()
            {
                throw new NotImplementedException();
            }

            #region IEnumerator<TItemClass> Members

            TItemClass IEnumerator<TItemClass>.Current
            {
                get { return Current; }
            }

            #endregion

            void IDisposable.Dispose()
            {
                Dispose();
            }

            bool IEnumerator.MoveNext()
            {
                return MoveNext();
            }

            void IEnumerator.Reset()
            {
                Reset();
            }
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Dispose for LayerGroups wrapper
        /// </summary>
        internal void Dispose()
        {
            // Suppressing finalization after the explicit cleanup keeps ~LayerGroups from
            // releasing again.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Dispose wrapper COM references.
        /// </summary>
        /// <param name="bDisposing"></param>
        void Dispose(bool bDisposing)
        {
            // Guard so the COM release runs only once, whether Dispose is reached explicitly or
            // through the finalizer.
            if (!m_bDisposed)
            {
                if (bDisposing)
                {
                    //No code specific to this child class instances dispose.
                    //Parent class disposes explicitly own objects.
                }
                //If COM LayerGroups collection is not NULL, Release COM object.
                if (m_oComRadLayerGroups != null)
                {
                    // FinalReleaseComObject drops the runtime callable wrapper's reference count
                    // to zero in one call, so any other .NET holder of the same RCW loses it too.
                    // This also runs on the finalizer path.
                    int reference = System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_oComRadLayerGroups);
                    // Nulling the field makes ComRadObject throw Rad2dStalePointerException on
                    // later use.
                    m_oComRadLayerGroups = null;
                }
                m_bDisposed = true;
            }
        }
        #endregion
    }
}
