/*
 * Wraps one core graphic object as a node that XmlSerializer can write. Each attribute property
 * reads live from the wrapped entity at serialization time, and Childs holds the nested nodes. The
 * entity itself is internal and not serialized, so the XML carries only the exposed attributes.
 */
using System;
using System.Collections.Generic;
using Valnovex.Schematics.Graphics.IGraphicsCore;
using System.Xml.Serialization;

namespace Valnovex.Schematics.Graphics.Diagnostics
{
    [Serializable]
    public class CGFGraphic
    {
        /// <summary>
        /// Must be set before serialization, because every attribute getter dereferences it.
        /// </summary>
        internal IGraphic GraphicEntity { get; set; }

        [XmlAttribute("Name")]
        public string Name
        {
            get { return this.GraphicEntity.GID; }

            // Set implementation was added for deserialization.
            // Should not be used.
            set { }
        }

        [XmlAttribute("SPID")]
        public string SPID
        {
            get { return this.GraphicEntity.SPID; }

            // Set implementation was added for deserialization.
            // Should not be used.
            set { }
        }

        [XmlAttribute("DirtyCount")]
        public int DirtyCount
        {
            get { return this.GraphicEntity.DirtyCount; }

            // Set implementation was added for deserialization.
            // Should not be used.
            set { }
        }

        [XmlAttribute("ApplicationItemName")]
        public string ApplicationItemName
        {
            get
            {
                // ApplicationItem is read only when the entity reports an association; otherwise
                // the attribute is written as an empty string.
                if (this.GraphicEntity.IsAssociated)
                    return this.GraphicEntity.ApplicationItem.Name;

                return string.Empty;
            }
            // Set implementation was added for deserialization.
            // Should not be used.
            set { }
        }

        [XmlAttribute("ApplicationItemType")]
        public string ApplicationItemType
        {
            get
            {
                // The type is returned for an associated entity, or for an unassociated one whose
                // type is non-null; only an unassociated entity with a null type gets an empty
                // string.
                if (this.GraphicEntity.IsAssociated ||
                    this.GraphicEntity.ApplicationItemType != null)
                    return this.GraphicEntity.ApplicationItemType;

                return string.Empty;
            }
            // Set implementation was added for deserialization.
            // Should not be used.
            set { }
        }

        /// <summary>
        /// Serialized as repeated CgfGraphic elements with no wrapper, so children appear directly
        /// inside their parent node.
        /// </summary>
        [XmlElement("CgfGraphic")]
        public List<CGFGraphic> Childs { get; set; }

        [XmlAttribute("MarkToDelete")]
        public bool MarkToDelete
        {
            get { return this.GraphicEntity.MarkToDelete; }

            // Set implementation was added for deserialization.
            // Should not be used.
            set { }
        }
    }
}
