/*
 * Groups the lookup tables of one plant: entities, relationships, class hierarchy, correlated
 * attributes and attributes. Each table is created on first access and then reused, and each
 * receives this object so it can reach the plant's data pile. CreateRelationshipInfosFinder
 * returns a new finder bound to these tables for one main entity name.
 */
using WelleLia;

namespace Pelrenor.Items.MainItem.ItemsRelations
{
    public class PlantDictionaries
    {
        /// <summary>
        /// Back reference through which every table reads the plant's data pile.
        /// </summary>
        private Plant _plant;
        private PlantEntities _Entities;
        private PlantRelationships _Relashioships;
        private PlantHierarchy _Hierarchy;
        private PlantCorrelatt _Correlatt;
        private PlantAttributes _Atts;
        
        /// <summary>
        /// Relations dictionaries
        /// </summary>
        public Plant Plant
        {
            get { return _plant; }
        }

        /// <summary>
        /// A constructor
        /// </summary>
        internal PlantDictionaries(Plant plant)
        {
            _plant = plant;
        }

        /// <summary>
        /// Entities
        /// </summary>
        public PlantEntities Entities
        {
            get
            {
                if (object.ReferenceEquals(_Entities, null))
                {
                    _Entities = new PlantEntities(this);
                }
                return _Entities;
            }
        }

        /// <summary>
        /// Relationships
        /// </summary>
        public PlantRelationships Relashioships
        {
            // Holds all relations of the data pile; Hierarchy builds a second, SUBCLASS-only
            // PlantRelationships from this one.
            get
            {
                if (object.ReferenceEquals(_Relashioships, null))
                {
                    _Relashioships = new PlantRelationships(this);
                }
                return _Relashioships;
            }
        }

        /// <summary>
        /// Hierarchy
        /// </summary>
        public PlantHierarchy Hierarchy
        {
            // Created lazily; it reads Relashioships on its own first use, so both tables come
            // from the same plant.
            get
            {
                if (object.ReferenceEquals(_Hierarchy, null))
                {
                    _Hierarchy = new PlantHierarchy(this);
                }
                return _Hierarchy;
            }
        }

        public PlantCorrelatt Correlate
        {
            get
            {
                if (object.ReferenceEquals(_Correlatt, null))
                {
                    _Correlatt = new PlantCorrelatt(this);
                }
                return _Correlatt;
            }
        }

        /// <summary>
        /// Atributes
        /// </summary>
        public PlantAttributes Attributes
        {
            get
            {
                if (object.ReferenceEquals(_Atts, null))
                {
                    _Atts = new PlantAttributes(this);
                }
                return _Atts;
            }
        }

        public RelationshipInfosFinder CreateRelationshipInfosFinder(string mainEntity)
        {
            // Each call returns a new finder whose options are all false; set IncludeSubClass,
            // IncludeOneToOne or CrawlParents before calling Find.
            RelationshipInfosFinder relInfosFinder = new RelationshipInfosFinder(this, mainEntity);

            return relInfosFinder;
        }
    }
}
