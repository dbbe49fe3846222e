/*
 * Answers lookups over parallel equipments that have already been read. It uses chains set with
 * SetChains and a dictionary from item ID to every equipment using that item, set with
 * SetItemAppearances. Both must be supplied before searching. Until then, FindParallelEquipment by
 * equipment ID throws because the chain list is null, while the item-based searches find nothing
 * in the empty dictionary made by Reset. The navigator also carries the connection ID and an items
 * reader that chain reading takes from its concrete type.
 */
using System.Collections.Generic;
using System.Linq;
using SpelUtilities.Collections.Generic;

namespace Valnovex.Spel.BO.ParallelEquipments
{
    internal class ParallelEquipmentsNavigator : IParallelEquipmentsNavigator, SPELPBOInf.IParallelEquipmentsNavigator
    {
        /// <summary>
        /// Keyed by item ID. Each entry lists every parallel equipment naming that item as either
        /// of its two items, so one equipment appears under two keys.
        /// </summary>
        private OneToManyDictionary<string, IParallelEquipment> _DicItemAppearances;        

        public ParallelEquipmentsNavigator(int connectionID)
        {
            this.ConnectionID = connectionID;
            this.Reset();
        }

        /// <summary>
        /// Reset first builds a reader from the factory for the connection, and this overload then
        /// replaces it with the one passed in, even when that one is null.
        /// </summary>
        public ParallelEquipmentsNavigator(ISPELItemsReader reader, int connectionID)
            : this(connectionID)
        {
            this.Reader = reader;
        }

        private void Reset()
        {
            this.Reader = PBOFactory.CreateItemsReader(this.ConnectionID);
            this._DicItemAppearances = new OneToManyDictionary<string, IParallelEquipment>();
        }

        /// <summary>
        /// Gets the items reader used by this navigator
        /// </summary>
        public ISPELItemsReader Reader { get; private set; }

        #region IParallelEquipmentsNavigator Members

        /// <summary>
        /// Gets all parallel equipments chains objects
        /// </summary>
        public IParallelEquipmentsChainsList ParallelEquipmentsChains { get; private set; }

        /// <summary>
        /// Gets the parallel equipment that have the specified parallel ID.
        /// </summary>
        /// <param name="parallelEquipmentID">The parallelequipment ID.</param>
        /// <returns>The IParallelEquipment object with specified id. Null if the ID does not exist.</returns>
        public IParallelEquipment FindParallelEquipment(string parallelEquipmentID)
        {
            IParallelEquipment parEq = null;
            // Chains are searched in order and the first match wins. Within one chain,
            // SingleOrDefault throws if two equipments share the ID.
            foreach (var chain in ParallelEquipmentsChains)
            {
                IParallelEquipmentsList parallelList = chain.ParallelEquipments;
                parEq = parallelList.SingleOrDefault(p => p.SP_ID == parallelEquipmentID);
                if (parEq != null)
                {
                    break;
                }
            }
            return parEq;
        }

        /// <summary>
        /// Gets the parallel equipment that have the specified items.
        /// </summary>
        /// <param name="SP_ID1">The ID of the first item.</param>
        /// <param name="SP_ID2">The ID of the second item.</param>
        /// <returns>The IParallelEquipment object joining both items. Null if there is none.</returns>
        public IParallelEquipment FindParallelEquipment(string SP_ID1, string SP_ID2)
        {
            List<IParallelEquipment> parEqList;
            // Only SP_ID1's entry is consulted. Because every equipment is listed under both of
            // its items, this still finds the pair, and the predicate accepts the two IDs in
            // either order.
            if (_DicItemAppearances.TryGetValue(SP_ID1, out parEqList))
            {
                return parEqList.SingleOrDefault(p => (p.Item1ID == SP_ID1 && p.Item2ID == SP_ID2) || (p.Item1ID == SP_ID2 && p.Item2ID == SP_ID1));
            }
            return null;
        }

        /// <summary>
        /// Gets the parallel infos that belongs to a item
        /// </summary>
        /// <param name="SP_ID">The identifier of the item</param>
        /// <returns>A parallel equipment list</returns>
        public IParallelEquipmentsList FindItemParallelInfo(string SP_ID)
        {
            // Always returns a new list, empty when the item is unknown, so callers can change it
            // without touching the dictionary.
            IParallelEquipmentsList parallelEquipments = PBOFactory.CreateParallelEquipmentList();
            if (_DicItemAppearances.ContainsKey(SP_ID))
            {
                foreach (var parallelEquipment in _DicItemAppearances[SP_ID])
                {
                    parallelEquipments.Add(parallelEquipment);
                }
            }
            return parallelEquipments;
        }
        #endregion

        /// <summary>
        /// Replaces the whole dictionary rather than merging, dropping whatever Reset or an earlier
        /// call left.
        /// </summary>
        internal void SetItemAppearances(OneToManyDictionary<string, IParallelEquipment> dicItemAppearances)
        {
            this._DicItemAppearances = dicItemAppearances;
        }

        internal void SetChains(IParallelEquipmentsChainsList chains)
        {
            this.ParallelEquipmentsChains = chains;
        }

        public int ConnectionID { get; private set; }

        #region SPELPBOInf.IParallelEquipmentsNavigator Members

        SPELPBOInf.IParallelEquipmentsChainsList SPELPBOInf.IParallelEquipmentsNavigator.ParallelEquipmentsChains
        {
            get
            {
                return this.ParallelEquipmentsChains as SPELPBOInf.IParallelEquipmentsChainsList;
            }
        }

        SPELPBOInf.IParallelEquipment SPELPBOInf.IParallelEquipmentsNavigator.FindParallelEquipment(string parallelEquipmentID)
        {
            return this.FindParallelEquipment(parallelEquipmentID) as SPELPBOInf.IParallelEquipment;
        }

        SPELPBOInf.IParallelEquipmentsList SPELPBOInf.IParallelEquipmentsNavigator.FindItemParallelInfo(string SP_ID)
        {
            return this.FindItemParallelInfo(SP_ID) as SPELPBOInf.IParallelEquipmentsList;
        }        

        #endregion
    }
}
