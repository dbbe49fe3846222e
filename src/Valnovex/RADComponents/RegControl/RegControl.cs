/*
 * Declares COM interop types for an ActiveX registry control. A hidden dispatch interface offers
 * key creation, key and branch deletion, and an about box, and igrRegControlClass exposes these as
 * extern members. Those members are dispatched by DispId, and the runtime supplies their bodies. A
 * separate event interface carries ReadyStateChange, which the sink helper passes on to a
 * delegate.
 */
namespace Valnovex.RADComponents.RegControl
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	[ComImport]
	[TypeLibType((short) (TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable))]
	[Guid("63C4E20F-3517-40CA-AC1B-C3B24947565B")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _DRegControl412
	{
		/// <summary>
		/// Calls bind through IDispatch by these DispIds, so they must match the control's type
		/// library.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool DeleteBranch(int hKey, [MarshalAs(UnmanagedType.BStr)] string subkey);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(2)]
		bool DeleteKey(int hKey, [MarshalAs(UnmanagedType.BStr)] string subkey);
		[DispId(3)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool CreateKey(int hKey, [MarshalAs(UnmanagedType.BStr)] string subkey);
		/// <summary>
		/// -552 is the standard about-box DispId.
		/// </summary>
		[DispId(-552)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void AboutBox();
	}

	[ComImport]
	[TypeLibType((short) TypeLibTypeFlags.FDispatchable), Guid("21E648AF-CE3A-4221-81CD-BAAF42428FD9")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _DRegControl412Events
	{
		/// <summary>
		/// -609 is the standard ready-state-change DispId.
		/// </summary>
		[DispId(-609)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void ReadyStateChange();
	}

	[Guid("592D6719-AE24-4151-80D1-CFC971BA0B16"),
	 ClassInterface(ClassInterfaceType.None),
	 ComSourceInterfaces("Valnovex.RADComponents.RegControl._DRegControl412Events\0\0"),
	 TypeLibType((short) (TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl))]
	[ComImport]
	public class igrRegControlClass : _DRegControl412, igrRegControl, _DRegControl412Events_Event
	{
		[DispId(1)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool DeleteBranch(int hKey, [MarshalAs(UnmanagedType.BStr)] string subkey);
		[DispId(2)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool DeleteKey(int hKey, [MarshalAs(UnmanagedType.BStr)] string subkey);
		[DispId(3)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool CreateKey(int hKey, [MarshalAs(UnmanagedType.BStr)] string subkey);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(-552)]
		public virtual extern void AboutBox();
	}

	[ComVisible(false)]
	public delegate void _DRegControl412Events_ReadyStateChangeEventHandler();
	[ClassInterface(ClassInterfaceType.None),
	 TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class _DRegControl412Events_SinkHelper : _DRegControl412Events
	{
		public _DRegControl412Events_ReadyStateChangeEventHandler m_ReadyStateChangeDelegate;
		public int m_dwCookie;

		public void ReadyStateChange()
		{
			// With no handler attached, the event is dropped instead of throwing a
			// NullReferenceException.
			if (this.m_ReadyStateChangeDelegate != null)
			{
				this.m_ReadyStateChangeDelegate();
			}
		}

		/// <summary>
		/// Internal, so only this assembly creates sinks; each one starts with no handler and a
		/// zero cookie.
		/// </summary>
		internal _DRegControl412Events_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_ReadyStateChangeDelegate = null;
		}
	}
}
