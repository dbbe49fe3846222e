/*
 * The application server's event interface (__IAppServer), the event interface its provider
 * implements, one delegate per event with the sink helper's signature, and the provider's Finalize,
 * which unadvises every sink that is still listed and releases the connection point.
 */
#pragma warning disable 465
using System.Runtime.InteropServices;
using Valnovex.BELTEVIK;
using MSXML2;

namespace InteropSPELAppMgrInf
{
	/// <summary>
	/// Each member is one event the application server raises, with its arguments in this order. A
	/// parameter passed by ref (cancel, text, data, result, the relation pair) can be assigned by
	/// the handler, and the assignment reaches the caller that raised the event.
	/// </summary>
	public interface __IAppServer
	{
		/// <summary>
		/// Because cancel is passed by ref, a handler's assignment to it is what the raising code
		/// sees after the call.
		/// </summary>
		void ItemChanging(ISPItem item, string propertyName, object newValue, ref int cancel);
		void ItemChanged(ISPItem item);
		void ItemDeleted(string itemId);
		void NewItem(ISPItem item, string itemType);
		void Message(string messageName, ref string text, ref object data, ref int result);
		void ItemsRelated(ref object firstItem, ref object secondItem, ref string relationType, ref string relationName);
		void ItemsUnRelated(ref object firstItem, ref object secondItem, ref string relationType, ref string relationName);
		void ItemRelationsChanged(ref object items, ref object addedRelations, ref object removedRelations);
		void SelectionChanged();
		void PlantReconnected();
		/// <summary>
		/// cancel is a bool passed by ref here, not the int that ItemChanging uses, so a handler
		/// assigns true or false.
		/// </summary>
		void QueryUnload(IXMLDOMDocument2 document, ref bool cancel);
		void TransactionCommitted(bool committed);
		void TransactionRolledBack();
		void HierarchyChanged(string hierarchy);
	}

	/// <summary>
	/// It declares no members, so a reference of this type exposes no events.
	/// </summary>
	public interface __IAppServer_Event
	{
	}

	/// <summary>
	/// Each delegate has the same parameters, with the same ref modifiers, as the interface method
	/// of the same name, so one handler method fits both.
	/// </summary>
	public delegate void __IAppServer_ItemChangingEventHandler(ISPItem item, string propertyName, object newValue, ref int cancel);
	public delegate void __IAppServer_ItemChangedEventHandler(ISPItem item);
	public delegate void __IAppServer_ItemDeletedEventHandler(string itemId);
	public delegate void __IAppServer_NewItemEventHandler(ISPItem item, string itemType);
	public delegate void __IAppServer_MessageEventHandler(string messageName, ref string text, ref object data, ref int result);
	public delegate void __IAppServer_ItemsRelatedEventHandler(ref object firstItem, ref object secondItem, ref string relationType, ref string relationName);
	public delegate void __IAppServer_ItemsUnRelatedEventHandler(ref object firstItem, ref object secondItem, ref string relationType, ref string relationName);
	public delegate void __IAppServer_ItemRelationsChangedEventHandler(ref object items, ref object addedRelations, ref object removedRelations);
	public delegate void __IAppServer_SelectionChangedEventHandler();
	public delegate void __IAppServer_PlantReconnectedEventHandler();
	public delegate void __IAppServer_QueryUnloadEventHandler(IXMLDOMDocument2 document, ref bool cancel);
	public delegate void __IAppServer_TransactionCommittedEventHandler(bool committed);
	public delegate void __IAppServer_TransactionRolledBackEventHandler();
	public delegate void __IAppServer_HierarchyChangedEventHandler(string hierarchy);

	internal sealed partial class __IAppServer_EventProvider
	{
		private void Finalize()
		{
			// Locking on the provider makes this cleanup wait for, and exclude, any other code
			// that locks the same instance.
			lock (this)
			{
				// A second call returns here, because the first call sets m_ConnectionPoint to
				// null.
				if (m_ConnectionPoint == null) { return; }
				foreach (__IAppServer_SinkHelper sinkHelper in m_aEventSinkHelpers)
				{
					// Each sink is unadvised with the cookie stored in its helper.
					m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
				}
				// This drops the wrapper's reference to the connection point.
				Marshal.ReleaseComObject(m_ConnectionPoint);
				m_ConnectionPoint = null;
				// Clearing both fields marks the provider as cleaned up, which the null check
				// above relies on.
				m_aEventSinkHelpers = null;
			}
		}
	}
}
