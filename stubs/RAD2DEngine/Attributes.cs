/*
 * Stand-in for the native 2D drawing engine: the attribute sets that a document, a text box or a
 * line carries, each a named set of named attributes with a value, in the order they were added;
 * items count from 1 or go by name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Valnovex.RAD2D.Interop.RAD2D.StandIns
{
    public partial class EngineTextBox
    {
        private EngineAttributeSets m_oAttributeSets;

        public AttributeSets AttributeSets { get { return m_oAttributeSets ?? (m_oAttributeSets = new EngineAttributeSets()); } }

        public bool get_IsAttributeSetPresent(string sAttributeSetName)
        {
            return m_oAttributeSets != null && m_oAttributeSets.Contains(sAttributeSetName);
        }
    }

    public partial class EngineDocument
    {
        private EngineAttributeSets m_oAttributeSets;

        public AttributeSets AttributeSets { get { return m_oAttributeSets ?? (m_oAttributeSets = new EngineAttributeSets()); } }
    }

    public partial class EngineLine2d
    {
        private readonly EngineAttributeSets m_oAttributeSets = new EngineAttributeSets();

        public AttributeSets AttributeSets { get { return m_oAttributeSets; } }
        public bool get_IsAttributeSetPresent(string sAttributeSetName) { return m_oAttributeSets.Contains(sAttributeSetName); }
    }

    public class EngineAttributeSets : EngineObject, AttributeSets
    {
        private readonly List<AttributeSet> m_oItems = new List<AttributeSet>();

        public ObjectType Type { get { return ObjectType.igAttributeSets; } }
        public int Count { get { return m_oItems.Count; } }
        public AttributeSet this[object index] { get { return index is string ? m_oItems.First(s => s.SetName == (string)index) : m_oItems[Convert.ToInt32(index) - 1]; } }

        public AttributeSet Add(string attributeSetName)
        {
            AttributeSet set = new EngineAttributeSet(attributeSetName);
            m_oItems.Add(set);
            return set;
        }

        public void Remove(string attributeSetName)
        {
            m_oItems.Remove(this[attributeSetName]);
        }

        internal bool Contains(string attributeSetName)
        {
            return m_oItems.Any(s => s.SetName == attributeSetName);
        }

        public IEnumerator GetEnumerator()
        {
            return m_oItems.ToList().GetEnumerator();
        }
    }

    public class EngineAttributeSet : EngineObject, AttributeSet
    {
        private readonly List<Attribute> m_oItems = new List<Attribute>();

        internal EngineAttributeSet(string name)
        {
            SetName = name;
        }

        public string SetName { get; }
        public ObjectType Type { get { return ObjectType.igAttributeSet; } }
        public int Count { get { return m_oItems.Count; } }
        public Attribute this[object index] { get { return index is string ? m_oItems.First(a => a.Name == (string)index) : m_oItems[Convert.ToInt32(index) - 1]; } }

        public Attribute Add(string name, AttributeTypeConstants attrType)
        {
            Attribute attribute = new EngineAttribute(name, attrType);
            m_oItems.Add(attribute);
            return attribute;
        }

        public void Remove(string attributeName)
        {
            m_oItems.Remove(this[attributeName]);
        }

        public IEnumerator GetEnumerator()
        {
            return m_oItems.ToList().GetEnumerator();
        }
    }

    public class EngineAttribute : EngineObject, Attribute
    {
        internal EngineAttribute(string name, AttributeTypeConstants attrType)
        {
            Name = name;
            AttributeType = attrType;
        }

        public string Name { get; }
        public AttributeTypeConstants AttributeType { get; }
        public ObjectType Type { get { return ObjectType.igAttribute; } }
        public object Value { get; set; }
        public bool Hidden { get; set; }
        public bool Readonly { get; set; }
        public bool ValueIsArray { get { return false; } }
        public void GetArrayValue(ref object oAr) { throw Unused(); }
        public void SetArrayValue(object oAr) { throw Unused(); }
    }
}
