/*
 * Tracks client handlers for the application server's event interface over a COM connection point.
 * The event provider keeps only a weak reference to the server's connection point container. It
 * looks up the connection point lazily, through Init, on the first add_ call. Each add_ call
 * advises the connection point with a new sink helper that carries one delegate, then records the
 * sink and its cookie in a list shared by all events. Each remove_ call finds the first sink whose
 * delegate for that event equals the handler, unadvises it by cookie, and releases the connection
 * point when it was the last sink.
 */
#pragma warning disable 1591

namespace InteropSPELAppMgrInf
{
	/// <summary>
	/// The values are not contiguous: 2 is unused, so asEnabled is 3 and asVoid is 4. Casting any
	/// other integer to this enum yields an unnamed value.
	/// </summary>
	[global::System.Runtime.InteropServices.GuidAttribute("DC3F9821-5800-11D5-B4B7-00D0B74E2A70")]
	public enum ACTION_STATUS
	{
		/// <summary>
		/// クライアントには表示しない
		/// </summary>
		asInvisible = 0,
		
		/// <summary>
		/// クライアントでは表示するが使用不可
		/// </summary>
		asDisabled = 1,
		
		/// <summary>
		/// クライアントで表示し使用可
		/// </summary>
		asEnabled = 3,
		
		asVoid = 4,
	}
	
	// Helper class containing Event code
	internal sealed partial class __IAppServer_EventProvider : __IAppServer_Event, global::System.IDisposable
	{
		/// <summary>
		/// Must run while the weakly referenced container is still alive. Once it has been
		/// collected, Target is null and the call on it throws NullReferenceException. It is only
		/// called from add_ methods, inside their lock, when m_ConnectionPoint is null.
		/// </summary>
		private void Init()
		{
			global::System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = default(global::System.Runtime.InteropServices.ComTypes.IConnectionPoint);
			// Fixed identifier of the event interface whose connection point is requested, given
			// as 16 raw bytes.
			global::System.Guid eventGuid = new global::System.Guid(new byte[] { 232, 163, 85, 156, 36, 124, 249, 67, 184, 87, 25, 105, 236, 52, 94, 232 });
			((global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref eventGuid, out connectionPoint);
			m_ConnectionPoint = connectionPoint;
			// A new empty list replaces any earlier one; remove_ methods null the list together
			// with the connection point, so no live sinks are lost here.
			m_aEventSinkHelpers = new global::System.Collections.ArrayList();
		}
		
		public void add_ItemChanging(__IAppServer_ItemChangingEventHandler handler)
		{
			// Locks on the provider instance, so add_ and remove_ calls for every event are
			// serialized against one another. Each of them reads or changes the shared list and
			// connection point.
			lock (this)
			{
				// Lazy setup runs on first use, and again after the last sink was removed and the
				// connection point released.
				if (m_ConnectionPoint == null)
					Init();
				
				__IAppServer_SinkHelper newSink = new __IAppServer_SinkHelper();
				int cookie = 0;
				// Advise runs before the delegate is stored and the sink is listed. If Advise
				// throws, nothing is recorded and the list stays as it was.
				m_ConnectionPoint.Advise(newSink, out cookie);
				// The cookie is the only key Unadvise accepts later, so it is kept on the sink
				// that it identifies.
				newSink.m_dwCookie = cookie;
				newSink.m_ItemChangingDelegate = handler;
				m_aEventSinkHelpers.Add(newSink);
			}
		}
		
		/// <summary>
		/// Removes at most one sink: the earliest added one whose ItemChanging delegate equals
		/// handler, meaning the same target and method. A handler that was never added, or a call
		/// after everything was released, changes nothing.
		/// </summary>
		public void remove_ItemChanging(__IAppServer_ItemChangingEventHandler handler)
		{
			lock (this)
			{
				// Null means no sink is live: either Init never ran or the last sink was removed.
				// There is nothing to unadvise.
				if (m_aEventSinkHelpers == null) { return; }
				// The count is read once. It stays valid as the loop bound because the loop stops
				// right after its single RemoveAt.
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					__IAppServer_SinkHelper sinkHelper = (__IAppServer_SinkHelper)m_aEventSinkHelpers[i];
					// The null check skips sinks added for other events, since each sink carries
					// only the delegate it was added with.
					if ((null != sinkHelper.m_ItemChangingDelegate) && (sinkHelper.m_ItemChangingDelegate.Equals(handler)))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						// count is the size before RemoveAt, so count <= 1 means the sink just
						// removed was the last one. Example: with an ItemChanging sink and a
						// Message sink listed, count is 2 here and the connection point stays.
						// Removing the Message sink afterwards sees count 1 and releases it.
						if (count <= 1)
						{
							// Releasing the wrapper and nulling both fields returns the provider
							// to its uninitialised state, so the next add_ call runs Init again.
							global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						// Only one match is removed per call, so a handler added twice needs two
						// remove calls.
						break;
					}
				}
			}
		}
		
		/// <summary>
		/// Each call advises a new sink, even for a handler already added. Adding the same handler
		/// twice leaves two advised sinks for it.
		/// </summary>
		public void add_ItemChanged(__IAppServer_ItemChangedEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();
				
				__IAppServer_SinkHelper newSink = new __IAppServer_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(newSink, out cookie);
				newSink.m_dwCookie = cookie;
				newSink.m_ItemChangedDelegate = handler;
				m_aEventSinkHelpers.Add(newSink);
			}
		}
		
		public void remove_ItemChanged(__IAppServer_ItemChangedEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null) { return; }
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					__IAppServer_SinkHelper sinkHelper = (__IAppServer_SinkHelper)m_aEventSinkHelpers[i];
					// Only the ItemChanged slot is compared. A delegate of another handler type
					// never equals this one, so sinks for other events are left alone.
					if ((null != sinkHelper.m_ItemChangedDelegate) && (sinkHelper.m_ItemChangedDelegate.Equals(handler)))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}
		
		/// <summary>
		/// Sets only the ItemDeleted slot. The new sink is found only by remove_ItemDeleted.
		/// </summary>
		public void add_ItemDeleted(__IAppServer_ItemDeletedEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();
				
				__IAppServer_SinkHelper newSink = new __IAppServer_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(newSink, out cookie);
				newSink.m_dwCookie = cookie;
				newSink.m_ItemDeletedDelegate = handler;
				m_aEventSinkHelpers.Add(newSink);
			}
		}
		
		/// <summary>
		/// Unadvise uses the cookie stored when this sink was advised; the sink's position in the
		/// list plays no part.
		/// </summary>
		public void remove_ItemDeleted(__IAppServer_ItemDeletedEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null) { return; }
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					__IAppServer_SinkHelper sinkHelper = (__IAppServer_SinkHelper)m_aEventSinkHelpers[i];
					if ((null != sinkHelper.m_ItemDeletedDelegate) && (sinkHelper.m_ItemDeletedDelegate.Equals(handler)))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}
		
		/// <summary>
		/// Sinks for all events share one list and one connection point. A NewItem handler
		/// therefore keeps the connection point alive for every other event's sinks as well.
		/// </summary>
		public void add_NewItem(__IAppServer_NewItemEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();
				
				__IAppServer_SinkHelper newSink = new __IAppServer_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(newSink, out cookie);
				newSink.m_dwCookie = cookie;
				newSink.m_NewItemDelegate = handler;
				m_aEventSinkHelpers.Add(newSink);
			}
		}
		
		public void remove_NewItem(__IAppServer_NewItemEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null) { return; }
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					__IAppServer_SinkHelper sinkHelper = (__IAppServer_SinkHelper)m_aEventSinkHelpers[i];
					if ((null != sinkHelper.m_NewItemDelegate) && (sinkHelper.m_NewItemDelegate.Equals(handler)))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						// Example: with NewItem, Message and SelectionChanged sinks listed,
						// removing the NewItem sink sees count 3. Two sinks remain and the
						// connection point is kept.
						if (count <= 1)
						{
							global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}
		
		/// <summary>
		/// Like the other add_ methods, this throws from Init when the container has already been
		/// collected.
		/// </summary>
		public void add_Message(__IAppServer_MessageEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();
				
				__IAppServer_SinkHelper newSink = new __IAppServer_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(newSink, out cookie);
				newSink.m_dwCookie = cookie;
				newSink.m_MessageDelegate = handler;
				m_aEventSinkHelpers.Add(newSink);
			}
		}
		
		public void remove_Message(__IAppServer_MessageEventHandler handler)
		{
			lock (this)
			{
				// A list that exists but is empty gives count 0. The loop then does not run and
				// nothing changes.
				if (m_aEventSinkHelpers == null) { return; }
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					__IAppServer_SinkHelper sinkHelper = (__IAppServer_SinkHelper)m_aEventSinkHelpers[i];
					if ((null != sinkHelper.m_MessageDelegate) && (sinkHelper.m_MessageDelegate.Equals(handler)))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}
		
		/// <summary>
		/// ItemsRelated and ItemsUnRelated have separate delegate slots. Adding a handler for one
		/// does not subscribe it to the other.
		/// </summary>
		public void add_ItemsRelated(__IAppServer_ItemsRelatedEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();
				
				__IAppServer_SinkHelper newSink = new __IAppServer_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(newSink, out cookie);
				newSink.m_dwCookie = cookie;
				newSink.m_ItemsRelatedDelegate = handler;
				m_aEventSinkHelpers.Add(newSink);
			}
		}
		
		public void remove_ItemsRelated(__IAppServer_ItemsRelatedEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null) { return; }
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					__IAppServer_SinkHelper sinkHelper = (__IAppServer_SinkHelper)m_aEventSinkHelpers[i];
					if ((null != sinkHelper.m_ItemsRelatedDelegate) && (sinkHelper.m_ItemsRelatedDelegate.Equals(handler)))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}
		
		/// <summary>
		/// Creates its own sink even when an ItemsRelated sink already exists, so relating and
		/// unrelating handlers are counted and removed separately.
		/// </summary>
		public void add_ItemsUnRelated(__IAppServer_ItemsUnRelatedEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();
				
				__IAppServer_SinkHelper newSink = new __IAppServer_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(newSink, out cookie);
				newSink.m_dwCookie = cookie;
				newSink.m_ItemsUnRelatedDelegate = handler;
				m_aEventSinkHelpers.Add(newSink);
			}
		}
		
		public void remove_ItemsUnRelated(__IAppServer_ItemsUnRelatedEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null) { return; }
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					__IAppServer_SinkHelper sinkHelper = (__IAppServer_SinkHelper)m_aEventSinkHelpers[i];
					if ((null != sinkHelper.m_ItemsUnRelatedDelegate) && (sinkHelper.m_ItemsUnRelatedDelegate.Equals(handler)))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						// A remove of the only remaining sink, whatever its event, is what
						// releases the shared connection point.
						if (count <= 1)
						{
							global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}
		
		/// <summary>
		/// Sets only the ItemRelationsChanged slot. Its sink is separate from the ItemsRelated and
		/// ItemsUnRelated sinks.
		/// </summary>
		public void add_ItemRelationsChanged(__IAppServer_ItemRelationsChangedEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();
				
				__IAppServer_SinkHelper newSink = new __IAppServer_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(newSink, out cookie);
				newSink.m_dwCookie = cookie;
				newSink.m_ItemRelationsChangedDelegate = handler;
				m_aEventSinkHelpers.Add(newSink);
			}
		}
		
		public void remove_ItemRelationsChanged(__IAppServer_ItemRelationsChangedEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null) { return; }
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					__IAppServer_SinkHelper sinkHelper = (__IAppServer_SinkHelper)m_aEventSinkHelpers[i];
					if ((null != sinkHelper.m_ItemRelationsChangedDelegate) && (sinkHelper.m_ItemRelationsChangedDelegate.Equals(handler)))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}
		
		/// <summary>
		/// The sink is listed after any existing sinks, and removal scans in that order.
		/// </summary>
		public void add_SelectionChanged(__IAppServer_SelectionChangedEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();
				
				__IAppServer_SinkHelper newSink = new __IAppServer_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(newSink, out cookie);
				newSink.m_dwCookie = cookie;
				newSink.m_SelectionChangedDelegate = handler;
				m_aEventSinkHelpers.Add(newSink);
			}
		}
		
		public void remove_SelectionChanged(__IAppServer_SelectionChangedEventHandler handler)
		{
			lock (this)
			{
				// Null after a full release, so a late removal of a handler that is already gone
				// returns here.
				if (m_aEventSinkHelpers == null) { return; }
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					__IAppServer_SinkHelper sinkHelper = (__IAppServer_SinkHelper)m_aEventSinkHelpers[i];
					if ((null != sinkHelper.m_SelectionChangedDelegate) && (sinkHelper.m_SelectionChangedDelegate.Equals(handler)))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}
		
		/// <summary>
		/// Shares the connection point looked up by Init. It does not look the connection point up
		/// again while any sink is live.
		/// </summary>
		public void add_PlantReconnected(__IAppServer_PlantReconnectedEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();
				
				__IAppServer_SinkHelper newSink = new __IAppServer_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(newSink, out cookie);
				newSink.m_dwCookie = cookie;
				newSink.m_PlantReconnectedDelegate = handler;
				m_aEventSinkHelpers.Add(newSink);
			}
		}
		
		public void remove_PlantReconnected(__IAppServer_PlantReconnectedEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null) { return; }
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					__IAppServer_SinkHelper sinkHelper = (__IAppServer_SinkHelper)m_aEventSinkHelpers[i];
					if ((null != sinkHelper.m_PlantReconnectedDelegate) && (sinkHelper.m_PlantReconnectedDelegate.Equals(handler)))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}
		
		/// <summary>
		/// Each QueryUnload handler gets its own advised sink and cookie.
		/// </summary>
		public void add_QueryUnload(__IAppServer_QueryUnloadEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();
				
				__IAppServer_SinkHelper newSink = new __IAppServer_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(newSink, out cookie);
				newSink.m_dwCookie = cookie;
				newSink.m_QueryUnloadDelegate = handler;
				m_aEventSinkHelpers.Add(newSink);
			}
		}
		
		public void remove_QueryUnload(__IAppServer_QueryUnloadEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null) { return; }
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					__IAppServer_SinkHelper sinkHelper = (__IAppServer_SinkHelper)m_aEventSinkHelpers[i];
					// Equality is by delegate value, not identity. A new delegate built from the
					// same method and target still matches.
					if ((null != sinkHelper.m_QueryUnloadDelegate) && (sinkHelper.m_QueryUnloadDelegate.Equals(handler)))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}
		
		/// <summary>
		/// Follows the same advise-then-record order as the other add_ methods.
		/// </summary>
		public void add_TransactionCommitted(__IAppServer_TransactionCommittedEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();
				
				__IAppServer_SinkHelper newSink = new __IAppServer_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(newSink, out cookie);
				newSink.m_dwCookie = cookie;
				newSink.m_TransactionCommittedDelegate = handler;
				m_aEventSinkHelpers.Add(newSink);
			}
		}
		
		public void remove_TransactionCommitted(__IAppServer_TransactionCommittedEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null) { return; }
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					__IAppServer_SinkHelper sinkHelper = (__IAppServer_SinkHelper)m_aEventSinkHelpers[i];
					if ((null != sinkHelper.m_TransactionCommittedDelegate) && (sinkHelper.m_TransactionCommittedDelegate.Equals(handler)))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}
		
		/// <summary>
		/// Registering this handler leaves the TransactionCommitted sinks untouched; each outcome
		/// has its own slot.
		/// </summary>
		public void add_TransactionRolledBack(__IAppServer_TransactionRolledBackEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();
				
				__IAppServer_SinkHelper newSink = new __IAppServer_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(newSink, out cookie);
				newSink.m_dwCookie = cookie;
				newSink.m_TransactionRolledBackDelegate = handler;
				m_aEventSinkHelpers.Add(newSink);
			}
		}
		
		public void remove_TransactionRolledBack(__IAppServer_TransactionRolledBackEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null) { return; }
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					__IAppServer_SinkHelper sinkHelper = (__IAppServer_SinkHelper)m_aEventSinkHelpers[i];
					// Only sinks whose TransactionRolledBack slot is set are considered.
					if ((null != sinkHelper.m_TransactionRolledBackDelegate) && (sinkHelper.m_TransactionRolledBackDelegate.Equals(handler)))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}
		
		/// <summary>
		/// Sets only the HierarchyChanged slot on the new sink.
		/// </summary>
		public void add_HierarchyChanged(__IAppServer_HierarchyChangedEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();
				
				__IAppServer_SinkHelper newSink = new __IAppServer_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(newSink, out cookie);
				newSink.m_dwCookie = cookie;
				newSink.m_HierarchyChangedDelegate = handler;
				m_aEventSinkHelpers.Add(newSink);
			}
		}
		
		public void remove_HierarchyChanged(__IAppServer_HierarchyChangedEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null) { return; }
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					__IAppServer_SinkHelper sinkHelper = (__IAppServer_SinkHelper)m_aEventSinkHelpers[i];
					if ((null != sinkHelper.m_HierarchyChangedDelegate) && (sinkHelper.m_HierarchyChangedDelegate.Equals(handler)))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						// After this branch, both m_ConnectionPoint and m_aEventSinkHelpers are
						// null until the next add_ call.
						if (count <= 1)
						{
							global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}
		
		/// <summary>
		/// Keeps only a weak reference, so the provider alone does not keep the container alive.
		/// The cast throws InvalidCastException here if the object does not implement
		/// IConnectionPointContainer. The false argument means the reference is not tracked through
		/// resurrection.
		/// </summary>
		public __IAppServer_EventProvider(object connectionPointContainer)
		{
			m_wkConnectionPointContainer = new global::System.WeakReference((global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)connectionPointContainer, false);
		}
		
		/// <summary>
		/// Calls the class's Finalize member, then tells the runtime not to finalize this instance
		/// afterwards.
		/// </summary>
		public void Dispose()
		{
			Finalize();
			global::System.GC.SuppressFinalize(this);
		}
		
		/// <summary>
		/// Weak reference to the server's connection point container, read only by Init.
		/// </summary>
		private global::System.WeakReference m_wkConnectionPointContainer;
		/// <summary>
		/// Null until Init, and set back to null together with m_ConnectionPoint when the last sink
		/// is removed. Holds the sinks of every event in the order they were added.
		/// </summary>
		private global::System.Collections.ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Shared by the sinks of every event. It is released with ReleaseComObject only when the
		/// last listed sink is removed.
		/// </summary>
		private global::System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
	}
}
