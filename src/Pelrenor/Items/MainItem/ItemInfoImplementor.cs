/*
 * Walks the database outward from the owning ItemInfo. ReadRelations finds the relationship
 * definitions for the owner's entity, stores each one as a relation type on the owner and, when
 * asked, reads the related items. ReadRelatedItems then queries, for each relation type, the items
 * whose attribute matches the owner's. It records a relation on both ends and wraps each new item
 * in an ItemInfo that runs ReadRelations in turn. The builder's AllItems cache is shared by the
 * whole walk: an item is added before its own relations are read, and items already cached are
 * skipped, which ends the recursion.
 */
using System;
using System.Collections.Generic;
using Pelrenor.Items.MainItem.PlantNavigation;
using Pelrenor.Items.MainItem.ItemsRelations;
using WelleLia;

namespace Pelrenor.Items.MainItem
{
    /// <summary>
    /// Provides mechanisms for obtaining an item information.
    /// </summary>
    public abstract class ItemInfoImplementor : IItemInfoImplementor
    {
        public abstract ImplementorType ImplementorType { get; }

        public ItemInfo Owner { get; set; }

        public virtual void ReadRelations()
        {
            ReadRelations(true);
        }
        /// <summary>
        /// Reads the relations.
        /// </summary>
        /// <param name="readRelatedItems">Whether the related items are read as well.</param>
        public virtual void ReadRelations(bool readRelatedItems)
        {
            // The wrapper is used only for its item type name, which decides the direction in
            // which relationships are searched.
            ISPItemWrapper itemWrapper = Owner.Builder.ItemsRepository.GetItem(this.Owner.ItemTypeName, this.Owner.SP_ID, true);

            IEnumerable<RelationshipInfo> relationsInfos = null;

            RelationshipInfosFinder relFinder = Owner.Builder.Plant.Dictionaries.CreateRelationshipInfosFinder(Owner.EntityName);
            // Limits the finder to this entity's own relationships, leaving out subclasses,
            // one-to-one relationships and parents.
            relFinder.IncludeSubClass = false;
            relFinder.IncludeOneToOne = false;
            relFinder.CrawlParents = false;

            // RefPlantItemProfileJoin looks only from destination to source, RefTypicalSchematic
            // only from source to destination, and every other type looks both ways.
            if (itemWrapper.ItemTypeName == "RefPlantItemProfileJoin")
                relFinder.Find(RelationDirection.DestToSource);

            if (itemWrapper.ItemTypeName == "RefTypicalSchematic")
                relFinder.Find(RelationDirection.SourceToDest);

            if ((itemWrapper.ItemTypeName != "RefPlantItemProfileJoin") && (itemWrapper.ItemTypeName != "RefTypicalSchematic"))
                relFinder.Find(RelationDirection.Both);

            relationsInfos = relFinder.RelationsInfos;

            foreach (var relationInfo in relationsInfos)
            {
                IRRelationType relationType = IRRelationType.GetRelationType(relationInfo.SourceEntity.EntityNumber, relationInfo.SourceAttribute.AttName, relationInfo.DestEntity.EntityNumber, relationInfo.DestAttribute.AttName, relationInfo.SourceEntity.Name, relationInfo.DestEntity.Name);
                // Each relationship found becomes a relation type that ReadRelatedItems later
                // follows.
                Owner.RelationsTypes.Add(relationType);
            }

            if (readRelatedItems)
            {
                // Instruments and transformers first pull in the items linked through their
                // component or join rows, and the general pass over relation types runs after
                // that.
                if (Owner.ItemTypeName == "RefInstrument")
                    ReadInstrumentRelatedItems(this.Owner.SP_ID);

                if (Owner.ItemTypeName == "RefTransformer")
                    ReadTransformerRelatedItems(this.Owner.SP_ID);

                this.ReadRelatedItems();
            }
        }

        private void ReadTransformerRelatedItems(string strID)
        {
            ISPItemWrapperCollection lst = null;
            // Shared cache of the items already visited; an item found here is neither wrapped nor
            // read again.
            var cache = this.Owner.Builder.AllItems;

            using (Navigation nav = new Navigation("RefTransformerComponent", (Valnovex.BELTEVIK.ISPDataPile)Owner.Builder.DataPile))
            {
                // Selects the transformer components whose SP_RefConvertingElectEquipID equals the
                // transformer's SP_ID.
                nav.AddCriterion("SP_RefConvertingElectEquipID", "=", strID);
                lst = nav.CreateCollection();
            }
            if (!object.ReferenceEquals(lst, null))
            {
                foreach (ISPItemWrapper item in lst.Values)
                {
                    var key = MainItemBuilder.GetKey(item);
                    if (!cache.ContainsKey(key))
                    {
                        var info = new SimpleItemInfoImplementor();
                        var item2 = new ItemInfo(Owner.Builder, info, item);
                        // The item is cached before its relations are read, so a path that leads
                        // back to it stops at the ContainsKey test.
                        cache.Add(item2);
                        item2.ReadRelations(true);
                    }
                }
                // The wrappers are disposed after the loop, once each new ItemInfo has copied its
                // ID, type and attributes in its constructor.
                lst.DisposeAll();
            }
        }
        public void ReadInstrumentRelatedItems(string strID)
        {
            ISPItemWrapperCollection lst = null;
            var cache = this.Owner.Builder.AllItems;

            using (Navigation nav = new Navigation("RefPlantItemProfileJoin", (Valnovex.BELTEVIK.ISPDataPile)Owner.Builder.DataPile))
            {
                // Selects the profile join rows whose SP_RefProfileID equals the instrument's
                // SP_ID, and also requests SP_RefPlantItemID through AddLayout.
                nav.AddCriterion("SP_RefProfileID", "=", strID);
                nav.AddLayout("SP_RefPlantItemID");
                lst = nav.CreateCollection();
            }
            if (!object.ReferenceEquals(lst, null))
            {
                foreach (ISPItemWrapper item in lst.Values)
                {
                    var key = MainItemBuilder.GetKey(item);
                    if (!cache.ContainsKey(key))
                    {
                        var info = new SimpleItemInfoImplementor();
                        var item2 = new ItemInfo(Owner.Builder, info, item);
                        cache.Add(item2);
                        item2.ReadRelations(true);
                    }
                }
                lst.DisposeAll();
            }
        }

        /// <summary>
        /// Reads the related items.
        /// </summary>
        public virtual void ReadRelatedItems()
        {
            // Each relation type stored by ReadRelations is followed in turn.
            foreach (IRRelationType relationType in Owner.RelationsTypes)
            {
                ReadRelatedItems(relationType);
            }
        }

        public virtual void ReadRelatedItems(IRRelationType relationType)
        {
            var item = Owner;

            int sourceEntity;
            int destEntity;

            string sourceAttribute;
            string destAttribute;

            //Which side is this ItemInfo
            if (relationType.SourceEntity == item.EntityNumber)
            {
                sourceEntity = relationType.SourceEntity;
                destEntity = relationType.DestEntity;

                sourceAttribute = relationType.SourceAttribute;
                destAttribute = relationType.DestAttribute;
            }
            else
            {
                sourceEntity = relationType.DestEntity;
                destEntity = relationType.SourceEntity;

                sourceAttribute = relationType.DestAttribute;
                destAttribute = relationType.SourceAttribute;
            }

            // The names are assigned crosswise: sourceName holds the far-side entity and destName
            // the owner's entity, so sourceName names the items queried below.
            string sourceName = item.Builder.Plant.Dictionaries.Entities.GetEntity(destEntity).Name;
            string destName = item.Builder.Plant.Dictionaries.Entities.GetEntity(sourceEntity).Name;

            // From a T_RefTypicalSchematic item the walk does not go to T_RefProfile items, and
            // from a T_RefTypicalSchematicItem item it does not go to T_RefTypicalSchematic items.
            if (sourceName == "T_RefProfile" && destName == "T_RefTypicalSchematic")
            {
                return;
            }

            if (sourceName == "T_RefTypicalSchematic" && destName == "T_RefTypicalSchematicItem")
            {
                return;
            }

            IRAttribute IRAttribute = null;
            // Without a value for the owner's attribute there is nothing to match against, and
            // this relation type is skipped.
            if (item.Attributes.TryGetValue(sourceAttribute, out IRAttribute))
            {
                object oValue = IRAttribute.Value;
                // Finds the far-side items whose destAttribute equals the value of the owner's
                // sourceAttribute.
                var lst = item.Builder.ItemsRepository.GetItems(PlantEntities.GetItemTypeFromEntityName(sourceName), destAttribute, oValue, true);
                if (!Object.ReferenceEquals(lst, null))
                {
                    var sourceObjKey = ItemInfoCollection.GetKey(item.SP_ID, item.ItemTypeName);
                    var cache = item.Builder.AllItems;
                    foreach (ISPItemWrapper gizmo in lst.Values)
                    {
                        var destObjKey = MainItemBuilder.GetKey(gizmo);
                        // Skips the owner itself and items already visited, so a relation is
                        // recorded only when it leads to an item not yet in the cache.
                        if (!destObjKey.Equals(sourceObjKey) && !cache.ContainsKey(destObjKey))
                        {
                            var relationInfo = new RelationInfo(relationType);
                            // The SP_IDs follow the relation type's own direction rather than the
                            // oriented one, so SourceSPID always belongs to an item of
                            // SourceEntity.
                            if (relationType.SourceEntity == item.EntityNumber)
                            {
                                relationInfo.SourceSPID = this.Owner.SP_ID;
                                relationInfo.DestSPID = gizmo.ID;
                            }
                            else
                            {
                                relationInfo.SourceSPID = gizmo.ID;
                                relationInfo.DestSPID = this.Owner.SP_ID;
                            }
                            Owner.Relations.Add(relationInfo);
                            var info = new SimpleItemInfoImplementor();
                            var item2 = new ItemInfo(item.Builder, info, gizmo);
                            cache.Add(item2);
                            // The new item reads its own relations and related items before the
                            // loop moves to the next match, so the walk goes depth first.
                            item2.ReadRelations(true);
                            // The same RelationInfo object is shared by both ends, and it is added
                            // to the new item only after that item's own walk has finished.
                            item2.Relations.Add(relationInfo);
                        }
                    }
                }
            }
        }
    }
}
