namespace ElviLio
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The methods are declared in vtable order, so reordering them breaks early-bound calls.
    /// </summary>
    [ComImport, TypeLibType((short) 4160), Guid("9FB28F60-C5C1-4188-8BAD-6EE264DA85B6")]
    public interface IDragActionTable
    {
        [DispId(1)]
        void Add([In] MouseKeys MouseKeys, [In] DragAction DragAction);
        [DispId(2)]
        void Remove([In] MouseKeys MouseKeys);
        [DispId(3)]
        void RemoveAll();
        /// <summary>
        /// DispId 4 is skipped, and Keys sits last in the vtable.
        /// </summary>
        [DispId(5)]
        MouseKeys[] Keys();
    }
}
