/*
 * Wraps a COM component that supplies timers and window subclassing, for managed callers.
 * IGRCTimerClass, IGRGSubclassClass and IGRISubclassClass are runtime-callable wrappers: their
 * extern members forward through the underscore-prefixed dual interfaces, so the COM object does
 * all the work. Timer ticks arrive through the dispatch-only source interface __IGRCTimer.
 * __IGRCTimer_EventProvider finds the container's connection point, and each handler added gets
 * its own __IGRCTimer_SinkHelper advised on that point, which forwards ThatTime to the handler's
 * delegate. The provider's lock, sink list and connection point are shared state; the connection
 * point is acquired on the first add and released after the last remove.
 */
namespace InteropigrSubClassing412
{
    /// <summary>
    /// Event sink handed to the COM source. With ClassInterfaceType.None no class interface is
    /// generated, so COM sees only __IGRCTimer and calls ThatTime through it. One instance exists
    /// per added handler.
    /// </summary>
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class __IGRCTimer_SinkHelper : global::InteropigrSubClassing412.__IGRCTimer
    {
        /// <summary>
        /// Delegate invoked on each tick. It is set by add_ThatTime after Advise, and
        /// remove_ThatTime compares against it to find this sink.
        /// </summary>
        public global::InteropigrSubClassing412.__IGRCTimer_ThatTimeEventHandler m_ThatTimeDelegate;
        /// <summary>
        /// Connection cookie returned by Advise. Unadvise needs it to cut exactly this sink's
        /// connection, so it must stay paired with the delegate.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Called by the COM source through the dispatch interface. While the delegate is null the
        /// call does nothing, which covers the short gap between Advise and the delegate being
        /// assigned.
        /// </summary>
        public void ThatTime()
        {
            if (m_ThatTimeDelegate != null)
            {
                m_ThatTimeDelegate();
                return;
            }
        }
        /// <summary>
        /// Internal, so only the event provider in this assembly creates sinks; the cookie and
        /// delegate start empty until add_ThatTime fills them.
        /// </summary>
        internal __IGRCTimer_SinkHelper()
        {
            m_dwCookie = 0;
            m_ThatTimeDelegate = null;
        }
    }

    internal sealed partial class __IGRCTimer_EventProvider : global::InteropigrSubClassing412.__IGRCTimer_Event, global::System.IDisposable
    {
        /// <summary>
        /// Weak, so the provider does not keep the COM object alive. Init reads Target only when
        /// the first handler is added.
        /// </summary>
        private global::System.WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Sinks in the order they were added. The list is null until Init runs and again after the
        /// last sink is removed; remove_ThatTime checks for that.
        /// </summary>
        private global::System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means not yet connected or fully released. add_ThatTime uses that test to decide
        /// whether Init must run.
        /// </summary>
        private global::System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Asks the container for the connection point of the source interface named by the GUID
        /// below, then starts a fresh sink list. Both fields are overwritten, so this must only run
        /// while no sinks are advised.
        /// </summary>
        private void Init()
        {
            global::System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
            global::System.Guid eventsGuid = new global::System.Guid((new global::System.Byte[16] { 205, 190, 187, 216, 5, 251, 99, 73, 153, 247, 195, 169, 162, 208, 77, 76 }));
            ((global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref eventsGuid, out connectionPoint);
            m_ConnectionPoint = connectionPoint;
            m_aEventSinkHelpers = new global::System.Collections.ArrayList();
        }
        /// <summary>
        /// Runs under a lock on this, so adds and removes never interleave. Each call makes a new
        /// sink and a new COM connection, even for a handler already added. Adding the same
        /// delegate twice therefore gives two connections and two calls per tick, and each needs
        /// its own remove.
        /// </summary>
        public void add_ThatTime(global::InteropigrSubClassing412.__IGRCTimer_ThatTimeEventHandler handler)
        {
            global::InteropigrSubClassing412.__IGRCTimer_SinkHelper sinkHelper;
            bool lockTaken = false;
            try
            {
                // The ref lockTaken overload lets the finally block release the lock only if it
                // was really acquired, even when an exception is thrown during Enter.
                global::System.Threading.Monitor.Enter(this, ref lockTaken);
                // Lazy set-up: this happens on the first add, and again after the last remove has
                // released the connection point.
                if (m_ConnectionPoint == null) this.Init();
                sinkHelper = new global::InteropigrSubClassing412.__IGRCTimer_SinkHelper();
                int cookie = 0;
                (m_ConnectionPoint).Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_ThatTimeDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                if (lockTaken) global::System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes only the first sink whose delegate equals the handler, and does nothing when no
        /// sink matches or the list is null. Example: add A and B, then remove A: count is 2, so
        /// the connection point stays. Then remove B: count is 1, so the point is released and both
        /// fields are nulled, and the next add calls Init again.
        /// </summary>
        public void remove_ThatTime(global::InteropigrSubClassing412.__IGRCTimer_ThatTimeEventHandler handler)
        {
            bool lockTaken = false;
            try
            {
                global::System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_aEventSinkHelpers != null)
                {
                    // Count is read before any removal, so a value of 1 below means the matched
                    // sink was the only one and the list is now empty.
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        global::InteropigrSubClassing412.__IGRCTimer_SinkHelper sinkHelper = (global::InteropigrSubClassing412.__IGRCTimer_SinkHelper)m_aEventSinkHelpers[index];
                        // Delegate equality compares target and method, so a new delegate built
                        // from the same method and instance still matches.
                        if (sinkHelper.m_ThatTimeDelegate != null && sinkHelper.m_ThatTimeDelegate.Equals(handler))
                        {
                            // The loop breaks right after this removal, so the shifted indices are
                            // never read.
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                // Releases the runtime wrapper's reference to the connection point
                                // once no sink needs it.
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            // Stopping here means one remove call undoes exactly one add call.
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken) global::System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Only the weak reference is stored; the cast fails at once if the object is not an
        /// IConnectionPointContainer. Nothing touches COM until a handler is added.
        /// </summary>
        public __IGRCTimer_EventProvider(object connectionPointContainer)
        {
            m_wkConnectionPointContainer = new global::System.WeakReference((global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)connectionPointContainer, false);
        }
        /// <summary>
        /// The event of __IGRCTimer_Event, carried by add_ThatTime and remove_ThatTime.
        /// </summary>
        event global::InteropigrSubClassing412.__IGRCTimer_ThatTimeEventHandler global::InteropigrSubClassing412.__IGRCTimer_Event.ThatTime
        {
            add { add_ThatTime(value); }
            remove { remove_ThatTime(value); }
        }
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    for (int i = 0; i < m_aEventSinkHelpers.Count; i++)
                    {
                        m_ConnectionPoint.Unadvise(((global::InteropigrSubClassing412.__IGRCTimer_SinkHelper)m_aEventSinkHelpers[i]).m_dwCookie);
                    }
                    global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // No finalizer here: SuppressFinalize only keeps the runtime from looking for one.
            global::System.GC.SuppressFinalize(this);
        }
    }
    /// <summary>
    /// The later members follow eeBaseTimer at offsets 1 and 2.
    /// </summary>
    [global::System.Runtime.InteropServices.Guid("D9053A06-75DA-48E5-AA10-695DF27ECCB9")]
    public enum EErrorTimer
    {
        eeBaseTimer = 13650,
        eeTooManyTimers = 13651,
        eeCantCreateTimer = 13652
    }
    /// <summary>
    /// Values 0, 1 and 2, in the order declared.
    /// </summary>
    [global::System.Runtime.InteropServices.Guid("6C8B6F35-8139-44B6-A384-55215FEF657B")]
    public enum EMsgResponse
    {
        emrConsume = 0,
        emrPostProcess = 1,
        emrPreprocess = 2
    }
    /// <summary>
    /// A ComImport class: creating it creates the COM object named by the Guid. ComSourceInterfaces
    /// takes a list of interface names, each ended by a null character and the whole list ended by
    /// a second one, and names __IGRCTimer as the event source.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.Guid("E9EA2DD8-A444-479D-A627-86CBDC5E8921")]
    [global::System.Runtime.InteropServices.ComSourceInterfaces((("InteropigrSubClassing412.__IGRCTimer\0\0")))]
    public class IGRCTimerClass : global::InteropigrSubClassing412._IGRCTimer, global::InteropigrSubClassing412.IGRCTimer, global::InteropigrSubClassing412.__IGRCTimer_Event
    {
        /// <summary>
        /// Item has get, let and put accessors that share one DISPID, as COM allows for a single
        /// property. InternalCall means the runtime forwards the call to the COM object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1073938434)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public extern virtual object get_Item();
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1073938434)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public extern virtual void let_Item([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref object Item);
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1073938434)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public extern virtual void set_Item([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref object Item);
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1745027073)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public extern virtual int get_Interval();
        /// <summary>
        /// The value is passed by ref with In and Out, so the COM side can write a value back into
        /// the caller's variable.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1745027073)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public extern virtual void set_Interval([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.Out] ref int p0);
        /// <summary>
        /// Marked hidden in the type library, yet still callable from managed code.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610809347)]
        [global::System.Runtime.InteropServices.TypeLibFunc(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        public extern virtual void PulseTimer();
        public extern virtual event global::InteropigrSubClassing412.__IGRCTimer_ThatTimeEventHandler ThatTime;
    }
    /// <summary>
    /// FAppObject and FPreDeclId mark this class in the type library as an application object with
    /// a predeclared instance. Managed code still creates its own instances with new.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FAppObject | global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | global::System.Runtime.InteropServices.TypeLibTypeFlags.FPreDeclId)]
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.Guid("3CAA913D-DB3A-4146-87C8-D7B52B54B7A6")]
    public class IGRGSubclassClass : global::InteropigrSubClassing412._IGRGSubclass, global::InteropigrSubClassing412.IGRGSubclass
    {
        /// <summary>
        /// The handler object goes in by ref as a COM interface, so the COM side may replace the
        /// caller's reference. Window handle and message number are passed as 32-bit ints.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610809345)]
        public extern virtual void AttachMessage([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.Out] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] ref global::InteropigrSubClassing412.IGRISubclass iwp, [global::System.Runtime.InteropServices.In] int hwnd, [global::System.Runtime.InteropServices.In] int iMsg);
        /// <summary>
        /// Takes the same three arguments as AttachMessage, so detaching uses the same handler,
        /// window and message that were attached.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610809346)]
        public extern virtual void DetachMessage([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.Out] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] ref global::InteropigrSubClassing412.IGRISubclass iwp, [global::System.Runtime.InteropServices.In] int hwnd, [global::System.Runtime.InteropServices.In] int iMsg);
        /// <summary>
        /// Returns the int result produced by the window's original procedure for these message
        /// arguments.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610809347)]
        public extern virtual int CallOldWindowProc([global::System.Runtime.InteropServices.In] int hwnd, [global::System.Runtime.InteropServices.In] int iMsg, [global::System.Runtime.InteropServices.In] int wParam, [global::System.Runtime.InteropServices.In] int lParam);
    }
    /// <summary>
    /// Wrapper for the COM class behind IGRISubclass, the interface AttachMessage and DetachMessage
    /// take.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.Guid("041B597F-4EA5-4644-BEBC-C708872F4AD1")]
    public class IGRISubclassClass : global::InteropigrSubClassing412._IGRISubclass, global::InteropigrSubClassing412.IGRISubclass
    {
        /// <summary>
        /// Takes the window, message, wParam and lParam, all as 32-bit ints, and returns an int
        /// result.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610809344)]
        public extern virtual int WindowProc([global::System.Runtime.InteropServices.In] int hwnd, [global::System.Runtime.InteropServices.In] int iMsg, [global::System.Runtime.InteropServices.In] int wParam, [global::System.Runtime.InteropServices.In] int lParam);
    }
    /// <summary>
    /// Dual, non-extensible interface: callers may bind through the vtable or through IDispatch,
    /// and the members are fixed.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [global::System.Runtime.InteropServices.Guid("3B66761F-6E9C-4F36-8CA2-E34CFEDB789D")]
    public interface _IGRCTimer
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1073938434)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        [global::System.Runtime.CompilerServices.SpecialName]
        object get_Item();
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1073938434)]
        [global::System.Runtime.CompilerServices.SpecialName]
        void let_Item([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref object Item);
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1073938434)]
        [global::System.Runtime.CompilerServices.SpecialName]
        void set_Item([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref object Item);
        /// <summary>
        /// Interval's getter and setter share one DISPID, so COM sees them as a single property.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1745027073)]
        [global::System.Runtime.CompilerServices.SpecialName]
        int get_Interval();
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1745027073)]
        [global::System.Runtime.CompilerServices.SpecialName]
        void set_Interval([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.Out] ref int p0);
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610809347)]
        [global::System.Runtime.InteropServices.TypeLibFunc(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        void PulseTimer();
    }
    /// <summary>
    /// Dual interface behind IGRGSubclassClass. Its DISPIDs match the class members, so calls
    /// through either reach the same COM method.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [global::System.Runtime.InteropServices.Guid("8B4FE7D4-EEDC-40CC-9414-04865AC4117C")]
    public interface _IGRGSubclass
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610809345)]
        void AttachMessage([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.Out] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] ref global::InteropigrSubClassing412.IGRISubclass iwp, [global::System.Runtime.InteropServices.In] int hwnd, [global::System.Runtime.InteropServices.In] int iMsg);
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610809346)]
        void DetachMessage([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.Out] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] ref global::InteropigrSubClassing412.IGRISubclass iwp, [global::System.Runtime.InteropServices.In] int hwnd, [global::System.Runtime.InteropServices.In] int iMsg);
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610809347)]
        int CallOldWindowProc([global::System.Runtime.InteropServices.In] int hwnd, [global::System.Runtime.InteropServices.In] int iMsg, [global::System.Runtime.InteropServices.In] int wParam, [global::System.Runtime.InteropServices.In] int lParam);
    }
    /// <summary>
    /// Dual interface with the single WindowProc member, which IGRISubclassClass implements.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [global::System.Runtime.InteropServices.Guid("96E18CCD-71EC-447D-8808-70BE62FDBE36")]
    public interface _IGRISubclass
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610809344)]
        int WindowProc([global::System.Runtime.InteropServices.In] int hwnd, [global::System.Runtime.InteropServices.In] int iMsg, [global::System.Runtime.InteropServices.In] int wParam, [global::System.Runtime.InteropServices.In] int lParam);
    }
    /// <summary>
    /// Dispatch-only source interface: the COM object raises ThatTime through IDispatch using
    /// DISPID 1, and each sink helper implements it.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("D8BBBECD-FB05-4963-99F7-C3A9A2D04D4C")]
    [global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | global::System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface __IGRCTimer
    {
        /// <summary>
        /// PreserveSig keeps the method signature unchanged, with no HRESULT rewriting around the
        /// call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1)]
        void ThatTime();
    }
    /// <summary>
    /// Handler type for ThatTime. Since it is not ComVisible, it is not exported to COM; only the
    /// sink helper crosses the COM boundary.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void __IGRCTimer_ThatTimeEventHandler();
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("3B66761F-6E9C-4F36-8CA2-E34CFEDB789D")]
    [global::System.Runtime.InteropServices.CoClass(typeof(global::InteropigrSubClassing412.IGRCTimerClass))]
    public interface IGRCTimer : global::InteropigrSubClassing412._IGRCTimer, global::InteropigrSubClassing412.__IGRCTimer_Event
    {
    }
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("8B4FE7D4-EEDC-40CC-9414-04865AC4117C")]
    [global::System.Runtime.InteropServices.CoClass(typeof(global::InteropigrSubClassing412.IGRGSubclassClass))]
    public interface IGRGSubclass : global::InteropigrSubClassing412._IGRGSubclass
    {
    }
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("96E18CCD-71EC-447D-8808-70BE62FDBE36")]
    [global::System.Runtime.InteropServices.CoClass(typeof(global::InteropigrSubClassing412.IGRISubclassClass))]
    public interface IGRISubclass : global::InteropigrSubClassing412._IGRISubclass
    {
    }
    [global::System.Runtime.InteropServices.ComVisible(false)]
    [global::System.Runtime.InteropServices.ComEventInterface(typeof(global::InteropigrSubClassing412.__IGRCTimer), typeof(global::InteropigrSubClassing412.__IGRCTimer_EventProvider))]
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public interface __IGRCTimer_Event
    {
        event global::InteropigrSubClassing412.__IGRCTimer_ThatTimeEventHandler ThatTime;
    }
}
