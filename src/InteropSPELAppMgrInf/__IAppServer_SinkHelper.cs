/*
 * Receives each server notification through the __IAppServer interface and hands it to the
 * matching public delegate field. Every method checks only its own field and does nothing when
 * that field is null, so notifications without a handler are dropped. Parameters passed by ref,
 * such as cancel, result, text and data, reach the handler by reference, so a value it writes goes
 * back to the server. New instances start with every field null and m_dwCookie at zero.
 */
using System.Runtime.InteropServices;
using Valnovex.BELTEVIK;
using MSXML2;

namespace InteropSPELAppMgrInf
{
	/// <summary>
	/// ClassInterfaceType.None means COM sees only the implemented __IAppServer interface and no
	/// generated class interface of its own.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class __IAppServer_SinkHelper : __IAppServer
	{
		/// <summary>
		/// The handler may change cancel before returning; with no handler cancel goes back exactly
		/// as it came in.
		/// </summary>
		public void ItemChanging(ISPItem item, string propertyName, object newValue, ref int cancel)
		{
			if (this.m_ItemChangingDelegate != null)
			{
				this.m_ItemChangingDelegate(item, propertyName, newValue, ref cancel);
				return;
			}
		}

		public void ItemChanged(ISPItem item)
		{
			if (this.m_ItemChangedDelegate != null)
			{
				this.m_ItemChangedDelegate(item);
				return;
			}
		}

		public void ItemDeleted(string itemId)
		{
			if (this.m_ItemDeletedDelegate != null)
			{
				this.m_ItemDeletedDelegate(itemId);
				return;
			}
		}

		public void NewItem(ISPItem item, string itemType)
		{
			if (this.m_NewItemDelegate != null)
			{
				this.m_NewItemDelegate(item, itemType);
				return;
			}
		}

		/// <summary>
		/// text, data and result are all by reference, so a handler can answer a named message by
		/// filling them in; when unhandled, all three stay as received.
		/// </summary>
		public void Message(string messageName, ref string text, ref object data, ref int result)
		{
			if (this.m_MessageDelegate != null)
			{
				this.m_MessageDelegate(messageName, ref text, ref data, ref result);
				return;
			}
		}

		/// <summary>
		/// All four arguments are by reference even though they only describe the relation, so any
		/// change a handler makes to them flows back to the caller.
		/// </summary>
		public void ItemsRelated(ref object firstItem, ref object secondItem, ref string relationType, ref string relationName)
		{
			if (this.m_ItemsRelatedDelegate != null)
			{
				this.m_ItemsRelatedDelegate(ref firstItem, ref secondItem, ref relationType, ref relationName);
				return;
			}
		}

		public void ItemsUnRelated(ref object firstItem, ref object secondItem, ref string relationType, ref string relationName)
		{
			if (this.m_ItemsUnRelatedDelegate != null)
			{
				this.m_ItemsUnRelatedDelegate(ref firstItem, ref secondItem, ref relationType, ref relationName);
				return;
			}
		}

		public void ItemRelationsChanged(ref object items, ref object addedRelations, ref object removedRelations)
		{
			if (this.m_ItemRelationsChangedDelegate != null)
			{
				this.m_ItemRelationsChangedDelegate(ref items, ref addedRelations, ref removedRelations);
				return;
			}
		}

		public void SelectionChanged()
		{
			if (this.m_SelectionChangedDelegate != null)
			{
				this.m_SelectionChangedDelegate();
				return;
			}
		}

		public void PlantReconnected()
		{
			if (this.m_PlantReconnectedDelegate != null)
			{
				this.m_PlantReconnectedDelegate();
				return;
			}
		}

		/// <summary>
		/// cancel works as in ItemChanging, and document is passed on as the same object reference
		/// the server supplied.
		/// </summary>
		public void QueryUnload(IXMLDOMDocument2 document, ref bool cancel)
		{
			if (this.m_QueryUnloadDelegate != null)
			{
				this.m_QueryUnloadDelegate(document, ref cancel);
				return;
			}
		}

		public void TransactionCommitted(bool committed)
		{
			if (this.m_TransactionCommittedDelegate != null)
			{
				this.m_TransactionCommittedDelegate(committed);
				return;
			}
		}

		public void TransactionRolledBack()
		{
			if (this.m_TransactionRolledBackDelegate != null)
			{
				this.m_TransactionRolledBackDelegate();
				return;
			}
		}

		public void HierarchyChanged(string hierarchy)
		{
			if (this.m_HierarchyChangedDelegate != null)
			{
				this.m_HierarchyChangedDelegate(hierarchy);
				return;
			}
		}

		/// <summary>
		/// Only code in this assembly can create a sink; every field is set to the value the
		/// runtime would already give it.
		/// </summary>
		internal __IAppServer_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_ItemChangingDelegate = null;
			this.m_ItemChangedDelegate = null;
			this.m_ItemDeletedDelegate = null;
			this.m_NewItemDelegate = null;
			this.m_MessageDelegate = null;
			this.m_ItemsRelatedDelegate = null;
			this.m_ItemsUnRelatedDelegate = null;
			this.m_ItemRelationsChangedDelegate = null;
			this.m_SelectionChangedDelegate = null;
			this.m_PlantReconnectedDelegate = null;
			this.m_QueryUnloadDelegate = null;
			this.m_TransactionCommittedDelegate = null;
			this.m_TransactionRolledBackDelegate = null;
			this.m_HierarchyChangedDelegate = null;
		}

		/// <summary>
		/// Each notification has one field; assigning it replaces any earlier handler, and setting
		/// it to null turns that notification off.
		/// </summary>
		public __IAppServer_ItemChangingEventHandler m_ItemChangingDelegate;

		public __IAppServer_ItemChangedEventHandler m_ItemChangedDelegate;

		public __IAppServer_ItemDeletedEventHandler m_ItemDeletedDelegate;

		public __IAppServer_NewItemEventHandler m_NewItemDelegate;

		public __IAppServer_MessageEventHandler m_MessageDelegate;

		public __IAppServer_ItemsRelatedEventHandler m_ItemsRelatedDelegate;

		public __IAppServer_ItemsUnRelatedEventHandler m_ItemsUnRelatedDelegate;

		public __IAppServer_ItemRelationsChangedEventHandler m_ItemRelationsChangedDelegate;

		public __IAppServer_SelectionChangedEventHandler m_SelectionChangedDelegate;

		public __IAppServer_PlantReconnectedEventHandler m_PlantReconnectedDelegate;

		public __IAppServer_QueryUnloadEventHandler m_QueryUnloadDelegate;

		public __IAppServer_TransactionCommittedEventHandler m_TransactionCommittedDelegate;

		public __IAppServer_TransactionRolledBackEventHandler m_TransactionRolledBackDelegate;

		public __IAppServer_HierarchyChangedEventHandler m_HierarchyChangedDelegate;

		/// <summary>
		/// Public and starts at zero; nothing in this class reads or changes it after construction.
		/// </summary>
		public int m_dwCookie;
	}
}
