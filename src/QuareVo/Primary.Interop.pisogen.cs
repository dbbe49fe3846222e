/*
 * Declares managed bindings for COM components: a creatable class and dual interface with four
 * logon and usage calls, a creatable class with indexed queries and three events, a second sink
 * and provider pair for two more events, and enums of numeric codes. Events reach managed handlers
 * through event providers and sink helpers. When the first handler is added, a provider looks up a
 * connection point on the COM object. Each added handler then gets its own sink helper, which is
 * advised on that point and tagged with the returned cookie. Callbacks from the COM source go to
 * the helper's delegate, and removing the handler unadvises that helper's cookie.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace QuareVo
{
    /// <summary>
    /// The COM source calls back into this class. Each provider add creates a fresh helper and sets
    /// just one of its delegate fields, so a helper answers only the callback for the event it was
    /// added for.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IIDFTransEvents_SinkHelper : _IIDFTransEvents
    {
        /// <summary>
        /// Set by the provider's Header add. The provider's Header remove finds this helper by
        /// comparing this field with the removed delegate through Equals.
        /// </summary>
        public _IIDFTransEvents_HeaderEventHandler m_HeaderDelegate;

        public _IIDFTransEvents_ComponentEventHandler m_ComponentDelegate;

        public _IIDFTransEvents_TrailerEventHandler m_TrailerDelegate;

        /// <summary>
        /// Holds the cookie returned by Advise for this helper, and remove passes it to Unadvise.
        /// It is 0 until the provider stores the real value.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// The handler's delegate declares pVal as out, so the handler must assign it. The value it
        /// writes goes back to the engine through the ref parameter. With no handler attached, pVal is
        /// returned unchanged.
        /// </summary>
        public void Header(ref int ppprops, ref int pVal)
        {
            if (this.m_HeaderDelegate != null)
            {
                this.m_HeaderDelegate(ref ppprops, out pVal);
                return;
            }
        }

        /// <summary>
        /// Forwards in the same way as Header, but passes two ref values the handler may change and
        /// a pVal it must assign. With no delegate, all three come back to the caller as they went
        /// in.
        /// </summary>
        public void Component(ref int pcprops, ref int pnprops, ref int pVal)
        {
            if (this.m_ComponentDelegate != null)
            {
                this.m_ComponentDelegate(ref pcprops, ref pnprops, out pVal);
                return;
            }
        }

        /// <summary>
        /// Same shape as Component, dispatched to the trailer delegate. A helper created for
        /// another event has this field null and leaves the values untouched.
        /// </summary>
        public void Trailer(ref int pcprops, ref int pnprops, ref int pVal)
        {
            if (this.m_TrailerDelegate != null)
            {
                this.m_TrailerDelegate(ref pcprops, ref pnprops, out pVal);
                return;
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly, such as the event providers, creates helpers.
        /// Every field starts empty until the provider fills the cookie and one delegate.
        /// </summary>
        internal _IIDFTransEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_HeaderDelegate = null;
            this.m_ComponentDelegate = null;
            this.m_TrailerDelegate = null;
        }
    }

    /// <summary>
    /// A creatable COM class whose extern members have no managed body. Each call goes to the COM
    /// object the runtime creates for the class GUID, with the same four dispatch IDs as
    /// ICountingDongle.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("772B7334-92F0-41A6-B1E5-F5FB49C9AA27")]
    public class CountingDongleClass : ICountingDongle, CountingDongle
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern int Logon([In] int lAppID, [In] int lPassword1, [In] int lPassword2);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern int Logoff();

        /// <summary>
        /// The pipeline reference is marshalled as a BSTR by reference and marked In, so it is sent
        /// toward the COM side, and the call returns an int result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern int IncrementUsage([MarshalAs(UnmanagedType.BStr), In] ref string bstrPipelineReference);

        /// <summary>
        /// Takes the same kind of pipeline reference as IncrementUsage and writes a count into
        /// pCount in addition to the int return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern int ReportUsage([MarshalAs(UnmanagedType.BStr), In] ref string bstrPipelineReference, out int pCount);
    }

    /// <summary>
    /// A dual interface, reachable both through its vtable and through IDispatch with dispatch IDs
    /// 1 to 4. CountingDongleClass uses the same IDs, so member order and IDs must stay in step
    /// with the COM type.
    /// </summary>
    [ComImport]
    [Guid("0F2CF43C-92D5-448D-B19E-5E447968D01C")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface ICountingDongle
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        int Logon([In] int lAppID, [In] int lPassword1, [In] int lPassword2);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        int Logoff();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        int IncrementUsage([MarshalAs(UnmanagedType.BStr), In] ref string bstrPipelineReference);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        int ReportUsage([MarshalAs(UnmanagedType.BStr), In] ref string bstrPipelineReference, out int pCount);
    }

    /// <summary>
    /// A creatable COM class. Its ComSourceInterfaces string lists one source interface, ended by
    /// the double null. Dispatch IDs on its methods run from 2 through 30, and most queries take an
    /// lIndex and return data through ref int parameters.
    /// </summary>
    [ComImport]
    [Guid("D39C884E-2DC7-454F-9E8E-477CDD85F204")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComSourceInterfaces("QuareVo._IIDFTransEvents\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    public class IDFTransClass : IIDFTrans, IDFTrans, _IIDFTransEvents_Event
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern int Execute();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern int GetComponentProperties(int lIndex, ref int pComponent);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void GetNetworkData(int lIndex, ref int pNetwork);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void GetStraightProperties(int lIndex, ref int pStraight);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern void GetNode(int lIndex, ref int pNode);

        /// <summary>
        /// Has the same signature as GetNode. GetComponentCoordinatesAsInt and FindCptAtIntPosition
        /// likewise mirror their counterparts, so callers pick the variant by name alone.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern void GetNodeAsInt(int lIndex, ref int pNode);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern void GetDirectionAsVec3d(int lIndex, ref int pDirAB, ref int pDirBA);

        /// <summary>
        /// Unlike IncrementUsage, bstrDir carries no In attribute, so as a ref BSTR it is
        /// marshalled in both directions and can come back changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern void GetDirectionAsString([MarshalAs(UnmanagedType.BStr)] ref string bstrDir, int lMode, ref int pDir);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern void GetComponentCoordinates(int lIndex, ref int pNodeA, ref int pNodeB);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern void GetComponentCoordinatesAsInt(int lIndex, ref int pNodeA, ref int pNodeB);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        public virtual extern int GetComponentType(int lIndex);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        public virtual extern int GetComponentBore(int lIndex);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        public virtual extern void GetBendRadius(int lIndex, ref int pBend);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        public virtual extern void GetPipelineStatistics(ref int pStats);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        public virtual extern void GetIntersectionData(ref int pComponent, ref int pIntersect);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        public virtual extern int GetMaterialProperties(int lIndex, ref int pMaterial);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(18)]
        public virtual extern int GetOriginalSequenceId(int lIndex);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(19)]
        public virtual extern int GetIdftransSequenceId(int lIndex);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        public virtual extern int GetAssociatedCptId(int lIndex);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(21)]
        public virtual extern int GetTapOffId(int lIndex);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(22)]
        public virtual extern int GetTapComponentIndex(int lIndex);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(23)]
        public virtual extern int GetTapCount(int lIndex);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(24)]
        public virtual extern int GetIsogenSequenceId(int lIndex);

        /// <summary>
        /// The only query that takes two indices: lIndex and lTapIndex are both plain inputs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(25)]
        public virtual extern int GetTapByNumber(int lIndex, int lTapIndex);

        /// <summary>
        /// Here lIndex is passed by reference, unlike the other members, where it is an input
        /// value, so the COM side can write an index back to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(26)]
        public virtual extern int FindCptAtPosition(int lType, ref int pNode, int lMode, ref int lIndex);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(27)]
        public virtual extern int FindCptAtIntPosition(int lType, ref int pNode, int lMode, ref int lIndex);

        /// <summary>
        /// The error text comes back through a ref BSTR with no In attribute, marshalled both ways
        /// like bstrDir.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(28)]
        public virtual extern void GetErrorString([MarshalAs(UnmanagedType.BStr)] ref string bstrError);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(29)]
        public virtual extern void GetErrorData(ref int pError);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(30)]
        public virtual extern void TransferGeneralSettings(ref int pSettings);

        /// <summary>
        /// The three events have no managed body in this class, so adding or removing a handler is
        /// not done by code written here.
        /// </summary>
        public virtual extern event _IIDFTransEvents_HeaderEventHandler Header;

        public virtual extern event _IIDFTransEvents_ComponentEventHandler Component;

        public virtual extern event _IIDFTransEvents_TrailerEventHandler Trailer;
    }

    /// <summary>
    /// Works like the IDFTrans sink helper, but its two callbacks each carry only pVal, which the
    /// handler must assign.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IPersonalIsogen2Events_SinkHelper : _IPersonalIsogen2Events
    {
        public _IPersonalIsogen2Events_PostIDFGENEventHandler m_PostIDFGENDelegate;

        public _IPersonalIsogen2Events_PostISOGENEventHandler m_PostISOGENDelegate;

        public int m_dwCookie;

        /// <summary>
        /// The handler must assign pVal through its out parameter; that value is returned to the
        /// engine. With no handler attached, pVal passes back unchanged.
        /// </summary>
        public void PostIDFGEN(ref int pVal)
        {
            if (this.m_PostIDFGENDelegate != null)
            {
                this.m_PostIDFGENDelegate(out pVal);
                return;
            }
        }

        /// <summary>
        /// Forwards to the PostISOGEN delegate when one is set. With none, pVal returns unchanged.
        /// </summary>
        public void PostISOGEN(ref int pVal)
        {
            if (this.m_PostISOGENDelegate != null)
            {
                this.m_PostISOGENDelegate(out pVal);
                return;
            }
        }

        /// <summary>
        /// Internal like the other helper. The cookie stays 0 until the provider stores the value
        /// from Advise.
        /// </summary>
        internal _IPersonalIsogen2Events_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_PostIDFGENDelegate = null;
            this.m_PostISOGENDelegate = null;
        }
    }

    internal sealed partial class _IIDFTransEvents_EventProvider : _IIDFTransEvents_Event, IDisposable
    {
        /// <summary>
        /// Set once by the constructor and never cleared. It is kept even after the connection
        /// point is released, so a later add can run Init again.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Holds the sink helpers for all three events in one list. It is null before the first add
        /// and again after the last helper is removed.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// A null value means no connection point is held, and each add checks this to decide
        /// whether Init must run first.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point, then starts a new empty list. If FindConnectionPoint
        /// throws, m_ConnectionPoint stays null, so the next add tries Init again.
        /// </summary>
        private void Init()
        {
            IConnectionPoint ppCP = null;
            // These sixteen bytes form the interface ID passed to FindConnectionPoint to pick
            // which connection point the container returns.
            Guid riid = new Guid(new byte[]
            {
              134,
              122,
              65,
              155,
              223,
              236,
              198,
              72,
              139,
              149,
              152,
              208,
              42,
              45,
              182,
              118
        });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out ppCP);
            this.m_ConnectionPoint = ppCP;
            this.m_aEventSinkHelpers = new ArrayList();
        }
        public event _IIDFTransEvents_HeaderEventHandler Header
        {
        add
        {
            // Locking on the provider instance serialises adds and removes for all three events,
            // which share the connection point and the list.
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _IIDFTransEvents_SinkHelper iIDFTransEvents_SinkHelper = new _IIDFTransEvents_SinkHelper();
                int pdwCookie = 0;
                // The helper is advised before its delegate is set, so a callback arriving in
                // between finds a null delegate and returns its values unchanged. If Advise
                // throws, the finally releases the lock and nothing is added to the list.
                this.m_ConnectionPoint.Advise(iIDFTransEvents_SinkHelper, out pdwCookie);
                iIDFTransEvents_SinkHelper.m_dwCookie = pdwCookie;
                iIDFTransEvents_SinkHelper.m_HeaderDelegate = value;
                this.m_aEventSinkHelpers.Add(iIDFTransEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        remove
        {
            Monitor.Enter(this);
            try
            {
                // A null list means no handler has been added since the last full release, so a
                // remove in that state does nothing.
                if (this.m_aEventSinkHelpers != null)
                {
                    // Adding the same delegate twice gives two helpers with separate cookies. The
                    // loop stops at the first match, so each remove undoes one add.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _IIDFTransEvents_SinkHelper iIDFTransEvents_SinkHelper = (_IIDFTransEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        // Helpers made for the other two events have this field null and never
                        // match. A null value also matches nothing, so removing null leaves
                        // everything in place.
                        if (iIDFTransEvents_SinkHelper.m_HeaderDelegate != null && iIDFTransEvents_SinkHelper.m_HeaderDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(iIDFTransEvents_SinkHelper.m_dwCookie);
                            // count is the size before RemoveAt, so 1 means the removed helper was
                            // the only one for any event. For example, adding Header and Trailer
                            // once each gives count 2, so removing Header keeps the connection
                            // point for Trailer.
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        }
        /// <summary>
        /// Uses the same add and remove scheme as Header, matching helpers on their component
        /// delegate and sharing the same lock, list and connection point.
        /// </summary>
        public event _IIDFTransEvents_ComponentEventHandler Component
        {
        add
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _IIDFTransEvents_SinkHelper iIDFTransEvents_SinkHelper = new _IIDFTransEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(iIDFTransEvents_SinkHelper, out pdwCookie);
                iIDFTransEvents_SinkHelper.m_dwCookie = pdwCookie;
                iIDFTransEvents_SinkHelper.m_ComponentDelegate = value;
                this.m_aEventSinkHelpers.Add(iIDFTransEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        remove
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _IIDFTransEvents_SinkHelper iIDFTransEvents_SinkHelper = (_IIDFTransEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        if (iIDFTransEvents_SinkHelper.m_ComponentDelegate != null && iIDFTransEvents_SinkHelper.m_ComponentDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(iIDFTransEvents_SinkHelper.m_dwCookie);
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        }
        /// <summary>
        /// Also follows the Header scheme, keyed on the trailer delegate. Its removal can release
        /// the shared connection point only when its helper was the last one in the list.
        /// </summary>
        public event _IIDFTransEvents_TrailerEventHandler Trailer
        {
        add
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _IIDFTransEvents_SinkHelper iIDFTransEvents_SinkHelper = new _IIDFTransEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(iIDFTransEvents_SinkHelper, out pdwCookie);
                iIDFTransEvents_SinkHelper.m_dwCookie = pdwCookie;
                iIDFTransEvents_SinkHelper.m_TrailerDelegate = value;
                this.m_aEventSinkHelpers.Add(iIDFTransEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        remove
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _IIDFTransEvents_SinkHelper iIDFTransEvents_SinkHelper = (_IIDFTransEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        if (iIDFTransEvents_SinkHelper.m_TrailerDelegate != null && iIDFTransEvents_SinkHelper.m_TrailerDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(iIDFTransEvents_SinkHelper.m_dwCookie);
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
            }
        }
        /// <summary>
        /// Casting the COM container to IConnectionPointContainer throws InvalidCastException if
        /// the object does not support that interface.
        /// </summary>
        public _IIDFTransEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }
        /// <summary>
        /// Calls Finalize directly, then suppresses the collector's own call so that work runs only
        /// once.
        /// </summary>
        public void Dispose()
        {
            this.Finalize();
            GC.SuppressFinalize(this);
        }
    }
    internal sealed partial class _IPersonalIsogen2Events_EventProvider : _IPersonalIsogen2Events_Event, IDisposable
    {
        /// <summary>
        /// Uses the same connection point scheme as the IDFTrans provider, with one shared list for
        /// helpers of its two events.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;

        private ArrayList m_aEventSinkHelpers;

        private IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            IConnectionPoint ppCP = null;
            // These bytes form the interface ID for this provider's FindConnectionPoint call.
            Guid riid = new Guid(new byte[]
            {
              237,
              222,
              118,
              185,
              96,
              243,
              158,
              76,
              185,
              184,
              29,
              189,
              106,
              27,
              120,
              170
        });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out ppCP);
            this.m_ConnectionPoint = ppCP;
            this.m_aEventSinkHelpers = new ArrayList();
        }
        /// <summary>
        /// Adding a handler initialises the connection point if needed, then advises a fresh helper
        /// under the instance lock.
        /// </summary>
        public event _IPersonalIsogen2Events_PostIDFGENEventHandler PostIDFGEN
        {
        add
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _IPersonalIsogen2Events_SinkHelper iPersonalIsogen2Events_SinkHelper = new _IPersonalIsogen2Events_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(iPersonalIsogen2Events_SinkHelper, out pdwCookie);
                iPersonalIsogen2Events_SinkHelper.m_dwCookie = pdwCookie;
                iPersonalIsogen2Events_SinkHelper.m_PostIDFGENDelegate = value;
                this.m_aEventSinkHelpers.Add(iPersonalIsogen2Events_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        // Removes the first helper whose PostIDFGEN delegate equals the value. The connection
        // point is released only when that helper was the single entry in the list.
        remove
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _IPersonalIsogen2Events_SinkHelper sinkHelper = (_IPersonalIsogen2Events_SinkHelper)this.m_aEventSinkHelpers[i];
                        if (sinkHelper.m_PostIDFGENDelegate != null && sinkHelper.m_PostIDFGENDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        }
        /// <summary>
        /// Follows the same steps as PostIDFGEN, keyed on the PostISOGEN delegate field instead.
        /// </summary>
        public event _IPersonalIsogen2Events_PostISOGENEventHandler PostISOGEN
        {
        add
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _IPersonalIsogen2Events_SinkHelper iPersonalIsogen2Events_SinkHelper = new _IPersonalIsogen2Events_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(iPersonalIsogen2Events_SinkHelper, out pdwCookie);
                iPersonalIsogen2Events_SinkHelper.m_dwCookie = pdwCookie;
                iPersonalIsogen2Events_SinkHelper.m_PostISOGENDelegate = value;
                this.m_aEventSinkHelpers.Add(iPersonalIsogen2Events_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        remove
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _IPersonalIsogen2Events_SinkHelper sinkHelper = (_IPersonalIsogen2Events_SinkHelper)this.m_aEventSinkHelpers[i];
                        if (sinkHelper.m_PostISOGENDelegate != null && sinkHelper.m_PostISOGENDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
            }
        }
        /// <summary>
        /// The container must support IConnectionPointContainer, or the cast throws.
        /// </summary>
        public _IPersonalIsogen2Events_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }
        /// <summary>
        /// Calls Finalize, then suppresses the collector's later call to it.
        /// </summary>
        public void Dispose()
        {
            this.Finalize();
            GC.SuppressFinalize(this);
        }
    }
    /// <summary>
    /// The values are explicit and not 0-based, so reordering the members does not change them.
    /// </summary>
    public enum BoreUnits
    {
        eBoreUnitsMM = 4,
        eBoreUnitsIN = 8,
        eBoreUnitsUSER = 12
    }
    /// <summary>
    /// SUCCESS is 0 and NOT_FOUND is 200, with the next four following as 201 to 205. READ_MEMORY
    /// is set to 207, so 206 has no member, and WRITE_MEMORY becomes 208.
    /// </summary>
    public enum CountingDongleStatus
    {
        eCountingDongleStatus_SUCCESS,
        eCountingDongleStatus_NOT_FOUND = 200,
        eCountingDongleStatus_INVALID_PASSWORD,
        eCountingDongleStatus_INVALID_PASSWORD_OR_ID,
        eCountingDongleStatus_SET_SOFTID_FAILED,
        eCountingDongleStatus_INVALID_ADDR_OR_SIZE,
        eCountingDongleStatus_UNKNOWN_COMMAND,
        eCountingDongleStatus_READ_MEMORY = 207,
        eCountingDongleStatus_WRITE_MEMORY
    }
    /// <summary>
    /// SET is 1 and SPOOLINGOFF follows as 2. No member is 0, so default(DemoMode) has no name.
    /// </summary>
    public enum DemoMode
    {
        eDemoModeSET = 1,
        eDemoModeSPOOLINGOFF
    }
    /// <summary>
    /// No values are set, so the members count from 0 to 3 in declaration order.
    /// </summary>
    public enum DimensionUnits
    {
        eDimensionUnitsM,
        eDimensionUnitsMM,
        eDimensionUnitsFTIN,
        eDimensionUnitsUSER
    }
    /// <summary>
    /// Isogen, DXF and DGN are 100, 104 and 108. SMARTIGR is 110, the next six members count up
    /// from 111 to USER at 116, and SMARTDGN8 follows at 117.
    /// </summary>
    public enum DrawingFormat
    {
        eDrawingFormatIsogen = 100,
        eDrawingFormatDXF = 104,
        eDrawingFormatDGN = 108,
        eDrawingFormatSMARTIGR = 110,
        eDrawingFormatSMARTDXF,
        eDrawingFormatSMARTDGN,
        eDrawingFormatSMARTDWG,
        eDrawingFormatSMARTPOD,
        eDrawingFormatSMARTSHA,
        eDrawingFormatUSER,
        eDrawingFormatSMARTDGN8
    }
}
