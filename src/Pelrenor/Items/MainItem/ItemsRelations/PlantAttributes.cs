/*
 * Indexes the data pile's attribute definitions by their ID on top of OnDemandDictionary: GetData
 * copies the COM collection into a list, and GetKeyFromValue supplies each attribute's ID as its
 * key. It reaches the data pile through the owning dictionaries' plant, and
 * RelationshipInfosFinder looks attributes up here by the attribute number of a correlated
 * attribute.
 */
using System.Collections.Generic;
using InteropigrClientData3V412;

namespace Pelrenor.Items.MainItem.ItemsRelations
{
    public class PlantAttributes : OnDemandDictionary<int, RDBAttribute>
    {
        private PlantDictionaries _Dictionaries;

        /// <summary>
        /// Plant dictionaries
        /// </summary>
        public PlantDictionaries Dictionaries
        {
            get { return _Dictionaries; }
        }

        internal PlantAttributes(PlantDictionaries dictionaries)
        {
            _Dictionaries = dictionaries;
        }
        
        protected override IEnumerable<RDBAttribute> GetData()
        {
            List<RDBAttribute> attributes = new List<RDBAttribute>();

            // The COM collection is enumerated once and copied into a managed list for the base
            // class.
            foreach (RDBAttribute att in Dictionaries.Plant.DataPile.gRDBAttributes)
            {
                attributes.Add(att);
            }

            return attributes;
        }

        protected override int GetKeyFromValue(RDBAttribute value)
        {
            return value.ID;
        }
    }
}
