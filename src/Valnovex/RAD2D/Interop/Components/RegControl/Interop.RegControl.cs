/*
 * Declares the registry control's COM dispatch interfaces and coclass, so managed code can call
 * its key create and delete methods and its about box by dispatch id. It also provides the sink
 * object that the control calls back on ready-state changes. Calls on igrRegControlClass go out
 * through the _DRegControl412 dispatch ids, while the sink helper implements the events interface
 * and forwards each callback to one managed delegate.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Valnovex.RAD2D.Interop.Components.RegControl
{
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _DRegControl412Events_SinkHelper : _DRegControl412Events
    {
        /// <summary>
        /// Null until a handler is attached; while null, incoming callbacks do nothing.
        /// </summary>
        public _DRegControl412Events_ReadyStateChangeEventHandler m_ReadyStateChangeDelegate;
        /// <summary>
        /// Zero until Advise returns a cookie; Unadvise needs this value to detach this sink.
        /// </summary>
        public int m_dwCookie;
        public void ReadyStateChange()
        {
            if (m_ReadyStateChangeDelegate != null)
            {
                m_ReadyStateChangeDelegate();
                return;
            }
        }
        internal _DRegControl412Events_SinkHelper()
        {
            m_dwCookie = 0;
            m_ReadyStateChangeDelegate = null;
        }
    }
    [ComImport]
    [Guid("63C4E20F-3517-40CA-AC1B-C3B24947565B")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface _DRegControl412
    {
        /// <summary>
        /// Each key method takes a key value and a subkey path passed as a BSTR, and returns a bool
        /// for the caller to check.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool DeleteBranch(int lKey, [MarshalAs(UnmanagedType.BStr)] string subkey);
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool DeleteKey(int lKey, [MarshalAs(UnmanagedType.BStr)] string subkey);
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool CreateKey(int lKey, [MarshalAs(UnmanagedType.BStr)] string subkey);
        /// <summary>
        /// -552 is the standard dispatch id for an about box, so this shows the control's own about
        /// dialog.
        /// </summary>
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AboutBox();
    }
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("21E648AF-CE3A-4221-81CD-BAAF42428FD9")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DRegControl412Events
    {
        /// <summary>
        /// -609 is the standard ready-state-change dispatch id; the control raises it on this
        /// interface and the sink helper receives it.
        /// </summary>
        [DispId(-609)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ReadyStateChange();
    }
    [ComVisible(false)]
    public delegate void _DRegControl412Events_ReadyStateChangeEventHandler();
    [ComImport]
    [Guid("63C4E20F-3517-40CA-AC1B-C3B24947565B")]
    [CoClass(typeof(igrRegControlClass))]
    public interface igrRegControl : _DRegControl412, _DRegControl412Events_Event
    {
    }
    [ComVisible(false)]
    [ComEventInterface(typeof(_DRegControl412Events), typeof(_DRegControl412Events_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _DRegControl412Events_Event
    {
        event _DRegControl412Events_ReadyStateChangeEventHandler ReadyStateChange;
    }
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    [ComSourceInterfaces("Valnovex.RAD2D.Interop.Components.RegControl._DRegControl412Events\0\0")]
    [Guid("592D6719-AE24-4151-80D1-CFC971BA0B16")]
    [ClassInterface(ClassInterfaceType.None)]
    public partial class igrRegControlClass : _DRegControl412, igrRegControl, _DRegControl412Events_Event
    {
        /// <summary>
        /// These extern members carry the same dispatch ids as _DRegControl412, and the runtime
        /// forwards each call to the underlying COM object.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public extern virtual bool DeleteBranch(int lKey, [MarshalAs(UnmanagedType.BStr)] string subkey);
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public extern virtual bool DeleteKey(int lKey, [MarshalAs(UnmanagedType.BStr)] string subkey);
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public extern virtual bool CreateKey(int lKey, [MarshalAs(UnmanagedType.BStr)] string subkey);
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public extern virtual void AboutBox();
        public extern virtual event _DRegControl412Events_ReadyStateChangeEventHandler ReadyStateChange;
    }
}
