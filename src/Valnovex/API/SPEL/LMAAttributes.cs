/*
 * Builds the attribute collection for a plant item and reuses one collection per item object
 * through a weak-reference registry. The base class calls getConcreteAtt to wrap each attribute as
 * a reused or new LMAAttribute.
 */
using System;
using System.Collections.Generic;
using Valnovex.BELTEVIK;
using Valnovex.Spel.SpelItems;

namespace Valnovex.API.SPEL
{
	public sealed class LMAAttributes : LMAAttributesBase
	{
		private static List<WeakReference> m_refInstancesOfThisClass = new List<WeakReference>();
		private readonly ISPItem m_ispItem;

		internal LMAAttributes(ISPItem ispItem)
			: this(ispItem, false)
		{
		}

		internal LMAAttributes(ISPItem ispItem, bool p_ReadOnly)
			: base(ispItem, p_ReadOnly)
		{
			m_ispItem = ispItem;
			m_refInstancesOfThisClass.Add(new WeakReference(this));
		}

		/// <summary>
		/// isReadOnly applies only when a new collection is built; a tracked collection for the
		/// same item is returned unchanged, whatever its read-only setting.
		/// </summary>
		internal static LMAAttributes GetLMAAttributesItemRef(ISPItem objItem, bool isReadOnly = false)
		{
			foreach (LMAAttributes item in Factory.GetInstances<LMAAttributes>(m_refInstancesOfThisClass))
			{
				if (object.ReferenceEquals(item.m_ispItem, objItem))
				{
					return item;
				}
			}
			return new LMAAttributes(objItem, isReadOnly);
		}

		protected override ILMAAttribute getConcreteAtt(ISPAttribute attr, ISPItem iSPItem)
		{
			return LMAAttribute.GetLMAAttributeItemRef(attr, iSPItem);
		}
	}
}
