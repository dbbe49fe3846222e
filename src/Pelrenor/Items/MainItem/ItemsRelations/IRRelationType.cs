/*
 * Describes a relation type as a source entity number and attribute name paired with a destination
 * entity number and attribute name, plus the two entity names for display. Instances come only
 * from GetRelationType, which keeps one shared static dictionary keyed by the concatenated numbers
 * and attribute names, so asking twice for the same four values returns the same object. ToXml
 * writes the six values as attributes of a node, and FromXml reads them back through
 * GetRelationType, so a round trip through XML yields the cached instance rather than a new one.
 */
using System.Collections.Generic;
using System.Xml;

namespace Pelrenor.Items.MainItem.ItemsRelations
{
    public class IRRelationType
    {
        public int SourceEntity { get; set; }
        public string SourceAttribute { get; set; }
        public int DestEntity { get; set; }
        public string DestAttribute { get; set; }
        public string SourceEntityName { get; set; }
        public string DestEntityName { get; set; }

        /// <summary>
        /// Built the same way as the dictionary key in GetRelationType; for example, entity 12 with
        /// attribute "Tag" and entity 7 with attribute "ID" give "12Tag7ID".
        /// </summary>
        protected internal virtual string Key
        {
            get
            {
                return SourceEntity.ToString() + SourceAttribute +
                    DestEntity.ToString() + DestAttribute;
            }
        }

        /// <summary>
        /// Shared by all threads and all plants in the process; entries are only ever added, never
        /// removed.
        /// </summary>
        private static Dictionary<string, IRRelationType> _RelationTypes =
            new Dictionary<string, IRRelationType>();

        /// <summary>
        /// Private so that every instance is created through GetRelationType and registered in the
        /// shared dictionary.
        /// </summary>
        private IRRelationType()
        {
        }
        
        public static IRRelationType GetRelationType(int sourceEntity, string sourceAttribute,
            int destEntity, string destAttribute, string sourceEntityName, string destEntityName)
        {
            string sKey = sourceEntity.ToString() + sourceAttribute +
                destEntity.ToString() + destAttribute;
            IRRelationType relationType = null;

            // On a miss a new instance is built and stored; on a hit the entity names passed in
            // are ignored and the names from the first call stay.
            lock (_RelationTypes)
            if (!_RelationTypes.TryGetValue(sKey, out relationType))
            {
                relationType = new IRRelationType()
                    {
                        DestAttribute = destAttribute,
                        DestEntity = destEntity,
                        SourceAttribute = sourceAttribute,
                        SourceEntity = sourceEntity,
                        SourceEntityName = sourceEntityName,
                        DestEntityName = destEntityName
                    };
                lock (_RelationTypes)
                {
                    _RelationTypes.Add(sKey, relationType);
                }
            }

            return relationType;
        }

        internal void ToXml(XmlNode relationTypeNode)
        {
            General.AddAttribute(relationTypeNode, "SourceEntity", SourceEntity.ToString());
            // ToString on the attribute strings throws if either attribute name is null.
            General.AddAttribute(relationTypeNode, "SourceAttribute", SourceAttribute.ToString());
            General.AddAttribute(relationTypeNode, "DestEntity", DestEntity.ToString());
            General.AddAttribute(relationTypeNode, "DestAttribute", DestAttribute.ToString());
            General.AddAttribute(relationTypeNode, "SourceEntityName", SourceEntityName);
            General.AddAttribute(relationTypeNode, "DestEntityName", DestEntityName);
        }

        /// <summary>
        /// All six attributes must be present and both entity values must parse as integers; a
        /// missing attribute makes GetNamedItem return null so the Value access throws, and a
        /// non-numeric value makes int.Parse throw FormatException.
        /// </summary>
        internal static IRRelationType FromXml(XmlNode relationTypeNode)
        {
            return GetRelationType(
                int.Parse(relationTypeNode.Attributes.GetNamedItem("SourceEntity").Value),
                relationTypeNode.Attributes.GetNamedItem("SourceAttribute").Value,
                int.Parse(relationTypeNode.Attributes.GetNamedItem("DestEntity").Value),
                relationTypeNode.Attributes.GetNamedItem("DestAttribute").Value,
                relationTypeNode.Attributes.GetNamedItem("SourceEntityName").Value,
                relationTypeNode.Attributes.GetNamedItem("DestEntityName").Value
                );
        }

        /// <summary>
        /// Two relation types are equal when both entity numbers and both attribute names match;
        /// the entity names are not compared.
        /// </summary>
        public override bool Equals(object obj)
        {
            IRRelationType p = obj as IRRelationType;
            if (object.ReferenceEquals(p, null))
            {
                return false;
            }

            // If references are that same, they are equal.
            if (this == p)
            {
               return true;
            }

            //Return true if the fields match:
            return (SourceEntity == p.SourceEntity) && (SourceAttribute == p.SourceAttribute) &&
                   (DestEntity == p.DestEntity) && (DestAttribute == p.DestAttribute);
        }

        public override int GetHashCode()
        {
           return base.GetHashCode();
        }
    }

    public class IRRelationTypesList : List<IRRelationType>
    {
    }
}
