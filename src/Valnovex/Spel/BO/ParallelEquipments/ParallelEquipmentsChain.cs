/*
 * Holds an ordered run of parallel equipment together with the navigator that produced it, and
 * exposes both to COM through explicit SPELPBOInf members. Those members cast the internal objects
 * with as, so a COM caller receives null wherever an object does not also implement the COM
 * interface. The chains list wraps a plain List of chains the same way and shifts its COM indexer
 * by one.
 */
using SpelComMediators;
using SpelUtilities.Collections.Generic;
using System.Collections.Generic;
using System.Linq;

namespace Valnovex.Spel.BO.ParallelEquipments
{
    #region IParallelEquipmentsChain

    internal class ParallelEquipmentsChain : SPELPBOInf.IParallelEquipmentsChain, IParallelEquipmentsChain
    {
        SPELPBOInf.IParallelEquipmentsList SPELPBOInf.IParallelEquipmentsChain.ParallelEquipments => ParallelEquipments as SPELPBOInf.IParallelEquipmentsList;

        SPELPBOInf.IParallelEquipmentsNavigator SPELPBOInf.IParallelEquipmentsChain.Navigator => Navigator as SPELPBOInf.IParallelEquipmentsNavigator;

        SPELPBOInf.ElectricalFlowDirection SPELPBOInf.IParallelEquipmentsChain.Direction => (SPELPBOInf.ElectricalFlowDirection)Direction;

        /// <summary>
        /// Wraps the List built by the public GetRelatedItems in a StringList for COM callers.
        /// </summary>
        StringList SPELPBOInf.IParallelEquipmentsChain.GetRelatedItems(string SPID)
        {
            return new StringList(GetRelatedItems(SPID));
        }

        public ParallelEquipmentsChain(IParallelEquipmentsNavigator navigator)
        {
            ParallelEquipments = PBOFactory.CreateParallelEquipmentList();
            Navigator = navigator;
        }

        public IParallelEquipmentsList ParallelEquipments { get; }

        public IParallelEquipmentsNavigator Navigator { get; }

        /// <summary>
        /// Walks every join of every equipment in chain order and collects the opposite end of each
        /// join that touches SPID. It stops once two neighbours are found, and the result is empty
        /// when no join touches SPID.
        /// </summary>
        public List<string> GetRelatedItems(string SPID)
        {
            List<string> res = new List<string>();
            foreach (IParallelEquipment pe in ParallelEquipments)
            {
                foreach (IParallelJoin pj in pe.ParallelJoins)
                {
                    if (pj.Join1ID == SPID) res.Add(pj.Join2ID);
                    if (pj.Join2ID == SPID) res.Add(pj.Join1ID);
                    if (res.Count == 2) break;
                }
                if (res.Count == 2) break;
            }

            return res;
        }

        /// <summary>
        /// First() throws InvalidOperationException on an empty chain, so Direction can only be
        /// read after at least one equipment is in the list; the chain takes its first equipment's
        /// direction.
        /// </summary>
        public ElectricalFlowDirection Direction => ParallelEquipments.First().Direction;
    }

    #endregion IParallelEquipmentsChain




    internal class ParallelEquipmentsChainsList :
        List<IParallelEquipmentsChain>,
        SPELPBOInf.IParallelEquipmentsChainsList, IParallelEquipmentsChainsList
    {
        int SPELPBOInf.IParallelEquipmentsChainsList.Count => Count;

        /// <summary>
        /// COM callers index from 1, so index 1 maps to element 0, and index 0 or Count+1 falls
        /// outside the List and throws ArgumentOutOfRangeException.
        /// </summary>
        SPELPBOInf.IParallelEquipmentsChain SPELPBOInf.IParallelEquipmentsChainsList.this[int index] => this[index - 1] as SPELPBOInf.IParallelEquipmentsChain;

        System.Collections.IEnumerator SPELPBOInf.IParallelEquipmentsChainsList.GetEnumerator => GetEnumerator();
    }
}
