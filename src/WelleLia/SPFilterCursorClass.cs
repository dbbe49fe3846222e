/*
 * Wraps a creatable COM filter cursor whose extern members forward to the COM object: set_Filter
 * takes an ISPFilter, FilterItem tests one item passed by ref and returns a bool, and Dispose is a
 * separate COM call.
 */
namespace WelleLia
{
    using Valnovex.BELTEVIK;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("51262464-538D-4CCE-80B6-B556A0F58979"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class SPFilterCursorClass : _SPFilterCursor, SPFilterCursor, ISPFilterCursor
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_Filter([In, MarshalAs(UnmanagedType.Interface)] ISPFilter p0);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool FilterItem([In, Out, MarshalAs(UnmanagedType.Interface)] ref ISPItem ISPItem);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Dispose();
    }
}
