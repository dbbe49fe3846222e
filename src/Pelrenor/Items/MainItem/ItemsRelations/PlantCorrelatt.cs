/*
 * Indexes the data pile's correlated attributes by their correlating attribute number and loads
 * them through OnDemandDictionary. GetCorrelAtt is the lookup RelationshipInfosFinder uses to turn
 * a relation's source and destination correlated attribute numbers into attribute numbers.
 */
using System.Collections.Generic;
using WelleLia;

namespace Pelrenor.Items.MainItem.ItemsRelations
{
    public class PlantCorrelatt : OnDemandDictionary<int, CorrelAtt>
    {
        private PlantDictionaries _Dictionaries;

        /// <summary>
        /// Plant dictionaries
        /// </summary>
        public PlantDictionaries Dictionaries
        {
            get { return _Dictionaries; }
        }

        internal PlantCorrelatt(PlantDictionaries dictionaries)
        {
            _Dictionaries = dictionaries;
        }

        public CorrelAtt GetCorrelAtt(int correlattNumber)
        {
            // Delegates to the base GetByKey, so the result for an unknown number is whatever that
            // method returns.
            CorrelAtt correlatt = GetByKey(correlattNumber);

            return correlatt;
        }

        protected override IEnumerable<CorrelAtt> GetData()
        {
            List<CorrelAtt> correlattList = new List<CorrelAtt>();

            foreach (CorrelAtt att in Dictionaries.Plant.DataPile.CorrelAtts)
            {
                correlattList.Add(att);
            }

            return correlattList;
        }

        /// <summary>
        /// The key is CorrelatingAtt, so a relation's SourceCoratt and DestCoratt values are
        /// matched against this number.
        /// </summary>
        protected override int GetKeyFromValue(CorrelAtt value)
        {
            return value.CorrelatingAtt;
        }
    }
}
