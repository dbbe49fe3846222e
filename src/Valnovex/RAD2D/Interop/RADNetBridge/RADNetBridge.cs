/*
 * Wraps a COM automation bridge and its outgoing event interface so that .NET code can call the
 * bridge's methods and subscribe to its callbacks with ordinary delegates. RADNetAutoBridgeClass
 * and IRADNetAutoBridge forward calls by dispatch ID through COM interop. For events,
 * _IBridgeNetPrivateEvents_EventProvider connects lazily to the source's connection point on the
 * first subscription. Each subscription gets its own _IBridgeNetPrivateEvents_SinkHelper, advised
 * separately. When the source fires, every advised helper receives the call, and only a helper
 * holding the matching delegate forwards it. Removing the last subscription of any kind releases
 * the connection point, and the next subscription reconnects.
 */
#pragma warning disable 1591

namespace Valnovex.RAD2D.Interop.RADNetBridge
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    
    /// <summary>
    /// The sink object the COM source calls back into. Every helper is advised on the same
    /// connection point, so the source invokes all five methods on every helper. The null checks
    /// below make a helper react only to the one event it was created for.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IBridgeNetPrivateEvents_SinkHelper : _IBridgeNetPrivateEvents
    {
        
        /// <summary>
        /// Each add accessor sets exactly one of these five delegates. The constructor nulls all of
        /// them, so a given helper carries one non-null delegate and ignores the other four
        /// callbacks.
        /// </summary>
        public _IBridgeNetPrivateEvents_ExitInstanceEventHandler m_ExitInstanceDelegate;
        
        public _IBridgeNetPrivateEvents_DocumentCloseEventHandler m_DocumentCloseDelegate;
        
        public _IBridgeNetPrivateEvents_DocumentSaveAsEventHandler m_DocumentSaveAsDelegate;
        
        public _IBridgeNetPrivateEvents_RADNotifyDeleteEventHandler m_RADNotifyDeleteDelegate;
        
        public _IBridgeNetPrivateEvents_SheetDeleteEventHandler m_SheetDeleteDelegate;
        
        /// <summary>
        /// Cookie returned by IConnectionPoint.Advise for this helper. The remove accessors pass it
        /// to Unadvise to cut exactly this helper's connection.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Called by the source on every advised helper. Helpers created for other events have no
        /// ExitInstance delegate, so for them this call does nothing.
        /// </summary>
        public void ExitInstance()
        {
            if ((this.m_ExitInstanceDelegate != null))
            {
                this.m_ExitInstanceDelegate();
            }
        }
        
        /// <summary>
        /// Passes the 64-bit value from the source straight through. A helper with no DocumentClose
        /// delegate silently drops the call.
        /// </summary>
        public void DocumentClose([In()] long lDocumentName)
        {
            if ((this.m_DocumentCloseDelegate != null))
            {
                this.m_DocumentCloseDelegate(lDocumentName);
            }
        }
        
        /// <summary>
        /// Forwards both 64-bit values in their original order. A helper registered for any other
        /// event does nothing here.
        /// </summary>
        public void DocumentSaveAs([In()] long lOldDocument, [In()] long lNewDocument)
        {
            if ((this.m_DocumentSaveAsDelegate != null))
            {
                this.m_DocumentSaveAsDelegate(lOldDocument, lNewDocument);
            }
        }
        
        /// <summary>
        /// The VARIANT arrives marshalled as a struct by reference, and pDeletedItemsKeys is handed to the
        /// delegate by ref. Any value the handler assigns is therefore visible in pDeletedItemsKeys when this
        /// method returns.
        /// </summary>
        public void RADNotifyDelete([In()] [MarshalAs(UnmanagedType.Struct)] ref object pDeletedItemsKeys, [In()] int lKeyCount, [In()] long lDocumentPtr)
        {
            if ((this.m_RADNotifyDeleteDelegate != null))
            {
                this.m_RADNotifyDeleteDelegate(ref pDeletedItemsKeys, lKeyCount, lDocumentPtr);
            }
        }
        
        /// <summary>
        /// The string arrives as a BSTR that interop has already converted to a managed string. It
        /// is forwarded unchanged with the 64-bit value.
        /// </summary>
        public void SheetDelete([In()] [MarshalAs(UnmanagedType.BStr)] string sheetKey, [In()] long lDocumentPtr)
        {
            if ((this.m_SheetDeleteDelegate != null))
            {
                this.m_SheetDeleteDelegate(sheetKey, lDocumentPtr);
            }
        }
        
        /// <summary>
        /// Internal, so only code in this assembly creates helpers. The provider assigns the cookie
        /// and one delegate right after construction.
        /// </summary>
        internal _IBridgeNetPrivateEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_ExitInstanceDelegate = null;
            this.m_DocumentCloseDelegate = null;
            this.m_DocumentSaveAsDelegate = null;
            this.m_RADNotifyDeleteDelegate = null;
            this.m_SheetDeleteDelegate = null;
        }
    }
    
    internal sealed partial class _IBridgeNetPrivateEvents_EventProvider : _IBridgeNetPrivateEvents_Event, System.IDisposable
    {
        
        /// <summary>
        /// Held weakly so that the provider does not keep the COM source alive. Init reads Target
        /// once, when it first fetches the connection point.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        
        /// <summary>
        /// Holds every live helper for all five events together. It is null before the first
        /// subscription and is reset to null when the last one is removed, so its count measures
        /// subscriptions of any kind.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// A null value here means no connection currently exists. The add accessors use it as the
        /// signal to run Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Fetches the connection point for the outgoing interface identified by the fixed
        /// interface ID and starts an empty helper list. It runs only under the provider's lock,
        /// called from the add accessors.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
            System.Guid interfaceId;
            
            interfaceId = new System.Guid(0x8B0FDAD3, 0x2BE1, 0x4754, 0x8C, 0x3A, 0x11, 0x26, 0x07, 0x35, 0x07, 0x4A);
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(this.m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref interfaceId, out connectionPoint);
            this.m_ConnectionPoint = connectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Subscribes one delegate. Subscribing the same delegate twice creates two helpers with
        /// two cookies, so the handler then runs twice per callback, and two removals are needed to
        /// detach it fully.
        /// </summary>
        public event _IBridgeNetPrivateEvents_ExitInstanceEventHandler ExitInstance
        {
            add
        {
            _IBridgeNetPrivateEvents_SinkHelper sinkHelper;
            int cookie;
            bool lockTaken = false;
            
            try
            {
                // Passing lockTaken by ref lets the finally block know whether the lock was really
                // acquired, so Exit is never called on a lock this thread does not hold.
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                sinkHelper = new _IBridgeNetPrivateEvents_SinkHelper();
                cookie = 0;
                // Advise runs before the helper is stored. If Advise throws, the helper is never
                // added to the list and the list is unchanged.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_ExitInstanceDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                if ((lockTaken == true))
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
            // Unsubscribes the first helper whose ExitInstance delegate equals value. If no helper
            // matches, or nothing is subscribed, the call does nothing.
            remove
        {
            int count;
            int index;
            _IBridgeNetPrivateEvents_SinkHelper sinkHelper;
            bool lockTaken = false;
            
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // A null list means nothing is subscribed, either because no add ever ran or
                // because the last subscription was removed.
                if ((this.m_aEventSinkHelpers != null))
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            sinkHelper = ((_IBridgeNetPrivateEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Delegate equality compares the target and the method, so an
                            // equivalent delegate built separately from the same instance method
                            // still matches.
                            if (((sinkHelper.m_ExitInstanceDelegate != null) 
                                            && sinkHelper.m_ExitInstanceDelegate.Equals(value)))
                            {
                                // The helper leaves the list before it is unadvised. Leaving the
                                // loop right after the removal keeps the shifted indices from
                                // being read.
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // count was taken before RemoveAt, so a value of 1 or less means
                                // the list is now empty. For example, with two subscribers the
                                // first removal sees count 2 and stays connected. The second
                                // removal sees count 1, releases the connection point and nulls
                                // both fields, so the next add calls Init again.
                                if ((count <= 1))
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // Only the first match is removed. Duplicate subscriptions of the
                                // same delegate stay connected.
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                if ((lockTaken == true))
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        }
        
        /// <summary>
        /// Follows the same pattern as the ExitInstance add accessor but fills only m_DocumentCloseDelegate. The
        /// new helper still receives every other callback and ignores them.
        /// </summary>
        public event _IBridgeNetPrivateEvents_DocumentCloseEventHandler DocumentClose
        {
            add
        {
            _IBridgeNetPrivateEvents_SinkHelper sinkHelper;
            int cookie;
            bool lockTaken = false;
            
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                sinkHelper = new _IBridgeNetPrivateEvents_SinkHelper();
                cookie = 0;
                // Each subscription gets its own cookie, so Unadvise can later remove exactly one
                // helper.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_DocumentCloseDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                if ((lockTaken == true))
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
            // Matches only on m_DocumentCloseDelegate. Helpers subscribed for other events never match
            // here, even while they share the list.
            remove
        {
            int count;
            int index;
            _IBridgeNetPrivateEvents_SinkHelper sinkHelper;
            bool lockTaken = false;
            
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_aEventSinkHelpers != null))
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            sinkHelper = ((_IBridgeNetPrivateEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_DocumentCloseDelegate != null) 
                                            && sinkHelper.m_DocumentCloseDelegate.Equals(value)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // Uses the cookie saved when this helper was advised.
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // The list is shared by all five events. The connection point is
                                // released here only if this DocumentClose handler was the last
                                // subscription of any kind, not merely the last DocumentClose
                                // handler.
                                if ((count <= 1))
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                if ((lockTaken == true))
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        }
        
        /// <summary>
        /// Stores the handler in a fresh helper's m_DocumentSaveAsDelegate and advises it on the
        /// shared connection point, initializing that connection first if it is null.
        /// </summary>
        public event _IBridgeNetPrivateEvents_DocumentSaveAsEventHandler DocumentSaveAs
        {
            add
        {
            _IBridgeNetPrivateEvents_SinkHelper sinkHelper;
            int cookie;
            bool lockTaken = false;
            
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                sinkHelper = new _IBridgeNetPrivateEvents_SinkHelper();
                cookie = 0;
                // If Init has just run, this is the first Advise on the new connection point.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_DocumentSaveAsDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                if ((lockTaken == true))
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
            // Finds the first helper whose DocumentSaveAs delegate equals value, then removes and
            // unadvises it. It disconnects fully only when that helper was the last in the shared
            // list.
            remove
        {
            int count;
            int index;
            _IBridgeNetPrivateEvents_SinkHelper sinkHelper;
            bool lockTaken = false;
            
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_aEventSinkHelpers != null))
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            sinkHelper = ((_IBridgeNetPrivateEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_DocumentSaveAsDelegate != null) 
                                            && sinkHelper.m_DocumentSaveAsDelegate.Equals(value)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // For example, one DocumentSaveAs handler and one SheetDelete
                                // handler give a count of 2, so removing the save handler leaves
                                // the connection open for the sheet handler.
                                if ((count <= 1))
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                if ((lockTaken == true))
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        }
        
        /// <summary>
        /// Subscribes a RADNotifyDelete handler. Because the helper forwards the VARIANT by ref,
        /// the handler can read it and reassign it.
        /// </summary>
        public event _IBridgeNetPrivateEvents_RADNotifyDeleteEventHandler RADNotifyDelete
        {
            add
        {
            _IBridgeNetPrivateEvents_SinkHelper sinkHelper;
            int cookie;
            bool lockTaken = false;
            
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                sinkHelper = new _IBridgeNetPrivateEvents_SinkHelper();
                cookie = 0;
                // Advise can throw if the source refuses the sink. The lock is still released by
                // the finally block.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_RADNotifyDeleteDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                if ((lockTaken == true))
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
            // Removes one RADNotifyDelete subscription, matched by delegate equality. The caller must
            // pass a delegate equal to the one it added.
            remove
        {
            int count;
            int index;
            _IBridgeNetPrivateEvents_SinkHelper sinkHelper;
            bool lockTaken = false;
            
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_aEventSinkHelpers != null))
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            sinkHelper = ((_IBridgeNetPrivateEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_RADNotifyDeleteDelegate != null) 
                                            && sinkHelper.m_RADNotifyDeleteDelegate.Equals(value)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((count <= 1))
                                {
                                    // ReleaseComObject drops this wrapper's reference to the
                                    // connection point. The field is then nulled so it is never
                                    // used after release.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                if ((lockTaken == true))
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        }
        
        /// <summary>
        /// Subscribes a SheetDelete handler using the same lazy connect, advise and record sequence
        /// as the other add accessors.
        /// </summary>
        public event _IBridgeNetPrivateEvents_SheetDeleteEventHandler SheetDelete
        {
            add
        {
            _IBridgeNetPrivateEvents_SinkHelper sinkHelper;
            int cookie;
            bool lockTaken = false;
            
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                sinkHelper = new _IBridgeNetPrivateEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_SheetDeleteDelegate = value;
                // The helper is recorded so that a later remove can find its cookie.
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                if ((lockTaken == true))
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
            // Removes the first SheetDelete helper equal to value and, if it was the last subscription
            // overall, tears down the connection.
            remove
        {
            int count;
            int index;
            _IBridgeNetPrivateEvents_SinkHelper sinkHelper;
            bool lockTaken = false;
            
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_aEventSinkHelpers != null))
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            sinkHelper = ((_IBridgeNetPrivateEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_SheetDeleteDelegate != null) 
                                            && sinkHelper.m_SheetDeleteDelegate.Equals(value)))
                            {
                                    // Removal happens under the same lock as the add accessors, so the
                                // list and the connection point stay consistent across threads.
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((count <= 1))
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                if ((lockTaken == true))
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        }
        
        /// <summary>
        /// The argument must implement IConnectionPointContainer, or the cast throws
        /// InvalidCastException here. The weak reference is created without resurrection tracking.
        /// </summary>
        public _IBridgeNetPrivateEvents_EventProvider(object connectionPointContainer)
        {
            this.m_wkConnectionPointContainer = new System.WeakReference(((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(connectionPointContainer)), false);
        }
        
        /// <summary>
        /// Runs the class's finalizer logic directly, then calls SuppressFinalize so the garbage
        /// collector does not run it a second time.
        /// </summary>
        public void Dispose()
        {
            this.ReleaseConnection();
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    /// A dispatch-only, non-extensible outgoing interface. Its members are called through COM
    /// interop by dispatch, and no managed bodies are run.
    /// </summary>
    [Guid("39746B40-B30E-470C-BD56-A6191E94CC40")]
    [TypeLibType((TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible))]
    [ComImport()]
    public interface IJComBridgePrivateEvents
    {
        
        /// <summary>
        /// Takes no arguments and returns nothing, so a receiver learns only that the call
        /// happened.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ExitInstance();
        
        /// <summary>
        /// Receives a single 64-bit value from the source.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DocumentClose([In()] long lDocumentName);
        
        /// <summary>
        /// Receives two 64-bit values, which arrive in the order declared here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DocumentSaveAs([In()] long lOldDocument, [In()] long lNewDocumenet);
        
        /// <summary>
        /// The first argument is a VARIANT passed by reference, followed by a 32-bit count and a
        /// 64-bit value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RADNotifyDelete([In()] [MarshalAs(UnmanagedType.Struct)] ref object pDeletedItemsKey, [In()] int lKeyCount, [In()] long lDocumentPtr);
        
        /// <summary>
        /// The string is marshalled as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SheetDelete([In()] [MarshalAs(UnmanagedType.BStr)] string sheetKey, [In()] long lDocumentPtr);
    }
    
    /// <summary>
    /// A dual interface, so it can be called through a vtable or by dispatch ID.
    /// RADNetAutoBridgeClass implements it with the same dispatch IDs.
    /// </summary>
    [Guid("1ADDE719-BDD9-40FC-8BD3-F161EBD67B3D")]
    [TypeLibType((TypeLibTypeFlags.FDispatchable | 
            (TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)))]
    [ComImport()]
    public interface IRADNetAutoBridge
    {

        /// <summary>
        /// Eight arguments are passed in order. Strings go as BSTRs, and the bool goes with the
        /// default COM interface marshalling, which is VARIANT_BOOL. The result comes back as an
        /// IDispatch object.
        /// </summary>
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object GetInProcRADApplication([In()] [MarshalAs(UnmanagedType.BStr)] string AppName, [In()] [MarshalAs(UnmanagedType.BStr)] string AppResourceName, [In()] [MarshalAs(UnmanagedType.BStr)] string AppPath, [In()] [MarshalAs(UnmanagedType.BStr)] string AppStartUpDllClsid, [In()] [MarshalAs(UnmanagedType.BStr)] string AppDispatchObjectClsid, [In()] int FrameType, [In()] bool Embedded, [In()] [MarshalAs(UnmanagedType.BStr)] string AppEnvironmentName);
        
        /// <summary>
        /// Takes no arguments and returns an IDispatch object.
        /// </summary>
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object GetInProcDefaultApplication();
        
        /// <summary>
        /// Takes an IDispatch object that the caller supplies.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ExitRADApplication([In()] [MarshalAs(UnmanagedType.IDispatch)] object pRadApplication);
        
        /// <summary>
        /// Returns a 32-bit value computed from the IDispatch object passed in.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetRadType([MarshalAs(UnmanagedType.IDispatch)] object RADComObject);
        
        /// <summary>
        /// Takes one IDispatch object and returns another.
        /// </summary>
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object GetRADApplication([In()] [MarshalAs(UnmanagedType.IDispatch)] object pWrapperApplication);
        
        /// <summary>
        /// Takes no arguments and returns nothing.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetBridgeOnDraft();
        
        /// <summary>
        /// Returns four values through out parameters. The string comes back as a BSTR that interop
        /// converts and frees, the bool as a COM boolean, and the document as IDispatch.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetUniqueKey([In()] [MarshalAs(UnmanagedType.IDispatch)] object RADObject, [MarshalAs(UnmanagedType.BStr)] out string UniqueKey, out bool bMembassy, out int DocumentStorage, [MarshalAs(UnmanagedType.IDispatch)] out object RADDocument);
        
        /// <summary>
        /// The argument and the result are both marshalled as IDispatch.
        /// </summary>
        [DispId(9)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object GetTopSheet([MarshalAs(UnmanagedType.IDispatch)] object pObject);
        
        /// <summary>
        /// Returns a 32-bit int even though the name says Long, which fits COM, where long is 32
        /// bits.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetDocumentStorageAsLong([In()] [MarshalAs(UnmanagedType.IDispatch)] object pDocument);
        
        /// <summary>
        /// Takes no arguments.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void LockDraft();
        
        /// <summary>
        /// Takes no arguments.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void UnlockDraft();
        
        /// <summary>
        /// A 32-bit key and an IDispatch object go in, and an IDispatch object comes back.
        /// </summary>
        [DispId(13)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object GetObjectFromKey([In()] int objectKey, [In()] [MarshalAs(UnmanagedType.IDispatch)] object pDocument);
        
        /// <summary>
        /// Takes no arguments and returns nothing.
        /// </summary>
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DetachRADApplication();
        
        /// <summary>
        /// Like GetUniqueKey, but it returns a second BSTR and an int type through out parameters
        /// instead of the bool.
        /// </summary>
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetAttributeUniqueKey([In()] [MarshalAs(UnmanagedType.IDispatch)] object RADObject, [MarshalAs(UnmanagedType.BStr)] out string UniqueKey, [MarshalAs(UnmanagedType.BStr)] out string parentUniqueKey, out int DocumentStorage, [MarshalAs(UnmanagedType.IDispatch)] out object RADDocument, out int RadType);
    }
    
    /// <summary>
    /// The COM coclass. Creating it with new activates the COM class identified by its Guid
    /// attribute. The source-interface string is double-NUL terminated, as ComSourceInterfaces
    /// requires for the list of outgoing interfaces.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("16A4F6DD-BFF6-4EB8-A628-B6C2F2D210BC")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("Valnovex.RAD2D.Interop.RADNetBridge._IBridgeNetPrivateEvents\0\0")]
    [ComImport()]
    public class RADNetAutoBridgeClass : IRADNetAutoBridge, RADNetAutoBridge, _IBridgeNetPrivateEvents_Event
    {

        /// <summary>
        /// Every member is extern. Each call goes through the runtime's COM interop to the member
        /// with the same dispatch ID on the COM object.
        /// </summary>
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern object GetInProcRADApplication([In()] [MarshalAs(UnmanagedType.BStr)] string AppName, [In()] [MarshalAs(UnmanagedType.BStr)] string AppResourceName, [In()] [MarshalAs(UnmanagedType.BStr)] string AppPath, [In()] [MarshalAs(UnmanagedType.BStr)] string AppStartUpDllClsid, [In()] [MarshalAs(UnmanagedType.BStr)] string AppDispatchObjectClsid, [In()] int FrameType, [In()] bool Embedded, [In()] [MarshalAs(UnmanagedType.BStr)] string AppEnvironmentName);
        
        /// <summary>
        /// Takes no arguments, and the result is marshalled back as IDispatch.
        /// </summary>
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern object GetInProcDefaultApplication();
        
        /// <summary>
        /// Passes the given object as IDispatch and returns nothing.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ExitRADApplication([In()] [MarshalAs(UnmanagedType.IDispatch)] object pRadApplication);
        
        /// <summary>
        /// The argument is marshalled as IDispatch, and the 32-bit result is returned directly.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetRadType([MarshalAs(UnmanagedType.IDispatch)] object RADComObject);
        
        /// <summary>
        /// The object passed in and the one returned are both marshalled as IDispatch.
        /// </summary>
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern object GetRADApplication([In()] [MarshalAs(UnmanagedType.IDispatch)] object pWrapperApplication);
        
        /// <summary>
        /// Takes no arguments and returns nothing.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetBridgeOnDraft();
        
        /// <summary>
        /// The out parameters are filled only when the COM call succeeds. A failing HRESULT
        /// surfaces as an exception.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetUniqueKey([In()] [MarshalAs(UnmanagedType.IDispatch)] object RADObject, [MarshalAs(UnmanagedType.BStr)] out string UniqueKey, out bool bMembassy, out int DocumentStorage, [MarshalAs(UnmanagedType.IDispatch)] out object RADDocument);
        
        /// <summary>
        /// The argument and the result are both marshalled as IDispatch.
        /// </summary>
        [DispId(9)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern object GetTopSheet([MarshalAs(UnmanagedType.IDispatch)] object pObject);
        
        /// <summary>
        /// Returns a 32-bit int, as in IRADNetAutoBridge.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetDocumentStorageAsLong([In()] [MarshalAs(UnmanagedType.IDispatch)] object pDocument);
        
        /// <summary>
        /// Takes no arguments and returns nothing.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void LockDraft();
        
        /// <summary>
        /// Takes no arguments and returns nothing.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void UnlockDraft();
        
        /// <summary>
        /// The int key and the document object are passed in that order.
        /// </summary>
        [DispId(13)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern object GetObjectFromKey([In()] int objectKey, [In()] [MarshalAs(UnmanagedType.IDispatch)] object pDocument);
        
        /// <summary>
        /// Takes no arguments and returns nothing.
        /// </summary>
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DetachRADApplication();
        
        /// <summary>
        /// Returns five values through out parameters, including two BSTR keys and a 32-bit type
        /// value.
        /// </summary>
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetAttributeUniqueKey([In()] [MarshalAs(UnmanagedType.IDispatch)] object RADObject, [MarshalAs(UnmanagedType.BStr)] out string UniqueKey, [MarshalAs(UnmanagedType.BStr)] out string parentUniqueKey, out int DocumentStorage, [MarshalAs(UnmanagedType.IDispatch)] out object RADDocument, out int RadType);

        /// <summary>
        /// The events of _IBridgeNetPrivateEvents_Event, also forwarded to the COM object.
        /// </summary>
        [method: MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern event _IBridgeNetPrivateEvents_ExitInstanceEventHandler ExitInstance;

        [method: MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern event _IBridgeNetPrivateEvents_DocumentCloseEventHandler DocumentClose;

        [method: MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern event _IBridgeNetPrivateEvents_DocumentSaveAsEventHandler DocumentSaveAs;

        [method: MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern event _IBridgeNetPrivateEvents_RADNotifyDeleteEventHandler RADNotifyDelete;

        [method: MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern event _IBridgeNetPrivateEvents_SheetDeleteEventHandler SheetDelete;
    }
}
