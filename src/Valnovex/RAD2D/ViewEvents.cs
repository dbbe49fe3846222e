/*
 * Exposes the engine's view notifications as .NET events that carry a SheetWindow wrapper. The
 * constructor stores the COM ViewEvents object and then creates a ViewEventsSink, which subscribes
 * to that object and calls the internal RaiseEvent methods when the engine fires. Dispose works in
 * reverse order: the sink unsubscribes while the COM object is still held, and only then is the
 * COM object finally released.
 */
using System;
using System.Runtime.InteropServices;

using Valnovex.RAD2D.Exceptions;

namespace Valnovex.RAD2D
{
    public class ViewEvents : RADObject
	{
		public delegate void PaperToModelScaleChangedEventHandler(SheetWindow sheetWindowView);
		public delegate void ViewPannedEventHandler(SheetWindow sheetWindowView);
		public delegate void ViewScaleChangedEventHandler(SheetWindow sheetWindowView);
		public delegate void WindowSizeChangedEventHandler(SheetWindow sheetWindowView);
		#region fields
		/// <summary>
		/// Null after Dispose; ComRadObject then throws a stale-pointer exception instead of
		/// handing out null.
		/// </summary>
		Interop.RAD2D.ViewEvents m_oComRadViewEvents = null;
		Valnovex.RAD2D.Internal.ViewEventsSink m_oViewEventsSink = null;
		bool m_bDisposed = false;
		#endregion fields

		#region constructors
		internal ViewEvents(Interop.RAD2D.ViewEvents comRadViewEvents)
		{
			m_oComRadViewEvents = comRadViewEvents;

			// Must run after the COM object is stored, because the sink's constructor reads
			// ComRadObject to find the connection point.
			m_oViewEventsSink = new Internal.ViewEventsSink(this);
		}
		~ViewEvents()
		{
			Dispose(false);
		}
		#endregion constructors

        internal override object ComfromNet()
        {
            return ComRadObject;
        }
		internal Valnovex.RAD2D.Interop.RAD2D.ViewEvents ComRadObject
		{
			get
			{
				if (m_oComRadViewEvents == null)
				{
					throw new Rad2dStalePointerException("The underlying COM ViewEvents object is invalid/stale.");
				}
				return m_oComRadViewEvents;
			}
		}

		#region events
		public event PaperToModelScaleChangedEventHandler PaperToModelScaleChanged;
		public event ViewPannedEventHandler ViewPanned;
		public event ViewScaleChangedEventHandler ViewScaleChanged;
		public event WindowSizeChangedEventHandler WindowSizeChanged;

		internal void RaiseEvent_PaperToModelScaleChanged(SheetWindow sheetWindowView)
		{
			m_log.LogFunctionStart("ViewEvents.RaiseEvent_PaperToModelScaleChanged", this, 0);

			// Nothing is raised when no handler is attached; the other three raise methods follow
			// the same pattern.
			if(PaperToModelScaleChanged != null)
			{
				PaperToModelScaleChanged(sheetWindowView);
			}

			m_log.LogFunctionEnd("ViewEvents.RaiseEvent_PaperToModelScaleChanged");
		}
		internal void RaiseEvent_ViewPanned(SheetWindow sheetWindowView)
		{
			m_log.LogFunctionStart("ViewEvents.RaiseEvent_ViewPanned", this, 0);

			if (ViewPanned != null)
			{
				ViewPanned(sheetWindowView);
			}

			m_log.LogFunctionEnd("ViewEvents.RaiseEvent_ViewPanned");
		}
		internal void RaiseEvent_ViewScaleChanged(SheetWindow sheetWindowView)
		{
			m_log.LogFunctionStart("ViewEvents.RaiseEvent_ViewScaleChanged", this, 0);

			if (ViewScaleChanged != null)
			{
				ViewScaleChanged(sheetWindowView);
			}

			m_log.LogFunctionEnd("ViewEvents.RaiseEvent_ViewScaleChanged");
		}
		internal void RaiseEvent_WindowSizeChanged(SheetWindow sheetWindowView)
		{
			m_log.LogFunctionStart("ViewEvents.RaiseEvent_WindowSizeChanged", this, 0);

			if (WindowSizeChanged != null)
			{
				WindowSizeChanged(sheetWindowView);
			}

			m_log.LogFunctionEnd("ViewEvents.RaiseEvent_WindowSizeChanged");
		}

		#endregion events

		internal void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		private void Dispose(bool bDisposing)
		{
			if (m_bDisposed == false)
			{
				// The sink is disposed only on the explicit Dispose path; from the finalizer, the
				// COM object is released without unsubscribing.
				if (bDisposing == true)
				{
					// Runs before the release below because unsubscribing reads ComRadObject,
					// which would throw once the field is null.
					if (m_oViewEventsSink != null)
					{
						m_oViewEventsSink.Dispose();
						m_oViewEventsSink = null;
					}
				}
				if (m_oComRadViewEvents != null)
				{
					// FinalReleaseComObject drops every runtime-callable-wrapper reference at
					// once; the returned count is not used.
					int refCount = Marshal.FinalReleaseComObject(m_oComRadViewEvents);
					m_oComRadViewEvents = null;
				}

				// Guards against running the teardown twice.
				m_bDisposed = true;
			}
		}
	}
}
