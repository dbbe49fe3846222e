/*
 * Stand-in for the data layer's select lists (enumerated attribute lists): the plant file's table
 * SelectList (ListName, Idx, Name, Description) holds their entries, and SelectListAttribute
 * (AttributeName, ListName) names the list of an attribute. Such an attribute's column stores its
 * entry's index (ISPAttribute.Index), and its value reads as the entry's description.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Valnovex.BELTEVIK.StandIn
{
    public class PlantEnumAttLists : ISPEnumAttLists
    {
        private readonly List<ISPEnumAttList> m_lists = new List<ISPEnumAttList>();

        public PlantEnumAttLists()
        {
            if (Plant.Columns("SelectList").Count == 0) return;
            using (var reader = Plant.Command("SELECT DISTINCT ListName FROM SelectList ORDER BY ListName").ExecuteReader())
                while (reader.Read()) m_lists.Add(new PlantEnumAttList(reader.GetString(0)));
        }

        /// <summary>The list of that name, or at a 1-based position.</summary>
        public ISPEnumAttList this[object vntIndexKey] => vntIndexKey is string name
            ? m_lists.FirstOrDefault(l => string.Equals(l.Name, name, StringComparison.OrdinalIgnoreCase)) ?? throw new ArgumentException("No select list " + name + ".")
            : m_lists[Convert.ToInt32(vntIndexKey) - 1];

        public IEnumerator GetEnumerator() => m_lists.GetEnumerator();

        /// <summary>The list of an attribute, or null when it has none.</summary>
        internal static PlantEnumeratedAttributes Of(string attributeName)
        {
            if (Plant.Columns("SelectListAttribute").Count == 0) return null;
            object listName = Plant.Command("SELECT ListName FROM SelectListAttribute WHERE AttributeName = @p0", attributeName).ExecuteScalar();
            return listName == null || listName is DBNull ? null : new PlantEnumeratedAttributes(Convert.ToString(listName));
        }
    }

    public class PlantEnumAttList : ISPEnumAttList
    {
        public PlantEnumAttList(string name)
        {
            Name = name;
            EnumeratedAttributes = new PlantEnumeratedAttributes(name);
        }

        public string Name { get; }
        public int DependID => 0;
        public string DependName => string.Empty;
        public string ListName => Name;
        public bool HasChanged => false;
        public ISPEnumeratedAttributes EnumeratedAttributes { get; }
    }

    public class PlantEnumeratedAttributes : ISPEnumeratedAttributes
    {
        private readonly List<ISPEnumeratedAttribute> m_entries = new List<ISPEnumeratedAttribute>();

        public PlantEnumeratedAttributes(string listName)
        {
            using (var reader = Plant.Command("SELECT Idx, Name, Description FROM SelectList WHERE ListName = @p0 ORDER BY Idx", listName).ExecuteReader())
                while (reader.Read())
                    m_entries.Add(new PlantEnumeratedAttribute(Convert.ToInt32(reader.GetValue(0)), Convert.ToString(reader.GetValue(1)), listName, Convert.ToString(reader.GetValue(2))));
        }

        /// <summary>The entry of that name, or at a 1-based position.</summary>
        public ISPEnumeratedAttribute this[object vntIndexKey] => vntIndexKey is string name
            ? m_entries.FirstOrDefault(e => e.Name == name) ?? throw new ArgumentException("No entry " + name + ".")
            : m_entries[Convert.ToInt32(vntIndexKey) - 1];

        public int Count => m_entries.Count;

        public IEnumerator GetEnumerator() => m_entries.GetEnumerator();

        /// <summary>The index of the entry of that name or description, -1 when there is none.</summary>
        public int GetItemIndex(ref string strEnumText)
        {
            string text = strEnumText;
            return m_entries.FirstOrDefault(e => e.Name == text || e.Description == text)?.Index ?? -1;
        }

        /// <summary>The description of the entry of an index, or null.</summary>
        internal string Text(int index) => m_entries.FirstOrDefault(e => e.Index == index)?.Description;
    }

    public class PlantEnumeratedAttribute : ISPEnumeratedAttribute
    {
        public PlantEnumeratedAttribute(int index, string name, string listName, string description)
        {
            Index = index;
            Name = name;
            ListName = listName;
            Description = description;
        }

        public int Index { get; }
        public string Name { get; }
        public string ListName { get; }
        public string Description { get; }
        public bool HasChanged => false;
    }
}
