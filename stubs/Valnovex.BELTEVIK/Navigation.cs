/*
 * Stand-in for the data layer's navigation, filter and criteria (the native SPNavigation, SPFilter
 * and SPCriterions coclasses, answering under their CLSIDs): what the data pile's CreateCollection
 * reads to pick the item type and the criteria items must meet, with child filters for the
 * compound ones, and the layout (the native SPTPLayout and SPTPAttribute coclasses) whose attributes
 * FormQuery's and CreateVariantArray's rows hold (see DataPile.cs).
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Valnovex.BELTEVIK.StandIn
{
    [ComVisible(true), Guid("B5109831-0835-4738-98AF-152637B9FAF6"), ClassInterface(ClassInterfaceType.None)]
    public class PlantNavigation : ISPNavigation
    {
        public ISPTPView View { get; set; }
        public ISPTPLayout Layout { get; set; }
        public ISPFilter Filter { get; set; }
        public object ParentItemType { get; set; }
        public object ParentItemID { get; set; }
        public ISPItemRelationship Relationship { get; set; }
    }

    /// <summary>A view of the plant: its items are the rows of the plant's table or view of that name.</summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class PlantView : ISPTPView
    {
        public string Name { get; set; }
        /// <summary>The view's attributions: its table's or view's columns.</summary>
        public ISPAttributions Attribution => new PlantAttributions(Name);
    }

    /// <summary>The plant's views, by name; GetViews finds nothing more to load.</summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class PlantViews : ISPTPViews
    {
        public IEnumerator GetEnumerator() => throw new NotSupportedException();
        public void GetViews(ref object ViewName) { }
        public VBA.Collection GetViewNames(int lParentID, string lAppID) => throw new NotSupportedException();

        public ISPTPView this[object vntIndexKey]
        {
            get
            {
                string name = Convert.ToString(vntIndexKey);
                if (!Plant.Columns(name).Contains(Plant.IdColumn)) throw new ArgumentException("View " + name + " is not in the plant.");
                return new PlantView { Name = name };
            }
        }
    }

    [ComVisible(true), Guid("D9C51F0F-2B11-44A7-95FE-D9B955B799F0"), ClassInterface(ClassInterfaceType.None)]
    public class PlantFilter : ISPFilter
    {
        private ISPCriterions m_criteria = new PlantCriterions();
        private ISPDataPile m_dataPile;
        private ISPFilter m_linkedFilter;

        public object Name { get; set; }
        public object ItemType { get; set; }
        public string Description { get; set; }
        public object Conjunctive { get; set; }
        public bool Deleted { get; set; }
        public bool Relinked { get; set; }
        public int UniqueID { get; set; }
        public int Index { get; set; }
        public ISPFilterType FilterType { get; set; }
        public SPClientUsage Usage { get; set; }
        public ISPFilters ChildFilters { get; set; }
        public bool Changed => throw new NotSupportedException();
        public ISPFilterCursor Cursor => throw new NotSupportedException();

        public ISPCriterions get_Criteria() => m_criteria;
        public void set_Criteria(object p_Value) => m_criteria = (ISPCriterions)p_Value;
        public ISPDataPile get_DataPile() => m_dataPile;
        public void set_DataPile(object p_Value) => m_dataPile = (ISPDataPile)p_Value;
        public void let_ItemType(object p_Value) => ItemType = p_Value;
        public void let_Name(object p_Value) => Name = p_Value;
        public ISPFilter get_LinkedFilter() => m_linkedFilter;
        public void set_LinkedFilter(object value) => m_linkedFilter = (ISPFilter)value;

        public bool FilterItem(ref ISPItem inISPItem) => throw new NotSupportedException();
        public int FilterItems(ref ISPItems inISPItems, ref ISPItems outISPItems) => throw new NotSupportedException();
    }

    /// <summary>
    /// The plant's relationships: any name relates two items (see Plant.Relate); the definitions
    /// are the rows of the plant's ItemRelationshipDefinition table, when it has one.
    /// </summary>
    public class PlantRelationships : ISPItemRelationships
    {
        public ISPItemRelationship this[object vntIndexKey]
        {
            get
            {
                string name = Convert.ToString(vntIndexKey);
                foreach (ISPItemRelationship definition in this) if (definition.Name == name) return definition;
                return new PlantRelationship { Name = name };
            }
        }

        public IEnumerator GetEnumerator()
        {
            var definitions = new List<ISPItemRelationship>();
            if (Plant.Columns("ItemRelationshipDefinition").Count == 0) return definitions.GetEnumerator();
            using (var reader = Plant.Command("SELECT Name, LeftItemTypeName, RightItemTypeName, Multiplicity FROM ItemRelationshipDefinition").ExecuteReader())
                while (reader.Read())
                    definitions.Add((ISPItemRelationship)PlantDataPile.AsComObject(new PlantRelationship { Name = reader.GetString(0), LeftItemTypeName = reader.GetString(1), RightItemTypeName = reader.GetString(2), Multiplicity = (ISPItemRelationshipMultiplicity)reader.GetInt32(3) }));
            return definitions.GetEnumerator();
        }
    }

    public class PlantRelationship : ISPItemRelationship
    {
        public string Name { get; set; }
        public string LeftItemTypeName { get; set; }
        public string RightItemTypeName { get; set; }
        public ISPItemRelationshipMultiplicity Multiplicity { get; set; }
    }

    /// <summary>A navigation's layout: the attributes its rows hold, in order (the native SPTPLayout coclass).</summary>
    [ComVisible(true), Guid("C105EC72-E008-400B-9B86-1F37B680C119"), ClassInterface(ClassInterfaceType.None)]
    public class PlantLayout : ISPTPLayout
    {
        public PlantLayout() : this(new string[0]) { }

        public PlantLayout(IEnumerable<string> names)
        {
            Attributes = new PlantLayoutAttributes(names);
        }

        public ISPTPAttributes Attributes { get; }
    }

    public class PlantLayoutAttributes : ISPTPAttributes
    {
        private readonly List<ISPTPAttribute> m_attributes = new List<ISPTPAttribute>();

        public PlantLayoutAttributes(IEnumerable<string> names)
        {
            foreach (string name in names) m_attributes.Add(new PlantLayoutAttribute { Name = name });
        }

        public IEnumerator GetEnumerator() => m_attributes.GetEnumerator();

        /// <summary>The attribute at the position (from 1) or of the name given.</summary>
        public ISPTPAttribute this[object vntIndexKey] =>
            vntIndexKey is string name ? m_attributes.Find(a => Convert.ToString(a.Name) == name) : m_attributes[Convert.ToInt32(vntIndexKey) - 1];

        public bool Add(ref ISPTPAttribute rSPTPAttribute)
        {
            m_attributes.Add(rSPTPAttribute);
            return true;
        }
    }

    /// <summary>One attribute of a layout (the native SPTPAttribute coclass).</summary>
    [ComVisible(true), Guid("75F6FE41-5B2A-4EEF-BFC7-BEA676204533"), ClassInterface(ClassInterfaceType.None)]
    public class PlantLayoutAttribute : ISPTPAttribute, ISPTPAttributeNET
    {
        public object Name { get; set; }
        public int AttributeID { get; set; }
        public int Index { get; set; }
        public void Dispose() { }
    }

    /// <summary>A filter's child filters (compound filters), in the order added.</summary>
    public class PlantFilters : ISPFilters
    {
        private readonly List<ISPFilter> m_filters = new List<ISPFilter>();

        public ISPFilter this[object vntIndexKey] => vntIndexKey is string name
            ? m_filters.Find(f => Convert.ToString(f.Name) == name) : m_filters[Convert.ToInt32(vntIndexKey) - 1];

        public bool Add(ref ISPFilter p_RSPFilter, ref string p_ViewName)
        {
            m_filters.Add(p_RSPFilter);
            return true;
        }

        public void Remove(ref object p_VntIndexKey, ref string p_ViewName) => m_filters.Remove(this[p_VntIndexKey]);

        public IEnumerator GetEnumerator() => m_filters.GetEnumerator();

        public int Count => m_filters.Count;
        public string LastErrorMessage { get; set; }
        public void GetFilters(ref string p_ViewName, ref string filterName) => throw new NotSupportedException();
        public ISPFilter Clone(ref object indexOrKey) => throw new NotSupportedException();
        public void HasChanged(ref object indexOrKey, ref object action) => throw new NotSupportedException();
        public bool Update(ref string p_ViewName, ref ISPFilter p_Filter) => throw new NotSupportedException();
    }

    [ComVisible(true), Guid("95DD6467-609C-435B-BC94-9D6F0C535620"), ClassInterface(ClassInterfaceType.None)]
    public class PlantCriterions : ISPCriterions
    {
        private readonly List<ISPCriterion> m_criteria = new List<ISPCriterion>();
        private readonly List<string> m_keys = new List<string>();

        public ISPCriterion this[object vntIndexKey] => m_criteria[Position(vntIndexKey)];

        public int Count => m_criteria.Count;

        public IEnumerator GetEnumerator() => m_criteria.GetEnumerator();

        public bool Add(ref ISPCriterion NewObject)
        {
            m_criteria.Add(NewObject);
            m_keys.Add(null);
            return true;
        }

        /// <summary>Adds a new criterion under the key given.</summary>
        public ISPCriterion AddNew(ref object vntIndexKey)
        {
            var criterion = new PlantCriterion();
            m_criteria.Add(criterion);
            m_keys.Add(vntIndexKey as string);
            return criterion;
        }

        public void Remove(ref object vntIndexKey)
        {
            int at = Position(vntIndexKey);
            m_criteria.RemoveAt(at);
            m_keys.RemoveAt(at);
        }

        public void Dispose() => m_criteria.Clear();

        private int Position(object indexKey)
        {
            int at = indexKey is string key ? m_keys.IndexOf(key) : Convert.ToInt32(indexKey) - 1;
            if (at < 0 || at >= m_criteria.Count) throw new ArgumentOutOfRangeException(nameof(indexKey), indexKey, "No such criterion.");
            return at;
        }
    }

    /// <summary>One criterion: SourceAttributeName Operator value.</summary>
    public class PlantCriterion : ISPCriterion, ISPCriterionNET
    {
        private string m_value;

        public PlantCriterion() { }

        public PlantCriterion(string attributeName, string op, string value)
        {
            SourceAttributeName = attributeName;
            Operator = op;
            m_value = value;
        }

        public string SourceAttributeName { get; set; }
        public string SourceAttributeInternalName { get; set; }
        public int SourceAttributeID { get; set; }
        public object Operator { get; set; } = "=";
        public object Conjunctive { get; set; }
        public string DataType { get; set; }
        public string Description { get; set; }
        public string Format { get; set; }
        public bool Deleted { get; set; }
        public bool Bind => true;

        public string get_ValueAttribute() => m_value;
        public string get_ValueDisplayString() => m_value;
        public void let_ValueAttribute(string p_Value) => m_value = p_Value;
        public void let_Conjunctive(object p_Value) => Conjunctive = p_Value;
        public double SIValue => throw new NotSupportedException();
    }
}
