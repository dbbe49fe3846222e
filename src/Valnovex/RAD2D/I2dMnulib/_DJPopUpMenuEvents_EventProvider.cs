/*
 * Connects a COM connection point to .NET handlers for the MenuSelected event. Each added handler
 * gets its own sink object advised on the connection point, and the returned cookie is stored with
 * it so removal can unadvise it. The connection point is fetched on the first add and released
 * when the last sink is removed. Every add and remove runs under a lock on this instance.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace Valnovex.RAD2D.I2dMnulib
{
	internal sealed class _DJPopUpMenuEvents_EventProvider : _DJPopUpMenuEvents_Event, IDisposable
	{
		private IConnectionPointContainer m_ConnectionPointContainer;

		private ArrayList m_aEventSinkHelpers;

		private IConnectionPoint m_ConnectionPoint;

		private void Init()
		{
			IConnectionPoint iConnectionPoint = null;
			// The connection point is looked up by the GUID built from these bytes.
			Guid guid = new Guid(new byte[] { 
				0xbb, 0x53, 0x31, 0x48, 0xbc, 0x14, 0xd1, 0x11, 0xa3, 0xf7, 0x8, 0x0, 
				0x36, 0x43, 0xa4, 2
			 });
			this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out iConnectionPoint);
			this.m_ConnectionPoint = iConnectionPoint;
			this.m_aEventSinkHelpers = new ArrayList();
		}

		public void add_MenuSelected(_DJPopUpMenuEvents_MenuSelectedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				// This is null both before the first add and after the last remove, so Init also
				// rebuilds the sink list.
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				_DJPopUpMenuEvents_SinkHelper sinkHelper = new _DJPopUpMenuEvents_SinkHelper();
				int cookie = 0;
				this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_MenuSelectedDelegate = handler;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		event _DJPopUpMenuEvents_MenuSelectedEventHandler _DJPopUpMenuEvents_Event.MenuSelected { add { add_MenuSelected(value); } remove { remove_MenuSelected(value); } }

		public void remove_MenuSelected(_DJPopUpMenuEvents_MenuSelectedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						_DJPopUpMenuEvents_SinkHelper sinkHelper = (_DJPopUpMenuEvents_SinkHelper)this.m_aEventSinkHelpers[index];
						if (sinkHelper.m_MenuSelectedDelegate != null && sinkHelper.m_MenuSelectedDelegate.Equals(handler))
						{
							this.m_aEventSinkHelpers.RemoveAt(index);
							this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							// count was read before RemoveAt, so a value of 1 means the list is
							// now empty; nulling the fields makes the next add call Init again.
							if (count <= 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
							// Only the first sink whose delegate equals the handler is removed, so
							// a handler added twice needs two removes.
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

		public _DJPopUpMenuEvents_EventProvider(object connectionPointContainer)
		{
			this.m_ConnectionPointContainer = (IConnectionPointContainer)connectionPointContainer;
		}

		public void Dispose()
		{
			GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			GC.SuppressFinalize(this);
		}
	}
}
