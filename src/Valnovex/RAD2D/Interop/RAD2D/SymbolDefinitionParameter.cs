/*
 * Gives a read-only COM view of one parameter in a symbol definition: its name, default value,
 * formatted text, units, kind, owner and a linked parameter object. Every member is a getter, so
 * nothing can be changed through this interface.
 */
namespace Valnovex.RAD2D.Interop.RAD2D
{
    using System;
    using System.ComponentModel;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;

    [ComImport, DefaultMember("Name"), Guid("089C4CCD-87C8-11D1-A697-00A0C98D60B2"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface SymbolDefinitionParameter
    {
        [DispId(1)]
        object Parent { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// DispId 0 plus DefaultMember makes Name the default property for late-bound callers.
        /// </summary>
        [DispId(0)]
        string Name { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(3)]
        double DefaultValue { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(3)] get; }
        [DispId(4)]
        string FormattedValue { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(4)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// This comes back as a bare IDispatch object, so callers must cast it or use late binding
        /// to reach its members.
        /// </summary>
        [DispId(5)]
        object Parameter { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(6)]
        UnitTypeConstants UnitsType { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6)] get; }
        [DispId(7)]
        SymbolParameterType Type { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(7)] get; }
    }
}
