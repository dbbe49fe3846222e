/*
 * For one main entity named by MainEntity, collects the relations that touch it and resolves each
 * into a RelationshipInfo with its entities and attributes. Find reads entities, relationships,
 * correlated attributes and attributes from the shared PlantDictionaries. It filters relations by
 * the IncludeOneToOne and IncludeSubClass options and by the T_Ref rule, then adds the matches to
 * RelationsInfos. With CrawlParents set, it repeats the search for each entity the hierarchy
 * returns as parent, so relations of those entities are gathered too. Results accumulate across
 * calls to Find, since the list is never cleared.
 */
using System;
using System.Collections.Generic;
using WelleLia;
using InteropigrClientData3V412;

namespace Pelrenor.Items.MainItem.ItemsRelations
{
    public class RelationshipInfosFinder
    {
        private string _MainEntity;
        private bool _IncludeSubClass;
        private bool _IncludeOneToOne;
        private bool _CrawlParents;
        /// <summary>
        /// Filled only by Find and exposed through RelationsInfos; each further call to Find
        /// appends to it.
        /// </summary>
        private List<RelationshipInfo> _RelationsInfo = new List<RelationshipInfo>();
        private PlantDictionaries _Dictionaries;

        public string MainEntity
        {
            get { return _MainEntity; }
            set { _MainEntity = value; }
        }

        public bool IncludeSubClass
        {
            get { return _IncludeSubClass; }
            set { _IncludeSubClass = value; }
        }

        public bool IncludeOneToOne
        {
            get { return _IncludeOneToOne; }
            set { _IncludeOneToOne = value; }
        }

        public bool CrawlParents
        {
            get { return _CrawlParents; }
            set { _CrawlParents = value; }
        }

        public IEnumerable<RelationshipInfo> RelationsInfos
        {
            get { return _RelationsInfo; }
        }

        public PlantDictionaries Dictionaries
        {
            get { return _Dictionaries; }
        }

        internal RelationshipInfosFinder(PlantDictionaries dictionaries, string mainEntity)
        {
            _MainEntity = mainEntity;
            _Dictionaries = dictionaries;
        }

        public void Find()
        {
            // Both directions: relations where the entity is the source and relations where it is
            // the destination.
            Find(RelationDirection.Both);
        }

        public void Find(RelationDirection relDirection)
        {
            PlantEntities entities = Dictionaries.Entities;
            PlantRelationships relationships = Dictionaries.Relashioships;
            // GetEntity passes the name through CorrectEntityName, so "Pump" and "T_Pump" both
            // work.
            Entity currEntity = entities.GetEntity(MainEntity);
            Entity sourceEntity;
            Entity destEntity;
            Entity childEntity;

            // The loop ends when no entity is found, after the first pass when CrawlParents is
            // off, or when the hierarchy returns no parent.
            while (!object.ReferenceEquals(currEntity, null))
            {
                List<RDBRelation> relations = relationships.GetRelations(currEntity.EntityNumber,
                    relDirection);

                foreach (RDBRelation relation in relations)
                {
                    sourceEntity = null;
                    destEntity = null;
                    childEntity = null;
                    // One-to-one relations are skipped unless IncludeOneToOne is set, and SUBCLASS
                    // relations are skipped unless IncludeSubClass is set.
                    if (IncludeOneToOne || !relation.OneToOne)
                    {
                        if (IncludeSubClass || relation.RelationType != "SUBCLASS")
                        {
                            // The current entity goes on its own side of the relation and the
                            // other side is looked up; childEntity is always that other side, and
                            // a relation from the entity to itself takes this first branch.
                            if (relation.SourceEntity == currEntity.EntityNumber)
                            {
                                sourceEntity = currEntity;
                                destEntity = entities.GetEntity(relation.DestEntity);
                                childEntity = destEntity;
                            }
                            else
                            {
                                destEntity = currEntity;
                                sourceEntity = entities.GetEntity(relation.SourceEntity);
                                childEntity = sourceEntity;
                            }

                            // Checa se a relação parte de uma child da entidade ref, que não diga respeito
                            // a entidade ref principal, ou da entidade ref principal.
                            if (!sourceEntity.Name.StartsWith("T_Ref",
                                StringComparison.OrdinalIgnoreCase)
                                ||
                                childEntity.Name.StartsWith("T_Ref",
                                StringComparison.OrdinalIgnoreCase))
                            {
                                // Reached unless the source is a T_Ref entity and the other side
                                // is not; for example, current entity T_RefA as source with
                                // destination T_Pump is skipped, while T_Pump as source is always
                                // kept.
                                PlantCorrelatt plantCorrelatt = Dictionaries.Correlate;
                                // The relation holds correlated attribute numbers; they are mapped
                                // to attribute numbers here and then to attribute definitions.
                                CorrelAtt sourceAtt = plantCorrelatt.GetCorrelAtt(relation.SourceCoratt);
                                CorrelAtt destAtt = plantCorrelatt.GetCorrelAtt(relation.DestCoratt);
                                PlantAttributes attributes = Dictionaries.Attributes;

                                RDBAttribute sourceRDBAtt = attributes.GetByKey(sourceAtt.AttributeNumber);
                                RDBAttribute destRDBAtt = attributes.GetByKey(destAtt.AttributeNumber);

                                RelationshipInfo relInfo = new RelationshipInfo(relation,
                                    sourceEntity, destEntity, sourceRDBAtt, destRDBAtt);

                                _RelationsInfo.Add(relInfo);
                            }
                        }
                    }
                }

                if (CrawlParents)
                {
                    // GetParent returns null for an entity that is not the destination of any
                    // SUBCLASS relation, which ends the crawl.
                    int? parent = Dictionaries.Hierarchy.GetParent(currEntity.EntityNumber);

                    // ReferenceEquals on a boxed nullable int is true only when it has no value.
                    if (!object.ReferenceEquals(parent, null))
                    {
                        currEntity = entities.GetEntity(parent.Value);
                    }
                    else
                    {
                        currEntity = null;
                    }
                }
                else
                {
                    currEntity = null;
                }
            }
        }
    }
}
