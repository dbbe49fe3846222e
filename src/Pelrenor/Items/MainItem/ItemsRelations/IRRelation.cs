/*
 * Links two items by SP_ID under a relation type and maps to a Relation element that carries
 * SourceSPID and DestSPID attributes and a nested RelationType element.
 */
using System.Xml;

namespace Pelrenor.Items.MainItem.ItemsRelations
{
    public class IRRelation
    {
        /// <summary>
        /// Gets or sets the source SP_ID.
        /// </summary>
        /// <value>The source SP_ID.</value>
        public string SourceSPID {get; set;}
        /// <summary>
        /// Gets or sets the destination SP_ID.
        /// </summary>
        /// <value>The destination SP_ID.</value>
        public string DestSPID { get; set; }
        /// <summary>
        /// Gets or sets the type of the relation.
        /// </summary>
        /// <value>The type of the relation.</value>
        public IRRelationType RelationType { get; set; }

        public virtual void ToXml(XmlNode relationNode)
        {
            // RelationType must be set before serializing, and its XML goes into a child element
            // rather than into attributes.
            XmlNode relationTypeNode = General.AddNode(relationNode, "RelationType");
            RelationType.ToXml(relationTypeNode);
            General.AddAttribute(relationNode, "SourceSPID", SourceSPID);
            General.AddAttribute(relationNode, "DestSPID", DestSPID);
        }

        public virtual void FromXml(XmlNode relationNode)
        {
            // Reads the layout ToXml writes; a missing SourceSPID or DestSPID attribute makes
            // GetNamedItem return null and this method throw.
            RelationType = IRRelationType.FromXml(relationNode.SelectSingleNode("./RelationType"));
            this.SourceSPID = relationNode.Attributes.GetNamedItem("SourceSPID").Value;
            this.DestSPID = relationNode.Attributes.GetNamedItem("DestSPID").Value;
        }

        public override string ToString()
        {
            // Describes the relation by its entity names only, not by SP_IDs; source entity X and
            // destination entity Y give "X->Y".
            return this.RelationType.SourceEntityName + "->" + this.RelationType.DestEntityName;
        }
    }
}
