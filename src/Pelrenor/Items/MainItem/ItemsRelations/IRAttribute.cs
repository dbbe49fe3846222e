/*
 * Holds one named string value of an item and maps it to a single XML attribute, whose name is the
 * attribute name and whose text is the value.
 */
using System;
using System.Xml;


namespace Pelrenor.Items.MainItem.ItemsRelations
{
    /// <summary>
    /// Represents an Attribute that belongs to an Item
    /// </summary>
    public class IRAttribute
    {
        /// <summary>
        /// Gets or sets the name of the attribute
        /// </summary>
        /// <value>The name.</value>
        public string Name { get; set; }
        /// <summary>
        /// Gets or sets the value of the attribute
        /// </summary>
        /// <value>The value.</value>
        public string Value { get; set; }

        public virtual void ToXml(XmlNode attributeNode)
        {
            // Name becomes the XML attribute's name, so it must be a valid XML name.
            General.AddAttribute(attributeNode, Name, Value);
        }

        public virtual void FromXml(XmlNode attributeNode)
        {
            Name = attributeNode.Name;
            // Expects an XmlAttribute node, whose Name and Value are the attribute's name and
            // text.
            Value = attributeNode.Value;
        }

        public override string ToString()
        {
            // For example, Name ItemTag with Value X-1 gives "ItemTag=X-1".
            return Name + "=" + Value;
        }
    }
}
