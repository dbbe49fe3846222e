/*
 * Runtime-callable wrapper class for the COM drag-action table, created when code constructs the
 * DragActionTable interface; every member is an extern call that the runtime forwards to the
 * underlying COM object.
 */
namespace ElviLio
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType((short) 2), Guid("6CC9F30F-DB44-4278-9F9F-87A60E07E6BA"), ClassInterface((short) 0)]
    public class DragActionTableClass : IDragActionTable, DragActionTable
    {
        /// <summary>
        /// Binds a mouse-key combination to a drag action in the COM-side table.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Add([In] MouseKeys MouseKeys, [In] DragAction DragAction);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        public virtual extern MouseKeys[] Keys();
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Remove([In] MouseKeys MouseKeys);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoveAll();
    }
}
