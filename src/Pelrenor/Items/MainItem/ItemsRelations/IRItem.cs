/*
 * Holds one item as an SP_ID, an item type name, a name-keyed set of attribute values, its
 * relations and the relation types found for it, and converts it to and from XML. ToXml writes
 * SP_ID and ItemTypeName as XML attributes of the given node. Each item attribute becomes an XML
 * attribute of an Attributes child, and Relations/Relation and RelationsTypes/RelationType
 * children are written when requested. FromXml reads the same layout back. Subclasses can override
 * the serializers and the CreateAttribute and CreateRelation factories to use derived attribute
 * and relation types.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Pelrenor.Items.MainItem.ItemsRelations
{
    /// <summary>
    /// Represents a primary item in the system
    /// </summary>
    public class IRItem
    {
        private IRAttributesCollection _attributes;
        private string _SP_ID;
        private string _ItemTypeName;

        public IRAttributesCollection Attributes
        {
            get { return _attributes; }
            set { _attributes = value; }
        }

        public IRRelationsList Relations { get; set; }
        public IRRelationTypesList RelationsTypes { get; set; }

        public string SP_ID
        {
            get { return _SP_ID; }
            set { _SP_ID = value; }
        }

        public string ItemTypeName
        {
            get { return _ItemTypeName; }
            set { _ItemTypeName = value; }
        }

        /// <summary>
        /// All three collections start empty, so FromXml and the readers of relations can add to
        /// them without null checks.
        /// </summary>
        public IRItem()
        {
            Attributes = new IRAttributesCollection();
            Relations = new IRRelationsList();
            RelationsTypes = new IRRelationTypesList();
        }

        public virtual void ToXml(XmlNode node, bool includeRelations, bool includeAllRelationsTypes)
        {
            // The node must already belong to an XmlDocument, because General.AddAttribute creates
            // the attributes through it.
            General.AddAttribute(node, "SP_ID", SP_ID);
            General.AddAttribute(node, "ItemTypeName", ItemTypeName);

            XmlNode attributesNode = General.AddNode(node, "Attributes");
            // Tracks the names already written, so each attribute name is written at most once and
            // the first value seen for a name is kept.
            Dictionary<string, string> attnames = new Dictionary<string, string>();
            foreach (IRAttribute attribute in Attributes.Values)
            {
                if (!attnames.ContainsKey(attribute.Name))
                {
                    attnames.Add(attribute.Name, attribute.Name);
                    attribute.ToXml(attributesNode);
                }
            }
            
            // Each relation gets its own Relation element, which IRRelation.ToXml fills with a
            // RelationType child and the two SP_ID attributes.
            if (includeRelations)
            {
                XmlNode relationsNode = General.AddNode(node, "Relations");
                foreach (IRRelation relation in Relations)
                {
                    XmlNode relationNode = General.AddNode(relationsNode, "Relation");
                    relation.ToXml(relationNode);
                }
            }

            if (includeAllRelationsTypes)
            {
                XmlNode relationsTypesNode = General.AddNode(node, "RelationsTypes");
                foreach (IRRelationType relationType in RelationsTypes)
                {
                    XmlNode relationTypeNode = General.AddNode(relationsTypesNode, "RelationType");
                    relationType.ToXml(relationTypeNode);
                }
            }
        }

        public virtual void FromXml(XmlNode node)
        {
            // GetNamedItem returns null for a missing attribute, so a node without SP_ID or
            // ItemTypeName makes this line throw.
            SP_ID = node.Attributes.GetNamedItem("SP_ID").Value;
            ItemTypeName = node.Attributes.GetNamedItem("ItemTypeName").Value;

            XmlNode attributesNode = node.SelectSingleNode("./Attributes");
            // Each XML attribute of the Attributes element becomes one IRAttribute, and a name
            // already present in Attributes makes Add throw.
            if (!Object.ReferenceEquals(attributesNode, null))
                foreach (XmlAttribute attributeNode in attributesNode.Attributes)
                {
                    IRAttribute attribute = CreateAttribute();
                    attribute.FromXml(attributeNode);
                    Attributes.Add(attribute);
                }

            // Missing Relations or RelationsTypes sections add nothing.
            XmlNodeList relationNodes = node.SelectNodes("./Relations/Relation");
            if (!Object.ReferenceEquals(relationNodes, null))
                foreach (XmlNode relationNode in relationNodes)
                {
                    IRRelation relation = CreateRelation();
                    relation.FromXml(relationNode);
                    Relations.Add(relation);
                }

            XmlNodeList relationsTypesNodes = node.SelectNodes("./RelationsTypes/RelationType");
            if (!Object.ReferenceEquals(relationsTypesNodes, null))
                foreach (XmlNode relationsTypesNode in relationsTypesNodes)
                {
                    // Relation types are built by the static IRRelationType.FromXml rather than
                    // through a factory method.
                    IRRelationType relationType = IRRelationType.FromXml(relationsTypesNode);
                    RelationsTypes.Add(relationType);
                }
        }

        protected virtual IRAttribute CreateAttribute()
        {
            return new IRAttribute();
        }

        protected virtual IRRelation CreateRelation()
        {
            return new IRRelation();
        }

        /// <summary>
        /// Matches relations by IRRelationType.Equals and returns a new list, so adding to the
        /// result does not change Relations.
        /// </summary>
        public IRRelationsList GetByRelationType(IRRelationType relationType)
        {
            IRRelationsList list = new IRRelationsList();
            foreach (IRRelation relation in Relations)
            {
                if (relation.RelationType.Equals(relationType))
                    list.Add(relation);
            }
            return list;
        }

        public override string ToString()
        {
            // Gives the type name alone, or the type name and the tag; for example, type
            // "RefInstrument" with ItemTag "X-1" gives "RefInstrument.X-1".
            string strRet = ItemTypeName;
            if (Attributes.ContainsKey("ItemTag"))
                strRet = strRet + "." + Attributes["ItemTag"].Value;
            return strRet;
        }
    }
}
