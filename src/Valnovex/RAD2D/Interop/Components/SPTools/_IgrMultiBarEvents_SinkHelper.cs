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
		public void TabClick(short TabIndex, bool Selected)
		{
			if (m_TabClickDelegate != null)
			{
				m_TabClickDelegate(TabIndex, Selected);
			}
		}

		public void ScrollEvent(short ScrollPos)
		{
			if (m_ScrollEventDelegate != null)
			{
				m_ScrollEventDelegate(ScrollPos);
			}
		}

		public void RightButtonDown(short TabIndex)
		{
			if (m_RightButtonDownDelegate != null)
			{
				m_RightButtonDownDelegate(TabIndex);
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
