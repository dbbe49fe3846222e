/*
 * Holds one pair of electrical items recorded as working in parallel, copying their IDs, tags,
 * type names and plant group IDs from the two items when it is built, so later reads need no
 * lookups. The joins between the pair are loaded on first access to ParallelJoins. That load
 * reaches the connection through Chain and its navigator, so Chain must be set before the joins
 * are read. IsCompleteBranch checks those joins against the pair's end IDs. The explicit
 * SPELPBOInf members return the same values to automation clients and cast objects with as, so an
 * object that does not implement the client interface comes back as null.
 */
using System;
using System.Linq;
using SpelUtilities;
using SpelUtilities.Collections.Generic;
using Valnovex.Spel.SpelItems;
using Valnovex.Spel.BO.Common;
namespace Valnovex.Spel.BO.ParallelEquipments
{
    /// <summary>
    /// Description of ParallelEquipment.
    /// </summary>
    internal class ParallelEquipment : IParallelEquipment, SPELPBOInf.IParallelEquipment
    {
        /// <summary>
        /// Cache for ParallelJoins. It stays null until the first read and is assigned only there,
        /// so later reads reuse the same list unless a caller invokes Refresh on it.
        /// </summary>
        IParallelJoinsList m_colParallelJoins = null;
        #region ** IParallelEquipment INTERFACE **
        /// <summary>
        /// Gets a SPELItemsReader object
        /// </summary>
        public ISPELItemsReader Reader { get; private set; }
        /// <summary>
        /// Gets the SourcePlant ID
        /// </summary>
        public string SP_ID { get; private set; }
        /// <summary>
        /// Gets the first item ID
        /// </summary>
        public string Item1ID { get; private set; }
        /// <summary>
        /// Gets the second item ID
        /// </summary>
        public string Item2ID { get; private set; }
        /// <summary>
        /// Gets the first item Tag
        /// </summary>
        public string ItemTag1 { get; private set; }
        /// <summary>
        /// Gets the second item Tag
        /// </summary>
        public string ItemTag2 { get; private set; }
        /// <summary>
        /// Gets the first item Type name
        /// </summary>
        public string ItemTypeName1 { get; private set; }
        /// <summary>
        /// Gets the second itm Type name
        /// </summary>
        public string ItemTypeName2 { get; private set; }
        /// <summary>
        /// Gets the PlantGroup id of the first item
        /// </summary>
        public string PlantGroupID1 { get; private set; }
        /// <summary>
        /// Gets the PlantGroup id of the second item
        /// </summary>
        public string PlantGroupID2 { get; private set; }
        /// <summary>
        /// Gets the computed flow direction
        /// </summary>
        public ElectricalFlowDirection Direction { get; private set; }
        /// <summary>
        /// Gets an IParallelJoinsList object
        /// </summary>
        public IParallelJoinsList ParallelJoins
        {
            get
            {
                // First access creates the list and fills it with Refresh, which opens the
                // business object for Chain.Navigator.ConnectionID. While Chain is still null this
                // access throws.
                if (m_colParallelJoins == null)
                {
                    m_colParallelJoins = PBOFactory.CreateParallelJoinsList(this);
                    m_colParallelJoins.Refresh();
                }
                return m_colParallelJoins;
            }
        }
        /// <summary>
        /// Gets the IParallelEquipmentsChain object to wich this ParallelEquipment belongs to
        /// </summary>
        public IParallelEquipmentsChain Chain { get; set; }
        /// <summary>
        /// Gets if this instance is a complete branch
        /// </summary>
        public bool IsCompleteBranch
        {
            get
            {
                // Fewer than two joins never counts as a complete branch, even if a single join
                // touches both ends.
                if (ParallelJoins.Count <= 1)
                {
                    return false;
                }
                // The first join must contain the ID from SelectFirstID and the last join the ID
                // from SelectSecondID, so the join list must run in order from one end of the pair
                // to the other.
                if (!ParallelJoins.First().ContainsID(this.SelectFirstID()))
                {
                    return false;
                }
                if (!ParallelJoins.Last().ContainsID(this.SelectSecondID()))
                {
                    return false;
                }
                // Each join from the second up to the last must share an ID with the
                // join before it.
                for (int i = 1; i < ParallelJoins.Count; i++)
                {
                    if (!ParallelJoins[i].ContainsID(ParallelJoins[i - 1].Join1ID) && !ParallelJoins[i].ContainsID(ParallelJoins[i - 1].Join2ID))
                    {
                        return false;
                    }
                }
                return true;
            }
        }
        #endregion
        /// <summary>
        /// item1 and item2 must be non-null and carry an SP_PlantGroupID attribute. chain may be
        /// null, since chain reading passes null here and assigns Chain afterwards.
        /// </summary>
        public ParallelEquipment(ISPELItemsReader reader, string spid, SpelItems.ISPELItem item1, SpelItems.ISPELItem item2, ElectricalFlowDirection direction, IParallelEquipmentsChain chain)
        {
            this.SP_ID = spid;
            this.Item1ID = item1.ID;
            this.Item2ID = item2.ID;            
            this.ItemTag1 = item1.GetItemTag();
            this.ItemTag2 = item2.GetItemTag();
            this.ItemTypeName1 = item1.GetItemTypeName();
            this.ItemTypeName2 = item2.GetItemTypeName();
            this.PlantGroupID1 = item1.Attributes["SP_PlantGroupID"].ValueAsString;
            this.PlantGroupID2 = item2.Attributes["SP_PlantGroupID"].ValueAsString;
            this.Direction = direction;
            this.Reader = reader;
            Chain = chain;
        }

        /// <summary>
        /// Converts the value of this instance to its equivalent string representation.
        /// </summary>
        /// <returns>The string representation of the value of this instance.</returns>
        public override string ToString()
        {
            // For tags T1 and T2 the result is T1->T2.
            return this.ItemTag1 + "->" + this.ItemTag2;
        }

        #region SPELPBOInf.IParallelEquipment Members

        string SPELPBOInf.IParallelEquipment.SP_ID
        {
            get { return this.SP_ID; }
        }

        string SPELPBOInf.IParallelEquipment.Item1ID
        {
            get { return this.Item1ID; }
        }

        string SPELPBOInf.IParallelEquipment.Item2ID
        {
            get { return this.Item2ID; }
        }

        SPELPBOInf.ElectricalFlowDirection SPELPBOInf.IParallelEquipment.Direction
        {
            // Converts between the two enums by numeric value, so both enums must keep the same
            // numbering.
            get { return (SPELPBOInf.ElectricalFlowDirection)this.Direction; }
        }

        SPELPBOInf.IParallelJoinsList SPELPBOInf.IParallelEquipment.ParallelJoins
        {
            get { return this.ParallelJoins as SPELPBOInf.IParallelJoinsList; }
        }

        SPELPBOInf.IParallelEquipmentsChain SPELPBOInf.IParallelEquipment.Chain
        {
            get { return this.Chain as SPELPBOInf.IParallelEquipmentsChain; }
        }

        string SPELPBOInf.IParallelEquipment.ItemTag1
        {
            get { return this.ItemTag1; }
        }

        string SPELPBOInf.IParallelEquipment.ItemTag2
        {
            get { return this.ItemTag2; }
        }

        string SPELPBOInf.IParallelEquipment.ItemTypeName1
        {
            get { return this.ItemTypeName1; }
        }

        string SPELPBOInf.IParallelEquipment.ItemTypeName2
        {
            get { return this.ItemTypeName2; }
        }

        string SPELPBOInf.IParallelEquipment.PlantGroupID1
        {
            get { return this.PlantGroupID1; }
        }

        string SPELPBOInf.IParallelEquipment.PlantGroupID2
        {
            get { return this.PlantGroupID2; }
        }

        string SPELPBOInf.IParallelEquipment.ToString
        {
            get { return this.ToString(); }
        }
        /// <summary>
        /// Left and right IDs come from SelectFirstID and SelectSecondID, the same values
        /// IsCompleteBranch tests the end joins against, rather than directly from Item1ID and
        /// Item2ID.
        /// </summary>
        string SPELPBOInf.IParallelEquipment.LeftItemID
        {
            get { return this.SelectFirstID(); }
        }
        string SPELPBOInf.IParallelEquipment.RightItemID
        {
            get { return this.SelectSecondID(); }
        }
        bool SPELPBOInf.IParallelEquipment.IsCompleteBranch
        {
            get { return IsCompleteBranch; }
        }

        #endregion
    }
}
