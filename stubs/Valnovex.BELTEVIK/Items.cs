/*
 * Stand-in for the data layer's items (the native SPItem, SPItems and SPItemType coclasses,
 * answering under their CLSIDs): plant items with their attributes, read from and written back to
 * the plant's database (see DataPile.cs). An item type is a table, its attributions the columns,
 * an item a row keyed by SP_ID, an attribute one column's value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Valnovex.BELTEVIK.StandIn
{
    [ComVisible(true), Guid("8A7BB38B-8086-4F76-86A5-F6870374B8F0"), ClassInterface(ClassInterfaceType.None)]
    public class PlantItem : ISPItem, ISPItemNET
    {
        private readonly PlantAttributes m_attributes = new PlantAttributes();
        private bool m_new;

        public PlantItem() { }

        /// <summary>An item of the type; row holds its stored values, or null for a new item.</summary>
        public PlantItem(PlantItemType type, string id, IDictionary<string, object> row)
        {
            ItemType = type;
            ID = id;
            m_new = row == null;
            foreach (ISPAttribution attribution in type.Attributions)
            {
                string name = (string)attribution.Name;
                object value = row != null && row.TryGetValue(name, out object v) ? v : DBNull.Value;
                if (name == Plant.IdColumn) value = id;
                ISPAttribute attribute = new PlantAttribute(attribution, value);
                m_attributes.Add(ref attribute);
            }
            // A related item's attribute that the navigation's layout asked for ("Relation.Name").
            if (row != null)
                foreach (var related in row.Where(e => e.Key.Contains(".")))
                {
                    ISPAttribute attribute = new PlantAttribute(new PlantAttribution { Name = related.Key, ItemTypeName = type.Name }, related.Value);
                    m_attributes.Add(ref attribute);
                }
            AccessMask = m_attributes.Has("AccessMask") && !Convert.IsDBNull(m_attributes["AccessMask"].Value) ? Convert.ToInt32(m_attributes["AccessMask"].Value) : (int)SPUserRightsValue.SPUserRightsFullControl;
        }

        public string ID { get; set; }
        public ISPItemType ItemType { get; set; }
        public ISPAttributes Attributes => m_attributes;
        public bool ExpandAttributes { get; set; }
        public object ISPDataPile { get; set; }
        public int AccessMask { get; set; }
        public bool Deleted { get; set; }
        public string LastErrorMessage { get; set; }

        public bool Validate() => ItemType != null && !string.IsNullOrEmpty(ID);

        /// <summary>Deletes the item's row; 0 when done.</summary>
        public int Delete(ref bool bPermanent)
        {
            Deleted = true;
            if (!bPermanent) return 0;
            Plant.Command("DELETE FROM " + Plant.Quote(ItemType.Name) + " WHERE " + Plant.Quote(Plant.IdColumn) + " = @p0", ID).ExecuteNonQuery();
            return 0;
        }

        /// <summary>Writes a new item's row, or the changed attributes of a stored one; 0 when done.</summary>
        public int Commit()
        {
            // A new item is written under its ID, which its creator may have set since.
            if (m_new && m_attributes.Has(Plant.IdColumn)) m_attributes[Plant.IdColumn].Value = ID;
            var changed = m_attributes.Cast<PlantAttribute>().Where(a => m_new || a.Changed).ToList();
            if (changed.Count == 0) return 0;
            string table = Plant.Quote(ItemType.Name);
            var values = changed.Select(a => a.Column).ToList();
            string sql = m_new
                ? "INSERT INTO " + table + " (" + string.Join(", ", changed.Select(a => Plant.Quote(a.AttName))) + ") VALUES (" + string.Join(", ", changed.Select((a, i) => "@p" + i)) + ")"
                : "UPDATE " + table + " SET " + string.Join(", ", changed.Select((a, i) => Plant.Quote(a.AttName) + " = @p" + i)) + " WHERE " + Plant.Quote(Plant.IdColumn) + " = @p" + changed.Count;
            if (!m_new) values.Add(ID);
            try
            {
                Plant.Command(sql, values.ToArray()).ExecuteNonQuery();
            }
            catch (Mono.Data.Sqlite.SqliteException e)
            {
                LastErrorMessage = e.Message;
                return 1;
            }
            m_new = false;
            foreach (var attribute in changed) attribute.Stored();
            return 0;
        }

        public void Dispose() { }

        void ISPItemNET.set_Attributes(ref ISPAttributes value) => throw new NotSupportedException();
        ISPAttributes ISPItemNET.get_Attributes() => Attributes;
    }

    [ComVisible(true), Guid("6AC531DD-A76C-41F1-AD7D-5E833F9F33BD"), ClassInterface(ClassInterfaceType.None)]
    public class PlantItems : ISPItems
    {
        private readonly List<ISPItem> m_items = new List<ISPItem>();
        private readonly List<string> m_keys = new List<string>();

        /// <summary>The item at a 1-based position, or under a key.</summary>
        public ISPItem this[object vntIndexKey] => m_items[Position(vntIndexKey)];

        public int Count => m_items.Count;

        public IEnumerator GetEnumerator() => m_items.GetEnumerator();

        public void Dispose() => m_items.Clear();

        /// <summary>The plant's items carry all their attributes already.</summary>
        public int ExpandAttributes() => 0;

        public ISPItem Add(ref ISPItem ExistiingItem, ref string sKey)
        {
            m_items.Add(ExistiingItem);
            m_keys.Add(sKey);
            return ExistiingItem;
        }

        public int Remove(ref object vntIndexKey)
        {
            int at = Position(vntIndexKey);
            m_items.RemoveAt(at);
            m_keys.RemoveAt(at);
            return 0;
        }

        private int Position(object indexKey)
        {
            int at = indexKey is string key ? m_keys.IndexOf(key) : Convert.ToInt32(indexKey) - 1;
            if (at < 0 || at >= m_items.Count) throw new ArgumentOutOfRangeException(nameof(indexKey), indexKey, "No such item.");
            return at;
        }
    }

    [ComVisible(true), Guid("FFC360BA-3247-4A96-8287-FA4AF4D80E34"), ClassInterface(ClassInterfaceType.None)]
    public class PlantItemType : ISPItemType
    {
        private PlantAttributions m_attributions;

        public PlantItemType() { }

        public PlantItemType(string name) { Name = name; }

        public string Name { get; set; }

        /// <summary>The item type's attributions: its table's columns.</summary>
        public ISPAttributions Attributions => m_attributions ?? (m_attributions = new PlantAttributions(Name));

        public ISPAttributions NamedAttributions => Attributions;
        public int ID => Plant.ItemTypeNames().IndexOf(Name) + 1;
        public int DBUniqueID => ID;
        public int SourceTable => ID;
        public VBA.Collection InheritsFrom { get; set; }

        public void Dispose() { }
    }

    /// <summary>The plant's item types: the tables that have an SP_ID column.</summary>
    public class PlantItemTypes : ISPItemTypes
    {
        public IEnumerator GetEnumerator() => Plant.ItemTypeNames().Select(n => (ISPItemType)new PlantItemType(n)).GetEnumerator();
    }

    public class PlantAttributions : ISPAttributions
    {
        private readonly List<ISPAttribution> m_attributions;

        public PlantAttributions(string itemType)
        {
            List<string> measured = Plant.MeasuredColumns(itemType);
            m_attributions = Plant.Columns(itemType).Select((c, i) => (ISPAttribution)new PlantAttribution { Name = c, DisplayName = c, Index = i, ItemTypeName = itemType,
                ItemType = measured.Contains(c) ? SPEnumAttributionType.SPEnumAttrTypeInput : 0, ISPEnumAtts = PlantEnumAttLists.Of(c) }).ToList();
        }

        public ISPAttribution this[object vntIndexKey] => vntIndexKey is string name
            ? m_attributions.FirstOrDefault(a => string.Equals((string)a.Name, name, StringComparison.OrdinalIgnoreCase)) ?? throw new ArgumentException("No attribution " + name + ".")
            : m_attributions[Convert.ToInt32(vntIndexKey) - 1];

        public int Count => m_attributions.Count;

        public IEnumerator GetEnumerator() => m_attributions.GetEnumerator();
    }

    public class PlantAttribution : ISPAttribution
    {
        public object Name { get; set; }
        public string DisplayName { get; set; }
        public object Description { get; set; }
        public SPEnumAttributionType ItemType { get; set; }
        public string ItemTypeName { get; set; }
        public ISPEnumeratedAttributes ISPEnumAtts { get; set; }
        public int ReadOnlyMask { get; set; }
        public int Index { get; set; }
        public int DBUniqueID => Index + 1;
        /// <summary>The plant's attributions depend on none.</summary>
        public ISPAttribution DependentAttribution => null;

        /// <summary>True when the application's bit is in the read-only mask.</summary>
        public bool CheckReadOnlyMask(ref SPApplicationType ApplicationType) => (ReadOnlyMask & (1 << (int)ApplicationType)) != 0;
    }

    public class PlantAttribute : ISPAttribute
    {
        private object m_stored;
        private object m_value;

        public PlantAttribute(ISPAttribution attribution, object value)
        {
            Attribution = attribution;
            m_value = m_stored = value;
        }

        /// <summary>The column's value; a select list attribute's reads as its entry's description, and takes an entry's name or description.</summary>
        public object Value
        {
            get => List?.Text(Index) ?? m_value;
            set
            {
                string text = Convert.ToString(value);
                int index = List == null || value is DBNull ? -1 : List.GetItemIndex(ref text);
                m_value = index >= 0 ? (long)index : value;
            }
        }

        public string AttName { get => (string)Attribution.Name; set => Attribution.Name = value; }
        public ISPAttribution Attribution { get; set; }
        /// <summary>A select list attribute's index: the number its column stores (0 when it stores none).</summary>
        public int Index
        {
            get => int.TryParse(Convert.ToString(m_value, System.Globalization.CultureInfo.InvariantCulture), out int index) ? index : 0;
            set => m_value = (long)value;
        }
        /// <summary>The number of a measured value entered with its unit ("90 kW" gives 90).</summary>
        public double SIValue => Value is string text ? Convert.ToDouble(text.Split(' ')[0], System.Globalization.CultureInfo.InvariantCulture) : Convert.ToDouble(Value);

        /// <summary>The plant keeps no display formats: values show as they are stored.</summary>
        public ISPFormat Format => null;

        private PlantEnumeratedAttributes List => Attribution.ISPEnumAtts as PlantEnumeratedAttributes;

        /// <summary>What the column stores.</summary>
        internal object Column => m_value;

        internal bool Changed => !Equals(m_value, m_stored);

        internal void Stored() => m_stored = m_value;
    }

    [ComVisible(true), Guid("0DC63F63-1BF0-4AF0-B920-64A2B4D50B97"), ClassInterface(ClassInterfaceType.None)]
    public class PlantAttributes : ISPAttributes, IEnumerable
    {
        private readonly List<ISPAttribute> m_attributes = new List<ISPAttribute>();

        /// <summary>The attribute at a 1-based position, or by name (nothing when the item has no such attribute).</summary>
        public ISPAttribute this[object vntIndexKey] => vntIndexKey is string name
            ? m_attributes.FirstOrDefault(a => string.Equals(a.AttName, name, StringComparison.OrdinalIgnoreCase))
            : m_attributes[Convert.ToInt32(vntIndexKey) - 1];

        public int Count => m_attributes.Count;

        public ISPAttribute Add(ref ISPAttribute rSPAttribute)
        {
            m_attributes.Add(rSPAttribute);
            return rSPAttribute;
        }

        public void Remove(ref object vntIndexKey) => m_attributes.Remove(this[vntIndexKey]);

        public IEnumerator GetEnumerator() => m_attributes.GetEnumerator();

        public void Dispose() { }

        internal bool Has(string name) => m_attributes.Any(a => string.Equals(a.AttName, name, StringComparison.OrdinalIgnoreCase));
    }
}
