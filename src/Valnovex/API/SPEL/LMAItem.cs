/*
 * Wraps one plant item together with its SPELItem, which the data source passes to business
 * objects for save, change, delete and relate calls. Every wrapper is recorded in a weak-reference
 * registry, so GetLMAItemRef can reuse one for the same SPItem. The attributes collection is
 * likewise reused per item.
 */
using System;
using System.Collections.Generic;
using Valnovex.BELTEVIK;
using Valnovex.Spel;
using Valnovex.Spel.BO.Common;
using Valnovex.Spel.BO.SPELICommon;
using Valnovex.Spel.SpelItems;

namespace Valnovex.API.SPEL
{
	/// <summary>
	/// SPAP::LMAItem
	/// Wraps an item of the SPEL database.
	/// </summary>
	public class LMAItem : LMAItemBase
	{
		private static List<WeakReference> m_refInstancesOfThisClass = new List<WeakReference>();
		private readonly ISPItem m_ispItem;   //reference to SPItem
		private Valnovex.Spel.SpelItems.SPELItem m_spelItem;
		private LMAAttributes m_lmaAttributes;

		internal LMAItem(ISPItem ispItem)
			: base(ispItem)
		{
			m_ispItem = ispItem;
			m_spelItem = Valnovex.Spel.SpelItems.SPELItem.GetSPELItemRef(m_ispItem);
			m_refInstancesOfThisClass.Add(new WeakReference(this));
		}

		/// <summary>
		/// SPAP:GetConcreteAttributes.0
		/// Returns the attributes collection of the given item.
		/// </summary>
		protected sealed override LMAAttributesBase GetConcreteAttributes(ISPItem item)
		{
			return LMAAttributes.GetLMAAttributesItemRef(item, false);
		}

		/// <summary>
		/// Gets the Attributes of the item.
		/// </summary>
		public new LMAAttributes Attributes
		{
			get { return (LMAAttributes)base.Attributes; }
		}

		/// <summary>
		/// Gets the SPELSItem.
		/// </summary>
		internal SPELItem SPELItem
		{
			get { return m_spelItem; }
		}

		/// <summary>
		/// Skips wrappers whose SPELItem has been disposed and matches the wrapped SPItem by
		/// reference; when nothing matches, a new, registered LMAItem is built.
		/// </summary>
		internal static LMAItem GetLMAItemRef(ISPItem objItem)
		{
			foreach (LMAItem item in Factory.GetInstances<LMAItem>(m_refInstancesOfThisClass))
			{
				if (!item.SPELItem.Disposed && object.ReferenceEquals(item.SPELItem.wrappedISPItem, objItem))
				{
					return item;
				}
			}
			return new LMAItem(objItem);
		}
	}
}
