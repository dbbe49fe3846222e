/*
 * Builds a smart text graphic whose label properties come from label XML, which arrives in one of
 * two forms. In the first form the root's first child has stream and select attributes; the select
 * path is cut down into Structure, and its last segment becomes one property. In the second,
 * storage form, the root's children supply property names and values. Parsing fills Structure,
 * HasAttributes and HasIndexes, and properties are keyed by attribute name so that a repeated name
 * adds values to one property. A static helper reads only the stream name or the attribute name
 * from such XML without building a graphic.
 */
namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    using System;
    using System.Linq;
    using System.Xml;
    using IGraphicsCore;

    /// <summary>
    /// Represents the Enterprise smart text graphic.
    /// </summary>
    /// <remarks>
    /// The <typeparamref name="RadEnterpriseSmartText"/> class will create an Enterprise smart graphic using the
    /// Enterprise label xml. This class will create the label properties from the Enterprise label xml and update the 
    /// label text after the label xml is resolved at run time.
    /// </remarks>
    internal class RadEnterpriseSmartText : AbsRadSmartText
    {
        /// <summary>
        /// The first child of the root must carry both attribute names for the XML to be treated as
        /// the stream and select form.
        /// </summary>
        private const string STREAM = "stream";

        private const string SELECT = "select";

        /// <summary>
        /// Initializes a new instance of the <see cref="RadEnterpriseSmartText"/> class.
        /// </summary>
        /// <param name="xml">Enterprise label xml</param>
        /// <param name="streamName">Enterprise stream name</param>
        public RadEnterpriseSmartText(string xml, string streamName)
        {
            // StreamName is set before parsing because AddLabelProperty copies it into each
            // property's ItemName; the stream and select form replaces it with the XML's own
            // stream attribute before adding.
            this.SPID = Guid.NewGuid().ToString();
            this.StreamName = streamName;

            this.ParseXml(xml);
        }

        public override GraphicTypes GraphicType
        {
            get
            {
                return GraphicTypes.GraphicEnterpriseSmartText;
            }
        }

        /// <summary>
        /// Gets or sets the label stream name.
        /// </summary>
        public string StreamName { get; set; }

        internal string Structure { get; set; }

        internal bool HasAttributes { get; set; }

        internal bool HasIndexes { get; set; }

        /// <summary>
        /// Determines whether the given attribute name is available as label property for <see cref="RadEnterpriseSmartText"/> graphic.
        /// </summary>
        /// <param name="attributeName">Attribute name of the label property.</param>
        /// <returns>True if the attribute name exists; otherwsie False</returns>
        public bool ContainsAttributeName(string attributeName)
        {
            // Compares names with ==, which is ordinal and case-sensitive. The cast throws if any
            // stored property is not an IEnterpriseLabelProperty.
            return LabelProperties.Cast<IEnterpriseLabelProperty>().Any(property => property.AttributeName == attributeName);
        }

        /// <summary>
        /// Creates a label property with given attribute name and add to <see cref="RadEnterpriseSmartText"/> graphic.
        /// </summary>
        /// <param name="attributeName">Attribute Name to be added as a label property.</param>
        public void AddLabelProperty(string attributeName)
        {
            // check for both attribute already exist in the collection.
            if (this.ContainsAttributeName(attributeName))
            {
                // An existing attribute is left exactly as it is; this overload never adds a
                // value.
                return;
            }

            var labelProperty = new EnterpriseLabelProperty
            {
                Spid = Guid.NewGuid().ToString(),
                ItemName = this.StreamName,
                AttributeName = attributeName
            };

            this.AddProperty(labelProperty);
        }

        /// <summary>
        /// Creates a label property with given attribute name along with value and add to <see cref="RadEnterpriseSmartText"/> graphic.
        /// </summary>
        /// <param name="attributeName">Attribute Name to be added as a label property.</param>
        /// <param name="value">Attribute value to be added to the label property.</param>
        public void AddLabelProperty(string attributeName, string value)
        {
            // A new property gets the value only when the value is non-empty. An existing property
            // has the value appended, even if it is empty, so a name that repeats in the storage
            // XML builds up several values on one property.
            if (!this.ContainsAttributeName(attributeName))
            {
                var labelProperty = new EnterpriseLabelProperty
                {
                    Spid = Guid.NewGuid().ToString(),
                    ItemName = this.StreamName,
                    AttributeName = attributeName
                };

                if (!string.IsNullOrEmpty(value))
                {
                    labelProperty.AddValue(value);
                }

                this.AddProperty(labelProperty);
            }
            else
            {
                var labelProperty = this.LabelProperties.Cast<IEnterpriseLabelProperty>().FirstOrDefault(property => property.AttributeName == attributeName);

                if (labelProperty != null)
                {
                    labelProperty.AddValue(value);
                }
            }
        }

        /// <summary>
        /// Updates the value of an existing label property.
        /// </summary>
        /// <param name="attributeName">Attribute Name of the label property to be updated with value.</param>
        /// <param name="value">Attribute value to be added to the given label property.</param>
        internal void UpdateLabelProperty(string attributeName, string value)
        {
            // Looks the property up through this graphic's own enumeration. If the name is absent,
            // or the match is not an EnterpriseLabelProperty, nothing changes; otherwise all
            // earlier values are replaced by the single new one.
            var labelProperty = this.FirstOrDefault(property => property.AttributeName == attributeName) as EnterpriseLabelProperty;

            if (labelProperty == null)
            {
                return;
            }

            labelProperty.Values.Clear();
            labelProperty.AddValue(value);
        }

        /// <summary>
        /// Parses the enterprise label xml to get the label properties. 
        /// </summary>
        /// <param name="xml">Enterprise label xml</param>
        private void ParseXml(string xml)
        {
            // With XmlResolver set to null, no external entities or DTDs are fetched. LoadXml sits
            // outside the try, so malformed XML throws out of the constructor, while failures
            // during the later parsing are only logged.
            var doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(xml);

            var root = doc.DocumentElement;

            try
            {
                if (root != null)
                {
                    // Only the first child node decides the form. If that child is not an element
                    // (for example whitespace or a comment), the storage path is taken.
                    var childNode = root.ChildNodes[0];
                    var element = childNode as XmlElement;
                    var isEnterpriseLabelXml = element != null && element.HasAttribute(STREAM) && element.HasAttribute(SELECT);

                    if (isEnterpriseLabelXml)
                    {
                        this.ParseEnterpriseLabelXmlToLabel(element);
                    }
                    else
                    {
                        this.ParseStorageXmlToLabel(root);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
            }
        }

        /// <summary>
        /// Parses enterprise label xml to form the managed enterprise label xml
        /// </summary>
        /// <param name="element">Enterprise label xml element.</param>
        private void ParseEnterpriseLabelXmlToLabel(XmlElement element)
        {
            if (element == null)
            {
                throw new ArgumentNullException("element");
            }

            this.StreamName = element.GetAttribute(STREAM);

            // Select holds the managed xml structure
            var select = element.GetAttribute(SELECT);

            if (string.IsNullOrEmpty(select))
            {
                return;
            }

            // check whether label has attributes
            var atThe = select.IndexOf("@", StringComparison.Ordinal);
            // The check uses > 0, so an "@" at index 0 of select does not set HasAttributes.
            if (atThe > 0)
            {
                // Is attributes
                this.HasAttributes = true;
            }

            // remove "/" at the beginning of the xml
            this.Structure = select.Substring(1);

            // remove last items attribute
            var lastSlash = this.Structure.LastIndexOf("/", StringComparison.Ordinal);

            // Example: select "/a/b[2]/@c" gives Structure "a/b[2]/@c". The last slash is at index
            // 6, so this becomes "a/b[2]". "[" at 3 and "]" at 5 remove three characters, leaving
            // "a/b", and the property is named "c". If Structure has no slash, Remove(-1) throws,
            // and ParseXml logs it.
            this.Structure = this.Structure.Remove(lastSlash);
            var firstBracket = this.Structure.IndexOf("[", StringComparison.Ordinal);
            if (firstBracket > 0)
            {
                var lastBracket = this.Structure.IndexOf("]", StringComparison.Ordinal);
                // Only the first bracket pair is removed; any later index such as in "a[1]/b[2]"
                // stays in Structure.
                this.Structure = this.Structure.Remove(firstBracket, lastBracket - firstBracket + 1);
                this.HasIndexes = true;
            }

            // The last segment is taken from the full select, not from Structure; stripping "@"
            // turns "@c" into "c".
            lastSlash = select.LastIndexOf("/", StringComparison.Ordinal);
            var attributeName = select.Substring(lastSlash + 1).Replace("@", string.Empty);

            this.AddLabelProperty(attributeName);
        }

        /// <summary>
        /// Parses the storage node xml to form the Enterprise properties.
        /// </summary>
        /// <param name="root">Root node of the storage xml</param>
        private void ParseStorageXmlToLabel(XmlElement root)
        {
            if (root == null)
            {
                throw new ArgumentNullException("root");
            }

            foreach (XmlNode node in root.ChildNodes)
            {
                // Text and other non-element nodes have null Attributes and are skipped. An
                // element with no attributes still has a collection, with a count of 0.
                if (node.Attributes == null)
                {
                    continue;
                }

                var count = node.Attributes.Count;

                // Structure and both flags are reassigned for every child, so the last child that
                // has attributes decides their final values.
                this.HasAttributes = count > 1;

                this.HasIndexes = count >= 1;

                this.Structure = root.Name;

                if (this.HasIndexes)
                {
                    this.Structure = this.Structure + "/" + node.Name;
                }

                if (this.HasAttributes)
                {
                    // Starts at index 1, so the first attribute never becomes a property. Example:
                    // <r><row id="1" x="5" y="6"/></r> gives a count of 3, both flags set,
                    // Structure "r/row", and properties x=5 and y=6.
                    for (var i = 1; i < node.Attributes.Count; i++)
                    {
                        var attribute = node.Attributes[i];
                        this.AddLabelProperty(attribute.Name, attribute.Value);
                    }
                }
                else
                {
                    // A child with no element children becomes a single property named after
                    // itself, holding its inner text.
                    if (!node.ChildNodes.OfType<XmlElement>().Any())
                    {
                        this.AddLabelProperty(node.Name, node.InnerText);
                    }
                    else
                    {
                        // Every child node of any type becomes a property, named by its node name
                        // and holding its inner text.
                        foreach (XmlNode childNode in node.ChildNodes)
                        {
                            this.AddLabelProperty(childNode.Name, childNode.InnerText);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Empties every property's values but keeps the properties. The cast throws if any
        /// property is not an EnterpriseLabelProperty.
        /// </summary>
        internal void Clear()
        {
            foreach (EnterpriseLabelProperty labelProperty in this.LabelProperties)
            {
                labelProperty.Values.Clear();
            }
        }

        /// <summary>
        /// Parses the given xml to retrieve the Enterprise stream name.
        /// </summary>
        /// <param name="xml">Enterprise label xml.</param>
        /// <param name="xmlAttributeName">Enterprise label xml attribute name.</param>
        /// <returns>Value corresponding to the <see cref="XmlAttributeName"/></returns>
        internal static string ParseXml(string xml, XmlAttributeName xmlAttributeName)
        {
            // Scans the root's element children in order. A StreamName request returns the first
            // stream attribute found. Otherwise, including an element without stream, the first
            // non-empty select returns its last segment without "@". No match or any error, which
            // is logged, gives an empty string.
            try
            {
                var doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(xml);

                var root = doc.DocumentElement;

                if (root != null)
                {
                    foreach (XmlNode childNode in root)
                    {
                        if (childNode.NodeType == XmlNodeType.Element)
                        {
                            var element = childNode as XmlElement;

                            if (element != null)
                            {
                                if (xmlAttributeName == XmlAttributeName.StreamName && element.HasAttribute(STREAM))
                                {
                                    return element.GetAttribute(STREAM);
                                }

                                if (element.HasAttribute(SELECT))
                                {
                                    var select = element.GetAttribute(SELECT);

                                    // Checks with Structure attribute
                                    if (!string.IsNullOrEmpty(select))
                                    {
                                        var lastSlash = select.LastIndexOf("/", StringComparison.Ordinal);
                                        return select.Substring(lastSlash + 1).Replace("@", string.Empty);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
            }

            return string.Empty;
        }

        /// <summary>
        /// In the static ParseXml, Structure is handled the same way as AttributeName.
        /// </summary>
        internal enum XmlAttributeName
        {
            StreamName,
            AttributeName,
            Structure
        }
    }
}
