/*
 * Receives the engine's view events over a COM connection point and forwards each one to the
 * ViewEvents object that owns it. ViewEvents creates it, and it advises itself on the COM
 * ViewEvents object at once and keeps the returned cookie. Dispose unadvises with that cookie and
 * drops the back reference. Each callback maps the COM window to its .NET wrapper through the
 * wrapper cache before raising the matching .NET event.
 */
using System;
using System.Runtime.InteropServices;


namespace Valnovex.RAD2D.Internal
{
	/// <summary>
	/// COM-visible so the engine can call this object through the DIViewEventsEvents interface it
	/// implements.
	/// </summary>
	[ComVisible(true)]
	public class ViewEventsSink : RADObject, Valnovex.RAD2D.Interop.RAD2D.DIViewEventsEvents
    {
		#region fields
        ViewEvents m_oViewEvents = null;
        /// <summary>
        /// Connection cookie from Advise; zero means not subscribed, so each subscribe or
        /// unsubscribe runs only when the cookie is in the matching state.
        /// </summary>
        int m_iCookie = 0;
		#endregion fields

		#region constructors
		internal ViewEventsSink(ViewEvents oViewEvents)
        {
            m_oViewEvents = oViewEvents;

            SubscribeComRadViewEvents();
        }
		#endregion constructors

		private void SubscribeComRadViewEvents()
        {
            if (m_iCookie == 0)
            {
				Valnovex.RAD2D.Interop.RAD2D.ViewEvents comViewEvents = m_oViewEvents.ComRadObject;

				System.Runtime.InteropServices.ComTypes.IConnectionPointContainer container = comViewEvents as System.Runtime.InteropServices.ComTypes.IConnectionPointContainer;

				// If the COM object is not a connection-point container, no subscription is made
				// and the cookie stays zero.
				if (container != null)
                {
                    // The connection point is looked up by the GUID of the event interface this
                    // class implements.
                    Guid guidEvents = typeof(Valnovex.RAD2D.Interop.RAD2D.DIViewEventsEvents).GUID;
                    System.Runtime.InteropServices.ComTypes.IConnectionPoint cp = null;
                    container.FindConnectionPoint(ref guidEvents, out cp);
                    cp.Advise(this, out m_iCookie);
                }
            }
		}
        private void UnsubscribeComRadViewEvents()
        {
			if (m_iCookie != 0)
			{
				Valnovex.RAD2D.Interop.RAD2D.ViewEvents comViewEvents = m_oViewEvents.ComRadObject;

				System.Runtime.InteropServices.ComTypes.IConnectionPointContainer container = comViewEvents as System.Runtime.InteropServices.ComTypes.IConnectionPointContainer;

                if (container != null)
                {
                    Guid guidEvents = typeof(Interop.RAD2D.DIViewEventsEvents).GUID;
                    System.Runtime.InteropServices.ComTypes.IConnectionPoint cp = null;
                    container.FindConnectionPoint(ref guidEvents, out cp);
                    cp.Unadvise(m_iCookie);
                    // Reset only after Unadvise returns, so a failing Unadvise leaves the cookie
                    // in place.
                    m_iCookie = 0;
                }
			}
		}

		#region DIViewEventsEvents implementation
		void Interop.RAD2D.DIViewEventsEvents.PaperToModelScaleChanged(Interop.RAD2D.SheetWindow view)
		{
			m_log.LogFunctionStart("ViewEvents.PaperToModelScaleChanged", this, 0);
			// The raw COM window is turned into its .NET wrapper through the wrapper cache, so
			// handlers never see the interop type.
			SheetWindow oSheetWindow = (SheetWindow)ApplicationStarter.WrapperCacheManager.GetWrappedObject(view);
			m_oViewEvents.RaiseEvent_PaperToModelScaleChanged(oSheetWindow);
			m_log.LogFunctionEnd("ViewEvents.PaperToModelScaleChanged");
		}
		void Interop.RAD2D.DIViewEventsEvents.ViewPanned(Interop.RAD2D.SheetWindow view)
		{
			m_log.LogFunctionStart("ViewEvents.ViewPanned", this, 0);
			SheetWindow oSheetWindow = (SheetWindow)ApplicationStarter.WrapperCacheManager.GetWrappedObject(view);
			m_oViewEvents.RaiseEvent_ViewPanned(oSheetWindow);
			m_log.LogFunctionEnd("ViewEvents.ViewPanned");
		}
		void Interop.RAD2D.DIViewEventsEvents.ViewScaleChanged(Interop.RAD2D.SheetWindow view)
		{
			m_log.LogFunctionStart("ViewEvents.ViewScaleChanged", this, 0);
			SheetWindow oSheetWindow = (SheetWindow)ApplicationStarter.WrapperCacheManager.GetWrappedObject(view);
			m_oViewEvents.RaiseEvent_ViewScaleChanged(oSheetWindow);
			m_log.LogFunctionEnd("ViewEvents.ViewScaleChanged");
		}
		void Interop.RAD2D.DIViewEventsEvents.WindowSizeChanged(Object Window)
		{
			m_log.LogFunctionStart("ViewEvents.WindowSizeChanged", this, 0);
			// Here the window arrives as an untyped Object and is cast to SheetWindow after
			// wrapping, the same as in the typed callbacks.
			SheetWindow oWindow = (SheetWindow)ApplicationStarter.WrapperCacheManager.GetWrappedObject(Window);
			m_oViewEvents.RaiseEvent_WindowSizeChanged(oWindow);
			m_log.LogFunctionEnd("ViewEvents.WindowSizeChanged");
		}
		#endregion DIViewEventsEvents implementation

		internal void Dispose()
		{
			UnsubscribeComRadViewEvents();
			m_oViewEvents = null;
		}
	}
}
