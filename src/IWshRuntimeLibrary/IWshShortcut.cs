/*
 * Declares the IWshRuntimeLibrary shortcut interface for COM interop under its fixed GUID.
 * TypeIdentifier marks it as an embedded type, treated as equivalent to the library's own
 * definition.
 */
namespace IWshRuntimeLibrary
{
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;

    /// <summary>
    /// WshShortcut Interface
    /// </summary>
    [ComImport]
    [Guid("F935DC23-1CF0-11D0-ADB9-00C04FD58A0B")]
    [DefaultMember("FullName")]
    [TypeIdentifier]
    public interface IWshShortcut
    {
        /// <summary>
        /// Get or Set the Path of Target
        /// </summary>
        string TargetPath
        {
            // DispId 1005 binds both accessors to one dispatch member, and the path is marshalled
            // as a BSTR.
            [DispId(1005)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1005)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
    }
}
