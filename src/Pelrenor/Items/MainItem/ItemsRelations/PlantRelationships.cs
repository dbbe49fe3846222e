/*
 * Indexes relations by relation number and answers which relations touch an entity or have a given
 * type. It is built either over all relations of the data pile or, through the second constructor,
 * over a given list, which PlantHierarchy uses to hold only SUBCLASS relations. Lookups by entity
 * use one-to-many indexes on SourceEntity and DestEntity obtained from the base class. Lookups by
 * type scan all loaded values.
 */
using System;
using System.Collections.Generic;
using WelleLia;

namespace Pelrenor.Items.MainItem.ItemsRelations
{
    public class PlantRelationships : OnDemandDictionary<int, RDBRelation>
    {
        private PlantDictionaries _Dictionaries;
        /// <summary>
        /// When null, relations are read from the data pile; when set, this list is the data.
        /// </summary>
        private List<RDBRelation> _Relations;

        /// <summary>
        /// Plant dictionaries
        /// </summary>
        public PlantDictionaries Dictionaries
        {
            get { return _Dictionaries; }
        }

        internal PlantRelationships(PlantDictionaries dictionaries)
        {
            _Dictionaries = dictionaries;
        }

        internal PlantRelationships(PlantDictionaries dictionaries,
            List<RDBRelation> relations)
            : this(dictionaries)
        {
            _Relations = relations;
        }

        private IEnumerable<RDBRelation> GetRelationsData()
        {
            List<RDBRelation> relations = new List<RDBRelation>();

            if (_Relations == null)
            {
                foreach (RDBRelation relation in
                    Dictionaries.Plant.DataPile.RDBRelations)
                {
                    relations.Add(relation);
                }
            }
            else
            {
                // The given list itself is handed to the base class, not a copy.
                relations = _Relations;
            }

            return relations;
        }

        /// <summary>
        /// Gets the relations to an entity
        /// </summary>
        public List<RDBRelation> GetRelations(
            int entityNumber, RelationDirection direction)
        {
            // The base class's CheckInitialize runs before any index or value is read.
            CheckInitialize();
            List<RDBRelation> relations = new List<RDBRelation>();
            // With Both, a relation from an entity to itself appears twice, once from each index.
            if (direction == RelationDirection.SourceToDest
                || direction == RelationDirection.Both)
            {
                OneToManyDictionary<int, RDBRelation> oneToManyFrom =
                    GetOneToMany<int>(GetSourceEntity, "SourceEntity");
                // A direction with no relations adds nothing, so the result may be empty but is
                // never null.
                if (oneToManyFrom.ContainsKey(entityNumber))
                {
                    relations.AddRange(oneToManyFrom[entityNumber]);
                }
            }
            if (direction == RelationDirection.DestToSource
                || direction == RelationDirection.Both)
            {
                OneToManyDictionary<int, RDBRelation> oneToMantTo =
                    GetOneToMany<int>(GetDestEntity, "DestEntity");
                if (oneToMantTo.ContainsKey(entityNumber))
                {
                    relations.AddRange(oneToMantTo[entityNumber]);
                }
            }

            return relations;
        }

        private int GetSourceEntity(RDBRelation relation)
        {
            return relation.SourceEntity;
        }

        private int GetDestEntity(RDBRelation relation)
        {
            return relation.DestEntity;
        }

        /// <summary>
        /// Gets the relations of a given type
        /// </summary>
        public List<RDBRelation> GetRelations(RelationType relationType)
        {

            CheckInitialize();
            List<RDBRelation> relations = new List<RDBRelation>();

            foreach (RDBRelation relation in Values)
            {
                // Compares the enum name, for example SUBCLASS, with the relation's type text,
                // ignoring case.
                if (relation.RelationType.Equals(relationType.ToString(),
                    StringComparison.OrdinalIgnoreCase))
                {
                    relations.Add(relation);
                }
            }
            return relations;
        }

        protected override IEnumerable<RDBRelation> GetData()
        {
            IEnumerable<RDBRelation> relations = GetRelationsData();

            return relations;
        }

        protected override int GetKeyFromValue(RDBRelation value)
        {
            // Each relation is stored under its relnumber.
            return value.relnumber;
        }
    }
}
