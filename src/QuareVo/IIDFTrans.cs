/*
 * Declares a COM interface through which managed code drives a native component and reads its
 * results. Execute takes no arguments and returns an int, and the Get* and Find* members take an
 * int index and return data about components, nodes, directions, taps, sequence ids, materials,
 * statistics and errors. Most results come back through ref int arguments that the server writes
 * into rather than through return values. Each member is reached by its DispId for late-bound
 * calls, or by its position for early-bound calls.
 */
using System;
using System.Runtime.InteropServices;

namespace QuareVo
{
    /// <summary>
    /// Without an InterfaceType attribute a ComImport interface is treated as dual, so declaration
    /// order is the vtable layout: moving, adding or removing a member shifts every later slot and
    /// sends early-bound calls to a different native method.
    /// </summary>
    [ComImport]
    [TypeLibType(0x1040)]
    [Guid("AD00B355-DE60-48F0-AD5E-C9DBBB8C561A")]
    public interface IIDFTrans
    {
        [DispId(2)]
        int Execute();

        [DispId(3)]
        int GetComponentProperties(int lIndex, ref int pComponent);

        [DispId(4)]
        void GetNetworkData(int lIndex, ref int pNetwork);

        [DispId(5)]
        void GetStraightProperties(int lIndex, ref int pStraight);

        [DispId(6)]
        void GetNode(int lIndex, ref int pNode);

        [DispId(7)]
        void GetNodeAsInt(int lIndex, ref int pNode);

        [DispId(8)]
        void GetDirectionAsVec3d(int lIndex, ref int pDirAB, ref int pDirBA);

        /// <summary>
        /// bstrDir crosses as a BSTR passed by reference, so the server may replace the string the
        /// caller supplied.
        /// </summary>
        [DispId(9)]
        void GetDirectionAsString([MarshalAs(UnmanagedType.BStr)] ref string bstrDir, int lMode, ref int pDir);

        [DispId(10)]
        void GetComponentCoordinates(int lIndex, ref int pNodeA, ref int pNodeB);

        [DispId(11)]
        void GetComponentCoordinatesAsInt(int lIndex, ref int pNodeA, ref int pNodeB);

        [DispId(12)]
        int GetComponentType(int lIndex);

        [DispId(13)]
        int GetComponentBore(int lIndex);

        [DispId(14)]
        void GetBendRadius(int lIndex, ref int pBend);

        [DispId(15)]
        void GetPipelineStatistics(ref int pStats);

        [DispId(16)]
        void GetIntersectionData(ref int pComponent, ref int pIntersect);

        [DispId(17)]
        int GetMaterialProperties(int lIndex, ref int pMaterial);

        [DispId(18)]
        int GetOriginalSequenceId(int lIndex);

        [DispId(19)]
        int GetIdftransSequenceId(int lIndex);

        [DispId(20)]
        int GetAssociatedCptId(int lIndex);

        [DispId(21)]
        int GetTapOffId(int lIndex);

        [DispId(22)]
        int GetTapComponentIndex(int lIndex);

        [DispId(23)]
        int GetTapCount(int lIndex);

        [DispId(24)]
        int GetIsogenSequenceId(int lIndex);

        [DispId(25)]
        int GetTapByNumber(int lIndex, int lTapIndex);

        /// <summary>
        /// Unlike most members here, lIndex is passed by ref, so the server can write an index back
        /// while the int return carries a separate result.
        /// </summary>
        [DispId(26)]
        int FindCptAtPosition(int lType, ref int pNode, int lMode, ref int lIndex);

        [DispId(27)]
        int FindCptAtIntPosition(int lType, ref int pNode, int lMode, ref int lIndex);

        /// <summary>
        /// The text is written into bstrError, while GetErrorData returns its data through a ref
        /// int instead.
        /// </summary>
        [DispId(28)]
        void GetErrorString([MarshalAs(UnmanagedType.BStr)] ref string bstrError);

        [DispId(29)]
        void GetErrorData(ref int pError);

        [DispId(30)]
        void TransferGeneralSettings(ref int pSettings);
    }
}
