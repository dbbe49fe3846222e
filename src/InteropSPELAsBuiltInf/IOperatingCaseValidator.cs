/*
 * Describes the COM object returned by GetOpCaseValidator, which checks operating-case
 * consistency. Callers can set its plant and project connection IDs, call ValidateCaseConsistency
 * for a true or false result, and read three string properties describing inconsistent cases.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;

namespace InteropSPELAsBuiltInf
{
    [Guid("33C696DD-786E-4E86-ADFF-A6AB319D4615")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [ComImport()]
    public interface IOperatingCaseValidator
    {
        #region "Properties Section (IOperatingCaseValidator)"
        /// <summary>
        /// Getter and setter share DispId 1, so late-bound clients see one read/write property;
        /// ProjectConnectionID follows the same pattern with DispId 2.
        /// </summary>
        [DispId(1)]
        int PlantConnectionID
        {
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.I4)]
            get;
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.I4)]
            set;
        }
        [DispId(2)]
        int ProjectConnectionID
        {
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.I4)]
            get;
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.I4)]
            set;
        }
        #endregion
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool ValidateCaseConsistency();
        #region "Properties Section (IOperatingCaseValidator)"
        /// <summary>
        /// This and the next two case properties are read-only BSTR strings: only getters are
        /// declared.
        /// </summary>
        [DispId(4)]
        string AsBuiltInconsistentCases
        {
            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        [DispId(5)]
        string ProjectInconsistentCases
        {
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        [DispId(6)]
        string InconsistentCaseNames
        {
            [DispId(6)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        #endregion
    }
}
