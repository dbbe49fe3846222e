/*
 * Declares the shared types used around item building. These are a relation class with its list type, the implementor kinds, and
 * the interface that implementors follow. BuildItemMode is the switch ItemsRepository reads:
 * Partial limits a query's layout to SP_ID and ItemTypeName, apart from two item types, while Full
 * adds no layout. SimpleItemInfoImplementor gets all behaviour from ItemInfoImplementor and only
 * reports its own kind.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using Pelrenor.Items.MainItem.ItemsRelations;
using Valnovex.BELTEVIK;
namespace Pelrenor.Items.MainItem
{
    // GetPropertyValue<,> is declared once, in OnDemandDictionary.cs beside its user.

    /// <summary>
    /// Represents a class for handling a relation between main and related objects
    /// </summary>
    public class RelationInfo : IRRelation
    {
        #region Constructors
        /// <summary>
        /// Initializes RelationInfo class
        /// </summary>
        /// <param name="relationType"></param>
        public RelationInfo(IRRelationType relationType)
        {
            // The relation type is stored through the inherited property.
            this.RelationType = relationType;
        }
        #endregion

        #region IXmlSerialization Members

        /// <summary>
        /// Forms XmlNode for the object
        /// </summary>
        /// <param name="node">parent xml node</param>
        public override void ToXml(XmlNode node)
        {
            // Writes only what the base class writes; no fields of its own are added.
            base.ToXml(node);

        }
        #endregion
    }

    /// <summary>
    /// Represents a collection of RelationInfo objects
    /// </summary>
    public class RelationInfoCollection : List<RelationInfo>
    {
    }


    /// <summary>
    /// Specifies the implementor type
    /// </summary>
    public enum ImplementorType
    {
        /// <summary>
        /// helper type is MainItem
        /// </summary>
        MainItem,
        /// <summary>
        /// helper type is SimpleItem
        /// </summary>
        SimpleItem,
    }

    /// <summary>
    /// Specifies an implementation of helper interface used to recieve plant objects
    /// </summary>
    public class SimpleItemInfoImplementor : ItemInfoImplementor
    {
        /// <summary>
        /// Constructor for SimpleItemInfoImplementor
        /// </summary>
        public SimpleItemInfoImplementor()
        {
        }

        /// <summary>
        /// Type of the implementor
        /// </summary>
        public override ImplementorType ImplementorType
        {
            // Always reports SimpleItem; every other member comes from ItemInfoImplementor.
            get { return ImplementorType.SimpleItem; }
        }
    }

    /// <summary>
    /// Represents a an interface for all helper implementors used for items
    /// </summary>
    public interface IItemInfoImplementor
    {
        /// <summary>
        /// Implementation of reading the related items
        /// </summary>
        void ReadRelatedItems();
        /// <summary>
        /// Implementation of reading the releations
        /// </summary>
        /// <param name="readRelatedItems"></param>
        void ReadRelations(bool readRelatedItems);
        /// <summary>
        /// Implementors must provide this overload as well as the one taking readRelatedItems; the
        /// interface sets no link between the two.
        /// </summary>
        void ReadRelations();
        /// <summary>
        /// Type of the implementor
        /// </summary>
        ImplementorType ImplementorType { get; }
    }

    /// <summary>
    /// Specifies - how one need to build up a main item
    /// </summary>
    public enum BuildItemMode
    {
        /// <summary>
        /// Only By spid
        /// </summary>
        Partial,
        /// <summary>
        /// All attributes
        /// </summary>
        Full,
        // The names 065 uses: its exporter's item (full), a model item by SP_ID, the full item,
        // and an item read only to follow its relations.
        MainItem = Full,
        ModelItem = Partial,
        All = Full,
        OnlyRelations = Partial,
    }
}
