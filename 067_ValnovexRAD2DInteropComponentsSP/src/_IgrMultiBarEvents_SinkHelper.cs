/*
 * Receives the tab bar's native events and forwards each one to at most one managed delegate. A
 * separate instance is advised for each subscribed handler, so only the delegate set for that
 * subscription is non-null and the others are skipped.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Valnovex.RAD2D.Interop.Components.SPTools
{
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class _IgrMultiBarEvents_SinkHelper : _IgrMultiBarEvents
	{
		public void TabClick(short A_1, bool A_2)
		{
			if (m_TabClickDelegate != null)
			{
				m_TabClickDelegate(A_1, A_2);
			}
		}

		public void ScrollEvent(short A_1)
		{
			if (m_ScrollEventDelegate != null)
			{
				m_ScrollEventDelegate(A_1);
			}
		}

		public void RightButtonDown(short A_1)
		{
			if (m_RightButtonDownDelegate != null)
			{
				m_RightButtonDownDelegate(A_1);
			}
		}

		internal _IgrMultiBarEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_TabClickDelegate = null;
			m_ScrollEventDelegate = null;
			m_RightButtonDownDelegate = null;
		}

		public _IgrMultiBarEvents_TabClickEventHandler m_TabClickDelegate;

		public _IgrMultiBarEvents_ScrollEventEventHandler m_ScrollEventDelegate;

		public _IgrMultiBarEvents_RightButtonDownEventHandler m_RightButtonDownDelegate;

		/// <summary>
		/// Cookie returned by Advise, kept so the matching remove can Unadvise this exact sink.
		/// </summary>
		public int m_dwCookie;
	}
}
