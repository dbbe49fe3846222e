namespace ElviLio
{
    using AliasPOD;
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// TypeLibType 4160 marks a dual, dispatchable interface. Early binding uses the vtable order
    /// and late binding uses the DispIds.
    /// </summary>
    [ComImport, Guid("2BE0919B-B437-4FED-A995-C600829F0900"), TypeLibType((short) 4160)]
    public interface IColourScheme
    {
        /// <summary>
        /// DispId 1 is reused by IGroupColScheme's redeclaration.
        /// </summary>
        [DispId(1)]
        int GetColour([In, MarshalAs(UnmanagedType.Interface)] Component pComp);
    }
}
