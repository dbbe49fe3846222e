namespace ElviLio
{
    using AliasPOD;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType((short) 2), ClassInterface((short) 0), Guid("49CBA647-5AC5-405C-B4A8-5A7BFC8255E9")]
    public class GroupColSchemeClass : IGroupColScheme, GroupColScheme, IColourScheme
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetColour([In, MarshalAs(UnmanagedType.Interface)] Component pComp);
        /// <summary>
        /// Explicit implementation of IColourScheme.GetColour, so the base interface's slot is
        /// bound separately from the public GetColour of IGroupColScheme.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IColourScheme.GetColour([In, MarshalAs(UnmanagedType.Interface)] Component pComp);
    }
}
