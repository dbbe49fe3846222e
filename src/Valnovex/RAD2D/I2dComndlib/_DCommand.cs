/*
 * Declares an imported, IDispatch-based COM interface that the type library marks hidden. Callers
 * use it to group edits into a named undo transaction and to show the component's about box. Each
 * member is reached through IDispatch by its DispId, not by vtable slot, so each DispId must match
 * the one the COM component declares. The method attributes pass every call straight to the
 * runtime's COM interop layer, and no managed body runs.
 */
namespace Valnovex.RAD2D.I2dComndlib
{
    using STAThreadAttribute = global::System.STAThreadAttribute;
    using Guid = global::System.Runtime.InteropServices.GuidAttribute;
    using ClassInterface = global::System.Runtime.InteropServices.ClassInterfaceAttribute;
    using ComSourceInterfaces = global::System.Runtime.InteropServices.ComSourceInterfacesAttribute;
    using ComVisible = global::System.Runtime.InteropServices.ComVisibleAttribute;
    using ComImport = global::System.Runtime.InteropServices.ComImportAttribute;
    using In = global::System.Runtime.InteropServices.InAttribute;
    using Out = global::System.Runtime.InteropServices.OutAttribute;
    using InterfaceType = global::System.Runtime.InteropServices.InterfaceTypeAttribute;
    using StructLayout = global::System.Runtime.InteropServices.StructLayoutAttribute;
    using LayoutKind = global::System.Runtime.InteropServices.LayoutKind;
    using DispIdAttribute = global::System.Runtime.InteropServices.DispIdAttribute;
    using LCIDConversionAttribute = global::System.Runtime.InteropServices.LCIDConversionAttribute;
    using ComAliasNameAttribute = global::System.Runtime.InteropServices.ComAliasNameAttribute;
    using IUnknown = global::System.Object;
    using IDispatch = global::System.Object;
    using UnsignedChar = global::System.Byte;
    using Short = global::System.Int16;
    using UnsignedShort = global::System.UInt16;
    using Int = global::System.Int32;
    using UnsignedInt = global::System.UInt32;
    using Long = global::System.Int32;
    using UnsignedLong = global::System.UInt32;
    using Float = global::System.Single;
    using Double = global::System.Double;
    using LongLong = global::System.Int64;
    using BOOL = global::System.Int16;
    using LongPtr = global::System.IntPtr;
    using Cardinal = global::System.UInt32;

    using ComTypes = global::System.Runtime.InteropServices.ComTypes;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System;

/// <summary>
/// The dispatch interface for the igCommand component.
/// </summary>
[global::System.Runtime.InteropServices.ComImportAttribute]
[global::System.Runtime.InteropServices.InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
[global::System.Runtime.InteropServices.TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
[global::System.Runtime.InteropServices.GuidAttribute("2FE1FD41-76FD-11D1-9F64-080036944303")]
public interface _DCommand
{
    /// <summary>
    /// The transaction name is marshaled as a BSTR, so a managed string reaches COM as a
    /// length-prefixed string; a null string arrives as a null BSTR.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(8)]
    void BeginUndoTransaction([MarshalAs(UnmanagedType.BStr)] string TransactionName);

    /// <summary>
    /// SaveTransaction is an optional VARIANT. A C# caller that leaves it out passes Type.Missing,
    /// which reaches COM as a missing-argument VARIANT, so the component applies its own default.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(9)]
	void EndUndoTransaction([Optional, MarshalAs(UnmanagedType.Struct)] object SaveTransaction);

    /// <summary>
    /// DispId -552 is the standard DISPID_ABOUTBOX, the dispatch ID that OLE containers use to show
    /// a control's about box.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(-552)]
    void AboutBox();
}
}
