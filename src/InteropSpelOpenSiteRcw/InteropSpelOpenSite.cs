/*
 * Connects .NET event handling to the COM connection points of the site control and the plant
 * control, with one half for each control and the two halves differing only in their types and
 * event interface ID. Each sink helper carries a public cookie field. Each event provider holds
 * the control only through a weak reference and resolves the control's connection point in Init,
 * which also creates the list of sink helpers. Until Init runs, the connection point and the list
 * fields are null.
 */
using System;
using System.Runtime.InteropServices;

namespace InteropSpelOpenSiteRcw
{
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class __ucOpenSite_SinkHelper : __ucOpenSite
	{
		/// <summary>
		/// Public, and set to zero by the constructor, so any other value means it has been
		/// assigned since.
		/// </summary>
		public int m_dwCookie;
		internal __ucOpenSite_SinkHelper()
		{
			this.m_dwCookie = 0;
		}
	}

	internal sealed partial class __ucOpenSite_EventProvider : __ucOpenSite_Event, IDisposable
	{
		/// <summary>
		/// Weak, so the provider does not keep the control alive; once the control is collected,
		/// Target is null and the cast in Init yields null.
		/// </summary>
		private WeakReference m_wkConnectionPointContainer;
		/// <summary>
		/// Created only in Init and null before it.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		private void Init()
		{
			// Filled by FindConnectionPoint through its out parameter.
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pCPOut = null;
			// These 16 bytes make up the event interface ID passed by reference to
			// FindConnectionPoint.
			Guid g = new Guid(new byte[]
			{
				83,
				145,
				71,
				225,
				23,
				191,
				195,
				64,
				185,
				213,
				232,
				34,
				199,
				139,
				163,
				164
			});
			((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref g, out pCPOut);
			this.m_ConnectionPoint = pCPOut;
			this.m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		/// <summary>
		/// The cast makes an argument that is not an IConnectionPointContainer throw
		/// InvalidCastException here rather than in Init.
		/// </summary>
		public __ucOpenSite_EventProvider(object ConnectionPointContainer)
		{
			this.m_wkConnectionPointContainer = new WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)ConnectionPointContainer);
		}
		/// <summary>
		/// There is no finalizer here; SuppressFinalize only keeps the runtime from looking for one.
		/// </summary>
		public void Dispose()
		{
			GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	/// Plant counterpart of the site sink helper, with the same zeroed cookie.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class __ucOpenPlant_SinkHelper : __ucOpenPlant
	{
		public int m_dwCookie;
		internal __ucOpenPlant_SinkHelper()
		{
			this.m_dwCookie = 0;
		}
	}

	internal sealed partial class __ucOpenPlant_EventProvider : __ucOpenPlant_Event, IDisposable
	{
		private WeakReference m_wkConnectionPointContainer;
		private System.Collections.ArrayList m_aEventSinkHelpers;
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		/// <summary>
		/// Same lookup as the site provider, keyed by the plant control's event interface ID.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pCPOut = null;
			Guid g = new Guid(new byte[]
			{
				17,
				61,
				102,
				63,
				135,
				180,
				112,
				68,
				137,
				244,
				33,
				33,
				143,
				220,
				142,
				202
			});
			((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref g, out pCPOut);
			this.m_ConnectionPoint = pCPOut;
			this.m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		public __ucOpenPlant_EventProvider(object ConnectionPointContainer)
		{
			this.m_wkConnectionPointContainer = new WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)ConnectionPointContainer);
		}
		public void Dispose()
		{
			GC.SuppressFinalize(this);
		}
	}
}
