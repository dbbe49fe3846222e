/*
 * Stand-in for the parallel-equipment business object's COM type library (SPELPBOInf):
 * declarations only, with the members 023's own classes implement and 005, 105 call. The classes
 * of 023 (PBOCommon, ParallelEquipment, ParallelJoin, their lists, chain and navigator) do the work.
 */
using System.Runtime.InteropServices;

namespace SPELPBOInf
{
    /// <summary>Numbered as 023's Valnovex.Spel.BO.ParallelEquipments.ElectricalFlowDirection: they are cast by value.</summary>
    public enum ElectricalFlowDirection
    {
        In = 0,
        Upstream = In,
        Out = 1,
        Downstream = Out,
        InOut = 2
    }

    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPBOFactory
    {
        IPBOCommon OpenPBO(int connectionID);
    }

    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPBOCommon
    {
        Valnovex.BELTEVIK.ISPItem CreateNewParallelItem(string SP_ID1, string SP_ID2, ElectricalFlowDirection direction);
        Valnovex.BELTEVIK.ISPItem CreateNewParallelJoin(string parallelEquipmentID, string SP_ID1, string SP_ID2);
        bool IsParallelEquipment(string SP_ID);
        bool IsInParallelBranch(string SP_ID);
        void DeleteParallelItem(string SP_ID1, string SP_ID2, ElectricalFlowDirection direction);
        void DeleteParallelJoin(string SP_ID1, string SP_ID2);
        SPELExceptionsNET.IException LastException { get; }
        IParallelEquipmentsNavigator ReadAllChains();
        IParallelEquipmentsNavigator ReadChainOfItem(string spid, bool onlyNeighbours);
        IParallelEquipmentsNavigator ReadChainOfItems(VBA.Collection SP_IDs, bool onlyNeighbours);
        VBA.Collection GetAllowedParallelJoinTypes();
        int ConnectionID { get; set; }
        VBA.Collection GetAllowedParallelTypes();
        VBA.Collection GetAllowedParallelTypesForType(string itemTypeName);
    }

    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IParallelEquipment
    {
        string SP_ID { get; }
        string Item1ID { get; }
        string Item2ID { get; }
        ElectricalFlowDirection Direction { get; }
        IParallelJoinsList ParallelJoins { get; }
        IParallelEquipmentsChain Chain { get; }
        string ItemTag1 { get; }
        string ItemTag2 { get; }
        string ItemTypeName1 { get; }
        string ItemTypeName2 { get; }
        string PlantGroupID1 { get; }
        string PlantGroupID2 { get; }
        new string ToString { get; }
        string LeftItemID { get; }
        string RightItemID { get; }
        bool IsCompleteBranch { get; }
    }

    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IParallelJoin
    {
        string SP_ID { get; }
        string Join1ID { get; }
        string Join2ID { get; }
        IParallelEquipment ParallelEquipment { get; }
        new string ToString { get; }
        string LeftItemID { get; }
        string RightItemID { get; }
    }

    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IParallelJoinsList
    {
        int Count { get; }
        IParallelJoin this[object indexOrKey] { get; }
        IParallelEquipment ParallelEquipment { get; }
        void Refresh();
    }

    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IParallelEquipmentsList
    {
        int Count { get; }
        IParallelEquipment this[object indexOrKey] { get; }
    }

    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IParallelEquipmentsChain
    {
        IParallelEquipmentsList ParallelEquipments { get; }
        IParallelEquipmentsNavigator Navigator { get; }
        ElectricalFlowDirection Direction { get; }
        SpelComMediators.StringList GetRelatedItems(string SPID);
    }

    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IParallelEquipmentsChainsList
    {
        int Count { get; }
        IParallelEquipmentsChain this[int index] { get; }
        System.Collections.IEnumerator GetEnumerator { get; }
    }

    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IParallelEquipmentsNavigator
    {
        IParallelEquipmentsChainsList ParallelEquipmentsChains { get; }
        IParallelEquipment FindParallelEquipment(string parallelEquipmentID);
        IParallelEquipmentsList FindItemParallelInfo(string SP_ID);
    }
}
