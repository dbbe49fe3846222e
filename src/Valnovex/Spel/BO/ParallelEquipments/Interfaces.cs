/*
 * The parallel-equipment business object's .NET interfaces and enums, as this module's classes
 * implement them and 005, 062 and 105 call them. ElectricalFlowDirection and AllowedDirections
 * keep one member per value under each name the callers use; the SPELPBOInf enum is numbered the
 * same, since the two are cast by value.
 */
using System.Collections.Generic;
using Valnovex.Spel.SpelItems;

namespace Valnovex.Spel.BO.ParallelEquipments
{
    /// <summary>
    /// Each alias shares its value with the name above it, so Upstream == In (0) and Downstream ==
    /// Out (1). A switch can hold only one case label per value, so it cannot list both In and
    /// Upstream.
    /// </summary>
    public enum ElectricalFlowDirection
    {
        In = 0,
        Upstream = In,
        Out = 1,
        Downstream = Out,
        /// <summary>
        /// InOut (2) is the only member of this enum with a single name.
        /// </summary>
        InOut = 2
    }

    /// <summary>
    /// The directions a pair of item types may run in parallel: Upstream allows only In
    /// (Item1ToItem2), Downstream only Out (Item2ToItem1).
    /// </summary>
    public enum AllowedDirections
    {
        /// <summary>
        /// The values combine as bits: Item1ToItem2 (1) together with Item2ToItem1 (2) gives 3,
        /// which is Both, even though the enum is not marked as flags.
        /// </summary>
        None = 0,
        NotAllowed = None,
        Item1ToItem2 = 1,
        Upstream = Item1ToItem2,
        AllowedInToOut = Item1ToItem2,
        Item2ToItem1 = 2,
        Downstream = Item2ToItem1,
        AllowedOutToIn = Item2ToItem1,
        Both = 3,
        AllowedBoth = Both
    }

    public interface IPBOFactory
    {
        /// <summary>
        /// Unlike IBOFactory.OpenBO, no item type is passed here; the connection ID is the only
        /// argument.
        /// </summary>
        IPBOCommon OpenPBO(int connectionID);
    }

    public interface IPBOCommon
    {
        /// <summary>
        /// ConnectionID has a setter here, while IParallelEquipmentsNavigator exposes its
        /// ConnectionID as read-only.
        /// </summary>
        int ConnectionID { get; set; }
        ISPELItem CreateNewParallelItem(string SP_ID1, string SP_ID2, ElectricalFlowDirection direction);
        ISPELItem CreateNewParallelJoin(string parallelEquipmentID, string SP_ID1, string SP_ID2);
        bool IsParallelEquipment(string SP_ID);
        bool IsInParallelBranch(string SP_ID);
        /// <summary>
        /// Parallel joins can be removed by their two SP_IDs, by the join's own ID or by its item.
        /// The parallel-item removals below follow the same pattern, but their SP_ID pair form also
        /// takes the flow direction.
        /// </summary>
        void DeleteParallelJoin(string SP_ID1, string SP_ID2);
        void DeleteParallelJoin(string parallelJoinItemID);
        void DeleteParallelJoin(ISPELItem parallelJoinItem);
        void DeleteParallelItem(string parallelItemID);
        void DeleteParallelItem(ISPELItem parallelItem);
        void DeleteParallelItem(string SP_ID1, string SP_ID2, ElectricalFlowDirection direction);
        IEnumerable<string> GetAllowedParallelTypes();
        IEnumerable<string> GetAllowedParallelTypes(string itemTypeName);
        IEnumerable<string> GetAllowedParallelJoinTypes();
        bool IsParallelItemAllowed(ISPELItem item);
        AllowedDirections GetAllowedDirections(ISPELItem item1, ISPELItem item2);
        void ValidateParallelEquipment(ISPELItem item1, ISPELItem item2, ElectricalFlowDirection direction);
        /// <summary>
        /// All three readers return an IParallelEquipmentsNavigator. ReadAllChains takes no filter,
        /// while the other two start from one or several SP_IDs and take an onlyNeighbours flag.
        /// </summary>
        IParallelEquipmentsNavigator ReadAllChains();
        IParallelEquipmentsNavigator ReadChainOfItem(string spid, bool onlyNeighbours);
        IParallelEquipmentsNavigator ReadChainOfItems(IEnumerable<string> SP_IDs, bool onlyNeighbours);
    }

    public interface IParallelEquipment
    {
        string SP_ID { get; }
        string Item1ID { get; }
        string Item2ID { get; }
        string ItemTag1 { get; }
        string ItemTag2 { get; }
        string ItemTypeName1 { get; }
        string ItemTypeName2 { get; }
        string PlantGroupID1 { get; }
        string PlantGroupID2 { get; }
        ElectricalFlowDirection Direction { get; }
        IParallelJoinsList ParallelJoins { get; }
        /// <summary>
        /// Chain is the only member of this interface with a setter.
        /// </summary>
        IParallelEquipmentsChain Chain { get; set; }
        bool IsCompleteBranch { get; }
    }

    public interface IParallelJoin
    {
        string SP_ID { get; }
        string Join1ID { get; }
        string Join2ID { get; }
        ISPELItem Item1 { get; }
        ISPELItem Item2 { get; }
        IParallelEquipment ParallelEquipment { get; }
    }

    /// <summary>
    /// Besides the list members, it exposes a ParallelEquipment, which each IParallelJoin also
    /// exposes through its own property.
    /// </summary>
    public interface IParallelJoinsList : IList<IParallelJoin>
    {
        IParallelEquipment ParallelEquipment { get; }
        void Refresh();
    }

    public interface IParallelEquipmentsList : IList<IParallelEquipment>
    {
    }

    public interface IParallelEquipmentsChain
    {
        IParallelEquipmentsList ParallelEquipments { get; }
        IParallelEquipmentsNavigator Navigator { get; }
        ElectricalFlowDirection Direction { get; }
        List<string> GetRelatedItems(string SPID);
    }

    public interface IParallelEquipmentsChainsList : IList<IParallelEquipmentsChain>
    {
    }

    public interface IParallelEquipmentsNavigator
    {
        int ConnectionID { get; }
        IParallelEquipmentsChainsList ParallelEquipmentsChains { get; }
        IParallelEquipment FindParallelEquipment(string parallelEquipmentID);
        /// <summary>
        /// Equipment can be looked up by its own ID or by the SP_IDs of the two items it pairs,
        /// while FindItemParallelInfo returns a list for a single item.
        /// </summary>
        IParallelEquipment FindParallelEquipment(string SP_ID1, string SP_ID2);
        IParallelEquipmentsList FindItemParallelInfo(string SP_ID);
    }
}
