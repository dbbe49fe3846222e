/*
 * Reads an exported package into memory for import. An abstract reader holds every package item by
 * key plus a set of selected keys, and the XML reader fills both from an Export document.
 * ImportRefCables loads a file into such a reader and hands it to Importer, whose Process then
 * uses SelectedKeys, TryGetValue, the indexer and Values. The imported item, attribute and
 * relation types are the concrete objects the base item creates while parsing. Each item carries
 * the status the importer uses to avoid inserting it twice.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Collections;
using Pelrenor.Items.MainItem;
using Pelrenor.Items.MainItem.PlantNavigation;
using Pelrenor.Items.MainItem.ItemsRelations;

namespace SpelPackages.ImportInterface
{
	public abstract class ImportReader<TItemType> : IEnumerable<TItemType>
		where TItemType : IRItem
	{
		protected IRItemsCollection AllItems { get; set; }

		/// <summary>
		/// Used as a set: the key and the value are the same SP_ID.
		/// </summary>
		protected Dictionary<string, string> SelectedItems { get; set; }

		public ImportReader()
		{
			AllItems = new IRItemsCollection();
			SelectedItems = new Dictionary<string, string>();
		}

		public bool ContainsKey(string key)
		{
			return AllItems.ContainsKey(key);
		}

		public bool IsSelected(string key)
		{
			return SelectedItems.ContainsKey(key);
		}

		public abstract void LoadItems();

		/// <summary>
		/// Gets a collection containing the keys of the selected items.
		/// </summary>
		public ICollection<string> SelectedKeys
		{
			get
			{
				return SelectedItems.Keys;
			}
		}

		/// <summary>
		/// Gets a collection containing the keys in the System.Collections.Generic.Dictionary&lt;TKey,TValue&gt;.
		/// </summary>
		public ICollection<string> Keys
		{
			get
			{
				return AllItems.Keys;
			}
		}

		/// <summary>
		/// Returns true whenever the key exists, even if the stored item is not a TItemType, in
		/// which case value is null.
		/// </summary>
		public bool TryGetValue(string key, out TItemType value)
		{
			IRItem val = null;
			value = default(TItemType);

			if (AllItems.TryGetValue(key, out val))
			{
				value = val as TItemType;
				return true;
			}

			return false;
		}

		/// <summary>
		/// Gets the System.Collections.Generic.ICollection`1 that contains the values of the current System.Collections.Generic.Dictionary`2.
		/// </summary>
		public ICollection<TItemType> Values
		{
			// Builds a new list on every read, so a caller such as ProcessBLOBs iterates a
			// snapshot.
			get
			{
				List<TItemType> col = new List<TItemType>();

				foreach (var item in AllItems.Values)
				{
					col.Add(item as TItemType);
				}

				return col;
			}
		}

		public ICollection<TItemType> SelectedValues
		{
			// Keys with no matching item are skipped, so the result can be shorter than
			// SelectedCount.
			get
			{
				List<TItemType> col = new List<TItemType>();

				foreach (string key in SelectedItems.Keys)
				{
					IRItem value = null;
					if (AllItems.TryGetValue(key, out value))
						col.Add(value as TItemType);
				}

				return col;
			}
		}

		/// <summary>
		/// Gets the element with the specified key.
		/// </summary>
		public TItemType this[string key]
		{
			get
			{
				return AllItems[key] as TItemType;
			}
		}

		/// <summary>
		/// Gets the number of key/value pairs contained in the System.Collections.Generic.Dictionary&lt;TKey,TValue&gt;.
		/// </summary>
		public int Count
		{
			get { return AllItems.Count; }
		}

		public int SelectedCount
		{
			get { return SelectedItems.Keys.Count; }
		}

		/// <summary>
		/// Returns an enumerator that iterates through the collection.
		/// </summary>
		/// <returns>Returns an enumerator that iterates through the collection.</returns>
		public IEnumerator<TItemType> GetEnumerator()
		{
			return new Pelrenor.Items.MainItem.ItemsRelations.ItemsEnumerator<TItemType>(AllItems);
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}

		public override string ToString()
		{
			return AllItems.Count.ToString() + " items";
		}
	}
}

namespace SpelPackages
{
	public class ImportRefCables : Importer
	{
		public void Import(string xmlFilePath)
		{
			XmlDocument xmlDoc = new XmlDocument();
			// External DTDs and entities are not fetched while loading the package XML.
			xmlDoc.XmlResolver = null;
			xmlDoc.Load(xmlFilePath);

			SpelPackages.Import.ImportXmlReader importer = new SpelPackages.Import.ImportXmlReader(xmlDoc);
			importer.LoadItems();

			// Process reads through this Reader, so Import must be called before Process.
			Reader = importer;
		}

		public ImportRefCables(WelleLia.SPDataPile dataPile)
			: base(dataPile) { }
	}
}

namespace SpelPackages.Import
{
	public class ImportedAttribute : IRAttribute
	{
		public override string ToString()
		{
			return this.Name + "=" + this.Value;
		}
	}

	public class ImportedItem : IRItem
	{
		private ItemInfoType _ItemInfoType = ItemInfoType.UnSpecified;

		public ImportedItem()
		{
			this.Selected = false;
		}

		public ImportedItemStatus ImportStatus { get; set; }

		public bool Selected { get; set; }

		public ItemInfoType ItemInfoType
		{
			get { return _ItemInfoType; }
		}

		/// <summary>
		/// Matching is exact and case-sensitive. Anything else becomes UnKnown, which differs from
		/// UnSpecified, the value held before FromXml runs.
		/// </summary>
		private static ItemInfoType ParseItemInfoType(string value)
		{
			switch (value)
			{
				case "MainItem": return ItemInfoType.MainItem;
				case "SimpleItem": return ItemInfoType.SimpleItem;
				default: return ItemInfoType.UnKnown;
			}
		}

		public override void FromXml(System.Xml.XmlNode node)
		{
			base.FromXml(node);

			// The ItemInfoType attribute is required: GetNamedItem returns null when it is absent,
			// and reading Value then throws.
			string infoType = node.Attributes.GetNamedItem("ItemInfoType").Value;
			this._ItemInfoType = ParseItemInfoType(infoType);
		}

		protected override IRAttribute CreateAttribute()
		{
			return new ImportedAttribute();
		}

		protected override IRRelation CreateRelation()
		{
			return new ImportedRelation();
		}

		public override string ToString()
		{
			string s = this.ItemTypeName;

			// Gives, for example, RefCable.C-101 when an ItemTag exists, and just the type name
			// otherwise.
			if (Attributes.ContainsKey("ItemTag"))
				s += "." + Attributes["ItemTag"].Value;

			return s;
		}
	}

	public class ImportedRelation : IRRelation
	{
		public override string ToString()
		{
			return this.RelationType.SourceEntityName + "->" + this.RelationType.DestEntityName;
		}
	}

	public class ImportXmlReader : ImportInterface.ImportReader<ImportedItem>
	{
		public XmlDocument XmlDoc { get; set; }
		public ImportXmlReader(XmlDocument xmlDoc)
		{
			XmlDoc = xmlDoc;
		}

		private void ReadXmlDocument()
		{
			// Every Item under Export/Items is parsed and stored. Selection comes from a separate
			// Export/SelectedItems/Items section, so a package without that section loads items
			// but selects none.
			XmlNodeList nodeList = this.XmlDoc.SelectNodes("Export/Items/Item");

			foreach(XmlNode node in nodeList)
			{
				ImportedItem obj = new ImportedItem();
				obj.FromXml(node);

				AllItems.Add(obj);
			}

			XmlNodeList selectedItemsList = this.XmlDoc.SelectNodes("Export/SelectedItems/Items/Item");
			// An entry is selected only when IsSelected is exactly "True" and its SP_ID names a
			// loaded item. Repeated IDs are skipped, and any exception for one entry is swallowed
			// so the remaining entries still load.
			foreach (XmlElement element in selectedItemsList)
			{
				try
				{
					string SP_ID = element.GetAttribute("SP_ID");

					if (SelectedItems.ContainsKey(SP_ID)) continue;

					ImportedItem all = null;

					if (element.GetAttribute("IsSelected") == "True")
					{
						if (TryGetValue(SP_ID, out all))
						{
							SelectedItems.Add(SP_ID, SP_ID);
						}
					}
				}
				catch (Exception)
				{
				}
			}
		}

		public override void LoadItems()
		{
			ReadXmlDocument();
		}
	}
}
