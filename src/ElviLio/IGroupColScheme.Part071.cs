namespace ElviLio
{
    using AliasPOD;
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Redeclaring GetColour keeps DispId 1 and adds a new vtable slot after the base methods.
    /// </summary>
    [ComImport, TypeLibType((short) 4160), Guid("513E1640-B096-4D98-84EF-7C282007975C")]
    public interface IGroupColScheme : IColourScheme
    {
        /// <summary>
        /// This hides IColourScheme.GetColour, so implementers need an explicit base
        /// implementation.
        /// </summary>
        [DispId(1)]
        int GetColour([In, MarshalAs(UnmanagedType.Interface)] Component pComp);
    }
}
