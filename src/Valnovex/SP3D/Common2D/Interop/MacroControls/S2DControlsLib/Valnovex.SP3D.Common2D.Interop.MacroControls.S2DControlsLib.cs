/*
 * Forwards events raised by native COM controls to managed delegates: a button with a drop-down, a
 * colour-picker button, a colour-picker combo box and a unit-value button. Each provider holds a
 * weak reference to the native control and finds its connection point lazily, on the first
 * subscription. Every subscription makes its own sink object, which is registered with Advise and
 * keeps the returned cookie. Native calls on a sink run only the delegate that sink was created
 * for. Removing a handler calls Unadvise on its sink, and when the last sink goes the connection
 * point is released so the next subscription finds it again.
 */
namespace Valnovex.SP3D.Common2D.Interop.MacroControls.S2DControlsLib
{
	using System.Runtime.InteropServices;
	using System;
	using System.Threading;
	using System.Collections;
	using System.Runtime.InteropServices.ComTypes;
	
	
	//====================================================================================
	//	_Dsp3dButtonEvents_SinkHelper
	//
	//	This class is the .NET event sink that receives native events through the
	//	native COM IConnectionPoint interface.
	//
	//====================================================================================

	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class _Dsp3dButtonEvents_SinkHelper : _Dsp3dButtonEvents
	{
		/// <summary>
		/// Each sink instance serves one subscription, so at most one of these delegate fields is
		/// set; the rest stay null.
		/// </summary>
		public _Dsp3dButtonEvents_DropdownPressedEventHandler m_DropdownPressedDelegate;

		public _Dsp3dButtonEvents_ClickEventHandler m_ClickDelegate;

		/// <summary>
		/// Cookie returned by IConnectionPoint.Advise; the provider passes it back to Unadvise to
		/// detach exactly this sink.
		/// </summary>
		public int m_dwCookie;

		/// <summary>
		/// Called by the native control through the connection point. The null check matters
		/// because a sink created for Click also receives this call with no DropdownPressed
		/// delegate, and the call must then do nothing.
		/// </summary>
		public void DropdownPressed()
		{
			if (null != m_DropdownPressedDelegate)
			{
				m_DropdownPressedDelegate();
			}
		}

		public void Click()
		{
			if (null != m_ClickDelegate)
			{
				m_ClickDelegate();
			}
		}

		/// <summary>
		/// Internal, so only providers in this assembly create sinks; a new sink has no cookie and
		/// no delegate until the provider assigns them after Advise succeeds.
		/// </summary>
		internal _Dsp3dButtonEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_DropdownPressedDelegate = null;
			m_ClickDelegate = null;
		}
	}

	//====================================================================================
	//	_Dsp3dButtonEvents_EventProvider
	//
	//	This class implements the managed _Dsp3dButtonEvents_Event source interface and adds the
	//  support required to hook/unhook managed event sinks to this event source.
	//  This is the class that the managed user sees as the event source
	//
	//====================================================================================

	internal sealed partial class _Dsp3dButtonEvents_EventProvider : _Dsp3dButtonEvents_Event, IDisposable
	{
		/// <summary>
		/// Weak reference to the native control, so the provider does not keep the control alive;
		/// its Target is read only in Init, at connection time.
		/// </summary>
		private System.WeakReference m_wkConnectionPointContainer;

		/// <summary>
		/// One sink per live subscription, in subscription order. The list is null before the first
		/// add and again after the last remove, and remove methods treat null as nothing to remove.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// Null means not connected; the add methods test this field, not the list, to decide
		/// whether Init must run first.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Always called while holding the lock and only when no connection point is held. It looks
		/// up the connection point for the event interface and starts an empty sink list, so Init
		/// and teardown always move the two fields together.
		/// </summary>
		private void Init()
		{
			IConnectionPoint connectionPoint = null;
			// Interface identifier passed to FindConnectionPoint; it must name the event interface
			// that the sink class implements, or Advise will not deliver calls the sink
			// understands.
			Guid g = new Guid(new byte[16] { 40, 81, 133, 212, 170, 255, 12, 72, 131, 26, 67, 127, 205, 133, 85, 175 });
			((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref g, out connectionPoint);
			m_ConnectionPoint = connectionPoint;
			m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// Subscribes by creating a dedicated sink and advising it. Adding two handlers gives two
		/// sinks with two cookies, and the native control calls each sink, so both handlers run.
		/// Adding the same handler twice also gives two sinks, and it then runs twice per event.
		/// </summary>
		public void add_DropdownPressed(_Dsp3dButtonEvents_DropdownPressedEventHandler handler)
		{
			bool gotLock = false;
			try
			{
				// This overload sets gotLock only once the lock is actually taken, so the finally
				// block never exits a monitor it does not hold.
				Monitor.Enter(this, ref gotLock);
				if (null == m_ConnectionPoint)
				{
					Init();
				}
				int dwCookie_ = 0;
				_Dsp3dButtonEvents_SinkHelper NewSink_ = new _Dsp3dButtonEvents_SinkHelper();
				// Advise comes before the delegate is stored, so an event raised meanwhile reaches
				// a sink whose delegate is still null and is dropped by its null check. If Advise
				// throws, the sink is never added to the list and the lock is still released.
				m_ConnectionPoint.Advise(NewSink_, out dwCookie_);
				NewSink_.m_dwCookie = dwCookie_;
				NewSink_.m_DropdownPressedDelegate = handler;
				m_aEventSinkHelpers.Add(NewSink_);
			}
			finally
			{
				if (gotLock)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Scans the sinks in subscription order, detaches the first one whose DropdownPressed
		/// delegate equals the argument, and stops. A handler added twice therefore needs two
		/// removes. A handler that was never added, or a call made while not connected, changes
		/// nothing.
		/// </summary>
		public void remove_DropdownPressed(_Dsp3dButtonEvents_DropdownPressedEventHandler handler)
		{
			bool gotLock = false;
			try
			{
				Monitor.Enter(this, ref gotLock);
				if (null != m_aEventSinkHelpers)
				{
					// Count is read before any removal. This is correct because the loop breaks
					// right after RemoveAt and never reads an index past the shrunken list.
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						_Dsp3dButtonEvents_SinkHelper sink = (_Dsp3dButtonEvents_SinkHelper)m_aEventSinkHelpers[i];
						// Delegate equality compares target and method, so a freshly built
						// delegate for the same method on the same object matches. Sinks made for
						// Click have a null field here and are skipped.
						if (null != sink.m_DropdownPressedDelegate && true == sink.m_DropdownPressedDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sink.m_dwCookie);
							// Count is the size before removal, so count 1 means the list is now
							// empty. The connection point is then released and both fields are
							// nulled, which makes the next add run Init again.
							if (1 >= count)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally
			{
				if (gotLock)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Same sequence as add_DropdownPressed but fills the Click slot. Both events share one
		/// connection point and one sink list, so a Click subscription alone is enough to establish
		/// the connection.
		/// </summary>
		public void add_Click(_Dsp3dButtonEvents_ClickEventHandler handler)
		{
			bool gotLock = false;
			try
			{
				Monitor.Enter(this, ref gotLock);
				if (null == m_ConnectionPoint)
				{
					Init();
				}
				int dwCookie_ = 0;
				_Dsp3dButtonEvents_SinkHelper NewSink_ = new _Dsp3dButtonEvents_SinkHelper();
				m_ConnectionPoint.Advise(NewSink_, out dwCookie_);
				NewSink_.m_dwCookie = dwCookie_;
				NewSink_.m_ClickDelegate = handler;
				m_aEventSinkHelpers.Add(NewSink_);
			}
			finally
			{
				if (gotLock)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Matches only sinks whose Click delegate equals the argument. Teardown happens when the
		/// removed sink was the last one of either event, so a remaining DropdownPressed sink keeps
		/// the connection open.
		/// </summary>
		public void remove_Click(_Dsp3dButtonEvents_ClickEventHandler handler)
		{
			bool gotLock = false;
			try
			{
				Monitor.Enter(this, ref gotLock);
				if (null != m_aEventSinkHelpers)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						_Dsp3dButtonEvents_SinkHelper sink = (_Dsp3dButtonEvents_SinkHelper)m_aEventSinkHelpers[i];
						if (null != sink.m_ClickDelegate && true == sink.m_ClickDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sink.m_dwCookie);
							if (1 >= count)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally
			{
				if (gotLock)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Only stores a weak reference and does not connect yet. An argument that is not an
		/// IConnectionPointContainer fails the cast here and throws InvalidCastException.
		/// </summary>
		public _Dsp3dButtonEvents_EventProvider(object connectionPointContainer)
		{
			m_wkConnectionPointContainer = new System.WeakReference((IConnectionPointContainer)connectionPointContainer, false);
		}

		/// <summary>
		/// Runs the class's Finalize logic directly, then suppresses finalization so the garbage
		/// collector does not run it a second time.
		/// </summary>
		public void Dispose()
		{
			GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			GC.SuppressFinalize(this);
		}

	} // End of Class _Dsp3dButtonEvents_EventProvider

	//====================================================================================
	//	_Dsp3dColorPickerBtnEvents_SinkHelper
	//
	//	This class is the .NET event sink that receives native events through the
	//	native COM IConnectionPoint interface.
	//
	//====================================================================================

	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class _Dsp3dColorPickerBtnEvents_SinkHelper : _Dsp3dColorPickerBtnEvents
	{
		/// <summary>
		/// As in the button sink, one sink serves one subscription, so only one of these four
		/// delegate slots is non-null.
		/// </summary>
		public _Dsp3dColorPickerBtnEvents_ClickEventHandler m_ClickDelegate;

		public _Dsp3dColorPickerBtnEvents_CClickEventHandler m_CClickDelegate;
		
		public _Dsp3dColorPickerBtnEvents_ColorChangedEventHandler m_ColorChangedDelegate;
		
		public _Dsp3dColorPickerBtnEvents_ColorNotFoundEventHandler m_ColorNotFoundDelegate;

		public int m_dwCookie;

		public void Click()
		{
			if (null != m_ClickDelegate)
			{
				m_ClickDelegate();
			}
		}

		/// <summary>
		/// The flag is passed by reference to the handler, so a value the handler writes is what
		/// comes back through this method's ref parameter to the native caller.
		/// </summary>
		public void CClick(ref bool bCancel)
		{
			if (null != m_CClickDelegate)
			{
				m_CClickDelegate(ref bCancel);
			}
		}

		/// <summary>
		/// The colour value is passed to the handler unchanged; a sink with no ColorChanged
		/// delegate ignores the call.
		/// </summary>
		public void ColorChanged(uint newColor)
		{
			if (null != m_ColorChangedDelegate)
			{
				m_ColorChangedDelegate(newColor);
			}
		}

		public void ColorNotFound(uint newColor)
		{
			if (null != m_ColorNotFoundDelegate)
			{
				m_ColorNotFoundDelegate(newColor);
			}
		}

		/// <summary>
		/// New sinks start with no cookie and no delegates; the provider sets them after a
		/// successful Advise.
		/// </summary>
		internal _Dsp3dColorPickerBtnEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_ClickDelegate = null;
			m_CClickDelegate = null;
			m_ColorChangedDelegate = null;
			m_ColorNotFoundDelegate = null;
		}
	}

	//====================================================================================
	//	_Dsp3dColorPickerBtnEvents_EventProvider
	//
	//	This class implements the managed _Dsp3dColorPickerBtnEvents_Event source interface and adds the
	//  support required to hook/unhook managed event sinks to this event source.
	//  This is the class that the managed user sees as the event source
	//
	//====================================================================================

	internal sealed partial class _Dsp3dColorPickerBtnEvents_EventProvider : _Dsp3dColorPickerBtnEvents_Event, IDisposable
	{
		private System.WeakReference m_wkConnectionPointContainer;

		private ArrayList m_aEventSinkHelpers;

		private IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Same lazy connection as the button provider, but with the colour-picker button's event
		/// interface identifier.
		/// </summary>
		private void Init()
		{
			IConnectionPoint connectionPoint = null;
			Guid g = new Guid(new byte[16] { 177, 136, 228, 199, 196, 197, 231, 65, 147, 164, 246, 177, 121, 164, 108, 142 });
			((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref g, out connectionPoint);
			m_ConnectionPoint = connectionPoint;
			m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// Creates and advises a sink that carries only the Click delegate; the first add of any of
		/// the four events performs Init.
		/// </summary>
		public void add_Click(_Dsp3dColorPickerBtnEvents_ClickEventHandler handler)
		{
			bool gotLock = false;
			try
			{
				Monitor.Enter(this, ref gotLock);
				if (null == m_ConnectionPoint)
				{
					Init();
				}
				int dwCookie_ = 0;
				_Dsp3dColorPickerBtnEvents_SinkHelper NewSink_ = new _Dsp3dColorPickerBtnEvents_SinkHelper();
				m_ConnectionPoint.Advise(NewSink_, out dwCookie_);
				NewSink_.m_dwCookie = dwCookie_;
				NewSink_.m_ClickDelegate = handler;
				m_aEventSinkHelpers.Add(NewSink_);
			}
			finally
			{
				if (gotLock)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Removes at most one sink, the first whose Click delegate matches. When it was the only
		/// sink of any kind, the connection point is released.
		/// </summary>
		public void remove_Click(_Dsp3dColorPickerBtnEvents_ClickEventHandler handler)
		{
			bool gotLock = false;
			try
			{
				Monitor.Enter(this, ref gotLock);
				if (null != m_aEventSinkHelpers)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						_Dsp3dColorPickerBtnEvents_SinkHelper sink = (_Dsp3dColorPickerBtnEvents_SinkHelper)m_aEventSinkHelpers[i];
						if (null != sink.m_ClickDelegate && true == sink.m_ClickDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sink.m_dwCookie);
							if (1 >= count)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally
			{
				if (gotLock)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Adds a sink for CClick; its handler receives a flag it can change through the ref
		/// parameter.
		/// </summary>
		public void add_CClick(_Dsp3dColorPickerBtnEvents_CClickEventHandler handler)
		{
			bool gotLock = false;
			try
			{
				Monitor.Enter(this, ref gotLock);
				if (null == m_ConnectionPoint)
				{
					Init();
				}
				int dwCookie_ = 0;
				_Dsp3dColorPickerBtnEvents_SinkHelper NewSink_ = new _Dsp3dColorPickerBtnEvents_SinkHelper();
				m_ConnectionPoint.Advise(NewSink_, out dwCookie_);
				NewSink_.m_dwCookie = dwCookie_;
				NewSink_.m_CClickDelegate = handler;
				m_aEventSinkHelpers.Add(NewSink_);
			}
			finally
			{
				if (gotLock)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Looks only at CClick slots; sinks for the other three events are passed over because
		/// their CClick field is null.
		/// </summary>
		public void remove_CClick(_Dsp3dColorPickerBtnEvents_CClickEventHandler handler)
		{
			bool gotLock = false;
			try
			{
				Monitor.Enter(this, ref gotLock);
				if (null != m_aEventSinkHelpers)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						_Dsp3dColorPickerBtnEvents_SinkHelper sink = (_Dsp3dColorPickerBtnEvents_SinkHelper)m_aEventSinkHelpers[i];
						if (null != sink.m_CClickDelegate && true == sink.m_CClickDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sink.m_dwCookie);
							if (1 >= count)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally
			{
				if (gotLock)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Each ColorChanged subscription gets its own cookie, so removing one handler leaves the
		/// other subscriptions advised.
		/// </summary>
		public void add_ColorChanged(_Dsp3dColorPickerBtnEvents_ColorChangedEventHandler handler)
		{
			bool gotLock = false;
			try
			{
				Monitor.Enter(this, ref gotLock);
				if (null == m_ConnectionPoint)
				{
					Init();
				}
				int dwCookie_ = 0;
				_Dsp3dColorPickerBtnEvents_SinkHelper NewSink_ = new _Dsp3dColorPickerBtnEvents_SinkHelper();
				m_ConnectionPoint.Advise(NewSink_, out dwCookie_);
				NewSink_.m_dwCookie = dwCookie_;
				NewSink_.m_ColorChangedDelegate = handler;
				m_aEventSinkHelpers.Add(NewSink_);
			}
			finally
			{
				if (gotLock)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Same first-match removal as remove_Click, applied to ColorChanged delegates.
		/// </summary>
		public void remove_ColorChanged(_Dsp3dColorPickerBtnEvents_ColorChangedEventHandler handler)
		{
			bool gotLock = false;
			try
			{
				Monitor.Enter(this, ref gotLock);
				if (null != m_aEventSinkHelpers)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						_Dsp3dColorPickerBtnEvents_SinkHelper sink = (_Dsp3dColorPickerBtnEvents_SinkHelper)m_aEventSinkHelpers[i];
						if (null != sink.m_ColorChangedDelegate && true == sink.m_ColorChangedDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sink.m_dwCookie);
							if (1 >= count)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally
			{
				if (gotLock)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Same advise sequence; the sink stores only the ColorNotFound delegate.
		/// </summary>
		public void add_ColorNotFound(_Dsp3dColorPickerBtnEvents_ColorNotFoundEventHandler handler)
		{
			bool gotLock = false;
			try
			{
				Monitor.Enter(this, ref gotLock);
				if (null == m_ConnectionPoint)
				{
					Init();
				}
				int dwCookie_ = 0;
				_Dsp3dColorPickerBtnEvents_SinkHelper NewSink_ = new _Dsp3dColorPickerBtnEvents_SinkHelper();
				m_ConnectionPoint.Advise(NewSink_, out dwCookie_);
				NewSink_.m_dwCookie = dwCookie_;
				NewSink_.m_ColorNotFoundDelegate = handler;
				m_aEventSinkHelpers.Add(NewSink_);
			}
			finally
			{
				if (gotLock)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Last-sink teardown applies here too, even when earlier sinks served other events.
		/// </summary>
		public void remove_ColorNotFound(_Dsp3dColorPickerBtnEvents_ColorNotFoundEventHandler handler)
		{
			bool gotLock = false;
			try
			{
				Monitor.Enter(this, ref gotLock);
				if (null != m_aEventSinkHelpers)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						_Dsp3dColorPickerBtnEvents_SinkHelper sink = (_Dsp3dColorPickerBtnEvents_SinkHelper)m_aEventSinkHelpers[i];
						if (null != sink.m_ColorNotFoundDelegate && true == sink.m_ColorNotFoundDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sink.m_dwCookie);
							if (1 >= count)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally
			{
				if (gotLock)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Stores a weak reference to the colour-picker button's container; the connection is made
		/// on the first add.
		/// </summary>
		public _Dsp3dColorPickerBtnEvents_EventProvider(object connectionPointContainer)
		{
			m_wkConnectionPointContainer = new System.WeakReference((IConnectionPointContainer)connectionPointContainer, false);
		}

		/// <summary>
		/// Finalize logic runs immediately, and finalization is suppressed so it does not run
		/// again.
		/// </summary>
		public void Dispose()
		{
			GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			GC.SuppressFinalize(this);
		}

	} // End of Class _Dsp3dColorPickerBtnEvents_EventProvider

	//====================================================================================
	//	_Dsp3dColorPickerComboBoxEvents_SinkHelper
	//
	//	This class is the .NET event sink that receives native events through the
	//	native COM IConnectionPoint interface.
	//
	//====================================================================================

	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class _Dsp3dColorPickerComboBoxEvents_SinkHelper : _Dsp3dColorPickerComboBoxEvents
	{
		/// <summary>
		/// One sink per subscription: either the ColorChanged slot or the ColorNotFound slot is
		/// set, never both.
		/// </summary>
		public _Dsp3dColorPickerComboBoxEvents_ColorChangedEventHandler m_ColorChangedDelegate;
		
		public _Dsp3dColorPickerComboBoxEvents_ColorNotFoundEventHandler m_ColorNotFoundDelegate;

		public int m_dwCookie;

		/// <summary>
		/// Forwards the colour value; a sink made for ColorNotFound has this field null and ignores
		/// the call.
		/// </summary>
		public void ColorChanged(uint newColor)
		{
			if (null != m_ColorChangedDelegate)
			{
				m_ColorChangedDelegate(newColor);
			}
		}

		public void ColorNotFound(uint newColor)
		{
			if (null != m_ColorNotFoundDelegate)
			{
				m_ColorNotFoundDelegate(newColor);
			}
		}

		/// <summary>
		/// Cookie and delegates stay empty until the combo-box provider has advised the sink.
		/// </summary>
		internal _Dsp3dColorPickerComboBoxEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_ColorChangedDelegate = null;
			m_ColorNotFoundDelegate = null;
		}
	}

	//====================================================================================
	//	_Dsp3dColorPickerComboBoxEvents_EventProvider
	//
	//	This class implements the managed _Dsp3dColorPickerComboBoxEvents_Event source interface and adds the
	//  support required to hook/unhook managed event sinks to this event source.
	//  This is the class that the managed user sees as the event source
	//
	//====================================================================================

	internal sealed partial class _Dsp3dColorPickerComboBoxEvents_EventProvider : _Dsp3dColorPickerComboBoxEvents_Event, IDisposable
	{
		private System.WeakReference m_wkConnectionPointContainer;

		private ArrayList m_aEventSinkHelpers;

		private IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Uses the combo box's own event interface identifier; otherwise identical to the other
		/// providers' Init.
		/// </summary>
		private void Init()
		{
			IConnectionPoint connectionPoint = null;
			Guid g = new Guid(new byte[16] { 48, 36, 128, 3, 214, 133, 91, 69, 172, 210, 243, 114, 16, 255, 73, 91 });
			((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref g, out connectionPoint);
			m_ConnectionPoint = connectionPoint;
			m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// Lock, lazy Init, Advise, then record the cookie and delegate, in the same order as the
		/// other providers.
		/// </summary>
		public void add_ColorChanged(_Dsp3dColorPickerComboBoxEvents_ColorChangedEventHandler handler)
		{
			bool gotLock = false;
			try
			{
				Monitor.Enter(this, ref gotLock);
				if (null == m_ConnectionPoint)
				{
					Init();
				}
				int dwCookie_ = 0;
				_Dsp3dColorPickerComboBoxEvents_SinkHelper NewSink_ = new _Dsp3dColorPickerComboBoxEvents_SinkHelper();
				m_ConnectionPoint.Advise(NewSink_, out dwCookie_);
				NewSink_.m_dwCookie = dwCookie_;
				NewSink_.m_ColorChangedDelegate = handler;
				m_aEventSinkHelpers.Add(NewSink_);
			}
			finally
			{
				if (gotLock)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Removes the first matching ColorChanged sink; with one sink left before removal, the
		/// connection point and list are dropped.
		/// </summary>
		public void remove_ColorChanged(_Dsp3dColorPickerComboBoxEvents_ColorChangedEventHandler handler)
		{
			bool gotLock = false;
			try
			{
				Monitor.Enter(this, ref gotLock);
				if (null != m_aEventSinkHelpers)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						_Dsp3dColorPickerComboBoxEvents_SinkHelper sink = (_Dsp3dColorPickerComboBoxEvents_SinkHelper)m_aEventSinkHelpers[i];
						if (null != sink.m_ColorChangedDelegate && true == sink.m_ColorChangedDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sink.m_dwCookie);
							if (1 >= count)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally
			{
				if (gotLock)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Adds an independent ColorNotFound subscription with its own cookie.
		/// </summary>
		public void add_ColorNotFound(_Dsp3dColorPickerComboBoxEvents_ColorNotFoundEventHandler handler)
		{
			bool gotLock = false;
			try
			{
				Monitor.Enter(this, ref gotLock);
				if (null == m_ConnectionPoint)
				{
					Init();
				}
				int dwCookie_ = 0;
				_Dsp3dColorPickerComboBoxEvents_SinkHelper NewSink_ = new _Dsp3dColorPickerComboBoxEvents_SinkHelper();
				m_ConnectionPoint.Advise(NewSink_, out dwCookie_);
				NewSink_.m_dwCookie = dwCookie_;
				NewSink_.m_ColorNotFoundDelegate = handler;
				m_aEventSinkHelpers.Add(NewSink_);
			}
			finally
			{
				if (gotLock)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// A mismatch or an absent list leaves everything untouched; a match detaches exactly one
		/// sink.
		/// </summary>
		public void remove_ColorNotFound(_Dsp3dColorPickerComboBoxEvents_ColorNotFoundEventHandler handler)
		{
			bool gotLock = false;
			try
			{
				Monitor.Enter(this, ref gotLock);
				if (null != m_aEventSinkHelpers)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						_Dsp3dColorPickerComboBoxEvents_SinkHelper sink = (_Dsp3dColorPickerComboBoxEvents_SinkHelper)m_aEventSinkHelpers[i];
						if (null != sink.m_ColorNotFoundDelegate && true == sink.m_ColorNotFoundDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sink.m_dwCookie);
							if (1 >= count)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally
			{
				if (gotLock)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// No connection is made here; the cast requires the combo box to expose
		/// IConnectionPointContainer.
		/// </summary>
		public _Dsp3dColorPickerComboBoxEvents_EventProvider(object connectionPointContainer)
		{
			m_wkConnectionPointContainer = new System.WeakReference((IConnectionPointContainer)connectionPointContainer, false);
		}

		/// <summary>
		/// Runs the Finalize logic now and keeps the garbage collector from repeating it.
		/// </summary>
		public void Dispose()
		{
			GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			GC.SuppressFinalize(this);
		}

	} // End of Class _Dsp3dColorPickerComboBoxEvents_EventProvider

	//====================================================================================
	//	_Dsp3dUnitButtonEvents_SinkHelper
	//
	//	This class is the .NET event sink that receives native events through the
	//	native COM IConnectionPoint interface.
	//
	//====================================================================================

	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class _Dsp3dUnitButtonEvents_SinkHelper : _Dsp3dUnitButtonEvents
	{
		/// <summary>
		/// As in the other sinks, a single subscription fills one of these three slots.
		/// </summary>
		public _Dsp3dUnitButtonEvents_ClickEventHandler m_ClickDelegate;

		public _Dsp3dUnitButtonEvents_CClickEventHandler m_CClickDelegate;

		public _Dsp3dUnitButtonEvents_ValueChangedEventHandler m_ValueChangedDelegate;

		public int m_dwCookie;

		/// <summary>
		/// The native control calls every advised sink, so the null check filters out sinks created
		/// for CClick or ValueChanged.
		/// </summary>
		public void Click()
		{
			if (null != m_ClickDelegate)
			{
				m_ClickDelegate();
			}
		}

		/// <summary>
		/// Passes the flag by reference, so the handler's assignment comes back through this
		/// parameter to the native caller.
		/// </summary>
		public void CClick(ref bool bCancel)
		{
			if (null != m_CClickDelegate)
			{
				m_CClickDelegate(ref bCancel);
			}
		}

		/// <summary>
		/// Forwards the double value unchanged to the handler, if this sink carries one.
		/// </summary>
		public void ValueChanged(double newValue)
		{
			if (null != m_ValueChangedDelegate)
			{
				m_ValueChangedDelegate(newValue);
			}
		}

		/// <summary>
		/// Starts with no cookie and no delegates; these are filled in when the sink is advised for
		/// a single subscription.
		/// </summary>
		internal _Dsp3dUnitButtonEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_ClickDelegate = null;
			m_CClickDelegate = null;
			m_ValueChangedDelegate = null;
		}
	}
}
