namespace ElviLio
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Same layout as IDragActionTable, with PickAction values. Keep the method order and DispIds.
    /// </summary>
    [ComImport, Guid("A8C086C1-C067-4C66-9FFB-2B3CFD3E1BC2"), TypeLibType((short) 4160)]
    public interface IPickActionTable
    {
        [DispId(1)]
        void Add([In] MouseKeys MouseKeys, [In] PickAction PickAction);
        [DispId(2)]
        void Remove([In] MouseKeys MouseKeys);
        [DispId(3)]
        void RemoveAll();
        /// <summary>
        /// DispId 4 is unused, and Keys stays last.
        /// </summary>
        [DispId(5)]
        MouseKeys[] Keys();
    }
}
