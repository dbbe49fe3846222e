/*
 * Indexes the data pile's entities by entity number and also finds them by name. Name lookup uses
 * a one-to-many index on Entity.Name obtained from the base class, and the requested name is first
 * passed through CorrectEntityName, so "Instrument" and "T_Instrument" find the same entity.
 * CorrectEntityName and GetItemTypeFromEntityName convert between an item type name and an entity
 * name by adding or removing the "T_" prefix.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WelleLia;

namespace Pelrenor.Items.MainItem.ItemsRelations
{
    public class PlantEntities : OnDemandDictionary<int, Entity>
    {
        private PlantDictionaries _Dictionaries;

        /// <summary>
        /// Plant dictionaries
        /// </summary>
        public PlantDictionaries Dictionaries
        {
            get { return _Dictionaries; }
        }

        internal PlantEntities(PlantDictionaries dictionaries)
        {
            _Dictionaries = dictionaries;
        }

        public Entity GetEntity(string entityName)
        {
            Entity entity = null;
            OneToManyDictionary<string, Entity> oneToMany = GetOneToMany<string>(
                GetEntityName, "Name"
                );

            // The first entity stored under the corrected name is returned; for example,
            // "Instrument" is looked up as "T_Instrument".
            entity = oneToMany.FirstOrDefault(CorrectEntityName(entityName));

            return entity;
        }

        private string GetEntityName(Entity entity)
        {
            return entity.Name;
        }

        public Entity GetEntity(int entityNumber)
        {
            return GetByKey(entityNumber);
        }

        protected override IEnumerable<Entity> GetData()
        {
            List<Entity> entities = new List<Entity>();

            foreach (Entity entity in Dictionaries.Plant.DataPile.Entities)
            {
                entities.Add(entity);
            }

            return entities;
        }

        protected override int GetKeyFromValue(Entity value)
        {
            return value.EntityNumber;
        }

        public static string CorrectEntityName(string entityName)
        {
            // The check is case-sensitive, so "t_Pump" becomes "T_t_Pump".
            if (entityName.StartsWith("T_"))
            {
                return entityName;
            }
            else
            {
                return "T_" + entityName;
            }
        }

        public static string GetItemTypeFromEntityName(string entityName)
        {
            // For example, "T_Pump" gives "Pump"; names without the prefix pass through unchanged.
            if (entityName.StartsWith("T_"))
            {
                return entityName.Substring(2);
            }
            else
            {
                return entityName;
            }
        }
    }
}
