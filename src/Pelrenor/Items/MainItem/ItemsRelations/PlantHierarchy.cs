/*
 * Answers parent and child questions over the entity class hierarchy using only SUBCLASS
 * relations. On first use it asks the plant's relationships for all SUBCLASS relations and wraps
 * them in a separate PlantRelationships, so later lookups index only that subset. GetChildren reads
 * relations where the given entity is the source and returns their destination entity numbers;
 * GetParent reads those where it is the destination and returns the first one's source.
 */
using System.Collections.Generic;
using WelleLia;

namespace Pelrenor.Items.MainItem.ItemsRelations
{
    public class PlantHierarchy
    {
        private PlantRelationships _SubClassRelationships;
        /// <summary>
        /// Set by Initialize, so the filtered relationships are built once and then reused.
        /// </summary>
        private bool _Initialized;
        private PlantDictionaries _Dictionaries;

        /// <summary>
        /// Plant dictionaries
        /// </summary>
        public PlantDictionaries Dictionaries
        {
            get { return _Dictionaries; }
        }

        internal PlantHierarchy(PlantDictionaries dictionaries)
        {
            _Dictionaries = dictionaries;
        }

        private void Initialize()
        {
            PlantRelationships relationships = Dictionaries.Relashioships;
            
            _SubClassRelationships = new PlantRelationships(Dictionaries,
                relationships.GetRelations(RelationType.SUBCLASS));
            _Initialized = true;
        }

        public List<int> GetChildren(int entityNumber)
        {
            if (!_Initialized)
            {
                Initialize();
            }

            List<int> children = new List<int>();

            // Returns an empty list when the entity is not the source of any SUBCLASS relation.
            foreach (RDBRelation rel in _SubClassRelationships.GetRelations(
                entityNumber, RelationDirection.SourceToDest))
            {
                children.Add(rel.DestEntity);
            }

            return children;
        }

        public int? GetParent(int entityNumber)
        {
            if (!_Initialized)
            {
                Initialize();
            }

            List<RDBRelation> children = _SubClassRelationships.GetRelations(
                entityNumber, RelationDirection.DestToSource);

            // With several such relations only the first in list order is used; with none the
            // result is null.
            if (children.Count > 0)
            {
                return children[0].SourceEntity;
            }

            return null;
        }
    }
}
