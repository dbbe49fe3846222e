/*
 * Connects managed handlers for the tab bar's TabClick, ScrollEvent and RightButtonDown events to
 * the native object's connection point. Every add runs under a lock on this provider: it finds the
 * connection point on first use, advises a fresh sink helper holding only that handler, and keeps
 * the helper in a list. The matching remove finds the first sink whose delegate equals the handler
 * and unadvises it by its cookie. Once the list empties, it releases the connection point so the
 * next add looks it up again. The source object is held only weakly.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace Valnovex.RAD2D.Interop.Components.SPTools
{
	internal sealed partial class _IgrMultiBarEvents_EventProvider : _IgrMultiBarEvents_Event, IDisposable
	{
		/// <summary>
		/// Looks up the connection point for the event interface identified by the GUID built from
		/// bytes, and starts an empty sink list. It is called only while the lock is held and when
		/// no connection point is held.
		/// </summary>
		private void Init()
		{
			IConnectionPoint connectionPoint = null;
			Guid riid = new Guid(new byte[]
			{
				72,
				214,
				157,
				77,
				62,
				196,
				30,
				78,
				157,
				109,
				140,
				154,
				112,
				72,
				131,
				106
			});
			IConnectionPointContainer connectionPointContainer = (IConnectionPointContainer)m_wkConnectionPointContainer.Target;
			connectionPointContainer.FindConnectionPoint(ref riid, out connectionPoint);
			m_ConnectionPoint = connectionPoint;
			m_aEventSinkHelpers = new ArrayList();
		}

		public void add_TabClick(_IgrMultiBarEvents_TabClickEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				// The flag form of Monitor.Enter lets the finally block release the lock only if
				// it was actually taken.
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IgrMultiBarEvents_SinkHelper igrMultiBarEvents_SinkHelper = new _IgrMultiBarEvents_SinkHelper();
				int cookie = 0;
				// Each handler gets its own advise and cookie, so subscribing the same handler
				// twice creates two sinks and needs two removes.
				m_ConnectionPoint.Advise(igrMultiBarEvents_SinkHelper, out cookie);
				igrMultiBarEvents_SinkHelper.m_dwCookie = cookie;
				igrMultiBarEvents_SinkHelper.m_TabClickDelegate = handler;
				m_aEventSinkHelpers.Add(igrMultiBarEvents_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		public void remove_TabClick(_IgrMultiBarEvents_TabClickEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					// An empty list falls straight through, and if the loop ends without a match
					// nothing changes.
					if (index < count)
					{
						for (;;)
						{
							_IgrMultiBarEvents_SinkHelper igrMultiBarEvents_SinkHelper = (_IgrMultiBarEvents_SinkHelper)m_aEventSinkHelpers[index];
							// Only the first sink with an equal delegate is removed, using
							// delegate equality, which compares the same target and method.
							if (igrMultiBarEvents_SinkHelper.m_TabClickDelegate != null && igrMultiBarEvents_SinkHelper.m_TabClickDelegate.Equals(handler))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(igrMultiBarEvents_SinkHelper.m_dwCookie);
								// count was read before RemoveAt, so count == 1 means the sink
								// just removed was the last one. In that case the connection point
								// is released and both fields are cleared, and the next add runs
								// Init again.
								if (count > 1)
								{
									break;
								}
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							else if (++index >= count)
							{
								return;
							}
						}
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		public void add_ScrollEvent(_IgrMultiBarEvents_ScrollEventEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IgrMultiBarEvents_SinkHelper igrMultiBarEvents_SinkHelper = new _IgrMultiBarEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(igrMultiBarEvents_SinkHelper, out cookie);
				igrMultiBarEvents_SinkHelper.m_dwCookie = cookie;
				igrMultiBarEvents_SinkHelper.m_ScrollEventDelegate = handler;
				m_aEventSinkHelpers.Add(igrMultiBarEvents_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		public void remove_ScrollEvent(_IgrMultiBarEvents_ScrollEventEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (index < count)
					{
						for (;;)
						{
							_IgrMultiBarEvents_SinkHelper igrMultiBarEvents_SinkHelper = (_IgrMultiBarEvents_SinkHelper)m_aEventSinkHelpers[index];
							if (igrMultiBarEvents_SinkHelper.m_ScrollEventDelegate != null && igrMultiBarEvents_SinkHelper.m_ScrollEventDelegate.Equals(handler))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(igrMultiBarEvents_SinkHelper.m_dwCookie);
								if (count > 1)
								{
									break;
								}
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							else if (++index >= count)
							{
								return;
							}
						}
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		public void add_RightButtonDown(_IgrMultiBarEvents_RightButtonDownEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IgrMultiBarEvents_SinkHelper igrMultiBarEvents_SinkHelper = new _IgrMultiBarEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(igrMultiBarEvents_SinkHelper, out cookie);
				igrMultiBarEvents_SinkHelper.m_dwCookie = cookie;
				igrMultiBarEvents_SinkHelper.m_RightButtonDownDelegate = handler;
				m_aEventSinkHelpers.Add(igrMultiBarEvents_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		public void remove_RightButtonDown(_IgrMultiBarEvents_RightButtonDownEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (index < count)
					{
						for (;;)
						{
							_IgrMultiBarEvents_SinkHelper igrMultiBarEvents_SinkHelper = (_IgrMultiBarEvents_SinkHelper)m_aEventSinkHelpers[index];
							if (igrMultiBarEvents_SinkHelper.m_RightButtonDownDelegate != null && igrMultiBarEvents_SinkHelper.m_RightButtonDownDelegate.Equals(handler))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(igrMultiBarEvents_SinkHelper.m_dwCookie);
								if (count > 1)
								{
									break;
								}
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							else if (++index >= count)
							{
								return;
							}
						}
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Holds the source only through a weak reference, so this provider does not keep the
		/// native object alive; the cast requires it to be an IConnectionPointContainer.
		/// </summary>
		public _IgrMultiBarEvents_EventProvider(object container)
		{
			m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)container, false);
		}

		/// <summary>
		/// The events of _IgrMultiBarEvents_Event, each carried by its add_ and remove_ method.
		/// </summary>
		event _IgrMultiBarEvents_TabClickEventHandler _IgrMultiBarEvents_Event.TabClick { add { add_TabClick(value); } remove { remove_TabClick(value); } }
		event _IgrMultiBarEvents_ScrollEventEventHandler _IgrMultiBarEvents_Event.ScrollEvent { add { add_ScrollEvent(value); } remove { remove_ScrollEvent(value); } }
		event _IgrMultiBarEvents_RightButtonDownEventHandler _IgrMultiBarEvents_Event.RightButtonDown { add { add_RightButtonDown(value); } remove { remove_RightButtonDown(value); } }

		public void Dispose()
		{
			lock (this)
			{
				if (m_ConnectionPoint != null)
				{
					for (int i = 0; i < m_aEventSinkHelpers.Count; i++)
					{
						m_ConnectionPoint.Unadvise(((_IgrMultiBarEvents_SinkHelper)m_aEventSinkHelpers[i]).m_dwCookie);
					}
					Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			// There is no finalizer here; SuppressFinalize only keeps the GC from looking for one.
			GC.SuppressFinalize(this);
		}

		private WeakReference m_wkConnectionPointContainer;

		/// <summary>
		/// Sink helpers currently advised, across all three events; null before the first add and
		/// after the last remove.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;

		private IConnectionPoint m_ConnectionPoint;
	}
}
